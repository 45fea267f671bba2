// Stand-in for the negative tester part of the adapter's native driver: the master builds the
// SCL/SDA level sequence of START, bits, bytes and STOP from its timing; the simulated board runs a
// level sequence by reading it as an I2C bus would (START/STOP edges, a bit at each SCL rise) and
// feeding the bytes to its slave (high-speed mode: the same at the high-speed times). The negative
// tester slave waits for a master that addresses it: the simulated board has no other master, so
// it waits until stopped.
using System;
using System.Collections.Generic;

namespace brabevex.I2cApi.Cpp
{
	/// Builds the level sequence of a negative tester master
	public sealed class SimulatedNegativeTesterMaster
	{
		/// Ticks per second of the level times
		public const uint Timebase = 25000000;

		public SimulatedNegativeTesterMaster() { Bitrate = 100000; BitrateHighSpeed = 1000000; }

		uint m_bitrate, m_bitrate_hs;
		/// Setting a bitrate sets the level times of its mode to those of the bitrate
		public uint Bitrate { get { return m_bitrate; } set {
				m_bitrate = value;
				TimeLowBeforeHigh = TimeLowAfterHigh = Quarter( value );
				TimeHigh = TimeBuf = TimeHdSta = TimeSuSta = TimeSuSto = 2 * Quarter( value );
			}
		}
		public uint BitrateHighSpeed { get { return m_bitrate_hs; } set {
				m_bitrate_hs = value;
				TimeHsLowBeforeHigh = TimeHsLowAfterHigh = Quarter( value );
				TimeHsHigh = TimeHsHdSta = TimeHsSuSta = TimeHsSuSto = 2 * Quarter( value );
			}
		}
		public uint TimeLowBeforeHigh, TimeLowAfterHigh, TimeHigh, TimeBuf, TimeHdSta, TimeSuSta, TimeSuSto, TimeSp;
		public uint TimeHsLowBeforeHigh, TimeHsLowAfterHigh, TimeHsHigh, TimeHsHdSta, TimeHsSuSta, TimeHsSuSto;
		public bool IgnoreStretching, StopAtArbitrationLost, Testpin1, Testpin2, CreateSpikes;
		/// High-speed mode: the current source drives the rising SCL edges of the levels added
		public bool CurrentSource;
		/// The high-speed master code (00001xxx)
		public byte HighSpeedToken = 0x08;
		/// While set, the Send and Receive calls use the high-speed times
		public bool HighSpeed;
		public ushort LoopCount = 1;
		public int NackBehaviour;
		public readonly List<CNegativeTester.SLevelsMaster> Levels = new List<CNegativeTester.SLevelsMaster>();

		public void Clear() { Levels.Clear(); }

		static uint Quarter( uint bitrate ) { return Math.Max( 1u, Timebase / Math.Max( 1u, bitrate ) / 4 ); }
		uint LowBeforeHigh { get { return HighSpeed ? TimeHsLowBeforeHigh : TimeLowBeforeHigh; } }
		uint LowAfterHigh { get { return HighSpeed ? TimeHsLowAfterHigh : TimeLowAfterHigh; } }
		uint High { get { return HighSpeed ? TimeHsHigh : TimeHigh; } }
		uint HdSta { get { return HighSpeed ? TimeHsHdSta : TimeHdSta; } }
		uint SuSta { get { return HighSpeed ? TimeHsSuSta : TimeSuSta; } }
		uint SuSto { get { return HighSpeed ? TimeHsSuSto : TimeSuSto; } }

		void Add( bool scl, bool sda, uint time ) {
			CNegativeTester.SLevelsMaster l = new CNegativeTester.SLevelsMaster();
			l.scl = scl ? (byte)1 : (byte)0;
			l.sda = sda ? (byte)1 : (byte)0;
			l.testpin1 = Testpin1 ? (byte)1 : (byte)0;
			l.testpin2 = Testpin2 ? (byte)1 : (byte)0;
			l.ignore_stretching = IgnoreStretching ? (byte)1 : (byte)0;
			l.current_source = CurrentSource ? (byte)1 : (byte)0;
			l.stop_trigger = StopAtArbitrationLost ? 1 : 0;
			l.time = time;
			Levels.Add( l );
		}

		public void SendStart() {
			Add( true, true, TimeBuf );
			Add( true, false, HdSta );
			Add( false, false, LowAfterHigh );
		}

		/// A START that follows a bit: SDA is released while SCL is low, then the START
		public void SendRepeatedStart() {
			Add( false, true, LowBeforeHigh );
			Add( true, true, SuSta );
			Add( true, false, HdSta );
			Add( false, false, LowAfterHigh );
		}

		public void SendStop() {
			Add( false, false, LowBeforeHigh );
			Add( true, false, SuSto );
			Add( true, true, TimeBuf );
		}

		/// A bit; with CreateSpikes a spike of TimeSp on SDA while SCL is low comes first
		public void SendBit( bool data ) {
			if (CreateSpikes && TimeSp != 0) {
				Add( false, !data, TimeSp );
			}
			Add( false, data, LowBeforeHigh );
			Add( true, data, High );
			Add( false, data, LowAfterHigh );
		}

		public void SendByte( byte data ) {
			for (int i = 7; i >= 0; --i) { SendBit( ((data >> i) & 1) != 0 ); }
		}

		/// Receiving releases SDA (high) for the slave to drive
		public void ReceiveBit() { SendBit( true ); }
		public void ReceiveByte() { SendByte( 0xFF ); }

		/// Holds the current levels for time ticks
		public void Delay( uint time ) {
			CNegativeTester.SLevelsMaster last = Levels.Count > 0 ? Levels[Levels.Count - 1] : new CNegativeTester.SLevelsMaster { scl = 1, sda = 1 };
			Add( last.scl != 0, last.sda != 0, time );
		}
	}

	/// Builds the messages of a negative tester slave
	public sealed class SimulatedNegativeTesterSlave
	{
		public bool Testpin1, Testpin2, LoopMode;
		public uint Stretching;
		public byte SlaveAddress, SlaveAddressMask;
		/// One message a START, each a list of levels
		public readonly List<List<CNegativeTester.SLevelsSlave>> Messages = new List<List<CNegativeTester.SLevelsSlave>>();

		public void Clear() { Messages.Clear(); }

		public void CreateStart() { Messages.Add( new List<CNegativeTester.SLevelsSlave>() ); }

		/// A bit the slave drives (transmitter) or leaves to the master (receiver: SDA released)
		public void CreateBit( bool sda ) {
			if (Messages.Count == 0) { CreateStart(); }
			CNegativeTester.SLevelsSlave l = new CNegativeTester.SLevelsSlave();
			l.scl = 1;
			l.sda = sda ? (byte)1 : (byte)0;
			l.testpin1 = Testpin1 ? (byte)1 : (byte)0;
			l.testpin2 = Testpin2 ? (byte)1 : (byte)0;
			l.time = Stretching;
			Messages[Messages.Count - 1].Add( l );
		}

		public void CreateByte( byte data ) {
			for (int i = 7; i >= 0; --i) { CreateBit( ((data >> i) & 1) != 0 ); }
		}
	}

	/// The board's negative tester: runs a level sequence on the simulated bus
	public sealed partial class SimulatedBoard
	{
		/// Runs the levels of a master; returns false when a byte the master sent was not
		/// acknowledged and nack_stop says to end with a STOP there
		public bool RunNegativeTesterMaster( IList<CNegativeTester.SLevelsMaster> levels, bool nack_stop ) {
			bool scl = true, sda = true, first = false, read = false;
			int bits = 0, data = 0;
			foreach (CNegativeTester.SLevelsMaster l in levels) {
				bool l_scl = l.scl != 0, l_sda = l.sda != 0;
				// A START or STOP inside a byte (more than the one bit its own SCL rise counts) is a
				// protocol error, recorded before the condition
				if (scl && l_scl && sda != l_sda && bits > 1) {
					Record( STracerMessage.Type.MSG_I2C_PROTOCOL_ERROR, 0, STracerMessage.Confirmation.DATA_CONFIRMATION_NONE );
				}
				if (scl && l_scl && sda && !l_sda) {
					Start();
					bits = 0; data = 0; first = true;
				} else if (scl && l_scl && !sda && l_sda) {
					Stop();
					bits = 0; data = 0;
				} else if (!scl && l_scl) {
					if (bits < 8) {
						data = (data << 1) | (l_sda ? 1 : 0);
						++bits;
					} else {
						bool ack;
						// No device acknowledges a high-speed master code (00001xxx): no error
						bool master_code = first && (data & 0xF8) == 0x08;
						if (first) {
							read = (data & 1) != 0;
							ack = Write( (byte)data );
						} else if (read) {
							Read( !l_sda );
							ack = true;
						} else {
							ack = Write( (byte)data );
						}
						first = false;
						bits = 0; data = 0;
						if (!ack && nack_stop && !master_code) {
							Stop();
							return false;
						}
					}
				}
				scl = l_scl; sda = l_sda;
			}
			return true;
		}
	}
}

/*
 * Adds high-speed mode and whole-message building to NegativeTesterMaster, and VHDL export to
 * NegativeTester.MessagesMaster. Static forwarders in i2capi_dotnet_net11 turn the master's IntPtr
 * handle back into its SimulatedNegativeTesterMaster and read or write that object's fields. The
 * public properties call these forwarders with m_neg_tester_master. HighSpeed and CurrentSource
 * switch a flag on for one step and off again in finally. The message methods chain START, address
 * bytes, data bytes with acknowledge bits, and STOP, and each high-speed variant first sends the
 * master code at full speed.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using brabevex.I2cApi.Cpp;

namespace brabevex.I2cApi.DotNet
{
	internal static partial class i2capi_dotnet_net11
	{
		/// <summary>
		/// Casts the GCHandle target behind the handle to SimulatedNegativeTesterMaster, and every
		/// forwarder below goes through it. The handle must therefore be a live GCHandle to that
		/// type, or the cast throws InvalidCastException.
		/// </summary>
		static SimulatedNegativeTesterMaster Hs( IntPtr self ) { return (SimulatedNegativeTesterMaster)GCHandle.FromIntPtr( self ).Target; }

		/// <summary>
		/// Each set/get pair writes or reads back one field of the simulated master, passing the
		/// value through unchanged with no range check.
		/// </summary>
		public static void NegativeTesterMaster_BitrateHighSpeed_set( IntPtr self, uint value ) { Hs( self ).BitrateHighSpeed = value; }
		public static uint NegativeTesterMaster_BitrateHighSpeed_get( IntPtr self ) { return Hs( self ).BitrateHighSpeed; }
		public static void NegativeTesterMaster_TimeSuSta_set( IntPtr self, uint value ) { Hs( self ).TimeSuSta = value; }
		public static uint NegativeTesterMaster_TimeSuSta_get( IntPtr self ) { return Hs( self ).TimeSuSta; }
		public static void NegativeTesterMaster_TimeSp_set( IntPtr self, uint value ) { Hs( self ).TimeSp = value; }
		public static uint NegativeTesterMaster_TimeSp_get( IntPtr self ) { return Hs( self ).TimeSp; }
		/// <summary>
		/// The TimeHighSpeed* entry points map onto the simulated master's shorter TimeHs* fields,
		/// so a set followed by the matching get returns the value just set.
		/// </summary>
		public static void NegativeTesterMaster_TimeHighSpeedLowBeforeHigh_set( IntPtr self, uint value ) { Hs( self ).TimeHsLowBeforeHigh = value; }
		public static uint NegativeTesterMaster_TimeHighSpeedLowBeforeHigh_get( IntPtr self ) { return Hs( self ).TimeHsLowBeforeHigh; }
		public static void NegativeTesterMaster_TimeHighSpeedLowAfterHigh_set( IntPtr self, uint value ) { Hs( self ).TimeHsLowAfterHigh = value; }
		public static uint NegativeTesterMaster_TimeHighSpeedLowAfterHigh_get( IntPtr self ) { return Hs( self ).TimeHsLowAfterHigh; }
		public static void NegativeTesterMaster_TimeHighSpeedHigh_set( IntPtr self, uint value ) { Hs( self ).TimeHsHigh = value; }
		public static uint NegativeTesterMaster_TimeHighSpeedHigh_get( IntPtr self ) { return Hs( self ).TimeHsHigh; }
		public static void NegativeTesterMaster_TimeHighSpeedHdSta_set( IntPtr self, uint value ) { Hs( self ).TimeHsHdSta = value; }
		public static uint NegativeTesterMaster_TimeHighSpeedHdSta_get( IntPtr self ) { return Hs( self ).TimeHsHdSta; }
		public static void NegativeTesterMaster_TimeHighSpeedSuSta_set( IntPtr self, uint value ) { Hs( self ).TimeHsSuSta = value; }
		public static uint NegativeTesterMaster_TimeHighSpeedSuSta_get( IntPtr self ) { return Hs( self ).TimeHsSuSta; }
		public static void NegativeTesterMaster_TimeHighSpeedSuSto_set( IntPtr self, uint value ) { Hs( self ).TimeHsSuSto = value; }
		public static uint NegativeTesterMaster_TimeHighSpeedSuSto_get( IntPtr self ) { return Hs( self ).TimeHsSuSto; }
		public static void NegativeTesterMaster_HighSpeedToken_set( IntPtr self, byte value ) { Hs( self ).HighSpeedToken = value; }
		public static byte NegativeTesterMaster_HighSpeedToken_get( IntPtr self ) { return Hs( self ).HighSpeedToken; }
		public static void NegativeTesterMaster_CreateSpikes_set( IntPtr self, bool value ) { Hs( self ).CreateSpikes = value; }
		public static bool NegativeTesterMaster_CreateSpikes_get( IntPtr self ) { return Hs( self ).CreateSpikes; }
		/// <summary>
		/// HighSpeed and CurrentSource have setters only; the private HighSpeed and CurrentSource
		/// helpers switch them on around a single step and back off.
		/// </summary>
		public static void NegativeTesterMaster_HighSpeed_set( IntPtr self, bool value ) { Hs( self ).HighSpeed = value; }
		public static void NegativeTesterMaster_CurrentSource_set( IntPtr self, bool value ) { Hs( self ).CurrentSource = value; }
		public static void NegativeTesterMaster_SendRepeatedStart( IntPtr self ) { Hs( self ).SendRepeatedStart(); }
	}

	/// <summary>
	/// The high-speed mode of the negative tester master (after the master code at full speed the
	/// message runs at BitrateHighSpeed and the TimeHighSpeed* times) and whole I2C messages built
	/// from the single conditions and bits.
	/// </summary>
	public sealed partial class NegativeTesterMaster
	{
		public uint BitrateHighSpeed {
			set { i2capi_dotnet_net11.NegativeTesterMaster_BitrateHighSpeed_set( m_neg_tester_master, value ); }
			get { return i2capi_dotnet_net11.NegativeTesterMaster_BitrateHighSpeed_get( m_neg_tester_master ); }
		}
		public uint TimeSuSta {
			set { i2capi_dotnet_net11.NegativeTesterMaster_TimeSuSta_set( m_neg_tester_master, value ); }
			get { return i2capi_dotnet_net11.NegativeTesterMaster_TimeSuSta_get( m_neg_tester_master ); }
		}
		/// <summary>
		/// Length of the spikes that CreateSpikes adds.
		/// </summary>
		public uint TimeSp {
			set { i2capi_dotnet_net11.NegativeTesterMaster_TimeSp_set( m_neg_tester_master, value ); }
			get { return i2capi_dotnet_net11.NegativeTesterMaster_TimeSp_get( m_neg_tester_master ); }
		}
		/// <summary>
		/// Like the other properties here, each accessor calls the forwarder once with
		/// m_neg_tester_master, so no value is cached on the managed side.
		/// </summary>
		public uint TimeHighSpeedLowBeforeHigh {
			set { i2capi_dotnet_net11.NegativeTesterMaster_TimeHighSpeedLowBeforeHigh_set( m_neg_tester_master, value ); }
			get { return i2capi_dotnet_net11.NegativeTesterMaster_TimeHighSpeedLowBeforeHigh_get( m_neg_tester_master ); }
		}
		public uint TimeHighSpeedLowAfterHigh {
			set { i2capi_dotnet_net11.NegativeTesterMaster_TimeHighSpeedLowAfterHigh_set( m_neg_tester_master, value ); }
			get { return i2capi_dotnet_net11.NegativeTesterMaster_TimeHighSpeedLowAfterHigh_get( m_neg_tester_master ); }
		}
		public uint TimeHighSpeedHigh {
			set { i2capi_dotnet_net11.NegativeTesterMaster_TimeHighSpeedHigh_set( m_neg_tester_master, value ); }
			get { return i2capi_dotnet_net11.NegativeTesterMaster_TimeHighSpeedHigh_get( m_neg_tester_master ); }
		}
		public uint TimeHighSpeedHdSta {
			set { i2capi_dotnet_net11.NegativeTesterMaster_TimeHighSpeedHdSta_set( m_neg_tester_master, value ); }
			get { return i2capi_dotnet_net11.NegativeTesterMaster_TimeHighSpeedHdSta_get( m_neg_tester_master ); }
		}
		public uint TimeHighSpeedSuSta {
			set { i2capi_dotnet_net11.NegativeTesterMaster_TimeHighSpeedSuSta_set( m_neg_tester_master, value ); }
			get { return i2capi_dotnet_net11.NegativeTesterMaster_TimeHighSpeedSuSta_get( m_neg_tester_master ); }
		}
		public uint TimeHighSpeedSuSto {
			set { i2capi_dotnet_net11.NegativeTesterMaster_TimeHighSpeedSuSto_set( m_neg_tester_master, value ); }
			get { return i2capi_dotnet_net11.NegativeTesterMaster_TimeHighSpeedSuSto_get( m_neg_tester_master ); }
		}
		/// <summary>
		/// The high-speed master code (00001xxx) that SendHighSpeedToken sends.
		/// </summary>
		public byte HighSpeedToken {
			set { i2capi_dotnet_net11.NegativeTesterMaster_HighSpeedToken_set( m_neg_tester_master, value ); }
			get { return i2capi_dotnet_net11.NegativeTesterMaster_HighSpeedToken_get( m_neg_tester_master ); }
		}
		/// <summary>
		/// Adds a spike of TimeSp to every bit sent.
		/// </summary>
		public bool CreateSpikes {
			set { i2capi_dotnet_net11.NegativeTesterMaster_CreateSpikes_set( m_neg_tester_master, value ); }
			get { return i2capi_dotnet_net11.NegativeTesterMaster_CreateSpikes_get( m_neg_tester_master ); }
		}

		public void SendRepeatedStart() {
			i2capi_dotnet_net11.NegativeTesterMaster_SendRepeatedStart( m_neg_tester_master );
		}

		/// <summary>
		/// START and the master code at full speed; no device acknowledges it.
		/// </summary>
		public void SendHighSpeedToken() {
			// Passes true as ignore_nack, because no device acknowledges the master code, while
			// address and data bytes elsewhere pass false.
			SendStart();
			SendByte( HighSpeedToken );
			ReceiveAckBit( true );
		}

		// Runs one step in high-speed mode
		private void HighSpeed( Action step ) {
			// The flag is always reset to false rather than to its earlier value. Calling a
			// *HighSpeed method inside another HighSpeed step would therefore switch high speed
			// off before the outer step ends.
			i2capi_dotnet_net11.NegativeTesterMaster_HighSpeed_set( m_neg_tester_master, true );
			try {
				step();
			} finally {
				// Runs in finally, so a step that throws does not leave later full-speed calls in
				// high-speed mode.
				i2capi_dotnet_net11.NegativeTesterMaster_HighSpeed_set( m_neg_tester_master, false );
			}
		}

		private void CurrentSource( bool enable, Action step ) {
			// Same shape as HighSpeed: enable is applied for this step only, and the finally
			// always turns the current source off again.
			i2capi_dotnet_net11.NegativeTesterMaster_CurrentSource_set( m_neg_tester_master, enable );
			try {
				step();
			} finally {
				i2capi_dotnet_net11.NegativeTesterMaster_CurrentSource_set( m_neg_tester_master, false );
			}
		}

		/// <summary>
		/// Each wrapper runs the unchanged full-speed step, so only the high-speed flag differs
		/// while it runs.
		/// </summary>
		public void SendRepeatedStartHighSpeed() { HighSpeed( SendRepeatedStart ); }
		public void SendStopHighSpeed() { HighSpeed( SendStop ); }
		/// <summary>
		/// enable_current_source: the master's current source drives the rising SCL edge.
		/// </summary>
		public void SendBitHighSpeed( bool data, bool enable_current_source ) { HighSpeed( () => CurrentSource( enable_current_source, () => SendBit( data ) ) ); }
		public void SendByteHighSpeed( byte data ) { HighSpeed( () => SendByte( data ) ); }
		public void SendAckBitHighSpeed() { HighSpeed( SendAckBit ); }
		public void SendNackBitHighSpeed() { HighSpeed( SendNackBit ); }
		/// <summary>
		/// HighSpeed wraps CurrentSource, so on exit the current source is switched off first and
		/// high speed second.
		/// </summary>
		public void ReceiveBitHighSpeed( bool enable_current_source ) { HighSpeed( () => CurrentSource( enable_current_source, ReceiveBit ) ); }
		public void ReceiveByteHighSpeed() { HighSpeed( ReceiveByte ); }
		public void ReceiveAckBitHighSpeed( bool ignore_nack ) { HighSpeed( () => ReceiveAckBit( ignore_nack ) ); }

		// The address of a write (read false) or read: 7 bit one byte, 10 bit 11110xx0 and the low byte
		private void SendAddress( I2cAddress address, bool read ) {
			// 7-bit form: the address shifted left with the read bit in bit 0, e.g. 0x50 gives
			// 0x50 << 1 | 0 = 0xA0 for a write and 0xA1 for a read.
			if (!address.IsTenBitAddress) {
				SendByte( (byte)((address.Address << 1) | (read ? 1 : 0)) );
				// false means a NACK from the addressed slave is not ignored.
				ReceiveAckBit( false );
			} else {
				// 10-bit form: bits 9..8 of the address land in bits 2..1 of 11110xx0, then the
				// low byte follows. For example, 0x2A5 >> 7 = 5, 5 & 6 = 4, giving 0xF4, then
				// 0xA5.
				SendByte( (byte)(0xF0 | ((address.Address >> 7) & 0x06)) );
				ReceiveAckBit( false );
				SendByte( (byte)address.Address );
				ReceiveAckBit( false );
				// A 10-bit read first sends both bytes as a write, then a repeated START and the
				// header with bit 0 set; for 0x2A5 that header is 0xF1 | 4 = 0xF5.
				if (read) {
					SendRepeatedStart();
					SendByte( (byte)(0xF1 | ((address.Address >> 7) & 0x06)) );
					ReceiveAckBit( false );
				}
			}
		}

		private void SendData( byte[] data ) {
			// An empty array sends nothing. Each byte is followed by an acknowledge read that does
			// not ignore a NACK.
			foreach (byte b in data) {
				SendByte( b );
				ReceiveAckBit( false );
			}
		}

		// length bytes, each acknowledged by the master but the last
		private void ReceiveData( uint length ) {
			// For length 3 the master sends ACK, ACK, NACK; length 0 reads nothing and sends no
			// acknowledge bit.
			for (uint i = 0; i < length; ++i) {
				ReceiveByte();
				// Comparing i + 1 with length picks out the last byte, which is answered with NACK
				// so the slave stops sending before STOP.
				if (i + 1 < length) {
					SendAckBit();
				} else {
					SendNackBit();
				}
			}
		}

		/// <summary>
		/// START, the address (write), the data, STOP.
		/// </summary>
		public void SendTransmitter( I2cAddress address, byte[] data ) {
			// The address byte or bytes go out with the read bit clear, and STOP ends the write
			// after the last data byte.
			SendStart();
			SendAddress( address, false );
			SendData( data );
			SendStop();
		}

		/// <summary>
		/// START, the address (read), length bytes read, STOP.
		/// </summary>
		public void SendReceiver( I2cAddress address, uint length ) {
			// SendAddress with read true, for a 10-bit address, includes its own repeated START
			// before the data is read.
			SendStart();
			SendAddress( address, true );
			ReceiveData( length );
			SendStop();
		}

		/// <summary>
		/// START, the address (write), the address pointer, repeated START, the address (read),
		/// length bytes read, STOP.
		/// </summary>
		public void SendTransmitterReceiver( I2cAddress address, ArrayListByte address_pointer, uint length ) {
			SendStart();
			SendAddress( address, false );
			// The pointer bytes are written as data, then the repeated START turns the bus around
			// for the read without releasing it.
			SendData( address_pointer.ByteArray );
			SendRepeatedStart();
			SendAddress( address, true );
			ReceiveData( length );
			SendStop();
		}

		/// <summary>
		/// The master code, then the message in high-speed mode after a repeated START.
		/// </summary>
		public void SendTransmitterHighSpeed( I2cAddress address, byte[] data ) {
			// The master code goes out at full speed outside HighSpeed. Everything from the
			// repeated START to STOP runs inside one HighSpeed call so the flag stays on for the
			// whole message. The lambda calls only full-speed helpers, so no inner finally clears
			// the flag early.
			SendHighSpeedToken();
			HighSpeed( () => { SendRepeatedStart(); SendAddress( address, false ); SendData( data ); SendStop(); } );
		}

		public void SendReceiverHighSpeed( I2cAddress address, uint length ) {
			// Same order as SendReceiver, but after the master code and with the read running at
			// high speed.
			SendHighSpeedToken();
			HighSpeed( () => { SendRepeatedStart(); SendAddress( address, true ); ReceiveData( length ); SendStop(); } );
		}

		public void SendTransmitterReceiverHighSpeed( I2cAddress address, ArrayListByte address_pointer, uint length ) {
			SendHighSpeedToken();
			// Both repeated STARTs and the final STOP run inside the same HighSpeed scope, so high
			// speed is only switched off after STOP.
			HighSpeed( () => {
				SendRepeatedStart();
				SendAddress( address, false );
				SendData( address_pointer.ByteArray );
				SendRepeatedStart();
				SendAddress( address, true );
				ReceiveData( length );
				SendStop();
			} );
		}
	}

	public sealed partial class NegativeTester
	{
		public sealed partial class MessagesMaster
		{
			/// <summary>
			/// The levels as VHDL stimuli: a process that drives SCL and SDA ('Z' for released, as
			/// the termination pulls the line high) and waits each level's time, loop_cnt times.
			/// </summary>
			public string GetAsVhd() {
				// Builds the text with "\r\n" line ends: a header comment, a process, one for loop
				// around all levels, and a final wait.
				StringBuilder vhd = new StringBuilder();
				vhd.Append( "-- I2C negative tester stimuli\r\n" );
				vhd.Append( "stimuli : process\r\nbegin\r\n" );
				// Math.Max turns a loop_cnt of 0 into one pass, the same floor StartMaster uses
				// when running the levels.
				vhd.AppendFormat( "  for loop_index in 1 to {0} loop\r\n", Math.Max( 1, (int)loop_cnt ) );
				foreach (LevelsMaster l in levels) {
					// Maps the levels the same way StartMaster does: SDA counts as high when it is
					// high or not driven. The time goes through ConvertTicksToNanoseconds, whose
					// integer division drops fractions of a nanosecond.
					vhd.AppendFormat( "    scl <= '{0}'; sda <= '{1}'; wait for {2} ns;\r\n",
						l.scl ? 'Z' : '0', (l.sda || !l.drive_sda) ? 'Z' : '0', ConvertTicksToNanoseconds( l.time ) );
				}
				// The bare wait after the loop suspends the process for good, so the stimuli do
				// not start over.
				vhd.Append( "  end loop;\r\n  wait;\r\nend process stimuli;\r\n" );
				return vhd.ToString();
			}
		}
	}
}

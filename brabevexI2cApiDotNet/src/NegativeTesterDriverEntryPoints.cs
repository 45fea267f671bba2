/*
 * Serves the flat, handle-based entry points of the negative tester from managed simulated master
 * and slave objects. The two new_ methods wrap a fresh object in a GCHandle and return it as an
 * IntPtr. Every accessor turns that IntPtr back into its object through M or S and forwards the
 * call. delete_NegativeTester frees the handle. The finalizers of NegativeTesterMaster and
 * NegativeTesterSlave call Release, which frees the handle at most once. A handle may be used only
 * between its new_ call and its delete call.
 */
using System;
using System.Runtime.InteropServices;
using brabevex.I2cApi.Cpp;

namespace brabevex.I2cApi.DotNet
{
	/// <summary>
	/// The entry points of the negative tester driver that NegativeTesterMaster and
	/// NegativeTesterSlave call. The native driver is not here: each handle is the GCHandle of
	/// the driver stand-in's master or slave (stubs/I2cDriver).
	/// </summary>
	internal static partial class i2capi_dotnet_net11
	{
		/// <summary>
		/// GCHandle.FromIntPtr throws for IntPtr.Zero. A handle of the other kind fails the cast
		/// with InvalidCastException, so a slave handle cannot be passed where a master handle is
		/// expected, or the reverse.
		/// </summary>
		static SimulatedNegativeTesterMaster M( IntPtr self ) { return (SimulatedNegativeTesterMaster)GCHandle.FromIntPtr( self ).Target; }
		static SimulatedNegativeTesterSlave S( IntPtr self ) { return (SimulatedNegativeTesterSlave)GCHandle.FromIntPtr( self ).Target; }

		/// <summary>
		/// GCHandle.Alloc keeps the object reachable until Free, even when no managed field refers
		/// to it. The returned IntPtr is the only way back to the object.
		/// </summary>
		public static IntPtr new_NegativeTesterMaster() { return GCHandle.ToIntPtr( GCHandle.Alloc( new SimulatedNegativeTesterMaster() ) ); }
		public static IntPtr new_NegativeTesterSlave() { return GCHandle.ToIntPtr( GCHandle.Alloc( new SimulatedNegativeTesterSlave() ) ); }
		/// <summary>
		/// One delete serves both kinds, because Free does not depend on the type of the target.
		/// Once the handle is freed, the IntPtr must not be passed to M or S again.
		/// </summary>
		public static void delete_NegativeTester( IntPtr self ) { GCHandle.FromIntPtr( self ).Free(); }

		/// <summary>
		/// Each get/set pair forwards to the property of the same name on the simulated master, one
		/// handle lookup per call.
		/// </summary>
		public static void NegativeTesterMaster_Bitrate_set( IntPtr self, uint value ) { M( self ).Bitrate = value; }
		public static uint NegativeTesterMaster_Bitrate_get( IntPtr self ) { return M( self ).Bitrate; }
		public static void NegativeTesterMaster_TimeLowBeforeHigh_set( IntPtr self, uint value ) { M( self ).TimeLowBeforeHigh = value; }
		public static uint NegativeTesterMaster_TimeLowBeforeHigh_get( IntPtr self ) { return M( self ).TimeLowBeforeHigh; }
		public static void NegativeTesterMaster_TimeLowAfterHigh_set( IntPtr self, uint value ) { M( self ).TimeLowAfterHigh = value; }
		public static uint NegativeTesterMaster_TimeLowAfterHigh_get( IntPtr self ) { return M( self ).TimeLowAfterHigh; }
		public static void NegativeTesterMaster_TimeHigh_set( IntPtr self, uint value ) { M( self ).TimeHigh = value; }
		public static uint NegativeTesterMaster_TimeHigh_get( IntPtr self ) { return M( self ).TimeHigh; }
		public static void NegativeTesterMaster_TimeBuf_set( IntPtr self, uint value ) { M( self ).TimeBuf = value; }
		public static uint NegativeTesterMaster_TimeBuf_get( IntPtr self ) { return M( self ).TimeBuf; }
		public static void NegativeTesterMaster_TimeHdSta_set( IntPtr self, uint value ) { M( self ).TimeHdSta = value; }
		public static uint NegativeTesterMaster_TimeHdSta_get( IntPtr self ) { return M( self ).TimeHdSta; }
		public static void NegativeTesterMaster_TimeSuSto_set( IntPtr self, uint value ) { M( self ).TimeSuSto = value; }
		public static uint NegativeTesterMaster_TimeSuSto_get( IntPtr self ) { return M( self ).TimeSuSto; }
		public static void NegativeTesterMaster_IgnoreStretching_set( IntPtr self, bool value ) { M( self ).IgnoreStretching = value; }
		public static bool NegativeTesterMaster_IgnoreStretching_get( IntPtr self ) { return M( self ).IgnoreStretching; }
		public static void NegativeTesterMaster_StopAtArbitrationLost_set( IntPtr self, bool value ) { M( self ).StopAtArbitrationLost = value; }
		public static bool NegativeTesterMaster_StopAtArbitrationLost_get( IntPtr self ) { return M( self ).StopAtArbitrationLost; }
		public static void NegativeTesterMaster_LoopCount_set( IntPtr self, ushort value ) { M( self ).LoopCount = value; }
		public static ushort NegativeTesterMaster_LoopCount_get( IntPtr self ) { return M( self ).LoopCount; }
		public static void NegativeTesterMaster_NackBehaviour_set( IntPtr self, int value ) { M( self ).NackBehaviour = value; }
		public static int NegativeTesterMaster_NackBehaviour_get( IntPtr self ) { return M( self ).NackBehaviour; }
		public static void NegativeTesterMaster_Testpin1_set( IntPtr self, bool value ) { M( self ).Testpin1 = value; }
		public static bool NegativeTesterMaster_Testpin1_get( IntPtr self ) { return M( self ).Testpin1; }
		public static void NegativeTesterMaster_Testpin2_set( IntPtr self, bool value ) { M( self ).Testpin2 = value; }
		public static bool NegativeTesterMaster_Testpin2_get( IntPtr self ) { return M( self ).Testpin2; }
		public static void NegativeTesterMaster_Clear( IntPtr self ) { M( self ).Clear(); }
		public static void NegativeTesterMaster_SendStart( IntPtr self ) { M( self ).SendStart(); }
		public static void NegativeTesterMaster_SendStop( IntPtr self ) { M( self ).SendStop(); }
		public static void NegativeTesterMaster_SendBit( IntPtr self, bool data ) { M( self ).SendBit( data ); }
		public static void NegativeTesterMaster_SendByte( IntPtr self, byte data ) { M( self ).SendByte( data ); }
		/// <summary>
		/// On I2C an ACK is a low bit and a NACK a high bit, hence false for ACK and true for NACK.
		/// </summary>
		public static void NegativeTesterMaster_SendAckBit( IntPtr self ) { M( self ).SendBit( false ); }
		public static void NegativeTesterMaster_SendNackBit( IntPtr self ) { M( self ).SendBit( true ); }
		public static void NegativeTesterMaster_ReceiveBit( IntPtr self ) { M( self ).ReceiveBit(); }
		public static void NegativeTesterMaster_ReceiveByte( IntPtr self ) { M( self ).ReceiveByte(); }
		public static void NegativeTesterMaster_ReceiveAckBit( IntPtr self, bool ignore_nack ) { M( self ).ReceiveBit(); }
		public static void NegativeTesterMaster_Delay( IntPtr self, uint time ) { M( self ).Delay( time ); }
		/// <summary>
		/// The handle returned is self, so it shares the master's lifetime. Freeing it frees the
		/// master.
		/// </summary>
		public static IntPtr NegativeTesterMaster_GetMessages( IntPtr self ) { return self; }

		public static void NegativeTesterSlave_Testpin1_set( IntPtr self, bool value ) { S( self ).Testpin1 = value; }
		public static bool NegativeTesterSlave_Testpin1_get( IntPtr self ) { return S( self ).Testpin1; }
		public static void NegativeTesterSlave_Testpin2_set( IntPtr self, bool value ) { S( self ).Testpin2 = value; }
		public static bool NegativeTesterSlave_Testpin2_get( IntPtr self ) { return S( self ).Testpin2; }
		public static void NegativeTesterSlave_Stretching_set( IntPtr self, uint value ) { S( self ).Stretching = value; }
		public static uint NegativeTesterSlave_Stretching_get( IntPtr self ) { return S( self ).Stretching; }
		public static void NegativeTesterSlave_SlaveAddress_set( IntPtr self, byte value ) { S( self ).SlaveAddress = value; }
		public static byte NegativeTesterSlave_SlaveAddress_get( IntPtr self ) { return S( self ).SlaveAddress; }
		public static void NegativeTesterSlave_SlaveAddressMask_set( IntPtr self, byte value ) { S( self ).SlaveAddressMask = value; }
		public static byte NegativeTesterSlave_SlaveAddressMask_get( IntPtr self ) { return S( self ).SlaveAddressMask; }
		public static void NegativeTesterSlave_LoopMode_set( IntPtr self, bool value ) { S( self ).LoopMode = value; }
		public static bool NegativeTesterSlave_LoopMode_get( IntPtr self ) { return S( self ).LoopMode; }
		public static void NegativeTesterSlave_Clear( IntPtr self ) { S( self ).Clear(); }
		public static void NegativeTesterSlave_CreateStart( IntPtr self ) { S( self ).CreateStart(); }
		/// <summary>
		/// Transmitter calls create the bits the slave drives onto the line, so the given value is
		/// passed through. A transmitter ACK is a 0 bit.
		/// </summary>
		public static void NegativeTesterSlave_CreateTransmitterBit( IntPtr self, bool data ) { S( self ).CreateBit( data ); }
		public static void NegativeTesterSlave_CreateTransmitterByte( IntPtr self, byte data ) { S( self ).CreateByte( data ); }
		public static void NegativeTesterSlave_CreateTransmitterAckBit( IntPtr self ) { S( self ).CreateBit( false ); }
		/// <summary>
		/// On the wired-AND I2C bus a 1 bit does not pull the line low, so the receiving slave
		/// creates ones and lets the master's bits through. A receiver byte is 0xFF for the same
		/// reason.
		/// </summary>
		public static void NegativeTesterSlave_CreateReceiverBit( IntPtr self ) { S( self ).CreateBit( true ); }
		public static void NegativeTesterSlave_CreateReceiverByte( IntPtr self ) { S( self ).CreateByte( 0xFF ); }
		/// <summary>
		/// The slave acknowledges a byte with 0 and refuses it with 1.
		/// </summary>
		public static void NegativeTesterSlave_CreateReceiverAckBit( IntPtr self ) { S( self ).CreateBit( false ); }
		public static void NegativeTesterSlave_CreateReceiverNackBit( IntPtr self ) { S( self ).CreateBit( true ); }
		/// <summary>
		/// Queues the bytes of data in list order, one CreateByte each. An empty list queues
		/// nothing.
		/// </summary>
		public static void NegativeTesterSlave_CreateTransmitter( IntPtr self, ArrayListByte data ) {
			for (int i = 0; i < data.Count; ++i) { S( self ).CreateByte( data[i] ); }
		}
		/// <summary>
		/// Queues cnt receiver bytes, each 0xFF. For example, cnt 3 gives three 0xFF bytes, and cnt
		/// 0 gives none.
		/// </summary>
		public static void NegativeTesterSlave_CreateReceiver( IntPtr self, uint cnt ) {
			for (uint i = 0; i < cnt; ++i) { S( self ).CreateByte( 0xFF ); }
		}
		public static IntPtr NegativeTesterSlave_GetMessages( IntPtr self ) { return self; }
	}

	public sealed partial class NegativeTesterMaster
	{
		/// <summary>
		/// Without this finalizer, the GCHandle would keep the simulated master alive after its
		/// wrapper is collected.
		/// </summary>
		~NegativeTesterMaster() { Release(); }

		/// Frees the driver's master; a second call does nothing
		private void Release() {
			// Without this check, a second Release would pass IntPtr.Zero to FromIntPtr, which
			// throws.
			if (m_neg_tester_master != IntPtr.Zero) {
				i2capi_dotnet_net11.delete_NegativeTester( m_neg_tester_master );
			}
			// Zeroing marks the handle as freed, so the finalizer and any later Release skip the
			// delete.
			m_neg_tester_master = IntPtr.Zero;
		}
	}

	public sealed partial class NegativeTesterSlave
	{
		/// <summary>
		/// Without this finalizer, the GCHandle would keep the simulated slave alive after its
		/// wrapper is collected.
		/// </summary>
		~NegativeTesterSlave() { Release(); }

		/// Frees the driver's slave; a second call does nothing
		private void Release() {
			// The zero check makes repeated calls harmless, as in the master's Release.
			if (m_neg_tester_slave != IntPtr.Zero) {
				i2capi_dotnet_net11.delete_NegativeTester( m_neg_tester_slave );
			}
			m_neg_tester_slave = IntPtr.Zero;
		}
	}
}

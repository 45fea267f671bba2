// Stand-in for the adapter's native C++ driver (namespace brabevex.I2cApi.Cpp). Neither the USB
// I2C adapter nor its driver is here: these are the driver's types as the API names them.
using System;
using System.Runtime.InteropServices;

namespace brabevex.I2cApi.Cpp
{
	/// The driver's objects live in unmanaged memory (the API allocates them with Module.@new and
	/// frees them with Module.delete); each holds the GCHandle of its simulated board.
	public static class SimHandle
	{
		public static SimulatedBoard Get( IntPtr handle ) {
			if (handle == IntPtr.Zero) {
				throw new InvalidOperationException( "The board is not open." );
			}
			return (SimulatedBoard)GCHandle.FromIntPtr( handle ).Target;
		}
	}

	/// A board and the parts the driver keeps inside it
	public unsafe struct CBoard
	{
		public IntPtr m_sim;
		CMaster m_master;
		CTracer m_tracer;
		CAdc m_adc;
		CTraciiCpu m_cpu;
		CSmbMaster m_smb_master;
		CSmbArpMaster m_smb_arp_master;
		CNegativeTester m_neg_tester;

		/// Attaches the board and its parts to a simulated board (the driver's open)
		public void Attach( SimulatedBoard sim ) {
			sim.IsOpen = true;
			SetHandle( GCHandle.ToIntPtr( GCHandle.Alloc( sim ) ) );
		}

		void SetHandle( IntPtr h ) {
			m_sim = h;
			m_master.m_sim = h;
			m_tracer.m_sim = h;
			m_tracer.m_input_testpins.m_sim = h;
			m_adc.m_sim = h;
			m_cpu.m_sim = h;
			m_smb_master.m_sim = h;
			m_smb_arp_master.m_sim = h;
			m_neg_tester.m_sim = h;
		}

		public SimulatedBoard Sim { get { return SimHandle.Get( m_sim ); } }
		public CMaster* GetMaster() { fixed (CMaster *p = &m_master) { return p; } }
		public CTracer* GetTracer() { fixed (CTracer *p = &m_tracer) { return p; } }
		public CAdc* GetAdc() { fixed (CAdc *p = &m_adc) { return p; } }
		public CTraciiCpu* GetCpu() { fixed (CTraciiCpu *p = &m_cpu) { return p; } }
		public CSmbMaster* GetSmbMaster() { fixed (CSmbMaster *p = &m_smb_master) { return p; } }
		public CSmbArpMaster* GetSmbArpMaster() { fixed (CSmbArpMaster *p = &m_smb_arp_master) { return p; } }
		public CNegativeTester* GetNegativeTester() { fixed (CNegativeTester *p = &m_neg_tester) { return p; } }

		public enum BusType { BUS_TYPE_SMB = 0, BUS_TYPE_I2C = 1 }
		public enum I2cBusState {
			I2C_BUS_STATE_UNKNOWN = 0, I2C_BUS_STATE_NORMAL = 1, I2C_BUS_STATE_SCL_LOW = 2,
			I2C_BUS_STATE_SDA_LOW = 3, I2C_BUS_STATE_SCL_SDA_LOW = 4
		}
		/// Detaches the board from its simulated board (the driver's close)
		public void Done() {
			if (m_sim != IntPtr.Zero) {
				Sim.IsOpen = false;
				Sim.StopTracer();
				GCHandle.FromIntPtr( m_sim ).Free();
			}
			SetHandle( IntPtr.Zero );
		}
	}

	public unsafe struct CTracer
	{
		public IntPtr m_sim;
		public CInputTestpins m_input_testpins;
		public SimulatedBoard Sim { get { return SimHandle.Get( m_sim ); } }
		public CInputTestpins* GetInputTestpins() { fixed (CInputTestpins *p = &m_input_testpins) { return p; } }
	}

	public struct CInputTestpins { public IntPtr m_sim; public SimulatedBoard Sim { get { return SimHandle.Get( m_sim ); } } }
	public struct CAdc { public IntPtr m_sim; public SimulatedBoard Sim { get { return SimHandle.Get( m_sim ); } } }
	public struct SAdcData { }
	public struct CMaster { public IntPtr m_sim; public SimulatedBoard Sim { get { return SimHandle.Get( m_sim ); } } }
	public struct CSmbMaster { public IntPtr m_sim; public SimulatedBoard Sim { get { return SimHandle.Get( m_sim ); } } }
	public struct CTraciiCpu { public IntPtr m_sim; public SimulatedBoard Sim { get { return SimHandle.Get( m_sim ); } } }
	public struct CSlaveRam { }
	public struct CI2cAddress { }
	public struct CException { }
	public struct CExceptionI2cAddress { }
	public struct CExceptionSmbI2cAddress { }
	public struct CMasterMessage { }
	public struct CMasterMessageRx { }
	public struct CMasterMessageTx { }
	public struct CSmbMasterMessage { }
	public struct CSmbMasterMessageBlockRead { }
	public struct CSmbMasterMessageBlockWrite { }
	public struct CSmbMasterMessageBlockWriteRead { }
	public struct CSmbMasterMessageCmd { }
	public struct CSmbMasterMessageCmdBlock { }
	public struct CSmbMasterMessageCmdByte { }
	public struct CSmbMasterMessageCmdProcessCall { }
	public struct CSmbMasterMessageCmdWord { }
	public struct CSmbMasterMessageQuickCommand { }
	public struct CSmbMasterMessageReadByte { }
	public struct CSmbMasterMessageReadWord { }
	public struct CSmbMasterMessageReceiveByte { }
	public struct CSmbMasterMessageSendByte { }
	public struct CSmbMasterMessageWriteByte { }
	public struct CSmbMasterMessageWriteWord { }
	public struct SHardwareInfo { }
	public struct SVersionNumber { }

	public unsafe struct CSmbArpMaster
	{
		public IntPtr m_sim;
		public SimulatedBoard Sim { get { return SimHandle.Get( m_sim ); } }
		public struct CUdid { public fixed byte udid[16]; public byte address; }
	}

	public struct CNegativeTester
	{
		public IntPtr m_sim;
		public SimulatedBoard Sim { get { return SimHandle.Get( m_sim ); } }

		public struct SLevelsMaster {
			public byte scl, sda, testpin1, testpin2, ignore_stretching, current_source;
			public uint time;
			public int stop_trigger;
		}
		public struct SLevelsSlave {
			public byte scl, sda, testpin1, testpin2;
			public uint time;
		}
	}

	public struct CTimestamp
	{
		public uint hi;
		public uint low;
		public ulong cast_to_ulong() { return ((ulong)hi << 32) | low; }
	}

	public struct STracerMessage
	{
		public enum Type {
			MSG_FRAME_START, MSG_FRAME_STOP, MSG_FRAME_DATA, MSG_I2C_PROTOCOL_ERROR,
			MSG_SMB_POWER_ON, MSG_SMB_POWER_OFF, MSG_TRACER_RESTARTED
		}
		public enum Confirmation { DATA_CONFIRMATION_NONE, DATA_CONFIRMATION_ACK, DATA_CONFIRMATION_NACK }
		public Type type;
		public byte data;
		public Confirmation confirmation;
		public CTimestamp timestamp;
	}
}

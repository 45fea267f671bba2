using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using brabevex.I2cApi.Cpp;

namespace brabevex.I2cApi.DotNet
{
	/// <summary>
	/// The half of NegativeTester that runs master or slave messages on the board (through the
	/// driver stand-in).
	/// </summary>
	public sealed partial class NegativeTester
	{
		/// Ticks per second of the level times
		public const uint TIMEBASE = SimulatedNegativeTesterMaster.Timebase;

		public static uint ConvertNanosecondsToTicks( ulong ns ) { return (uint)(ns * TIMEBASE / 1000000000UL); }

		public static ulong ConvertTicksToNanoseconds( ulong ticks ) { return ticks * 1000000000UL / TIMEBASE; }

		/// How a run ended
		public enum EResult
		{
			SUCCESS,
			/// A byte sent was not acknowledged
			ERROR,
			/// Stopped before the end
			ABORTED,
			/// Another master won the bus
			ARBITRATION_LOST
		}

		public sealed class CompletionEventArgs : EventArgs
		{
			public CompletionEventArgs( EResult result ) { Result = result; }
			public EResult Result { get; private set; }
		}

		/// Raised when a run ends, with its result (OnCompletion is raised as well)
		public event EventHandler<CompletionEventArgs> Completion;

		unsafe internal NegativeTester( CNegativeTester *neg_tester ) {
			m_neg_tester = neg_tester;
		}

		public bool IsRunning { get; private set; }

		public EResult Result { get; private set; }

		/// Drives the levels of the messages on the bus, loop_cnt times
		unsafe public void StartMaster( MessagesMaster msgs ) {
			List<CNegativeTester.SLevelsMaster> levels = new List<CNegativeTester.SLevelsMaster>();
			foreach (LevelsMaster l in msgs.levels) {
				CNegativeTester.SLevelsMaster s = new CNegativeTester.SLevelsMaster();
				s.scl = l.scl ? (byte)1 : (byte)0;
				s.sda = (l.sda || !l.drive_sda) ? (byte)1 : (byte)0;
				s.testpin1 = l.testpin1 ? (byte)1 : (byte)0;
				s.testpin2 = l.testpin2 ? (byte)1 : (byte)0;
				s.ignore_stretching = l.ignore_stretching ? (byte)1 : (byte)0;
				s.time = l.time;
				s.stop_trigger = (int)l.stop_trigger;
				levels.Add( s );
			}
			IsRunning = true;
			EResult result = EResult.SUCCESS;
			for (int i = 0; i < Math.Max( 1, (int)msgs.loop_cnt ) && result == EResult.SUCCESS; ++i) {
				if (!m_neg_tester->Sim.RunNegativeTesterMaster( levels, msgs.nack_behaviour == ENackBehaviour.NACK_GENERATE_STOP )) {
					result = EResult.ERROR;
				}
			}
			Complete( result );
		}

		/// Waits as slave for a master that addresses it, until Stop
		public void StartSlave( MessagesSlave msgs ) {
			IsRunning = true;
		}

		/// Ends a run
		public void Stop( bool wait ) {
			if (IsRunning) {
				Complete( EResult.ABORTED );
			}
		}

		private void Complete( EResult result ) {
			Result = result;
			IsRunning = false;
			TriggerCompletion();
			if (Completion != null) {
				Completion( this, new CompletionEventArgs( result ) );
			}
		}

		public sealed partial class MessagesMaster
		{
			/// The messages a NegativeTesterMaster has built (messages: its driver handle)
			unsafe internal MessagesMaster( IntPtr messages ) : this() {
				SimulatedNegativeTesterMaster master = (SimulatedNegativeTesterMaster)GCHandle.FromIntPtr( messages ).Target;
				for (int i = 0; i < master.Levels.Count; ++i) {
					CNegativeTester.SLevelsMaster l = master.Levels[i];
					levels.Add( new LevelsMaster( &l ) );
				}
				loop_cnt = master.LoopCount;
				nack_behaviour = (ENackBehaviour)master.NackBehaviour;
			}
		}

		public sealed partial class MessagesSlave
		{
			/// The messages a NegativeTesterSlave has built (messages: its driver handle)
			unsafe internal MessagesSlave( IntPtr messages ) : this() {
				SimulatedNegativeTesterSlave slave = (SimulatedNegativeTesterSlave)GCHandle.FromIntPtr( messages ).Target;
				foreach (List<CNegativeTester.SLevelsSlave> message in slave.Messages) {
					MessageSlave msg = new MessageSlave();
					for (int i = 0; i < message.Count; ++i) {
						CNegativeTester.SLevelsSlave l = message[i];
						msg.Add( new LevelsSlave( &l ) );
					}
					msgs.Add( msg );
				}
				loop = slave.LoopMode;
				slave_addr = slave.SlaveAddress;
				slave_addr_dc = slave.SlaveAddressMask;
			}
		}
	}
}

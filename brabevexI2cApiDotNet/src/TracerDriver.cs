using System.Collections.Generic;
using brabevex.I2cApi.Cpp;

namespace brabevex.I2cApi.DotNet {
	/// The half of Tracer that takes the messages the board recorded on the bus (through the
	/// driver stand-in).
	public sealed partial class Tracer {
		/// While enabled, the board records every frame on the bus
		unsafe public bool Enabled {
			get { return m_tracer->Sim.TracerEnabled; }
			set { m_tracer->Sim.TracerEnabled = value; }
		}

		/// Moves up to max_msgs recorded messages into TracerMsgList and returns their number
		unsafe public int ReceiveMessages( int max_msgs ) {
			if (m_msgs == null) {
				throw new ExceptionTracerMsgListMissing();
			}
			List<STracerMessage> received = m_tracer->Sim.ReceiveMessages( max_msgs );
			for (int i = 0; i < received.Count; ++i) {
				STracerMessage unmanaged_msg = received[i];
				TracerMessage msg = new TracerMessage();
				ConvertMessage.ToManaged( &unmanaged_msg, msg );
				m_msgs.Add( msg );
			}
			return received.Count;
		}

		/// Records the frames of every address
		unsafe public void EnableAllAddresses() {
			for (ushort a = 0; a < 128; ++a) { m_tracer->Sim.TracedAddresses[a] = true; }
		}

		/// Records the frames of no address
		unsafe public void DisableAllAddresses() {
			for (ushort a = 0; a < 128; ++a) { m_tracer->Sim.TracedAddresses[a] = false; }
		}

		unsafe public void EnableAddress( I2cAddress addr ) { m_tracer->Sim.TracedAddresses[addr.Address & 0x7F] = true; }

		unsafe public void DisableAddress( I2cAddress addr ) { m_tracer->Sim.TracedAddresses[addr.Address & 0x7F] = false; }
	}
}

using System.Collections;
using brabevex.I2cApi.Cpp;

namespace brabevex.I2cApi.DotNet
{
	/// A change of the input testpins seen by the tracer
	public sealed class InputTestpinsMessage
	{
		/// Timestamp of the change
		public ulong timestamp;

		/// State of the input testpins, one bit a testpin (bit 0: testpin 1)
		public byte status;
	}

	/// The input testpin messages received, one group (ArrayList of InputTestpinsMessage) a
	/// ReceiveMessages call
	public sealed partial class InputTestpinsMessageList
	{
		public ArrayList this[int index] { get { return (ArrayList)m_groups[index]; } }

		public int Count { get { return m_groups.Count; } }

		public int LastElementIndex { get { return m_groups.Count - 1; } }

		public void Add( ArrayList group ) { m_groups.Add( group ); }

		public void Clear() { m_groups.Clear(); }

		private ArrayList m_groups = new ArrayList();
	}

	/// The input testpins of a tracer
	public sealed class InputTestpins
	{
		unsafe internal InputTestpins( CInputTestpins *input_testpins ) {
			m_input_testpins = input_testpins;
		}

		/// While enabled, the tracer records changes of the input testpins
		public bool Enabled { get; set; }

		/// The list ReceiveMessages() fills
		public InputTestpinsMessageList InputTestpinsMsgList { get; set; }

		/// Moves up to max_msgs recorded changes into msgs; returns their number. The input testpins
		/// of the simulated board are not wired, so they never change.
		unsafe public int ReceiveMessages( ArrayList msgs, int max_msgs ) {
			return m_input_testpins->Sim.InputTestpinChanges( msgs, max_msgs );
		}

		/// Moves the recorded changes into InputTestpinsMsgList as one group
		public int ReceiveMessages() {
			ArrayList group = new ArrayList();
			int n = ReceiveMessages( group, int.MaxValue );
			if (n > 0) {
				InputTestpinsMsgList.Add( group );
			}
			return n;
		}

		unsafe private CInputTestpins *m_input_testpins;
	}
}

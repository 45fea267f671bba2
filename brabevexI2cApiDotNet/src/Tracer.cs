using brabevex.I2cApi.Cpp;

namespace brabevex.I2cApi.DotNet {
	public sealed partial class Tracer {
#region Member access
		/// Reference to the TracerMessageList object
		/// This property can be set to the desired TracerMessageList object. When set, the write cache of the
		/// given TracerMessageList object is flushed.
		public TracerMessageList TracerMsgList {
			// Flushing happens before the list is stored, so buffered writes land before the
			// tracer uses it. Null is allowed and detaches the list without a flush.
			set {
				if (value != null) {
					value.FlushWriteCache();
				}
				m_msgs = value;
			}

			get { return m_msgs; }
		}
#endregion
#region Methods
		///
		public int ReceiveMessages() { return ReceiveMessages( int.MaxValue ); }

		/// <summary>
		/// The pointer must be a CTracer; the testpin wrapper is built at once from it, so a null
		/// pointer fails here.
		/// </summary>
		unsafe public Tracer( void *tracer ) {
			m_tracer = (CTracer*)tracer;
			m_input_testpins = new InputTestpins( ((CTracer*)tracer)->GetInputTestpins() );
		}
#endregion
#region Provate members
		unsafe private CTracer *m_tracer;
		private InputTestpins m_input_testpins;
		private TracerMessageList m_msgs;
#endregion
#region Input Testpins
		/// State of input testpins
		/// This property can be used to retrieve the state input testpins.
		public InputTestpins InputTestpins {
			get { return m_input_testpins; }
		}
#endregion
	}
}

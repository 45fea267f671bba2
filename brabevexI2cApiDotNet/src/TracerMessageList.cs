using System;
using System.Collections.Generic;

namespace brabevex.I2cApi.DotNet
{
	/// The messages received by a tracer, in order.
	/// Indices are absolute: they keep counting when the size limit drops the oldest messages, so valid
	/// indices run from FirstElementIndex to LastElementIndex.
	/// StartReferences holds the index of every transfer (a start condition, an error event, or data
	/// after a stop); CombinedStartReferences the index of every transfer that does not follow a
	/// repeated start, i.e. whole messages from start to stop.
	public sealed class TracerMessageList : IDisposable
	{
		/// Size of one message in the list, used for the limits in kBytes
		public const int MessageSize = 16;

		/// Ascending message indices with a lower bound search
		public sealed class StartReferencesList
		{
			public int this[int index] {
				get {
					if (index < 0 || index >= m_refs.Count) throw new ExceptionTracerMessageListOutOfRange();
					return m_refs[index];
				}
			}

			public int Count { get { return m_refs.Count; } }

			/// Index of the last reference that is not greater than message_index (0 if there is none)
			public int GetLowerBound( int message_index ) {
				int i = m_refs.BinarySearch( message_index );
				if (i < 0) i = ~i - 1;
				return Math.Max( i, 0 );
			}

			internal void Add( int message_index ) { m_refs.Add( message_index ); }

			internal void RemoveBelow( int message_index ) {
				int n = 0;
				while (n < m_refs.Count && m_refs[n] < message_index) ++n;
				m_refs.RemoveRange( 0, n );
			}

			internal void Clear() { m_refs.Clear(); }

			private List<int> m_refs = new List<int>();
		}

		public TracerMessageList() {
			m_start_refs = new StartReferencesList();
			m_combined_start_refs = new StartReferencesList();
		}

		public TracerMessage this[int index] {
			get {
				if (index < m_first || index > LastElementIndex) throw new ExceptionTracerMessageListOutOfRange();
				return m_msgs[index - m_first];
			}
		}

		public int Count { get { return m_msgs.Count; } }

		/// -1 when the list is empty
		public int FirstElementIndex { get { return m_msgs.Count == 0 ? -1 : m_first; } }

		public int LastElementIndex { get { return m_first + m_msgs.Count - 1; } }

		public StartReferencesList StartReferences { get { return m_start_refs; } }

		public StartReferencesList CombinedStartReferences { get { return m_combined_start_refs; } }

		/// Limit in messages; int.MaxValue means no limit
		public int SizeLimitInMessages {
			get { return m_limit; }
			set { m_limit = value; ApplyLimit(); }
		}

		/// Limit in kBytes; int.MaxValue means no limit
		public int SizeLimitInKBytes {
			get { return m_limit == int.MaxValue ? int.MaxValue : (int)((long)m_limit * MessageSize / 1024); }
			set { SizeLimitInMessages = value == int.MaxValue ? int.MaxValue : (int)Math.Min( int.MaxValue - 1, (long)value * 1024 / MessageSize ); }
		}

		/// kBytes used by the messages in the list
		public int UsedSpace { get { return (int)((long)m_msgs.Count * MessageSize / 1024); } }

		public void Add( TracerMessage msg ) {
			int index = m_first + m_msgs.Count;
			TracerMessageType prev = m_msgs.Count == 0 ? TracerMessageType.MSG_FRAME_STOP : m_msgs[m_msgs.Count - 1].type;
			bool prev_ends = prev != TracerMessageType.MSG_FRAME_START && prev != TracerMessageType.MSG_FRAME_DATA
				&& prev != TracerMessageType.MSG_DATA_LOST;
			bool is_event = IsErrorEvent( msg.type );
			if (prev_ends || is_event || msg.type == TracerMessageType.MSG_FRAME_START) {
				m_start_refs.Add( index );
			}
			if (prev_ends || is_event) {
				m_combined_start_refs.Add( index );
			}
			m_msgs.Add( (TracerMessage)msg.Clone() );
			ApplyLimit();
		}

		/// Index of the last message whose timestamp is not later than ts
		public int get_IndexByTimestamp( ulong ts ) {
			int lo = 0, hi = m_msgs.Count - 1;
			if (hi < 0) throw new ExceptionItemNotFound();
			while (lo < hi) {
				int mid = lo + (hi - lo + 1) / 2;
				if (m_msgs[mid].timestamp <= ts) lo = mid; else hi = mid - 1;
			}
			return m_first + lo;
		}

		public void Clear() {
			m_first = 0;
			m_msgs.Clear();
			m_start_refs.Clear();
			m_combined_start_refs.Clear();
		}

		/// The list is held in memory and written at once, so there is no write cache to flush.
		public void FlushWriteCache() {}

		public void Dispose() { Clear(); }

		private static bool IsErrorEvent( TracerMessageType type ) {
			return type == TracerMessageType.MSG_I2C_PROTOCOL_ERROR || type == TracerMessageType.MSG_SMB_POWER_ON
				|| type == TracerMessageType.MSG_SMB_POWER_OFF || type == TracerMessageType.MSG_TRACER_RESTARTED;
		}

		private void ApplyLimit() {
			if (m_msgs.Count <= m_limit) return;
			int drop = m_msgs.Count - m_limit;
			m_msgs.RemoveRange( 0, drop );
			m_first += drop;
			m_start_refs.RemoveBelow( m_first );
			m_combined_start_refs.RemoveBelow( m_first );
		}

		private List<TracerMessage> m_msgs = new List<TracerMessage>();
		private int m_first;
		private int m_limit = int.MaxValue;
		private StartReferencesList m_start_refs;
		private StartReferencesList m_combined_start_refs;
	}
}

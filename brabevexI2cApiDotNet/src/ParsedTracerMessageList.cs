/*
 * Presents a raw TracerMessageList as a sequence of parsed messages, parsing each on demand with
 * TracerDataParser. Results are kept in a size-limited cache keyed by raw list position.
 * StartReferences holds the raw position where each parsed message starts, and
 * CombinedStartReferences the raw position where each complete message starts. The index methods
 * translate between parsed index, raw position and combined index through GetLowerBound.
 */
namespace brabevex.I2cApi.DotNet {
	public sealed partial class ParsedTracerMessageList {
		private TracerMessageList		m_msgs;

		private TracerMessageList.StartReferencesList	m_msgs_start_list;
		private TracerMessageList.StartReferencesList	m_msgs_combined_start_list;

		private TracerDataParser			m_parser;
		private Cache					m_cache;

		public ParsedTracerMessageList (TracerMessageList msgs, int cache_size) {
			this.m_msgs = msgs;
			this.m_msgs_start_list = msgs.StartReferences;
			this.m_msgs_combined_start_list = msgs.CombinedStartReferences;
			m_parser = new TracerDataParser (msgs);
			m_cache = new Cache ();
			m_cache.Limit = cache_size;
		}

		public ParsedTraceDataBase this [int index] {
			get {
				int			list_index	= m_msgs_start_list [index];
				ParsedTraceDataBase	msg		= m_cache.GetItem (list_index) as ParsedTraceDataBase;

				if (msg != null) return msg;

				msg = m_parser.Parse (index);

				ParsedTraceData	parsed_msg	= msg as ParsedTraceData;

				// The last message, when it is data without a stop condition, is kept out of the
				// cache, so each later access parses it again from the raw list.
				if ((parsed_msg == null) || (index + 1 != Count) || (parsed_msg.stop_cond)) {
					m_cache.Add (list_index, msg);
				}
				return msg;
			}
		}

		public int GetIndexByTimestamp (ulong ts, bool match_exactly) {
			if (Count == 0) throw new ExceptionItemNotFound ();

			ParsedTraceDataBase	msg;
			int			lo	= 0;
			int			hi	= Count - 1;
			int			idx;

			// Binary search over messages assumed ordered by time. Example: messages [0,10],
			// [20,30] and [40,50] with ts 35 give idx 1, and 35 > 30 so lo = 1 and the loop ends.
			// The inexact search then returns hi = 2, and the exact search throws
			// ExceptionItemNotFound.
			while (hi - lo > 1) {
				idx = lo + (hi - lo) / 2;
				msg = this [idx];
				if (ts < msg.start_timestamp) {
					hi = idx;
				} else if (ts <= msg.stop_timestamp) {
					return idx;
				} else {
					lo = idx;
				}
			}
			msg = this [lo];
			if (match_exactly) {
				if (ts >= msg.start_timestamp && ts <= msg.stop_timestamp) return lo;
				msg = this [hi];
				if (ts >= msg.start_timestamp && ts <= msg.stop_timestamp) return hi;

				throw new ExceptionItemNotFound ();
			} else {
				// A ts that falls in the gap after lo maps to the following message, hi.
				if (ts <= msg.stop_timestamp) return lo;
				return hi;
			}
		}

		public int GetCombinedIndexByTimestamp (ulong ts, bool match_exactly) {
			int	raw_msg_idx	= GetIndexByTimestamp (ts, match_exactly);

			raw_msg_idx = m_msgs.StartReferences [raw_msg_idx];
			return m_msgs.CombinedStartReferences.GetLowerBound (raw_msg_idx);
		}

		public int GetCompleteMessageIndex (int index, int offset) {
			int	rv	= m_msgs.StartReferences [index];

			rv = m_msgs.CombinedStartReferences.GetLowerBound (rv) + offset;
			// Moving past either end returns int.MaxValue or int.MinValue instead of an index.
			if (rv > m_msgs.CombinedStartReferences.Count - 1) return int.MaxValue;
			if (rv < 0) return int.MinValue;
			rv = m_msgs.CombinedStartReferences [rv];
			return m_msgs.StartReferences.GetLowerBound (rv);
		}

		public int GetCompleteMessageIndex (int index) {
			int	rv	= m_msgs.StartReferences [index];

			rv = m_msgs.CombinedStartReferences.GetLowerBound (rv);
			rv = m_msgs.CombinedStartReferences [rv];
			return m_msgs.StartReferences.GetLowerBound (rv);
		}

		public System.Collections.ArrayList GetCompleteMessage (int combined_index) {
			System.Collections.ArrayList		list	= new System.Collections.ArrayList ();

			TracerMessageList.StartReferencesList	raw_list	= this.m_msgs.StartReferences;
			TracerMessageList.StartReferencesList	combined_list	= this.m_msgs.CombinedStartReferences;

			int					first_idx	= combined_list [combined_index];
			first_idx = raw_list.GetLowerBound (first_idx);

			int					last_idx;

			// The last combined message runs to the final parsed message; any other ends just
			// before the raw start of the next combined message.
			if (combined_index + 1 < combined_list.Count) {
				last_idx = combined_list [combined_index + 1] - 1;
				last_idx = raw_list.GetLowerBound (last_idx);
			} else {
				last_idx = raw_list.Count - 1;
			}

			for (int idx = first_idx; idx <= last_idx; ++idx) {
				list.Add (this [idx]);
			}
			return list;
		}

		public int Count {
			get {
				return m_msgs_start_list.Count;
			}
		}

		public int CompleteMessageCount {
			get {
				return m_msgs_combined_start_list.Count;
			}
		}

		public TracerMessageList GetTracerMessageList () {
			return m_msgs;
		}

		/// <summary>
		/// Locks this list, then the raw list. MutexExit releases them in reverse order and must
		/// run on the same thread, as Monitor requires.
		/// </summary>
		public void MutexEnter () {
			System.Threading.Monitor.Enter (this);
			System.Threading.Monitor.Enter (m_msgs);
		}

		public void MutexExit () {
			System.Threading.Monitor.Exit (m_msgs);
			System.Threading.Monitor.Exit (this);
		}
	}
}

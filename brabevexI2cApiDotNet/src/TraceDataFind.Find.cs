using System;
using System.Collections;
using System.Collections.Generic;

namespace brabevex.I2cApi.DotNet
{
	/// <summary>
	/// An operation of TraceDataFind was canceled by a ProgressChanged handler.
	/// </summary>
	public class ExceptionTraceDataFindCanceled : Exception
	{
		public ExceptionTraceDataFindCanceled() : base("The search in the trace data was canceled.") {}
	}

	// The rule-based search: Find looks for the complete messages that match a FindSequence
	// (see FindRule.cs), forward or backward from a start index.
	public sealed partial class TraceDataFind
	{
		/// <summary>
		/// Search direction of Find.
		/// </summary>
		public enum Direction
		{
			FORWARD,
			BACKWARD
		}

		/// <summary>
		/// Progress of a running Find in percent of the messages to search; a handler sets Cancel
		/// to stop the search.
		/// </summary>
		public sealed class ProgressChangedArgs : EventArgs
		{
			public ProgressChangedArgs(int percent)
			{
				Percent = percent;
			}

			public int Percent { get; private set; }
			public bool Cancel { get; set; }
		}

		/// <summary>
		/// Raised during Find, and with 100 percent when Find reached the end of the list.
		/// </summary>
		public event EventHandler<ProgressChangedArgs> ProgressChanged;

		const int PROGRESS_STEP = 1000;

		/// <summary>
		/// Constructor for the rule-based search: set Messages, TestpinsMessages and FindPattern
		/// (and DorlenexValues for DORLENEX rules) before calling Find.
		/// </summary>
		public TraceDataFind() : this(null, null)
		{
		}

		/// <summary>
		/// The list to search in. The index of Find counts its complete messages.
		/// </summary>
		public ParsedTracerMessageList Messages
		{
			get { return m_msgs; }
			set { m_msgs = value; }
		}

		/// <summary>
		/// The input testpin changes that FindRuleTestPin looks at.
		/// </summary>
		public InputTestpinsMessageList TestpinsMessages { get; set; }

		/// <summary>
		/// The DORLENEX decoding of the messages that the DORLENEX rules look at.
		/// </summary>
		public DorlenexTraceValueList DorlenexValues { get; set; }

		/// <summary>
		/// The pattern to search for.
		/// </summary>
		public FindSequence FindPattern { get; set; }

		/// <summary>
		/// Searches from start_index (included) in the given direction for the first complete
		/// message where FindPattern begins. Returns its index, or -1 if there is none.
		/// Throws ExceptionTraceDataFindCanceled when a ProgressChanged handler cancels.
		/// </summary>
		public int Find(int start_index, Direction direction)
		{
			if ((FindPattern == null) || (FindPattern.Messages.Count == 0))
				return -1;

			int count = CompleteMessageCount();
			int step = (direction == Direction.FORWARD) ? 1 : -1;
			int searched = 0;
			int total = (direction == Direction.FORWARD) ? count - start_index : start_index + 1;

			for (int index = start_index; (index >= 0) && (index < count); index += step)
			{
				if (SequenceStartsAt(index, count))
					return index;

				if ((++searched % PROGRESS_STEP) == 0)
					ReportProgress((int)(100L * searched / Math.Max(total, 1)));
			}

			ReportProgress(100);
			return -1;
		}

		/// <summary>
		/// The testpin status at timestamp (the last change before it); known is false if there
		/// was no change before it.
		/// </summary>
		public byte GetTestpinStatus(ulong timestamp, out bool known)
		{
			byte status = 0;
			known = false;
			if (TestpinsMessages == null)
				return status;
			lock (TestpinsMessages)
			{
				for (int g = 0; g < TestpinsMessages.Count; g++)
				{
					foreach (InputTestpinsMessage change in TestpinsMessages[g])
					{
						if (change.timestamp > timestamp)
							return status;
						status = change.status;
						known = true;
					}
				}
			}
			return status;
		}

		/// <summary>
		/// The testpin changes from start to stop (both included), in order.
		/// </summary>
		public List<InputTestpinsMessage> GetTestpinChanges(ulong start, ulong stop)
		{
			List<InputTestpinsMessage> changes = new List<InputTestpinsMessage>();
			if (TestpinsMessages == null)
				return changes;
			lock (TestpinsMessages)
			{
				for (int g = 0; g < TestpinsMessages.Count; g++)
				{
					foreach (InputTestpinsMessage change in TestpinsMessages[g])
					{
						if ((change.timestamp >= start) && (change.timestamp <= stop))
							changes.Add(change);
					}
				}
			}
			return changes;
		}

		/// <summary>
		/// The DORLENEX decoding of a complete message, or null without DorlenexValues.
		/// </summary>
		public DorlenexTraceValueDataContainer GetDorlenexData(int combined_index)
		{
			if (DorlenexValues == null)
				return null;
			DorlenexValues.MutexEnter();
			try
			{
				return DorlenexValues.GetItem(combined_index);
			}
			finally
			{
				DorlenexValues.MutexExit();
			}
		}

		int CompleteMessageCount()
		{
			m_msgs.MutexEnter();
			try
			{
				return m_msgs.CompleteMessageCount;
			}
			finally
			{
				m_msgs.MutexExit();
			}
		}

		bool SequenceStartsAt(int index, int count)
		{
			List<FindRuleMessage> rules = FindPattern.Messages;
			if (index + rules.Count > count)
				return false;

			for (int i = 0; i < rules.Count; i++)
			{
				FindRuleContext message = GetMessage(index + i);
				if ((rules[i] != null) && !rules[i].Match(message))
					return false;
			}
			return true;
		}

		FindRuleContext GetMessage(int combined_index)
		{
			ArrayList parts;
			ulong previous_stop = 0;
			m_msgs.MutexEnter();
			try
			{
				parts = m_msgs.GetCompleteMessage(combined_index);
				if (combined_index > 0)
				{
					ArrayList previous = m_msgs.GetCompleteMessage(combined_index - 1);
					previous_stop = ((ParsedTraceDataBase)previous[previous.Count - 1]).stop_timestamp;
				}
			}
			finally
			{
				m_msgs.MutexExit();
			}
			return new FindRuleContext(this, combined_index, parts, previous_stop, combined_index > 0);
		}

		void ReportProgress(int percent)
		{
			EventHandler<ProgressChangedArgs> handler = ProgressChanged;
			if (handler == null)
				return;
			ProgressChangedArgs args = new ProgressChangedArgs(percent);
			handler(this, args);
			if (args.Cancel)
				throw new ExceptionTraceDataFindCanceled();
		}
	}
}

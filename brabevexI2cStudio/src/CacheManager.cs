/*
 * Steps through search hits in a trace message list for a Windows Forms control. It keeps a
 * bounded linked list of matching message indices, so forward and backward steps are answered from
 * memory while a BackgroundWorker finds more. A click goes to StartFindRun and then Start, which
 * moves the current node through CheckCacheContent and decides whether the worker must run. DoWork
 * then calls FillCache for an empty cache or RefillCache otherwise, and each loops over
 * TraceDataFind.Find. Negative sentinels mark list start, list end and an unset position. Worker
 * results reach the UI thread through ReportProgress, whose handler refreshes buttons, bar and
 * label and raises CacheIndexChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Provides methods to search in a parsed tracer messages list.
    /// </summary>
    public class CacheManager : UserControl
    {
        #region enumerations

        /// <summary>
        /// Selects how SetCacheIndex updates CacheIndex and CacheIndexPrevious; INDEX_INIT leaves
        /// both untouched.
        /// </summary>
        private enum ECacheIndex
        { 
            INDEX_INIT = 0,
            /// <summary>
            /// INDEX_EQUAL sets both values to the new index, except that the previous index is not
            /// set to the start or end sentinel. INDEX_FOLLOW sets CacheIndex and picks
            /// CacheIndexPrevious by whether the whole list has been searched.
            /// </summary>
            INDEX_EQUAL,
            INDEX_FOLLOW
        }

        #endregion

        #region nested subclasses

        /// <summary>
        /// Describes the structure passed with an event, signaling the change of a CacheIndex.
        /// </summary>
        public class CacheIndexChangedArgs : EventArgs
        {
            /// <summary>The changed CacheIndex.</summary>
            public int index;
        }

        #endregion

        #region constants

        /// <summary>
        /// Sentinel stored in the cache and in CacheIndex for the beginning of the message list. It
        /// has the same value as FIND_NO_RESULT, so a failed backward Find that is added to the
        /// front unchanged reads as this marker.
        /// </summary>
        private const int CACHE_START = -1;
        /// <summary>
        /// Sentinel for the end of the message list, placed at the tail of the cache when a forward
        /// search runs past the last message or finds nothing more.
        /// </summary>
        private const int CACHE_END = -2;

        /// <summary>
        /// Marks CacheIndex and CacheIndexPrevious as not set. CacheClear(false) returns both to
        /// this value, and FillCache starts an empty cache at message 0 for it.
        /// </summary>
        private const int CACHE_INIT = -3;

        /// <summary>
        /// Number of cache entries, sentinels included, used by the parameterless constructor.
        /// Refills drop an entry from the opposite end once the list exceeds the size.
        /// </summary>
        private const int CACHE_SIZE_DEFAULT = 40;

        /// <summary>
        /// Value TraceDataFind.Find returns when no match is found; DetermineDistance also returns
        /// it for an index that is not in the cache.
        /// </summary>
        private const int FIND_NO_RESULT = -1;

        #endregion

        #region local variables

        /// <summary>
        /// Search engine holding the messages, pattern and extra lists; every find and every
        /// progress event used here comes from it.
        /// </summary>
        private TraceDataFind m_trace_data_find;

        /// <summary>
        /// Direction the user asked for last. Start writes it, and DoWork copies it into the
        /// progress direction when the worker begins.
        /// </summary>
        private TraceDataFind.Direction m_cache_refill_direction;
        /// <summary>
        /// Each lock object guards only its paired field, so single reads and writes from the
        /// worker and UI threads stay whole. They do not make a sequence of several property
        /// accesses atomic.
        /// </summary>
        private object m_cache_refill_direction_lock;

        /// <summary>
        /// Direction the running or last worker searches in. It differs from the refill direction
        /// while a reversed step waits for the worker, which DirectionChanged reports.
        /// </summary>
        private TraceDataFind.Direction m_cache_progress_direction;
        private object m_cache_progress_direction_lock;

        /// <summary>
        /// Matching message indices, with optional CACHE_START at the front and CACHE_END at the
        /// back. Forward finds are added at the back and backward finds at the front; code that
        /// walks or changes the list takes lock (m_cache).
        /// </summary>
        private LinkedList<int> m_cache;
        /// <summary>
        /// The node shown as the current hit. It may be a detached node outside the cache that
        /// holds only CacheIndex, whose Next and Previous are null.
        /// </summary>
        private LinkedListNode<int> m_cache_element;
        /// <summary>
        /// Upper bound on Cache.Count; the fill and refill loops remove the far-end entry after an
        /// add that goes beyond it.
        /// </summary>
        private int m_cache_size;
        private object m_cache_cancel_lock;
        /// <summary>
        /// Set by Stop so the progress handler cancels the current Find, and read to suppress the
        /// border message box and early GUI updates. It is cleared at worker start and at
        /// completion.
        /// </summary>
        private bool m_cache_cancel;
        /// <summary>
        /// While false, UpdateFindButtons keeps both find buttons disabled.
        /// </summary>
        private bool m_cache_enabled;

        /// <summary>
        /// One-shot flag from the cancel button. It makes UpdateProgressLabel build a start label
        /// even while the worker is busy, and that method clears it.
        /// </summary>
        private bool m_cancel_find;        
        /// <summary>
        /// Requests SignalCacheBorders on the next OnCacheIndexChangedBackend call, which clears
        /// the flag afterwards.
        /// </summary>
        private bool m_cache_signal_borders;
        private object m_cache_signal_borders_lock;
        /// <summary>
        /// Set by Start when a direction change must cancel the worker; RunWorkerCompleted then
        /// starts it again through RestartWorker.
        /// </summary>
        private bool m_restart_worker;
        /// <summary>
        /// True during the synchronous part of StartFindRun or RestartWorker. It makes
        /// UpdateFindButtons disable all buttons, unless the busy-and-waiting state has already set
        /// them.
        /// </summary>
        private bool m_search_in_progress;
        /// <summary>
        /// Set when the border message box is shown. UpdateProgressLabel shows "Start: End" once
        /// for a forward run and clears it.
        /// </summary>
        private bool m_cache_border_reached;
        /// <summary>
        /// True only inside the CacheStartIndex setter, so that UpdateProgressLabel formats the
        /// newly set start index.
        /// </summary>
        private bool m_set_cache_start_index;

        /// <summary>
        /// Record whether the last backward or forward step in CheckCacheBackward or
        /// CheckCacheForward moved the current node. The matching refill uses the flag to decide
        /// whether its first find becomes the shown hit, and resets it when done.
        /// </summary>
        private bool m_cache_refill_backward;
        private bool m_cache_refill_forward;

        /// <summary>
        /// False while the user waits for the next hit: the next find result is made current and
        /// shown, and while the worker runs the bar and cancel button are active. True once that
        /// hit is shown, so further results only fill the cache.
        /// </summary>
        private bool m_is_caching;
        private object m_is_caching_lock;
        /// <summary>
        /// Start point of the next search, or the index of the shown hit; may hold CACHE_START,
        /// CACHE_END or CACHE_INIT.
        /// </summary>
        private int m_cache_index;
        private object m_cache_index_lock;
        /// <summary>
        /// Last real message position. INDEX_EQUAL does not overwrite it with CACHE_START or
        /// CACHE_END, so searches and labels can fall back to it.
        /// </summary>
        private int m_cache_index_prev;
        private object m_cache_index_prev_lock;

        private bool m_start_from_begin;
        private object m_start_from_begin_lock;

        private bool m_start_from_end;
        private object m_start_from_end_lock;

        /// <summary>
        /// FirstElementIndex of TracerMessageList as seen by the last TMLWatcher call, or
        /// CACHE_START when not yet known or when the list was empty.
        /// </summary>
        private int m_tml_first_element;

        /// <summary>
        /// Set when a find reports 100 percent while no cancellation is pending.
        /// </summary>
        private bool m_tml_search_complete;
        private object m_tml_search_complete_lock;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel m_tlp_main;
        private System.Windows.Forms.ProgressBar m_pb_cache_manager;
        private System.Windows.Forms.TableLayoutPanel m_tlp_buttons;
        private System.Windows.Forms.Button m_btn_find_backward;
        private System.Windows.Forms.Button m_btn_cancel_find;
        private System.Windows.Forms.Button m_btn_find_forward;
        private System.Windows.Forms.Label m_lbl_found_message;
        /// <summary>
        /// Runs FillCache or RefillCache off the UI thread. It reports progress and supports
        /// cancellation, as configured in InitializeComponent.
        /// </summary>
        private System.ComponentModel.BackgroundWorker m_background_worker;

        #endregion

        #region events

        /// <summary>
        /// Signals a change of progress.
        /// </summary>
        public event EventHandler<ProgressChangedEventArgs> CacheReportFindProgress;

        /// <summary>
        /// Signals a change of a cache index.
        /// </summary>
        public event EventHandler<CacheIndexChangedArgs> CacheIndexChanged;

        #endregion

        #region constructor / decsructor

        /// <summary>
        /// Initializes a new instance of the CacheManager class with a default cache size.
        /// </summary>
        public CacheManager()
            : this(CACHE_SIZE_DEFAULT)
        {
        }

        /// <summary>
        /// Initializes a new instance of the CacheManager class.
        /// </summary>
        /// <param name="cache_size">The size of the cache.</param>
        public CacheManager(int cache_size)
        {
            InitializeComponent();

            m_trace_data_find = new TraceDataFind();

            m_cache = new LinkedList<int>();
            m_cache_size = cache_size;
            m_cache_cancel = false;
            m_cache_cancel_lock = new object();
            m_is_caching = false;
            m_is_caching_lock = new object();
            m_cache_index = CACHE_INIT;
            m_cache_index_lock = new object();
            // Reads CacheIndex, so it relies on the index and its lock object being set just
            // above, because locking on a null object throws. The detached node starts with the
            // value CACHE_INIT.
            m_cache_element = new LinkedListNode<int>(CacheIndex);
            m_cache_index_prev = CACHE_INIT;
            m_cache_index_prev_lock = new object();
            m_cache_progress_direction = TraceDataFind.Direction.FORWARD;
            m_cache_progress_direction_lock = new object();
            m_cache_refill_direction = TraceDataFind.Direction.FORWARD;
            m_cache_refill_direction_lock = new object();
            m_cache_refill_backward = false;
            m_cache_refill_forward = false;
            m_cache_enabled = false;
            m_cache_border_reached = false;

            m_cancel_find = false;
            m_restart_worker = false;
            m_search_in_progress = false;
            m_set_cache_start_index = false;
            m_cache_signal_borders = false;
            m_cache_signal_borders_lock = new object();
            m_start_from_begin = false;
            m_start_from_begin_lock = new object();
            m_start_from_end = false;
            m_start_from_end_lock = new object();

            // CACHE_START here means no first element index has been recorded yet, so TMLWatcher
            // adopts the list's current value on its first call.
            m_tml_first_element = CACHE_START;

            m_tml_search_complete = false;
            m_tml_search_complete_lock = new object();
        }

        #endregion

        #region BackgroundWorker Event-Handling

        /// <summary>
        /// Runs on the worker thread. It clears the cancel flag, fixes the direction for this run,
        /// and then either builds the cache from scratch or extends it at the end being searched.
        /// </summary>
        private void m_background_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            CacheCancel = false;
            // Fixing the direction here lets Start change CacheRefillDirection during the run
            // without affecting it; DirectionChanged compares the two values.
            CacheProgressDirection = CacheRefillDirection;
            try
            {
                if (Cache.Count == 0)
                {
                    FillCache();
                    return;
                }
                else
                {
                    RefillCache();
                    return;
                }
            }
            catch
            {
                // A rethrown exception ends the run, and BackgroundWorker passes it to
                // RunWorkerCompleted as e.Error, where it is logged.
                throw;
            }
            finally
            {
                // Marks the result as cancelled whenever CancelAsync was called, including after
                // an early return from the fill methods.
                if (m_background_worker.CancellationPending)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread. A non-null UserState is the boxed CacheIndex sent by
        /// OnCacheIndexChanged or a refill loop, and it only refreshes the hit display. Otherwise
        /// the value is a find percentage for the bar.
        /// </summary>
        private void m_background_worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // if user state isn't empty
            if (e.UserState != null)
            {
                OnCacheIndexChangedBackend();
                return;
            }
            // checking valid progress percentage value
            if (e.ProgressPercentage < 0)
            {
                return;
            }
            if (e.ProgressPercentage > 100)
            {
                return;
            }

            // update form controls
            UpdateProgressBar(e.ProgressPercentage);
            UpdateProgressLabel();
            // fire progress changed event
            if (CacheReportFindProgress != null)
            {
                // Subscribers receive only percentages within 0 to 100 that are not tied to an
                // index report.
                CacheReportFindProgress(this, e);
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork returns or throws. The order matters: CacheCancel is
        /// still set while OnCacheIndexChangedBackend runs, so a cancelled run shows no border
        /// message box. It is cleared before RestartWorker may start the next run.
        /// </summary>
        private void m_background_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // check for any error
            if (e.Error != null)
            {
                ExceptionHandling.HandleException(e.Error, ExceptionHandling.OutputMode.LOG);
            }
            // Resetting IsCaching means the next run makes its first result the shown hit.
            IsCaching = false;
            OnCacheIndexChangedBackend();
            CacheCancel = false;
            RestartWorker();
        }

        #endregion

        #region form control event-handling

        /// <summary>
        /// Acts on the display only. Marking the run as caching hides the bar and returns the
        /// buttons to their idle state, and m_cancel_find makes the label show the start index. The
        /// worker keeps filling the cache until it ends.
        /// </summary>
        private void m_btn_cancel_find_Click(object sender, EventArgs e)
        {
            m_cancel_find = true;
            IsCaching = true;
            UpdateFindButtons();
            UpdateProgressBar(0);
            UpdateProgressLabel();
        }

        private void m_btn_find_backward_Click(object sender, EventArgs e)
        {
            // Zeroes the bar, then starts a backward step from the current CacheIndex.
            UpdateProgressBar(0);
            StartFindRun(TraceDataFind.Direction.BACKWARD);
        }

        private void m_btn_find_forward_Click(object sender, EventArgs e)
        {
            StartFindRun(TraceDataFind.Direction.FORWARD);
        }

        #endregion

        #region event-handling for Trace-Data-Find

        /// <summary>
        /// Attached only while FillCache or a refill loop runs, so it sees progress from those Find
        /// calls. Percentages are forwarded only while the user waits for a hit, so background
        /// caching does not move the bar. Setting e.Cancel lets the find stop inside its own loop.
        /// </summary>
        private void m_trace_data_find_ProgressChanged(object sender, TraceDataFind.ProgressChangedArgs e)
        {
            if (IsCaching == false)
            {
                // checking valid progress percentage value
                if (e.Percent < 0 || e.Percent > 100) // percent 0..100
                {
                    return;
                }
                // report progress changes
                m_background_worker.ReportProgress(e.Percent);
            }
            // signal end of search
            if (!m_background_worker.CancellationPending)
            {
                // A full 100 percent with no pending cancellation marks the list search as
                // complete.
                if (e.Percent == 100)
                {
                    TmlSearchComplete = true;
                }
            }            
            // check if break asked
            if (CacheCancel || m_background_worker.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// Moves the current node one step back and returns whether the worker should search
        /// further backward. If CacheIndex is more than CacheRefillThreshold entries from the
        /// front, only a failed step forces a clear and a new search. Nearer the front, or when
        /// CacheIndex is not cached (distance -1), a background refill is also requested. Example:
        /// cache [4, 9, 15, 22], CacheIndex 15, threshold 1: distance 2, step to 9, no search.
        /// </summary>
        private bool CheckCacheBackward(ref bool index_changed)
        {
            bool do_find_run = false;
            index_changed = false;

            // Check cache

            // cache first element is not a start element
            if (Cache.First.Value != CACHE_START)
            {
                // cache contains a find result
                if (DetermineDistance(CacheIndex, CacheRefillDirection) > CacheRefillThreshold)
                {
                    // CacheRefillThreshold exceeded -> refill cache
                    index_changed = GetPreviousCacheElement();
                    // A step that did not move returns false, and so does a relocation after
                    // CacheIndex changed. CacheClear(false) then also resets CacheIndex to
                    // CACHE_INIT, so FillCache restarts from message 0.
                    if (!index_changed)
                    {
                        CacheClear(false);
                        do_find_run = true;
                    }
                }
                else
                {
                    // CacheRefillThreshold not exceeded -> refill cache in background
                    do_find_run = true;
                    index_changed = GetPreviousCacheElement();
                }
            }
            // else -> start element reached, no further search
            else 
            {
                // With CACHE_START at the front every earlier hit is already cached, so only the
                // step is done.
                index_changed = GetPreviousCacheElement();
            }

            // Read by RefillCacheBackward, which uses it to keep a just-stepped position from
            // being replaced by the refill's first find.
            m_cache_refill_backward = index_changed;
            // Refreshes label, buttons and any border message directly on the calling thread;
            // Start is reached from the find buttons.
            OnCacheIndexChangedBackend();
            return do_find_run;
        }

        /// <summary>
        /// Runs under the cache lock held by Start. It decides whether the worker must run and
        /// moves the current node in the requested direction. A cache holding one sentinel means
        /// nothing has been found yet. If the position has not moved and CacheIndexPrevious lies
        /// outside the message range, that cache is cleared first. An empty cache, or one above
        /// m_cache_size, always needs a run; otherwise the directional check decides.
        /// </summary>
        private bool CheckCacheContent(ref bool index_changed)
        {
            bool do_find_run = false;
            index_changed = false;

            // check if no element found so far
            if (Cache.Count == 1 && CacheElement.Value != CACHE_INIT)
            {
                if (Cache.First.Value == CACHE_START)
                {
                    if (CacheIndex == CacheIndexPrevious)
                    {
                        if (CacheIndexPrevious < 0 || CacheIndexPrevious >= m_trace_data_find.Messages.Count)
                        {
                            // After clearing, Count is 0, so the size check below requests a fresh
                            // run.
                            CacheClear(false);
                        }
                    }
                    do_find_run = true;
                }
                else if (Cache.First.Value == CACHE_END)
                {
                    if (CacheIndex == CacheIndexPrevious)
                    {
                        if (CacheIndexPrevious < 0 || CacheIndexPrevious >= m_trace_data_find.Messages.Count)
                        {
                            // Clearing with save_index true still empties the list, since a
                            // one-entry cache cannot satisfy IsListSearched, but CacheIndex is
                            // kept.
                            CacheClear(true);
                        }
                    }
                    do_find_run = true;
                }
            }

            // cache is not (completely) empty
            if (Cache.Count > 0 && Cache.Count <= m_cache_size)
            {
                // check direction of cache refill
                if (CacheRefillDirection == TraceDataFind.Direction.BACKWARD)
                {                    
                    // cache refill backward
                    do_find_run = CheckCacheBackward(ref index_changed);
                }
                else if (CacheRefillDirection == TraceDataFind.Direction.FORWARD)
                {
                    // cache refill forward
                    do_find_run = CheckCacheForward(ref index_changed);
                }
            }
            else
            {
                do_find_run = true;
            }

            return do_find_run;
        }

        /// <summary>
        /// Forward counterpart of CheckCacheBackward, measuring the distance of CacheIndex from the
        /// back of the cache. If CacheIndex is missing (distance -1), the cache is thrown away and
        /// searched again. If it lies more than CacheRefillThreshold entries from the back, only
        /// the step is done. Nearer the back, the step is done and a background refill is
        /// requested. Example: cache [4, 9, 15, 22], CacheIndex 9, threshold 1: distance 2, step to
        /// 15.
        /// </summary>
        private bool CheckCacheForward(ref bool index_changed)
        {
            bool do_find_run = false;
            index_changed = false;

            // Check cache

            // cache last element is not an end element
            if (Cache.Last.Value != CACHE_END)
            {
                int distance = DetermineDistance(CacheIndex, CacheRefillDirection);
                // current index not in cache
                if (distance == -1)
                {
                    // CacheClear(false) also resets CacheIndex to CACHE_INIT, so FillCache
                    // restarts from message 0.
                    CacheClear(false);
                    do_find_run = true;
                }  // cache contains a find result
                else if (distance > CacheRefillThreshold)
                {
                    // CacheRefillThreshold exceeded -> refill cache
                    index_changed = GetNextCacheElement();
                    if (!index_changed)
                    {
                        CacheClear(false);
                        do_find_run = true;
                    }
                }
                else
                {
                    // CacheRefillThreshold not exceeded -> refill cache in background
                    do_find_run = true;
                    index_changed = GetNextCacheElement();
                }
            }
            // else -> end element reached, no further search
            else
            {
                // CACHE_END at the back means the rest of the list is already cached, so no search
                // is started.
                index_changed = GetNextCacheElement();
            }

            // Read by RefillCacheForward in the same way as the backward flag.
            m_cache_refill_forward = index_changed;
            OnCacheIndexChangedBackend();
            return do_find_run;
        }

        /// <summary>
        /// Counts the nodes between the node holding current_index and the end being refilled: the
        /// back for FORWARD, the front for BACKWARD. Cache.Find takes the first node with that
        /// value. Example: cache [START, 3, 8, 12] and current_index 8 give 1 for FORWARD and 2 for
        /// BACKWARD.
        /// </summary>
        private int DetermineDistance(int current_index, TraceDataFind.Direction direction)
        {
            int distance = FIND_NO_RESULT;

            LinkedListNode<int> last;
            LinkedListNode<int> element;

            element = Cache.Find(current_index);

            if (element == null)
            {
                return distance;
            }

            if (direction == TraceDataFind.Direction.FORWARD)
            {
                last = Cache.Last;
                distance = 0;
                do
                {
                    // This test matches only on the first pass, when the element is the end node
                    // itself (distance 0); after that, the loop condition stops the walk.
                    if (last.Equals(element))
                    {
                        return distance;
                    }
                    last = last.Previous;
                    distance++;
                }
                while (last != element);
            }
            else if (direction == TraceDataFind.Direction.BACKWARD)
            {
                last = Cache.First;
                distance = 0;
                do
                {
                    if (last.Equals(element))
                    {
                        return distance;
                    }
                    last = last.Next;
                    distance++;
                }
                while (last != element);
            }
      
            return distance;
        }

        /// <summary>
        /// True while the requested direction differs from the one the worker uses, which happens
        /// between a reversed step and the worker's next start.
        /// </summary>
        private bool DirectionChanged
        {
            get
            {
                return !CacheRefillDirection.Equals(CacheProgressDirection);
            }
        }

        /// <summary>
        /// Direct cache filling for an empty cache.
        /// </summary>
        private void FillCache()
        {
            // Builds the cache from an empty state on the worker thread, starting at CacheIndex
            // and adding one hit per Find. It stops at m_cache_size entries, when Find reports no
            // result, or past the list end. The first hit becomes the current node and is shown;
            // later ones are only stored. Example: 100 messages, forward from 0, matches at 10 and
            // 50: START is added, then 10 (shown), then 50, then CACHE_END once Find returns -1.
            bool loop = true;
            int current_start = 0;

            try
            {
                // initial cache filling
                if (Cache.Count == 0)
                {
                    // The start and unset positions both mean the top of the list.
                    if (CacheIndex == CACHE_START || CacheIndex == CACHE_INIT)
                    {
                        current_start = 0;
                    }
                    else if (CacheIndex == CACHE_END)
                    {
                        // At CACHE_END, a backward search restarts from the last real position
                        // when one is known, otherwise from the last message.
                        if (CacheIndex != CacheIndexPrevious)
                        {
                            current_start = CacheIndexPrevious;
                        }
                        else
                        {
                            current_start = m_trace_data_find.Messages.CompleteMessageCount - 1;
                        }
                    }
                    else
                    {
                        current_start = CacheIndex;
                    }
                }
                else if (CacheProgressDirection == TraceDataFind.Direction.BACKWARD)
                {
                    // When entries already exist, the search continues just beyond the front or
                    // back entry.
                    current_start = Cache.First.Value;
                    if (current_start > 0)
                    {
                        current_start--; // previous element to match cache order                        
                    }
                }
                else if (CacheProgressDirection == TraceDataFind.Direction.FORWARD)
                {
                    current_start = Cache.Last.Value;
                    if (current_start > 0)
                    {
                        current_start++; // next element to match cache order
                    }
                }
                
                // Negative leftovers, such as CACHE_INIT taken from CacheIndexPrevious, are
                // clamped to message 0.
                if (current_start < 0)
                {
                    current_start = 0;
                }

                StartFromBegin = false;
                StartFromEnd = false;
                // Starting at the list edge behind the search direction means the sentinel for
                // that edge can be placed right away.
                if (CacheProgressDirection == TraceDataFind.Direction.BACKWARD)
                {
                    if (current_start == m_trace_data_find.Messages.CompleteMessageCount - 1)
                    {
                        StartFromEnd = true; // signalize end of list
                    }
                }
                else if (CacheProgressDirection == TraceDataFind.Direction.FORWARD)
                {
                    if (current_start == 0)
                    {
                        StartFromBegin = true; // signalize end of list
                    }
                }

                if (CacheProgressDirection == TraceDataFind.Direction.BACKWARD)
                {
                    if (StartFromEnd)
                    {
                        // Skipped for a list with a single message, where start and end coincide.
                        if (current_start != 0) // signalize end of list
                        {
                            lock (m_cache)
                            {
                                m_cache.AddLast(CACHE_END);
                                // The sentinel becomes the current node, so CacheIndex holds it
                                // until the first hit replaces it.
                                SetCacheNode(m_cache.Last);
                            }
                        }
                    }
                }
                else if (CacheProgressDirection == TraceDataFind.Direction.FORWARD)
                {
                    if (StartFromBegin)
                    {
                        if (current_start != m_trace_data_find.Messages.CompleteMessageCount - 1) // signalize end of list
                        {
                            lock (m_cache)
                            {
                                m_cache.AddFirst(CACHE_START);
                                SetCacheNode(m_cache.First);
                            }
                        }
                    }
                }
                
                // register to TraceDataFind.ProgressChanged event
                m_trace_data_find.ProgressChanged += new EventHandler<TraceDataFind.ProgressChangedArgs>(m_trace_data_find_ProgressChanged);

                // The loop also ends when the worker is cancelled, and the fill stops when
                // TMLWatcher returns false because the tracer list has no elements.
                while (loop && !m_background_worker.CancellationPending)
                {
                  if (!TMLWatcher()) { return; }
                    // Returns the next matching index from current_start in the given direction,
                    // or FIND_NO_RESULT, which ends the loop once the sentinel is stored.
                    current_start = m_trace_data_find.Find(current_start, CacheProgressDirection);
                    if (CacheProgressDirection == TraceDataFind.Direction.BACKWARD)
                    {
                        if (!m_background_worker.CancellationPending)
                        {
                            // fill cache
                            lock (m_cache)
                            {
                                if (current_start == -1)
                                {
                                    m_cache.AddFirst(CACHE_START);
                                }
                                else
                                {
                                    m_cache.AddFirst(current_start);
                                }
                            }
                            // Only the first hit of the run is made current and reported;
                            // IsCaching turns true once a real hit is stored.
                            if (!IsCaching)
                            {
                                SetCacheNode(Cache.First);
                                OnCacheIndexChanged();
                            }
                            // Border checking is requested only while the user was still waiting,
                            // when the shown node may be the sentinel just added. The flag is read
                            // later, when the UI thread handles the queued report.
                            if (IsCaching)
                            {
                                CacheSignalBorders = false;
                            }
                            else
                            {
                                CacheSignalBorders = true;
                            }
                            StartFromEnd = false;
                            if (current_start != FIND_NO_RESULT)
                            {
                                IsCaching = true;
                            }

                        }
                        // later must be -1, because list start includes message with index 0
                        if (current_start != FIND_NO_RESULT)
                        {
                            current_start--;
                        }
                    }
                    else if (CacheProgressDirection == TraceDataFind.Direction.FORWARD)
                    {
                        if (!m_background_worker.CancellationPending)
                        {
                            // fill cache
                            lock (m_cache)
                            {
                                if (current_start == FIND_NO_RESULT)
                                {
                                    m_cache.AddLast(CACHE_END);
                                }
                                else
                                {
                                    m_cache.AddLast(current_start);
                                }
                                // Same first-hit handling as in the backward branch, done here
                                // inside the cache lock.
                                if (!IsCaching)
                                {
                                    SetCacheNode(m_cache.Last);
                                    OnCacheIndexChanged();
                                }
                                if (IsCaching)
                                {
                                    CacheSignalBorders = false;
                                }
                                else
                                {
                                    CacheSignalBorders = true;
                                }
                            }

                            if (current_start != FIND_NO_RESULT)
                            {
                                IsCaching = true;
                            }
                        }
                        // later must be +1, because list end includes message with index msg.count - 1
                        if (current_start != FIND_NO_RESULT)
                        {
                            current_start++;
                        }
                        // Running past the last message closes the cache with CACHE_END and drops
                        // the front entry if this exceeds m_cache_size.
                        if (current_start >= m_trace_data_find.Messages.CompleteMessageCount)
                        {
                            // fill cache
                            lock (m_cache)
                            {
                                m_cache.AddLast(CACHE_END);
                                if (m_cache.Count > m_cache_size)
                                {
                                    m_cache.RemoveFirst();
                                }
                            }

                            loop = false;
                        }
                    }

                    // Stops the fill once the cache holds m_cache_size entries.
                    if (Cache.Count == m_cache_size)
                    {
                        loop = false;
                    }

                    if (current_start == FIND_NO_RESULT)
                    {
                        loop = false;
                    }
                }
            }
            catch (ExceptionTraceDataFindCanceled)
            {
                // A cancelled Find leaves a partial cache, which is discarded together with the
                // position.
                CacheClear(false);              
            }
            finally
            {
                // Runs on every exit, including the early TMLWatcher return, so the display
                // refreshes and the handler is detached. Removing it with a new delegate works
                // because delegates with the same target and method compare equal.
                OnCacheIndexChanged();

                m_trace_data_find.ProgressChanged -= new EventHandler<TraceDataFind.ProgressChangedArgs>(m_trace_data_find_ProgressChanged);                
            }
        }

        /// <summary>
        /// Moves the current node forward and returns true only for a real one-step move from a
        /// node matching CacheIndex. If CacheIndex was changed elsewhere, it selects the node
        /// holding it, else the first later cached hit, else CACHE_END; these relocations return
        /// false. Landing on CACHE_END requests the border message.
        /// </summary>
        private bool GetNextCacheElement()
        {
            bool index_changed = false;

            if (CacheElement.Value != CacheIndex)
            {
                // case: cache contains the current_index as find result
                if (Cache.Contains(CacheIndex))
                {
                    SetCacheNode(Cache.Find(CacheIndex));
                }
                else // case: focus was moved or other factors changed the current_index, now the index is a part of the cache but not found due to opposite direction search
                {
                    // iterate through all elements to find an element with wished index
                    LinkedListNode<int> element = Cache.First;

                    // Walks from the front. The loop exits on reaching the last node without
                    // testing it, except in a one-entry cache, so a CACHE_END tail is handled
                    // after the loop. Example: cache [3, 7, END] with CacheIndex 5 selects 7; with
                    // CacheIndex 8 it selects END.
                    do
                    {
                        if (element.Value > CacheIndex)
                        {
                            SetCacheNode(element);
                            break;
                        }
                        if (element.Next != null)
                        {
                            element = element.Next;
                        }
                    } while (element.Next != null);
  
                    // if none found set end element
                    if (element.Value == CACHE_END)
                    {
                        SetCacheNode(element);
                    }
                }
            }
            else if (CacheElement.Next != null)
            {
                // A detached node has no Next, so nothing moves until the current node belongs to
                // the cache.
                SetCacheNode(CacheElement.Next);
                index_changed = true;
            }
            // case: current element is end element
            if (CacheElement.Value == CACHE_END)
            {
                CacheSignalBorders = true;
            }

            // returns index_changed
            return index_changed;
        }

        /// <summary>
        /// Mirror of GetNextCacheElement towards the front. Relocation looks, from the back, for
        /// the first hit below CacheIndex, skipping CACHE_END, and falls back to CACHE_START.
        /// Example: cache [START, 3, 7] with CacheIndex 5 selects 3.
        /// </summary>
        private bool GetPreviousCacheElement()
        {
            bool index_changed = false;

            if (CacheElement.Value != CacheIndex)
            {
                // case: cache contains the current_index as find result
                if (Cache.Contains(CacheIndex))
                {
                    SetCacheNode((Cache.Find(CacheIndex)));
                }
                else // case: focus was moved or other factors changed the current_index, now the index is a part of the cache but not found due to opposite direction search
                {
                    // iterate through all elements to find an element with wished index
                    LinkedListNode<int> element = Cache.Last;

                    do
                    {
                        if (element.Value < CacheIndex && element.Value != CACHE_END)
                        {
                            SetCacheNode(element);
                            break;
                        }
                        if (element.Previous != null)
                        {
                            element = element.Previous;
                        }
                    } while (element.Previous != null);

                    // if none found set start element
                    if (element.Value == CACHE_START)
                    {
                        SetCacheNode(element);
                    }
                }
            }
            else if (CacheElement.Previous != null)
            {
                SetCacheNode(CacheElement.Previous);
                index_changed = true;
            }
            // if cache is unpopulated and background worker performs opposite direction and cache index value = init
            else if (IsBusy && DirectionChanged && CacheElement.Value == CACHE_INIT)
            {
                // Reported as a move while the worker still runs the other way over an unset
                // position, so the caller does not treat the step as failed.
                index_changed = true;
            }
            // case: current element is start element
            if (CacheElement.Value == CACHE_START)
            {
                CacheSignalBorders = true;
            }

            // returns index_changed
            return index_changed;
        }

        private bool IsListSearched()
        {
            bool search_complete = false;

            // True when both sentinels bound the cache, meaning every hit of the whole list is
            // cached; [START, END] is a finished search without any match.
            if (Cache.Count >= 2 && Cache.First.Value == CACHE_START && Cache.Last.Value == CACHE_END)
            {
                search_complete = true;
            }

            return search_complete;
        }

        /// <summary>
        /// Signals a change to CacheIndex to be shown on the progress label.
        /// </summary>
        private void OnCacheIndexChanged()
        {
            // Called from the worker loops; an empty cache has nothing to show.
            if (Cache.Count == 0)
            {
                return;
            }

            // No report is sent while the cache end in the refill direction is already a sentinel.
            bool report = true;

            if (CacheRefillDirection == TraceDataFind.Direction.BACKWARD)
            {
                if (Cache.First.Value == CACHE_START)
                {
                    report = false;
                }
            }
            else
            {
                if (Cache.Last.Value == CACHE_END)
                {
                    report = false;
                }
            }

            if (report)
            {
                // ReportProgress delivers this to the UI thread, and the non-null state makes the
                // handler refresh the hit display instead of the bar.
                m_background_worker.ReportProgress(0, CacheIndex);
            }
        }

        /// <summary>
        /// Changes cache inner state due to CacheIndex change.
        /// Internal event-handling function.
        /// </summary>
        private void OnCacheIndexChangedBackend()
        {
            // Runs on the UI thread or from Start. The finally clears the border request even when
            // the message box or an update throws, so the message is not repeated on the next
            // report. CacheIndexChanged is raised only after a successful refresh.
            try
            {
                if (CacheSignalBorders)
                {
                    SignalCacheBorders();
                }
                UpdateProgressLabel();
                UpdateFindButtons();
                UpdateProgressBar(0);
            }
            catch
            {
                throw;
            }
            finally
            {
                CacheSignalBorders = false;
            }
            // fire cache index changed event
            if (CacheIndexChanged != null)
            {
                // Subscribers receive CacheIndex, which may be a negative sentinel.
                CacheIndexChangedArgs args = new CacheIndexChangedArgs();
                args.index = CacheIndex;
                CacheIndexChanged(this, args);
            }
        }

        private void RefillCache()
        {
            // Chooses the refill loop by the direction fixed for this run in DoWork.
            if (CacheProgressDirection == TraceDataFind.Direction.BACKWARD)
            {
                // cache refill backward
                RefillCacheBackward();
            }
            else if (CacheProgressDirection == TraceDataFind.Direction.FORWARD)
            {
                // cache refill forward
                RefillCacheForward();
            }
        }

        /// <summary>
        /// Extends a non-empty cache towards the front on the worker thread. It does at most
        /// CacheRefillSize finds per run and stops once TestTimeLimit fails, each find starting one
        /// below the current front entry. A found index goes to the front, and the back entry is
        /// dropped if the cache then exceeds m_cache_size.
        /// </summary>
        private void RefillCacheBackward()
        {
            bool loop = true;
            DateTime start_time = DateTime.Now;

            if (Cache.First.Value == CACHE_START)
            {
                return;
            }

            int refill_counter = 0;
            int current_start = FIND_NO_RESULT;

            try
            {
                // register to TraceDataFind.ProgressChanged event
                m_trace_data_find.ProgressChanged += new EventHandler<TraceDataFind.ProgressChangedArgs>(m_trace_data_find_ProgressChanged);

                while (loop && !m_background_worker.CancellationPending)
                {
                    // tml watcher
                    if (!TMLWatcher()) { return; }
                    // The start is taken from the new front on every pass. Example: front 42 gives
                    // 41; front 0 or a sentinel front gives a negative start.
                    current_start = Cache.First.Value - 1;
                    if (current_start < 0)
                    {
                        // A negative start falls back to just before the last real position when
                        // that differs from CacheIndex; otherwise the front is closed with
                        // CACHE_START.
                        if (CacheIndexPrevious != CacheIndex && CacheIndexPrevious > 0)
                        {
                            current_start = CacheIndexPrevious - 1;
                        }
                        else
                        {
                            lock (m_cache)
                            {
                                m_cache.AddFirst(CACHE_START);
                                if (Cache.Count > m_cache_size)
                                {
                                    m_cache.RemoveLast();
                                }
                            }
                            // If the shown node was the old front, the new start sentinel becomes
                            // current.
                            if (CacheElement.Equals(Cache.First.Next)) // check for only possible element in cache :)
                            {
                                SetCacheNode(Cache.First);
                            }
  
                            return;
                        }
                    }
                    // time limit exceeded...
                    if (!TestTimeLimit(start_time)) { return; }

                    // The next find is shown directly only when the current node is the front and
                    // the last backward step did not move, that is, the user is waiting at the
                    // cache edge.
                    IsCaching = true;
                    if ((Cache.First.Equals(CacheElement)) && !m_cache_refill_backward)
                    {
                        IsCaching = false;
                    }

                    // GUI update
                    m_background_worker.ReportProgress(0, CacheIndex);

                    current_start = m_trace_data_find.Find(current_start, CacheProgressDirection);
                    if ((!m_background_worker.CancellationPending))
                    {
                        lock (m_cache)
                        {
                            // A no-result value equals CACHE_START, so adding it unchanged closes
                            // the front.
                            m_cache.AddFirst(current_start);
                            if (m_cache.Count > m_cache_size)
                            {
                                m_cache.RemoveLast();
                            }
                        }
                        // Only the first find for a waiting user is made current. Setting
                        // m_cache_refill_backward afterwards stops later passes, whose check above
                        // would otherwise clear IsCaching again, from selecting once more.
                        if (!IsCaching)
                        {
                            SetCacheNode(Cache.First);
                            OnCacheIndexChanged();
                            if (Cache.First.Value == CACHE_START)
                            {
                                CacheSignalBorders = true;
                            }
                            IsCaching = true;
                            m_cache_refill_backward = true;
                        }
                    }

                    if (current_start == FIND_NO_RESULT)
                    {
                        loop = false;
                    }
                    current_start--;

                    // check for cache refill size
                    refill_counter++;
                    // With CacheRefillSize at 1 or below, one find is done per refill.
                    if (refill_counter >= CacheRefillSize)
                    {
                        loop = false;
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // unregister from TraceDataFind.ProgressChanged event
                m_trace_data_find.ProgressChanged -= new EventHandler<TraceDataFind.ProgressChangedArgs>(m_trace_data_find_ProgressChanged);
                // Resetting here makes the step flag apply to one refill run only.
                m_cache_refill_backward = false;
            }

            return;
        }

        /// <summary>
        /// Forward counterpart of RefillCacheBackward, adding finds at the back and dropping the
        /// front entry beyond CacheSize. Unlike the backward loop, it decides once, before looping,
        /// whether the next find is shown. A back of CACHE_START (-1) gives a start of 0.
        /// </summary>
        private void RefillCacheForward()
        {
            bool loop = true;
            DateTime start_time = DateTime.Now;

            // cache refill forward
            if (Cache.Last.Value == CACHE_END)
            {
                return;
            }

            int refill_counter = 0;
            int current_start = FIND_NO_RESULT;

            try
            {
                // register to TraceDataFind.ProgressChanged event
                m_trace_data_find.ProgressChanged += new EventHandler<TraceDataFind.ProgressChangedArgs>(m_trace_data_find_ProgressChanged);
              
                IsCaching = true;
                if ((Cache.Last.Equals(CacheElement)) && !m_cache_refill_forward)
                {
                    IsCaching = false;
                }

                while (loop && !m_background_worker.CancellationPending)
                {
                    // update tml watch, cache and workers can run at the same time 
                    if (!TMLWatcher()) { return; }

                    // A positive CacheIndexPrevious that differs from CacheIndex takes precedence
                    // over the back entry as the start.
                    if (CacheIndexPrevious != CacheIndex && CacheIndexPrevious > 0)
                    {
                        current_start = CacheIndexPrevious;
                    }
                    else
                    {
                        current_start = Cache.Last.Value + 1;
                    }

                    // Past the last message, the back is closed with CACHE_END, and a shown node
                    // that was the old back moves onto the sentinel.
                    if (current_start >= m_trace_data_find.Messages.CompleteMessageCount)
                    {
                        lock (m_cache)
                        {
                            m_cache.AddLast(CACHE_END);
                            if (m_cache.Count > CacheSize)
                            {
                                m_cache.RemoveFirst();
                            }
                            if (CacheElement.Equals(Cache.Last.Previous)) // check for only possible element in cache :)
                            {
                                SetCacheNode(Cache.Last);
                            }
                        }

                        return;
                    }
                    // time limit exceeded...
                    if (!TestTimeLimit(start_time)) { return; }

                    // GUI update
                    m_background_worker.ReportProgress(0, CacheIndex);

                    current_start = m_trace_data_find.Find(current_start, CacheProgressDirection);
                    if (!m_background_worker.CancellationPending)
                    {
                        lock (m_cache)
                        {
                            // Failed finds store CACHE_END, which ends this loop and blocks
                            // further forward refills.
                            if (current_start == FIND_NO_RESULT)
                            {
                                m_cache.AddLast(CACHE_END);
                            }
                            else
                            {
                                m_cache.AddLast(current_start);
                            }
                            if (Cache.Count > CacheSize)
                            {
                                m_cache.RemoveFirst();
                            }
                        }
                        if (!IsCaching)
                        {
                            SetCacheNode(Cache.Last);
                            OnCacheIndexChanged();
                            if (Cache.Last.Value == CACHE_END)
                            {
                                CacheSignalBorders = true;
                            }
                            IsCaching = true;
                        }
                    }

                    if (current_start == FIND_NO_RESULT)
                    {
                        loop = false;
                    }
                    current_start++;

                    // check for cache refill size
                    refill_counter++;
                    if (refill_counter >= CacheRefillSize)
                    {
                        loop = false;
                    }

                    // A hit on the last message leaves the next start past the end, so the
                    // sentinel is added now and the loop ends.
                    if (current_start >= m_trace_data_find.Messages.CompleteMessageCount)
                    {
                        lock (m_cache)
                        {
                            m_cache.AddLast(CACHE_END);
                            if (m_cache.Count > CacheSize)
                            {
                                m_cache.RemoveFirst();
                            }
                        }

                        loop = false;
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // unregister from TraceDataFind.ProgressChanged event
                m_trace_data_find.ProgressChanged -= new EventHandler<TraceDataFind.ProgressChangedArgs>(m_trace_data_find_ProgressChanged);
                m_cache_refill_forward = false;
            }

            return;
        }

        /// <summary>
        /// Called from RunWorkerCompleted, when the worker no longer reports busy, so
        /// RunWorkerAsync can start it again; DoWork then picks up the direction Start stored. The
        /// buttons are disabled during the call and refreshed right after, when the worker is busy
        /// again.
        /// </summary>
        private void RestartWorker()
        {
            if (m_restart_worker)
            {
                m_search_in_progress = true;
                UpdateFindButtons();
                m_background_worker.RunWorkerAsync();
                m_search_in_progress = false;
                UpdateFindButtons();
                m_restart_worker = false;
            }
        }

        /// <summary>
        /// General function to set up cache index values.
        /// </summary>
        /// <param name="index_setup">Determines how to setup indices.</param>
        /// <param name="new_index">The new start index value.</param>
        private void SetCacheIndex(ECacheIndex index_setup, int new_index)
        {
            switch (index_setup)
            {
                case ECacheIndex.INDEX_EQUAL: // cache index = prev index = new_index
                                    
                    CacheIndex = new_index;
                    
                    // Example: moving onto a CACHE_END node sets CacheIndex to -2 but keeps
                    // CacheIndexPrevious at the last real hit, such as 57. CACHE_INIT is not
                    // excluded, so it resets both values.
                    if (new_index != CACHE_START && new_index != CACHE_END)
                    {
                        CacheIndexPrevious = new_index;
                    }

                    break;
                case ECacheIndex.INDEX_FOLLOW:
                    // case: search already complete
                    // cache index <= cache index prev = new_index - 1
                    if (IsListSearched())
                    {
                        CacheIndexPrevious = CacheIndex;
                    }
                    else
                    {
                        CacheIndexPrevious = new_index;
                    }

                    // case: any cache index: cache index = new_index
                    CacheIndex = new_index;

                    break;
                case ECacheIndex.INDEX_INIT:
                    break;
                default:
                    break;
            }
        }

        private void SetCacheNode(LinkedListNode<int> node)
        {
            // Keeps CacheElement and CacheIndex in step; node must not be null, because its Value
            // is read.
            CacheElement = node;
            SetCacheIndex((ECacheIndex.INDEX_EQUAL) , node.Value);
        }
        
        /// <summary>
        /// Performs the defined action as the cache borders are reached.
        /// </summary>
        private void SignalCacheBorders()
        {
            // inform user about cache borders
            if (!CacheCancel)
            {
                // Shown only when the position is the sentinel of the direction the user asked
                // for, meaning no further hit exists that way. The language flag picks German or
                // English text, and m_cache_border_reached lets the label reflect it.
                if (CacheIndex == CACHE_START && CacheRefillDirection == TraceDataFind.Direction.BACKWARD)
                {
                    MessageBox.Show((Language.IsGerman ? "Anfang der Trace-Daten erreicht.\r\nKeine zu den vorgegebenen Kriterien passenden Daten gefunden." : "Reached the beginning of Trace Data.\r\nNo data found matching the given find criteria."), (Language.IsGerman ? "Finde Trace-Daten" : "Find Trace Data"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_cache_border_reached = true;
                }
                else if (CacheIndex == CACHE_END && CacheRefillDirection == TraceDataFind.Direction.FORWARD)
                {
                    MessageBox.Show((Language.IsGerman ? "Ende der Trace-Daten erreicht.\r\nKeine zu den vorgegebenen Kriterien passenden Daten gefunden." : "Reached the end of Trace Data.\r\nNo data found matching the given find criteria."), (Language.IsGerman ? "Finde Trace-Daten" : "Find Trace Data"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_cache_border_reached = true;
                }
            }
        }

        /// <summary>
        /// General start function managing new start requests.
        /// </summary>
        /// <param name="direction">Forward or backward.</param>
        /// <param name="index">The new start index. Give FIND_NO_RESULT for default settings</param>
        private void Start(TraceDataFind.Direction direction, int index)
        {
            // Stores the requested direction, adjusts CacheIndex and moves the current node under
            // the cache lock. Then it starts an idle worker, lets a busy worker continue, or
            // cancels the worker and schedules a restart in the new direction.
            bool do_new_run_work = false;

            CacheRefillDirection = direction;
            StartIndex(direction, index);

            bool do_find_run;
            lock (m_cache)
            {
                do_find_run = CheckCacheContent(ref do_new_run_work);
            }
            
            if (!m_background_worker.IsBusy)
            {
                if (do_find_run)
                {
                    m_background_worker.RunWorkerAsync();
                }
            }
            else // m_background_worker.IsBusy == true
            {
                if (do_find_run)
                {                   
                    // continue refill in same direction
                    if (CacheRefillDirection == CacheProgressDirection)
                    {
                        // finish the continuous refill work
                        if (!do_new_run_work)
                        {
                            // No step was possible, so IsCaching is cleared and the running worker
                            // makes its next hit the current node.
                            IsCaching = false;
                            return;
                        }
                    }
                    else // differnet direction: cache just filled, worker busy -> only one case ^^ :)
                    {                        
                        // The worker runs the other way. It is stopped if it has not yet shown a
                        // hit, if the cache is empty, or if a one-entry cache lacks the sentinel
                        // of the worker's direction.
                        bool cancel = false;

                        // cache content or indices changed while filling current cache 
                        if (!IsCaching) // search not complete -> cache content and index changed
                        {
                            cancel = true;
                        } 
                        else if (Cache.Count == 0)
                        {
                            cancel = true;
                        } 
                        else if (Cache.Count == 1) // end element in cache -> new search was canceled / cache cleared before refill takes place (emergency stop)
                        {
                            if (CacheProgressDirection == TraceDataFind.Direction.BACKWARD)
                            {
                                if (Cache.First.Value != CACHE_START) // cache begins with none end element, because of changes
                                {
                                    cancel = true;
                                }
                            }
                            else if (Cache.Last.Value != CACHE_END) // cache begins with none end element, because of changes
                            {
                                cancel = true;
                            }
                        }
                        // Stop only requests cancellation; RunWorkerCompleted performs the
                        // restart, which runs DoWork again with the new direction.
                        if (cancel == true)
                        {
                            // stop worker
                            Stop();
                            // restart search when work is complete
                            m_restart_worker = true;
                        }
                        // else do nothing; let FILLCACHE run as normal, for example search results in cache 
                    }
                }
            }
        }

        private void StartIndex(TraceDataFind.Direction direction, int index)
        {
            // For an empty cache, CacheIndex becomes index, or 0 when index is FIND_NO_RESULT.
            // CACHE_INIT (-3) is kept, and FillCache maps it to 0 later.
            if (Cache.Count == 0)
            {
                if (index != FIND_NO_RESULT)
                {
                    CacheIndex = index;
                }
                else
                {
                    CacheIndex = 0;
                }
            }
            else
            {
                if (index > 0)
                {
                    if (direction == TraceDataFind.Direction.BACKWARD)
                    {
                        // A postfix operator yields index before changing it, so CacheIndex
                        // receives index unchanged in both branches; only positive values are
                        // written back.
                        CacheIndex = index--;
                    }
                    else // direction == TraceDataFind.Direction.FORWARD
                    {
                        CacheIndex = index++;
                    }
                }
            }
        }

        private bool TestTimeLimit(DateTime time)
        {
            // Returns false once more than 30 seconds have passed since time. The check runs
            // between finds, so a long Find is not cut short. Example: a refill that started 31.2
            // seconds ago gets false.
            TimeSpan diff = DateTime.Now - time;
            double double_number = 30.0;

            if (diff.TotalSeconds > double_number)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sets the first element index of the TracerMessageList.
        /// </summary>
        private bool TMLWatcher()
        {
            // Tracks TracerMessageList.FirstElementIndex between passes of the worker loops. With
            // an empty cache it records the current value. Otherwise a changed value clears the
            // cache and the new value is recorded. Returns false when the list has no elements,
            // which ends the calling loop.
            if (Cache.Count == 0)
            {
                m_tml_first_element = CACHE_START;
                lock (TracerMessageList)
                {
                    if (TracerMessageList.Count > 0) { m_tml_first_element = TracerMessageList.FirstElementIndex; }
                }
            }
            else
            {
                int tml_first_element = 0;
                lock (TracerMessageList)
                {
                    // An empty list reads as 0 here, so a recorded value other than 0 also clears
                    // the cache when the list becomes empty.
                    if (TracerMessageList.Count > 0) { tml_first_element = TracerMessageList.FirstElementIndex; }
                }
                // The first check after the cache fills adopts the current value instead of
                // clearing.
                if (m_tml_first_element == CACHE_START) { m_tml_first_element = tml_first_element; }
                if (m_tml_first_element != tml_first_element)
                {
                    CacheClear(false);
                    if (TracerMessageList.Count > 0) { m_tml_first_element = TracerMessageList.FirstElementIndex; }
                    else { m_tml_first_element = CACHE_START; }
                }
            }

            if (m_tml_first_element == CACHE_START) { return false; } // no units to work on

            return true;
        }

        private void UpdateFindButtons()
        {
            // States are checked in order and a later match writes over an earlier one. A disabled
            // cache turns all buttons off. A busy worker still searching for the awaited hit
            // leaves only cancel on. During StartFindRun or RestartWorker all buttons are off.
            // Otherwise both find buttons are on and cancel is off.
            bool writing_done = false;

            if (!m_cache_enabled)
            {
                m_btn_cancel_find.Enabled = false;
                m_btn_find_backward.Enabled = false;
                m_btn_find_forward.Enabled = false;
                writing_done = true;
            }

            if ((IsBusy == true) && (IsCaching == false))
            {
                m_btn_cancel_find.Enabled = true;
                m_btn_find_backward.Enabled = false;
                m_btn_find_forward.Enabled = false;
                writing_done = true;
            }

            if (writing_done == false)
            {
                if (m_search_in_progress)
                {
                    m_btn_cancel_find.Enabled = false;
                    m_btn_find_backward.Enabled = false;
                    m_btn_find_forward.Enabled = false;
                    return;
                }

                m_btn_cancel_find.Enabled = false;
                m_btn_find_backward.Enabled = true;
                m_btn_find_forward.Enabled = true;
            }
        }

        private void UpdateProgressBar(int percentage)
        {
            // The bar is visible only while the worker searches for a hit the user waits for. Its
            // value is kept only while the worker is busy, and callers pass 0 or a percentage
            // already checked to lie within 0 to 100.
            if (m_background_worker.IsBusy && IsCaching == false)
            {
                m_pb_cache_manager.Enabled = true;
                m_pb_cache_manager.Visible = true;
            }
            else
            {
                m_pb_cache_manager.Enabled = false;
                m_pb_cache_manager.Visible = false;
            }
            if (m_background_worker.IsBusy)
            {
                m_pb_cache_manager.Value = percentage;
            }
            else
            {
                m_pb_cache_manager.Value = 0;
            }
        }

        private void UpdateProgressLabel()
        {
            // show message
            string msg = string.Empty;

            // When idle or after a cancel, the text comes from a pending start index, a reached
            // border, a moved position or the shown hit. While a hit is shown and caching
            // continues, that hit is shown; while the user waits, only the direction is shown.
            // Empty text hides the label.
            if (!IsBusy || m_cancel_find)
            {
                try
                {
                    // if a index field changed
                    if (m_set_cache_start_index || m_cancel_find)
                    {
                        msg = "Start: ";
                        // Negative indices are sentinels, so the last real position is shown
                        // instead when known. Example: CacheIndex -2 with previous 120 gives
                        // "Start: 120".
                        if (CacheIndex < 0)
                        {
                            if (CacheIndex != CacheIndexPrevious)
                            {
                                if (CacheIndexPrevious != CACHE_INIT)
                                {
                                    msg += CacheIndexPrevious.ToString();
                                }
                                else
                                {
                                    msg = string.Empty;
                                }
                            }
                            else
                            {
                                msg = string.Empty;
                            }
                        }
                        else if (CacheIndex == m_trace_data_find.Messages.CompleteMessageCount)
                        {
                            // CacheStartIndex accepts a value equal to the message count, which is
                            // shown as End.
                            msg += "End";
                        }
                        else
                        {
                            msg += CacheIndex.ToString();
                        }
                    }
                    else if (m_cache_border_reached)
                    {
                        // Only a forward border gets text; a backward one leaves the label empty
                        // and hidden.
                        if (CacheRefillDirection == TraceDataFind.Direction.FORWARD)
                        {
                            msg = "Start: End";
                        }
                        m_cache_border_reached = false;
                    }
                    // if a new start index was given
                    else if (CacheIndex != CacheIndexPrevious)
                    {
                        // Example: CacheIndex CACHE_END with CacheIndexPrevious 57 gives "Start:
                        // 57"; with no real previous position the text is "Start: End".
                        if (CacheIndex == CACHE_END)
                        {
                            if (CacheIndexPrevious >= 0)
                            {
                                msg = string.Format("Start: {0}", CacheIndexPrevious);
                            }
                            else
                            {
                                msg = "Start: End";
                            }
                        }
                        else if (CacheIndex == CACHE_START)
                        {
                            msg = string.Empty;
                        }
                        else
                        {
                            msg = string.Format("Start: {0}", CacheIndex);
                        }
                    }
                    else if (CacheElement != null)
                    {
                        // Example: current node 57 gives "Found: 57"; a sentinel node falls back
                        // to the start index when that is positive.
                        if (CacheElement.Value >= 0)
                        {
                            msg = string.Format("Found: {0}", CacheElement.Value);
                        }
                        else
                        {
                            if (CacheIndex > 0)
                            {
                                msg = string.Format("Start: {0}", CacheIndex);
                            }
                        }
                    }
                }
                finally
                {
                    // Cleared even if formatting throws, so these flags affect one label update
                    // only.
                    m_cancel_find = false;
                    m_cache_border_reached = false;
                }
            }
            else if (IsBusy && IsCaching)
            {
                if (CacheElement.Value >= 0)
                {
                    msg = string.Format("Found: {0}", CacheElement.Value);
                }
                else if (CacheIndexPrevious >= 0)
                {
                    msg = string.Format("Start: {0}", CacheIndexPrevious);
                }
            }
            else
            {
                // The worker is busy and not caching: the user is waiting for the next hit, so
                // only the direction is shown.
                if (CacheProgressDirection == TraceDataFind.Direction.BACKWARD)
                {
                    msg = "<< Searching";
                }
                else
                {
                    msg = "Searching >>";
                }
            }

            if (msg == string.Empty)
            {
                m_lbl_found_message.Visible = false;
                m_lbl_found_message.Text = string.Empty;
            }
            else
            {
                m_lbl_found_message.Visible = true;
                m_lbl_found_message.Text = msg;
            }
        }
       
        #endregion

        #region properties

        /// <summary>
        /// The cache of this cache manager.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public LinkedList<int> Cache
        {
            get
            {
                // The lock covers only reading the field. The returned list is the live cache, so
                // code that walks or changes it takes lock (m_cache) around that work.
                lock (m_cache)
                { 
                    return m_cache; 
                }
            }
        }
        
        /// <summary>
        /// Select cache cancellation is requested.
        /// </summary>
        private bool CacheCancel
        {
            get
            {
                lock (m_cache_cancel_lock)
                {
                    return m_cache_cancel;
                }
            }

            set
            {
                lock (m_cache_cancel_lock) 
                {
                    m_cache_cancel = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the cache enabled status of this CacheManager.
        /// </summary>
        public bool CacheEnabled
        {
            get 
            {
                return m_cache_enabled;
            }

            set 
            {
                // Only a real change clears the cache and position and refreshes the display.
                if (value != m_cache_enabled)
                {
                    m_cache_enabled = value;
                    CacheClear(false);
                    UpdateProgressBar(0);
                    UpdateProgressLabel();
                }
            }
        }

        /// <summary>
        /// Indicates the cache element to be searched in case of a new search run.
        /// </summary>
        private int CacheIndex
        {
            get
            {
                lock (m_cache_index_lock)
                { 
                    return m_cache_index; 
                }
            }

            set
            {
                lock (m_cache_index_lock) 
                { 
                    m_cache_index = value; 
                }
            }
        }

        /// <summary>
        /// Indicates the last valid cache element, that was searched.
        /// Needed to reset the cache if index was changed before any progress to prevent crashes.
        /// </summary>
        private int CacheIndexPrevious
        {
            get
            {
                lock (m_cache_index_prev_lock)
                { 
                    return m_cache_index_prev; 
                }
            }

            set
            {
                lock (m_cache_index_prev_lock) 
                { 
                    m_cache_index_prev = value; 
                }
            }
        }

        /// <summary>
        /// Gets or sets the current element that is to show.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public LinkedListNode<int> CacheElement
        {
            get
            {
                lock (m_cache_element)
                {
                    if (m_cache_element == null)
                    {
                        m_cache_element = new LinkedListNode<int>(CacheIndex);
                    }
                    return m_cache_element; 
                }
            }

            set 
            {
                lock (m_cache_element) 
                { 
                    m_cache_element = value; 
                }
            }
        }

        /// <summary>
        /// Indicates the current direction of the currently displayed cache portion.
        /// </summary>
        private TraceDataFind.Direction CacheProgressDirection
        {
            get
            {
                lock (m_cache_progress_direction_lock)
                {
                    return m_cache_progress_direction;
                }
            }

            set
            {
                lock (m_cache_progress_direction_lock)
                {
                    m_cache_progress_direction = value;
                }
            }
        }

        /// <summary>
        /// Indicates the direction in which to search for next data portions to refill the cache.
        /// </summary>
        private TraceDataFind.Direction CacheRefillDirection
        {
            get 
            {
                lock (m_cache_refill_direction_lock)
                { 
                    return m_cache_refill_direction;
                }
            }

            set 
            {
                lock (m_cache_refill_direction_lock) 
                {
                    m_cache_refill_direction = value;
                }
            }
        }

        /// <summary>
        /// Size of the part of the cache, which is used as refill offset size.
        /// </summary>
        public int CacheRefillThreshold
        {
            // Number of entries between CacheIndex and the end being refilled that counts as
            // enough; at or below it, a step also starts a background refill. Defaults to 0 unless
            // set.
            get;
            set;
        }

        /// <summary>
        /// Size of the part of the cache that is to refill on each refill run.
        /// </summary>
        public int CacheRefillSize
        {
            // Upper limit of finds per refill run; an int auto-property starts at 0, which still
            // allows one find per run.
            get;
            set;
        }

        /// <summary>
        /// Indicates a true signal is s being sent.
        /// </summary>
        private bool CacheSignalBorders
        {
            get
            {
                lock (m_cache_signal_borders_lock)
                {
                    return m_cache_signal_borders;
                }
            }

            set
            {
                lock (m_cache_signal_borders_lock)
                {
                    m_cache_signal_borders = value;
                }
            }
        }

        /// <summary>
        /// The cache size of the cache contained in this CacheManager.
        /// </summary>
        public int CacheSize
        {
            get 
            { 
                return m_cache_size; 
            }
            set 
            {
                // Changing the size does not trim the current cache; trimming happens only as
                // entries are added.
                m_cache_size = value;
            }
        }

        /// <summary>
        /// Gets or sets the next cache index (element) to be found at the next search.
        /// </summary>
        public int CacheStartIndex
        {
            get
            {
                return CacheIndex;
            }

            // A value beyond the message count sets CACHE_START, is logged, and returns without
            // touching the cache. Otherwise the cache is kept only if it holds the whole list's
            // hits, and the position moves to value. Example: 500 messages and value 320 give
            // CacheIndex 320 and, for a partly searched list, CacheIndexPrevious 320.
            set
            {
                // lock event handling until operation complete -> prevents event recursion
                m_set_cache_start_index = true;
                try
                {
                    // value higher than trace data list index -> error
                    if (m_trace_data_find.Messages != null)
                    {
                        if (value > m_trace_data_find.Messages.CompleteMessageCount)
                        {
                            CacheIndex = CACHE_START;
                            ExceptionHandling.HandleException(new Exception("SetSelection: Selected element index higher than tracer message list count."), ExceptionHandling.OutputMode.LOG);
                            return;
                        }
                    }

                    // start new cache building
                    CacheClear(true);
                    SetCacheIndex(ECacheIndex.INDEX_FOLLOW, value);
                    UpdateProgressLabel();
                }
                catch
                {
                    throw;
                }
                finally
                {
                    m_set_cache_start_index = false;
                }
            }
        }
        
        /// <summary>
        /// Sets the find pattern.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public FindSequence FindPattern
        {
            set
            {
                // Equals is called on value, so null throws here. A different pattern clears the
                // cache and position, since the stored hits came from the old pattern.
                if (!value.Equals(m_trace_data_find.FindPattern))
                {
                    m_trace_data_find.FindPattern = value;
                    CacheClear(false);
                    UpdateProgressBar(0);
                    UpdateProgressLabel();
                }
            }
        }

        /// <summary>
        /// Sets the input testpins message list for the searching.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public InputTestpinsMessageList InputTestpinsMessageList
        {
            set
            {
                m_trace_data_find.TestpinsMessages = value;
            }
        }

        /// <summary>
        /// A list of DORLENEX (Interface Readout Data).
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public DorlenexTraceValueList DorlenexValues
        {
            set
            {
                m_trace_data_find.DorlenexValues = value;
            }
        }

        /// <summary>
        /// Indicates the current state of the background worker.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool IsBusy
        {
            get
            {
                return m_background_worker.IsBusy;
            }
        }

        /// <summary>
        /// Indicates that the background thread is caching and has to pause searching.
        /// </summary>
        private bool IsCaching
        {
       
            get
            {
                lock (m_is_caching_lock)
                {
                    return m_is_caching;
                }
            }

            set
            {
                lock (m_is_caching_lock)
                {
                    m_is_caching = value;
                }
            }
        }

        /// <summary>
        /// Sets the parsed tracer message list to search in.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public ParsedTracerMessageList ParsedTracerMessageList
        {
            set
            {
                // Null is ignored and the current messages are kept; the list's own mutex is held
                // while it is handed to the search engine.
                if (value == null)
                {
                    return;
                }
                value.MutexEnter();
                try
                {
                    m_trace_data_find.Messages = value;
                }
                finally
                {
                    // Released in finally, so an exception in the assignment cannot leave the
                    // mutex held.
                    value.MutexExit();
                }
            }
        }

        /// <summary>
        /// Indicates if searching starts at the first message in forward progress direction with an empty cache.
        /// </summary>
        private bool StartFromBegin
        {
            get
            {
                lock (m_start_from_begin_lock)
                {
                    return m_start_from_begin;
                }
            }
            set
            {
                lock (m_start_from_begin_lock)
                {
                    m_start_from_begin = value;
                }
            }
        }

        /// <summary>
        /// Indicates if searching starts at the last message in backward progress direction with an empty cache.
        /// </summary>
        private bool StartFromEnd
        {
            get
            {
                lock (m_start_from_end_lock)
                {
                    return m_start_from_end;
                }
            }
            set
            {
                lock (m_start_from_end_lock)
                {
                    m_start_from_end = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the TracerMessageList in which to search.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public TracerMessageList TracerMessageList { private get; set; }

        /// <summary>
        /// Indicates if a previous search run is complete.
        /// </summary>
        private bool TmlSearchComplete
        {
            get
            {
                lock (m_tml_search_complete_lock)
                {
                    return m_tml_search_complete;
                }
            }
            set
            {
                lock (m_tml_search_complete_lock)
                {
                    m_tml_search_complete = value;
                }
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Clears the internal cache.
        /// </summary>
        /// <param name="save_index">True to save the current cache eindex.</param>
        public void CacheClear(bool save_index)
        {
            // With save_index false, the list is emptied and both indices return to CACHE_INIT.
            // With true, the list survives only when IsListSearched holds, and the position is
            // kept. Example: [START, 5, 9, END] with true stays; [5, 9] with true is emptied but
            // CacheIndex 9 remains.
            lock (m_cache)
            {
                if (save_index == false)
                {
                    m_cache.Clear();
                }
                else
                {
                    if (!IsListSearched()) // if no full list search
                    {
                        m_cache.Clear();
                    }
                }
            }

            if (save_index == false)
            {
                SetCacheIndex(ECacheIndex.INDEX_EQUAL, CACHE_INIT);
            }
            // cache size is 0
            if (Cache.Count == 0 || save_index == false)
            {
                // A detached node replaces the current one when the list is empty or the position
                // was reset, so CacheElement never points into a cleared list.
                CacheElement = new LinkedListNode<int>(CacheIndex);
            }
        }

        /// <summary>
        /// General function for starting a find run.
        /// </summary>
        /// <param name="direction">Forward / backward.</param>
        public void StartFindRun(TraceDataFind.Direction direction)
        {
            // Throws NullReferenceException for the first required input not yet set, before any
            // state changes. m_search_in_progress disables all buttons while Start runs
            // synchronously from the current CacheIndex.
            if (TracerMessageList == null)
            {
                throw new NullReferenceException("Property TracerMessageList not set.");
            }
            if (m_trace_data_find.Messages == null)
            {
                throw new NullReferenceException("Property ParsedTracerMessageList not set.");
            }
            if (m_trace_data_find.TestpinsMessages == null)
            {
                throw new NullReferenceException("Property InputTestpinsMessageList not set.");
            }
            if (m_trace_data_find.FindPattern == null)
            {
                throw new NullReferenceException("Property FindPattern not set.");
            }

            m_cancel_find = false;
            m_search_in_progress = true;
            // update find buttons
            UpdateFindButtons();

            Start(direction, CacheIndex);

            m_search_in_progress = false;
            // update find buttons
            UpdateFindButtons();
        }

        private void Stop()
        {
            // stop background worker
            if (m_background_worker.IsBusy)
            {
                // Acts only on a busy worker. CacheCancel makes the progress handler set e.Cancel
                // so the current Find can stop, and CancelAsync ends the fill loops. Completion
                // arrives later in RunWorkerCompleted.
                CacheCancel = true;
                m_background_worker.CancelAsync();
                return;
            }
            // else worker idle, but still data in cache    
        }

        /// <summary>
        /// Cancels a running search run.
        /// </summary>
        /// <param name="preserve_results">Set true to avoid destroying the cache data.</param>
        public void StopFindRun(bool preserve_results)
        {
            Stop();
          
            // clear cache
            if (preserve_results == false)
            {
                // Passes false, so the cache and the position are both reset.
                CacheClear(preserve_results);
            }

            // avoid premature update GUI
            if (!CacheCancel)
            {
                // update find buttons
                UpdateFindButtons();

                UpdateProgressBar(0);
                UpdateProgressLabel();
            }
        }

        #endregion

        #region Standard Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // end background worker thread if still alive
            if (m_background_worker != null)
            {
                // The worker's completion is delivered through the UI message loop, and IsBusy
                // stays true until then, so messages are pumped here instead of blocking the
                // thread. CacheCancel is not set, so a running Find stops through the
                // CancellationPending check in the progress handler.
                m_background_worker.CancelAsync();
                while (m_background_worker.IsBusy)
                {
                    Application.DoEvents();
                }
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CacheManager));
            this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.m_pb_cache_manager = new System.Windows.Forms.ProgressBar();
            this.m_tlp_buttons = new System.Windows.Forms.TableLayoutPanel();
            this.m_btn_find_backward = new System.Windows.Forms.Button();
            this.m_btn_cancel_find = new System.Windows.Forms.Button();
            this.m_btn_find_forward = new System.Windows.Forms.Button();
            this.m_lbl_found_message = new System.Windows.Forms.Label();
            this.m_background_worker = new System.ComponentModel.BackgroundWorker();
            this.m_tlp_main.SuspendLayout();
            this.m_tlp_buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tlp_main
            // 
            resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
            this.m_tlp_main.Controls.Add(this.m_pb_cache_manager, 0, 2);
            this.m_tlp_main.Controls.Add(this.m_tlp_buttons, 0, 1);
            this.m_tlp_main.Controls.Add(this.m_lbl_found_message, 0, 0);
            this.m_tlp_main.Name = "m_tlp_main";
            // 
            // m_pb_cache_manager
            // 
            resources.ApplyResources(this.m_pb_cache_manager, "m_pb_cache_manager");
            this.m_pb_cache_manager.Name = "m_pb_cache_manager";
            // 
            // m_tlp_buttons
            // 
            resources.ApplyResources(this.m_tlp_buttons, "m_tlp_buttons");
            this.m_tlp_buttons.Controls.Add(this.m_btn_find_backward, 0, 0);
            this.m_tlp_buttons.Controls.Add(this.m_btn_cancel_find, 1, 0);
            this.m_tlp_buttons.Controls.Add(this.m_btn_find_forward, 2, 0);
            this.m_tlp_buttons.Name = "m_tlp_buttons";
            // 
            // m_btn_find_backward
            // 
            resources.ApplyResources(this.m_btn_find_backward, "m_btn_find_backward");
            this.m_btn_find_backward.Name = "m_btn_find_backward";
            this.m_btn_find_backward.UseVisualStyleBackColor = true;
            this.m_btn_find_backward.Click += new System.EventHandler(this.m_btn_find_backward_Click);
            // 
            // m_btn_cancel_find
            // 
            resources.ApplyResources(this.m_btn_cancel_find, "m_btn_cancel_find");
            this.m_btn_cancel_find.Name = "m_btn_cancel_find";
            this.m_btn_cancel_find.UseVisualStyleBackColor = true;
            this.m_btn_cancel_find.Click += new System.EventHandler(this.m_btn_cancel_find_Click);
            // 
            // m_btn_find_forward
            // 
            resources.ApplyResources(this.m_btn_find_forward, "m_btn_find_forward");
            this.m_btn_find_forward.Name = "m_btn_find_forward";
            this.m_btn_find_forward.UseVisualStyleBackColor = true;
            this.m_btn_find_forward.Click += new System.EventHandler(this.m_btn_find_forward_Click);
            // 
            // m_lbl_found_message
            // 
            resources.ApplyResources(this.m_lbl_found_message, "m_lbl_found_message");
            this.m_lbl_found_message.Name = "m_lbl_found_message";
            // 
            // m_background_worker
            // 
            this.m_background_worker.WorkerReportsProgress = true;
            this.m_background_worker.WorkerSupportsCancellation = true;
            this.m_background_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_background_worker_DoWork);
            this.m_background_worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.m_background_worker_ProgressChanged);
            this.m_background_worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_background_worker_RunWorkerCompleted);
            // 
            // this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_tlp_main);
            this.Name = "CacheManager";
            this.m_tlp_main.ResumeLayout(false);
            this.m_tlp_main.PerformLayout();
            this.m_tlp_buttons.ResumeLayout(false);
            this.m_tlp_buttons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

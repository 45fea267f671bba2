/*
 * Runs a background thread that reads new trace messages from a DorlenexTraceValueList and keeps
 * one LiveViewDorlenexValueLists per DorlenexMap address. Each pass swaps every device's current
 * and old lists and clears their NEW marks. It then walks the trace backwards from the newest
 * message in blocks of NO_OF_PARSED_MSGS through ParseSubMessages, until every old list is fully
 * NEW, parsing is disabled, or the previously parsed point is reached. Finally it copies NEW items
 * into the current lists. The UI side wakes the thread with TriggerTracer, EnableParser and
 * DisableParser, polls HasChanged, and reads lists through GetLiveList. Map change events rebuild
 * every per-device list, discarding collected values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using brabevex.I2cApi.DotNet;
using System.Diagnostics;

namespace brabevex.I2cStudio
{
    partial class LiveViewerValueParser : IDisposable
    {
        /// <summary>
        /// The size of each backward block. For example, with 2500 messages (end 2499) and a start
        /// message index of 0, the blocks run from 2499 to 1499, from 1499 to 499, and from 499 to
        /// 0.
        /// </summary>
        private const int NO_OF_PARSED_MSGS = 1000;

        private DorlenexMap m_dorlenex_map;
        private DorlenexTraceValueList m_dorlenex_value_list;
        private Thread m_value_parser_thread;
        private EventWaitHandle m_thread_wakeup_event;
        /// <summary>
        /// Cleared by StopParser so that the thread loop exits after waking.
        /// </summary>
        private bool m_run_parser_thread;

        // the last last parsed element index in the trace message list
        private int m_last_parsed_element_index;

        // the address list from the dorlenex map
        private List<I2cAddress> m_address_list;
      
        // a reset event used by the manager
        private AutoResetEvent m_tread_reset_event;

        // dataset for the live view => indexed by I2cAddress
        private Dictionary<I2cAddress, LiveViewDorlenexValueLists> m_live_view_list;

        // enable flag for the parse thread
        private bool m_enable_thread;

        // current first Element in List
        private int m_new_first_element_index;

        /// <summary>
        /// Constructor
        /// </summary>
        public LiveViewerValueParser(DorlenexMap dorlenex_map, DorlenexTraceValueList msgs)
        {
            m_dorlenex_map = dorlenex_map;
            m_dorlenex_value_list = msgs;
            Init();
        }

        /// <summary>
        /// Local setup
        /// </summary>
        private void Init()
        {
            // Both map events rebuild the whole live view list.
            m_dorlenex_map.EntryChanged += new EventHandler<DorlenexMap.EntryEventArgs>(m_dorlenex_map_OnEntryChanged);
            m_dorlenex_map.MappingChanged += new EventHandler(m_dorlenex_map_OnMappingChanged);

            // The thread starts before m_live_view_list exists, but it does no parsing while
            // m_enable_thread is false, which is the case until EnableParser is called.
            this.InitTracerThread();

            // init the live view list
            this.m_live_view_list = new Dictionary<I2cAddress, LiveViewDorlenexValueLists>();
            FillLiveViewList();
        }

        public void Dispose()
        {
            // Stops the thread before unsubscribing. A new delegate for the same method and target
            // removes the earlier subscription.
            this.StopParser();
            m_dorlenex_map.EntryChanged -= new EventHandler<DorlenexMap.EntryEventArgs>(m_dorlenex_map_OnEntryChanged);
            m_dorlenex_map.MappingChanged -= new EventHandler(m_dorlenex_map_OnMappingChanged);
        }

        /// <summary>
        /// Live View "Thread control"
        /// </summary>
        public bool HasChanged(I2cAddress address)
        {
            bool changed;
            lock (m_live_view_list)
            {
                // Throws KeyNotFoundException for an address that has no list.
                changed = m_live_view_list[address].m_has_changed;
            }
            return changed;
        }

        public Dictionary<string, LiveViewerValueItem> GetLiveList(I2cAddress address)
        {
            // Returns null for addresses the map lacks or that have no description file. A missing
            // entry triggers a full rebuild, which also drops every other device's values. Reading
            // resets m_has_changed, so HasChanged stays false until the parser copies new
            // readings.
            if (m_dorlenex_map.Contains(address) && m_dorlenex_map.GetDorlenexFileDescription(address) != null)
            {
                lock (m_live_view_list)
                {
                    if (!m_live_view_list.ContainsKey(address))
                    {
                        FillLiveViewList();
                    }
                    LiveViewDorlenexValueLists value_list = m_live_view_list[address]; 
                    value_list.m_has_changed = false;
                    return GenericContainerClone.DictionaryClone<string, LiveViewerValueItem>(value_list.m_curr_lv_dorlenex_value_list);
                }
            }
            return null;
        }

        /// <summary>
        /// Trigger the Value Parser
        /// </summary>
        public void TriggerTracer()
        {
            // The event is auto-reset, so one Set wakes the waiting thread once, and several Sets
            // made while it is busy leave just one pending wakeup.
            m_thread_wakeup_event.Set();
        }

        /// <summary>
        /// Enable trace parser
        /// </summary>
        public void EnableParser()
        {
            // Parsing runs only while m_enable_thread is true and the map has at least one
            // address. The wakeup applies the change without waiting for the 10 second timeout.
            m_enable_thread = true;
            m_thread_wakeup_event.Set();
        }

        /// <summary>
        /// Disable trace parser
        /// </summary>
        public void DisableParser()
        {
            m_enable_thread = false;
            m_thread_wakeup_event.Set();
        }

        /// <summary>
        /// stops the Parser Thread
        /// </summary>
        private void StopParser()
        {
            // Clearing the flag and waking the thread lets the loop end; the wait gives up after
            // 60 seconds.
            m_run_parser_thread = false;
            if (m_value_parser_thread.IsAlive)
            {
                m_thread_wakeup_event.Set();
                m_tread_reset_event.WaitOne(60000, false);
            }
       }

        /// <summary>
        /// Clear Lists
        /// </summary>
        public void ClearLists()
        {
            // Rebuilding gives every device a fresh list of UNKNOWN items, and setting
            // m_has_changed makes pollers fetch the cleared state.
            m_last_parsed_element_index = 0;
            lock (m_live_view_list)
            {
                FillLiveViewList();
                foreach (LiveViewDorlenexValueLists lv_iv in m_live_view_list.Values)
                {
                    lv_iv.m_has_changed = true;
                }
            }
        }
        /// <summary>
        /// Fill LiveViewDorlenexValueLists
        /// </summary>
        private void FillLiveViewList()
        {
            // Only addresses that have a description file get an entry; the clear discards every
            // earlier reading.
            lock (m_live_view_list)
            {
                m_live_view_list.Clear();
                LiveViewDorlenexValueLists lv_iv;
                foreach (I2cAddress address in m_dorlenex_map.I2cAddresses)
                {
                    // file found 
                    if (m_dorlenex_map.GetDorlenexFileDescription(address) != null)
                    {
                        lv_iv = new LiveViewDorlenexValueLists(address, m_dorlenex_map);
                        m_live_view_list.Add(address, lv_iv);
                    }
                }
            }
        }
        void m_dorlenex_map_OnMappingChanged(object sender, EventArgs e)
        {
            FillLiveViewList();
        }

        void m_dorlenex_map_OnEntryChanged(object sender, DorlenexMap.EntryEventArgs e)
        {
            FillLiveViewList();          
        }
        /// <summary>
        /// Inits the trace thread
        /// </summary>
        private void InitTracerThread()
        {
            // A running thread is stopped before new events and a new thread replace it.
            if (m_value_parser_thread != null)
            {
                this.StopParser();
            }

            m_enable_thread = false;
            m_run_parser_thread = false;
            // Signalled by the thread when it ends; StopParser waits on it.
            m_tread_reset_event = new AutoResetEvent(false);
            m_thread_wakeup_event = new EventWaitHandle(false, EventResetMode.AutoReset);
            this.m_value_parser_thread = new Thread(new ThreadStart(ValueParserThread));
            m_value_parser_thread.Name = "LiveViewer Parser Thread";
            m_value_parser_thread.Priority = ThreadPriority.BelowNormal;
            // A background thread, so it does not keep the process alive.
            m_value_parser_thread.IsBackground = true;
            m_last_parsed_element_index = 0;
            m_run_parser_thread = true;
            m_value_parser_thread.Start();
        }

        /// <summary>
        /// The value parser thread
        /// </summary>
        private void ValueParserThread()
        {
            try
            {
                while (m_run_parser_thread)
                {
                    bool more_data = false;
                    // Waits for a trigger, but still runs a pass at least every 10 seconds.
                    m_thread_wakeup_event.WaitOne(10000, false);
                    do
                    {
                        // Passes repeat while ParseNewMessages returns true; a disable request
                        // ends the inner loop after the current pass.
                        if (m_enable_thread && m_dorlenex_map.I2cAddresses.Count > 0)
                        {
                            // Process all new messages of the TracerMessageList
                            more_data = ParseNewMessages(); 
                        }
                    } while (more_data && m_enable_thread);
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and ends the thread. The finally block still signals the
                // reset event, so StopParser does not wait its full minute.
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG);
            }
            finally
            {
                // notify Manager of thread termination
                this.m_tread_reset_event.Set();
            }
        }

        /// <summary>
        /// Maps a message index to its start element index through CombinedStartReferences. An
        /// empty list or any exception during the lookup gives 0.
        /// </summary>
        private int MessageIndex2ElementIndex(int index)
        {
            int element_index = 0;
            if (m_dorlenex_value_list.Count == 0)
            {
                return element_index;
            }
            try
            {
                // get the start element index for the requested message index
                element_index = m_dorlenex_value_list.GetParsedTracerMessageList().GetTracerMessageList().CombinedStartReferences[index];
            }
            catch (Exception)
            {
                element_index = 0;
            }

            return element_index;
        }

        private int ElementIndex2MessageIndex(int index)
        {
            if (m_dorlenex_value_list.Count == 0)
            {
                return 0;
            }

            // Maps in the other direction through GetLowerBound, and returns 0 for an empty list.
            return m_dorlenex_value_list.GetParsedTracerMessageList().GetTracerMessageList().CombinedStartReferences.GetLowerBound(index);
        }

      
        /// <summary>
        /// Gets the first element index of the trace message list
        /// </summary>
        private int GetFirstElementIndex()
        {
            return m_dorlenex_value_list.GetParsedTracerMessageList().GetTracerMessageList().FirstElementIndex;
        }

        /// <summary>
        /// Parses the new messages
        /// </summary>
        private bool ParseNewMessages()
        {
            int message_index, end_message_index, value_index, end_value_index;
            bool result = false;

            // A snapshot of the map addresses, taken anew on each pass.
            m_address_list = new List<I2cAddress>((I2cAddress[])m_dorlenex_map.I2cAddresses.ToArray(typeof(I2cAddress)));

            // Exchange current list with old list
            this.ExchangeLiveViewLists();
            // After the swap, the previous current lists serve as old lists. Their NEW marks
            // become OLD and m_has_changed is reset, so CompletlyUpdate reports complete only once
            // items are marked NEW again.
            this.ClearOldLiveViewLists();

            // The trace list mutex is held only while indices are read, not during the block walk.
            m_dorlenex_value_list.MutexEnter();
            try
            {
                m_new_first_element_index = this.GetFirstElementIndex();
                // For example, if the last parsed element was 500 and the first element is now
                // 800, the lists are reset and parsing resumes from element 800.
                if (m_new_first_element_index > m_last_parsed_element_index)
                {
                    // DorlenexTraceValueList was completely recycled => remove all messages
                    this.ClearLists();
                    m_last_parsed_element_index = m_new_first_element_index;
                }

                end_message_index = m_dorlenex_value_list.Count - 1;
                // The message that holds the last parsed element; the backward walk stops there.
                end_value_index = this.ElementIndex2MessageIndex(m_last_parsed_element_index);
            }
            finally
            {
                m_dorlenex_value_list.MutexExit();
            }
            
            // A first element index of -1 skips parsing and keeps m_last_parsed_element_index
            // unchanged.
            if (m_new_first_element_index != -1)
            {
                for (message_index = end_message_index; message_index >= end_value_index; message_index -= NO_OF_PARSED_MSGS)
                {
                    // The lower end of the block, never below end_value_index.
                    value_index = Math.Max(message_index - NO_OF_PARSED_MSGS, end_value_index);
                    // A true result ends the pass at once, skips copying into the current lists,
                    // and makes the thread loop start another pass.
                    if (ParseSubMessages(message_index, value_index))
                    {
                        result = true;
                        break;
                    }
                    // Stops early once every old list item is NEW, or when parsing has been
                    // disabled.
                    if ( this.CompletlyUpdate() || !m_enable_thread )
                    {
                        // lists are completly updated => break
                        break;
                    }
                }

                m_dorlenex_value_list.MutexEnter();
                try
                {
                    // The next pass starts after the newest message seen in this one.
                    m_last_parsed_element_index = this.MessageIndex2ElementIndex(end_message_index);
                }
                finally
                {
                    m_dorlenex_value_list.MutexExit();
                }
            }
            if (result == false)
            {
                // NEW readings are copied into the current lists only when the pass was not cut
                // short by ParseSubMessages.
                this.UpdateLiveViewLists();
            }
            return result;
        }

        /// <summary>
        /// Gets the error status from value message
        /// </summary>
        private LiveViewerValueItem.ERROR_TYPE GetErrorType(DorlenexTraceValueData value_msg)
        {
            LiveViewerValueItem.ERROR_TYPE err_type = LiveViewerValueItem.ERROR_TYPE.OK;
            // Returns OUT_OF_RANGE when flagged and OK otherwise; it never returns ERROR.
            if (value_msg.ValueOutOfRange)
            {
                err_type = LiveViewerValueItem.ERROR_TYPE.OUT_OF_RANGE;
            }
            return err_type;
        }

        /// <summary>
        /// Adds the new value to value item
        /// </summary>
        private void AddNewValue(LiveViewerValueItem value_item, DorlenexTraceValueData value_msg)
        {
            // The item is marked NEW before the type checks. An EMPTY value records only that it
            // was triggered; other values keep the formatted text plus the raw value in the field
            // that matches its runtime type. A raw value of any other type downgrades the status
            // to UNKNOWN, while val_complete is already set.
            value_item.val_status = LiveViewerValueItem.STATUS.NEW;
            value_item.val_out_of_range = value_msg.ValueOutOfRange;
            value_item.val_error_type = this.GetErrorType(value_msg);

            if (value_item.val_type == LiveViewerValueItem.LiveViewerType.EMPTY)
            {
                value_item.val_empty = LiveViewerValueItem.EMPTY_TYPE.SET;
                value_item.val_complete = "Triggered";
            }
            else
            {
                value_item.val_complete = value_msg.ValueComplete;
                object value_raw = value_msg.ValueRaw;
                if (value_raw is int)
                {
                    value_item.val_int = (int)value_raw;
                }
                else if (value_raw is uint)
                {
                    value_item.val_uint = (uint)value_raw;
                }
                else if (value_raw is char)
                {
                    value_item.val_ascii = (char)value_raw;
                }
                else if (value_raw is string)
                {
                    value_item.val_string = (string)value_raw;
                }
                else if (value_raw is byte[])
                {
                    value_item.val_array = (byte[])value_raw;
                }
                else
                {
                    value_item.val_status = LiveViewerValueItem.STATUS.UNKNOWN;
                }
            }
        }

        /// <summary>
        /// Compares two byte arrays for equality
        /// </summary>
        private bool ArrayEquals(byte[] array1, byte[] array2)
        {
            if (array1 == array2)
            {
                return true;
            }
            if (array1 == null || array2 == null)
            {
                return false;
            }
            return array1.SequenceEqual(array2);
        }

        /// <summary>
        /// Compares item for equality
        /// </summary>
        private bool CompareItemsEqual(LiveViewerValueItem value_item, DorlenexTraceValueData dorlenex_value_data)
        {
            bool equal = true;

            // A NEW item counts as equal no matter what the trace value holds.
            if (value_item.val_status == LiveViewerValueItem.STATUS.NEW)
            {
                return true;
            }
            else
            {
                switch (value_item.val_type)
                {
                    case LiveViewerValueItem.LiveViewerType.ARRAY:
                        // ValueRaw is cast to the field type of val_type, and an UNKNOWN status
                        // makes the item unequal even when the values match.
                        if (!ArrayEquals((byte[])dorlenex_value_data.ValueRaw, value_item.val_array) || value_item.val_status == LiveViewerValueItem.STATUS.UNKNOWN)
                        {
                            equal = false;
                        }
                        break;

                    case LiveViewerValueItem.LiveViewerType.ASCII:
                        if (value_item.val_ascii != (char)dorlenex_value_data.ValueRaw || value_item.val_status == LiveViewerValueItem.STATUS.UNKNOWN)
                        {
                            equal = false;
                        }
                        break;

                    case LiveViewerValueItem.LiveViewerType.INT:
                        if (value_item.val_int != (int)dorlenex_value_data.ValueRaw || value_item.val_status == LiveViewerValueItem.STATUS.UNKNOWN)
                        {
                            equal = false;
                        }
                        break;

                    case LiveViewerValueItem.LiveViewerType.STRING:
                        if (value_item.val_string != (string)dorlenex_value_data.ValueRaw || value_item.val_status == LiveViewerValueItem.STATUS.UNKNOWN)
                        {
                            equal = false;
                        }
                        break;

                    case LiveViewerValueItem.LiveViewerType.UINT:
                        if (value_item.val_uint != (uint)dorlenex_value_data.ValueRaw || value_item.val_status == LiveViewerValueItem.STATUS.UNKNOWN)
                        {
                            equal = false;
                        }
                        break;

                    case LiveViewerValueItem.LiveViewerType.EMPTY:
                        // EMPTY values never compare equal, so each trigger registers as a
                        // difference.
                        equal = false;
                        break;

                    case LiveViewerValueItem.LiveViewerType.UNKNOWN:
                        // An UNKNOWN type marks the item as UNKNOWN but still reports it as equal.
                        value_item.val_status = LiveViewerValueItem.STATUS.UNKNOWN;
                        break;
                }
            }

            return equal;
        }

        /// <summary>
        /// Exchange all lists
        /// </summary>
        private void ExchangeLiveViewLists()
        {
            lock (m_live_view_list)
            {
                foreach(LiveViewDorlenexValueLists lv_iv in m_live_view_list.Values)
                {
                   // Swaps every device under the outer lock, so GetLiveList, which takes the same
                   // lock, never sees some devices swapped and others not.
                   lv_iv.ExchangeLists();
                }
            }
        }
        /// <summary>
        /// Update current list with old list
        /// </summary>
        private void UpdateLiveViewLists()
        {
            lock (m_live_view_list)
            {
                foreach (LiveViewDorlenexValueLists lv_iv in m_live_view_list.Values)
                {
                    lv_iv.UpdateCurrentList();
                }
            }
        }

        /// <summary>
        /// Clears the old lists
        /// </summary>
        private void ClearOldLiveViewLists()
        {
            lock (m_live_view_list)
            {
                foreach (LiveViewDorlenexValueLists lv_iv in m_live_view_list.Values)
                {
                    lv_iv.ClearOldList();;
                    // Reset here so the flag reflects only what this pass copies.
                    lv_iv.m_has_changed = false;
                }
            }
        }
        /// <summary>
        /// Returns true only when every device's old list is fully NEW; no devices at all, or only
        /// empty lists, also give true.
        /// </summary>
        private bool CompletlyUpdate()
        {
            lock (m_live_view_list)
            {
                foreach (LiveViewDorlenexValueLists lv_iv in m_live_view_list.Values)
                {
                   if ( !lv_iv.CompletelyUpdated()) 
                   {
                       return false;
                   }
                }
            }
            return true;
        }
    }
}

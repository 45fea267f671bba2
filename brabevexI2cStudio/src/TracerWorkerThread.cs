/*
 * Runs a background thread that owns an opened I2C board. The thread polls the board's bus state
 * and hardware settings, and moves tracer, input-testpin and ADC data into lists the caller
 * supplies. Public setters and Start/Stop calls do not touch the board themselves; they post
 * backend callbacks to m_sync_context_worker, and the worker loop gives that object time through
 * its Wait calls. Results go back as events posted to the SynchronizationContext captured at
 * construction: list events are throttled to one per 50 ms, and status events are posted only when
 * something changed. The tracer and testpin lists must be set before StartTracer, and the ADC list
 * before either ADC start, or the backend throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    public class TracerWorkerThread : IDisposable
    {
        /// <summary>
        /// Snapshot of board and worker state that is passed as the StatusChanged argument. The
        /// worker mutates one live instance, hands the GUI clones of it, and compares field by
        /// field to decide whether anything changed.
        /// </summary>
        public class Status : EventArgs, ICloneable, IEquatable <Status>
        {
            public UInt16          m_i2c_vcc;
            public Board.BusTypes  m_bus_type;
            public Board.I2cBusStates m_bus_state;
            public byte            m_bus_load;
            public UInt32          m_bus_termination_scl;
            public UInt32          m_bus_termination_sda;
            public bool            m_tracer_running;
            public bool            m_adc_running;
            public bool            m_closing;
            /// <summary>
            /// Set only for the single status event that reports a failure; the worker loop clears
            /// it back to null right after posting.
            /// </summary>
            public Exception       m_exception;

            public object Clone ()
            {
                return new Status ()
                {
                    m_i2c_vcc                                             = this.m_i2c_vcc,
                    m_bus_type                                            = this.m_bus_type,
                    m_bus_state                                           = this.m_bus_state,
                    m_bus_load                                            = this.m_bus_load,
                    m_bus_termination_scl                                 = this.m_bus_termination_scl,
                    m_bus_termination_sda                                 = this.m_bus_termination_sda,
                    m_tracer_running                                      = this.m_tracer_running,
                    m_adc_running                                         = this.m_adc_running,
                    m_closing                                             = this.m_closing,
                    m_exception                                           = this.m_exception,
                };
            }

            /// <summary>
            /// Field-wise comparison used to suppress repeated status events. A null argument
            /// counts as different, so the first check against m_status_last_event always reports a
            /// change. m_exception is compared by reference, so two distinct exception objects
            /// always differ.
            /// </summary>
            public bool Equals (Status status)
            {
                if (status == null) return false;

                if (this.m_i2c_vcc                                        != status.m_i2c_vcc)                             return false;
                if (this.m_bus_type                                       != status.m_bus_type)                            return false;
                if (this.m_bus_state                                      != status.m_bus_state)                           return false;
                if (this.m_bus_load                                       != status.m_bus_load)                            return false;
                if (this.m_bus_termination_scl                            != status.m_bus_termination_scl)                 return false;
                if (this.m_bus_termination_sda                            != status.m_bus_termination_sda)                 return false;
                if (this.m_tracer_running                                 != status.m_tracer_running)                      return false;
                if (this.m_adc_running                                    != status.m_adc_running)                         return false;
                if (this.m_closing                                        != status.m_closing)                             return false;
                if (this.m_exception                                      != status.m_exception)                           return false;

                return true;
            }
        }

        private readonly  HardwareInfo                  m_hwinfo;
        private readonly  BoardRemote.Schedulers        m_scheduler_list;

        private           Board                         m_board;

        /// <summary>
        /// Shared between the worker, which refreshes it, and callers of the HardwareValues
        /// property; every access goes through m_hw_values_lock.
        /// </summary>
        private           HardwareValues                m_hw_values;
        private           DateTime                      m_hw_values_next_update;
        private           object                        m_hw_values_lock;

        private           TracerMessageList             m_tracer_data_list;
        private           AdcDataList                   m_adc_data_list;
        private           InputTestpinsMessageList      m_testpin_data_list;

        private           Thread                        m_thread;
        private           SynchronizationContext        m_sync_context_gui;
        private           AsyncCrossThreadOperation     m_sync_context_worker;

        /// <summary>
        /// When true, each finished ADC transmission starts a new acquisition instead of clearing
        /// m_adc_running.
        /// </summary>
        private           bool                          m_adc_automatic_restart;

        /// <summary>
        /// Tracer list indexes as of the last posted TracerMessageListChanged; a differing index
        /// means added or dropped messages that have not yet been reported.
        /// </summary>
        private           int                           m_first_idx;
        private           int                           m_last_idx;
        private           DateTime                      m_tracer_msg_list_changed_next_update;

        /// <summary>
        /// Testpin list count as of the last posted InputTestpinsMessageListChanged, used like the
        /// indexes above.
        /// </summary>
        private           int                           m_tp_cnt;
        private           DateTime                      m_input_tps_next_update;

        /// <summary>
        /// m_status is the live state the worker mutates; m_status_last_event is a clone of what
        /// was last posted, null until the first post.
        /// </summary>
        private           Status                        m_status;
        private           Status                        m_status_last_event;

        public event EventHandler                       TracerMessageListChanged;
        public event EventHandler                       AdcDataListChanged;
        public event EventHandler                       InputTestpinsMessageListChanged;
        public event EventHandler <Status>              StatusChanged;

        public TracerWorkerThread (HardwareInfo hwinfo, BoardRemote.Schedulers scheduler_list)
        {
            m_hwinfo                                      = hwinfo;
            m_scheduler_list                              = scheduler_list;

            // Every event is raised through this context, so constructing the object on the GUI
            // thread makes the handlers run there.
            m_sync_context_gui                            = SynchronizationContext.Current;
            m_sync_context_worker                         = new AsyncCrossThreadOperation ();

            m_status                                      = new Status ();
            m_status_last_event                           = null;

            m_hw_values_lock                              = new object ();

            ThreadStart method                            = new ThreadStart (ThreadMain);
            m_thread                                      = new Thread      (method);
            m_thread.Name                                 = this.ToString   ();
            // A background thread does not keep the process alive if Dispose is never called.
            m_thread.IsBackground                         = true; 
            m_thread.Start                                ();
        }

        public void Dispose ()
        {
            // Closing is requested through the worker queue rather than by writing m_status
            // directly; Join then blocks until ThreadMain leaves its loop and disposes the board.
            m_sync_context_worker.Post (new AsyncCrossThreadOperation.Callback (DisposeBackend), null);

            if (m_thread != null)
            {
                m_thread.Join ();
                // Clearing m_thread makes IsAlive false and makes OnStatusChanged drop status
                // snapshots still queued on the GUI context.
                m_thread                                  = null;
            }
        }

        public bool IsAlive
        {
            get { return m_thread != null && m_thread.IsAlive;}
        }

        public HardwareValues HardwareValues
        {
            get 
            { 
                lock (m_hw_values_lock)
                {
                    return m_hw_values;
                }
            }
            set
            { 
                // The values reach the board later, on the worker thread, not before this setter
                // returns.
                m_sync_context_worker.Post (new AsyncCrossThreadOperation.Callback (HardwareValuesBackend), value);
            }
        }

        public TracerMessageList TracerMessageList
        {
            set
            {
                m_sync_context_worker.Post (new AsyncCrossThreadOperation.Callback (TracerMessageListBackend), value);
            }
        }

        public AdcDataList AdcDataList
        {
            set
            {
                m_sync_context_worker.Post (new AsyncCrossThreadOperation.Callback (AdcDataListBackend), value);
            }
        }

        public InputTestpinsMessageList InputTestpinsMessageList
        {
            set
            {
                m_sync_context_worker.Post (new AsyncCrossThreadOperation.Callback (InputTestpinsMessageListBackend), value);
            }
        }

        public void StartTracer (TracerValues tracer_config)
        {
            // The posted callback receives the result of Clone, not the caller's instance.
            m_sync_context_worker.Post (new AsyncCrossThreadOperation.Callback (StartTracerBackend), tracer_config.Clone ());
        }

        public void StopTracer ()
        {
            m_sync_context_worker.Post (new AsyncCrossThreadOperation.Callback (StopTracerBackend), null);
        }

        public void StartAdc (AdcValues adc_config)
        {
            m_sync_context_worker.Post (new AsyncCrossThreadOperation.Callback (StartAdcBackend), adc_config.Clone ());
        }

        public void StartAdcImmediately ()
        {
            m_sync_context_worker.Post (new AsyncCrossThreadOperation.Callback (StartAdcImmediatelyBackend), null);
        }

        public void StopAdc ()
        {
            m_sync_context_worker.Post (new AsyncCrossThreadOperation.Callback (StopAdcBackend), null);
        }

        private void DisposeBackend (object data)
        {
            // Only sets the flag; ThreadMain checks it at the top of each pass, leaves the loop
            // and disposes the board.
            m_status.m_closing        = true;
        }

        private void HardwareValuesBackend (object data)
        {
            lock (m_hw_values_lock)
            {
                m_hw_values = (HardwareValues) data;

                // MakeValidForHardware adjusts the stored instance before anything reaches the
                // board, so the getter also returns the adjusted values.
                m_hw_values.MakeValidForHardware (m_hwinfo);

                m_board.StartActivatesTestpin       = m_hw_values.StartActivatesOutputTestpin;
                m_board.StopActivatesTestpin        = m_hw_values.StopActivatesOutputTestpin;
                m_board.AckActivatesTestpin         = m_hw_values.AckActivatesOutputTestpin;
                m_board.NackActivatesTestpin        = m_hw_values.NackActivatesOutputTestpin;
                m_board.ErrorActivatesTestpin       = m_hw_values.ErrorActivatesOutputTestpin;
                m_board.TerminationScl              = m_hw_values.TerminationScl;
                m_board.TerminationSda              = m_hw_values.TerminationSda;
                // Pull-up currents are written only when the open board reports a nonzero maximum;
                // otherwise the board's current settings stay as they are.
                if (m_board.HardwareInfoOfOpenBoard.PullUpCurrentMax > 0)
                {
                    m_board.PullUpCurrentScl        = m_hw_values.TerminationSclCurrent;
                    m_board.PullUpCurrentSda        = m_hw_values.TerminationSdaCurrent;
                }
                m_board.LowLevelThreshold           = m_hw_values.LowLevelThreshold;
                m_board.HighLevelThreshold          = m_hw_values.HighLevelThreshold;
                m_board.I2cVccSupply                = m_hw_values.I2cVccSupply;
                m_board.BusType                     = m_hw_values.BusType;
            }
        }

        private void TracerMessageListBackend(object data)
        {
            m_tracer_data_list = (TracerMessageList) data;

            // Tracking starts from the list's current indexes, so content already in a newly set
            // list does not trigger a change event.
            m_first_idx = m_tracer_data_list.FirstElementIndex;
            m_last_idx  = m_tracer_data_list.LastElementIndex;
        }

        private void AdcDataListBackend (object data)
        {
            m_adc_data_list    = (AdcDataList) data;
        }

        private void InputTestpinsMessageListBackend (object data)
        {
            m_testpin_data_list = (InputTestpinsMessageList)data;
            // Same idea for the testpin list: existing entries are not reported as a change.
            m_tp_cnt            = m_testpin_data_list.Count;
        }

        private void StopTracerBackend (object data)
        {
            // Turns off both tracer and testpin capture, whether or not TraceInputTestpins was set
            // at start.
            m_board.Tracer.Enabled                    = false;
            m_board.Tracer.InputTestpins.Enabled      = false;

            m_status.m_tracer_running                 = false;
        }

        private void StartTracerBackend (object data)
        {
            // The list checks come before the running check, so a missing list throws even when
            // the tracer is already running.
            if (m_tracer_data_list == null)
            {
                throw new Exception ("The property TracerMessageList has not been set.");
            }

            if (m_testpin_data_list == null)
            {
                throw new Exception("The property InputTestpinsMessageList has not been set.");
            }

            // A second start while running is ignored, so its filters, size limit and clear option
            // are not applied.
            if (m_status.m_tracer_running)
            {
                return;
            }

            TracerValues tracer_config                = (TracerValues)data;

            lock (m_tracer_data_list)
            {
                // The config limit is in bytes and the list takes kilobytes, so 1048576 becomes
                // 1024. Int32.MaxValue is passed on unchanged as the no-limit value, rather than
                // being divided down to 2097151.
                if (tracer_config.TracerMessageListSizeLimit != Int32.MaxValue)
                {
                    m_tracer_data_list.SizeLimitInKBytes = tracer_config.TracerMessageListSizeLimit/1024;
                }
                else
                {
                    m_tracer_data_list.SizeLimitInKBytes = Int32.MaxValue;
                }

                if (tracer_config.ClearDataListsAtStart)
                {
                    m_tracer_data_list.Clear();
                }

                // Runs while this thread holds the list lock. Monitor is reentrant, so the
                // TryEnter inside succeeds. After a Clear the indexes differ from the tracked
                // ones, so the GUI is notified once the 50 ms throttle allows.
                OnTracerMessageListChangedBackend ();
            }

            // Enabling every address first removes filters left by an earlier run; only then are
            // the configured addresses disabled.
            m_board.Tracer.EnableAllAddresses();
            if (tracer_config.I2cAddressFilterEnabled)
            {
            foreach (I2cAddress addr in tracer_config.I2cAddressesFilteredOut)
                {
                    m_board.Tracer.DisableAddress(addr);
                }
            }

            // Points the board's tracer at the caller's list, so ReceiveMessages in the worker
            // loop appends there.
            m_board.Tracer.TracerMsgList              = m_tracer_data_list;
            m_board.Tracer.Enabled                    = true;

            lock (m_testpin_data_list)
            {
                if (tracer_config.ClearDataListsAtStart)
                {
                    m_testpin_data_list.Clear();
                }

                OnInputTestpinsMessageListChangedBackend();
            }

            // Testpin capture is enabled only on request, but the testpin list is cleared whenever
            // ClearDataListsAtStart is set.
            if (tracer_config.TraceInputTestpins)
            {
                m_board.Tracer.InputTestpins.InputTestpinsMsgList = m_testpin_data_list;
                m_board.Tracer.InputTestpins.Enabled              = true;
            }

            m_status.m_tracer_running                 = true;
        }

        private void StartAdcBackend (object data)
        {
            if (m_adc_data_list == null)
            {
                throw new Exception ("The property AdcDataList has not been set.");
            }

            if (m_status.m_adc_running)
            {
                return;
            }

            AdcValues adc_config                      = (AdcValues) data;

            // Saved for AdcOnTransmissionCompletion, which restarts sampling after each transfer
            // when this is true.
            m_adc_automatic_restart                   = adc_config.AutomaticRestart;

            m_board.Adc.SamplingRate                  = (uint)adc_config.SamplingRate;
            m_board.Adc.PreTrigger                    = (uint)adc_config.PreTrigger;

            // Each listed trigger type writes every trigger setting, so nothing carries over from
            // a previous start. Event triggers use the configured start, stop, ack, nack, error
            // and testpin flags. Message-count triggers keep only the error and testpin flags plus
            // the count. Enhanced triggers turn every flag off and use the data pattern with its
            // don't-care mask. Any other value leaves the board's previous triggers in place.
            switch (adc_config.TypeOfTrigger)
            {
                case AdcValues.TriggerType.EVENT_TRIGGER:

                    m_board.Adc.UseStartAsTrigger     = adc_config.UseStartAsTrigger;
                    m_board.Adc.UseStopAsTrigger      = adc_config.UseStopAsTrigger;
                    m_board.Adc.UseAckAsTrigger       = adc_config.UseAckAsTrigger;
                    m_board.Adc.UseNackAsTrigger      = adc_config.UseNackAsTrigger;
                    m_board.Adc.UseErrorAsTrigger     = adc_config.UseErrorAsTrigger;
                    m_board.Adc.UseTestpin1AsTrigger  = adc_config.UseTestpin1AsTrigger;
                    m_board.Adc.UseTestpin2AsTrigger  = adc_config.UseTestpin2AsTrigger;
                    m_board.Adc.MessageCountTrigger   = 0;
                    m_board.Adc.SetMessageDataTrigger (new List<byte> (), new List<byte> ());

                    break;

                case AdcValues.TriggerType.MESSAGE_COUNT_TRIGGER:

                    m_board.Adc.UseStartAsTrigger     = false;
                    m_board.Adc.UseStopAsTrigger      = false;
                    m_board.Adc.UseAckAsTrigger       = false;
                    m_board.Adc.UseNackAsTrigger      = false;
                    m_board.Adc.UseErrorAsTrigger     = adc_config.UseErrorAsTrigger;
                    m_board.Adc.UseTestpin1AsTrigger  = adc_config.UseTestpin1AsTrigger;
                    m_board.Adc.UseTestpin2AsTrigger  = adc_config.UseTestpin2AsTrigger;             
                    m_board.Adc.MessageCountTrigger   = adc_config.MessageCountTrigger;
                    m_board.Adc.SetMessageDataTrigger (new List<byte> (), new List<byte> ());

                    break;

                case AdcValues.TriggerType.ENHANCED_TRIGGER:

                    m_board.Adc.UseStartAsTrigger     = false;
                    m_board.Adc.UseStopAsTrigger      = false;
                    m_board.Adc.UseAckAsTrigger       = false;
                    m_board.Adc.UseNackAsTrigger      = false;
                    m_board.Adc.UseErrorAsTrigger     = false;
                    m_board.Adc.UseTestpin1AsTrigger  = false;
                    m_board.Adc.UseTestpin2AsTrigger  = false;
                    m_board.Adc.MessageCountTrigger   = 0;
                    m_board.Adc.SetMessageDataTrigger (adc_config.DataTrigger.ToList (), adc_config.DataTriggerDontCare.ToList ());
   
                    break;
            }

            // The running flag is set only after Start returns, so if Start throws, the ADC is
            // still reported as stopped.
            m_board.Adc.Start                         ();

            m_status.m_adc_running                    = true;
        }

        private void StartAdcImmediatelyBackend (object data)
        {
            if (m_adc_data_list == null)
            {
                throw new Exception("The property AdcDataList has not been set.");
            }

            if (m_status.m_adc_running)
            {
                return;
            }

            // An immediate start is a single capture: auto restart is turned off, so the next
            // transmission completion clears m_adc_running.
            m_adc_automatic_restart                   = false;
            m_board.Adc.StartImmediately              ();

            m_status.m_adc_running                    = true;
        }


        private void StopAdcBackend (object data)
        {
            // Cancel is called even if the ADC is not running; the flag is cleared only after it
            // returns.
            m_board.Adc.Cancel();

            m_status.m_adc_running                    = false;
        }

        private void OnTracerMessageListChangedBackend()
        {
            if (m_tracer_data_list == null) return;

            // TryEnter skips this pass instead of blocking the worker while another thread holds
            // the list. The change is still picked up later, because the tracked indexes are not
            // updated here.
            if (!Monitor.TryEnter (m_tracer_data_list))
            {
                return;
            }

            try
            {
                if (m_tracer_data_list.FirstElementIndex != m_first_idx ||
                    m_tracer_data_list.LastElementIndex  != m_last_idx     )
                {
                    // Throttle example: a change seen 20 ms after the last post is not reported
                    // and m_first_idx/m_last_idx keep their old values, so the first pass after
                    // the 50 ms mark still sees the difference and posts.
                    if (DateTime.Now > m_tracer_msg_list_changed_next_update)
                    {
                        m_sync_context_gui.Post(OnTracerMessageListChanged, null);

                        m_first_idx                           = m_tracer_data_list.FirstElementIndex;
                        m_last_idx                            = m_tracer_data_list.LastElementIndex;
                        m_tracer_msg_list_changed_next_update = DateTime.Now.AddMilliseconds(50);
                    }
                }
            }
            finally
            {
                Monitor.Exit(m_tracer_data_list);
            }
        }

        private void OnInputTestpinsMessageListChangedBackend()
        {
            if (m_testpin_data_list == null) return;

            lock (m_testpin_data_list)
            {
                // Any count change, up or down, is reported once the 50 ms throttle allows. For
                // example, a list that grew from 10 to 12 posts an event and records 12.
                if (m_testpin_data_list.Count != m_tp_cnt &&
                    DateTime.Now > m_input_tps_next_update )
                {
                    m_sync_context_gui.Post(OnInputTestpinsMessageListChanged, null);
                    m_tp_cnt                   = m_testpin_data_list.Count;
                    m_input_tps_next_update    = DateTime.Now.AddMilliseconds(50);
                }
           }
        }

        private void OnStatusChangedBackend ()
        {
            // Posts only when some field differs from the last posted snapshot. The GUI gets its
            // own clone, so later worker writes to m_status cannot alter an event already queued.
            if (!m_status.Equals (m_status_last_event))
            {
                m_sync_context_gui.Post(OnStatusChanged, (Status) m_status.Clone ());
                m_status_last_event = (Status)m_status.Clone();
            }
        }

        /// <summary>
        /// Finished sampling triggers the transfer of the samples into the ADC data list.
        /// </summary>
        private void AdcOnSamplingCompletion(object sender, EventArgs e)
        {
            AdcData adc_data = new AdcData();
            ((Adc)sender).TransferData(adc_data);
            // Appended under the list's lock, because HandleSizeLimit and readers of the list use
            // the same lock.
            lock (m_adc_data_list)
            {
                m_adc_data_list.Add(adc_data);
            }
        }

        private void AdcOnTransmissionCompletion(object sender, EventArgs e)
        {
            // Without auto restart the ADC is marked stopped. With it, the flag stays set and
            // Start runs again after the GUI is notified, so acquisition continues until StopAdc
            // cancels it.
            if (!m_adc_automatic_restart)
            {
                m_status.m_adc_running = false;
            }

            m_sync_context_gui.Post(OnAdcDataListChanged, null);

            if (m_adc_automatic_restart)
            {
                m_board.Adc.Start();
            }
        }

        private void OnTracerMessageListChanged(object data)
        {
            // Runs on the GUI context and reads the handler at that time, so a handler removed
            // before the post is processed is not called.
            if (TracerMessageListChanged != null)
            {
                TracerMessageListChanged(this, EventArgs.Empty);
            }
        }

        private void OnAdcDataListChanged (object data)
        {
            if (AdcDataListChanged != null)
            {
                AdcDataListChanged(this, EventArgs.Empty);
            }
        }

        private void OnInputTestpinsMessageListChanged(object data)
        {
            if (InputTestpinsMessageListChanged != null)
            {
                InputTestpinsMessageListChanged(this, EventArgs.Empty);
            }
        }

        private void OnStatusChanged(object data)
        {
            // Status snapshots still queued after Dispose has joined the worker and cleared
            // m_thread are discarded.
            if (m_thread == null) return;

            if (StatusChanged != null)
            {
                StatusChanged(this, (Status) data);
            }
        }

        private void ThreadMain()
        {
            try
            {
                // The BoardRemote is used only to open the board with the given schedulers; the
                // opened Board is kept after it is disposed and is released explicitly after the
                // loop.
                using (BoardRemote board = new BoardRemote ())
                {
                    board.SchedulerList                 = m_scheduler_list;
                    m_board                             = board.CreateOpenBoard (m_hwinfo);
                }

                // ADC completion handlers are attached once and stay for the board's lifetime.
                m_board.Adc.SamplingCompletion          += new EventHandler(AdcOnSamplingCompletion);
                m_board.Adc.TransmissionCompletion      += new EventHandler(AdcOnTransmissionCompletion);

                // Deadlines start at now, so the first pass refreshes the hardware values and may
                // post list changes at once.
                m_tracer_msg_list_changed_next_update   = DateTime.Now;
                m_input_tps_next_update                 = DateTime.Now;
                m_hw_values_next_update                 = DateTime.Now;

                while (!m_status.m_closing)
                {
                    try
                    {
                        // Each pass copies these board readings into m_status, so a change in any
                        // of them produces a status event on that pass.
                        m_status.m_i2c_vcc              = m_board.I2cVcc;
                        m_status.m_bus_type             = m_board.BusType;
                        m_status.m_bus_state            = m_board.I2cBusState;
                        m_status.m_bus_load             = m_board.I2cBusLoad;
                        m_status.m_bus_termination_scl  = m_board.TerminationScl;
                        m_status.m_bus_termination_sda  = m_board.TerminationSda;

                        FillHardwareValues();

                        OnStatusChangedBackend();

                        // With nothing running, the loop blocks in Wait for up to five seconds
                        // before it refreshes status again.
                        if (!m_status.m_tracer_running && !m_status.m_adc_running)
                        {
                            m_sync_context_worker.Wait(new TimeSpan(0,0,5));
                            continue;
                        }

                        // While capturing, Wait gets a zero timeout, so queued commands are
                        // handled without delaying the 1 ms poll for board data.
                        m_sync_context_worker.Wait (default (TimeSpan));

                        m_board.WaitForData (TimeSpan.FromMilliseconds (1));

                        if (m_status.m_tracer_running)
                        {
                            // Only tracer and testpin messages are pulled here; ADC data arrives
                            // through the completion handlers.
                            m_board.Tracer.ReceiveMessages ();
                            m_board.Tracer.InputTestpins.ReceiveMessages();
                        }

                        // Trimming runs even when only the ADC is running, because it removes ADC
                        // and testpin data older than the oldest tracer message.
                        HandleSizeLimit();

                        OnTracerMessageListChangedBackend ();
                        OnInputTestpinsMessageListChangedBackend ();
                    }
                    catch (ExceptionDeviceOpen exception)
                    {
                        // Device-open and I/O failures end the worker: closing is set, the failure
                        // is posted once with the exception, and then the exception is cleared
                        // from the live status.
                        m_status.m_closing              = true;
                        m_status.m_exception            = exception;
                        OnStatusChangedBackend ();
                        m_status.m_exception            = null;
                    }
                    catch (ExceptionHardwareIo exception)
                    {
                        m_status.m_closing              = true;
                        m_status.m_exception            = exception;
                        OnStatusChangedBackend ();
                        m_status.m_exception            = null;
                    }
                    catch (ExceptionIo exception)
                    {
                        m_status.m_closing              = true;
                        m_status.m_exception            = exception;
                        OnStatusChangedBackend();
                        m_status.m_exception            = null;
                   }
                    catch (Exception exception)
                    {
                        // Other failures do not end the loop. Capture is stopped with any further
                        // errors ignored, the exception is reported, and clearing m_exception
                        // afterwards makes the next pass post a status without it.
                        try { StopTracerBackend (null); } catch { }
                        try { StopAdcBackend    (null); } catch { }

                        m_status.m_exception            = exception;
                        OnStatusChangedBackend();
                        m_status.m_exception            = null;
                    }
                }

                // Reached only when the loop ends through m_closing; an exception while opening or
                // disposing the board goes to the outer catch instead.
                m_board.Dispose();
                m_board = null;
            }
            catch (Exception exception)
            {
                // Failures outside the loop, including opening the board, are reported with
                // m_closing set, so the GUI sees the worker as finished.
                m_status.m_closing = true;
                m_status.m_exception = exception;
                OnStatusChangedBackend();
                m_status.m_exception = null;
            }
        }

        void FillHardwareValues()
        {
            // Refreshes the shared values from the board at most every 250 ms.
            if (DateTime.Now < m_hw_values_next_update) return;
            m_hw_values_next_update  = DateTime.Now.AddMilliseconds(250);

            lock (m_hw_values_lock)
            {
                // Created lazily, so the getter returns null until the first refresh or the first
                // applied setter.
                if (m_hw_values == null) m_hw_values = new HardwareValues();


                m_hw_values.StartActivatesOutputTestpin       = m_board.StartActivatesTestpin;
                m_hw_values.StopActivatesOutputTestpin        = m_board.StopActivatesTestpin;
                m_hw_values.AckActivatesOutputTestpin         = m_board.AckActivatesTestpin;
                m_hw_values.NackActivatesOutputTestpin        = m_board.NackActivatesTestpin;
                m_hw_values.ErrorActivatesOutputTestpin       = m_board.ErrorActivatesTestpin;
                m_hw_values.TerminationScl                    = m_board.TerminationScl;
                m_hw_values.TerminationSda                    = m_board.TerminationSda;
                m_hw_values.TerminationSclCurrent             = m_board.PullUpCurrentScl;
                m_hw_values.TerminationSdaCurrent             = m_board.PullUpCurrentSda;
                // Derived flags: true when the SCL and SDA settings read from the board are equal.
                m_hw_values.TerminationSynchronized           = m_hw_values.TerminationScl         == m_hw_values.TerminationSda;
                m_hw_values.TerminationSynchronizedCurrent    = m_hw_values.TerminationSclCurrent  == m_hw_values.TerminationSdaCurrent;
                m_hw_values.LowLevelThreshold                 = m_board.LowLevelThreshold;
                m_hw_values.HighLevelThreshold                = m_board.HighLevelThreshold;
                m_hw_values.I2cVccSupply                      = m_board.I2cVccSupply;
                m_hw_values.BusType                           = m_board.BusType;
            }
        }

        void HandleSizeLimit ()
        {
            // TryEnter again avoids blocking the worker; a busy list just skips trimming until a
            // later pass.
            if (m_tracer_data_list == null || !Monitor.TryEnter (m_tracer_data_list)) return;

            TracerMessage    msg;

            try
            {
                // A return inside the try still runs the finally, so the lock is released on every
                // path.
                if (m_tracer_data_list.SizeLimitInMessages == Int32.MaxValue) return;

                // A FirstElementIndex of -1 means the list is empty, leaving nothing to trim
                // against.
                if (m_tracer_data_list.FirstElementIndex == -1) return;

                msg        = m_tracer_data_list[m_tracer_data_list.FirstElementIndex];
            }
            finally
            {
                // The tracer lock is released before the ADC and testpin locks are taken, so this
                // method never holds two list locks at once.
                Monitor.Exit (m_tracer_data_list);
            }

            // Trimming is skipped when the oldest message carries UInt64.MaxValue as its
            // timestamp.
            if (msg.timestamp != UInt64.MaxValue)
            {
                int           adc_cnt_before = 0;
                int           adc_cnt_after  = 0;

                if (m_adc_data_list != null)
                lock (m_adc_data_list)
                {
                    adc_cnt_before  = m_adc_data_list.Count;
                    // Drops ADC captures older than the oldest kept tracer message. Counting
                    // before and after means AdcDataListChanged is posted only when something was
                    // actually removed.
                    m_adc_data_list.RemoveOlderThanTimestamp (msg.timestamp);
                    adc_cnt_after   = m_adc_data_list.Count;
                }

                if (adc_cnt_after != adc_cnt_before)
                {
                    m_sync_context_gui.Post (OnAdcDataListChanged, null);
                }

                if (m_testpin_data_list != null)
                {
                    lock (m_testpin_data_list)
                    {
                        m_testpin_data_list.RemoveOlderThanTimestamp(msg.timestamp);
                    }

                    // Called after the lock is released; the count comparison and 50 ms throttle
                    // decide whether the removals are reported.
                    OnInputTestpinsMessageListChangedBackend();
                }
            }
        }
    }
}

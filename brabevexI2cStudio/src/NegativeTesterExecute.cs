/*
 * Runs one negative-tester sequence on an I2C board, as master or as slave, and writes what it
 * captured to files. A second board traces the bus and, if it has an ADC, samples the lines.
 * Execute attaches the tester's completion handler and starts the ADC. It then polls both boards
 * until the tester stops, a timeout passes or the UI cancels, waits for ADC data and drains trace
 * messages for another 100 ms. The trace and ADC lists are owned here and reused, so Reset goes
 * before each Execute and Export writes what the last run collected.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using WeifenLuo.WinFormsUI.Docking;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio {
    /// <summary>
    /// The Tracer and NegativeTester properties must be set before Execute or FreeStuckedI2cBus,
    /// and Tracer before Export; a master Execute also writes its result into CurrentTestcase, so
    /// that must be set too.
    /// </summary>
    internal class NegativeTesterExecute : IDisposable {
        /// <summary>
        /// Passed to ExecuteCancel handlers; a handler sets Cancel to true to make the running
        /// Execute stop the tester.
        /// </summary>
        public class CancelEventArgs : EventArgs {
            public bool Cancel;
        }

        /// <summary>
        /// Holds the sequences given to the last Execute; each Execute leaves one of the two null,
        /// and Export uses only the master one for the SVG and VHD files.
        /// </summary>
        private NegativeTester.MessagesMaster m_neg_master_msgs = null;
        private NegativeTester.MessagesSlave m_neg_slave_msgs = null;
        /// <summary>
        /// Handed to the tracer as its message list at each Execute, and read by the trace and I2cl
        /// exports.
        /// </summary>
        private TracerMessageList m_tracer_msgs = null;
        /// <summary>
        /// Each SamplingCompletion appends one item; StopAdc drops a trailing item whose
        /// transmission did not finish, and ExportAdcData writes only the first item.
        /// </summary>
        private AdcDataList m_adc_data = null;

        /// <summary>
        /// StartAdc moves IDLE to WAITING_FOR_TRIGGER, the sampling handler moves it to
        /// WAITING_FOR_DATA, the transmission handler to DATA_AVAILABLE, and StopAdc back to IDLE;
        /// each wait loop spins only while the state stays at its step.
        /// </summary>
        private enum AdcState { IDLE, WAITING_FOR_TRIGGER, WAITING_FOR_DATA, DATA_AVAILABLE };
        private AdcState m_adc_state = AdcState.IDLE;

        /// <summary>
        /// Earliest time the next cancel prompt may be raised; OnExecuteCancel and OnExportCancel
        /// share it, so a prompt from one also holds back the other for up to a second. The default
        /// DateTime.MinValue lets the first call through.
        /// </summary>
        private DateTime m_next_cancel_event = new DateTime();

        public NegativeTesterExecute() {
            m_tracer_msgs = new TracerMessageList();
            // The parsed view is built over the same message list that the tracer fills during
            // Execute.
            ParsedTraceMessages = new ParsedTracerMessageList(m_tracer_msgs, 50);
            m_adc_data = new AdcDataList();
            // Seconds the tester may run before Execute stops it.
            NegativeTesterTimeOut = 30;
            m_adc_state = AdcState.IDLE;
            NegativeTesterResult = brabevex.I2cApi.DotNet.NegativeTester.EResult.SUCCESS;
        }

        /// <summary>
        /// Null checks make a second call harmless, but a later Reset, Execute or Export would then
        /// hit the nulled fields.
        /// </summary>
        public void Dispose() {
            ParsedTraceMessages = null;
            if (m_tracer_msgs != null) {
                m_tracer_msgs.Dispose();
                m_tracer_msgs = null;
            }
            if (m_adc_data != null) {
                m_adc_data.Dispose();
                m_adc_data = null;
            }
        }

        //
        // Setup
        //

        public Board NegativeTester { private get; set; }
        public Board Tracer { private get; set; }
        public string TestName { private get; set; }
        public string SubTestName { private get; set; }

        // Files

        // Passed to the HTML files to create a back link to the report.

        public string ReportFileName { get; set; }

        public string NegativeTesterInFileName { get; set; }
        public string VhdFileName { get; set; }
        public string AdcDataFileName { get; set; }
        public string TraceDataFileName { get; set; }
        public string I2clFileName { get; set; }

        /// <summary>
        /// Each availability property is false when its name is unset or no file exists at that
        /// path, for example after an export deleted the file for lack of data.
        /// </summary>
        public bool VhdFileAvailable {
            get {
                if (VhdFileName == null) return false;
                return File.Exists(VhdFileName);
            }
        }

        public bool AdcDataFileAvailable {
            get {
                if (AdcDataFileName == null) return false;
                return File.Exists(AdcDataFileName);
            }
        }

        public bool TraceDataFileAvailable {
            get {
                if (TraceDataFileName == null) return false;
                return File.Exists(TraceDataFileName);
            }
        }

        public bool I2clFileAvailable {
            get {
                if (I2clFileName == null) return false;
                return File.Exists(I2clFileName);
            }
        }

        //
        // Other properties
        //

        public ParsedTracerMessageList ParsedTraceMessages { get; private set; }
        /// <summary>
        /// In seconds; read at the start of each Execute.
        /// </summary>
        public int NegativeTesterTimeOut { get; set; }
        /// <summary>
        /// Set by the completion handler and reset to SUCCESS at the start of each Execute, so it
        /// stays SUCCESS if no completion event arrives.
        /// </summary>
        public NegativeTester.EResult NegativeTesterResult { get; private set; }
        public NegativeTesterTestCase CurrentTestcase { get; set; }

        //
        // Events
        //

        public event EventHandler<CancelEventArgs> ExecuteCancel;
        /// <summary>
        /// Raised at most once a second during export, carrying progress percent and ETA; a handler
        /// sets Cancel to ask the running exporter to stop.
        /// </summary>
        public event EventHandler<TraceDataExportBase.StatusEventArgs> ExportCancel;

        //
        // ADC
        //

        // Begin sampling the ADC lines.
        private void StartAdc(uint master_bitrate, long? expected_execution_time_ns) {
            // Boards without an ADC skip sampling and the state stays IDLE, so the later waits
            // return at once and StopAdc does nothing.
            if (!Tracer.HardwareInfoOfOpenBoard.Adc) return;

            uint[] supported_sampling_rates = Tracer.HardwareInfoOfOpenBoard.AdcSamplingrate;

            // Choose the lowest sampling rate that takes at least 20 samples
            // per bit, or the highest one if none does.

            Tracer.Adc.SamplingRate = supported_sampling_rates[supported_sampling_rates.Length - 1];
            // uint.MaxValue means no bitrate was given, which keeps the last listed rate.
            // Otherwise the first listed rate with at least 20 samples per bit wins; for example,
            // 100,000 bit/s needs 2,000,000 samples/s.
            if (master_bitrate != uint.MaxValue) {
                foreach (uint sr in supported_sampling_rates) {
                    if (sr >= master_bitrate * 20) {
                        Tracer.Adc.SamplingRate = sr;
                        break;
                    }
                }
            }

            // Choose a sampling rate with a memory sufficient to sample the
            // expected execution time at least two times.

            if (expected_execution_time_ns != null) {
                // Keep raising the rate while the sample memory still covers twice the expected
                // run, with the window computed as depth / rate in ns. For example, a depth of
                // 1,000,000 at 10,000,000 samples/s gives 100,000,000 ns, enough for a 30 ms run
                // that needs 60 ms. The loop stops at the first faster rate whose window is too
                // short.
                foreach (uint sr in supported_sampling_rates) {
                    if (sr <= Tracer.Adc.SamplingRate) continue;
                    long adc_time = 1000000000L * Tracer.HardwareInfoOfOpenBoard.AdcSamplingDepth / sr;
                    if (adc_time < (expected_execution_time_ns * 2)) break;
                    Tracer.Adc.SamplingRate = sr;
                }
            }

            // Capture triggers on a start condition or an error only; the pre-trigger value of 20
            // is passed to the board as is.
            Tracer.Adc.PreTrigger = 20;
            Tracer.Adc.UseStartAsTrigger = true;
            Tracer.Adc.UseStopAsTrigger = false;
            Tracer.Adc.UseAckAsTrigger = false;
            Tracer.Adc.UseNackAsTrigger = false;
            Tracer.Adc.UseErrorAsTrigger = true;
            Tracer.Adc.UseTestpin1AsTrigger = false;
            Tracer.Adc.UseTestpin2AsTrigger = false;
            // Handlers are attached for each run and removed in StopAdc; removing a freshly built
            // delegate works because delegates to the same instance method compare equal.
            Tracer.Adc.SamplingCompletion += new EventHandler(AdcOnSamplingCompletion);
            Tracer.Adc.TransmissionCompletion += new EventHandler(AdcOnTransmissionCompletion);
            try {
                // If Start throws, the handlers are detached and the exception rethrown with the
                // state still IDLE, so StopAdc has nothing to undo.
                Tracer.Adc.Start();
            } catch {
                Tracer.Adc.SamplingCompletion -= new EventHandler(AdcOnSamplingCompletion);
                Tracer.Adc.TransmissionCompletion -= new EventHandler(AdcOnTransmissionCompletion);

                throw;
            }

            m_adc_state = AdcState.WAITING_FOR_TRIGGER;
        }

        /// <summary>
        /// Copies the board's samples into a new item as soon as sampling ends, then waits for the
        /// transmission to finish.
        /// </summary>
        private void AdcOnSamplingCompletion(object sender, EventArgs e) {
            AdcData ad = new AdcData();
            ((Adc)sender).TransferData(ad);
            m_adc_data.Add(ad);
            m_adc_state = AdcState.WAITING_FOR_DATA;
        }

        /// <summary>
        /// From here the last item in the list is complete, and StopAdc keeps it.
        /// </summary>
        private void AdcOnTransmissionCompletion(object sender, EventArgs e) {
            m_adc_state = AdcState.DATA_AVAILABLE;
        }

        // Wait until the ADC has reached its trigger.
        private void WaitForAdcTrigger() {
            // Bounded to 4 seconds; only the handlers change the state, while the loop keeps
            // calling the tracer's 1 ms WaitForData and ReceiveMessages.
            DateTime next_timeout = DateTime.Now.AddSeconds(4);
            while (m_adc_state == AdcState.WAITING_FOR_TRIGGER) {
                Tracer.WaitForData(TimeSpan.FromMilliseconds(1));
                Tracer.Tracer.ReceiveMessages();
                // Errors are not listened for, so without a timeout we
                // might never come out of here.
                if (DateTime.Now > next_timeout) break;
            }
        }

        // Wait until the ADC has delivered its data.
        private void WaitForAdcData() {
            // Same pattern as the trigger wait, but allowing 30 seconds for the data transfer.
            DateTime next_timeout = DateTime.Now.AddSeconds(30);
            while (m_adc_state == AdcState.WAITING_FOR_DATA) {
                Tracer.WaitForData(TimeSpan.FromMilliseconds(1));
                Tracer.Tracer.ReceiveMessages();
                // Errors are not listened for, so without a timeout we
                // might never come out of here.
                if (DateTime.Now > next_timeout) break;
            }
        }

        /// <summary>
        /// Try to stop the ADC measurement.
        /// 
        /// An ADC should not be read, while it is running. That's why this
        /// function should be called right before reading it.
        /// 
        /// This function must be also called to tidy up if an error occurs.
        /// </summary>
        private void StopAdc() {
            // Cancel only an acquisition still in progress; in DATA_AVAILABLE the data is complete
            // and only the handlers are detached.
            if (m_adc_state == AdcState.WAITING_FOR_TRIGGER ||
                m_adc_state == AdcState.WAITING_FOR_DATA) {
                Tracer.Adc.Cancel();
                // If the ADC was waiting for its data, remove the last data
                // item because we didn't wait till all data is ready.
                if (m_adc_state == AdcState.WAITING_FOR_DATA && m_adc_data.Count > 0)
                    m_adc_data.RemoveAt(m_adc_data.Count - 1);
            }
            // IDLE means StartAdc never attached handlers, so there is nothing to detach; this
            // also makes a second call after an error harmless.
            if (m_adc_state == AdcState.IDLE) return;

            Tracer.Adc.SamplingCompletion -= new EventHandler(AdcOnSamplingCompletion);
            Tracer.Adc.TransmissionCompletion -= new EventHandler(AdcOnTransmissionCompletion);
            m_adc_state = AdcState.IDLE;
        }

        //
        // Event handlers
        //

        private void NegativeTesterCompletion(object sender, brabevex.I2cApi.DotNet.NegativeTester.CompletionEventArgs e) {
            // Stores the tester's final result for Execute to map onto the test case result.
            NegativeTesterResult = e.Result;
        }

        //
        // Export
        //

        // Export the negative tester master file in SVG format.
        private void ExportNegativeTesterIn(NegativeTester.MessagesMaster msgs) {
            // An unset name disables this export; with a name but no master messages, as after a
            // slave run, any existing file at that path is deleted.
            if (NegativeTesterInFileName == null) return;

            if (msgs == null) {
                File.Delete(NegativeTesterInFileName);
            } else {
                NegativeTesterMasterMessages2Svg nm2svg = new NegativeTesterMasterMessages2Svg(NegativeTesterInFileName);
                // Close runs even when Export throws.
                try {
                    nm2svg.Export(msgs);
                } finally {
                    nm2svg.Close();
                }
            }
        }

        // Export the negative tester script in VHD format.
        private void ExportVhd(NegativeTester.MessagesMaster msgs) {
            if (VhdFileName == null) return;

            if (msgs == null) {
                File.Delete(VhdFileName);
            } else {
                // The whole VHD text is built in memory and written in one call, replacing any
                // earlier file.
                File.WriteAllText(VhdFileName, msgs.GetAsVhd());
            }
        }

        // One ADC data file per test
        private void ExportAdcData() {
            if (AdcDataFileName == null) return;

            if (m_adc_data.Count == 0) {
                // No data, no sense to create an empty file
                File.Delete(AdcDataFileName);
            } else {
                AdcData2Svg ad2svg = new AdcData2Svg(AdcDataFileName);
                try {
                    // Only the first ADC item is exported, together with the tracer's hardware
                    // info.
                    ad2svg.Export((AdcData)m_adc_data[0], Tracer.HardwareInfoOfOpenBoard);
                } finally {
                    ad2svg.Dispose();
                }
            }
        }

        private void ExportTraceDataStatusChanged(object sender, TraceDataExportBase.StatusEventArgs e) {
            // Passes throttled progress to ExportCancel; setting e.Cancel asks the HTML writer to
            // stop.
            if (OnExportCancel(e)) e.Cancel = true;
        }

        private void ExportTraceData() {
            if (TraceDataFileName == null) return;

            TraceData2Html trace2html;

            // Export trace data (one file per test)
            DorlenexMap dorlenex_map = new DorlenexMap();
            // Builds the value list over the parsed trace messages with a fresh map; the 50 is
            // passed through as is.
            DorlenexTraceValueList dorlenex_trace_list = new DorlenexTraceValueList(ParsedTraceMessages, dorlenex_map, Tracer.HardwareInfoOfOpenBoard, 50);

            trace2html = new TraceData2Html();
            trace2html.DorlenexTraceValueList = dorlenex_trace_list;

            // Times are written relative and without a footer, and the custom header below is
            // inserted after the body tag.
            trace2html.OutputAbsoluteTime = false;
            trace2html.OutputFooter = false;
            trace2html.CurrentTestcase = CurrentTestcase;

            trace2html.CascadingStyleSheet = new string[] {
                @"body { background-color: #506080; font-family:'Microsoft Sans Serif',sans-serif; font-size: 12px; font-style: normal; color: #000000; margin-top: 1px; margin-left: 1px; margin-right: 1px; margin-bottom: 1px; padding-top: 0px; padding-left: 0px; padding-right: 0px; text-align: left; }",

                @"*.odd {  }",
                @"*.even {  }",
                @"*.err {  }",
                @"p { text-align:right; }", // Date and time

                @"table { margin-left:1em; width:800px; }",
                @"table.data {  }",
                @"th { background-color:#e3e7f0; color:#000000; }",
                @"td { background-color:#f5f5f5; }",

                @"td.msg_num { text-align:right; vertical-align:top } /* Message number */",
                @"td.sub_msg { text-align:right; vertical-align:top } /* Submessage number */",
                @"td.status { text-align:center; vertical-align:top } /* Status flag */",
                @"td.start_stop { text-align:center; vertical-align:top } /* Start/Stop flag */",
                @"td.speed { text-align:center; vertical-align:top } /* Speed flag */",
                @"td.direction { text-align:center; vertical-align:top } /* Direction flag */",
                @"td.pec { text-align:center; vertical-align:top } /* PEC flag */",
                @"td.range { text-align:center; vertical-align:top } /* Range flag */",
                @"td.adr { white-space:nowrap; vertical-align:top } /* I2C Address */",
                @"td.time { white-space:nowrap; text-align:right; vertical-align:top } /* Time(s) */",
                @"td.data_length { text-align:right; vertical-align:top } /* Data length */",
                @"td.data { font-family:monospace; font-size:small; vertical-align:top } /* Data */",
                @"td.registers { vertical-align:top } /* Registers */",
                @"td.error_msg { vertical-align:top } /* Error message */",
                @"td.values { vertical-align:top } /* Values */",
                @"td.plugins { white-space:pre; font-family:monospace; font-size:small; vertical-align:top } /* PlugIns */",
            };

            System.Xml.XmlDocument xml_doc = new System.Xml.XmlDocument();
            // The header and breadcrumb markup is a string with TestName, SubTestName and
            // ReportFileName spliced in unescaped, so those values must be valid XML text or
            // LoadXml throws. The breadcrumb links to index.html and then to the report file.
            xml_doc.LoadXml(@"<div xmlns=""http://www.w3.org/1999/xhtml""><h1 style=""background-color:#f5f5f5; color:#000000; font-size: 16px; padding:2px;"">" + TestName + " (" + SubTestName + @")</h1><div style=""background-color:#e3e7f0; color:#000000; position:absolute; right:0px; margin: 3px 0 0 3px; padding: 1px;"" ><a href=""index.html"">Test Results</a> &gt; <a href=""" + ReportFileName + @""">" + TestName + "</a> &gt; " + SubTestName + @"</div><h2 style=""background-color:#f5f5f5; color:#000000; font-size: 14px; width:250px; padding:1px 1px 1px 10px;"">Trace Data</h2></div>");
            // FirstChild is the outer div of the markup above.
            trace2html.HtmlAfterBody = xml_doc.FirstChild;

            trace2html.StatusChanged += new EventHandler<TraceDataExportBase.StatusEventArgs>(ExportTraceDataStatusChanged);

            trace2html.Write(TraceDataFileName);
        }

        private void ExportI2clProgressChanged(object sender, TraceData2I2cl.ProgressEventArgs e) {
            // Converts the I2cl exporter's progress into the shared status args, so both exporters
            // go through the same throttled ExportCancel.
            TraceDataExportBase.StatusEventArgs se = new TraceDataExportBase.StatusEventArgs();
            se.Percent = e.Progress;
            se.ETA = e.ETA;

            if(OnExportCancel(se)) e.Cancel = true;
        }

        private void ExportI2cl() {
            // Writes the raw tracer messages together with every ADC item, unlike ExportAdcData,
            // which uses only the first.
            TraceData2I2cl t2i = new TraceData2I2cl();

            t2i.HardwareInfo = Tracer.HardwareInfoOfOpenBoard;
            t2i.TracerMessageList = m_tracer_msgs;
            t2i.AdcDataList = m_adc_data;
            t2i.ProgressChanged += new EventHandler<TraceData2I2cl.ProgressEventArgs>(ExportI2clProgressChanged);

            t2i.Write(I2clFileName);
        }

        /// <summary>
        /// Set all member variables to the initial values before executing a
        /// test case.
        /// </summary>
        public void Reset() {
            // Only the collected data is cleared; file names, timeout, boards and result keep
            // their values.
            m_tracer_msgs.Clear();
            m_adc_data.Clear();
        }

        /// <summary>
        /// Returns true only when a prompt was raised and its handler set Cancel. For example,
        /// calls at 0.0 s, 0.4 s and 1.0 s raise the event at 0.0 s and 1.0 s, while the call at
        /// 0.4 s returns false without asking.
        /// </summary>
        private bool OnExportCancel(TraceDataExportBase.StatusEventArgs e) {
            // Don't flood the GUI with our progress. Invoke ist max once per
            // second.
            if (DateTime.Now >= m_next_cancel_event)
                m_next_cancel_event = DateTime.Now.AddSeconds(1.0);
            else
                return false;

            if (ExportCancel != null) {
                ExportCancel(this, e);
                return e.Cancel;
            } else
                return false;
        }

        /// <summary>
        /// Export trace data and master and slave messages.
        /// 
        /// All data must be cleared before with Reset().
        /// </summary>
        public void Export() {
            // Runs master SVG, VHD, trace HTML, ADC SVG, then I2cl; an exception in one step skips
            // the later ones.
            ExportNegativeTesterIn(m_neg_master_msgs);
            ExportVhd(m_neg_master_msgs);
            ExportTraceData();
            ExportAdcData();
            ExportI2cl();
        }

        // ExecuteCancel
        // Return true to cancel execution.
        private bool OnExecuteCancel() {
            // Don't flood the GUI with our progress. Invoke ist max once per
            // second.
            if (DateTime.Now >= m_next_cancel_event)
                m_next_cancel_event = DateTime.Now.AddSeconds(1.0);
            else
                return false;

            // A throttled call and a missing subscriber both mean keep running.
            if (ExecuteCancel != null) {
                CancelEventArgs e = new CancelEventArgs();
                ExecuteCancel(this, e);
                return e.Cancel;
            } else
                return false;
        }

        /// <summary>
        /// Execute negative tester messages as master.
        /// 
        /// If the master_bitrate parameter is not given (SoftMaster class)
        /// let maximum sampling rate be used.
        /// </summary>
        /// <param name="neg_msgs">Negative tester messages</param>
        /// <param name="master_bitrate">Master bitrate: The ADCs sampling rate is a multiple of the master bitrate</param>
        public void Execute(NegativeTester.MessagesMaster neg_msgs, uint master_bitrate) {
            // Which of the two fields is set decides what Export writes for this run.
            m_neg_master_msgs = neg_msgs;
            m_neg_slave_msgs = null;
            // The tracer appends to the owned list until it is disabled after the drain loop.
            Tracer.Tracer.TracerMsgList = m_tracer_msgs;
            Tracer.Tracer.Enabled = true;

            NegativeTester.NegativeTester.Completion += new EventHandler<brabevex.I2cApi.DotNet.NegativeTester.CompletionEventArgs>(NegativeTesterCompletion);
            NegativeTesterResult = brabevex.I2cApi.DotNet.NegativeTester.EResult.SUCCESS;

            long? expected_execution_time_ns = null;
            // The expected time is known only for a single pass: each level's time is converted
            // from ticks to ns and summed, so levels of 5,000 ns and 10,000 ns give 15,000 ns.
            // With more loops it stays null and StartAdc keeps the bitrate-based rate.
            if (neg_msgs.loop_cnt == 1) {
                expected_execution_time_ns = neg_msgs.levels.Cast<NegativeTester.LevelsMaster>().Sum(p => (long)(brabevex.I2cApi.DotNet.NegativeTester.ConvertTicksToNanoseconds(p.time)));
            }

            try {
                StartAdc(master_bitrate, expected_execution_time_ns);
                DateTime test_timeout;
                try {
                    // The timeout counts from just before the tester starts, after the ADC setup.
                    test_timeout = DateTime.Now.AddSeconds(NegativeTesterTimeOut);
                    NegativeTester.NegativeTester.StartMaster(neg_msgs);
                    // Polls every 100 ms, receiving trace messages along the way; on timeout or
                    // cancel it stops the tester with false and leaves the loop at once.
                    while (NegativeTester.NegativeTester.IsRunning) {
                        Tracer.WaitForData(TimeSpan.FromMilliseconds(100));
                        Tracer.Tracer.ReceiveMessages();
                        if (DateTime.Now > test_timeout || OnExecuteCancel()) {
                            NegativeTester.NegativeTester.Stop(false);
                            break;
                        }
                    }

                    // The ADC waits run even after a timeout or cancel; each is bounded, so an ADC
                    // that never triggers adds at most 4 seconds.
                    WaitForAdcTrigger();
                    WaitForAdcData();
                    StopAdc();
                } catch {
                    // A second failure inside StopAdc is swallowed so the original exception is
                    // the one rethrown.
                    try{
                        StopAdc();
                    } catch {
                    }
                    throw;
                }

                // We must wait a little bit to receive all trace data.
                test_timeout = DateTime.Now.AddMilliseconds(100);
                // Keeps receiving trace messages for about 100 ms after the ADC is stopped.
                do {
                    Tracer.WaitForData(TimeSpan.FromMilliseconds(1));
                    Tracer.Tracer.ReceiveMessages();
                } while (DateTime.Now < test_timeout);
                Tracer.Tracer.Enabled = false;
            } catch {
                // Cleanup ignores its own errors so the first exception reaches the caller; the
                // completion handler is detached on this path too.
                try {
                    Tracer.Tracer.Enabled = false;
                } catch {
                }
                try {
                    NegativeTester.NegativeTester.Completion -= new EventHandler<brabevex.I2cApi.DotNet.NegativeTester.CompletionEventArgs>(NegativeTesterCompletion);
                } catch {
                }

                throw;
            }

            NegativeTester.NegativeTester.Completion -= new EventHandler<brabevex.I2cApi.DotNet.NegativeTester.CompletionEventArgs>(NegativeTesterCompletion);

            // ERROR and ABORTED both count as Failed; any other result leaves
            // CurrentTestcase.TestResult unchanged.
            switch (NegativeTesterResult) {
                case brabevex.I2cApi.DotNet.NegativeTester.EResult.SUCCESS:
                    CurrentTestcase.TestResult = NegativeTesterTestCase.Result.Success;
                    break;
                case brabevex.I2cApi.DotNet.NegativeTester.EResult.ERROR:
                    CurrentTestcase.TestResult = NegativeTesterTestCase.Result.Failed;
                    break;
                case brabevex.I2cApi.DotNet.NegativeTester.EResult.ABORTED:
                    CurrentTestcase.TestResult = NegativeTesterTestCase.Result.Failed;
                    break;
            }
        }

        /// <summary>
        /// Execute negative tester messages as slave.
        /// </summary>
        /// <param name="neg_msgs">Negative tester messages</param>
        public void Execute(NegativeTester.MessagesSlave neg_msgs) {
            // Mirrors the master run, but records no test result and uses fixed ADC parameters.
            m_neg_master_msgs = null;
            m_neg_slave_msgs = neg_msgs;
            Tracer.Tracer.TracerMsgList = m_tracer_msgs;
            Tracer.Tracer.Enabled = true;

            NegativeTester.NegativeTester.Completion += new EventHandler<brabevex.I2cApi.DotNet.NegativeTester.CompletionEventArgs>(NegativeTesterCompletion);
            NegativeTesterResult = brabevex.I2cApi.DotNet.NegativeTester.EResult.SUCCESS;

            try {
                // The rate is chosen as for a 400,000 bit/s bus, at least 8,000,000 samples/s if
                // listed. With no expected duration, the memory-based raise is skipped.
                StartAdc(400000, null);
                DateTime test_timeout;
                try {
                    test_timeout = DateTime.Now.AddSeconds(NegativeTesterTimeOut);
                    NegativeTester.NegativeTester.StartSlave(neg_msgs);
                    while (NegativeTester.NegativeTester.IsRunning) {
                        // Waits on the tester board in 1 ms slices instead of on the tracer in 100
                        // ms slices.
                        NegativeTester.WaitForData(TimeSpan.FromMilliseconds(1));
                        Tracer.Tracer.ReceiveMessages();
                        if (DateTime.Now > test_timeout || OnExecuteCancel()) {
                            NegativeTester.NegativeTester.Stop(false);
                            break;
                        }
                    }

                    WaitForAdcTrigger();
                    WaitForAdcData();
                    StopAdc();
                } catch {
                    try{
                        StopAdc();
                    } catch {                   
                    }
                    throw;
                }

                // We must wait a little bit to receive all trace data.
                test_timeout = DateTime.Now.AddMilliseconds(100);
                do {
                    Tracer.WaitForData(TimeSpan.FromMilliseconds(1));
                    Tracer.Tracer.ReceiveMessages();
                } while (DateTime.Now < test_timeout);
                Tracer.Tracer.Enabled = false;
            } catch {
                try {
                    Tracer.Tracer.Enabled = false;
                } catch {
                }

                try {
                    NegativeTester.NegativeTester.Completion -= new EventHandler<brabevex.I2cApi.DotNet.NegativeTester.CompletionEventArgs>(NegativeTesterCompletion);
                } catch {
                }

                throw;
            }

            NegativeTester.NegativeTester.Completion -= new EventHandler<brabevex.I2cApi.DotNet.NegativeTester.CompletionEventArgs>(NegativeTesterCompletion);
        }

        /// <summary>
        /// Runs only when the tracer reports SDA held low; any other bus state returns without
        /// touching the tester.
        /// </summary>
        public void FreeStuckedI2cBus() {
            if (Tracer.I2cBusState != Board.I2cBusStates.I2C_BUS_STATE_SDA_LOW) return;

            // Eight stop conditions at 10,000 bit/s with clock stretching ignored, then drive_sda
            // is cleared on every level of the sequence.
            NegativeTesterMaster nm = new NegativeTesterMaster();
            nm.IgnoreStretching = true;
            nm.Bitrate = 10000;
            for(int i = 0; i < 8; i++) nm.SendStop();
            NegativeTester.MessagesMaster neg_master_msgs = nm.GetMessages();
            foreach (NegativeTester.LevelsMaster l in neg_master_msgs.levels)
                l.drive_sda = false;

            // Bounded to 2 seconds, after which Stop(true) ends the sequence; no tracing, ADC or
            // completion handler is set up here.
            DateTime timeout = DateTime.Now.AddSeconds(2);

            NegativeTester.NegativeTester.StartMaster(neg_master_msgs);
            while (NegativeTester.NegativeTester.IsRunning) {
                NegativeTester.WaitForData(TimeSpan.FromMilliseconds(100));
                if (DateTime.Now > timeout) {
                    NegativeTester.NegativeTester.Stop(true);
                    break;
                }
            }
        }
    }
}

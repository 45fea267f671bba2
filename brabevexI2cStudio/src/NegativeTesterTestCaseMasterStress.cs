/*
 * Runs a stress test in which the negative tester, acting as I2C master, repeats one message to
 * the configured slave for a set number of seconds, once for the transmit direction and once for
 * the receive direction, each only if enabled. CreateExecute walks the two directions. For each
 * one, CreateMessage builds the message and sets a loop count that fills the test period, and
 * ExecuteOneTest runs it on the boards. ExecuteOneTest then checks the tracer's parsed messages
 * against that loop count and writes one row to the HTML report. The m_neg_master and m_tx_data
 * fields carry each direction's message from CreateMessage to the matrix line and the run.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// This class implements a negative tester test for a master that transfers one I2C message
    /// again and again for the specified time period: the message is looped as often as fits.
    /// </summary>
    internal class NegativeTesterTestCaseMasterStress : NegativeTesterTestCase
    {
        /// <summary>
        /// Bounds and default of the test period in seconds, enforced by the Time setter and used
        /// when the stored configuration has no "time" value.
        /// </summary>
        private const int TIME_MIN = 1;
        private const int TIME_MAX = 3600;
        private const int TIME_DEFAULT = 10;

        /// <summary>
        /// Test period in seconds
        /// </summary>
        private int m_time;

        /// <summary>
        /// Both boards are null in an instance made by the parameterless constructor, which can
        /// hold settings but cannot run tests.
        /// </summary>
        private readonly Board m_negative_tester;
        private readonly Board m_tracer;

        /// <summary>
        /// Checks each board's hardware info before storing it, so a runnable test case always has
        /// a negative tester and a tracer-capable board; otherwise ArgumentException is thrown.
        /// </summary>
        public NegativeTesterTestCaseMasterStress(Board negative_tester, Board tracer)
        {
            if (!negative_tester.HardwareInfoOfOpenBoard.NegativeTester)
            {
                throw new ArgumentException("The I2C interface is not a negative tester.");
            }
            m_negative_tester = negative_tester;

            if (!tracer.HardwareInfoOfOpenBoard.Tracer)
            {
                throw new ArgumentException("This I2C interface has no tracer support.");
            }
            m_tracer = tracer;

            Init();
        }

        public NegativeTesterTestCaseMasterStress()
        {
            m_negative_tester = null;
            m_tracer = null;

            Init();
        }

        public override NegativeTesterValues Configuration { get; set; }

        public override string ReportFileName { get; set; }

        public override string TestName
        {
            get { return "Master Stress"; }
        }

        public override string UserDefinedName { get; set; }

        /// <summary>
        /// For example, the default period gives "Time: 10 s".
        /// </summary>
        public override string GetParameterText()
        {
            return "Time: " + m_time + " s";
        }

        /// <summary>
        /// Test period in seconds, 1 to 3600
        /// </summary>
        public int Time
        {
            get { return m_time; }
            // Clamps instead of rejecting: 0 becomes 1 and 5000 becomes 3600.
            set { m_time = Math.Min(Math.Max(value, TIME_MIN), TIME_MAX); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ConfigurationStorage ConfigStorage
        {
            get
            {
                ConfigurationStorage st = base.ConfigStorage;
                // The period is saved alongside the base class's values under the key "time".
                st.Values["time"] = Time;
                return st;
            }
            set
            {
                base.ConfigStorage = value;
                // A storage without "time" gives 10; any stored value still passes through the
                // clamping setter.
                Time = value.GetValueWithDefault<int>("time", TIME_DEFAULT);
            }
        }

        public override object Clone(NegativeTesterTestCase dst)
        {
            // A dst of another NegativeTesterTestCase subclass makes this cast throw
            // InvalidCastException.
            NegativeTesterTestCaseMasterStress dst_ = (dst != null) ? (NegativeTesterTestCaseMasterStress)dst : new NegativeTesterTestCaseMasterStress();

            dst_ = (NegativeTesterTestCaseMasterStress)base.Clone(dst_);
            // Time is copied through its setter, and Configuration gets the value returned by
            // Configuration.Clone().
            dst_.Time = Time;
            dst_.Configuration = (NegativeTesterValues)Configuration.Clone();
            return dst_;
        }

        /// <summary>
        /// One test a direction
        /// </summary>
        public override int NumberOfTests
        {
            // Counts the enabled directions, 0 to 2; with both enabled it is 2, the total passed
            // to the progress update in CreateExecute.
            get { return (Configuration.MasterTransmitterEnabled ? 1 : 0) + (Configuration.MasterReceiverEnabled ? 1 : 0); }
        }

        public override NegativeTesterTestCase CreateTestCase(Board negative_tester, Board tracer)
        {
            // The new instance gets the boards first, and Clone then copies this instance's
            // settings into it.
            NegativeTesterTestCaseMasterStress result = new NegativeTesterTestCaseMasterStress(negative_tester, tracer);
            Clone(result);
            return result;
        }

        public override NegativeTesterTestCase CreateTestCase()
        {
            // Returns a fresh instance with default settings, not a copy of this one.
            return new NegativeTesterTestCaseMasterStress();
        }

        public override NegativeTesterTestCase.Result CreateExecute(bool execute_tests)
        {
            NegativeTesterTestCase.Result result = NegativeTesterTestCase.Result.Success;
            NegativeTesterExportResult export = null;
            CheckSetMasterData();
            m_execute_tests = execute_tests;

            if (execute_tests)
            {
                // A report is opened only for real runs, so export stays null when only creating;
                // ExportConfiguration returns early on null, and ExecuteOneTest returns before
                // touching export.
                export = new NegativeTesterExportResult(Path.Combine(Configuration.ReportDirectory, ReportFileName + ".html"));
            }

            try
            {
                ExportConfiguration(export);

                using (NegativeTesterExecute execute = new NegativeTesterExecute())
                {
                    execute.NegativeTester = m_negative_tester;
                    execute.Tracer = m_tracer;
                    // the loop runs for the test period
                    execute.NegativeTesterTimeOut = m_time + 30;

                    // One master object is built per run and reused by CreateMessage for both
                    // directions.
                    m_neg_master = new NegativeTesterMaster();
                    InitiateMaster();

                    CurrentCreateProgress = 0;
                    m_number_created_testcases = 0;

                    // Transmit runs before receive; a disabled direction is skipped and not
                    // counted.
                    foreach (bool tx in new bool[] { true, false })
                    {
                        if (!(tx ? Configuration.MasterTransmitterEnabled : Configuration.MasterReceiverEnabled))
                        {
                            continue;
                        }
                        m_number_created_testcases++;
                        SetMessageProgressValue(m_number_created_testcases, 1, NumberOfTests, 1);

                        CreateMessage(tx);
                        // Passes the message length (transmit bytes or receive length) and, for
                        // receive, the number of address pointer bytes; a false return ends the
                        // loop without running the remaining direction.
                        if (!AddMatrixLine(tx ? m_tx_data.Count : (int)Configuration.MasterReceiverLength, tx, tx ? 0 : Configuration.MasterReceiverAddressPointerData.Count, m_execute_tests))
                        {
                            break;
                        }

                        NegativeTesterTestCase.Result test_result = ExecuteOneTest(execute, export, tx);
                        // The overall result keeps the latest non-success result, so a Failed
                        // transmit test followed by a successful receive test still reports
                        // Failed.
                        if (test_result != NegativeTesterTestCase.Result.Success)
                        {
                            result = test_result;
                        }
                        if (test_result == NegativeTesterTestCase.Result.Canceled)
                        {
                            break;
                        }
                    }

                    CurrentCreateProgress = 2;
                    OnTestcaseCreateUpdate(execute_tests);
                }

                // The result table is ended only when no exception occurred, but the report is
                // closed in every case by the finally block.
                if (export != null)
                {
                    export.EndResultTable();
                }
            }
            finally
            {
                if (export != null)
                {
                    export.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Builds the message of one direction and loops it as often as the test period takes.
        /// </summary>
        private void CreateMessage(bool tx)
        {
            // Resets the master before each direction so the previous direction's message and loop
            // count are not carried over.
            m_neg_master.Clear();
            m_neg_master.LoopCount = 1;

            if (tx)
            {
                // The address pointer bytes go in front of the data, so both are sent in a single
                // write.
                byte[] tx_data = Configuration.MasterTransmitterAddressPointerData.Concat(Configuration.MasterTransmitterData).ToArray();
                if (Configuration.HighSpeedEnabled)
                {
                    m_neg_master.SendTransmitterHighSpeed(Configuration.Address, tx_data);
                }
                else
                {
                    m_neg_master.SendTransmitter(Configuration.Address, tx_data);
                }
                // Remembered so that AddMatrixLine in CreateExecute can use the byte count of the
                // message that was actually sent.
                m_tx_data.ByteArray = tx_data;
            }
            else if (Configuration.MasterReceiverAddressPointerData.Count == 0)
            {
                if (Configuration.HighSpeedEnabled)
                {
                    m_neg_master.SendReceiverHighSpeed(Configuration.Address, Configuration.MasterReceiverLength);
                }
                else
                {
                    m_neg_master.SendReceiver(Configuration.Address, Configuration.MasterReceiverLength);
                }
            }
            else
            {
                if (Configuration.HighSpeedEnabled)
                {
                    m_neg_master.SendTransmitterReceiverHighSpeed(Configuration.Address, Configuration.MasterReceiverAddressPointerData, Configuration.MasterReceiverLength);
                }
                else
                {
                    m_neg_master.SendTransmitterReceiver(Configuration.Address, Configuration.MasterReceiverAddressPointerData, Configuration.MasterReceiverLength);
                }
                // For a combined read, only the pointer bytes are written, so m_tx_data holds just
                // those bytes.
                m_tx_data = (ArrayListByte)Configuration.MasterReceiverAddressPointerData.Clone();
            }

            // test period / duration of one message
            ulong ticks = 0;
            // Adds up the timing of every bus level of one message to get its duration in ticks.
            foreach (NegativeTester.LevelsMaster level in m_neg_master.GetMessages().levels)
            {
                ticks += level.time;
            }
            // Multiplying by NegativeTester.TIMEBASE turns seconds into ticks. For a message
            // lasting TIMEBASE/500 ticks and a 10 s period, loops = 10 * TIMEBASE / (TIMEBASE/500)
            // = 5000. Max(ticks, 1) prevents division by zero.
            ulong loops = (ulong)m_time * NegativeTester.TIMEBASE / Math.Max(ticks, 1UL);
            // A message longer than the period still runs once, and more than 65535 loops are
            // capped, which can make the run shorter than the period.
            m_neg_master.LoopCount = (ushort)Math.Min(Math.Max(loops, 1UL), ushort.MaxValue);
        }

        private string GetFileName(string kind, bool tx, string extension)
        {
            // For example, ReportFileName "master_stress", kind "in", transmit and "svgz" give
            // "master_stress_in_tx.svgz".
            return String.Format("{0}_{1}_{2}.{3}", ReportFileName, kind, tx ? "tx" : "rx", extension);
        }

        /// <summary>
        /// Every loop must show up as a complete message (with a master code before it in
        /// high-speed mode, and the address pointer write before a combined read).
        /// </summary>
        private string CheckTraceData(ParsedTracerMessageList parsed_msgs, bool tx, int loops)
        {
            // Counts the trace messages per loop: a combined or ten-bit-address read adds one
            // message, and high speed adds the master code. A high-speed read with a pointer
            // therefore has per_loop = 3.
            int per_loop = 1;
            if (!tx && (Configuration.MasterReceiverAddressPointerData.Count > 0 || Configuration.Address.IsTenBitAddress))
            {
                per_loop++;
            }
            if (Configuration.HighSpeedEnabled)
            {
                per_loop++;
            }

            int messages = 0;
            for (int i = 0; i < parsed_msgs.Count; i++)
            {
                // Checks stop at the first message in error and report its index.
                ParsedTraceDataError error_message = parsed_msgs[i] as ParsedTraceDataError;
                if (error_message != null)
                {
                    return String.Format("Message {0}: Error: {1}", i, error_message.error_type);
                }

                ParsedTraceData trace_data = (ParsedTraceData)parsed_msgs[i];
                if (!trace_data.start_cond)
                {
                    return String.Format("Message {0}: START condition missing", i);
                }
                // A message without an address is taken as the high-speed master code and is
                // neither checked further nor counted.
                if (trace_data.i2c_address_status == ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NOT_AVAILABLE)
                {
                    // high-speed master code
                    continue;
                }
                if (trace_data.i2c_address_status != ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_OK || trace_data.i2c_address != Configuration.Address)
                {
                    return String.Format("Message {0}: I2C Address: {1}", i, trace_data.i2c_address_status);
                }
                if (trace_data.nack_pos.Count != 0)
                {
                    return String.Format("Message {0}: Data NACK at position: {1}", i, trace_data.nack_pos[0]);
                }
                messages++;
            }

            // Master codes were not counted, so high-speed mode subtracts one per loop. For 100
            // loops of a high-speed read with a pointer, expected = 100 * (3 - 1) = 200.
            int expected = loops * (Configuration.HighSpeedEnabled ? per_loop - 1 : per_loop);
            if (messages != expected)
            {
                return String.Format("Number of I2C messages: {0} of {1}", messages, expected);
            }
            return null;
        }

        public NegativeTesterTestCase.Result ExecuteOneTest(NegativeTesterExecute execute, NegativeTesterExportResult export, bool tx)
        {
            NegativeTesterTestCase.Result result = NegativeTesterTestCase.Result.Success;

            // Create-only runs end here, before the hardware or the (null) export is used.
            if (!m_execute_tests) return NegativeTesterTestCase.Result.Success;

            // This is the loop count CreateMessage computed for this direction.
            int loops = m_neg_master.LoopCount;

            execute.TestName = TestName;
            execute.SubTestName = String.Format("{0}: {1} messages", tx ? "TX" : "RX", loops);
            execute.ReportFileName = ReportFileName + ".html";
            // All output files are written to the report directory, while the report rows link to
            // bare names relative to the HTML report in that same directory.
            execute.NegativeTesterInFileName = Path.Combine(Configuration.ReportDirectory, GetFileName("in", tx, "svgz"));
            execute.VhdFileName = Path.Combine(Configuration.ReportDirectory, GetFileName("vhdl", tx, "vhd"));
            execute.TraceDataFileName = Path.Combine(Configuration.ReportDirectory, GetFileName("tracer", tx, "html"));
            execute.AdcDataFileName = Path.Combine(Configuration.ReportDirectory, GetFileName("adc", tx, "svgz"));
            execute.I2clFileName = Path.Combine(Configuration.ReportDirectory, GetFileName("tracer_adc", tx, "i2cl"));

            execute.CurrentTestcase = this;
            // Reset comes before Execute, and Export after it, so that the files and parsed
            // messages belong to this direction only.
            execute.Reset();
            execute.Execute(m_neg_master.GetMessages(), m_neg_master.Bitrate);
            execute.Export();

            // The bus state is read right after the run, before the bus is freed further down.
            Board.I2cBusStates bus_state = m_tracer.I2cBusState;

            string result_string = CheckTraceData(execute.ParsedTraceMessages, tx, loops);

            if (result_string == null)
            {
                // Only the first failing check is reported: trace contents first, then bus state
                // (NORMAL and UNKNOWN pass), then the tester's own result.
                if (bus_state != Board.I2cBusStates.I2C_BUS_STATE_NORMAL &&
                    bus_state != Board.I2cBusStates.I2C_BUS_STATE_UNKNOWN)
                {
                    result_string = String.Format("Bus State: {0}", bus_state);
                }
            }

            if (result_string == null)
            {
                switch (execute.NegativeTesterResult)
                {
                    case NegativeTester.EResult.ARBITRATION_LOST:
                        result_string = "Arbitration lost";
                        break;

                    case NegativeTester.EResult.ERROR:
                        result_string = "NACK";
                        break;

                    case NegativeTester.EResult.ABORTED:
                        result_string = "Aborted";
                        break;
                }
            }

            if (result_string != null)
            {
                result = NegativeTesterTestCase.Result.Failed;
            }

            // Writes eight cells, matching the eight columns opened in ExportConfiguration.
            export.StartRow();
            export.WriteTableItemText(tx ? "TX" : "RX");
            export.WriteTableItemText(loops.ToString());
            export.WriteTableItemUrl(null, GetFileName("in", tx, "svgz"));
            WriteTableItemFile(export, execute.VhdFileAvailable, GetFileName("vhdl", tx, "vhd"));
            WriteTableItemFile(export, execute.TraceDataFileAvailable, GetFileName("tracer", tx, "html"));
            WriteTableItemFile(export, execute.AdcDataFileAvailable, GetFileName("adc", tx, "svgz"));
            WriteTableItemFile(export, execute.I2clFileAvailable, GetFileName("tracer_adc", tx, "i2cl"));
            export.WriteTableItemResult(result_string);
            export.EndRow();

            // Frees the bus after every test, whatever the result, before the next direction runs.
            execute.FreeStuckedI2cBus();

            // A true return from OnStatusChanged is treated as a cancel; it adds a row to the
            // report and ends the run through CreateExecute's loop.
            if (OnStatusChanged())
            {
                export.StartRow();
                // Seven empty cells plus the result cell keep the eight-column layout.
                for (int i = 0; i < 7; i++)
                {
                    export.WriteTableItemText("");
                }
                export.WriteTableItemResult("Canceled");
                export.EndRow();

                return NegativeTesterTestCase.Result.Canceled;
            }

            return result;
        }

        /// <summary>
        /// Writes a link when the run produced the file, otherwise "N/A".
        /// </summary>
        private static void WriteTableItemFile(NegativeTesterExportResult export, bool available, string file_name)
        {
            if (available)
            {
                export.WriteTableItemUrl(null, file_name);
            }
            else
            {
                export.WriteTableItemText("N/A");
            }
        }

        private void ExportConfiguration(NegativeTesterExportResult export)
        {
            if (export == null)
            {
                return;
            }

            export.WriteHeadline(UserDefinedName, 1);
            export.WriteNavigationUrl(new string[] { "Test Results", TestName }, new string[] { "index.html" });
            export.WriteHeadline("Test Type: " + TestName, 2);
            export.WriteHeadline("Setup", 2);

            export.StartConfigTable("Test Configuration");
            export.WriteConfigTableItem("I2C Address (Tested Slave)", Configuration.Address.ToString());
            export.WriteConfigTableItem("Bitrate", Configuration.Clock.ToString("#,#") + " Hz");
            if (Configuration.HighSpeedEnabled)
            {
                export.WriteConfigTableItem("Bitrate (HS)", Configuration.ClockHighSpeed.ToString("#,#") + " Hz");
            }
            export.WriteConfigTableItem("Time", m_time + " s");
            if (Configuration.IgnoreStretching)
            {
                export.WriteConfigTableItem("Ignore Stretching", "Enabled");
            }
            // A false EndArbLost is reported as arbitration loss being ignored.
            if (Configuration.EndArbLost == false)
            {
                export.WriteConfigTableItem("Ignore Arbitration lost", "Enabled");
            }
            // The stored value goes through int to NegativeTester.ENackBehaviour, so the report
            // shows the enum's name.
            export.WriteConfigTableItem("NACK Behaviour", String.Format("{0}", (NegativeTester.ENackBehaviour)(int)Configuration.NackBehaviour));
            export.EndConfigTable();

            export.WriteHeadline("Results", 2);
            // These column headers fix the cell count of every row that ExecuteOneTest writes.
            export.StartResultTable(new string[] { "Direction", "Messages", "Input Pattern (SVG)", "VHDL Stimuli (VHD)",
                "Trace Data (HTML)", "ADC Data (SVG)", "Trace/ADC Data (I2CL)", "Result" });
        }

        /// <summary>
        /// Called by both constructors and sets this class's defaults before base.Init runs.
        /// </summary>
        protected override void Init()
        {
            ReportFileName = "master_stress";
            m_time = TIME_DEFAULT;
            m_config_bitrate_available = true;
            m_config_arbitration_available = true;

            base.Init();
        }
    }
}

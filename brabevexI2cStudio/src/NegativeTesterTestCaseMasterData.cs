/*
 * Runs a negative-tester test that sweeps the length of I2C master transfers from Start to Stop
 * bytes in steps of Step, in a write direction, a read direction or both. For each length,
 * CreateExecute builds a message with CreateTransmitterMessage or CreateReceiverMessage into
 * m_neg_master. ExecuteOneTest then runs it on the negative-tester board while the tracer board
 * records the bus, checks the parsed trace against the expected address, START/STOP, NACKs and
 * data, and writes one row to an HTML report. When execute_tests is false, only the messages and
 * matrix lines are produced and no report is written. Template instances from the parameterless
 * constructor carry settings; CreateTestCase copies them into an instance bound to both boards,
 * and those boards are what execution and ExportConfiguration read.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Test case whose parameter is the number of data bytes per master transfer; the sweep bounds
    /// are clamped setters and persist through ConfigStorage.
    /// </summary>
    class NegativeTesterTestCaseMasterData : NegativeTesterTestCase
    {
        /// <summary>
        /// Checks each board's hardware capabilities before storing it, so a board without
        /// negative-tester or tracer support raises ArgumentException and no instance is produced.
        /// Init runs last and resets the sweep to its minimum and the report name to its default.
        /// </summary>
        public NegativeTesterTestCaseMasterData(Board negative_tester, Board tracer)
        {
            if (negative_tester.HardwareInfoOfOpenBoard.NegativeTester == false)
            {
                throw new ArgumentException("The I2C interface is not a negative tester.");
            }
            m_negative_tester = negative_tester;

            if (tracer.HardwareInfoOfOpenBoard.Tracer == false)
            {
                throw new ArgumentException("This I2C interface has no tracer support.");
            }
            m_tracer = tracer;

            Init();
        }

        /// <summary>
        /// Builds an instance with no boards, used as a settings template by ConfigMinValue,
        /// ConfigMaxValue, Clone and CreateTestCase(). Such an instance can hold and copy settings,
        /// but running tests on it would read the null board fields.
        /// </summary>
        public NegativeTesterTestCaseMasterData()
        {
            m_negative_tester = null;
            m_tracer = null;

            Init();
        }

        /// <summary>
        /// Shared test settings read by NumberOfTests, CreateExecute, ExecuteOneTest and the
        /// message builders. Clone deep-copies it with Configuration.Clone(), so it must be set
        /// before Clone is called.
        /// </summary>
        public override NegativeTesterValues Configuration
        {
            get;
            set;
        }

        /// <summary>
        /// Base name for the HTML report and for every per-test artifact file; Init sets it to
        /// "master_data".
        /// </summary>
        public override string ReportFileName
        {
            get;
            set;
        }

        public override string TestName
        {
            get
            {
                return "Master Data";
            }
        }

        /// <summary>
        /// Builds a three-line summary of the sweep; for Start 1, Stop 5 and Step 2 it gives
        /// "Start: 1 Bytes", "Stop: 5 Bytes" and "Step: 2 Bytes" separated by CRLF.
        /// </summary>
        public override string GetParameterText()
        {
            return "Start: " + m_start + " Bytes" +
                "\r\nStop: " + m_stop + " Bytes" +
                "\r\nStep: " + m_step + " Bytes";
        }

        /// <summary>
        /// The object initializer writes the fields directly after the constructor's Init, so the
        /// returned template holds the minimum bounds without going through the clamping setters.
        /// </summary>
        public override NegativeTesterTestCase ConfigMinValue
        {
            get
            {
                return new NegativeTesterTestCaseMasterData() { m_start = START_MIN, m_stop = STOP_MIN, m_step = STEP_MIN };
            }
        }

        /// <summary>
        /// Same pattern as ConfigMinValue, holding the maximum bounds for each of the three sweep
        /// values.
        /// </summary>
        public override NegativeTesterTestCase ConfigMaxValue
        {
            get
            {
                return new NegativeTesterTestCaseMasterData() { m_start = START_MAX, m_stop = STOP_MAX, m_step = STEP_MAX };
            }
        }

        public override String UserDefinedName
        {
            get;
            set;
        }

        const int START_MIN = 1;
        const int START_MAX = int.MaxValue;
        const int START_DEFAULT = 1;
        int m_start;
        /// <summary>
        /// Clamps the first length to at least 1; for example, 0 or -5 is stored as 1. Because the
        /// upper bound is int.MaxValue, only the lower clamp can change a value. Start and Stop are
        /// clamped independently, and if Start ends up above Stop the sweep loop runs no
        /// iterations.
        /// </summary>
        public int Start
        {
            get
            {
                return m_start;
            }
            set
            {
                m_start = value;
                if (m_start < START_MIN)
                {
                    m_start = START_MIN;
                }
                if (m_start > START_MAX)
                {
                    m_start = START_MAX;
                }
            }
        }

        const int STOP_MIN = 1;
        const int STOP_MAX = int.MaxValue;
        const int STOP_DEFAULT = 1;
        int m_stop;
        /// <summary>
        /// Last length of the sweep, clamped the same way as Start, so 0 or a negative value
        /// becomes 1.
        /// </summary>
        public int Stop
        {
            get
            {
                return m_stop;
            }
            set
            {
                m_stop = value;
                if (m_stop < STOP_MIN)
                {
                    m_stop = STOP_MIN;
                }
                if (m_stop > STOP_MAX)
                {
                    m_stop = STOP_MAX;
                }
            }
        }

        const int STEP_MIN = 1;
        const int STEP_MAX = int.MaxValue;
        const int STEP_DEFAULT = 1;
        int m_step;
        /// <summary>
        /// Increment between lengths, clamped to at least 1, which keeps the sweep loop advancing
        /// and keeps NumberOfTests from dividing by zero.
        /// </summary>
        public int Step
        {
            get
            {
                return m_step;
            }
            set
            {
                m_step = value;
                if (m_step < STEP_MIN)
                {
                    m_step = STEP_MIN;
                }
                if (m_step > STEP_MAX)
                {
                    m_step = STEP_MAX;
                }
            }
        }

        /// <summary>
        /// Hidden from the designer and the property browser, so it is persisted only through this
        /// code. The getter adds the keys "start", "stop" and "step" to the base storage. The
        /// setter applies the base storage first and then changes the sweep only if all three keys
        /// exist and the stored start is not negative. The values pass through the clamping
        /// setters, so a stored start of 0 becomes 1.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override ConfigurationStorage ConfigStorage
        {
            get
            {
                ConfigurationStorage stor = base.ConfigStorage;
                stor.Values["start"] = Start;
                stor.Values["stop"] = Stop;
                stor.Values["step"] = Step;
                return stor;
            }
            set
            {
                base.ConfigStorage = value;   
                if (value.Values.ContainsKey("start") && value.Values.ContainsKey("stop") && value.Values.ContainsKey("step"))
                {
                    int start = value.GetValueWithDefault<int>("start", 0);
                    if(start >= 0)
                    {
                        Start = start;
                        Stop = value.GetValueWithDefault<int>("stop", 0);
                        Step = value.GetValueWithDefault<int>("step", 0);
                    }
                }
            }
        }

        /// <summary>
        /// Uses dst as the destination when one is given; the cast throws if dst is a different
        /// test-case type. Otherwise it creates a board-less instance. Base state is copied first,
        /// then the sweep values through their setters, and the configuration as a deep copy, so
        /// the two instances do not share one NegativeTesterValues.
        /// </summary>
        public override Object Clone(NegativeTesterTestCase dst)
        {
            NegativeTesterTestCaseMasterData dest = null;
            if (dst != null)
            {
                dest = (NegativeTesterTestCaseMasterData)dst;
            }
            else
            {
                dest = new NegativeTesterTestCaseMasterData();
            }
            dest = (NegativeTesterTestCaseMasterData)base.Clone(dest);

            dest.Start = Start;
            dest.Stop = Stop;
            dest.Step = Step;
            dest.Configuration = (NegativeTesterValues)Configuration.Clone();
            return dest;
        }

        /// <summary>
        /// Counts the lengths the same way the loop in CreateExecute steps through them, using
        /// integer division. For example, Start 1, Stop 10 and Step 3 gives 9/3 + 1 = 4 lengths (1,
        /// 4, 7, 10), or 8 tests when both transmitter and receiver are enabled. Start 1, Stop 9
        /// and Step 3 gives 3 lengths (1, 4, 7). With only one direction enabled, or neither, the
        /// count equals the number of lengths.
        /// </summary>
        public override int NumberOfTests
        {
            get
            {
                int number_test_cases = 0;
                if (m_step > 0)
                {
                    number_test_cases = ((m_stop - m_start) / m_step) + 1;
                    if (Configuration.MasterTransmitterEnabled && Configuration.MasterReceiverEnabled)
                    {
                        number_test_cases *= 2;
                    }
                }
                return number_test_cases;
            }
        }

        /// <summary>
        /// The constructor validates both boards. Passing test to Clone as the destination copies
        /// this template's sweep and configuration onto the board-bound instance that is returned.
        /// </summary>
        public override NegativeTesterTestCase CreateTestCase(Board negative_tester, Board tracer)
        {
            NegativeTesterTestCaseMasterData test = new NegativeTesterTestCaseMasterData(negative_tester, tracer);
            Clone(test);
            return test;
        }

        /// <summary>
        /// Returns a fresh board-less instance with Init defaults; none of this instance's settings
        /// are copied.
        /// </summary>
        public override NegativeTesterTestCase CreateTestCase()
        {
            return new NegativeTesterTestCaseMasterData();
        }

        /// <summary>
        /// Drives the whole sweep. The result starts as Success and takes the code of each test
        /// that did not succeed, so a later success never resets an earlier Failed. A cancel ends
        /// the loop with Canceled. When execute_tests is false, no report is created,
        /// ExportConfiguration does nothing and ExecuteOneTest returns Success at once, so only
        /// messages and matrix lines are built.
        /// </summary>
        public override Result CreateExecute(bool execute_tests)
        {
            byte[] tx_data;
            Result result = Result.Success;
            Result result_exec = Result.Success;
            NegativeTesterExportResult export = null;

            m_execute_tests = execute_tests;
            if (m_execute_tests == true)
            {
                // For example, ReportFileName "master_data" gives "master_data.html" in the report
                // directory, the same file the index navigation and ExecuteOneTest's rows refer
                // to.
                export = new NegativeTesterExportResult(Path.Combine(Configuration.ReportDirectory, ReportFileName + ".html"));
            }

            try
            {
                // Writes the headings and opens the result table before the loop, because
                // ExecuteOneTest appends one row per test to that table.
                ExportConfiguration(export);

                // The using block disposes the executor after the sweep, also when a test throws;
                // the finally block below still closes the report.
                using (NegativeTesterExecute execute = new NegativeTesterExecute())
                {
                    execute.NegativeTester = m_negative_tester;
                    execute.Tracer = m_tracer;

                    // A new master message builder is created per run and initialised before any
                    // message is built, because both message builders clear and refill it for
                    // every length.
                    m_neg_master = new NegativeTesterMaster();
                    InitiateMaster();

                    tx_data = new byte[0];
                    CurrentCreateProgress = 0.0;
                    m_number_created_testcases = 0;
                    // The loop variable is the number of data bytes; for example, Start 1, Stop 10
                    // and Step 3 runs the lengths 1, 4, 7 and 10.
                    for (int i = m_start; i <= m_stop; i += m_step)
                    {
                        // Counts lengths rather than messages; it feeds the preview limit below.
                        m_number_created_testcases++;

                        SetMessageProgressValue(i, m_start, m_stop, m_step);

                        // Slave RX
                        if (Configuration.MasterTransmitterEnabled == true)
                        {
                            // Builds the write message and keeps the full byte array, including
                            // address-pointer bytes, as the expected trace data for this length.
                            tx_data = CreateTransmitterMessage(i);

                            // If AddMatrixLine returns false, the whole sweep stops here,
                            // including the receiver test for this length. The transmitter side
                            // passes 0 pointer bytes, while the receiver side passes the
                            // configured pointer count.
                            if (!AddMatrixLine(i, true, 0, m_execute_tests))
                            {
                                break;
                            }

                            result_exec = ExecuteOneTest(export, execute, tx_data, i, true);
                            // Keeps the latest code that was not Success, so Failed survives later
                            // passing tests.
                            if (result_exec != Result.Success)
                            {
                                result = result_exec;
                            }
                            // A cancel leaves the loop at once, so no further lengths or
                            // directions run.
                            if (result_exec == Result.Canceled)
                            {
                                break;
                            }
                        }

                        // Slave TX
                        if (result != Result.Canceled && Configuration.MasterReceiverEnabled == true)
                        {
                            // Prepares a read of i bytes, preceded by a write of the receiver's
                            // address-pointer bytes when any are configured.
                            CreateReceiverMessage(i);

                            if (!AddMatrixLine(i, false, Configuration.MasterReceiverAddressPointerData.Count, m_execute_tests))
                            {
                                break;
                            }

                            // No transmit array is passed for reads; ExecuteOneTest builds the
                            // expected bytes from ExpectedMasterReceiverData instead.
                            result_exec = ExecuteOneTest(export, execute, null, i, false);
                            if (result_exec != Result.Success)
                            {
                                result = result_exec;
                            }
                            if (result_exec == Result.Canceled)
                            {
                                break;
                            }
                        }

                        // If all messages should not be created and 100 messages are reached, break
                        if (m_execute_tests == false && CreateAllMessages == false && m_number_created_testcases == 100)
                        {
                            // The limit counts lengths, so with both directions enabled a preview
                            // can hold up to 200 messages.
                            break;
                        }
                    }
                }

                CurrentCreateProgress = 2.0;
                OnTestcaseCreateUpdate(execute_tests);

                // The footer and the table end are written only when a report exists. The orange
                // marking the footer describes is the warning cell that ExecuteOneTest writes for
                // a low bitrate.
                if (export != null)
                {
                    export.StartRow();
                    export.WriteFooter("Low bitrates (>10% difference) are marked in orange (except for high-speed mode).");
                    export.EndRow();

                    export.EndResultTable();
                }
            }
            finally
            {
                if (export != null)
                {
                    // Runs even when an exception leaves the try block, so the report file is
                    // closed in every case.
                    export.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Runs one prepared message and reports it. It names the artifact files, picks the clock,
        /// executes and exports, reads the bus state, checks the trace, reduces the outcome to one
        /// message, writes a report row, frees the bus and polls for cancellation. It returns
        /// before touching export when tests are not executed, because export is null in that mode.
        /// The length parameter is the byte count used in the file names and for the expected
        /// receive data.
        /// </summary>
        Result ExecuteOneTest(NegativeTesterExportResult export, NegativeTesterExecute execute, byte[] tx_data, int length, bool tx)
        {
            Result retval = Result.Success;

            if (m_execute_tests == false)
            {
                return Result.Success;
            }

            // Execute testcase
            execute.TestName = TestName;
            // For example, a length of 4 gives the sub-test name "Length: 4".
            execute.SubTestName = String.Format("Length: {0}", length);
            execute.ReportFileName = ReportFileName + ".html";

            // Set file names
            execute.NegativeTesterInFileName = Path.Combine(Configuration.ReportDirectory, GetTesterInFileName(length, tx));
            // All artifacts go into the report directory. The same name helpers produce the links
            // written in the row below, so each link matches the file written for this length and
            // direction.
            execute.VhdFileName = Path.Combine(Configuration.ReportDirectory, GetVhdFileName(length, tx));
            execute.TraceDataFileName = Path.Combine(Configuration.ReportDirectory, GetTracerOutFileName(length, tx));
            execute.AdcDataFileName = Path.Combine(Configuration.ReportDirectory, GetAdcOutFileName(length, tx));
            execute.I2clFileName = Path.Combine(Configuration.ReportDirectory, GetI2clOutFileName(length, tx));

            execute.CurrentTestcase = this;

            Board.I2cBusStates busstate;
            uint clock;
            // In high-speed mode the executor gets the larger of the two clocks; for example,
            // Clock 400,000 and ClockHighSpeed 3,400,000 gives 3,400,000.
            if (Configuration.HighSpeedEnabled == false)
            {
                clock = Configuration.Clock;
            }
            else
            {
                clock = Math.Max(Configuration.Clock, Configuration.ClockHighSpeed);
            }

            // Reset, Execute and Export must run in this order: Execute sends the messages built
            // for this length, and Export produces the files whose availability flags are read
            // when the row is written.
            execute.Reset();
            execute.Execute(m_neg_master.GetMessages(), clock);
            execute.Export();

            // The tracer's bus state is read after the run and is only used if the trace check
            // itself found nothing.
            busstate = m_tracer.I2cBusState;

            // Check data
            String result = null;
            // Stays empty unless received-data checking is enabled. Both check methods skip the
            // data comparison for an empty expected array, so reads are then checked only for
            // framing, address and NACKs.
            ArrayListByte data = new ArrayListByte();
            if (EnableDataCheckReceivedData == true)
            {
                data = (ArrayListByte)Configuration.ExpectedMasterReceiverData.Clone();
            }

            if (tx == true)
            {
                // Compares the whole written array, address-pointer bytes included, with the data
                // captured after the address.
                result = CheckTraceData(execute.ParsedTraceMessages, Configuration.Address, Configuration.HighSpeedEnabled, tx_data);
            }
            else
            {
                // Take(length) cuts the expected list to the requested read length; if the list
                // holds fewer bytes, all of them are used.
                byte[] byte_data = data.Take(length).ToArray();
                // A plain read is checked as a single message. With pointer bytes, or with a
                // 10-bit address, where a read starts with a write phase under the I2C combined
                // format, the check expects a write message followed by a read message.
                if (Configuration.MasterReceiverAddressPointerData.Count == 0 && Configuration.Address.IsTenBitAddress == false)
                {
                    result = CheckTraceData(execute.ParsedTraceMessages, Configuration.Address, Configuration.HighSpeedEnabled, byte_data);
                }
                else
                {
                    result = CheckTraceDataCombined(execute.ParsedTraceMessages, Configuration.Address, Configuration.HighSpeedEnabled, Configuration.MasterReceiverAddressPointerData.ByteArray, byte_data);
                }
            }

            // Only the first problem found is reported: trace mismatches come first, then an
            // abnormal bus state, where UNKNOWN counts as acceptable, and then the tester's own
            // result.
            if (result == null)
            {
                if (busstate != Board.I2cBusStates.I2C_BUS_STATE_NORMAL &&
                    busstate != Board.I2cBusStates.I2C_BUS_STATE_UNKNOWN)
                {
                    result = String.Format("Bus State: {0}", busstate);
                }
            }

            if (result == null)
            {
                // Only ARBITRATION_LOST and ERROR are turned into failure text; every other tester
                // result leaves the test passing.
                switch (execute.NegativeTesterResult)
                {
                    case NegativeTester.EResult.ARBITRATION_LOST:
                        result = "Arbitration lost";
                        break;
                    case NegativeTester.EResult.ERROR:
                        result = "NACK";
                        break;
                    default:
                        break;
                }
            }

            if (result != null)
            {
                retval = Result.Failed;
            }

            // The bitrate is estimated only when timing is not custom and the first trace message
            // is a data message rather than an error. The timebase divided by the smallest
            // timestamp difference is rounded to one decimal in thousands and then multiplied by 9
            // and 1000. For example, 44,444 becomes 44.4 and then 399,600. A difference of 0
            // leaves the speed at 0.
            double speed = 0;

            if (Configuration.EnableTimeConfiguration == false && execute.ParsedTraceMessages.Count > 0 && execute.ParsedTraceMessages[0] is ParsedTraceData)
            {
                speed = ((ParsedTraceData)execute.ParsedTraceMessages[0]).min_timestamp_diff;
                if (speed > 0)
                {
                    speed = m_tracer.HardwareInfoOfOpenBoard.TimestampTimebase / speed;
                }
                speed = Math.Round(speed / 1000, 1);
                speed = speed * 9 * 1000;
            }

            // Caps the estimate at the configured clock, so the report never shows a rate above
            // the setting.
            if ((uint)speed > Configuration.Clock)
            {
                speed = Configuration.Clock;
            }

            // Cell order must match the header list chosen in ExportConfiguration; the bitrate
            // cell is written only when timing is not custom, which is the same condition that
            // adds its header.
            export.StartRow();
            if (tx == true)
            {
                export.WriteTableItemText("TX");
            }
            else
            {
                export.WriteTableItemText("RX");
            }
            export.WriteTableItemText(length.ToString());

            if (Configuration.EnableTimeConfiguration == false)
            {
                // Marks the rate as a warning when it falls more than 10% below the clock. With
                // Clock 400,000, an estimate of 300,000 is 100,000 short, more than 40,000, so it
                // is marked, while 399,600 is not. The "#,#" format prints 0 as an empty cell.
                if ((uint)speed < Configuration.Clock && (Configuration.Clock - (uint)speed) > (Configuration.Clock / 10))
                {
                    export.WriteTableItemWarning(speed.ToString("#,#"));
                }
                else
                {
                    export.WriteTableItemText(speed.ToString("#,#"));
                }
            }
            
            // The input-pattern link is always written. The other artifacts are linked only if the
            // executor reports the file as available, otherwise the cell shows "N/A".
            export.WriteTableItemUrl(null, GetTesterInFileName(length, tx));

            if (execute.VhdFileAvailable == true)
            {
                export.WriteTableItemUrl(null, GetVhdFileName(length, tx));
            }
            else
            {
                export.WriteTableItemText("N/A");
            }

            if (execute.TraceDataFileAvailable == true)
            {
                export.WriteTableItemUrl(null, GetTracerOutFileName(length, tx));
            }
            else
            {
                export.WriteTableItemText("N/A");
            }

            if (execute.AdcDataFileAvailable == true)
            {
                export.WriteTableItemUrl(null, GetAdcOutFileName(length, tx));
            }
            else
            {
                export.WriteTableItemText("N/A");
            }

            if (execute.I2clFileAvailable == true)
            {
                export.WriteTableItemUrl(null, GetI2clOutFileName(length, tx));
            }
            else
            {
                export.WriteTableItemText("N/A");
            }
            export.WriteTableItemResult(result);

            export.EndRow();

            // Releases a bus left stuck by this test before the next one starts.
            execute.FreeStuckedI2cBus();

            // When the status callback returns true, a row of blank cells ending in "Canceled" is
            // added and Canceled is returned, which makes CreateExecute stop the sweep.
            if (OnStatusChanged() == true)
            {
                export.StartRow();
                export.WriteTableItemText("");
                export.WriteTableItemText("");
                export.WriteTableItemText("");
                export.WriteTableItemText("");
                export.WriteTableItemText("");
                export.WriteTableItemText("");
                export.WriteTableItemText("");
                export.WriteTableItemResult("Canceled");
                export.EndRow();

                retval = Result.Canceled;
            }

            return retval;
        }

        /// <summary>
        /// Builds the input-pattern file name from the report name, the direction and the value
        /// passed as test_index, which callers pass as the byte length; for example, "master_data",
        /// tx and 4 give "master_data_in_tx_4.svgz".
        /// </summary>
        String GetTesterInFileName(int test_index, bool tx)
        {
            if (tx == true)
            {
                return String.Format("{0}_in_tx_{1}.svgz", ReportFileName, test_index);
            }
            else
            {
                return String.Format("{0}_in_rx_{1}.svgz", ReportFileName, test_index);
            }
        }

        /// <summary>
        /// Same scheme for the VHDL stimuli, for example "master_data_vhdl_rx_4.vhd" for a 4-byte
        /// read.
        /// </summary>
        String GetVhdFileName(int test_index, bool tx)
        {
            if (tx == true)
            {
                return String.Format("{0}_vhdl_tx_{1}.vhd", ReportFileName, test_index);
            }
            else
            {
                return String.Format("{0}_vhdl_rx_{1}.vhd", ReportFileName, test_index);
            }
        }

        /// <summary>
        /// Same scheme for the ADC capture, for example "master_data_adc_tx_4.svgz".
        /// </summary>
        String GetAdcOutFileName(int test_index, bool tx)
        {
            if (tx == true)
            {
                return String.Format("{0}_adc_tx_{1}.svgz", ReportFileName, test_index);
            }
            else
            {
                return String.Format("{0}_adc_rx_{1}.svgz", ReportFileName, test_index);
            }
        }

        /// <summary>
        /// Same scheme for the tracer's HTML output, for example "master_data_tracer_tx_4.html".
        /// </summary>
        String GetTracerOutFileName(int test_index, bool tx)
        {
            if (tx == true)
            {
                return String.Format("{0}_tracer_tx_{1}.html", ReportFileName, test_index);
            }
            else
            {
                return String.Format("{0}_tracer_rx_{1}.html", ReportFileName, test_index);
            }
        }

        /// <summary>
        /// Same scheme for the combined trace/ADC file, for example
        /// "master_data_tracer_adc_rx_4.i2cl".
        /// </summary>
        String GetI2clOutFileName(int test_index, bool tx)
        {
            if (tx == true)
            {
                return String.Format("{0}_tracer_adc_tx_{1}.i2cl", ReportFileName, test_index);
            }
            else
            {
                return String.Format("{0}_tracer_adc_rx_{1}.i2cl", ReportFileName, test_index);
            }
        }

        /// <summary>
        /// Validates the first message of a high-speed transfer, which must be the master-code
        /// token. It needs a START with no usable address: the status is NOT_AVAILABLE and the
        /// address is marked MISSING. It also needs transmit direction, high-speed speed, no STOP
        /// and no data. The first rule broken is returned as text, and null means the token is
        /// valid.
        /// </summary>
        private String CheckHighSpeedToken(ParsedTraceDataBase parsed_msg)
        {
            ParsedTraceDataError errormsg = parsed_msg as ParsedTraceDataError;
            if (errormsg != null)
            {
                return String.Format("Error: {0}", errormsg.error_type);
            }

            ParsedTraceData msg = parsed_msg as ParsedTraceData;

            if (msg.start_cond == false)
            {
                return "START condition missing";
            }

            if (msg.i2c_address_status != ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NOT_AVAILABLE)
            {
                return String.Format("I2C Address: {0}", msg.i2c_address_status);
            }

            if (msg.i2c_address_complete != ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_MISSING)
            {
                return String.Format("I2C Address: {0}", msg.i2c_address_complete);
            }

            if (msg.data_direction != ParsedTraceData.DataDirection.DIRECTION_TX)
            {
                return String.Format("Direction: {0}", msg.data_direction);
            }

            if (msg.speed != ParsedTraceData.BusSpeed.HIGH_SPEED)
            {
                return "High-speed master code missing";
            }

            if (msg.stop_cond == true)
            {
                return "STOP condition found";
            }

            if (msg.data.Count != 0)
            {
                return "Data found";
            }

            return null;
        }

        /// <summary>
        /// Checks a single-message transfer: one message at normal speed, or two in high-speed
        /// mode, where the first is the master-code token. The data message needs a START, a
        /// complete and matching address, no NACK and a STOP. The data must equal the expected
        /// bytes exactly unless the expected array is empty. Null means success; otherwise the
        /// first failed rule is returned as text.
        /// </summary>
        private String CheckTraceData(ParsedTracerMessageList parsed_msgs, I2cAddress i2c_address, Boolean i2c_high_speed, byte[] data)
        {
            ParsedTraceDataError errormsg;
            ParsedTraceData msg;

            if (i2c_high_speed == false)
            {
                if (parsed_msgs.Count != 1)
                {
                    return String.Format("Number of I2C messages: {0}", parsed_msgs.Count);
                }
                errormsg = parsed_msgs[0] as ParsedTraceDataError;
                if (errormsg != null)
                {
                    return String.Format("Error: {0}", errormsg.error_type);
                }
                msg = (ParsedTraceData)parsed_msgs[0];
            }
            else
            {
                if (parsed_msgs.Count != 2)
                {
                    return String.Format("Number of I2C messages: {0}", parsed_msgs.Count);
                }
                String result = CheckHighSpeedToken(parsed_msgs[0]);
                if (result != null)
                {
                    return result;
                }
                errormsg = parsed_msgs[1] as ParsedTraceDataError;
                if (errormsg != null)
                {
                    return String.Format("Error: {0}", errormsg.error_type);
                }
                msg = (ParsedTraceData)parsed_msgs[1];
            }

            if (msg.start_cond == false)
            {
                return "START condition missing";
            }

            if (msg.i2c_address_status != ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_OK)
            {
                return String.Format("I2C Address: {0}", msg.i2c_address_status);
            }

            if (msg.i2c_address_complete != ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_COMPLETE)
            {
                return String.Format("I2C Address: {0}", msg.i2c_address_complete);
            }

            if (msg.i2c_address != i2c_address)
            {
                return "Wrong I2C address";
            }

            if (msg.nack_pos.Count != 0)
            {
                return String.Format("Data NACK at position: {0}", msg.nack_pos[0]);
            }

            if (msg.stop_cond != true)
            {
                return "STOP condition missing";
            }
            
            // SequenceEqual also compares lengths, so any extra or missing byte in the trace fails
            // the test.
            if (data.Length > 0 && data.SequenceEqual(msg.data) != true)
            {
                return "Data is not equal";
            }

            return null;
        }

        /// <summary>
        /// Checks a write-then-read transfer: two messages at normal speed or three in high-speed
        /// mode after the master-code token. The write message must carry exactly tx_data, even
        /// when it is empty. The read message is compared with rx_data only when rx_data is not
        /// empty.
        /// </summary>
        private String CheckTraceDataCombined(ParsedTracerMessageList parsed_msgs, I2cAddress i2c_address, Boolean i2c_high_speed, byte[] tx_data, byte[] rx_data)
        {
            ParsedTraceDataError errormsg;
            ParsedTraceData msg;

            if (i2c_high_speed == false)
            {
                if (parsed_msgs.Count != 2)
                {
                    return String.Format("Number of I2C messages: {0}", parsed_msgs.Count);
                }
                errormsg = parsed_msgs[0] as ParsedTraceDataError;
                if (errormsg != null)
                {
                    return String.Format("Error: {0}", errormsg.error_type);
                }
                msg = (ParsedTraceData)parsed_msgs[0];
            }
            else
            {
                if (parsed_msgs.Count != 3)
                {
                    return String.Format("Number of I2C messages: {0}", parsed_msgs.Count);
                }
                String result = CheckHighSpeedToken(parsed_msgs[0]);
                if (result != null)
                {
                    return result;
                }
                errormsg = parsed_msgs[1] as ParsedTraceDataError;
                if (errormsg != null)
                {
                    return String.Format("Error: {0}", errormsg.error_type);
                }
                msg = (ParsedTraceData)parsed_msgs[1];
            }

            if (msg.start_cond == false)
            {
                return "START condition missing";
            }

            if (msg.i2c_address_status != ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_OK)
            {
                return String.Format("I2C Address: {0}", msg.i2c_address_status);
            }

            if (msg.i2c_address_complete != ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_COMPLETE)
            {
                return String.Format("I2C Address: {0}", msg.i2c_address_complete);
            }

            if (msg.i2c_address != i2c_address)
            {
                return "Wrong I2C address";
            }

            if (msg.nack_pos.Count != 0)
            {
                return String.Format("Data NACK at position: {0}", msg.nack_pos[0]);
            }

            // The write phase must end without a STOP, because the read follows with a repeated
            // START; a STOP here fails the test.
            if (msg.stop_cond == true)
            {
                return "STOP condition available";
            }
            
            if (msg.data.SequenceEqual(tx_data) == false)
            {
                return "Transmitted data is not equal";
            }

            // Picks the read message, which comes second at normal speed and third after a
            // high-speed token. The same framing checks are then repeated on it, but this time a
            // STOP is required.
            if (i2c_high_speed == false)
            {
                errormsg = parsed_msgs[1] as ParsedTraceDataError;
                if (errormsg != null)
                {
                    return String.Format("Error: {0}", errormsg.error_type);
                }
                msg = (ParsedTraceData)parsed_msgs[1];
            }
            else
            {
                errormsg = parsed_msgs[2] as ParsedTraceDataError;
                if (errormsg != null)
                {
                    return String.Format("Error: {0}", errormsg.error_type);
                }
                msg = (ParsedTraceData)parsed_msgs[2];
            }

            if (msg.start_cond == false)
            {
                return "START condition missing";
            }

            if (msg.i2c_address_status != ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_OK)
            {
                return String.Format("I2C Address: {0}", msg.i2c_address_status);
            }

            if (msg.i2c_address_complete != ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_COMPLETE)
            {
                return String.Format("I2C Address: {0}", msg.i2c_address_complete);
            }

            if (msg.i2c_address != i2c_address)
            {
                return "Wrong I2C address";
            }

            if (msg.nack_pos.Count != 0)
            {
                return String.Format("Data NACK at position: {0}", msg.nack_pos[0]);
            }
            
            if (msg.stop_cond != true)
            {
                return "STOP condition missing";
            }

            if (rx_data.Length > 0 && msg.data.SequenceEqual(rx_data) == false)
            {
                return "Received data does not match expected data";
            }

            return null;
        }

        /// <summary>
        /// Builds the write payload as the transmitter's address-pointer bytes followed by length
        /// bytes taken cyclically from the data pattern. For example, pointer {0x10}, pattern
        /// {0x01, 0x02} and length 3 give {0x10, 0x01, 0x02, 0x01}. CheckSetMasterData runs before
        /// the pattern is read. Each byte is also appended to m_tx_data.
        /// </summary>
        byte[] CreateTransmitterMessage(int length)
        {
            CheckSetMasterData();

            byte[] tx_data = new byte[length + Configuration.MasterTransmitterAddressPointerData.Count];
            for (int i = 0; i < Configuration.MasterTransmitterAddressPointerData.Count; i++)
            {
                tx_data[i] = Configuration.MasterTransmitterAddressPointerData[i];
                m_tx_data.Add(tx_data[i]);
            }
            int data_pos = 0;
            for (int i = Configuration.MasterTransmitterAddressPointerData.Count; i < length + Configuration.MasterTransmitterAddressPointerData.Count; i++)
            {
                tx_data[i] = Configuration.MasterTransmitterData[data_pos % Configuration.MasterTransmitterData.Count];
                m_tx_data.Add(tx_data[i]);
                data_pos++;
            }

            // Clearing first leaves exactly one transfer in the builder for this length; the
            // high-speed variant is chosen from the configuration.
            m_neg_master.Clear();
            if (Configuration.HighSpeedEnabled == false)
            {
                m_neg_master.SendTransmitter(Configuration.Address, tx_data);
            }
            else
            {
                m_neg_master.SendTransmitterHighSpeed(Configuration.Address, tx_data);
            }
            return tx_data;
        }

        /// <summary>
        /// Replaces the builder's content with one read of length bytes, in one of four forms: with
        /// or without a preceding pointer write, each at normal or high speed.
        /// </summary>
        void CreateReceiverMessage(int length)
        {
            m_neg_master.Clear();
            if (Configuration.HighSpeedEnabled == false)
            {
                if (Configuration.MasterReceiverAddressPointerData.Count > 0)
                {
                    for (int i = 0; i < Configuration.MasterReceiverAddressPointerData.Count; i++)
                    {
                        m_tx_data.Add(Configuration.MasterReceiverAddressPointerData[i]);
                    }
                    m_neg_master.SendTransmitterReceiver(Configuration.Address, Configuration.MasterReceiverAddressPointerData, (uint)length);
                }
                else
                {
                    m_neg_master.SendReceiver(Configuration.Address, (uint)length);
                }
            }
            else
            {
                if (Configuration.MasterReceiverAddressPointerData.Count > 0)
                {
                    m_neg_master.SendTransmitterReceiverHighSpeed(Configuration.Address, Configuration.MasterReceiverAddressPointerData, (uint)length);
                }
                else
                {
                    m_neg_master.SendReceiverHighSpeed(Configuration.Address, (uint)length);
                }
            }
        }

        /// <summary>
        /// Writes the report's headings, the two boards' electrical setup, the test configuration
        /// and the result table header; it does nothing when export is null. Pull-up currents are
        /// divided by 10 and printed with one decimal, so a raw value of 35 shows as 3.5 mA.
        /// </summary>
        void ExportConfiguration(NegativeTesterExportResult export)
        {
            if (export != null)
            {
                export.WriteHeadline(UserDefinedName, 1);
                export.WriteNavigationUrl(new String[] { "Test Results", TestName }, new String[] { "index.html" });

                export.WriteHeadline("Test Type: " + TestName, 2);

                export.WriteHeadline("Setup", 2);

                export.StartConfigTable("Negative Tester");
                export.WriteConfigTableItem("Termination Resistor (SCL/SDA)", String.Format("{0} / {1} Ohm", m_negative_tester.TerminationScl.ToString("#,#"), m_negative_tester.TerminationSda.ToString("#,#")));
                Double current_scl = (m_negative_tester.PullUpCurrentScl / 10.0);
                Double current_sda = (m_negative_tester.PullUpCurrentSda / 10.0);
                export.WriteConfigTableItem("Termination Current (SCL/SDA)", String.Format("{0} / {1} mA", current_scl.ToString("F1"), current_sda.ToString("F1")));
                export.WriteConfigTableItem("Level Thresholds", String.Format("{0} / {1} %", m_negative_tester.LowLevelThreshold, m_negative_tester.HighLevelThreshold));
                export.EndConfigTable();

                export.StartConfigTable("Tracer");
                current_scl = (m_tracer.PullUpCurrentScl / 10.0);
                current_sda = (m_tracer.PullUpCurrentSda / 10.0);
                export.WriteConfigTableItem("Termination Resistor (SCL/SDA)", String.Format("{0} / {1} Ohm", m_tracer.TerminationScl.ToString("#,#"), m_tracer.TerminationSda.ToString("#,#")));
                export.WriteConfigTableItem("Termination Current (SCL/SDA)", String.Format("{0} / {1} mA", current_scl.ToString("F1"), current_sda.ToString("F1")));
                export.WriteConfigTableItem("Level Thresholds", String.Format("{0} / {1} %", m_tracer.LowLevelThreshold, m_tracer.HighLevelThreshold));
                export.EndConfigTable();

                export.StartConfigTable("Test Configuration");
                export.WriteConfigTableItem("I2C Address (Tested Slave)", Configuration.Address.ToString());
                if (Configuration.EnableTimeConfiguration == false)
                {
                    export.WriteConfigTableItem("Clock", String.Format("{0} Hz", Configuration.Clock.ToString("#,#")));
                }
                if (Configuration.HighSpeedEnabled == true)
                {
                    export.WriteConfigTableItem("Clock High-Speed", String.Format("{0} Hz", Configuration.ClockHighSpeed.ToString("#,#")));
                    export.WriteConfigTableItem("High-Speed Master Code", String.Format("0x{0:X2}", Configuration.HighSpeedMasterCode));
                }
                if (Configuration.IgnoreStretching == true)
                {
                    export.WriteConfigTableItem("Ignore Stretching", "Enabled");
                }
                // The flag is inverted here: the report lists "Ignore Arbitration lost" as enabled
                // when EndArbLost is false.
                if (Configuration.EndArbLost == false)
                {
                    export.WriteConfigTableItem("Ignore Arbitration lost", "Enabled");
                }
                export.WriteConfigTableItem("NACK Behaviour", String.Format("{0}", (NegativeTester.ENackBehaviour)Configuration.NackBehaviour));
                export.EndConfigTable();

                export.WriteHeadline("Results", 2);
                // The bitrate column exists only when timing is not custom, matching the condition
                // under which ExecuteOneTest writes that cell.
                if (Configuration.EnableTimeConfiguration == false)
                {
                    export.StartResultTable(new String[] { "Direction",  "Length (Bytes)", "Real average Bitrate (Hz)", "Input Pattern (SVG)", "VHDL Stimuli (VHD)", "Trace Data (HTML)", "ADC Data (SVG)", "Trace/ADC Data (I2CL)", "Result" });
                }
                else
                {
                    export.StartResultTable(new String[] { "Direction",  "Length (Bytes)", "Input Pattern (SVG)", "VHDL Stimuli (VHD)", "Trace Data (HTML)", "ADC Data (SVG)", "Trace/ADC Data (I2CL)", "Result" });
                }
            }
        }

        /// <summary>
        /// Sets the report name, resets the sweep fields to 1 without the setters and enables the
        /// timing, bitrate and arbitration configuration options. It then calls base.Init last.
        /// Both constructors call it.
        /// </summary>
        protected override void Init()
        {
            ReportFileName = "master_data";

            m_config_timing_available = true;
            m_start = START_MIN;
            m_stop = STOP_MIN;
            m_step = STEP_MIN;
            m_config_bitrate_available = true;
            m_config_arbitration_available = true;

            base.Init();
        }

        /// <summary>
        /// Set only by the constructors; both are null in board-less template instances.
        /// </summary>
        readonly Board m_negative_tester;
        readonly Board m_tracer;
    }
}

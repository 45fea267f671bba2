/*
 * Sweeps a pause length in milliseconds from Start to Stop in Step increments and, for each pause,
 * builds I2C master transfers in which the START, one bit per byte and selected ACK/NACK bits are
 * stretched by that pause. It builds a write (TX) and a read (RX) transfer, each in normal or
 * high-speed form. CreateExecute drives the sweep: a CreateMessage method clears and refills the
 * shared m_neg_master, then ExecuteOneTest hands its messages to the executor, checks the parsed
 * trace with CheckTraceData or CheckTraceDataCombined, and appends one HTML result row per
 * direction and pause. With execute_tests false, only the messages are built and no report is
 * written. Start, Stop and Step travel through ConfigStorage and Clone, while the boards come only
 * from the two-board constructor.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.IO;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Each instance carries its own sweep bounds and its pair of boards. Instances built with the
    /// parameterless constructor hold no boards and serve as templates for configuration, min/max
    /// values and cloning.
    /// </summary>
    class NegativeTesterTestCaseMasterClockDiversifying : NegativeTesterTestCase
    {
        #region Constants

        /// <summary>
        /// Sweep bounds are in milliseconds for the pause. The setters clamp into these ranges, and
        /// the defaults 5, 20 and 5 give pauses of 5, 10, 15 and 20 ms.
        /// </summary>
        private const int START_MIN = 0;
        private const int START_MAX = int.MaxValue;
        private const int START_DEFAULT = 5;
        private const int STOP_MIN = 0;
        private const int STOP_MAX = int.MaxValue;
        private const int STOP_DEFAULT = 20;
        /// <summary>
        /// A minimum step of 1 keeps the sweep loop in CreateExecute moving forward for values set
        /// through the Step setter.
        /// </summary>
        private const int STEP_MIN = 1;
        private const int STEP_MAX = int.MaxValue;
        private const int STEP_DEFAULT = 5;

        #endregion
        #region Variables

        /// <summary>
        /// Current sweep values. ConfigMinValue and ConfigMaxValue write these fields directly,
        /// bypassing the clamping setters.
        /// </summary>
        private int m_start;
        private int m_stop;
        private int m_step;
        
        /// <summary>
        /// Boards used by CreateExecute and ExportConfiguration. They are null when the
        /// parameterless constructor was used; on the execute_tests false path they are only handed
        /// to the executor.
        /// </summary>
        private readonly Board m_negative_tester;
        private readonly Board m_tracer;

        #endregion
        #region Constructor

        /// <summary>
        /// Checks the negative tester's capability before the tracer's, so two unsuitable boards
        /// report the negative tester. Either failure throws ArgumentException before Init runs.
        /// </summary>
        public NegativeTesterTestCaseMasterClockDiversifying(Board negative_tester, Board tracer)
        {
            if (!negative_tester.HardwareInfoOfOpenBoard.NegativeTester)
            {
                throw new ArgumentException("The I2C interface is not a negative tester.");
            }

            this.m_negative_tester = negative_tester;

            if (!tracer.HardwareInfoOfOpenBoard.Tracer)
            {
                throw new ArgumentException("This I2C interface has no tracer support.");
            }

            this.m_tracer = tracer;

            this.Init();
        }

        /// <summary>
        /// Board-less instance used by CreateTestCase(), Clone and the min/max properties. It still
        /// receives the defaults from Init.
        /// </summary>
        public NegativeTesterTestCaseMasterClockDiversifying()
        {
            this.m_negative_tester = null;
            this.m_tracer = null;

            this.Init();
        }

        #endregion
        #region OverrideBaseProperties

        /// <summary>
        /// Holds the address, data, clock and direction settings that every message builder and
        /// checker reads. Clone gives each copy the result of its own Clone call.
        /// </summary>
        public override NegativeTesterValues Configuration
        {
            get;
            set;
        }

        /// <summary>
        /// Base name for the HTML report and for every per-test file. Init sets it, and the
        /// file-name helpers append a direction tag and the pause.
        /// </summary>
        public override string ReportFileName
        {
            get;
            set;
        }

        public override string UserDefinedName
        {
            get;
            set;
        }

        /// <summary>
        /// Fixed name written into the report headline, into the navigation and into each executor
        /// run.
        /// </summary>
        public override string TestName
        {
            get
            {
                return "Master Clock Diversifying";
            }
        }

        #endregion
        #region OverrideBaseMethods

        /// <summary>
        /// Lines are joined with CR LF; with the defaults this yields Start 5, Stop 20 and Step 5,
        /// each in ms.
        /// </summary>
        public override string GetParameterText()
        {
            return "Start: " + this.m_start + " ms\r\n" +
                   "Stop: " + this.m_stop + " ms\r\n" +
                   "Step: " + this.m_step + " ms";
        }

        #endregion
        #region OverrideBaseConfigurationMethods

        /// <summary>
        /// Lower bounds as a board-less instance, written straight into the fields.
        /// </summary>
        public override NegativeTesterTestCase ConfigMinValue
        {
            get
            {
                return new NegativeTesterTestCaseMasterClockDiversifying()
                {
                    m_start = START_MIN,
                    m_stop = STOP_MIN,
                    m_step = STEP_MIN
                };
            }
        }

        /// <summary>
        /// Upper bounds as a board-less instance. With int.MaxValue for all three, NumberOfTests
        /// gives 1 pause per direction.
        /// </summary>
        public override NegativeTesterTestCase ConfigMaxValue
        {
            get
            {
                return new NegativeTesterTestCaseMasterClockDiversifying()
                {
                    m_start = START_MAX,
                    m_stop = STOP_MAX,
                    m_step = STEP_MAX
                };
            }
        }

        /// <summary>
        /// Clamps into START_MIN..START_MAX. Because the upper bound is int.MaxValue, only the
        /// lower clamp can change a value; for example, -3 becomes 0.
        /// </summary>
        public int Start
        {
            get
            {
                return this.m_start;
            }
            set
            {
                this.m_start = value;

                if (this.m_start < START_MIN)
                {
                    this.m_start = START_MIN;
                }
                if (this.m_start > START_MAX)
                {
                    this.m_start = START_MAX;
                }
            }
        }

        /// <summary>
        /// Clamped like Start, so a negative stop becomes 0.
        /// </summary>
        public int Stop
        {
            get
            {
                return m_stop;
            }
            set
            {
                this.m_stop = value;

                if (this.m_stop < STOP_MIN)
                {
                    this.m_stop = STOP_MIN;
                }
                if (this.m_stop > STOP_MAX)
                {
                    this.m_stop = STOP_MAX;
                }
            }
        }

        /// <summary>
        /// Values below 1, such as 0 or -5, become 1, which keeps the sweep loop advancing and
        /// NumberOfTests away from a zero divisor.
        /// </summary>
        public int Step
        {
            get
            {
                return this.m_step;
            }
            set
            {
                this.m_step = value;

                if (this.m_step < STEP_MIN)
                {
                    this.m_step = STEP_MIN;
                }
                if (this.m_step > STEP_MAX)
                {
                    this.m_step = STEP_MAX;
                }
            }
        }

        /// <summary>
        /// Hidden from property grids and designer serialization. It round-trips the sweep under
        /// the keys start, stop and step on top of the base storage.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ConfigurationStorage ConfigStorage
        {
            get
            {
                ConfigurationStorage config = base.ConfigStorage;

                // Values are written through the getters, so the stored values are the clamped
                // ones.
                config.Values["start"] = this.Start;
                config.Values["stop"] = this.Stop;
                config.Values["step"] = this.Step;

                return config;
            }
            set
            {
                // Base settings are applied first, whether or not the sweep keys exist.
                base.ConfigStorage = value;

                // The sweep is taken over only when all three keys are present; if any key is
                // missing, the current Start, Stop and Step stay.
                bool all_available = value.Values.ContainsKey("start") && 
                                     value.Values.ContainsKey("stop") &&
                                     value.Values.ContainsKey("step");

                if (all_available)
                {
                    int newStart = value.GetValueWithDefault<int>("start", 0);

                    // A negative stored start leaves all three current values untouched instead of
                    // being clamped. Stop and step still pass through their setters, so a stored
                    // step of 0 becomes 1.
                    if (newStart >= 0)
                    {
                        this.Start = newStart;
                        this.Stop = value.GetValueWithDefault<int>("stop", 0);
                        this.Step = value.GetValueWithDefault<int>("step", 0);
                    }
                }
            }
        }

        /// <summary>
        /// Fills dst when it is given; dst must be this type or the cast throws
        /// InvalidCastException. Otherwise a new board-less instance is filled. Base state is
        /// copied first, then the sweep through the clamping setters.
        /// </summary>
        public override object Clone(NegativeTesterTestCase dst)
        {
            NegativeTesterTestCaseMasterClockDiversifying clone = null;

            if (dst != null)
            {
                clone = (NegativeTesterTestCaseMasterClockDiversifying)dst;
            }
            else
            {
                clone = new NegativeTesterTestCaseMasterClockDiversifying();
            }

            clone = (NegativeTesterTestCaseMasterClockDiversifying)base.Clone(clone);

            clone.Start = this.Start;
            clone.Stop = this.Stop;
            clone.Step = this.Step;
            // Configuration gets the result of its own Clone call rather than the same reference.
            clone.Configuration = (NegativeTesterValues)this.Configuration.Clone();

            return clone;
        }

        #endregion
        #region MiscMethods

        /// <summary>
        /// Counts pauses as (stop - start) / step + 1 using integer division, then doubles the
        /// count when both directions run. For example, start 5, stop 22, step 5 gives 17 / 5 = 3,
        /// plus 1 = 4 pauses (5, 10, 15, 20), matching the loop in CreateExecute. With TX and RX
        /// both enabled the result is 8; with neither it is 0.
        /// </summary>
        public override int NumberOfTests
        {
            get
            {
                int tests_per_direction = 0;

                // Guards against a zero divisor for instances whose fields were set without going
                // through the Step setter.
                if (m_step > 0)
                {
                    tests_per_direction = (m_stop - m_start) / m_step + 1;
                }

                if (this.Configuration.MasterTransmitterEnabled)
                {
                    if (this.Configuration.MasterReceiverEnabled)
                    {
                        return tests_per_direction * 2;
                    }
                    else
                    {
                        return tests_per_direction;
                    }
                }
                else
                {
                    if (this.Configuration.MasterReceiverEnabled)
                    {
                        return tests_per_direction;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a board-bound instance, validated by the constructor, and copies this instance's
        /// settings into it through Clone. It returns the instance it passed in, not Clone's return
        /// value.
        /// </summary>
        public override NegativeTesterTestCase CreateTestCase(Board negative_tester,
                                                              Board tracer)
        {
            NegativeTesterTestCaseMasterClockDiversifying tc =
                new NegativeTesterTestCaseMasterClockDiversifying(negative_tester,
                                                                  tracer);

            this.Clone(tc);

            return tc;
        }

        /// <summary>
        /// Returns a fresh board-less instance with default values, not a copy of this one.
        /// </summary>
        public override NegativeTesterTestCase CreateTestCase()
        {
            return new NegativeTesterTestCaseMasterClockDiversifying();
        }

        /// <summary>
        /// Walks the pause sweep once. For each pause it builds the TX transfer and then the RX
        /// transfer for the enabled directions. When execute_tests is true, each transfer is run
        /// and checked right after it is built. Returns the last non-Success result, or Success.
        /// </summary>
        public override Result CreateExecute(bool execute_tests)
        {
            // Later failures overwrite earlier ones: Failed followed by Canceled yields Canceled,
            // while a Success never clears an earlier Failed.
            Result global_result = Result.Success;

            NegativeTesterExportResult export = null;

            // Stored in a field because the message builders and ExecuteOneTest read
            // m_execute_tests, not a parameter.
            this.m_execute_tests = execute_tests;

            if (execute_tests)
            {
                // Only an executing run gets a report file, placed in ReportDirectory as
                // ReportFileName plus .html. Otherwise export stays null, and ExportConfiguration,
                // ExecuteOneTest and the finally block all leave it alone.
                export = new NegativeTesterExportResult(
                    Path.Combine(this.Configuration.ReportDirectory, this.ReportFileName + ".html"));
            }

            try
            {
                // Writes the setup tables and opens the result table before ExecuteOneTest adds
                // any row.
                this.ExportConfiguration(export);

                // The executor is disposed when the sweep ends, including on break or exception.
                using (NegativeTesterExecute negative_tester_execute = new NegativeTesterExecute())
                {
                    negative_tester_execute.NegativeTester = this.m_negative_tester;
                    negative_tester_execute.Tracer = this.m_tracer;

                    // A new master is created for each run. Every CreateMessage call clears and
                    // refills it, and ExecuteOneTest reads its messages, so each direction's
                    // transfer must be executed before the next one is built.
                    m_neg_master = new NegativeTesterMaster();
                    this.InitiateMaster();

                    this.CurrentCreateProgress = 0;

                    // Counts pauses, not transfers; a pause with both directions still counts
                    // once.
                    m_number_created_testcases = 0;

                    // The sweep is inclusive: start 5, stop 20, step 5 visits 5, 10, 15 and 20. If
                    // stop lies below start, the body never runs.
                    for (int i = this.m_start; i <= this.m_stop; i += this.m_step)
                    {
                        m_number_created_testcases++;

                        // Progress is reported once per pause, from the current pause and the
                        // sweep bounds.
                        this.SetMessageProgressValue(i, this.m_start, this.m_stop, this.m_step);

                        if (this.Configuration.MasterTransmitterEnabled)
                        {
                            bool msg_sent;

                            // HighSpeedEnabled selects the builder. Both builders fill
                            // m_neg_master and return the result of AddMatrixLine.
                            if (this.Configuration.HighSpeedEnabled == false)
                            {
                                msg_sent = this.CreateMessageTx(m_neg_master, i, execute_tests);
                            }
                            else
                            {
                                msg_sent = this.CreateMessageTx_HighSpeed(m_neg_master, i, execute_tests);
                            }

                            // A false from the builder ends the whole sweep, skipping RX for this
                            // pause and every later pause.
                            if (msg_sent == false)
                            {
                                break;
                            }

                            Result test_result = this.ExecuteOneTest(export, negative_tester_execute,
                                                                     i, true);

                            if (test_result != Result.Success)
                            {
                                global_result = test_result;
                            }

                            // Cancel is checked right after the TX test, so RX for the same pause
                            // is not started.
                            if (global_result == Result.Canceled)
                            {
                                break;
                            }
                        }

                        if (this.Configuration.MasterReceiverEnabled)
                        {
                            // A cancel from the TX step, or one left in global_result by an
                            // earlier pause, stops the loop before an RX transfer is built.
                            if (global_result == Result.Canceled)
                            {
                                break;
                            }

                            bool msg_sent;

                            if (this.Configuration.HighSpeedEnabled == false)
                            {
                                msg_sent = this.CreateMessageRx(m_neg_master, i, execute_tests);
                            }
                            else
                            {
                                msg_sent = this.CreateMessageRx_HighSpeed(m_neg_master, i, execute_tests);
                            }

                            // As for TX, a false from the RX builder ends the sweep.
                            if (msg_sent == false)
                            {
                                break;
                            }

                            Result test_result = this.ExecuteOneTest(export, negative_tester_execute,
                                                                     i, false);

                            if (test_result != Result.Success)
                            {
                                global_result = test_result;
                            }
                        }

                        // In preview mode (no execution and CreateAllMessages false), the sweep
                        // stops after 100 pauses, so at most 100 pauses are built.
                        if (execute_tests == false &&
                            this.CreateAllMessages == false &&
                            this.m_number_created_testcases == 100)
                        {
                            break;
                        }
                    }
                }

                // Progress is set to its final value and listeners are notified once the loop
                // ends, whether it ran out or broke early.
                this.CurrentCreateProgress = 2;
                OnTestcaseCreateUpdate(execute_tests);

                // The result table is closed only on normal completion; on an exception, the
                // finally block still closes the file.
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

            return global_result;
        }

        /// <summary>
        /// Names the negative tester input pattern file from ReportFileName, a direction tag and
        /// the pause. For example, the default name with pause 10 and TX gives
        /// master_clock_diversifying_in_tx_10.svgz. Pauses within one sweep differ, so names don't
        /// repeat within a direction.
        /// </summary>
        private string GetTesterInFileName(int test_index, bool tx)
        {
            if (tx == true)
            {
                return string.Format("{0}_in_tx_{1}.svgz", this.ReportFileName, test_index);
            }
            else
            {
                return string.Format("{0}_in_rx_{1}.svgz", this.ReportFileName, test_index);
            }
        }

        /// <summary>
        /// Same naming scheme for the VHDL stimuli file, with the tag vhdl and extension .vhd.
        /// </summary>
        private string GetVhdFileName(int test_index, bool tx)
        {
            if (tx == true)
            {
                return string.Format("{0}_vhdl_tx_{1}.vhd", this.ReportFileName, test_index);
            }
            else
            {
                return string.Format("{0}_vhdl_rx_{1}.vhd", this.ReportFileName, test_index);
            }
        }

        /// <summary>
        /// Same naming scheme for the ADC plot, with the tag adc.
        /// </summary>
        private string GetAdcOutFileName(int test_index, bool tx)
        {
            if (tx == true)
            {
                return string.Format("{0}_adc_tx_{1}.svgz", this.ReportFileName, test_index);
            }
            else
            {
                return string.Format("{0}_adc_rx_{1}.svgz", this.ReportFileName, test_index);
            }
        }

        /// <summary>
        /// Same naming scheme for the tracer's HTML output, with the tag tracer.
        /// </summary>
        private string GetTracerOutFileName(int test_index, bool tx)
        {
            if (tx == true)
            {
                return string.Format("{0}_tracer_tx_{1}.html", this.ReportFileName, test_index);
            }
            else
            {
                return string.Format("{0}_tracer_rx_{1}.html", this.ReportFileName, test_index);
            }
        }

        /// <summary>
        /// Same naming scheme for the combined tracer/ADC file, with the tag tracer_adc and
        /// extension .i2cl.
        /// </summary>
        private string GetI2clOutFileName(int test_index, bool tx)
        {
            if (tx == true)
            {
                return string.Format("{0}_tracer_adc_tx_{1}.i2cl", this.ReportFileName, test_index);
            }
            else
            {
                return string.Format("{0}_tracer_adc_rx_{1}.i2cl", this.ReportFileName, test_index);
            }
        }

        /// <summary>
        /// Checks that the first parsed message in high-speed mode is the bare master-code token.
        /// It must have a START, no address (status NOT_AVAILABLE and MISSING), TX direction,
        /// HIGH_SPEED speed, no STOP and no data. Returns the first mismatch as report text, or
        /// null when all checks hold. A parser error entry is reported by its error type.
        /// </summary>
        private string CheckHighSpeedToken(ParsedTraceDataBase parsed_msg)
        {
            ParsedTraceDataError msg_error = parsed_msg as ParsedTraceDataError;
            if (msg_error != null)
            {
                return string.Format("Error: {0}", msg_error.error_type);
            }

            ParsedTraceData msg = parsed_msg as ParsedTraceData;

            // Checks run in a fixed order, so only the first problem found reaches the report.
            if (msg.start_cond == false)
                return "START condition missing";

            if (msg.i2c_address_status != ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NOT_AVAILABLE)
                return string.Format("I2C Address: {0}", msg.i2c_address_status);

            if (msg.i2c_address_complete != ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_MISSING)
                return string.Format("I2C Address: {0}", msg.i2c_address_complete);

            if (msg.data_direction != ParsedTraceData.DataDirection.DIRECTION_TX)
                return string.Format("Direction: {0}", msg.data_direction);

            if (msg.speed != ParsedTraceData.BusSpeed.HIGH_SPEED)
                return "High-speed master code missing";

            if (msg.stop_cond == true)
                return "STOP condition found";

            if (msg.data.Count != 0)
                return "Data found";

            return null;
        }

        /// <summary>
        /// Validates a single transfer. Normal mode expects exactly one parsed message; high-speed
        /// mode expects two, the first being the token. Returns null on success, or the text of the
        /// first failed check.
        /// </summary>
        private string CheckTraceData(ParsedTracerMessageList parsed_msgs, I2cAddress i2c_address,
                                      bool i2c_high_speed, byte[] addr_pnt, byte[] data)
        {
            ParsedTraceDataError msg_error;
            ParsedTraceData msg;
            string check_msg;

            // The expected bytes are the pointer bytes followed by the data. For example, one
            // pointer byte and two data bytes give a three-byte sequence compared in that order.
            byte[] checkData = addr_pnt.Concat(data).ToArray();

            if (!i2c_high_speed)
            {
                if (parsed_msgs.Count != 1)
                {
                    return string.Format("Number of I2C messages: {0}", parsed_msgs.Count);
                }

                msg_error = parsed_msgs[0] as ParsedTraceDataError;
                if (msg_error != null)
                {
                    return string.Format("Error: {0}", msg_error.error_type);
                }

                msg = (ParsedTraceData)parsed_msgs[0];
            }
            else
            {
                if (parsed_msgs.Count != 2)
                {
                    return string.Format("Number of I2C messages: {0}", parsed_msgs.Count);
                }

                check_msg = CheckHighSpeedToken(parsed_msgs[0]);
                if (check_msg != null)
                {
                    return check_msg;
                }

                msg_error = parsed_msgs[1] as ParsedTraceDataError;
                if (msg_error != null)
                {
                    return string.Format("Error: {0}", msg_error.error_type);
                }

                msg = (ParsedTraceData)parsed_msgs[1];
            }

            if (msg.start_cond == false)
                return "START condition missing";

            if (msg.i2c_address_status != ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_OK)
                return string.Format("I2C Address: {0}", msg.i2c_address_status);

            if (msg.i2c_address_complete != ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_COMPLETE)
                return string.Format("I2C Address: {0}", msg.i2c_address_complete);

            if (msg.i2c_address != i2c_address)
                return "Wrong I2C address";
            
            // Only the first NACK position is reported, even when there are several.
            if (msg.nack_pos.Count > 0)
                return string.Format("Data NACK at position: {0}", msg.nack_pos[0]);

            if (msg.stop_cond == false)
                return "STOP condition missing";

            // An empty expectation skips the data comparison, so an RX read with no expected data
            // passes whatever bytes were traced.
            if (checkData.Length > 0)
            {
                if (!checkData.SequenceEqual(msg.data))
                {
                    return "Data is not equal";
                }
            }

            return null;
        }

        /// <summary>
        /// Validates a write-then-read transfer joined by a repeated START. Normal mode expects two
        /// parsed messages; high-speed mode expects three, with the token first. The write part
        /// must carry exactly tx_data and no STOP. The read part must end with STOP and must match
        /// rx_data when any is expected.
        /// </summary>
        private string CheckTraceDataCombined(ParsedTracerMessageList parsed_msgs, I2cAddress i2c_address,
                                              bool i2c_high_speed, byte[] tx_data, byte[] rx_data)
        {
            ParsedTraceDataError msg_error;
            ParsedTraceData msg;

            if (!i2c_high_speed)
            {
                if (parsed_msgs.Count != 2)
                {
                    return string.Format("Number of I2C messages: {0}", parsed_msgs.Count);
                }

                msg_error = parsed_msgs[0] as ParsedTraceDataError;
                if (msg_error != null)
                {
                    return string.Format("Error: {0}", msg_error.error_type);
                }

                msg = (ParsedTraceData)parsed_msgs[0];
            }
            else
            {
                if (parsed_msgs.Count != 3)
                {
                    return string.Format("Number of I2C messages: {0}", parsed_msgs.Count);
                }

                string check_msg = CheckHighSpeedToken(parsed_msgs[0]);
                if (check_msg != null)
                {
                    return check_msg;
                }

                msg_error = parsed_msgs[1] as ParsedTraceDataError;
                if (msg_error != null)
                {
                    return string.Format("Error: {0}", msg_error.error_type);
                }

                msg = (ParsedTraceData)parsed_msgs[1];
            }

            if (msg.start_cond == false)
                return "START condition missing";

            if (msg.i2c_address_status != ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_OK)
                return string.Format("I2C Address: {0}", msg.i2c_address_status);

            if (msg.i2c_address_complete != ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_COMPLETE)
                return string.Format("I2C Address: {0}", msg.i2c_address_complete);

            if (msg.i2c_address != i2c_address)
                return "Wrong I2C address";

            if (msg.nack_pos.Count > 0)
                return string.Format("Data NACK at position: {0}", msg.nack_pos[0]);

            // The write part must not end with STOP, because the repeated START links it to the
            // read part.
            if (msg.stop_cond == true)
                return "STOP condition available";

            // Compared even when tx_data is empty; in that case the write part must carry no data
            // bytes.
            if (!tx_data.SequenceEqual(msg.data))
                return "Transmitted data is not equal";

            // The read-phase message is at index 1 in normal mode and at index 2 in high-speed
            // mode, after the token and the write part.
            if (!i2c_high_speed)
            {
                msg_error = parsed_msgs[1] as ParsedTraceDataError;
                if (msg_error != null)
                {
                    return string.Format("Error: {0}", msg_error.error_type);
                }

                msg = (ParsedTraceData)parsed_msgs[1];
            }
            else
            {
                msg_error = parsed_msgs[2] as ParsedTraceDataError;
                if (msg_error != null)
                {
                    return string.Format("Error: {0}", msg_error.error_type);
                }

                msg = (ParsedTraceData)parsed_msgs[2];
            }

            if (msg.start_cond == false)
                return "START condition missing";

            if (msg.i2c_address_status != ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_OK)
                return string.Format("I2C Address: {0}", msg.i2c_address_status);

            if (msg.i2c_address_complete != ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_COMPLETE)
                return string.Format("I2C Address: {0}", msg.i2c_address_complete);

            if (msg.i2c_address != i2c_address)
                return "Wrong I2C address";

            if (msg.nack_pos.Count > 0)
                return string.Format("Data NACK at position: {0}", msg.nack_pos[0]);

            if (msg.stop_cond == false)
                return "STOP condition missing";

            if (rx_data.Length > 0)
            {
                if (!rx_data.SequenceEqual(msg.data))
                {
                    return "Received data does not match expected data";
                }
            }

            return null;
        }

        /// <summary>
        /// Adds the pause to TimeLowAfterHigh, converting milliseconds to nanoseconds by
        /// multiplying by 1,000,000 (5 ms gives 5,000,000 ns) and then to ticks. It then sends
        /// START or repeated START and writes the saved Bitrate back to neg_master.
        /// </summary>
        private void SendStartWithPause(NegativeTesterMaster neg_master, int pause_length,
                                        bool repeated_start)
        {
            uint old_bitrate = neg_master.Bitrate;

            // The cast to UInt64 comes before the multiplication, so even int.MaxValue ms (about
            // 2.1e15 ns) doesn't overflow.
            neg_master.TimeLowAfterHigh += NegativeTester.ConvertNanosecondsToTicks((UInt64)pause_length * 1000 * 1000);

            if (!repeated_start)
            {
                neg_master.SendStart();
            }
            else
            {
                neg_master.SendRepeatedStart();
            }

            neg_master.Bitrate = old_bitrate;
        }

        /// <summary>
        /// High-speed counterpart of SendStartWithPause, using TimeHighSpeedLowAfterHigh and
        /// BitrateHighSpeed. It always sends a high-speed repeated START, since the builders send
        /// the token before it.
        /// </summary>
        private void SendStartWithPause_HighSpeed(NegativeTesterMaster neg_master, int pause_length)
        {
            uint old_bitrate = neg_master.BitrateHighSpeed;

            neg_master.TimeHighSpeedLowAfterHigh += NegativeTester.ConvertNanosecondsToTicks((UInt64)pause_length * 1000 * 1000);

            neg_master.SendRepeatedStartHighSpeed();

            neg_master.BitrateHighSpeed = old_bitrate;
        }

        /// <summary>
        /// Sends data MSB first, one bit per pass. The pause is added before the bit whose mask
        /// equals 1 &lt;&lt; bit_pos, and the saved Bitrate is written back right after that bit.
        /// For example, bit_pos 4 gives mask 0x10, the fourth bit on the wire; bit_pos 0 stretches
        /// the last bit and bit_pos 7 the first.
        /// </summary>
        private void SendByteWithPause(NegativeTesterMaster neg_master, byte data, int bit_pos,
                                       int pause_length)
        {
            uint old_bitrate = neg_master.Bitrate;

            // The mask walks 0x80, 0x40, ... 0x01, and the loop ends when the shift reaches 0,
            // giving exactly eight bits.
            for (int i = 0x80; i != 0; i >>= 1)
            {
                if (i == (0x01 << bit_pos))
                {
                    neg_master.TimeLowAfterHigh += NegativeTester.ConvertNanosecondsToTicks((UInt64)pause_length * 1000 * 1000);
                }

                neg_master.SendBit((data & i) != 0);

                if (i == (0x01 << bit_pos))
                {
                    neg_master.Bitrate = old_bitrate;
                }
            }
        }

        /// <summary>
        /// Same as SendByteWithPause but with high-speed timing. SendBitHighSpeed gets false for
        /// the first bit of the byte and true for the other seven.
        /// </summary>
        private void SendByteWithPause_HighSpeed(NegativeTesterMaster neg_master, byte data, int bit_pos,
                                                 int pause_length)
        {
            uint old_bitrate = neg_master.BitrateHighSpeed;
            bool first_bit = true;

            for (int i = 0x80; i != 0; i >>= 1)
            {
                if (i == (0x01 << bit_pos))
                {
                    neg_master.TimeHighSpeedLowAfterHigh += NegativeTester.ConvertNanosecondsToTicks((UInt64)pause_length * 1000 * 1000);
                }

                neg_master.SendBitHighSpeed((data & i) != 0, !first_bit);
                first_bit = false;

                if (i == (0x01 << bit_pos))
                {
                    neg_master.BitrateHighSpeed = old_bitrate;
                }
            }
        }

        /// <summary>
        /// Clocks eight bits in from the slave, stretching the bit at mask 1 &lt;&lt; bit_pos as
        /// SendByteWithPause does. The received values are not returned here.
        /// </summary>
        private void ReceiveByteWithPause(NegativeTesterMaster neg_master, int bit_pos,
                                          int pause_length)
        {
            uint old_bitrate = neg_master.Bitrate;

            for (int i = 0x80; i != 0; i >>= 1)
            {
                if (i == (0x01 << bit_pos))
                {
                    neg_master.TimeLowAfterHigh += NegativeTester.ConvertNanosecondsToTicks((UInt64)pause_length * 1000 * 1000);
                }

                neg_master.ReceiveBit();

                if (i == (0x01 << bit_pos))
                {
                    neg_master.Bitrate = old_bitrate;
                }
            }
        }

        /// <summary>
        /// High-speed form of ReceiveByteWithPause, with the same first-bit flag pattern as
        /// SendByteWithPause_HighSpeed.
        /// </summary>
        private void ReceiveByteWithPause_HighSpeed(NegativeTesterMaster neg_master, int bit_pos,
                                                    int pause_length)
        {
            uint old_bitrate = neg_master.BitrateHighSpeed;
            bool first_bit = true;

            for (int i = 0x80; i != 0; i >>= 1)
            {
                if (i == (0x01 << bit_pos))
                {
                    neg_master.TimeHighSpeedLowAfterHigh += NegativeTester.ConvertNanosecondsToTicks((UInt64)pause_length * 1000 * 1000);
                }

                neg_master.ReceiveBitHighSpeed(!first_bit);
                first_bit = false;

                if (i == (0x01 << bit_pos))
                {
                    neg_master.BitrateHighSpeed = old_bitrate;
                }
            }
        }

        /// <summary>
        /// Stretches the ACK bit the master reads after a sent byte, using the same ms-to-ticks
        /// conversion, and passes false as the plain ACK reads elsewhere do.
        /// </summary>
        private void ReceiveAckBitWithPause(NegativeTesterMaster neg_master, int pause_length)
        {
            uint old_bitrate = neg_master.Bitrate;

            neg_master.TimeLowAfterHigh += NegativeTester.ConvertNanosecondsToTicks((UInt64)pause_length * 1000 * 1000);

            neg_master.ReceiveAckBit(false);

            neg_master.Bitrate = old_bitrate;
        }

        /// <summary>
        /// High-speed form of ReceiveAckBitWithPause.
        /// </summary>
        private void ReceiveAckBitWithPause_HighSpeed(NegativeTesterMaster neg_master, int pause_length)
        {
            uint old_bitrate = neg_master.BitrateHighSpeed;

            neg_master.TimeHighSpeedLowAfterHigh += NegativeTester.ConvertNanosecondsToTicks((UInt64)pause_length * 1000 * 1000);

            neg_master.ReceiveAckBitHighSpeed(false);

            neg_master.BitrateHighSpeed = old_bitrate;
        }

        /// <summary>
        /// Stretches the ACK the master sends after a received byte that is not the last one.
        /// </summary>
        private void SendAckBitWithPause(NegativeTesterMaster neg_master, int pause_length)
        {
            uint old_bitrate = neg_master.Bitrate;

            neg_master.TimeLowAfterHigh += NegativeTester.ConvertNanosecondsToTicks((UInt64)pause_length * 1000 * 1000);

            neg_master.SendAckBit();

            neg_master.Bitrate = old_bitrate;
        }

        /// <summary>
        /// High-speed form of SendAckBitWithPause.
        /// </summary>
        private void SendAckBitWithPause_HighSpeed(NegativeTesterMaster neg_master, int pause_length)
        {
            uint old_bitrate = neg_master.BitrateHighSpeed;

            neg_master.TimeHighSpeedLowAfterHigh += NegativeTester.ConvertNanosecondsToTicks((UInt64)pause_length * 1000 * 1000);

            neg_master.SendAckBitHighSpeed();

            neg_master.BitrateHighSpeed = old_bitrate;
        }

        /// <summary>
        /// Stretches the NACK the master sends after the last received byte, which ends the read.
        /// </summary>
        private void SendNackBitWithPause(NegativeTesterMaster neg_master, int pause_length)
        {
            uint old_bitrate = neg_master.Bitrate;

            neg_master.TimeLowAfterHigh += NegativeTester.ConvertNanosecondsToTicks((UInt64)pause_length * 1000 * 1000);

            neg_master.SendNackBit();

            neg_master.Bitrate = old_bitrate;
        }

        /// <summary>
        /// High-speed form of SendNackBitWithPause.
        /// </summary>
        private void SendNackBitWithPause_HighSpeed(NegativeTesterMaster neg_master, int pause_length)
        {
            uint old_bitrate = neg_master.BitrateHighSpeed;

            neg_master.TimeHighSpeedLowAfterHigh += NegativeTester.ConvertNanosecondsToTicks((UInt64)pause_length * 1000 * 1000);

            neg_master.SendNackBitHighSpeed();

            neg_master.BitrateHighSpeed = old_bitrate;
        }

        /// <summary>
        /// Builds one write transfer for the given pause: START with pause, the address byte(s)
        /// with bit 4 stretched and plain ACK reads, then the pointer bytes and data bytes with
        /// rotating stretched bits and some stretched ACKs, then STOP. Every sent pointer and data
        /// byte is appended to m_tx_data, and its count goes to AddMatrixLine. The return value
        /// tells CreateExecute whether to continue.
        /// </summary>
        private bool CreateMessageTx(NegativeTesterMaster neg_master, int pause, bool execute_tests)
        {
            this.CheckSetMasterData();

            // Each transfer is built from a cleared master, because ExecuteOneTest hands all of
            // the master's messages to the executor.
            neg_master.Clear();

            this.SendStartWithPause(neg_master, pause, false);

            if (!Configuration.Address.IsTenBitAddress)
            {
                // For a 7-bit address, the address is shifted left with R/W bit 0 for write; for
                // example, 0x50 becomes 0xA0.
                this.SendByteWithPause(neg_master, (byte)(Configuration.Address.Address << 1), 4, pause);
                neg_master.ReceiveAckBit(false);
            }
            else
            {
                // For a 10-bit address, the first byte is the 11110 prefix with address bits 9 and
                // 8 in bits 2 and 1 and R/W 0, and the second byte is the low eight bits. For
                // example, 0x2A5 gives 0xF4 and then 0xA5.
                this.SendByteWithPause(neg_master, (byte)(0xF0 | ((Configuration.Address.Address >> 7) & 0x06)), 4, pause);
                neg_master.ReceiveAckBit(false);

                this.SendByteWithPause(neg_master, (byte)(Configuration.Address.Address), 4, pause);
                neg_master.ReceiveAckBit(false);
            }

            for (int i = 0; i < Configuration.MasterTransmitterAddressPointerData.Count; i++)
            {
                m_tx_data.Add(Configuration.MasterTransmitterAddressPointerData[i]);

                // bit_pos i % 8 moves the stretched bit along the bytes. Byte 0 stretches its last
                // bit (mask 0x01), byte 1 mask 0x02, and so on up to byte 7 with 0x80; byte 8
                // starts over at 0x01.
                this.SendByteWithPause(neg_master, this.Configuration.MasterTransmitterAddressPointerData[i], (i % 8), pause);

                // The ACK is stretched on each byte with i % 8 == 4 and on the last byte of the
                // list. For example, six bytes stretch the ACKs of bytes 4 and 5, while three
                // bytes stretch only that of byte 2. Pointer bytes and data bytes count their
                // indexes separately.
                if ((i % 8) == 4 || i == (this.Configuration.MasterTransmitterAddressPointerData.Count - 1))
                {
                    this.ReceiveAckBitWithPause(neg_master, pause);
                }
                else
                {
                    neg_master.ReceiveAckBit(false);
                }
            }

            for (int i = 0; i < this.Configuration.MasterTransmitterData.Count; i++)
            {
                m_tx_data.Add(Configuration.MasterTransmitterData[i]);

                this.SendByteWithPause(neg_master, this.Configuration.MasterTransmitterData[i], (i % 8), pause);

                if ((i % 8) == 4 || i == (this.Configuration.MasterTransmitterData.Count - 1))
                {
                    this.ReceiveAckBitWithPause(neg_master, pause);
                }
                else
                {
                    neg_master.ReceiveAckBit(false);
                }
            }

            // A plain STOP closes the transfer, with no pause.
            neg_master.SendStop();

            // Passes the byte count, true for TX, 0 pointer bytes and the stored m_execute_tests
            // flag.
            return this.AddMatrixLine(m_tx_data.Count, true, 0, this.m_execute_tests);
        }

        /// <summary>
        /// High-speed form of CreateMessageTx. The token is sent first, then a high-speed repeated
        /// START with the pause. The same address, pointer, data and ACK pattern follows with
        /// high-speed timing, ending in a high-speed STOP.
        /// </summary>
        private bool CreateMessageTx_HighSpeed(NegativeTesterMaster neg_master, int pause, bool execute_tests)
        {
            this.CheckSetMasterData();

            neg_master.Clear();

            neg_master.SendHighSpeedToken();

            this.SendStartWithPause_HighSpeed(neg_master, pause);

            if (!Configuration.Address.IsTenBitAddress)
            {
                this.SendByteWithPause_HighSpeed(neg_master, (byte)(Configuration.Address.Address << 1), 4, pause);
                neg_master.ReceiveAckBitHighSpeed(false);
            }
            else
            {
                this.SendByteWithPause_HighSpeed(neg_master, (byte)(0xF0 | ((Configuration.Address.Address >> 7) & 0x06)), 4, pause);
                neg_master.ReceiveAckBitHighSpeed(false);

                this.SendByteWithPause_HighSpeed(neg_master, (byte)(Configuration.Address.Address), 4, pause);
                neg_master.ReceiveAckBitHighSpeed(false);
            }

            for (int i = 0; i < Configuration.MasterTransmitterAddressPointerData.Count; i++)
            {
                m_tx_data.Add(Configuration.MasterTransmitterAddressPointerData[i]);

                this.SendByteWithPause_HighSpeed(neg_master, this.Configuration.MasterTransmitterAddressPointerData[i], (i % 8), pause);

                if ((i % 8) == 4 || i == (this.Configuration.MasterTransmitterAddressPointerData.Count - 1))
                {
                    this.ReceiveAckBitWithPause_HighSpeed(neg_master, pause);
                }
                else
                {
                    neg_master.ReceiveAckBitHighSpeed(false);
                }
            }

            for (int i = 0; i < this.Configuration.MasterTransmitterData.Count; i++)
            {
                m_tx_data.Add(Configuration.MasterTransmitterData[i]);

                this.SendByteWithPause_HighSpeed(neg_master, this.Configuration.MasterTransmitterData[i], (i % 8), pause);

                if ((i % 8) == 4 || i == (this.Configuration.MasterTransmitterData.Count - 1))
                {
                    this.ReceiveAckBitWithPause_HighSpeed(neg_master, pause);
                }
                else
                {
                    neg_master.ReceiveAckBitHighSpeed(false);
                }
            }

            neg_master.SendStopHighSpeed();

            return this.AddMatrixLine(m_tx_data.Count, true, 0, this.m_execute_tests);
        }

        /// <summary>
        /// Builds one read transfer. With pointer bytes or a 10-bit address, an unstretched write
        /// phase comes first (START, address for write, pointer bytes with plain ACKs, no STOP),
        /// and the read starts with a stretched repeated START. Otherwise the read starts with a
        /// stretched START. Pointer bytes go into m_tx_data, while AddMatrixLine gets the read
        /// length, false for RX and the pointer count.
        /// </summary>
        private bool CreateMessageRx(NegativeTesterMaster neg_master, int pause, bool execute_tests)
        {
            this.CheckSetMasterData();

            neg_master.Clear();

            if (Configuration.MasterReceiverAddressPointerData.Count > 0 ||
                Configuration.Address.IsTenBitAddress == true)
            {
                neg_master.SendStart();

                if (!Configuration.Address.IsTenBitAddress)
                {
                    neg_master.SendByte((byte)(Configuration.Address.Address << 1));
                    neg_master.ReceiveAckBit(false);
                }
                else
                {
                    // The 10-bit write phase sends both address bytes, as for TX.
                    neg_master.SendByte((byte)(0xF0 | ((Configuration.Address.Address >> 7) & 0x06)));
                    neg_master.ReceiveAckBit(false);

                    neg_master.SendByte((byte)(Configuration.Address.Address));
                    neg_master.ReceiveAckBit(false);
                }

                if (Configuration.MasterReceiverAddressPointerData.Count > 0)
                {
                    for (int i = 0; i < Configuration.MasterReceiverAddressPointerData.Count; i++)
                    {
                        m_tx_data.Add(Configuration.MasterReceiverAddressPointerData[i]);

                        neg_master.SendByte(this.Configuration.MasterReceiverAddressPointerData[i]);
                        neg_master.ReceiveAckBit(false);
                    }
                }
            }

            // Same condition as the write phase above, so a repeated START follows exactly when
            // that phase was sent.
            if (Configuration.MasterReceiverAddressPointerData.Count > 0 ||
                Configuration.Address.IsTenBitAddress == true)
            {
                this.SendStartWithPause(neg_master, pause, true);   
            }
            else
            {
                this.SendStartWithPause(neg_master, pause, false);
            }

            if (!Configuration.Address.IsTenBitAddress)
            {
                // For a 7-bit read, the address is shifted left with R/W bit 1; for example, 0x50
                // gives 0xA1.
                this.SendByteWithPause(neg_master, (byte)((Configuration.Address.Address << 1) | 0x01), 4, pause);
            }
            else
            {
                // A 10-bit read sends only the prefix byte with R/W 1 after the repeated START,
                // because the low address byte went out in the write phase. For example, 0x2A5
                // gives 0xF5.
                this.SendByteWithPause(neg_master, (byte)(0xF1 | ((Configuration.Address.Address >> 7) & 0x06)), 4, pause);
            }

            // The address ACK is read without a pause.
            neg_master.ReceiveAckBit(false);

            for (int i = 0; i < Configuration.MasterReceiverLength; i++)
            {
                // Uses the same rotating stretched bit as the TX data, indexed by the read
                // position.
                this.ReceiveByteWithPause(neg_master, i % 8, pause);

                // The last-byte test comes first, so the last byte always gets a stretched NACK,
                // even at index 4; a length of 1 gives a single byte ended by NACK. Other bytes at
                // i % 8 == 4 get a stretched ACK, and the rest a plain ACK.
                if (i == (this.Configuration.MasterReceiverLength - 1))
                {
                    this.SendNackBitWithPause(neg_master, pause);
                }
                else if ((i % 8) == 4)
                {
                    this.SendAckBitWithPause(neg_master, pause);
                }
                else
                {
                    neg_master.SendAckBit();
                }
            }

            neg_master.SendStop();

            return this.AddMatrixLine((int)Configuration.MasterReceiverLength, false,
                                      Configuration.MasterReceiverAddressPointerData.Count, this.m_execute_tests);
        }

        /// <summary>
        /// High-speed form of CreateMessageRx. The token comes first, and the optional write phase
        /// uses a high-speed repeated START. The read always starts with a stretched high-speed
        /// repeated START.
        /// </summary>
        private bool CreateMessageRx_HighSpeed(NegativeTesterMaster neg_master, int pause, bool execute_tests)
        {
            this.CheckSetMasterData();

            neg_master.Clear();

            neg_master.SendHighSpeedToken();

            if (Configuration.MasterReceiverAddressPointerData.Count > 0 ||
                Configuration.Address.IsTenBitAddress == true)
            {
                neg_master.SendRepeatedStartHighSpeed();

                if (!Configuration.Address.IsTenBitAddress)
                {
                    neg_master.SendByteHighSpeed((byte)(Configuration.Address.Address << 1));
                    neg_master.ReceiveAckBitHighSpeed(false);
                }
                else
                {
                    neg_master.SendByteHighSpeed((byte)(0xF0 | ((Configuration.Address.Address >> 7) & 0x06)));
                    neg_master.ReceiveAckBitHighSpeed(false);

                    neg_master.SendByteHighSpeed((byte)(Configuration.Address.Address));
                    neg_master.ReceiveAckBitHighSpeed(false);
                }

                if (Configuration.MasterReceiverAddressPointerData.Count > 0)
                {
                    for (int i = 0; i < Configuration.MasterReceiverAddressPointerData.Count; i++)
                    {
                        m_tx_data.Add(Configuration.MasterReceiverAddressPointerData[i]);

                        neg_master.SendByteHighSpeed(this.Configuration.MasterReceiverAddressPointerData[i]);
                        neg_master.ReceiveAckBitHighSpeed(false);
                    }
                }
            }

            if (Configuration.MasterReceiverAddressPointerData.Count > 0 ||
                Configuration.Address.IsTenBitAddress == true)
            {
                this.SendStartWithPause_HighSpeed(neg_master, pause);
            }
            else
            {
                this.SendStartWithPause_HighSpeed(neg_master, pause);
            }

            if (!Configuration.Address.IsTenBitAddress)
            {
                this.SendByteWithPause_HighSpeed(neg_master, (byte)((Configuration.Address.Address << 1) | 0x01), 4, pause);
            }
            else
            {
                this.SendByteWithPause_HighSpeed(neg_master, (byte)(0xF1 | ((Configuration.Address.Address >> 7) & 0x06)), 4, pause);
            }

            neg_master.ReceiveAckBitHighSpeed(false);

            for (int i = 0; i < Configuration.MasterReceiverLength; i++)
            {
                this.ReceiveByteWithPause_HighSpeed(neg_master, i % 8, pause);

                if (i == (this.Configuration.MasterReceiverLength - 1))
                {
                    this.SendNackBitWithPause_HighSpeed(neg_master, pause);
                }
                else if ((i % 8) == 4)
                {
                    this.SendAckBitWithPause_HighSpeed(neg_master, pause);
                }
                else
                {
                    neg_master.SendAckBitHighSpeed();
                }
            }

            neg_master.SendStopHighSpeed();

            return this.AddMatrixLine((int)Configuration.MasterReceiverLength, false,
                                      Configuration.MasterReceiverAddressPointerData.Count, this.m_execute_tests);
        }

        /// <summary>
        /// Runs the messages in m_neg_master for one pause and direction, judges the outcome and
        /// appends one result row. Checks are layered: trace content first, then the tracer's bus
        /// state, then the negative tester's own result. Only the first failure text is kept, and
        /// any text makes the result Failed.
        /// </summary>
        private Result ExecuteOneTest(NegativeTesterExportResult export, NegativeTesterExecute execute,
                                      int pause, bool tx)
        {
            Result result = NegativeTesterTestCase.Result.Success;
            Board.I2cBusStates bus_state;

            // Without execution nothing is run or written, so a null export is never touched.
            if(this.m_execute_tests == false)
            {
                return NegativeTesterTestCase.Result.Success;
            }

            execute.TestName = this.TestName;

            // Each per-test file gets its full path in ReportDirectory, while the report row later
            // links the bare names, which point next to the HTML report in the same directory.
            execute.SubTestName = string.Format("Pause: {0} ms", pause);
            execute.ReportFileName = this.ReportFileName + ".html";
            execute.NegativeTesterInFileName = Path.Combine(this.Configuration.ReportDirectory, GetTesterInFileName(pause, tx));
            execute.VhdFileName = Path.Combine(this.Configuration.ReportDirectory, GetVhdFileName(pause, tx));
            execute.TraceDataFileName = Path.Combine(this.Configuration.ReportDirectory, GetTracerOutFileName(pause, tx));
            execute.AdcDataFileName = Path.Combine(this.Configuration.ReportDirectory, GetAdcOutFileName(pause, tx));
            execute.I2clFileName = Path.Combine(this.Configuration.ReportDirectory, GetI2clOutFileName(pause, tx));
            execute.CurrentTestcase = this;

            uint clock;
            // High-speed runs pass the larger of the two clocks; for example, Clock 400000 and
            // ClockHighSpeed 3400000 give 3400000.
            if (!this.Configuration.HighSpeedEnabled)
            {
                clock = this.Configuration.Clock;
            }
            else
            {
                clock = Math.Max(this.Configuration.Clock, this.Configuration.ClockHighSpeed);
            }

            execute.Reset();
            execute.Execute(this.m_neg_master.GetMessages(), clock);

            execute.Export();

            bus_state = this.m_tracer.I2cBusState;

            // Without the received-data check the expected list stays empty, which makes the trace
            // checks skip the read-data comparison.
            ArrayListByte rxData = new ArrayListByte();
            if (this.EnableDataCheckReceivedData)
            {
                rxData = (ArrayListByte)Configuration.ExpectedMasterReceiverData.Clone();
            }

            string check_msg;
            // TX checks the pointer bytes plus the data bytes as one transfer.
            if (tx)
            {
                check_msg = this.CheckTraceData(execute.ParsedTraceMessages,
                                                this.Configuration.Address,
                                                this.Configuration.HighSpeedEnabled,
                                                Configuration.MasterTransmitterAddressPointerData.ByteArray,
                                                Configuration.MasterTransmitterData.ByteArray);
            }
            else if (Configuration.MasterReceiverAddressPointerData.Count == 0 &&
                     Configuration.Address.IsTenBitAddress == false)
            {
                // A plain 7-bit read without pointer bytes is a single transfer, so the pointer
                // array passed is empty and only the read data is compared. Take trims the
                // expected bytes to the read length; five expected bytes with a length of 3
                // compare only the first three.
                check_msg = this.CheckTraceData(execute.ParsedTraceMessages,
                                                this.Configuration.Address,
                                                this.Configuration.HighSpeedEnabled,
                                                Configuration.MasterReceiverAddressPointerData.ByteArray,
                                                rxData.Take((int)Configuration.MasterReceiverLength).ToArray());
            }
            else
            {
                // Pointer bytes or a 10-bit address mean a write phase precedes the read, which
                // matches the repeated START built in CreateMessageRx.
                check_msg = this.CheckTraceDataCombined(execute.ParsedTraceMessages,
                                                        this.Configuration.Address,
                                                        this.Configuration.HighSpeedEnabled,
                                                        Configuration.MasterReceiverAddressPointerData.ByteArray,
                                                        rxData.Take((int)Configuration.MasterReceiverLength).ToArray());
            }

            // The bus state counts only when the trace passed, and UNKNOWN is treated like NORMAL.
            if (check_msg == null && bus_state != Board.I2cBusStates.I2C_BUS_STATE_NORMAL && bus_state != Board.I2cBusStates.I2C_BUS_STATE_UNKNOWN)
            {
                check_msg = string.Format("Bus State: {0}", bus_state);
            }

            if (check_msg == null)
            {
                // The negative tester's verdict is consulted last; values other than the two
                // listed add no failure text.
                switch (execute.NegativeTesterResult)
                {
                    case NegativeTester.EResult.ARBITRATION_LOST:
                        check_msg = "Arbitration lost";
                        break;
                    case NegativeTester.EResult.ERROR:
                        check_msg = "NACK";
                        break;
                    case NegativeTester.EResult.SUCCESS:
                        break;
                }
            }

            if (check_msg != null)
            {
                result = Result.Failed;
            }

            // Tabelle ausgeben
            export.StartRow();

            // Row cells must follow the header order set in ExportConfiguration: direction, pause,
            // five file columns, then the result.
            if (tx)
            {
                export.WriteTableItemText("TX");
            }
            else
            {
                export.WriteTableItemText("RX");
            }

            export.WriteTableItemText(pause.ToString());

            // The input pattern is always linked. The other files are linked only when the
            // executor reports them present, and N/A is written otherwise.
            export.WriteTableItemUrl(null, GetTesterInFileName(pause, tx));
            
            if (execute.VhdFileAvailable)
            {
                export.WriteTableItemUrl(null, GetVhdFileName(pause, tx));
            }
            else
            {
                export.WriteTableItemText("N/A");
            }
            
            if (execute.TraceDataFileAvailable)
            {
                export.WriteTableItemUrl(null, GetTracerOutFileName(pause, tx));
            }
            else
            {
                export.WriteTableItemText("N/A");
            }

            if (execute.AdcDataFileAvailable)
            {
                export.WriteTableItemUrl(null, GetAdcOutFileName(pause, tx));
            }
            else
            {
                export.WriteTableItemText("N/A");
            }

            if (execute.I2clFileAvailable)
            {
                export.WriteTableItemUrl(null, GetI2clOutFileName(pause, tx));
            }
            else
            {
                export.WriteTableItemText("N/A");
            }

            export.WriteTableItemResult(check_msg);

            export.EndRow();

            // Bus recovery runs after the row is written, for passing and failing tests alike.
            execute.FreeStuckedI2cBus();

            // A true from OnStatusChanged adds a row of seven blanks and Canceled, filling all
            // eight columns. It also turns the result into Canceled, which CreateExecute uses to
            // stop the sweep.
            if (this.OnStatusChanged() == true)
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

                result = Result.Canceled;
            }

            return result;
        }

        /// <summary>
        /// Writes the headline, navigation back to index.html, setup tables for both boards and the
        /// test settings, then opens the result table. It does nothing when export is null.
        /// </summary>
        private void ExportConfiguration(NegativeTesterExportResult export)
        {
            if (export != null)
            {
                // Überschrift
                export.WriteHeadline(UserDefinedName, 1);

                // Setup
                export.WriteNavigationUrl(new string[] { "Test Results", this.TestName },
                                          new string[] { "index.html" });

                export.WriteHeadline("Test Type: " + this.TestName, 2);

                export.WriteHeadline("Setup", 2);

                export.StartConfigTable("Negative Tester");

                // The #,# format groups thousands, so 4700 shows as 4,700 in an English culture; a
                // value of 0 shows as an empty string.
                export.WriteConfigTableItem("Termination Resistor (SCL/SDA)", string.Format("{0} / {1} Ohm",
                    this.m_negative_tester.TerminationScl.ToString("#,#"), this.m_negative_tester.TerminationSda.ToString("#,#")));

                // Pull-up current values are divided by 10 and shown with one decimal; for
                // example, a raw 35 shows as 3.5 mA.
                double pll_current_scl = (double)this.m_negative_tester.PullUpCurrentScl / 10;
                double pll_current_sda = (double)this.m_negative_tester.PullUpCurrentSda / 10;
                export.WriteConfigTableItem("Termination Current (SCL/SDA)", string.Format("{0} / {1} mA",
                    pll_current_scl.ToString("F1"), pll_current_sda.ToString("F1")));

                export.WriteConfigTableItem("Level Thresholds", string.Format("{0} / {1} %",
                    this.m_negative_tester.LowLevelThreshold, this.m_negative_tester.HighLevelThreshold));

                export.EndConfigTable();

                export.StartConfigTable("Tracer");

                // The same scaling is applied to the tracer board's values, reusing the two
                // variables.
                pll_current_scl = (double)this.m_tracer.PullUpCurrentScl / 10;
                pll_current_sda = (double)this.m_tracer.PullUpCurrentSda / 10;

                export.WriteConfigTableItem("Termination Resistor (SCL/SDA)", string.Format("{0} / {1} Ohm",
                    this.m_tracer.TerminationScl.ToString("#,#"), this.m_tracer.TerminationSda.ToString("#,#")));

                export.WriteConfigTableItem("Termination Current (SCL/SDA)", string.Format("{0} / {1} mA",
                    pll_current_scl.ToString("F1"), pll_current_sda.ToString("F1")));

                export.WriteConfigTableItem("Level Thresholds", string.Format("{0} / {1} %",
                    this.m_tracer.LowLevelThreshold, this.m_tracer.HighLevelThreshold));

                export.EndConfigTable();

                export.StartConfigTable("Test Configuration");

                export.WriteConfigTableItem("I2C Address (Tested Slave)", this.Configuration.Address.ToString());
                export.WriteConfigTableItem("Clock", string.Format("{0} Hz", this.Configuration.Clock.ToString("#,#")));
                if (this.Configuration.HighSpeedEnabled)
                {
                    export.WriteConfigTableItem("Clock High-Speed", string.Format("{0} Hz", this.Configuration.ClockHighSpeed.ToString("#,#")));

                    // The master code is shown as two hex digits with a 0x prefix.
                    export.WriteConfigTableItem("High-Speed Master Code", string.Format("0x{0:X2}", this.Configuration.HighSpeedMasterCode));
                }
                if (this.Configuration.IgnoreStretching)
                {
                    export.WriteConfigTableItem("Ignore Stretching", "Enabled");
                }
                // This row appears when EndArbLost is false, worded as Ignore Arbitration lost.
                if (!this.Configuration.EndArbLost)
                {
                    export.WriteConfigTableItem("Ignore Arbitration lost", "Enabled");
                }
                // The stored NACK setting is converted to the enum so its member name is printed;
                // a value outside the enum prints as the number.
                export.WriteConfigTableItem("NACK Behaviour", string.Format("{0}", (NegativeTester.ENackBehaviour)Enum.ToObject(typeof(NegativeTester.ENackBehaviour), this.Configuration.NackBehaviour)));

                export.EndConfigTable();

                // Testergebnis
                export.WriteHeadline("Results", 2);

                // Eight columns. ExecuteOneTest writes its cells in this order, including the
                // Canceled row, so a change to one needs the same change in the other.
                string[] header = {"Direction", "Pause (ms)", "Input Pattern (SVG)",
                                   "VHDL Stimuli (VHD)", "Trace Data (HTML)", "ADC Data (SVG)", "Trace/ADC Data (I2CL)",
                                   "Result"};

                export.StartResultTable(header);
            }
        }

        #endregion
        #region Helpers

        /// <summary>
        /// Sets the report base name and the default sweep of 5 to 20 ms in steps of 5, and sets
        /// both availability flags to true. This class's fields are set first and base.Init is
        /// called last.
        /// </summary>
        protected override void Init()
        {
            this.ReportFileName = "master_clock_diversifying";

            this.m_start = START_DEFAULT;
            this.m_stop = STOP_DEFAULT;
            this.m_step = STEP_DEFAULT;

            this.m_config_bitrate_available = true;
            this.m_config_arbitration_available = true;

            base.Init();
        }

        #endregion

    }
}

/*
 * Runs an I2C master bitrate sweep: for each bitrate from Start to Stop in steps of Step, it
 * builds a transmitter and/or receiver message, plays it on the negative tester board while the
 * tracer board records the bus, checks the parsed trace and writes one HTML result row per
 * message. CreateExecute drives the sweep, and ExecuteOneTest runs one message and judges it
 * through CheckTraceData or CheckTraceDataCombined. ExportConfiguration writes the report header
 * and result table columns before the sweep, and CreateExecute writes the footer after it. The
 * sweep values are persisted through ConfigStorage, and CreateTestCase copies them into a new
 * instance bound to real boards.
 */
using System;
using System.IO;
using System.Linq;
using System.ComponentModel;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// This class implements a negative Tester test for a master with increasing clock speed
    /// </summary>
    internal class NegativeTesterTestCaseMasterSpeed : NegativeTesterTestCase
    {
        #region Definitions

        /// <summary>
        /// Minimum allowed Start value
        /// </summary>
        private const int START_MIN = 1;

        /// <summary>
        /// Maximum allowed Start value
        /// </summary>
        private const int START_MAX = Int32.MaxValue;

        /// <summary>
        /// Default value for Start
        /// </summary>
        private const int START_DEFAULT = 50000;

        /// <summary>
        /// Minimum allowed Stop value
        /// </summary>
        private const int STOP_MIN = 1;

        /// <summary>
        /// Maximum allowed Stop value
        /// </summary>
        private const int STOP_MAX = Int32.MaxValue;

        /// <summary>
        /// Default value for Stop
        /// </summary>
        private const int STOP_DEFAULT = 400000;

        /// <summary>
        /// Minimum allowed Step value
        /// </summary>
        private const int STEP_MIN = 1;

        /// <summary>
        /// Maximum allowed Step value
        /// </summary>
        private const int STEP_MAX = Int32.MaxValue;

        /// <summary>
        /// Default value for Step
        /// </summary>
        private const int STEP_DEFAULT = 50000;

        #endregion

        #region Properties

        /// <summary>
        /// Type safe access to configuration
        /// </summary>
        public override NegativeTesterValues Configuration { get; set; }

        /// <summary>
        /// Name of the report file
        /// </summary>
        public override string ReportFileName { get; set; }

        /// <summary>
        /// Name of the test
        /// </summary>
        public override string TestName
        {
            // Used as the report headline and navigation label, and as the test name handed to the
            // executor.
            get { return "Master Speed"; }
        }

        /// <summary>
        /// Get the test parameter as a multi-line text string
        /// </summary>
        /// <returns>A string representation of the test parameters</returns>
        public override string GetParameterText()
        {
            // The "#,#" format groups digits with the current culture's separator, so 50000 prints
            // as "50,000" in an English culture.
            return "Start: " + m_start.ToString("#,#") + " Hz\r\n" +
                "Stop: " + m_stop.ToString("#,#") + " Hz\r\n" +
                "Step: " + m_step.ToString("#,#") + " Hz";
        }

        /// <summary>
        /// Get or set Start
        /// </summary>
        public int Start
        {
            get { return m_start; }
            set
            {
                // Values below 1 are raised to 1, so 0 or -5 becomes 1. The upper bound is
                // Int32.MaxValue, so no int is lowered. Nothing here relates Start to Stop; when
                // Start is greater than Stop the sweep loop runs zero times.
                m_start = value;
                if (m_start < START_MIN) m_start = START_MIN;
                if (m_start > START_MAX) m_start = START_MAX;
            }
        }

        /// <summary>
        /// Get or ser Stop
        /// </summary>
        public int Stop
        {
            get { return m_stop; }
            set
            {
                // Same clamping as Start: anything below 1 becomes 1.
                m_stop = value;
                if (m_stop < STOP_MIN) m_stop = STOP_MIN;
                if (m_stop > STOP_MAX) m_stop = STOP_MAX;
            }
        }

        /// <summary>
        /// Get or set Step
        /// </summary>
        public int Step
        {
            get { return m_step; }
            set
            {
                // Clamped to at least 1, which keeps the division in NumberOfTests and the loop
                // increment in CreateExecute from using zero.
                m_step = value;
                if (m_step < STEP_MIN) m_step = STEP_MIN;
                if (m_step > STEP_MAX) m_step = STEP_MAX;
            }
        }

        /// <summary>
        /// Get a test case created with mim values
        /// </summary>
        public override NegativeTesterTestCase ConfigMinValue
        {
            get
            {
                // Built with the default constructor, so it has no boards. The fields are written
                // directly, which skips the setters and replaces the defaults that Init assigned.
                NegativeTesterTestCaseMasterSpeed result = new NegativeTesterTestCaseMasterSpeed();
                result.m_start = 1;
                result.m_stop = 1;
                result.m_step = 1;
                return result;
            }
        }

        /// <summary>
        /// Get a test case created with max values
        /// </summary>
        public override NegativeTesterTestCase ConfigMaxValue
        {
            get
            {
                // Every sweep field is set to Int32.MaxValue directly, so Start, Stop and Step are
                // equal and the sweep covers exactly one bitrate.
                NegativeTesterTestCaseMasterSpeed result = new NegativeTesterTestCaseMasterSpeed();
                result.m_start = Int32.MaxValue;
                result.m_stop = Int32.MaxValue;
                result.m_step = Int32.MaxValue;
                return result;
            }
        }

        #endregion

        #region Config storage

        /// <summary>
        /// Get or set the configuration storage
        /// </summary>
        /// <remarks>The configuration storage is required for serializing/deserializing the
        /// persistant values of the test case.</remarks>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ConfigurationStorage ConfigStorage
        {
            get
            {
                // Starts from the storage the base class fills and adds the three sweep values
                // under the keys "start", "stop" and "step", which the setter reads back.
                ConfigurationStorage st = base.ConfigStorage;
                st.Values["start"] = Start;
                st.Values["stop"] = Stop;
                st.Values["step"] = Step;
                return st;
            }
            set
            {
                // The base storage is restored first. The sweep values then go through the public
                // setters, so stored values below 1 are clamped on load.
                base.ConfigStorage = value;
                // A missing key falls back to the default; a storage without "stop", for example,
                // yields 400000.
                Start = value.GetValueWithDefault<int>("start", START_DEFAULT);
                Stop = value.GetValueWithDefault<int>("stop", STOP_DEFAULT);
                Step = value.GetValueWithDefault<int>("step", STEP_DEFAULT);
            }
        }

        #endregion

        #region UserDefinedName

        /// <summary>
        /// Get or set the user defined name of this test case.
        /// </summary>
        /// <remarks>Semicolons are not allowed in the user defined name.</remarks>
        public override string UserDefinedName
        {
            // Plain auto-property; the semicolon rule in the remarks is not checked in this
            // accessor.
            get;
            set;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="negative_tester">Open negative tester object</param>
        /// <param name="tracer">Open tracer object</param>
        public NegativeTesterTestCaseMasterSpeed(Board negative_tester, Board tracer)
        {
            // check if preconditions are fullfilled
            if (!negative_tester.HardwareInfoOfOpenBoard.NegativeTester)
            {
                // The negative tester is checked first, so when both boards are unsuitable only
                // this message is reported.
                throw new ArgumentException("The I2C interface is not a negative tester.");
            }
            // The board fields are readonly, so a constructor is the only place that can bind
            // hardware to a test case; CreateTestCase relies on this.
            m_negative_tester = negative_tester;

            // check if preconditions are fullfilled
            if (!tracer.HardwareInfoOfOpenBoard.Tracer)
            {
                // Thrown only after the negative tester has passed its check and been stored.
                throw new ArgumentException("This I2C interface has no tracer support.");
            }
            m_tracer = tracer;

            // inherited initialization
            Init();
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public NegativeTesterTestCaseMasterSpeed()
        {
            // A test case built this way has no boards and can only be used for configuration or
            // preview. In preview mode ExportConfiguration gets a null export and ExecuteOneTest
            // returns before touching either board.
            m_negative_tester = null;
            m_tracer = null;

            // inherited initialization
            Init();
        }
        #endregion

        /// <summary>
        /// Start
        /// </summary>
        private int m_start;

        /// <summary>
        /// End
        /// </summary>
        private int m_stop;

        /// <summary>
        /// Step
        /// </summary>
        private int m_step;

        /// <summary>
        /// I2C negative tester
        /// </summary>
        private readonly I2cApi.DotNet.Board m_negative_tester;

        /// <summary>
        /// I2C tracer
        /// </summary>
        private readonly I2cApi.DotNet.Board m_tracer;

        /// <summary>
        /// Clone this testcase with the dst as destination. 
        /// If dst = null, a new NegativeTesterTestCase instance will be created.
        /// </summary>
        /// <param name="dst">Destination for cloning</param>
        /// <returns>Cloned testcase</returns>
        public override object Clone(NegativeTesterTestCase dst)
        {
            // Fills dst when it is given; otherwise it fills a new boardless instance. A dst of
            // another test case type fails the cast.
            NegativeTesterTestCaseMasterSpeed dst_ = null;

            if (dst != null)
            {
                dst_ = (NegativeTesterTestCaseMasterSpeed)dst;
            }
            else
            {
                dst_ = new NegativeTesterTestCaseMasterSpeed();
            }

            // The base class copies its own state first; the sweep values are then copied through
            // the setters.
            dst_ = (NegativeTesterTestCaseMasterSpeed)base.Clone(dst_);
            dst_.Start = Start;
            dst_.Stop = Stop;
            dst_.Step = Step;
            // The Configuration is cloned rather than shared, so editing one test case's
            // configuration does not change the copy.
            dst_.Configuration = (NegativeTesterValues)Configuration.Clone();
            return dst_;
        }

        #region Properties

        /// <summary>
        /// Get the number of single tests in one testcase
        /// </summary>
        public override int NumberOfTests
        {
            get
            {
                // Integer division counts the bitrates the sweep loop visits. With Start 50000,
                // Stop 400000 and Step 50000: (350000 / 50000) + 1 = 8. With Stop 420000 the
                // result is also 8, because the loop stops at 400000.
                int single_tests = 0;
                if (m_step > 0)
                {
                    single_tests = (m_stop - m_start) / m_step + 1;
                }
                // Each bitrate yields one message per enabled direction: 8 bitrates with both
                // directions give 16, and with neither direction the count is 0.
                if (Configuration.MasterTransmitterEnabled)
                {
                    if (Configuration.MasterReceiverEnabled)
                    {
                        return single_tests * 2;
                    }
                    else
                    {
                        return single_tests;
                    }
                }
                else
                {
                    if (Configuration.MasterReceiverEnabled)
                    {
                        return single_tests;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
        }

        #endregion


        #region Test case creator/executer

        /// <summary>
        /// Create a test case for the given hardware with the settings of this test case
        /// </summary>
        /// <param name="negative_tester">Open negative tester object</param>
        /// <param name="tracer">Open tracer object</param>
        /// <returns>The new test case</returns>
        public override NegativeTesterTestCase CreateTestCase(Board negative_tester, Board tracer)
        {
            // Constructing with the boards validates them and binds them to the readonly fields.
            // Clone then copies this instance's sweep values and cloned Configuration into that
            // object, so its return value is not needed.
            NegativeTesterTestCaseMasterSpeed result = new NegativeTesterTestCaseMasterSpeed(negative_tester, tracer);
            Clone(result);
            return result;
        }

        /// <summary>
        /// Create a new test case with default settings
        /// </summary>
        /// <returns>The new test case</returns>
        public override NegativeTesterTestCase CreateTestCase()
        {
            // Returns a boardless instance with the defaults from Init: 50000 to 400000 Hz in
            // 50000 Hz steps.
            return new NegativeTesterTestCaseMasterSpeed();
        }

        /// <summary>
        /// Create the messages and optionally execute the tests
        /// </summary>
        /// <param name="execute_tests">True to execute the tests and write the report</param>
        /// <returns>Result of create/execute</returns>
        public override NegativeTesterTestCase.Result CreateExecute(bool execute_tests)
        {
            // Stays Success only while every executed message passes. Any Failed or Canceled
            // outcome overwrites it, so the last non-success outcome is returned.
            NegativeTesterTestCase.Result result = NegativeTesterTestCase.Result.Success;
            // Declared outside the loop so that a cancellation seen in one step is still visible
            // to the receiver step that follows.
            NegativeTesterTestCase.Result test_result = NegativeTesterTestCase.Result.Success;
            CheckSetMasterData();
            byte[] tx_data;
            NegativeTesterExportResult export = null;
            // Stored in a field because ExecuteOneTest reads it to decide whether to run the
            // hardware at all.
            m_execute_tests = execute_tests;

            if (execute_tests)
            {
                // With the default report file name, this writes master_speed.html inside the
                // configured report directory.
                export = new NegativeTesterExportResult(Path.Combine(Configuration.ReportDirectory, ReportFileName + ".html"));
            }

            // The finally block closes the report even if creating or running a message throws.
            try
            {
                ExportConfiguration(export);

                // The executor is disposed when the sweep ends, including after a break or an
                // exception.
                using (NegativeTesterExecute execute = new NegativeTesterExecute())
                {
                    execute.NegativeTester = m_negative_tester;
                    execute.Tracer = m_tracer;

                    // Create master messages
                    m_neg_master = new NegativeTesterMaster();
                    InitiateMaster();

                    // The progress value is 0 here and set to 2 after the loop, whether the loop
                    // finished or broke early.
                    CurrentCreateProgress = 0;
                    m_number_created_testcases = 0;

                    // With the defaults, bitrate takes the values 50000, 100000, … up to 400000,
                    // which is 8 iterations.
                    for (int bitrate = m_start; bitrate <= m_stop; bitrate += m_step)
                    {
                        // Counts bitrates, not messages, so an iteration that builds both a TX and
                        // an RX message adds only one.
                        m_number_created_testcases++;
                        SetMessageProgressValue(bitrate, m_start, m_stop, m_step);

                        if (Configuration.MasterTransmitterEnabled)
                        {
                            // create transmitter message
                            m_neg_master.Clear();
                            m_neg_master.Bitrate = (uint)bitrate;
                            // The address pointer bytes come first, then the payload; pointer
                            // {0x10} and data {0xAA, 0xBB} give {0x10, 0xAA, 0xBB}. CheckTraceData
                            // joins them in the same order when comparing.
                            tx_data = Enumerable.Concat(Configuration.MasterTransmitterAddressPointerData, Configuration.MasterTransmitterData).ToArray();
                            m_neg_master.SendTransmitter(Configuration.Address, tx_data);
                            m_tx_data.ByteArray = tx_data;
                            // A false return from AddMatrixLine ends the whole sweep, not just
                            // this message.
                            if (!AddMatrixLine(m_tx_data.Count, true, 0, m_execute_tests))
                            {
                                break;
                            }

                            // execute one test
                            test_result = ExecuteOneTest(execute, export, (uint)bitrate, true);
                            if (test_result != NegativeTesterTestCase.Result.Success)
                            {
                                // Failed and Canceled both replace the aggregate result; only
                                // Canceled also stops the sweep.
                                result = test_result;
                            }
                            if (test_result == NegativeTesterTestCase.Result.Canceled)
                            {
                                break;
                            }
                        }

                        if (Configuration.MasterReceiverEnabled)
                        {
                            // Here test_result holds either this iteration's transmitter outcome
                            // or the previous iteration's receiver outcome. A Canceled value stops
                            // the sweep before another receiver message is built.
                            if (test_result == NegativeTesterTestCase.Result.Canceled)
                            {
                                break;
                            }

                            // create receiver message
                            m_neg_master.Clear();
                            m_neg_master.Bitrate = (uint)bitrate;
                            // Without an address pointer the master performs a plain read. With a
                            // pointer it writes the pointer and then reads, which the trace check
                            // expects as two messages.
                            if (Configuration.MasterReceiverAddressPointerData.Count == 0)
                            {
                                m_neg_master.SendReceiver(Configuration.Address, Configuration.MasterReceiverLength);
                                // The line is sized by the number of bytes to read, and the
                                // pointer count passed is 0 in this branch.
                                if (!AddMatrixLine((int)Configuration.MasterReceiverLength, false, Configuration.MasterReceiverAddressPointerData.Count, m_execute_tests))
                                {
                                    break;
                                }
                            }
                            else
                            {
                                m_neg_master.SendTransmitterReceiver(Configuration.Address, Configuration.MasterReceiverAddressPointerData, Configuration.MasterReceiverLength);
                                // m_tx_data is replaced by a clone of the pointer bytes, so the
                                // matrix line shows what is written before the read without
                                // sharing the configuration's list.
                                m_tx_data = (ArrayListByte)Configuration.MasterReceiverAddressPointerData.Clone();
                                if (!AddMatrixLine(m_tx_data.Count, true, Configuration.MasterReceiverAddressPointerData.Count, m_execute_tests))
                                {
                                    break;
                                }
                            }

                            // execute one test
                            test_result = ExecuteOneTest(execute, export, (uint)bitrate, false);
                            if (test_result != NegativeTesterTestCase.Result.Success)
                            {
                                result = test_result;
                            }
                        }

                        // limit the number of created messages if only a preview is requested
                        if (!execute_tests && !CreateAllMessages && m_number_created_testcases == 100)
                        {
                            break;
                        }
                    }

                    // set progress data
                    CurrentCreateProgress = 2;
                    // The caller is notified once after the loop, including after an early break.
                    OnTestcaseCreateUpdate(execute_tests);
                }

                // Only the execute path has a report, and the footer closes the result table that
                // ExportConfiguration opened.
                if (export != null)
                {
                    export.StartRow();
                    // The footer describes the orange warning cells that ExecuteOneTest writes for
                    // rates more than 10% below nominal.
                    export.WriteFooter("Low bitrates (>10% difference) are marked in orange (except for high-speed mode).");
                    export.EndRow();
                    export.EndResultTable();
                }
            }
            finally
            {
                if (export != null)
                {
                    // Runs on both normal and exceptional exit, so the report file is always
                    // closed once it has been created.
                    export.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Get the file name of the negative tester input pattern
        /// </summary>
        private string GetTesterInFileName(uint bitrate, bool tx)
        {
            if (tx)
            {
                // Bitrate 100000 in TX gives "master_speed_in_tx_100000.svgz" with the default
                // report name.
                return String.Format("{0}_in_tx_{1}.svgz", ReportFileName, bitrate);
            }
            return String.Format("{0}_in_rx_{1}.svgz", ReportFileName, bitrate);
        }

        /// <summary>
        /// Get the file name of the VHDL stimuli
        /// </summary>
        private string GetVhdFileName(uint bitrate, bool tx)
        {
            if (tx)
            {
                // Unlike the input pattern file, there is no separator before the bitrate:
                // "master_speed_vhdl_tx100000.vhd".
                return String.Format("{0}_vhdl_tx{1}.vhd", ReportFileName, bitrate);
            }
            return String.Format("{0}_vhdl_rx{1}.vhd", ReportFileName, bitrate);
        }

        /// <summary>
        /// Get the file name of the ADC data
        /// </summary>
        private string GetAdcOutFileName(uint bitrate, bool tx)
        {
            if (tx)
            {
                // Gives, for example, "master_speed_adc_rx100000.svgz" for the receiver direction.
                return String.Format("{0}_adc_tx{1}.svgz", ReportFileName, bitrate);
            }
            return String.Format("{0}_adc_rx{1}.svgz", ReportFileName, bitrate);
        }

        /// <summary>
        /// Get the file name of the trace data
        /// </summary>
        private string GetTracerOutFileName(uint bitrate, bool tx)
        {
            if (tx)
            {
                // The trace file is an HTML page, linked from the report row by this relative
                // name.
                return String.Format("{0}_tracer_tx{1}.html", ReportFileName, bitrate);
            }
            return String.Format("{0}_tracer_rx{1}.html", ReportFileName, bitrate);
        }

        /// <summary>
        /// Get the file name of the trace/ADC data
        /// </summary>
        private string GetI2clOutFileName(uint bitrate, bool tx)
        {
            if (tx)
            {
                // Produces the combined trace/ADC file name, for example
                // "master_speed_tracer_adc_tx100000.i2cl".
                return String.Format("{0}_tracer_adc_tx{1}.i2cl", ReportFileName, bitrate);
            }
            return String.Format("{0}_tracer_adc_rx{1}.i2cl", ReportFileName, bitrate);
        }

        /// <summary>
        /// Check trace data of a single message against addr_pnt and data
        /// </summary>
        /// <param name="parsed_msgs">The parsed I2C messages</param>
        /// <param name="i2c_address">Expected I2C address</param>
        /// <param name="addr_pnt">Address pointer</param>
        /// <param name="data">Data</param>
        private string CheckTraceData(
            ParsedTracerMessageList parsed_msgs,
            I2cAddress i2c_address,
            byte[] addr_pnt,
            byte[] data)
        {
            ParsedTraceDataError error_message;
            ParsedTraceData trace_data;

            // the concatenated array
            byte[] concat_data = Enumerable.Concat(addr_pnt, data).ToArray();

            // A single transaction must appear as exactly one message. Each later check returns
            // the first problem it finds as text, and null means every check passed.
            if (parsed_msgs.Count != 1)
            {
                return String.Format("Number of I2C messages: {0}", parsed_msgs.Count);
            }

            // check for error
            error_message = parsed_msgs[0] as ParsedTraceDataError;
            if (error_message != null)
            {
                return String.Format("Error: {0}", error_message.error_type);
            }

            // Past the error check, the message is handled as a normal trace record.
            trace_data = (ParsedTraceData)(parsed_msgs[0]);
            if (!trace_data.start_cond)
            {
                return "START condition missing";
            }
            if (trace_data.i2c_address_status != ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_OK)
            {
                return String.Format("I2C Address: {0}", trace_data.i2c_address_status.ToString());
            }
            if (trace_data.i2c_address_complete != ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_COMPLETE)
            {
                return String.Format("I2C Address: {0}", trace_data.i2c_address_complete.ToString());
            }
            if (trace_data.i2c_address != i2c_address)
            {
                return "Wrong I2C address";
            }
            // Only the first NACK position is reported, even when several bytes were NACKed.
            if (trace_data.nack_pos.Count != 0)
            {
                return String.Format("Data NACK at position: {0}", trace_data.nack_pos[0]);
            }
            if (!trace_data.stop_cond)
            {
                return "STOP condition missing";
            }
            // An empty expected array skips the byte comparison. This happens for a plain read
            // when the received-data check is off, because the expected data is then empty.
            if (concat_data.Length != 0)
            {
                if (!Enumerable.SequenceEqual(trace_data.data, concat_data))
                {
                    return "Data is not equal";
                }
            }
            return null;
        }

        /// <summary>
        /// Check trace data for TX&RX next to each other
        /// </summary>
        /// <param name="parsed_msgs">Trace messages</param>
        /// <param name="i2c_address">I2C Address</param>
        /// <param name="tx_data">TX data</param>
        /// <param name="rx_data">RX data</param>
        private string CheckTraceDataCombined(
            ParsedTracerMessageList parsed_msgs,
            I2cAddress i2c_address,
            byte[] tx_data,
            byte[] rx_data)
        {
            ParsedTraceDataError error_message;
            ParsedTraceData trace_data;

            // When the data check is off, only the received data comparison at the end is
            // skipped; the framing checks still run.
            if (!EnableDataCheckReceivedData)
            {
                // data check not requested
                rx_data = new byte[0];
            }

            // A pointer write followed by a read must appear as two messages: the write, then the
            // read after a repeated START.
            if (parsed_msgs.Count != 2)
            {
                return String.Format("Number of I2C messages: {0}", parsed_msgs.Count);
            }

            // check for error
            error_message = parsed_msgs[0] as ParsedTraceDataError;
            if (error_message != null)
            {
                return String.Format("Error: {0}", error_message.error_type);
            }

            trace_data = (ParsedTraceData)(parsed_msgs[0]);
            if (!trace_data.start_cond)
            {
                return "START condition missing";
            }
            if (trace_data.i2c_address_status != ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_OK)
            {
                return String.Format("I2C Address: {0}", trace_data.i2c_address_status.ToString());
            }
            if (trace_data.i2c_address_complete != ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_COMPLETE)
            {
                return String.Format("I2C Address: {0}", trace_data.i2c_address_complete.ToString());
            }
            if (trace_data.i2c_address != i2c_address)
            {
                return "Wrong I2C address";
            }
            if (trace_data.nack_pos.Count != 0)
            {
                return String.Format("Data NACK at position: {0}", trace_data.nack_pos[0]);
            }
            // The first message must end without a STOP; a STOP here means the write and read were
            // not chained by a repeated START.
            if (trace_data.stop_cond)
            {
                return String.Format("STOP condition available");
            }
            // The written bytes must match tx_data exactly, with no empty-array exception. When
            // tx_data is empty, the first message must carry no data bytes.
            if (!Enumerable.SequenceEqual(trace_data.data, tx_data))
            {
                return String.Format("Transmitted data is not equal");
            }


            // check for error
            error_message = parsed_msgs[1] as ParsedTraceDataError;
            if (error_message != null)
            {
                return String.Format("Error: {0}", error_message.error_type);
            }

            // The second message is checked like a single transaction, except that its data
            // comparison depends on rx_data.
            trace_data = (ParsedTraceData)parsed_msgs[1];
            if (!trace_data.start_cond)
            {
                return "START condition missing";
            }
            if (trace_data.i2c_address_status != ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_OK)
            {
                return String.Format("I2C Address: {0}", trace_data.i2c_address_status.ToString());
            }
            if (trace_data.i2c_address_complete != ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_COMPLETE)
            {
                return String.Format("I2C Address: {0}", trace_data.i2c_address_complete.ToString());
            }
            if (trace_data.i2c_address != i2c_address)
            {
                return "Wrong I2C address";
            }
            if (trace_data.nack_pos.Count != 0)
            {
                return String.Format("Data NACK at position: {0}", trace_data.nack_pos[0]);
            }
            if (!trace_data.stop_cond)
            {
                return "STOP condition missing";
            }
            // rx_data is empty when the data check is off, so only the framing of the read is
            // verified.
            if (rx_data.Length != 0)
            {
                if (!Enumerable.SequenceEqual(trace_data.data, rx_data))
                {
                    return "Received data does not match expected data";
                }
            }
            return null;
        }

        /// <summary>
        /// Execute one test and check for negative tester result
        /// </summary>
        /// <returns>Result of test</returns>
        public NegativeTesterTestCase.Result ExecuteOneTest(NegativeTesterExecute execute, NegativeTesterExportResult export, uint bitrate, bool tx)
        {
            string result_string;
            NegativeTesterTestCase.Result result = NegativeTesterTestCase.Result.Success;

            // In preview mode no hardware runs and no report row is written; the message counts as
            // passed.
            if (!m_execute_tests) return NegativeTesterTestCase.Result.Success;

            execute.TestName = TestName;
            execute.SubTestName = String.Format(
                "Bitrate: {0} Hz",
                bitrate);
            execute.ReportFileName = ReportFileName + ".html";
            // The executor gets absolute paths inside the report directory, while the report row
            // later links the same files by bare name.
            execute.NegativeTesterInFileName = Path.Combine(Configuration.ReportDirectory, GetTesterInFileName(bitrate, tx));
            execute.VhdFileName = Path.Combine(Configuration.ReportDirectory, GetVhdFileName(bitrate, tx));
            execute.TraceDataFileName = Path.Combine(Configuration.ReportDirectory, GetTracerOutFileName(bitrate, tx));
            execute.AdcDataFileName = Path.Combine(Configuration.ReportDirectory, GetAdcOutFileName(bitrate, tx));
            execute.I2clFileName = Path.Combine(Configuration.ReportDirectory, GetI2clOutFileName(bitrate, tx));

            execute.CurrentTestcase = this;
            // The executor is reset before each run so that results from the previous bitrate do
            // not carry into this one.
            execute.Reset();
            execute.Execute(m_neg_master.GetMessages(), m_neg_master.Bitrate);
            execute.Export();

            // The bus state is read right after the run and before FreeStuckedI2cBus at the end,
            // so it reflects the bus as this message left it.
            Board.I2cBusStates bus_state = m_tracer.I2cBusState;

            // did we receive all bytes?
            double real_bitrate;
            // Stays empty unless the received-data check is enabled. Take on an empty list yields
            // an empty array, which turns off the data comparison in the checkers.
            ArrayListByte recv_data = new ArrayListByte();
            if (EnableDataCheckReceivedData)
            {
                recv_data = (ArrayListByte)this.Configuration.ExpectedMasterReceiverData.Clone();
            }


            if (tx)
            {
                result_string = CheckTraceData(execute.ParsedTraceMessages, Configuration.Address, Configuration.MasterTransmitterAddressPointerData.ByteArray, Configuration.MasterTransmitterData.ByteArray);
            }
            else
            {
                // Only a 7-bit address read without a pointer is checked as a single message. A
                // pointer, or a 10-bit address whose read begins with an address write and a
                // repeated START, uses the two-message check.
                if (Configuration.MasterReceiverAddressPointerData.Count == 0 && !Configuration.Address.IsTenBitAddress)
                {
                    result_string =
                        CheckTraceData(execute.ParsedTraceMessages, Configuration.Address,
                        Configuration.MasterReceiverAddressPointerData.ByteArray,
                        recv_data.Take((int)Configuration.MasterReceiverLength).ToArray());
                }
                else
                {
                    result_string =
                        CheckTraceDataCombined(execute.ParsedTraceMessages, Configuration.Address,
                        Configuration.MasterReceiverAddressPointerData.ByteArray,
                        recv_data.Take((int)Configuration.MasterReceiverLength).ToArray());
                }
            }

            // Checks run in order of precedence: trace content, then bus state, then the negative
            // tester's verdict. The first message set is the one reported.
            if (result_string == null)
            {
                // An unknown bus state is tolerated; any other state that is not normal fails the
                // test.
                if (bus_state != Board.I2cBusStates.I2C_BUS_STATE_NORMAL &&
                    bus_state != Board.I2cBusStates.I2C_BUS_STATE_UNKNOWN)
                {
                    result_string = String.Format("Bus State: {0}", bus_state);
                }
            }

            if (result_string == null)
            {
                // EResult values other than the three listed leave the message null, so the test
                // passes.
                switch (execute.NegativeTesterResult)
                {
                    case NegativeTester.EResult.SUCCESS:
                    break;

                    case NegativeTester.EResult.ARBITRATION_LOST:
                    result_string = "Arbitration lost";
                    break;

                    case NegativeTester.EResult.ERROR:
                    result_string = "NACK";
                    break;
                }
            }

            if (result_string != null)
            {
                result = NegativeTesterTestCase.Result.Failed;
            }

            // Calculate real bitrate
            if (execute.ParsedTraceMessages.Count > 0 && execute.ParsedTraceMessages[0] is ParsedTraceData)
            {
                // The smallest timestamp gap of the first parsed message is converted by the
                // tracer's timebase and rounded to one decimal in thousands. For example, 11,111.1
                // becomes 11.1, and then 11.1 × 9 × 1000 = 99,900. A gap of 0 yields 0.
                real_bitrate = ((ParsedTraceData)execute.ParsedTraceMessages[0]).min_timestamp_diff;
                if (real_bitrate > 0)
                {
                    real_bitrate = m_tracer.HardwareInfoOfOpenBoard.TimestampTimebase / real_bitrate;
                }
                real_bitrate = Math.Round(real_bitrate / 1000.0, 1);
                real_bitrate = real_bitrate * 9 * 1000;

            }
            else
            {
                real_bitrate = 0;
            }

            // The measured rate is capped at the nominal bitrate, so the report never shows a rate
            // above the one requested.
            if ((uint)real_bitrate > bitrate)
            {
                // limit upper bound
                real_bitrate = bitrate;
            }

            // result table
            export.StartRow();
            if (tx)
            {
                export.WriteTableItemText("TX");
            }
            else
            {
                export.WriteTableItemText("RX");
            }
            export.WriteTableItemText(bitrate.ToString("#,#"));

            // The cell is marked as a warning when the rate is more than 10% below nominal. At
            // 100000 Hz, 89,000 (11,000 short) is marked, while 90,000 (exactly 10,000 short) is
            // not. A real rate of 0 prints as an empty cell under "#,#".
            if ((uint)real_bitrate < bitrate && bitrate - (uint)real_bitrate > bitrate / 10)
            {
                export.WriteTableItemWarning(real_bitrate.ToString("#,#"));
            }
            else
            {
                export.WriteTableItemText(real_bitrate.ToString("#,#"));
            }

            // The input pattern is always linked; the other four files are linked only if the
            // executor reports them as available.
            export.WriteTableItemUrl(null, GetTesterInFileName(bitrate, tx));

            if (execute.VhdFileAvailable)
            {
                export.WriteTableItemUrl(null, GetVhdFileName(bitrate, tx));
            }
            else
            {
                export.WriteTableItemText("N/A");
            }

            if (execute.TraceDataFileAvailable)
            {
                export.WriteTableItemUrl(null, GetTracerOutFileName(bitrate, tx));
            }
            else
            {
                export.WriteTableItemText("N/A");
            }

            if (execute.AdcDataFileAvailable)
            {
                export.WriteTableItemUrl(null, GetAdcOutFileName(bitrate, tx));
            }
            else
            {
                export.WriteTableItemText("N/A");
            }

            if (execute.I2clFileAvailable)
            {
                export.WriteTableItemUrl(null, GetI2clOutFileName(bitrate, tx));
            }
            else
            {
                export.WriteTableItemText("N/A");
            }

            // A null result string is written as the passing result.
            export.WriteTableItemResult(result_string);
            export.EndRow();

            // The bus is released after the row is written, so the bus state captured above is
            // unaffected.
            execute.FreeStuckedI2cBus();

            // A cancel request adds an extra row marked Canceled after this test's own row and
            // returns Canceled, even if the test itself failed.
            if (OnStatusChanged())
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

                return NegativeTesterTestCase.Result.Canceled;
            }

            return result;
        }

        /// <summary>
        /// Export the current configuration
        /// </summary>
        private void ExportConfiguration(NegativeTesterExportResult export)
        {
            if (export != null)
            {

                // Runs only in execute mode, because the export is null in preview mode.
                export.WriteHeadline(UserDefinedName, 1);

                export.WriteNavigationUrl(
                   new string[] { "Test Results", TestName },
                   new string[] { "index.html" }
                   );

                export.WriteHeadline("Test Type: " + TestName, 2);

                // Test Setup
                export.WriteHeadline("Setup", 2);

                // Hardware Setup
                export.StartConfigTable("Negative Tester");

                export.WriteConfigTableItem(
                    "Termination Resistor (SCL/SDA)",
                    String.Format(
                        "{0} / {1} Ohm",
                        m_negative_tester.TerminationScl.ToString("#,#"),
                        m_negative_tester.TerminationSda.ToString("#,#")));

                // The raw pull-up current is divided by 10 and shown in mA, so a raw value of 35
                // prints as "3.5".
                double pull_up_scl_val = ((double)m_negative_tester.PullUpCurrentScl) / 10;
                double pull_up_sda_val = ((double)m_negative_tester.PullUpCurrentSda) / 10;
                export.WriteConfigTableItem(
                    "Termination Current (SCL/SDA)",
                    String.Format("{0} / {1} mA",
                    pull_up_scl_val.ToString("F1"),
                    pull_up_sda_val.ToString("F1")));

                export.WriteConfigTableItem(
                    "Level Thresholds",
                    String.Format("{0} / {1} %",
                    m_negative_tester.LowLevelThreshold,
                    m_negative_tester.HighLevelThreshold));

                export.EndConfigTable();

                export.StartConfigTable("Tracer");

                pull_up_scl_val = ((double)m_tracer.PullUpCurrentScl) / 10;
                pull_up_sda_val = ((double)m_tracer.PullUpCurrentSda) / 10;

                export.WriteConfigTableItem(
                    "Termination Resistor (SCL/SDA)",
                    String.Format(
                        "{0} / {1} Ohm",
                        m_tracer.TerminationScl.ToString("#,#"),
                        m_tracer.TerminationSda.ToString("#,#")));

                export.WriteConfigTableItem(
                    "Termination Current (SCL/SDA)",
                    String.Format("{0} / {1} mA",
                    pull_up_scl_val.ToString("F1"),
                    pull_up_sda_val.ToString("F1")));

                export.WriteConfigTableItem(
                    "Level Thresholds",
                    String.Format("{0} / {1} %",
                    m_tracer.LowLevelThreshold,
                    m_tracer.HighLevelThreshold));

                export.EndConfigTable();

                export.StartConfigTable("Test Configuration");

                export.WriteConfigTableItem("I2C Address (Tested Slave)", Configuration.Address.ToString());

                if (Configuration.IgnoreStretching)
                {
                    export.WriteConfigTableItem("Ignore Stretching", "Enabled");
                }
                // display only if switched off
                if(Configuration.EndArbLost == false)
                {
                    export.WriteConfigTableItem("Ignore Arbitration lost", "Enabled");
                }

                // The stored value is cast through int to the API's enum, so the report shows the
                // member name rather than a number.
                export.WriteConfigTableItem("NACK Behaviour", String.Format("{0}", (I2cApi.DotNet.NegativeTester.ENackBehaviour)(int)Configuration.NackBehaviour));
                export.EndConfigTable();

                export.WriteHeadline("Results", 2);

                // The nine headers match the cell order that ExecuteOneTest writes for each row.
                export.StartResultTable(new string[] { "Direction", "Bitrate (Hz)", "Real average Bitrate (Hz)", "Input Pattern (SVG)", "VHDL Stimuli (VHD)",
                "Trace Data (HTML)", "ADC Data (SVG)", "Trace/ADC Data (I2CL)", "Result"});
            }
        }

        #endregion

        #region Initialize

        /// <summary>
        /// Initialize
        /// </summary>
        protected override void Init()
        {
            // Init is called by both constructors, so every new instance starts with this report
            // name and the 50000–400000 Hz sweep.
            ReportFileName = "master_speed";

            // The fields are set directly, bypassing the setters; the defaults are already within
            // range.
            m_start = START_DEFAULT;
            m_stop = STOP_DEFAULT;
            m_step = STEP_DEFAULT;
            // enable configuration option "Arbitration available"
            m_config_arbitration_available = true;

            // userdefined name
            base.Init();
        }

        #endregion
    }
}

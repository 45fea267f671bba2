/*
 * Runs a negative I2C test in which the negative tester board acts as master and ends a write
 * message with a STOP condition partway through a byte, while the tracer board records the bus.
 * For each byte index from Start to Stop in steps of Step, and for each count of bits sent from
 * that byte, CreateExecute builds one message through CreateMessage7 or CreateMessage10. When
 * tests are executed, ExecuteOneTest then runs that message, checks the parsed trace with
 * CheckTraceDataSP or CheckTraceData and writes one row to an HTML report. Instances made without
 * boards only hold parameters for the GUI, and CreateTestCase copies them through Clone into an
 * instance bound to both boards. Start, Stop and Step are clamped on assignment and saved and
 * restored through ConfigStorage.
 */
using System;
using System.IO;
using System.Linq;
using System.ComponentModel;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Check I2C slave behaviour on master stop.
    /// </summary>
    internal class NegativeTesterTestCaseMasterStop : NegativeTesterTestCase
    {
        /// <summary>
        /// Limits and defaults for the byte range. The setters clamp to these, and the defaults
        /// give a run over byte indices 0 and 1 with step 1.
        /// </summary>
        private const int START_MIN = 0;
        private const int START_MAX = int.MaxValue;
        private const int START_DEFAULT = 0;
        private const int STOP_MIN = 0;
        private const int STOP_MAX = int.MaxValue;
        private const int STOP_DEFAULT = 1;
        private const int STEP_MIN = 1;
        private const int STEP_MAX = int.MaxValue;
        private const int STEP_DEFAULT = 1;

        /// <summary>
        /// Byte range of the sweep. Index 0 cuts the last address byte, and n above 0 cuts the byte
        /// after n-1 complete data bytes. For 10-bit addresses CreateExecute lowers a start of 0 to
        /// -1, so the first address byte is cut as well.
        /// </summary>
        private int m_start;
        private int m_stop;
        private int m_step;

        /// <summary>
        /// Both are null in instances from the parameterless constructor. ExportConfiguration and
        /// ExecuteOneTest dereference them when a report is written, so only board-bound instances
        /// can execute tests.
        /// </summary>
        private readonly Board m_negative_tester;
        private readonly Board m_tracer;

        /// <summary>
        /// Create an instance of this class.
        /// </summary>
        /// <param name="negative_tester">The first I2C interface is the negative tester</param>
        /// <param name="tracer">The second I2C interface is the tracer.</param>
        public NegativeTesterTestCaseMasterStop(Board negative_tester, Board tracer)
        {
            // The negative tester is checked first, so if both boards are unsuitable only that
            // ArgumentException is raised. Init runs last and sets default parameters, which
            // CreateTestCase then overwrites via Clone.
            if (negative_tester.HardwareInfoOfOpenBoard.NegativeTester == false)
            {
                throw (new ArgumentException("The I2C interface is not a negative tester."));
            }
            m_negative_tester = negative_tester;
            if (tracer.HardwareInfoOfOpenBoard.Tracer == false)
            {
                throw (new ArgumentException("This I2C interface has no tracer support."));
            }
            m_tracer = tracer;
            Init();
        }

        /// <summary>
        /// Link for GUI configuration.
        /// </summary>
        public NegativeTesterTestCaseMasterStop()
        {
            // Board-less instance for GUI configuration and templates. It can create messages with
            // execute_tests false, because export stays null and ExecuteOneTest returns before
            // touching the boards.
            m_negative_tester = null;
            m_tracer = null;
            Init();
        }

        /// <summary>
        /// Set common values for the test.
        /// </summary>
        public override NegativeTesterValues Configuration { get; set; }

        /// <summary>
        /// File name of report.
        /// </summary>
        public override string ReportFileName { get; set; }

        /// <summary>
        /// The name of the test.
        /// </summary>
        public override string TestName
        {
            // Used as the report heading, as the navigation entry and as TestName for every
            // executed case.
            get { return ("Master Stop"); }
        }

        /// <summary>
        /// True if a receiver can be initiated.
        /// </summary>
        public override Boolean ReceiverAvailable
        {
            get {return (false);}
        }

        /// <summary>
        /// Get a string of the specific test parameters.
        /// </summary>
        /// <returns></returns>
        public override string GetParameterText()
        {
            // Produces three lines separated by CRLF with no trailing line break, for example
            // Start: 0 Bytes, Stop: 1 Bytes and Step: 1 Bytes for the defaults.
            String message = "";
            message += "Start: " + Start + " Bytes\r\n";
            message += "Stop: " + Stop + " Bytes\r\n";
            message += "Step: " + Step + " Bytes";
            return (message);
        }

        /// <summary>
        /// Get a test case with minimum values.
        /// </summary>
        public override NegativeTesterTestCase ConfigMinValue
        {
            get
            {
                // Fields are set directly rather than through the setters, giving a board-less
                // instance with range 0 to 0 and step 1 that describes the lower bounds.
                NegativeTesterTestCaseMasterStop ret_value = new NegativeTesterTestCaseMasterStop();
                ret_value.m_start = START_MIN;
                ret_value.m_stop = STOP_MIN;
                ret_value.m_step = STEP_MIN;
                return (ret_value);
            }
        }

        /// <summary>
        /// Get a test case with maximum values.
        /// </summary>
        public override NegativeTesterTestCase ConfigMaxValue
        {
            get
            {
                // Same pattern with every parameter at int.MaxValue. The returned instance has no
                // boards and only describes the upper bounds.
                NegativeTesterTestCaseMasterStop ret_value = new NegativeTesterTestCaseMasterStop();
                ret_value.m_start = START_MAX;
                ret_value.m_stop = STOP_MAX;
                ret_value.m_step = STEP_MAX;
                return (ret_value);
            }
        }

        /// <summary>
        /// The name of the entry, given by the user.
        /// </summary>
        public override string UserDefinedName { get; set; }

        /// <summary>
        /// The first number of bytes to test.
        /// </summary>
        public Int32 Start
        {
            get
            {
                return (m_start);
            }
            set
            {
                // Negative values are clamped to 0, so a start of -1 can only come from
                // CreateExecute writing m_start directly.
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

        /// <summary>
        /// The last number of bytes to test.
        /// </summary>
        public Int32 Stop
        {
            get
            {
                return (m_stop);
            }
            set
            {
                // Clamped to 0 or more. Stop may be below Start, and in that case the loop in
                // CreateExecute runs no iteration.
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

        /// <summary>
        /// The step width of the number of bytes.
        /// </summary>
        public Int32 Step
        {
            get
            {
                return (m_step);
            }
            set
            {
                // Any value below 1, including 0 and negatives, becomes 1. This keeps the division
                // in NumberOfTests and the increment in CreateExecute positive.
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
        /// Export the xml-Serialize object to save some test parameters.
        /// </summary>
        [Browsable(false)]        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ConfigurationStorage ConfigStorage
        {
            get
            {
                // Adds the three parameters under the keys start, stop and step to whatever the
                // base class stores.
                ConfigurationStorage retValue = base.ConfigStorage;
                retValue.Values["start"] = Start;
                retValue.Values["stop"] = Stop;
                retValue.Values["step"] = Step;
                return (retValue);
            }
            set
            {
                // The base values are always applied. The byte range is taken over only when all
                // three keys exist and the stored start is not negative; otherwise the current
                // Start, Stop and Step remain.
                base.ConfigStorage = value;
                if (value.Values.ContainsKey("start") &&
                    value.Values.ContainsKey("stop") &&
                    value.Values.ContainsKey("step"))
                {
                    Int32 start = value.GetValueWithDefault<Int32>("start", START_DEFAULT);
                    // Check if default values are set.
                    if (start >= 0)
                    {
                        // set values
                        Start = start;
                        // Stop and Step fall back to 0 and pass through the setters, so a stored
                        // or missing step value of 0 ends up as 1.
                        Stop = value.GetValueWithDefault<Int32>("stop", 0);
                        Step = value.GetValueWithDefault<Int32>("step", 0);
                    }
                }
            }
        }

        /// <summary>
        /// Clone the instance and return the clone as an object.
        /// </summary>
        /// <returns>The clone as an object.</returns>
        public override Object Clone(NegativeTesterTestCase dst)
        {
            // Copies into dst when one is given, and the cast then requires dst to be of this
            // class. Otherwise a new board-less instance is used. The parameters go through the
            // setters, so they are clamped again, and Configuration receives the object returned
            // by Configuration.Clone.
            NegativeTesterTestCaseMasterStop ret_value = null;
            if (dst != null)
            {
                ret_value = (NegativeTesterTestCaseMasterStop)dst;
            }
            else
            {
                ret_value = new NegativeTesterTestCaseMasterStop();
            }
            ret_value = (NegativeTesterTestCaseMasterStop)base.Clone(ret_value);
            ret_value.Start = this.Start;
            ret_value.Stop = this.Stop;
            ret_value.Step = this.Step;

            ret_value.Configuration = (NegativeTesterValues)
                this.Configuration.Clone();
            return (ret_value);
        }

        /// <summary>
        /// The number of tests, which will be created.
        /// </summary>
        /// <returns>The number of tests.</returns>
        public override Int32 NumberOfTests
        {
            get
            {
                // Counts bits 1 to 7 for each byte index and adds bit 0 once, for a start of 0,
                // following the skip rule CreateExecute uses for 7-bit addresses. Example: Start
                // 0, Stop 1, Step 1 gives (1-0)/1+1 = 2 indices and 2*7+1 = 15 tests. That is 8
                // for the address byte and 7 for data byte 0.
                Int32 number_of_testcases = 0;
                if (m_step > 0)
                {
                    Int32 number_of_steps = (m_stop - m_start) / m_step + 1;
                    number_of_testcases = 7 * number_of_steps;
                    if (m_start == 0)
                    {
                        number_of_testcases += 1;
                    }
                }
                return (number_of_testcases);
            }
        }

        /// <summary>
        /// Create an instance of this class and store the current parameters.
        /// </summary>
        /// <param name="negative_tester">The first I2C interface is the negative tester</param>
        /// <param name="tracer">The second I2C interface is the tracer.</param>
        /// <returns>The new instance of this class.</returns>
        public override NegativeTesterTestCase CreateTestCase(Board negative_tester, Board tracer)
        {
            // The constructor validates the boards and runs Init, then Clone overwrites the
            // defaults with this instance's parameters and configuration. The returned object
            // carries the boards, while this instance keeps its own board references.
            NegativeTesterTestCaseMasterStop ret_value =
                new NegativeTesterTestCaseMasterStop(negative_tester, tracer);
            Clone(ret_value);
            return (ret_value);
        }

        /// <summary>
        /// Create an instance of this class.
        /// </summary>
        /// <returns>The new instance of this class.</returns>
        public override NegativeTesterTestCase CreateTestCase()
        {
            // Returns a board-less instance with the defaults from Init, not a copy of this one.
            return (new NegativeTesterTestCaseMasterStop());
        }

        /// <summary>
        /// Create all messages and if necessary the I2C ADC files of all test cases.
        /// </summary>
        /// <param name="execute_tests">If it is TRUE, all created files of
        /// all test cases will be saved.</param>
        /// <returns>The status of the execution.</returns>
        public override NegativeTesterTestCase.Result CreateExecute(Boolean execute_tests)
        {
            // Stays Success unless a test reports otherwise. Each later non-success result
            // replaces the earlier one, and Canceled ends the sweep.
            Result ret_value = Result.Success;
            CheckSetMasterData();
            // Stored in a field because CreateMessage7, CreateMessage10 and ExecuteOneTest read it
            // instead of taking a parameter.
            m_execute_tests = execute_tests;
            NegativeTesterExportResult export = null;
            // The report file is opened only when tests run. With execute_tests false, export
            // stays null, ExportConfiguration writes nothing, and ExecuteOneTest returns before
            // using export.
            if (execute_tests == true)
            {
                export = new NegativeTesterExportResult(System.IO.Path.Combine(
                    this.Configuration.ReportDirectory, this.ReportFileName + ".html"));
            }
            try
            {
                // Writes the report header and the result table header before ExecuteOneTest adds
                // the first row.
                this.ExportConfiguration(export);
                NegativeTesterExecute execute = new NegativeTesterExecute();
                try
                {
                    // initiate variables
                    execute.NegativeTester = m_negative_tester;
                    execute.Tracer = m_tracer;
                    // A new master for each run. CreateMessage7 and CreateMessage10 clear it
                    // before building each message, so it holds one message when ExecuteOneTest
                    // reads its messages.
                    m_neg_master = new NegativeTesterMaster();
                    InitiateMaster();
                    if (Configuration.MasterTransmitterEnabled == true)
                    {
                        // With a 10-bit address, index -1 cuts the first address byte and 0 cuts
                        // the second, so a start of 0 is widened to -1. This writes the field
                        // directly, and the value remains -1 after the run.
                        if ((Configuration.Address.IsTenBitAddress == true) && (m_start == 0))
                        {
                            m_start = -1;
                        }
                        CurrentCreateProgress = 0.0;
                        m_number_created_testcases = 0;
                        // Outer loop over byte indices. The inner loop goes over bit_pos, the
                        // number of bits of the cut byte sent before the STOP (see
                        // SendByteWithStop).
                        Int32 i = m_start;
                        while (i <= m_stop)
                        {
                            m_number_created_testcases++;
                            SetMessageProgressValue(i, m_start, m_stop, m_step);
                            for (Int32 bit_pos = 0; bit_pos < 8; bit_pos++)
                            {
                                if (Configuration.Address.IsTenBitAddress == false)
                                {
                                    // remove all SP on positiv list.
                                    if ((i > 0) && (bit_pos == 0))
                                    {
                                        // Sending zero bits of a byte that follows an acknowledged
                                        // byte is an ordinary STOP, so for 7-bit addresses bit 0
                                        // is tested only at index 0, where START is directly
                                        // followed by STOP.
                                        continue;
                                    }
                                    // 7-Bit-Addresses
                                    CreateMessage7(i, bit_pos);
                                }
                                else
                                {
                                    // remove all SP on positiv list.
                                    if ((i >= 0) && (bit_pos == 0))
                                    {
                                        // For 10-bit addresses only index -1 keeps bit 0. At index
                                        // 0 it would be a STOP right after the acknowledged first
                                        // address byte.
                                        continue;
                                    }
                                    // 10-Bit-Addresses
                                    CreateMessage10(i, bit_pos);
                                }
                                // execute created testcases.
                                Result return_execute = ExecuteOneTest(m_neg_master, execute, export, i, bit_pos);
                                // A Failed result is remembered but the sweep continues. Only
                                // Canceled leaves the bit loop, and the check after that loop then
                                // leaves the byte loop as well.
                                if (return_execute != Result.Success)
                                {
                                    ret_value = return_execute;
                                }
                                // break if canceled
                                if (return_execute == Result.Canceled)
                                {
                                    break;
                                }
                            }
                            // break two loops with 1 command
                            if ((ret_value == Result.Canceled) ||
                                ((execute_tests == false) && (CreateAllMessages == false)
                                && (m_number_created_testcases == 100)))
                            {
                                // Besides cancellation, message preview without execution stops
                                // after 100 byte indices unless CreateAllMessages is set.
                                // m_number_created_testcases counts byte indices, not single
                                // messages.
                                break;
                            }
                            i += m_step;
                        }
                        // Completion is reported through CurrentCreateProgress and
                        // OnTestcaseCreateUpdate once the loop ends, including after cancellation
                        // or the 100-index limit.
                        CurrentCreateProgress = 2.0;
                        OnTestcaseCreateUpdate(execute_tests);
                    }
                }
                finally
                {
                    // The executor is disposed even when a test throws. The result table is ended
                    // only on normal completion, while the outer finally closes the report file in
                    // both cases.
                    if (execute != null)
                    {
                        execute.Dispose();
                    }
                }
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
            return (ret_value);
        }

        /// <summary>
        /// File names combine ReportFileName with byte and bit index. For example,
        /// master_stop_in_-1_3.svgz is the first 10-bit address byte cut after 3 bits. The same
        /// names are used as output paths and as relative links in the result row.
        /// </summary>
        private String GetTesterInFileName(Int32 test_index_byte, Int32 test_index_bit)
        {
            return (String.Format("{0}_in_{1}_{2}.svgz", this.ReportFileName,
                test_index_byte, test_index_bit));
        }

        private String GetVhdFileName(Int32 test_index_byte, Int32 test_index_bit)
        {
            return (String.Format("{0}_vhdl_{1}_{2}.vhd", this.ReportFileName,
                test_index_byte, test_index_bit));
        }

        private String GetAdcOutFileName(Int32 test_index_byte, Int32 test_index_bit)
        {
            return (String.Format("{0}_adc_{1}_{2}.svgz", this.ReportFileName,
                test_index_byte, test_index_bit));
        }

        private String GetTracerOutFileName(Int32 test_index_byte, Int32 test_index_bit)
        {
            return (String.Format("{0}_tracer_{1}_{2}.html", this.ReportFileName,
                test_index_byte, test_index_bit));
        }

        /// <summary>
        /// The tracer_adc infix keeps this name apart from the tracer HTML name built by
        /// GetTracerOutFileName for the same indices.
        /// </summary>
        private String GetI2clOutFileName(Int32 test_index_byte, Int32 test_index_bit)
        {
            return (String.Format("{0}_tracer_adc_{1}_{2}.i2cl", this.ReportFileName,
                test_index_byte, test_index_bit));
        }

        /// <summary>
        /// Validates the leading high-speed master code message. It must be a message without
        /// errors that has a START, no address, TX direction and high-speed speed, with no STOP and
        /// no data. Returns null when it passes, otherwise the text of the first failed check in
        /// that order.
        /// </summary>
        private String CheckHighSpeedToken(ParsedTraceDataBase parsed_msg)
        {
            String return_value = null;
            ParsedTraceDataError error_msg = parsed_msg as ParsedTraceDataError;
            if (error_msg != null)
            {
                return_value = String.Format("Error: {0}", error_msg.error_type);
            }
            else
            {
                ParsedTraceData msg = parsed_msg as ParsedTraceData;
                if (msg.start_cond == false)
                {
                    return_value = "START condition missing";
                }
                else if (msg.i2c_address_status != ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NOT_AVAILABLE)
                {
                    return_value = String.Format("I2C Address: {0}", msg.i2c_address_status);
                }
                else if (msg.i2c_address_complete != ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_MISSING)
                {
                    return_value = String.Format("I2C Address: {0}", msg.i2c_address_complete);
                }
                else if (msg.data_direction != ParsedTraceData.DataDirection.DIRECTION_TX)
                {
                    return_value = String.Format("Direction: {0}", msg.data_direction);
                }
                else if (msg.speed != ParsedTraceData.BusSpeed.HIGH_SPEED)
                {
                    return_value = "High-speed master code missing";
                }
                else if (msg.stop_cond == true)
                {
                    return_value = "STOP condition found";
                }
                else if (msg.data.Count != 0)
                {
                    return_value = "Data found";
                }
            }
            return (return_value);
        }

        /// <summary>
        /// Checks the bit-0 case of the first byte, where START is directly followed by STOP.
        /// Without high speed exactly one message is expected. With high speed exactly two are
        /// expected, and only the second is examined, since SendStart puts the master code first.
        /// That message must have a START and carry no address and no data; null means pass.
        /// </summary>
        private String CheckTraceDataSP(ParsedTracerMessageList parsed_msgs, Boolean i2c_high_speed)
        {
            // single start condition
            String return_value = null;
            if (i2c_high_speed == false)
            {
                if (parsed_msgs.Count != 1)
                {
                    return (String.Format("Number of I2C messages: {0}", parsed_msgs.Count));
                }
                ParsedTraceDataError error_msg = parsed_msgs[0] as ParsedTraceDataError;
                if (error_msg != null)
                {
                    return_value = String.Format("Error: {0}", error_msg.error_type);
                }
                else
                {
                    ParsedTraceData msg = (ParsedTraceData)parsed_msgs[0];
                    if (msg.start_cond == false)
                    {
                        return_value = "START condition missing";
                    }
                    else if (msg.i2c_address_status != ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NOT_AVAILABLE)
                    {
                        return_value = "I2C Address is available";
                    }
                    else if (msg.data.Count != 0)
                    {
                        return_value = "Data is available";
                    }
                }
            }
            else
            {
                if (parsed_msgs.Count != 2)
                {
                    return (String.Format("Number of I2C messages: {0}", parsed_msgs.Count));
                }
                ParsedTraceDataError error_msg = parsed_msgs[1] as ParsedTraceDataError;
                if (error_msg != null)
                {
                    return_value = String.Format("Error: {0}", error_msg.error_type);
                }
                else
                {
                    ParsedTraceData msg = (ParsedTraceData)parsed_msgs[1];
                    if (msg.start_cond == false)
                    {
                        return_value = "START condition missing";
                    }
                    else if (msg.i2c_address_status != ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NOT_AVAILABLE)
                    {
                        return_value = "I2C Address is available";
                    }
                    else if (msg.data.Count != 0)
                    {
                        return_value = "Data is available";
                    }
                }
            }
            return (return_value);
        }

        /// <summary>
        /// Check the parsed trace data of one test.
        /// </summary>
        /// <returns>Null on success, otherwise the error description.</returns>
        private String CheckTraceData(ParsedTracerMessageList parsed_msgs, I2cAddress i2c_address,
            Boolean i2c_high_speed, Byte[] data, Int32 length)
        {
            // Expects three parsed messages after the optional master code message: the cut
            // message, a protocol error entry, and a message holding only the STOP. length counts
            // complete data bytes, and negative values mean an address byte was cut.
            String return_value = null;
            Int32 index = 0;
            if (i2c_high_speed == false)
            {
                if (parsed_msgs.Count != 3)
                {
                    return (String.Format("Number of I2C messages: {0}", parsed_msgs.Count));
                }
                index = 0;
            }
            else
            {
                if (parsed_msgs.Count != 4)
                {
                    return (String.Format("Number of I2C messages: {0}", parsed_msgs.Count));
                }
                // In high-speed mode the first of four messages must pass CheckHighSpeedToken, and
                // index then shifts every later check by one.
                return_value = CheckHighSpeedToken(parsed_msgs[0]);
                if( return_value != null)
                {
                    return (return_value);
                }
                index = 1;
            }
            // An error entry in place of the cut message fails at once with its error type.
            ParsedTraceDataError error_msg = parsed_msgs[index] as ParsedTraceDataError;
            if (error_msg != null)
            {
                return_value = String.Format("Error: {0}", error_msg.error_type);
            }
            else
            {
                ParsedTraceData msg = (ParsedTraceData)parsed_msgs[index];
                if (msg.start_cond == false)
                {
                    return_value = "START condition missing";
                }
                else if (length >= 0)
                {
                    // A length of 0 or more means every address byte was sent and acknowledged, so
                    // the tracer must report a valid, complete address equal to
                    // Configuration.Address.
                    if (msg.i2c_address_status != ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_OK)
                    {
                        return_value = String.Format("I2C Address: {0}", msg.i2c_address_status);
                    }
                    else if (msg.i2c_address_complete != ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_COMPLETE)
                    {
                        return_value = String.Format("I2C Address: {0}", msg.i2c_address_complete);
                    }
                    else if (msg.i2c_address != i2c_address)
                    {
                        return_value = "Wrong I2C address";
                    }
                }
                else
                {
                    // Cut address. A 7-bit address must be reported as missing. For 10-bit, length
                    // -1 (byte_index 0, second byte cut) expects only the low address byte
                    // missing, and length -2 (byte_index -1, first byte cut) expects the whole
                    // address missing.
                    if (i2c_address.IsTenBitAddress == false)
                    {
                        if (msg.i2c_address_complete != ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_MISSING)
                        {
                            return_value = String.Format("I2C Address: {0}", msg.i2c_address_complete);
                        }
                    }
                    else
                    {
                        if (length == -1)
                        {
                            if (msg.i2c_address_complete != ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_MISSING_10BIT_LSB)
                            {
                                return_value = String.Format("I2C Address: {0}", msg.i2c_address_complete);
                            }
                        }
                        else if (msg.i2c_address_complete != ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_MISSING)
                        {
                            return_value = String.Format("I2C Address: {0}", msg.i2c_address_complete);
                        }
                    }
                }
                if (return_value == null)
                {
                    // Data checks also run for a cut address. A NACK fails first. The received
                    // count must then lie between length and the larger of length and the
                    // configured size: length 2 with 3 configured bytes accepts 2 or 3, and length
                    // 5 accepts exactly 5. For negative lengths only the upper limit applies and
                    // the comparison loop does not run.
                    if (msg.nack_pos.Count != 0)
                    {
                        return_value = String.Format("Data NACK at position: {0}", msg.nack_pos[0]);
                    }
                    else if (msg.data.Count < length)
                    {
                        return_value = "Data is not equal";
                    }
                    else if (msg.data.Count() > Math.Max(data.Count(), length))
                    {
                        return_value = "Data is not equal";
                    }
                    else
                    {
                        // The data is sent cyclically when the stop lies beyond the configured bytes.
                        for (Int32 i = 0; i < length; i++)
                        {
                            // Example with configured bytes A, B and C and a length of 5: the
                            // received bytes must be A, B, C, A, B.
                            if (data[i % data.Length] != msg.data[i])
                            {
                                return_value = "Data is not equal";
                                break;
                            }
                        }
                    }
                }
            }
            // Only after the cut message passes: the next entry must be an I2C_PROTOCOL_ERROR
            // error, and the entry after it a message with a STOP but no START, address or data.
            if (return_value == null)
            {
                error_msg = parsed_msgs[1 + index] as ParsedTraceDataError;
                if ((error_msg == null) || (error_msg.error_type != ParsedTraceDataError.ErrorType.I2C_PROTOCOL_ERROR))
                {
                    return_value = "No I2C protocol error found.";
                }
                else
                {
                    error_msg = parsed_msgs[2 + index] as ParsedTraceDataError;
                    if (error_msg != null)
                    {
                        return_value = String.Format("Error: {0}", error_msg.error_type);
                    }
                    else
                    {
                        ParsedTraceData msg = (ParsedTraceData)parsed_msgs[2 + index];
                        if (msg.start_cond == true)
                        {
                            return_value = "START condition found";
                        }
                        else if (msg.stop_cond == false)
                        {
                            return_value = "STOP condition missing";
                        }
                        else if (msg.i2c_address_status != ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NOT_AVAILABLE)
                        {
                            return_value = "I2C Address found";
                        }
                        else if (msg.data.Count != 0)
                        {
                            return_value = "Data found";
                        }
                    }
                }
            }
            return (return_value);
        }

        /// <summary>
        /// In high-speed mode the start consists of the master code token followed by a repeated
        /// START. This is why the trace checks expect one extra leading message in that mode.
        /// </summary>
        private void SendStart(NegativeTesterMaster neg_master)
        {
            if (this.Configuration.HighSpeedEnabled == false)
            {
                neg_master.SendStart();
            }
            else
            {
                neg_master.SendHighSpeedToken();
                neg_master.SendRepeatedStartHighSpeed();
            }
        }

        /// <summary>
        /// Sends all eight bits and then reads the acknowledge bit, at standard or high-speed
        /// timing as the configuration selects.
        /// </summary>
        private void SendByteReceiveAckBit(NegativeTesterMaster neg_master, Byte data)
        {
            if (this.Configuration.HighSpeedEnabled == false)
            {
                neg_master.SendByte(data);
                neg_master.ReceiveAckBit(false);
            }
            else
            {
                neg_master.SendByteHighSpeed(data);
                neg_master.ReceiveAckBitHighSpeed(false);
            }
        }

        /// <summary>
        /// length is the number of leading bits of data sent, most significant first, before the
        /// STOP. Example: length 3 gives skip_num 5, so bits 7, 6 and 5 go out. Length 0 gives
        /// skip_num 8, so only the STOP is sent.
        /// </summary>
        private void SendByteWithStop(NegativeTesterMaster neg_master, Byte data, Int32 length)
        {
            Int32 skip_num = 8 - length;
            if (this.Configuration.HighSpeedEnabled == false)
            {
                for (Int32 bit = 7; bit >= skip_num; bit--)
                {
                    neg_master.SendBit((data & (1 << bit)) != 0);
                }
                neg_master.SendStop();
            }
            else
            {
                for (Int32 bit = 7; bit >= skip_num; bit--)
                {
                    // The second argument is false only for the first bit sent, bit 7.
                    neg_master.SendBitHighSpeed((data & (1 << bit)) != 0, bit != 7);
                }
                neg_master.SendStopHighSpeed();
            }
        }

        /// <summary>
        /// Builds one 7-bit write message. For data_len 0 the address byte is cut after bit_pos
        /// bits. Otherwise the full address byte (address shifted left, R/W bit 0) is followed by
        /// data_len-1 complete bytes and then a byte cut after bit_pos bits. Data comes from the
        /// address pointer bytes followed by the transmitter data, repeated cyclically, so at least
        /// one byte is needed for the modulo. Returns false when AddMatrixLine returns false.
        /// </summary>
        private Boolean CreateMessage7(Int32 data_len, Int32 bit_pos)
        {
            CheckSetMasterData();

            m_neg_master.Clear();
            SendStart(m_neg_master);
            if (data_len == 0)
            {
                SendByteWithStop(m_neg_master, (Byte)(Configuration.Address.Address << 1), bit_pos);
                // save ic interface test case
                if (AddMatrixLine(0, true, 0, m_execute_tests) == false)
                {
                    return (false);
                }
            }
            else
            {
                SendByteReceiveAckBit(m_neg_master, (Byte)(Configuration.Address.Address << 1));
                Byte[] temp_tx_data = Configuration.MasterTransmitterAddressPointerData.
                    Concat(Configuration.MasterTransmitterData).ToArray();
                for (Int32 i = 0; i < (data_len - 1); i++)
                {
                    SendByteReceiveAckBit(m_neg_master, temp_tx_data[i % temp_tx_data.Length]);
                    // m_tx_data receives each complete data byte, but not the cut byte.
                    m_tx_data.Add(temp_tx_data[i % temp_tx_data.Length]);
                }
                SendByteWithStop(m_neg_master, temp_tx_data[data_len % temp_tx_data.Length], bit_pos);
                // save ic interface test case
                if (AddMatrixLine(data_len, true, 0, m_execute_tests) == false)
                {
                    return (false);
                }
            }
            return (true);
        }

        /// <summary>
        /// 10-bit variant. data_len -1 cuts the first address byte (11110, address bits 9 and 8,
        /// write bit). data_len 0 sends that byte fully and cuts the second byte, which holds the
        /// low eight address bits. Larger values send both address bytes, data_len-1 full bytes,
        /// then a cut byte. Example: address 0x3A5 gives first byte 0xF6 and second byte 0xA5.
        /// </summary>
        private void CreateMessage10(Int32 data_len, Int32 bit_pos)
        {
            m_neg_master.Clear();
            SendStart(m_neg_master);
            if (data_len == -1)
            {
                SendByteWithStop(m_neg_master, (Byte)(0xF0 | ((Configuration.Address.Address >> 7) & 0x6)), bit_pos);
                // save ic interface test case
                AddMatrixLine(0, true, 0, m_execute_tests);
            }
            else
            {
                // address byte 1
                SendByteReceiveAckBit(m_neg_master, (Byte)(0xF0 | ((Configuration.Address.Address >> 7) & 0x6)));
                if (data_len == 0)
                {
                    SendByteWithStop(m_neg_master, (Byte)(Configuration.Address.Address), bit_pos);
                    // save ic interface test case
                    AddMatrixLine(0, true, 0, m_execute_tests);
                }
                else
                {
                    // address byte 2
                    SendByteReceiveAckBit(m_neg_master, (Byte)(Configuration.Address.Address));
                    // data
                    for (Int32 i = 0; i < (data_len - 1); i++)
                    {
                        // Uses MasterTransmitterData without the address pointer bytes, matching
                        // the data ExecuteOneTest passes to CheckTraceData for 10-bit addresses.
                        SendByteReceiveAckBit(m_neg_master, Configuration.MasterTransmitterData[i % Configuration.MasterTransmitterData.Count]);
                        m_tx_data.Add(Configuration.MasterTransmitterData[i % Configuration.MasterTransmitterData.Count]);
                    }
                    // save ic interface test case
                    AddMatrixLine(m_tx_data.Count, true, 0, m_execute_tests);

                    SendByteWithStop(m_neg_master, Configuration.MasterTransmitterData[data_len % Configuration.MasterTransmitterData.Count], bit_pos);
                }
            }
        }

        /// <summary>
        /// Execute the corresponding testcase and write its result row.
        /// </summary>
        /// <param name="neg_master">The negative tester master callee</param>
        /// <param name="execute">The executor of the test</param>
        /// <param name="export">The report export</param>
        /// <param name="byte_index">Index of Byte</param>
        /// <param name="bit_index">Index of Bits</param>
        /// <returns>The execution status.</returns>
        private Result ExecuteOneTest(NegativeTesterMaster neg_master, NegativeTesterExecute execute,
            NegativeTesterExportResult export, Int32 byte_index, Int32 bit_index)
        {
            Result ret_code = Result.Success;
            Board.I2cBusStates tracer_bus_state;
            // Without execution nothing runs and export may be null, so generation-only calls
            // return Success here before export or the boards are touched.
            if (m_execute_tests == false)
            {
                return (Result.Success);
            }
            // set parameter
            execute.TestName = this.TestName;
            // byte index
            if (byte_index == -1)
            {
                // Byte -1 and 0 name address bytes, and data bytes are shown zero-based, so
                // byte_index 3 is labelled Byte: 2.
                execute.SubTestName = String.Format("Byte: Address (MSB) Bit: {0}", bit_index);
            }
            else if (byte_index == 0)
            {
                execute.SubTestName = String.Format("Byte: Address Bit: {0}", bit_index);
            }
            else
            {
                execute.SubTestName = String.Format("Byte: {0} Bit: {1}", byte_index - 1, bit_index);
            }
            // Output files go into Configuration.ReportDirectory under the names from the file
            // name helpers. The result row links them by name only, relative to the report.
            execute.ReportFileName = this.ReportFileName + ".html";
            execute.NegativeTesterInFileName = Path.Combine(Configuration.ReportDirectory,
                GetTesterInFileName(byte_index, bit_index));
            execute.VhdFileName = Path.Combine(
                Configuration.ReportDirectory, GetVhdFileName(byte_index, bit_index));
            execute.TraceDataFileName = Path.Combine(Configuration.ReportDirectory,
                GetTracerOutFileName(byte_index, bit_index));
            execute.AdcDataFileName = Path.Combine(Configuration.ReportDirectory,
                GetAdcOutFileName(byte_index, bit_index));
            execute.I2clFileName = Path.Combine(Configuration.ReportDirectory,
                GetI2clOutFileName(byte_index, bit_index));
            execute.CurrentTestcase = this;

            UInt32 clock;
            // In high-speed mode the executor receives the larger of the normal and high-speed
            // clocks.
            if (Configuration.HighSpeedEnabled == false)
            {
                clock = Configuration.Clock;
            }
            else
            {
                clock = Math.Max(Configuration.Clock, Configuration.ClockHighSpeed);
            }

            // Runs the message built for this case and exports its data. The tracer bus state is
            // read right after, before FreeStuckedI2cBus runs at the end of this method.
            execute.Reset();
            execute.Execute(neg_master.GetMessages(), clock);
            execute.Export();
            tracer_bus_state = m_tracer.I2cBusState;

            String result;
            // The START-then-STOP case (bit 0 of the first byte, index 0 for 7-bit and -1 for
            // 10-bit) uses CheckTraceDataSP. Every other case passes byte_index - 1 as the count
            // of complete data bytes.
            if (Configuration.Address.IsTenBitAddress == false)
            {
                if ((byte_index == 0) && (bit_index == 0))
                {
                    result = CheckTraceDataSP(execute.ParsedTraceMessages,
                        Configuration.HighSpeedEnabled);
                }
                else
                {
                    // byte_index - 1 is the number of complete data bytes before the cut. -1 means
                    // the address byte itself was cut, and -2 (10-bit only) means the first
                    // address byte was cut. The 7-bit message sends the pointer bytes first.
                    result = CheckTraceData(execute.ParsedTraceMessages,
                        Configuration.Address, Configuration.HighSpeedEnabled,
                        Configuration.MasterTransmitterAddressPointerData.Concat(Configuration.MasterTransmitterData).ToArray(), byte_index - 1);
                }
            }
            else
            {
                if ((byte_index == -1) && (bit_index == 0))
                {
                    result = CheckTraceDataSP(execute.ParsedTraceMessages,
                        Configuration.HighSpeedEnabled);
                }
                else
                {
                    result = CheckTraceData(execute.ParsedTraceMessages,
                        Configuration.Address, Configuration.HighSpeedEnabled,
                        Configuration.MasterTransmitterData.ByteArray, byte_index - 1);
                }
            }
            // A trace that passed still fails when the tracer bus state is anything other than
            // normal or unknown.
            if ((result == null) && (tracer_bus_state != Board.I2cBusStates.I2C_BUS_STATE_NORMAL) && 
                (tracer_bus_state != Board.I2cBusStates.I2C_BUS_STATE_UNKNOWN))
            {
                result = String.Format("Bus State: {0}", tracer_bus_state);
            }
            // check result:
            if (result == null)
            {
                // Only a test that still passes looks at the negative tester's own result. Any
                // value other than these two leaves it passed.
                switch (execute.NegativeTesterResult)
                {
                    case NegativeTester.EResult.ARBITRATION_LOST:
                        result = "Arbitration lost";
                        break;
                    case NegativeTester.EResult.ERROR:
                        result = "NACK";
                        break;
                }
            }
            if (result != null)
            {
                // Any message text means Failed, and that text becomes the Result cell.
                ret_code = Result.Failed;
            }
            // One row per test, with eight cells matching the headers from ExportConfiguration.
            // Files that were not produced show N/A instead of a link.
            export.StartRow();
            if (byte_index == -1)
            {
                export.WriteTableItemText("Addr (MSB)");
            }
            else if (byte_index == 0)
            {
                export.WriteTableItemText("Addr");
            }
            else
            {
                export.WriteTableItemText((byte_index - 1).ToString());
            }
            export.WriteTableItemText(bit_index.ToString());
            export.WriteTableItemUrl(null, GetTesterInFileName(byte_index, bit_index));
            if (execute.VhdFileAvailable == true)
            {
                export.WriteTableItemUrl(null, GetVhdFileName(byte_index, bit_index));
            }
            else
            {
                export.WriteTableItemText("N/A");
            }
            if (execute.TraceDataFileAvailable == true)
            {
                export.WriteTableItemUrl(null, GetTracerOutFileName(byte_index, bit_index));
            }
            else
            {
                export.WriteTableItemText("N/A");
            }
            if (execute.AdcDataFileAvailable == true)
            {
                export.WriteTableItemUrl(null, GetAdcOutFileName(byte_index, bit_index));
            }
            else
            {
                export.WriteTableItemText("N/A");
            }
            if (execute.I2clFileAvailable == true)
            {
                export.WriteTableItemUrl(null, GetI2clOutFileName(byte_index, bit_index));
            }
            else
            {
                export.WriteTableItemText("N/A");
            }
            export.WriteTableItemResult(result);
            export.EndRow();
            // Called after every test and its row, whatever the result.
            execute.FreeStuckedI2cBus();
            // When OnStatusChanged returns true, a row with seven empty cells and Canceled is
            // added. Canceled is then returned even if this test failed, which makes CreateExecute
            // stop.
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
                return (Result.Canceled);
            }
            return (ret_code);
        }

        private void ExportConfiguration(NegativeTesterExportResult export)
        {
            // Writes nothing without an export. Otherwise writes headings with navigation back to
            // index.html, the setup of both boards and the test configuration, and then opens the
            // result table that ExecuteOneTest fills.
            if (export != null)
            {
                export.WriteHeadline(this.UserDefinedName, 1);
                export.WriteNavigationUrl(new String[] { "Test Results", this.TestName },
                    new String[] { "index.html" });
                export.WriteHeadline("Test Type: " + this.TestName, 2);
                export.WriteHeadline("Setup", 2);
                // write parameters.
                export.StartConfigTable("Negative Tester");
                export.WriteConfigTableItem("Termination Resistor (SCL/SDA)", String.Format("{0} / {1} Ohm",
                    m_negative_tester.TerminationScl.ToString("#,#"), m_negative_tester.TerminationSda.ToString("#,#")));
                // Pull-up currents are divided by 10 and shown with one decimal, so a stored 35
                // prints as 3.5 mA.
                Double current_scl = m_negative_tester.PullUpCurrentScl / 10.0;
                Double current_sda = m_negative_tester.PullUpCurrentSda / 10.0;
                export.WriteConfigTableItem("Termination Current (SCL/SDA)", String.Format("{0} / {1} mA",
                    current_scl.ToString("F1"), current_sda.ToString("F1")));
                export.WriteConfigTableItem("Level Thresholds", String.Format("{0} / {1} %",
                    m_negative_tester.LowLevelThreshold, m_negative_tester.HighLevelThreshold));
                export.EndConfigTable();
                export.StartConfigTable("Tracer");
                current_scl = m_tracer.PullUpCurrentScl / 10.0;
                current_sda = m_tracer.PullUpCurrentSda / 10.0;
                export.WriteConfigTableItem("Termination Resistor (SCL/SDA)", String.Format("{0} / {1} Ohm",
                    m_tracer.TerminationScl.ToString("#,#"), m_tracer.TerminationSda.ToString("#,#")));
                export.WriteConfigTableItem("Termination Current (SCL/SDA)", String.Format("{0} / {1} mA",
                    current_scl.ToString("F1"), current_sda.ToString("F1")));
                export.WriteConfigTableItem("Level Thresholds", String.Format("{0} / {1} %",
                    m_tracer.LowLevelThreshold, m_tracer.HighLevelThreshold));
                export.EndConfigTable();
                export.StartConfigTable("Test Configuration");
                export.WriteConfigTableItem("I2C Address (Tested Slave)", this.Configuration.Address.ToString());
                export.WriteConfigTableItem("Clock", String.Format("{0} Hz", Configuration.Clock.ToString("#,#")));
                if (this.Configuration.HighSpeedEnabled == true)
                {
                    export.WriteConfigTableItem("Clock High-Speed", String.Format("{0} Hz", Configuration.ClockHighSpeed.ToString("#,#")));
                    export.WriteConfigTableItem("High-Speed Master Code", String.Format("0x{0:X2}", Configuration.HighSpeedMasterCode));
                }
                if (this.Configuration.IgnoreStretching == true)
                {
                    export.WriteConfigTableItem("Ignore Stretching", "Enabled");
                }
                // This row is written when EndArbLost is false, and it is labelled as ignoring
                // arbitration lost.
                if (this.Configuration.EndArbLost == false)
                {
                    export.WriteConfigTableItem("Ignore Arbitration lost", "Enabled");
                }
                // NackBehaviour is converted through Int32 to NegativeTester.ENackBehaviour, so
                // the report shows the enumeration name.
                export.WriteConfigTableItem("NACK Behaviour", String.Format("{0}", 
                    ((NegativeTester.ENackBehaviour)(Int32)Configuration.NackBehaviour).ToString()));
                export.EndConfigTable();
                export.WriteHeadline("Results", 2);
                export.StartResultTable(
                new String[] { "Byte", "Bit", "Input Pattern (SVG)", "VHDL Stimuli (VHD)",
                "Trace Data (HTML)", "ADC Data (SVG)", "Trace/ADC Data (I2CL)", "Result" });
            }
        }

        /// <summary>
        /// Init parameter.
        /// </summary>
        protected override void Init()
        {
            // Defaults are the report base name master_stop and a byte range of 0 to 1 in steps of
            // 1. The two m_config flags are set to true before base.Init runs.
            this.ReportFileName = "master_stop";

            this.m_start = START_DEFAULT;
            this.m_stop = STOP_DEFAULT;
            this.m_step = STEP_DEFAULT;

            m_config_bitrate_available = true;
            m_config_arbitration_available = true;

            base.Init();
        }
    }
}

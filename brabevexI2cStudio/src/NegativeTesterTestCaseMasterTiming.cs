/*
 * Sweeps the SCL clock timing of a negative tester board acting as I2C master, captures each
 * transfer with a tracer board and writes one HTML report row per timing point. CalculateSteps
 * builds the list of clock high times and low-before-high splits for each bitrate, and each step
 * is turned into a master message by CreateMessage or CreateMessageHighSpeed and then run and
 * checked by ExecuteOneTest. CreateExecute walks the enabled bitrates for the transmit direction
 * first and then for the receive direction. NumberOfTests counts steps the same way, so it matches
 * the number of rows produced. The shared master object m_neg_master is refilled for every step,
 * and ExecuteOneTest reads its timings back to name files and report values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// A test case made with both boards can run tests, while one made with no boards only holds
    /// settings for cloning and counting, because execution reads the tracer's bus state and the
    /// boards' termination settings.
    /// </summary>
    class NegativeTesterTestCaseMasterTiming : NegativeTesterTestCase
    {
        /// <summary>
        /// One sweep point, in tester ticks: the SCL high time and the part of the low time placed
        /// before the high phase. The rest of the bit period becomes the low time after the high
        /// phase.
        /// </summary>
        class OneStep
        {
            public UInt32 TimeHigh { set; get; }
            public UInt32 TimeSuDat { set; get; }

            public OneStep() { }
        }

        /// <summary>
        /// Both boards stay null for instances made by the parameterless constructor; the board
        /// constructor rejects boards that lack the needed capability.
        /// </summary>
        Board m_negative_tester = null;
        Board m_tracer = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public NegativeTesterTestCaseMasterTiming(Board negative_tester, Board tracer)
        {
            // Capability is checked before anything is stored, so a rejected board leaves no
            // partly built test case behind.
            if (!negative_tester.HardwareInfoOfOpenBoard.NegativeTester)
                throw new ArgumentException("The I2C interface is not a negative tester.");
            m_negative_tester = negative_tester;

            if (!tracer.HardwareInfoOfOpenBoard.Tracer)
                throw new ArgumentException("This I2C interface has no tracer support.");
            m_tracer = tracer;

            Init();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public NegativeTesterTestCaseMasterTiming()
        {
            // Builds a board-less instance, which CreateTestCase() and Clone use as a container
            // for settings.
            m_negative_tester = null;
            m_tracer = null;

            Init();
        }


        /// <summary>
        /// Supplies the address, directions, pointer and data bytes and report directory that every
        /// message, check and file path here reads, so it must be set before counting or running.
        /// </summary>
        public override NegativeTesterValues Configuration { get; set; }

        /// <summary>
        /// Get or set the report filename. The extension is ignored.
        /// </summary>
        public override string ReportFileName { get; set; }

        /// <summary>
        /// Get the name of the test. May not contain slashes. Colons, parentheses and hyphens are OK.
        /// </summary>
        public override string TestName { get { return "Master Timing"; } }


        /// <summary>
        /// Produces one CRLF-prefixed label per enabled bitrate, for example
        /// "\r\n100kHz:\r\n400kHz:" when only 100 and 400 kHz are on, and an empty string when none
        /// are on.
        /// </summary>
        public override string GetParameterText()
        {
            string rval = "" +
                (Enable100Khz ? "\r\n100kHz:" : "") +
                (Enable400Khz ? "\r\n400kHz:" : "") +
                (Enable1000Khz ? "\r\n1000kHz:" : "") +
                (Enable1700Hhz ? "\r\n1700KHz:" : "");

            return rval;
        }


        /// <summary>
        /// Should the test run at 100 kHz ?
        /// </summary>
        public bool Enable100Khz { get; set; }
        /// <summary>
        /// Should the test run at 400 kHz ?
        /// </summary>
        public bool Enable400Khz { get; set; }
        /// <summary>
        /// Should the test run at 1000 kHz ?
        /// </summary>
        public bool Enable1000Khz { get; set; }
        /// <summary>
        /// Should the test run at 1700 kHz ?
        /// </summary>
        public bool Enable1700Hhz { get; set; }


        /// <summary>
        /// Hidden from the property grid and from designer serialization, so the frequency flags
        /// are persisted only through the keys written below.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public override ConfigurationStorage ConfigStorage
        {
            get
            {
                // Adds the four frequency flags to whatever the base storage already holds, under
                // the same keys the setter reads back.
                ConfigurationStorage config_storage = base.ConfigStorage;

                config_storage.Values["100khz"] = Enable100Khz;
                config_storage.Values["400khz"] = Enable400Khz;
                config_storage.Values["1000khz"] = Enable1000Khz;
                config_storage.Values["1700khz"] = Enable1700Hhz;

                return config_storage;
            }
            set
            {
                base.ConfigStorage = value;

                // Missing keys fall back to 100 and 400 kHz on and 1000 and 1700 kHz off, which
                // are the same defaults Init sets.
                Enable100Khz = value.GetValueWithDefault<bool>("100khz", true);
                Enable400Khz = value.GetValueWithDefault<bool>("400khz", true);
                Enable1000Khz = value.GetValueWithDefault<bool>("1000khz", false);
                Enable1700Hhz = value.GetValueWithDefault<bool>("1700khz", false);
            }
        }


        /// <summary>
        /// Get or set the user defined name.
        /// </summary>
        public override string UserDefinedName { get; set; }


        /// <summary>
        /// Copies settings into dst when given (which must be of this type, or the cast throws),
        /// otherwise into a new board-less instance, and returns that target.
        /// </summary>
        public override object Clone(NegativeTesterTestCase dst)
        {
            NegativeTesterTestCaseMasterTiming clone = null;
            if (dst != null)
                clone = (NegativeTesterTestCaseMasterTiming)dst;
            else
                clone = new NegativeTesterTestCaseMasterTiming();

            // Base state is copied first, so the frequency flags and Configuration set afterwards
            // take precedence over anything the base copies.
            clone = (NegativeTesterTestCaseMasterTiming)base.Clone(clone);

            clone.Enable100Khz = Enable100Khz;
            clone.Enable400Khz = Enable400Khz;
            clone.Enable1000Khz = Enable1000Khz;
            clone.Enable1700Hhz = Enable1700Hhz;
            // Configuration gets its own clone so that later edits to the copy do not reach this
            // instance; Configuration must not be null here.
            clone.Configuration = (NegativeTesterValues)Configuration.Clone();

            return clone;
        }


        /// <summary>
        /// Sums the step counts of each enabled bitrate once per enabled direction, which is the
        /// same set of loops CreateExecute runs. For example, with both directions and only 100 kHz
        /// on, the result is the transmit step count plus the receive step count for 100 kHz.
        /// </summary>
        public override int NumberOfTests
        {
            get {
                int n = 0;

                if(Configuration.MasterTransmitterEnabled)
                {
                    if (Enable100Khz)
                        n += CalculateSteps100kHz(true).Length;

                    if (Enable400Khz)
                        n += CalculateSteps400kHz(true).Length;

                    if (Enable1000Khz)
                        n += CalculateSteps1000kHz(true).Length;

                    if (Enable1700Hhz)
                        n += CalculateSteps1700kHz(true).Length;
                }

                if(Configuration.MasterReceiverEnabled)
                {
                    if (Enable100Khz)
                        n += CalculateSteps100kHz(false).Length;

                    if (Enable400Khz)
                        n += CalculateSteps400kHz(false).Length;

                    if (Enable1000Khz)
                        n += CalculateSteps1000kHz(false).Length;

                    if (Enable1700Hhz)
                        n += CalculateSteps1700kHz(false).Length;
                }

                return n;
            }
        }


        /// <summary>
        /// Builds a board-bound instance, which validates the boards, and then copies this
        /// instance's settings into it.
        /// </summary>
        public override NegativeTesterTestCase CreateTestCase(Board negative_tester, Board tracer)
        {
            NegativeTesterTestCase clone = new NegativeTesterTestCaseMasterTiming(negative_tester, tracer);
            Clone(clone);

            return clone;
        }


        /// <summary>
        /// Returns a fresh default instance; none of this instance's settings are copied.
        /// </summary>
        public override NegativeTesterTestCase CreateTestCase()
        {
            return new NegativeTesterTestCaseMasterTiming();
        }


        /// <summary>
        /// Runs every enabled bitrate for the transmit direction and then for the receive
        /// direction, and returns Success, the last non-success result, or Canceled. A cancel skips
        /// all remaining bitrates. When execute_tests is false, no report is opened and
        /// ExecuteOneTest returns at once, so only the messages and matrix lines are created.
        /// </summary>
        public override Result CreateExecute(bool execute_tests)
        {
            NegativeTesterTestCase.Result result = Result.Success;
            NegativeTesterTestCase.Result r;
            NegativeTesterExportResult export = null;

            // The step limits in CalculateSteps and the nanosecond to tick conversions assume this
            // tester timebase, so any other value stops the run before files are written.
            if (NegativeTester.TIMEBASE != 25000000)
                throw new NotImplementedException("Cannot execute test case, because it has been written for a TIMEBASE of 25 MHz.");


            // ExecuteOneTest reads this flag, so it must be set before any message is sent.
            m_execute_tests = execute_tests;
            if (execute_tests)
                export = new NegativeTesterExportResult(Path.Combine(Configuration.ReportDirectory, ReportFileName + ".html"));

            try
            {
                // Writes the report header and opens the result table whose columns ExecuteOneTest
                // fills; it does nothing when there is no report.
                ExportConfiguration(export);

                using (NegativeTesterExecute execute = new NegativeTesterExecute())
                {
                    execute.NegativeTester = m_negative_tester;
                    execute.Tracer = m_tracer;
                    // A new master object is made for each run, and InitiateMaster is called
                    // before any step fills it.
                    m_neg_master = new NegativeTesterMaster();

                    InitiateMaster();

                    CurrentCreateProgress = 0.0;
                    m_number_created_testcases = 0;

                    if (Configuration.MasterTransmitterEnabled)
                    {
                        if (Enable100Khz)
                        {
                            ++m_number_created_testcases;
                            r = Send100kHzMessages(execute, export, true);
                            // A Failed result is kept while later bitrates still run, and only
                            // Canceled stops the remaining blocks.
                            if (r != Result.Success)
                                result = r;
                        }
                        if (Enable400Khz && result != Result.Canceled)
                        {
                            ++m_number_created_testcases;
                            r = Send400kHzMessages(execute, export, true);
                            if (r != Result.Success)
                                result = r;
                        }
                        if (Enable1000Khz && result != Result.Canceled)
                        {
                            ++m_number_created_testcases;
                            r = Send1000kHzMessages(execute, export, true);
                            if (r != Result.Success)
                                result = r;
                        }
                        if (Enable1700Hhz && result != Result.Canceled)
                        {
                            ++m_number_created_testcases;
                            r = Send1700kHzMessages(execute, export, true);
                            if (r != Result.Success)
                                result = r;
                        }
                    }

                    if (Configuration.MasterReceiverEnabled)
                    {
                        if (Enable100Khz && result != Result.Canceled)
                        {
                            ++m_number_created_testcases;
                            r = Send100kHzMessages(execute, export, false);
                            if (r != Result.Success)
                                result = r;
                        }
                        if (Enable400Khz && result != Result.Canceled)
                        {
                            ++m_number_created_testcases;
                            r = Send400kHzMessages(execute, export, false);
                            if (r != Result.Success)
                                result = r;
                        }
                        if (Enable1000Khz && result != Result.Canceled)
                        {
                            ++m_number_created_testcases;
                            r = Send1000kHzMessages(execute, export, false);
                            if (r != Result.Success)
                                result = r;
                        }
                        if (Enable1700Hhz && result != Result.Canceled)
                        {
                            ++m_number_created_testcases;
                            r = Send1700kHzMessages(execute, export, false);
                            if (r != Result.Success)
                                result = r;
                        }

                        // Progress is set to its end value and reported once after the receive
                        // bitrates.
                        CurrentCreateProgress = 2.0;
                        OnTestcaseCreateUpdate(execute_tests);
                    }
                }
                // The footer and table end are written only when a report was opened, which
                // happens only when tests are executed.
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
                // Closing in finally keeps the report file from staying open when a step throws.
                if (export != null)
                    export.Close();
            }

            return result;
        }


        /// <summary>
        /// Get the filename for the tester input. No directory is added.
        /// </summary>
        private string GetTesterInFileName(UInt32 t_low_before, UInt32 t_low_after, UInt32 t_high, bool tx)
        {
            // Builds a name unique per direction and per timing triple. For example,
            // ReportFileName "master_timing" with 3000, 3000 and 4000 ns gives
            // "master_timing_in_tx_3000_3000_4000.svgz". The other name helpers below use the same
            // pattern and differ only in the infix and the extension.
            if (tx)
                return string.Format("{0}_in_tx_{1}_{2}_{3}.svgz", ReportFileName, t_low_before, t_low_after, t_high);
            else
                return string.Format("{0}_in_rx_{1}_{2}_{3}.svgz", ReportFileName, t_low_before, t_low_after, t_high);
        }


        /// <summary>
        /// Get the file name for the VHD file. No directory is added.
        /// </summary>
        private string GetVhdFileName(UInt32 t_low_before, UInt32 t_low_after, UInt32 t_high, bool tx)
        {
            if (tx)
                return string.Format("{0}_vhdl_tx_{1}_{2}_{3}.vhd", ReportFileName, t_low_before, t_low_after, t_high);
            else
                return string.Format("{0}_vhdl_rx_{1}_{2}_{3}.vhd", ReportFileName, t_low_before, t_low_after, t_high);
        }


        /// <summary>
        /// Get the file name for the ADC data file. No directory is added.
        /// </summary>
        private string GetAdcOutFileName(UInt32 t_low_before, UInt32 t_low_after, UInt32 t_high, bool tx)
        {
            if (tx)
                return string.Format("{0}_adc_tx_{1}_{2}_{3}.svgz", ReportFileName, t_low_before, t_low_after, t_high);
            else
                return string.Format("{0}_adc_rx_{1}_{2}_{3}.svgz", ReportFileName, t_low_before, t_low_after, t_high);
        }


        /// <summary>
        /// Get the file name for the Tracer data file. No directory is added.
        /// </summary>
        private string GetTracerOutFileName(UInt32 t_low_before, UInt32 t_low_after, UInt32 t_high, bool tx)
        {
            if (tx)
                return string.Format("{0}_tracer_tx_{1}_{2}_{3}.html", ReportFileName, t_low_before, t_low_after, t_high);
            else
                return string.Format("{0}_tracer_rx_{1}_{2}_{3}.html", ReportFileName, t_low_before, t_low_after, t_high);
        }


        /// <summary>
        /// Get the file name for the Combined I2CL data file. No directory is added.
        /// </summary>
        private string GetI2clOutFileName(UInt32 t_low_before, UInt32 t_low_after, UInt32 t_high, bool tx)
        {
            if (tx)
                return string.Format("{0}_tracer_adc_tx_{1}_{2}_{3}.i2cl", ReportFileName, t_low_before, t_low_after, t_high);
            else
                return string.Format("{0}_tracer_adc_rx_{1}_{2}_{3}.i2cl", ReportFileName, t_low_before, t_low_after, t_high);
        }


        /// <summary>
        /// Checks the leading high-speed master code frame: a START, no address byte, transmit
        /// direction, high-speed mode, no STOP and no data. Returns null when all of these hold,
        /// otherwise a text naming the first mismatch.
        /// </summary>
        private string CheckHighSpeedToken(ParsedTraceDataBase parsed_msg)
        {
            ParsedTraceDataError error_msg = parsed_msg as ParsedTraceDataError;
            if (error_msg != null)
                return String.Format("Error: {0}", error_msg.error_type);

            ParsedTraceData trace_data = parsed_msg as ParsedTraceData;

            if (trace_data.start_cond == false)
                return "START condition missing";

            // The master code frame must carry no address at all, so both the status and the
            // completeness field have to report it as absent.
            if (trace_data.i2c_address_status != ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NOT_AVAILABLE)
                return String.Format("I2C Address: {0}", trace_data.i2c_address_status);
            if (trace_data.i2c_address_complete != ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_MISSING)
                return String.Format("I2C Address: {0}", trace_data.i2c_address_complete);

            if (trace_data.data_direction != ParsedTraceData.DataDirection.DIRECTION_TX)
                return String.Format("Direction: {0}", trace_data.data_direction);

            if (trace_data.speed != ParsedTraceData.BusSpeed.HIGH_SPEED)
                return "High-speed master code missing";

            if (trace_data.stop_cond != false)
                return "STOP condition found";

            if (trace_data.data.Count != 0)
                return "Data found";

            return null;
        }


        /// <summary>
        /// Checks a single write or read frame, which is preceded by the master code frame in
        /// high-speed mode, so 1 or 2 parsed messages are expected. Returns null on success or the
        /// first failing condition as report text.
        /// </summary>
        private string CheckTraceData(ParsedTracerMessageList parsed_msgs, I2cAddress i2c_address, bool i2c_high_speed, byte[] addr_pnt, byte[] data)
        {
            ParsedTraceDataError error_msg;
            ParsedTraceData trace_data;

            // The expected bytes are the pointer bytes followed by the data; for a plain read,
            // ExecuteOneTest passes an empty pointer and the expected receive data.
            byte[] combined = addr_pnt.Concat(data).ToArray();

            if (i2c_high_speed == false)
            {
                if (parsed_msgs.Count != 1)
                    return String.Format("Number of I2C messages: {0}", parsed_msgs.Count);

                error_msg = parsed_msgs[0] as ParsedTraceDataError;
                if (error_msg != null)
                    return String.Format("Error: {0}", error_msg.error_type);

                trace_data = (ParsedTraceData)parsed_msgs[0];
            }
            else
            {
                if (parsed_msgs.Count != 2)
                    return String.Format("Number of I2C messages: {0}", parsed_msgs.Count);

                string hs_str = CheckHighSpeedToken(parsed_msgs[0]);
                if (hs_str != null)
                    return hs_str;

                error_msg = parsed_msgs[1] as ParsedTraceDataError;
                if (error_msg != null)
                    return String.Format("Error: {0}", error_msg.error_type);

                trace_data = (ParsedTraceData)parsed_msgs[1];
            }

            if (trace_data.start_cond == false)
                return "START condition missing";

            if (trace_data.i2c_address_status != ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_OK)
                return String.Format("I2C Address: {0}", trace_data.i2c_address_status);
            if (trace_data.i2c_address_complete != ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_COMPLETE)
                return String.Format("I2C Address: {0}", trace_data.i2c_address_complete);
            if (trace_data.i2c_address != i2c_address)
                return "Wrong I2C address";

            if (trace_data.nack_pos.Count > 0)
                return String.Format("Data NACK at position: {0}", trace_data.nack_pos[0]);

            if (trace_data.stop_cond != true)
                return "STOP condition missing";

            // An empty expectation skips the data comparison, so a read with no expected data
            // passes on framing alone.
            if(combined.Length > 0)
                if (trace_data.data.SequenceEqual(combined) == false)
                    return "Data is not equal";

            return null;
        }


        /// <summary>
        /// Checks a write followed by a read to the same address without a STOP in between: 2
        /// frames, or 3 frames with a leading master code frame in high-speed mode. The first frame
        /// must have no STOP and must carry exactly tx_data, and the second must end with a STOP.
        /// </summary>
        private string CheckTraceDataCombined(ParsedTracerMessageList parsed_msgs, I2cAddress i2c_address, bool i2c_high_speed, byte[] tx_data, byte[] rx_data)
        {
            ParsedTraceDataError error_msg;
            ParsedTraceData trace_data;

            if (i2c_high_speed == false)
            {
                if (parsed_msgs.Count != 2)
                    return String.Format("Number of I2C messages: {0}", parsed_msgs.Count);

                error_msg = parsed_msgs[0] as ParsedTraceDataError;
                if (error_msg != null)
                    return String.Format("Error: {0}", error_msg.error_type);

                trace_data = (ParsedTraceData)parsed_msgs[0];
            }
            else
            {
                if (parsed_msgs.Count != 3)
                    return String.Format("Number of I2C messages: {0}", parsed_msgs.Count);

                string hs_str = CheckHighSpeedToken(parsed_msgs[0]);
                if (hs_str != null)
                    return hs_str;

                error_msg = parsed_msgs[1] as ParsedTraceDataError;
                if (error_msg != null)
                    return String.Format("Error: {0}", error_msg.error_type);

                trace_data = (ParsedTraceData)parsed_msgs[1];
            }

            if (trace_data.start_cond == false)
                return "START condition missing";

            if (trace_data.i2c_address_status != ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_OK)
                return String.Format("I2C Address: {0}", trace_data.i2c_address_status);
            if (trace_data.i2c_address_complete != ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_COMPLETE)
                return String.Format("I2C Address: {0}", trace_data.i2c_address_complete);
            if (trace_data.i2c_address != i2c_address)
                return "Wrong I2C address";

            if (trace_data.nack_pos.Count > 0)
                return String.Format("Data NACK at position: {0}", trace_data.nack_pos[0]);

            // A STOP after the write part means the master did not issue a repeated START, so the
            // frame pair is rejected.
            if (trace_data.stop_cond == true)
                return "STOP condition available";

            // This comparison always runs, so an empty tx_data requires the traced write part to
            // carry no data bytes.
            if(trace_data.data.SequenceEqual(tx_data) == false)
                return "Transmitted data is not equal";

            if (i2c_high_speed == false)
            {
                error_msg = parsed_msgs[1] as ParsedTraceDataError;
                if (error_msg != null)
                    return String.Format("Error: {0}", error_msg.error_type);

                trace_data = (ParsedTraceData)parsed_msgs[1];
            }
            else
            {
                error_msg = parsed_msgs[2] as ParsedTraceDataError;
                if (error_msg != null)
                    return String.Format("Error: {0}", error_msg.error_type);

                trace_data = (ParsedTraceData)parsed_msgs[2];
            }

            if (trace_data.start_cond == false)
                return "START condition missing";

            if (trace_data.i2c_address_status != ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_OK)
                return String.Format("I2C Address: {0}", trace_data.i2c_address_status);
            if (trace_data.i2c_address_complete != ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_COMPLETE)
                return String.Format("I2C Address: {0}", trace_data.i2c_address_complete);
            if (trace_data.i2c_address != i2c_address)
                return "Wrong I2C address";

            if (trace_data.nack_pos.Count > 0)
                return String.Format("Data NACK at position: {0}", trace_data.nack_pos[0]);

            if (trace_data.stop_cond != true)
                return "STOP condition missing";

            // An empty rx_data skips the check of received bytes, as in CheckTraceData.
            if (rx_data.Length != 0 && trace_data.data.SequenceEqual(rx_data) == false)
                return "Received data does not match expected data";

            return null;
        }


        /// <summary>
        /// Runs the message already loaded into m_neg_master, checks the trace, and writes one
        /// result row. The timings are read back from the master in nanoseconds: t_low is the whole
        /// low time, t_low_before is its part before the high phase, and t_su_dat is the part after
        /// it. When tests are executed, export must be non-null. Returns Failed on the first
        /// detected error, and Canceled if the status callback requests a stop.
        /// </summary>
        public Result ExecuteOneTest(NegativeTesterExecute execute, NegativeTesterExportResult export, UInt32 bitrate, bool high_speed, bool tx)
        {
            brabevex.I2cApi.DotNet.Board.I2cBusStates bus_state;
            string error;
            UInt32 t_low_before;
            UInt32 t_high;
            UInt32 t_low;
            UInt32 t_su_dat;
            Result result = Result.Success;


            // In create-only mode nothing is sent, so no report access happens either.
            if (!m_execute_tests)
                return Result.Success;

            if (high_speed == false)
            {
                // High-speed steps store their timings in the separate high-speed fields, so the
                // pair of branches must mirror what CreateMessageHighSpeed writes.
                t_low = (UInt32)NegativeTester.ConvertTicksToNanoseconds(m_neg_master.TimeLowBeforeHigh + m_neg_master.TimeLowAfterHigh);
                t_high = (UInt32)NegativeTester.ConvertTicksToNanoseconds(m_neg_master.TimeHigh);
                t_low_before = (UInt32)NegativeTester.ConvertTicksToNanoseconds(m_neg_master.TimeLowBeforeHigh);
            }
            else
            {
               t_low = (UInt32)NegativeTester.ConvertTicksToNanoseconds(m_neg_master.TimeHighSpeedLowBeforeHigh
                    + m_neg_master.TimeHighSpeedLowAfterHigh);

                t_high = (UInt32)NegativeTester.ConvertTicksToNanoseconds(m_neg_master.TimeHighSpeedHigh);
                t_low_before = (UInt32)NegativeTester.ConvertTicksToNanoseconds(m_neg_master.TimeHighSpeedLowBeforeHigh);
            }

            // The difference is the low time after the high phase; for example, a 6000 ns low time
            // with 3000 ns before high gives 3000 ns.
            t_su_dat = t_low - t_low_before;


            execute.TestName = TestName;
            // The sub-test label shows the low time after the high phase as t_HD;DAT and the low
            // time before the high phase as t_SU;STA.
            execute.SubTestName = String.Format("t_LOW: {0}ns / t_HIGH: {1}ns / t_SU;STA: {2}ns / t_HD;DAT: {3}ns", t_low, t_high, t_low_before, t_su_dat);
            execute.ReportFileName = ReportFileName + ".html";
            execute.NegativeTesterInFileName = Path.Combine(Configuration.ReportDirectory, GetTesterInFileName(t_low_before, t_su_dat, t_high, tx));
            execute.VhdFileName = Path.Combine(Configuration.ReportDirectory, GetVhdFileName(t_low_before, t_su_dat, t_high, tx));
            execute.TraceDataFileName = Path.Combine(Configuration.ReportDirectory, GetTracerOutFileName(t_low_before, t_su_dat, t_high, tx));
            execute.AdcDataFileName = Path.Combine(Configuration.ReportDirectory, GetAdcOutFileName(t_low_before, t_su_dat, t_high, tx));
            execute.I2clFileName = Path.Combine(Configuration.ReportDirectory, GetI2clOutFileName(t_low_before, t_su_dat, t_high, tx));

            execute.CurrentTestcase = this;
            execute.Reset();

            // Execution and export must finish before the parsed trace, the file-availability
            // flags and the tester result are read below.
            execute.Execute(m_neg_master.GetMessages(), bitrate);
            execute.Export();

            bus_state = m_tracer.I2cBusState;

            double average_bitrate;
            ArrayListByte rx_data = new ArrayListByte();
            // Received data is only compared when the data check is enabled; otherwise an empty
            // list makes the trace checks skip it.
            if (EnableDataCheckReceivedData)
                rx_data = (ArrayListByte)Configuration.ExpectedMasterReceiverData.Clone();
            if (tx)
                error = CheckTraceData(execute.ParsedTraceMessages, Configuration.Address, high_speed, Configuration.MasterTransmitterAddressPointerData.ByteArray, Configuration.MasterTransmitterData.ByteArray);
            else
            {
                // A seven-bit read with no pointer bytes is checked as a single read frame; a
                // pointer or a ten-bit address selects the write-then-read check.
                if(Configuration.MasterReceiverAddressPointerData.Count == 0 && Configuration.Address.IsTenBitAddress == false)
                    error = CheckTraceData(execute.ParsedTraceMessages, Configuration.Address, high_speed, Configuration.MasterReceiverAddressPointerData.ByteArray, rx_data.ByteArray);
                else
                    error = CheckTraceDataCombined(execute.ParsedTraceMessages, Configuration.Address, high_speed, Configuration.MasterReceiverAddressPointerData.ByteArray, rx_data.ByteArray);
            }

            // Later checks only fill in an error when none was found earlier, so the report shows
            // the first problem: trace content, then bus state, then arbitration loss, then NACK.
            if (error == null && bus_state != Board.I2cBusStates.I2C_BUS_STATE_NORMAL && bus_state != Board.I2cBusStates.I2C_BUS_STATE_UNKNOWN)
                error = String.Format("Bus State: {0}", bus_state);

            if (error == null && execute.NegativeTesterResult == NegativeTester.EResult.ARBITRATION_LOST)
                error = "Arbitration lost";

            if (error == null && execute.NegativeTesterResult == NegativeTester.EResult.ERROR)
                error = "NACK";

            if (error != null)
                result = Result.Failed;

            // The rate is derived from the smallest timestamp gap of the first frame and scaled by
            // 9, which counts a byte plus its acknowledge bit. For example, if the timebase
            // divided by the gap is 11111.1, this gives 11.1 after rounding and then 99900 Hz. A
            // zero gap leaves the average at 0.
            if(execute.ParsedTraceMessages.Count > 0 && execute.ParsedTraceMessages[0] is ParsedTraceData)
            {
                average_bitrate = ((ParsedTraceData)execute.ParsedTraceMessages[0]).min_timestamp_diff;
                if (average_bitrate > 0)
                    average_bitrate = m_tracer.HardwareInfoOfOpenBoard.TimestampTimebase / average_bitrate;
                average_bitrate = Math.Round(average_bitrate / 1000.0, 1);
                average_bitrate = average_bitrate * 9.0 * 1000.0;
            }
            else
                average_bitrate = 0.0;

            // The shown average never exceeds the nominal clock.
            if ((UInt32)average_bitrate > bitrate)
                average_bitrate = bitrate;

            export.StartRow();

            if (tx)
                export.WriteTableItemText("TX");
            else
                export.WriteTableItemText("RX");

            export.WriteTableItemText(bitrate.ToString("#,#"));
            // Marks a shortfall of more than a tenth of the clock, so at 100000 Hz an average of
            // 89000 is flagged and 91000 is not. An average of 0 prints as an empty cell under the
            // "#,#" format.
            if ((UInt32)average_bitrate < bitrate && bitrate - (UInt32)average_bitrate > (bitrate / 10))
                export.WriteTableItemWarning(average_bitrate.ToString("#,#"));
            else
                export.WriteTableItemText(average_bitrate.ToString("#,#"));
            export.WriteTableItemText(t_low.ToString());
            export.WriteTableItemText(t_high.ToString());
            export.WriteTableItemText(t_su_dat.ToString());
            export.WriteTableItemText(t_low_before.ToString());
            // Each link uses the file name without a directory, which resolves against the
            // report's own folder, since the files were written to that same directory.
            export.WriteTableItemUrl(null, GetTesterInFileName(t_low_before, t_su_dat, t_high, tx));
            if (execute.VhdFileAvailable)
                export.WriteTableItemUrl(null, GetVhdFileName(t_low_before, t_su_dat, t_high, tx));
            else
                export.WriteTableItemText("N/A");
            if (execute.TraceDataFileAvailable)
                export.WriteTableItemUrl(null, GetTracerOutFileName(t_low_before, t_su_dat, t_high, tx));
            else
                export.WriteTableItemText("N/A");
            if (execute.AdcDataFileAvailable)
                export.WriteTableItemUrl(null, GetAdcOutFileName(t_low_before, t_su_dat, t_high, tx));
            else
                export.WriteTableItemText("N/A");
            if (execute.I2clFileAvailable)
                export.WriteTableItemUrl(null, GetI2clOutFileName(t_low_before, t_su_dat, t_high, tx));
            else
                export.WriteTableItemText("N/A");
            export.WriteTableItemResult(error);

            export.EndRow();

            // The bus is released after every step, so a slave left holding the lines does not
            // spoil the next timing point.
            execute.FreeStuckedI2cBus();

            // A requested stop adds a row of blank cells ending in "Canceled" and returns, so
            // SendMessages ends the sweep.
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
                export.WriteTableItemText("");
                export.WriteTableItemText("");
                export.WriteTableItemText("");
                export.WriteTableItemText("");
                export.WriteTableItemResult("Canceled");
                export.EndRow();
                return Result.Canceled;
            }

            return result;
        }


        /// <summary>
        /// Loads m_neg_master with one standard-mode or fast-mode message for a step. The bit
        /// period is split into TimeLowBeforeHigh (t_su_dat), TimeHigh (t_high) and the remaining
        /// low time after the high phase, all in ticks.
        /// </summary>
        private void CreateMessage(UInt32 bitrate, UInt32 t_su_dat, UInt32 t_high, bool tx)
        {
            UInt32 t_low;
            byte[] data = Configuration.MasterTransmitterAddressPointerData.Concat(Configuration.MasterTransmitterData).ToArray();

            CheckSetMasterData();
            // This is the whole bit period in ticks (1e9 / bitrate ns), not a low time; for
            // example, 100 kHz gives 10000 ns.
            t_low = NegativeTester.ConvertNanosecondsToTicks(1000000000UL/bitrate);

            m_neg_master.Clear();
            m_neg_master.Bitrate = bitrate;
            m_neg_master.TimeHigh = t_high;
            m_neg_master.TimeLowBeforeHigh = t_su_dat;
            // This subtraction assumes t_high + t_su_dat fits in the period, which CalculateSteps
            // keeps by choosing t_su_dat below period minus high.
            m_neg_master.TimeLowAfterHigh = t_low - t_high - t_su_dat;

            CurrentCreateProgress = 0.0;
            m_number_created_testcases = 0;

            if (tx)
            {
                ++m_number_created_testcases;
                m_neg_master.SendTransmitter(Configuration.Address, data);
                m_tx_data.ByteArray = data;
                AddMatrixLine(data.Length, true, 0, m_execute_tests);
            }
            else
            {
                ++m_number_created_testcases;
                // With pointer bytes, the read is preceded by a write of those bytes; without
                // them, a plain read of MasterReceiverLength bytes is sent.
                if (Configuration.MasterReceiverAddressPointerData.Count > 0)
                {
                    m_neg_master.SendTransmitterReceiver(Configuration.Address, Configuration.MasterReceiverAddressPointerData, Configuration.MasterReceiverLength);
                    m_tx_data = Configuration.MasterReceiverAddressPointerData;
                    AddMatrixLine(m_tx_data.Count, true, Configuration.MasterReceiverAddressPointerData.Count, m_execute_tests);
                }
                else
                {
                    m_neg_master.SendReceiver(Configuration.Address, Configuration.MasterReceiverLength);
                    AddMatrixLine((int)Configuration.MasterReceiverLength, false, Configuration.MasterReceiverAddressPointerData.Count, m_execute_tests);
                }
            }

            CurrentCreateProgress = 2.0;
            OnTestcaseCreateUpdate(false);
        }


        /// <summary>
        /// High-speed counterpart of CreateMessage. It writes the timings into the high-speed
        /// fields and sends the high-speed variants of the transmit, write-then-read and read
        /// messages.
        /// </summary>
        private void CreateMessageHighSpeed(UInt32 bitrate, UInt32 t_su_dat, UInt32 t_high, bool tx)
        {
            UInt32 t_low;
            byte[] data = Configuration.MasterTransmitterAddressPointerData.Concat(Configuration.MasterTransmitterData).ToArray();

            t_low = NegativeTester.ConvertNanosecondsToTicks(1000000000UL / bitrate);

            m_neg_master.Clear();
            // The master code part runs at the normal bitrate, and only the part after it uses
            // BitrateHighSpeed.
            m_neg_master.Bitrate = 100000; // must be 100000
            m_neg_master.BitrateHighSpeed = bitrate;
            m_neg_master.TimeHighSpeedHigh = t_high;
            m_neg_master.TimeHighSpeedLowBeforeHigh = t_su_dat;
            m_neg_master.TimeHighSpeedLowAfterHigh = t_low - t_high - t_su_dat;

            if (tx)
            {
                m_neg_master.SendTransmitterHighSpeed(Configuration.Address, data);
                m_tx_data.ByteArray = data;
                AddMatrixLine(data.Length, true, 0, m_execute_tests);
            }
            else
            {
                if (Configuration.MasterReceiverAddressPointerData.Count > 0)
                {
                    m_neg_master.SendTransmitterReceiverHighSpeed(Configuration.Address, Configuration.MasterReceiverAddressPointerData, Configuration.MasterReceiverLength);
                    m_tx_data = Configuration.MasterReceiverAddressPointerData;
                    AddMatrixLine(m_tx_data.Count, true, Configuration.MasterReceiverAddressPointerData.Count, m_execute_tests);
                }
                else
                {
                    m_neg_master.SendReceiverHighSpeed(Configuration.Address, Configuration.MasterReceiverLength);
                    AddMatrixLine((int)Configuration.MasterReceiverLength, false, Configuration.MasterReceiverAddressPointerData.Count, m_execute_tests);
                }
            }
        }


        /// <summary>
        /// Lists the timing points for one bitrate and direction, in ticks. The high time steps
        /// from t_high_min up to period minus t_low_min. For each high time, the low time (period
        /// minus high) is split into a part before and a part after the high phase. Points whose
        /// part after the high phase exceeds t_hd_dat_max in nanoseconds are dropped.
        /// </summary>
        private OneStep[] CalculateSteps(bool tx, UInt32 bitrate, UInt32 t_high_min, UInt32 t_low_min, UInt32 t_su_dat_min, UInt32 t_hd_dat_max)
        {
            List<OneStep> ossl = new List<OneStep>();
            OneStep os;
            // As in CreateMessage, this is the full bit period in ticks.
            UInt32 t_low = NegativeTester.ConvertNanosecondsToTicks(1000000000UL / bitrate);
            UInt32 t_su_dat_start;
            UInt32 t_su_dat_stop;
            UInt32 t_su_dat_step;
            UInt32 t_high_min_ticks = NegativeTester.ConvertNanosecondsToTicks(t_high_min);
            // Upper bound for the high time, leaving at least t_low_min of low time; for example,
            // at 100 kHz, 10000 - 4700 = 5300 ns.
            UInt32 t_high_max_ticks = t_low - NegativeTester.ConvertNanosecondsToTicks(t_low_min);
            UInt32 times_step;
            // The high time advances in 100 ns steps up to 1 MHz and in 50 ns steps above, both
            // converted to ticks.
            if (bitrate <= 1000000)
                times_step = NegativeTester.ConvertNanosecondsToTicks(100);
            else
                times_step = NegativeTester.ConvertNanosecondsToTicks(50);

            List<UInt32> times_high = new List<UInt32>();
            // For example, at 100 kHz this gives about 4000, 4100 … 5200 ns before tick rounding,
            // and the upper bound is then appended. The list must not be empty, because Last()
            // throws on an empty list.
            for (UInt32 current_t_high = t_high_min_ticks; current_t_high < t_high_max_ticks; current_t_high += times_step)
                times_high.Add(current_t_high);
            // Appending the bound makes the largest allowed high time always part of the sweep.
            if (times_high.Last() != t_high_max_ticks)
                times_high.Add(t_high_max_ticks);

            foreach (UInt32 current_t_high in times_high)
            {
                // This is the whole low time for this high time, which is split below.
                UInt32 t_low_before = t_low - current_t_high;

                if (tx)
                {
                    // The minimum setup value is rounded up to whole ticks so that it is never
                    // shorter than the limit, and it is at least 1 tick. The stop value leaves 1
                    // tick of low time after the high phase.
                    t_su_dat_start = NegativeTester.ConvertNanosecondsToTicks(t_su_dat_min);
                    if (NegativeTester.ConvertTicksToNanoseconds(t_su_dat_start) < t_su_dat_min)
                        ++t_su_dat_start;
                    if (t_su_dat_start == 0)
                        t_su_dat_start = 1;
                    t_su_dat_stop = t_low_before - 1;
                }
                else
                {
                    // A read sweeps no split. Up to 1 MHz the low time is halved, and at 1.7 MHz
                    // and above, 120 ns or 60 ns are left after the high phase. For example, at
                    // 100 kHz with 4000 ns high, 6000 ns of low time gives 3000 ns on each side.
                    if (bitrate <= 1000000)
                    {
                        t_su_dat_start = t_low_before / 2;
                        t_su_dat_stop = t_su_dat_start;
                    }
                    else if(bitrate <= 1700000)
                    {
                        t_su_dat_start = t_low_before - NegativeTester.ConvertNanosecondsToTicks(120);
                        t_su_dat_stop = t_su_dat_start;
                    }
                    else
                    {
                        t_su_dat_start = t_low_before - NegativeTester.ConvertNanosecondsToTicks(60);
                        t_su_dat_stop = t_su_dat_start;
                    }
                }

                // About ten steps across the range, at least 1 tick. For example, start 10 and
                // stop 139 give a step of 12, so 10, 22 … 130, and then 139 is appended.
                t_su_dat_step = (t_su_dat_stop - t_su_dat_start) / 10;
                if (t_su_dat_step == 0)
                    t_su_dat_step = 1;

                List<UInt32> script_su_dat = new List<uint>();
                for (UInt32 current_t_su_dat = t_su_dat_start; current_t_su_dat <= t_su_dat_stop; current_t_su_dat += t_su_dat_step)
                    script_su_dat.Add(current_t_su_dat);
                if (script_su_dat.Last() != t_su_dat_stop)
                    script_su_dat.Add(t_su_dat_stop);

                foreach (UInt32 current_t_su_dat in script_su_dat)
                {
                    // The low time after the high phase is checked against the hold limit; only
                    // the 1.7 MHz call passes a finite limit of 150 ns.
                    if (NegativeTester.ConvertTicksToNanoseconds(t_low_before - current_t_su_dat) <= t_hd_dat_max)
                    {
                        os = new OneStep();
                        os.TimeHigh = current_t_high;
                        os.TimeSuDat = current_t_su_dat;
                        ossl.Add(os);
                    }
                }
            }

            return ossl.ToArray();
        }


        private OneStep[] CalculateSteps100kHz(bool tx)
        {
            // The arguments are the minimum high time, the minimum low time and the minimum setup
            // time in nanoseconds, with no limit on the time after the high phase.
            return CalculateSteps(tx, 100000, 4000, 4700, 240, UInt32.MaxValue);   // According to specification.
        }


        private OneStep[] CalculateSteps400kHz(bool tx)
        {
            return CalculateSteps(tx, 400000, 600, 1300, 80, UInt32.MaxValue);   // According to specification.
        }


        private OneStep[] CalculateSteps1000kHz(bool tx)
        {
            return CalculateSteps(tx, 1000000, 260, 500, 40, UInt32.MaxValue);   // According to specification.
        }


        private OneStep[] CalculateSteps1700kHz(bool tx)
        {
            // At 1.7 MHz the period is 588 ns after integer division, so the high time runs from
            // 120 to 268 ns and the low time after the high phase may not exceed 150 ns.
            return CalculateSteps(tx, 1700000, 120, 320, 10, 150);
        }


        /// <summary>
        /// Builds and runs each step in order and keeps the last non-success result. A Failed step
        /// lets the sweep continue, while Canceled returns at once.
        /// </summary>
        private Result SendMessages(NegativeTesterExecute execute, NegativeTesterExportResult export, bool tx, UInt32 bitrate, bool high_speed, OneStep[] steps)
        {
            Result r;
            Result result = Result.Success;

            foreach (OneStep os in steps)
            {
                if (!high_speed)
                    CreateMessage(bitrate, os.TimeSuDat, os.TimeHigh, tx);
                else
                    CreateMessageHighSpeed(bitrate, os.TimeSuDat, os.TimeHigh, tx);
                r = ExecuteOneTest(execute, export, bitrate, high_speed, tx);
                if (r != Result.Success)
                    result = r;
                if (r == Result.Canceled)
                    return result;
            }

            return result;
        }


        private Result Send100kHzMessages(NegativeTesterExecute execute, NegativeTesterExportResult export, bool tx)
        {
            return SendMessages(execute, export, tx, 100000, false, CalculateSteps100kHz(tx));
        }


        private Result Send400kHzMessages(NegativeTesterExecute execute, NegativeTesterExportResult export, bool tx)
        {
            return SendMessages(execute, export, tx, 400000, false, CalculateSteps400kHz(tx));
        }


        private Result Send1000kHzMessages(NegativeTesterExecute execute, NegativeTesterExportResult export, bool tx)
        {
            return SendMessages(execute, export, tx, 1000000, false, CalculateSteps1000kHz(tx));
        }


        private Result Send1700kHzMessages(NegativeTesterExecute execute, NegativeTesterExportResult export, bool tx)
        {
            // Only the 1.7 MHz sweep uses the high-speed message builder and the high-speed trace
            // checks.
            return SendMessages(execute, export, tx, 1700000, true, CalculateSteps1700kHz(tx));
        }


        /// <summary>
        /// Writes the headings, the setup tables for both boards, the test configuration, and the
        /// result table header. The header lists 13 columns, which must match the cells written per
        /// row in ExecuteOneTest.
        /// </summary>
        private void ExportConfiguration(NegativeTesterExportResult export)
        {
            String[] header;

            if (export != null)
            {
                export.WriteHeadline(UserDefinedName, 1);
                export.WriteNavigationUrl(new string[] { "Test Results", TestName }, new string[] { "index.html" });
                export.WriteHeadline("Test Type: " + TestName, 2);
                export.WriteHeadline("Setup", 2);

                export.StartConfigTable("Negative Tester");
                export.WriteConfigTableItem("Termination Resistor (SCL/SDA)", string.Format("{0} / {1} Ohm",
                    m_negative_tester.TerminationScl.ToString("#,#"),
                    m_negative_tester.TerminationSda.ToString("#,#")));
                double pull_up_scl_ma;
                double pull_up_sda_ma;
                // The raw current is divided by 10 to display mA; for example, 35 is shown as "3.5
                // mA".
                pull_up_scl_ma = m_negative_tester.PullUpCurrentScl / 10.0;
                pull_up_sda_ma = m_negative_tester.PullUpCurrentSda / 10.0;
                export.WriteConfigTableItem("Termination Current (SCL/SDA)", string.Format("{0} / {1} mA",
                    pull_up_scl_ma.ToString("F1"),
                    pull_up_sda_ma.ToString("F1")));
                export.WriteConfigTableItem("Level Thresholds", string.Format("{0} / {1} %",
                    m_negative_tester.LowLevelThreshold,
                    m_negative_tester.HighLevelThreshold));
                export.EndConfigTable();

                export.StartConfigTable("Tracer");
                pull_up_scl_ma = m_tracer.PullUpCurrentScl / 10.0;
                pull_up_sda_ma = m_tracer.PullUpCurrentSda / 10.0;
                export.WriteConfigTableItem("Termination Resistor (SCL/SDA)", string.Format("{0} / {1} Ohm",
                    m_tracer.TerminationScl.ToString("#,#"),
                    m_tracer.TerminationSda.ToString("#,#")));
                export.WriteConfigTableItem("Termination Current (SCL/SDA)", string.Format("{0} / {1} mA",
                    pull_up_scl_ma.ToString("F1"),
                    pull_up_sda_ma.ToString("F1")));
                export.WriteConfigTableItem("Level Thresholds", string.Format("{0} / {1} %",
                    m_tracer.LowLevelThreshold,
                    m_tracer.HighLevelThreshold));
                export.EndConfigTable();

                export.StartConfigTable("Test Configuration");
                export.WriteConfigTableItem("I2C Address (Tested Slave)", Configuration.Address.ToString());
                if (Configuration.IgnoreStretching)
                    export.WriteConfigTableItem("Ignore Stretching", "Enabled");
                // This row is written when EndArbLost is false.
                if (Configuration.EndArbLost == false)
                    export.WriteConfigTableItem("Ignore Arbitration lost", "Enabled");
                export.WriteConfigTableItem("NACK Behaviour", string.Format("{0}", 
                    ((brabevex.I2cApi.DotNet.NegativeTester.ENackBehaviour)Configuration.NackBehaviour).ToString()));
                export.EndConfigTable();

                export.WriteHeadline("Results", 2);
                header = new string[] { "Direction", "Clock (Hz)", "Real average Bitrate (Hz)", "t_LOW (ns)", "t_HIGH (ns)", "t_HD;DAT (ns)", "t_SU;DAT (ns)", "Input Pattern (SVG)", "VHDL Stimuli (VHD)", "Trace Data (HTML)", "ADC Data (SVG)", "Trace/ADC Data (I2CL)", "Result" };
                export.StartResultTable(header);
            }
        }


        /// <summary>
        /// Sets the default report name and enables 100 and 400 kHz; the 1000 and 1700 kHz flags
        /// keep their default false value.
        /// </summary>
        override protected void Init()
        {
            ReportFileName = "master_timing";

            Enable100Khz = true;
            Enable400Khz = true;

            m_config_arbitration_available = true;
            base.Init();
        }
    }
}

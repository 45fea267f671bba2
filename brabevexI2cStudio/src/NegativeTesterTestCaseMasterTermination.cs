/*
 * Sweeps the I2C master's bus termination over a range of indexes into a list of available
 * termination values, and issues a master transmit, a master receive, or both at each index.
 * CreateExecute walks the range from start to stop, loads the messages for each step into the
 * shared m_neg_master and calls ExecuteOneTest. ExecuteOneTest sets the negative tester's
 * termination, runs the pattern, checks the tracer's parsed messages with CheckTraceData or
 * CheckTraceDataCombined and writes one HTML report row. Termination values arrive through
 * NegativeTesterHwInfo or TerminationValues, and the StartTermIdx and StopTermIdx setters clamp
 * the indexes against that list. When tests really run, both boards' termination settings are
 * saved first and restored in a finally block, even if the run throws.
 */
using System;
using System.Linq;
using System.IO;
using brabevex.I2cApi.DotNet;
using System.ComponentModel;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// The test case is configured by a pair of indexes into m_available_termination. The
    /// hardware-bound constructor validates and keeps both boards. The parameterless constructor
    /// leaves them null, and that instance is used only to edit configuration.
    /// </summary>
    class NegativeTesterTestCaseMasterTermination : NegativeTesterTestCase
    {
        /// <summary>
        /// Inclusive start index of the sweep. The property setter clamps it, but the ConfigStorage
        /// setter, Clone and the factory methods write the field directly.
        /// </summary>
        private int m_start_term_idx;
        /// <summary>
        /// Inclusive stop index of the sweep. Nothing forces it to be at least the start index; if
        /// it is smaller, the sweep loop runs zero times and NumberOfTests gets a count of zero or
        /// less.
        /// </summary>
        private int m_stop_term_idx;
        /// <summary>
        /// Termination values shown with an "Ohm" unit by GetTerminationString. Init creates a
        /// one-entry array, which lets NegativeTesterHwInfo replace it with the hardware's list.
        /// </summary>
        private uint[] m_available_termination;
        /// <summary>
        /// Board that drives the bus patterns. It is null for edit-only instances, so executing
        /// code dereferences it only when execute_tests is true.
        /// </summary>
        private readonly Board m_negative_tester;
        /// <summary>
        /// Board that captures and parses bus traffic; it is null for edit-only instances, like the
        /// negative tester.
        /// </summary>
        private readonly Board m_tracer;


        /// <summary>
        ///  Construtor for normal use.
        /// </summary>
        /// <param name="negative_tester">Negative tester object</param>
        /// <param name="tracer">Tracer object</param>
        public NegativeTesterTestCaseMasterTermination (Board negative_tester, Board tracer)
        {
            // Capabilities are checked before each board is stored, so a wrong board throws
            // ArgumentException and the constructor never finishes.
            if(!negative_tester.HardwareInfoOfOpenBoard.NegativeTester)
            {
                throw new ArgumentException("The I2C interface is not a negative tester.");
            }
            m_negative_tester = negative_tester;

            if(!tracer.HardwareInfoOfOpenBoard.Tracer)
            {
                throw new ArgumentException("This I2C interface has no tracer support.");
            }
            m_tracer = tracer;

            new NegativeTesterMaster();

            // Init resets the indexes, the report file name and the termination list; it does not
            // touch the boards assigned above.
            Init();
        }


        /// <summary>
        ///  Construtor for extended edit use only.
        /// </summary>
        public NegativeTesterTestCaseMasterTermination()
        {
            m_negative_tester = null;
            m_tracer = null;

            Init();
        }

        /// <summary>
        /// Master settings such as address, clocks, payloads and the enable flags. They drive
        /// NumberOfTests, CreateExecute and ExecuteOneTest. Clone calls Configuration.Clone(), so
        /// this must be set before cloning.
        /// </summary>
        public override NegativeTesterValues Configuration { get; set; }

        /// <summary>
        /// Gets the test name.
        /// </summary>
        public override string TestName
        {
            get { return "Master Termination"; }
        }

        public override string GetParameterText()
        {
            // An index outside the list gives an empty string after the label, e.g. "Start: 4.70
            // kOhm\r\nStop: " when the stop index is out of range.
            return "Start: " + GetTerminationString(m_start_term_idx) + "\r\n" +
                "Stop: " + GetTerminationString(m_stop_term_idx);
        }

        public override NegativeTesterTestCase ConfigMinValue
        {
            get
            {
                // The object initializer runs after the constructor's Init, so these zeros are the
                // final index values.
                return new NegativeTesterTestCaseMasterTermination()
                {
                    m_start_term_idx = 0,
                    m_stop_term_idx = 0,
                };
            }
        }

        public override NegativeTesterTestCase ConfigMaxValue
        {
            get
            {
                // The maximum indexes come from this instance's list length, e.g. 4 values give 3
                // and 3. The new object keeps the one-entry list that Init gave it.
                return new NegativeTesterTestCaseMasterTermination()
                {
                    m_start_term_idx = m_available_termination.Length - 1,
                    m_stop_term_idx = m_available_termination.Length - 1,
                };
            }
        }
        /// <summary>
        /// Write-only property, hidden from the property grid and from designer serialization.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override HardwareInfo NegativeTesterHwInfo
        {
            set
            {
                // Nothing is copied when the hardware info or its Termination array is null.
                if (value != null && value.Termination != null)
                {
                    if (value != null)
                    {
                        int last_index = value.Termination.Length - 1;
                        // The list is replaced only while it has at most one entry, so once a real
                        // list has been loaded, later hardware info does not overwrite it. An
                        // empty hardware list gives last_index -1 and changes nothing.
                        if (last_index >= 0 && m_available_termination.Length <= 1)
                        {
                            // The values are copied into a new array, so later changes to the
                            // hardware info's array do not affect this list.
                            m_available_termination = new uint[last_index + 1];
                            for (int i = 0; i <= last_index; ++i)
                            {
                                m_available_termination[i] = value.Termination[i];
                            }
                        }
                    }
                }
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string UserDefinedName { get; set; }
        /// <summary>
        /// The setter clamps to 0..last_index. With 3 values, 7 becomes 2 and -1 becomes 0. The
        /// upper clamp runs second, so an empty list would give -1.
        /// </summary>
        public int StartTermIdx
        {
            get
            {
                return m_start_term_idx;
            }
            set
            {
                m_start_term_idx = value;
                int last_index = m_available_termination.Length - 1;
                if (m_start_term_idx < 0)
                {
                    m_start_term_idx = 0;
                }
                if (m_start_term_idx > last_index)
                {
                    m_start_term_idx = last_index;
                }
            }
        }
        /// <summary>
        /// Clamped the same way as StartTermIdx. The setter does not compare the value with the
        /// start index.
        /// </summary>
        public int StopTermIdx
        {
            get
            {
                return m_stop_term_idx;
            }
            set
            {
                m_stop_term_idx = value;
                int last_index = m_available_termination.Length - 1;
                if (m_stop_term_idx < 0)
                {
                    m_stop_term_idx = 0;
                }
                if (m_stop_term_idx > last_index)
                {
                    m_stop_term_idx = last_index;
                }
            }
        }

        /// <summary>
        /// The getter returns the array itself, not a copy. The setter replaces it without
        /// re-clamping the current indexes.
        /// </summary>
        public uint[] TerminationValues
        {
            get { return m_available_termination; }
            set { m_available_termination = value; }
        }
        /// <summary>
        /// Hidden from the designer. It persists the two indexes under the keys "start" and "stop"
        /// on top of the base storage.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ConfigurationStorage ConfigStorage
        {
            get
            {
                ConfigurationStorage storage = base.ConfigStorage;

                // The values are read through the property getters, which return the raw fields.
                storage.Values["start"] = StartTermIdx;
                storage.Values["stop"] = StopTermIdx;
                return storage;
            }
            set
            {
                base.ConfigStorage = value;

                // The fields are written directly, without the setters' clamping. Missing keys
                // default to 0 for start and 1 for stop.
                m_start_term_idx = value.GetValueWithDefault<int>("start", 0);
                m_stop_term_idx = value.GetValueWithDefault<int>("stop", 1);
            }
        }
        /// <summary>
        /// Copies this test case into dst when one is given; casting a dst of another test case
        /// type throws InvalidCastException. Otherwise a new edit-only instance is created.
        /// </summary>
        public override object Clone(NegativeTesterTestCase dst)
        {
            NegativeTesterTestCaseMasterTermination config = null;

            // Create new configuration object or take the provided one.
            if (dst != null)
            {
                config = (NegativeTesterTestCaseMasterTermination)dst;
            }
            else
            {
                config = new NegativeTesterTestCaseMasterTermination();
            }

            // The base copies its own state first, then this class adds the indexes, a cloned
            // Configuration and its own copy of the termination list.
            config = (NegativeTesterTestCaseMasterTermination)base.Clone(config);
            config.m_start_term_idx = m_start_term_idx;
            config.m_stop_term_idx = m_stop_term_idx;
            config.Configuration = (NegativeTesterValues)Configuration.Clone();

            // The one-entry array stays only when the source list is empty. Otherwise the elements
            // are copied into a fresh array, so clone and source never share it.
            config.m_available_termination = new uint[1];
            int max = m_available_termination.Length - 1;
            if (max >= 0)
            {
                config.m_available_termination = new uint[max + 1];
                for (int i = 0; i <= max; ++i)
                {
                    config.m_available_termination[i] = m_available_termination[i];
                }
            }

            return config;
        }

        // Returns the number of tests.
        public override int NumberOfTests
        {
            // The count is the number of indexes times the number of enabled directions. For start
            // 1 and stop 3: 6 with both transmit and receive enabled, 3 with one of them, and 0
            // with neither.
            get
            {
                int number = m_stop_term_idx - m_start_term_idx + 1;

                if (Configuration.MasterTransmitterEnabled)
                {
                    if (Configuration.MasterReceiverEnabled)
                    {
                        return number * 2;
                    }
                    else
                    {
                        return number;
                    }
                }
                else
                {
                    if (Configuration.MasterReceiverEnabled)
                    {
                        return number;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
        }

        public override string ReportFileName { get; set; }

        /// <summary>
        /// Creates a new negative tester test case.
        /// </summary>
        /// <param name="negative_tester">Negative tester object</param>
        /// <param name="tracer">Tracer object</param>
        /// <returns>Returns the created negative tester test case.</returns>
        public override NegativeTesterTestCase CreateTestCase(Board negative_tester, Board tracer)
        {
            // The constructor validates the boards. This test case's settings are then copied into
            // the new instance by passing it as the clone destination.
            NegativeTesterTestCaseMasterTermination testcase = new NegativeTesterTestCaseMasterTermination(negative_tester, tracer);

            this.Clone(testcase);
            return testcase;
        }

        /// <summary>
        /// Creates a new negative tester test case for extended edit purpose.
        /// </summary>
        /// <returns>Returns the created negative tester test case.</returns>
        public override NegativeTesterTestCase CreateTestCase()
        {
            // The edit-only copy gets the termination list and the full range 0..max, not this
            // instance's selected range, and its Configuration is not copied. An empty source list
            // leaves a one-entry list and stop index 0.
            NegativeTesterTestCaseMasterTermination testcase = new NegativeTesterTestCaseMasterTermination();

            testcase.m_available_termination = new uint[1];
            testcase.m_start_term_idx = 0;
            testcase.m_stop_term_idx = 0;
            int max = m_available_termination.Length - 1;
            if (max >= 0)
            {
                testcase.m_stop_term_idx = max;
                testcase.m_available_termination = new uint[max + 1];
                for (int i = 0; i <= max; ++i)
                {
                    testcase.m_available_termination[i] = m_available_termination[i];
                }
            }

            return testcase;
        }

        /// <summary>
        /// Creates a new test scenario for a negative tester and executes it.
        /// </summary>
        /// <returns>The test result.</returns>
        public override NegativeTesterTestCase.Result CreateExecute(bool execute_tests)
        {
            // The result stays Success unless a test reports otherwise; the last non-success
            // result from ExecuteOneTest is the one returned.
            NegativeTesterTestCase.Result result = NegativeTesterTestCase.Result.Success;
            NegativeTesterTestCase.Result tmp_result = NegativeTesterTestCase.Result.Success;
            NegativeTesterExportResult export_result = null;
            uint tmp_tracer_term_scl = 0;
            uint tmp_tracer_term_sda = 0;
            uint tmp_negtester_term_scl = 0;
            uint tmp_negtester_term_sda = 0;

            CheckSetMasterData();

            m_execute_tests = execute_tests;

            // Only a real run saves the board settings and opens a report. In preview mode
            // export_result stays null, so ExportConfiguration writes nothing and no restore
            // happens.
            if (execute_tests == true)
            {
                // Backup current boards settings.
                tmp_tracer_term_scl = m_tracer.TerminationScl;
                tmp_tracer_term_sda = m_tracer.TerminationSda;
                tmp_negtester_term_scl = m_negative_tester.TerminationScl;
                tmp_negtester_term_sda = m_negative_tester.TerminationSda;

                // The report goes to ReportDirectory/ReportFileName.html, e.g.
                // master_termination.html with the default name from Init.
                export_result = new NegativeTesterExportResult(Path.Combine(Configuration.ReportDirectory, ReportFileName + ".html"));
            }

            try
            {
                // Write defines to export file.
                ExportConfiguration(export_result);

                byte[] tx_data;

                // The execute object is disposed when this block ends, before the footer is
                // written below.
                using (NegativeTesterExecute negative_tester = new NegativeTesterExecute())
                {
                    negative_tester.NegativeTester = m_negative_tester;
                    negative_tester.Tracer = m_tracer;

                    // A fresh master per run. ExecuteOneTest reads this shared field through
                    // GetMessages, so it must be filled before each call.
                    m_neg_master = new NegativeTesterMaster();

                    InitiateMaster();
                    // The transmit payload is the address pointer followed by the data, e.g.
                    // pointer {0x10} and data {0xAA, 0xBB} give {0x10, 0xAA, 0xBB}.
                    tx_data = Configuration.MasterTransmitterAddressPointerData.Concat(Configuration.MasterTransmitterData).ToArray();

                    CurrentCreateProgress = 0;
                    m_number_created_testcases = 0;

                    // Both ends of the range are included, so start 2 and stop 4 visit three
                    // indexes.
                    for (int ti = m_start_term_idx; ti <= m_stop_term_idx; ++ti)
                    {
                        ++m_number_created_testcases;

                        this.SetMessageProgressValue(ti, m_start_term_idx, m_stop_term_idx, 1);

                        if (Configuration.MasterTransmitterEnabled)
                        {
                            // Clearing first means the pattern for this step holds only this
                            // direction's message.
                            m_neg_master.Clear();
                            if (Configuration.HighSpeedEnabled == false)
                            {
                                m_neg_master.SendTransmitter(Configuration.Address, tx_data);
                            }
                            else
                            {
                                m_neg_master.SendTransmitterHighSpeed(Configuration.Address, tx_data);
                            }

                            // In preview mode ExecuteOneTest returns Success at once, so only the
                            // messages and matrix lines are built.
                            tmp_result = ExecuteOneTest(
                                negative_tester,
                                export_result,
                                ti,
                                true);

                            m_tx_data.ByteArray = tx_data;
                            // A false return from AddMatrixLine ends the whole sweep, not just
                            // this index.
                            if (AddMatrixLine(m_tx_data.Count, true, 0, m_execute_tests) == false)
                            {
                                break;
                            }

                            if (tmp_result != NegativeTesterTestCase.Result.Success)
                            {
                                result = tmp_result;
                            }

                            // Cancellation during the transmit test stops the sweep before the
                            // receive test at the same index.
                            if (tmp_result == NegativeTesterTestCase.Result.Canceled)
                            {
                                break;
                            }
                        }

                        if (Configuration.MasterReceiverEnabled)
                        {
                            m_neg_master.Clear();
                            if (Configuration.HighSpeedEnabled == false)
                            {
                                // Without an address pointer the master does a plain read; with
                                // one it writes the pointer and then reads MasterReceiverLength
                                // bytes.
                                if (Configuration.MasterReceiverAddressPointerData.Count == 0)
                                {
                                    m_neg_master.SendReceiver(Configuration.Address, Configuration.MasterReceiverLength);
                                }
                                else
                                {
                                    m_neg_master.SendTransmitterReceiver(Configuration.Address, Configuration.MasterReceiverAddressPointerData, Configuration.MasterReceiverLength);
                                }
                            }
                            else
                            {
                                if (Configuration.MasterReceiverAddressPointerData.Count == 0)
                                {
                                    m_neg_master.SendReceiverHighSpeed(Configuration.Address, Configuration.MasterReceiverLength);
                                }
                                else
                                {
                                    m_neg_master.SendTransmitterReceiverHighSpeed(Configuration.Address, Configuration.MasterReceiverAddressPointerData, Configuration.MasterReceiverLength);
                                }
                            }

                            // tmp_result still holds the last ExecuteOneTest result, so a
                            // cancelled transmit test, or a cancelled receive test from an earlier
                            // index when transmitting is off, stops the sweep here. Short-circuit
                            // evaluation skips AddMatrixLine in that case.
                            if (tmp_result == NegativeTesterTestCase.Result.Canceled || AddMatrixLine((int)Configuration.MasterReceiverLength, false, Configuration.MasterReceiverAddressPointerData.Count, m_execute_tests) == false)
                            {
                                break;
                            }

                            tmp_result = ExecuteOneTest(
                                negative_tester,
                                export_result,
                                ti,
                                false);

                            if (tmp_result != NegativeTesterTestCase.Result.Success)
                            {
                                result = tmp_result;
                            }
                        }

                        // When only building a preview without CreateAllMessages, building stops
                        // after 100 indexes, even if the range is longer.
                        if (execute_tests == false && CreateAllMessages == false)
                        {
                            if (m_number_created_testcases == 100)
                            {
                                // Show only this range at test configuration window.
                                break;
                            }
                        }
                    }

                    CurrentCreateProgress = 2;
                    this.OnTestcaseCreateUpdate(execute_tests);
                }

                // The footer and the table end are written only when the loop finished without an
                // exception. Close in the finally block runs either way.
                if (export_result != null)
                {
                    export_result.StartRow();
                    export_result.WriteFooter("Low bitrates (>10% difference) are marked in orange (except for high-speed mode).");
                    export_result.EndRow();

                    export_result.EndResultTable();
                }
            }
            finally
            {
                // The report file is closed before the boards are restored, so the file is
                // released even if a restore throws.
                if (export_result != null)
                {
                    export_result.Close();
                }

                // Each board is restored in its own try with an empty catch. A failure on the
                // tracer does not skip the negative tester, and neither replaces an exception
                // already propagating.
                try
                {
                    if (execute_tests == true)
                    {
                        m_tracer.TerminationScl = tmp_tracer_term_scl;
                        m_tracer.TerminationSda = tmp_tracer_term_sda;
                    }
                }
                catch { }

                try
                {
                    if (execute_tests == true)
                    {
                        m_negative_tester.TerminationScl = tmp_negtester_term_scl;
                        m_negative_tester.TerminationSda = tmp_negtester_term_sda;
                    }
                }
                catch { }
            }

            return result;
        }

        /// <summary>
        /// Out-of-range indexes give an empty string. Values of 1000 or more show in kOhm with two
        /// decimals in the current culture, e.g. 4700 gives "4.70 kOhm" and 330 gives "330 Ohm".
        /// </summary>
        public string GetTerminationString(int index)
        {
            string text = "";
            int max = this.TerminationValues.Length - 1;

            if (index >= 0 && index <= max)
            {
                if (TerminationValues[index] >= 1000)
                {
                    text = ((decimal)this.TerminationValues[index] / 1000).ToString("0.00") + " kOhm";
                }
                else
                {
                    text = this.TerminationValues[index].ToString() + " Ohm";
                }
            }

            return text;
        }

        /// <summary>
        /// The name is keyed by the termination value, not the index, e.g.
        /// "master_termination_in_tx_4700.svgz". The same scheme is used by the four helpers below.
        /// </summary>
        private string GetTesterInFileName(uint termination, bool tx)
        {
            if (tx == true)
            {
                return String.Format("{0}_in_tx_{1}.svgz", this.ReportFileName, termination);
            }
            else
            {
                return String.Format("{0}_in_rx_{1}.svgz", this.ReportFileName, termination);
            }
        }

        private string GetVhdFileName(uint termination, bool tx)
        {
            if (tx == true)
            {
                return String.Format("{0}_vhdl_tx_{1}.vhd", this.ReportFileName, termination);
            }
            else
            {
                return String.Format("{0}_vhdl_rx_{1}.vhd", this.ReportFileName, termination);
            }
        }

        private string GetAdcOutFileName(uint termination, bool tx)
        {
            if (tx == true)
            {
                return String.Format("{0}_adc_tx_{1}.svgz", this.ReportFileName, termination);
            }
            else
            {
                return String.Format("{0}_adc_rx_{1}.svgz", this.ReportFileName, termination);
            }
        }

        private string GetTracerOutFileName(uint termination, bool tx)
        {
            if (tx == true)
            {
                return String.Format("{0}_tracer_tx_{1}.html", this.ReportFileName, termination);
            }
            else
            {
                return String.Format("{0}_tracer_rx_{1}.html", this.ReportFileName, termination);
            }
        }

        private string GetI2clOutFileName(uint termination, bool tx)
        {
            if (tx == true)
            {
                return String.Format("{0}_tracer_adc_tx_{1}.i2cl", this.ReportFileName, termination);
            }
            else
            {
                return String.Format("{0}_tracer_adc_rx_{1}.i2cl", this.ReportFileName, termination);
            }
        }

        /// <summary>
        /// Checks the first message of a high-speed transfer. It must have a START, an address
        /// status of not available, an address marked missing, TX direction, HIGH_SPEED speed, no
        /// STOP and no data. It returns the first failed check as text, or null if all pass.
        /// </summary>
        private string CheckHighSpeedToken(ParsedTraceDataBase parsed_msg)
        {
            ParsedTraceDataError error = parsed_msg as ParsedTraceDataError;

            if (error != null)
            {
                return String.Format("Error: {0}", error.error_type);
            }

            // Any message that is not a ParsedTraceDataError is assumed to be ParsedTraceData;
            // otherwise data would be null here.
            ParsedTraceData data = parsed_msg as ParsedTraceData;

            if (data.start_cond == false)
            {
                return "START condition missing";
            }
            if (data.i2c_address_status != ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NOT_AVAILABLE)
            {
                return String.Format("I2C Address: {0}", data.i2c_address_status);
            }
            if (data.i2c_address_complete != ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_MISSING)
            {
                return String.Format("I2C Address: {0}", data.i2c_address_complete);
            }
            if (data.data_direction != ParsedTraceData.DataDirection.DIRECTION_TX)
            {
                return String.Format("Direction: {0}", data.data_direction);
            }
            if (data.speed != ParsedTraceData.BusSpeed.HIGH_SPEED)
            {
                return "High-speed master code missing";
            }
            if (data.stop_cond == true)
            {
                return "STOP condition found";
            }
            if (data.data.Count > 0)
            {
                return "Data found";
            }

            return null;
        }

        /// <summary>
        /// Validates a single transfer and returns the first failure text, or null. One message is
        /// expected, or two in high-speed mode, where the first is checked by CheckHighSpeedToken.
        /// </summary>
        private string CheckTraceData(ParsedTracerMessageList parsed_msgs, I2cAddress i2c_address, bool i2c_high_speed, byte[] addr_pnt, byte[] data)
        {

            ParsedTraceDataError error;
            ParsedTraceData parsed_msg;

            // Expected bytes are the address pointer followed by the data, compared against the
            // whole payload of the parsed transfer.
            byte[] expected_data = addr_pnt.Concat(data).ToArray();

            if (i2c_high_speed == false)
            {
                // Single message.
                if (parsed_msgs.Count != 1)
                {
                    return String.Format("Number of I2C messages: {0}", parsed_msgs.Count);
                }

                error = parsed_msgs[0] as ParsedTraceDataError;
                if (error != null)
                {
                    return String.Format("Error: {0}", error.error_type);
                }
                
                parsed_msg = (ParsedTraceData)(parsed_msgs[0]);
            }
            else
            {
                // High-speed message has to be combined
                if (parsed_msgs.Count != 2)
                {
                    return String.Format("Number of I2C messages: {0}", parsed_msgs.Count);
                }

                string check_msg = this.CheckHighSpeedToken(parsed_msgs[0]);
                if (check_msg != null)
                {
                    return check_msg;
                }

                error = parsed_msgs[1] as ParsedTraceDataError;
                if (error != null)
                {
                    return String.Format("Error: {0}", error.error_type);
                }
                
                parsed_msg = (ParsedTraceData)(parsed_msgs[1]);
            }

            // Checks run in a fixed order: START, address OK and complete, matching address, no
            // NACK, STOP present, then the data.
            if (parsed_msg.start_cond == false)
            {
                return "START condition missing";
            }
            if (parsed_msg.i2c_address_status != ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_OK)
            {
                return String.Format("I2C Address: {0}", parsed_msg.i2c_address_status);
            }
            if (parsed_msg.i2c_address_complete != ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_COMPLETE)
            {
                return String.Format("I2C Address: {0}", parsed_msg.i2c_address_complete);
            }
            if (parsed_msg.i2c_address != i2c_address)
            {
                return "Wrong I2C address";
            }
            if (parsed_msg.nack_pos.Count != 0)
            {
                // Only the first NACK position is reported.
                return String.Format("Data NACK at position: {0}", parsed_msg.nack_pos[0]);
            }
            if (parsed_msg.stop_cond == false)
            {
                return "STOP condition missing";
            }
            // An empty expectation skips the comparison. A receive test with the data check
            // disabled and no pointer passes both arrays empty, so any received bytes are
            // accepted.
            if (expected_data.Length > 0 && Enumerable.SequenceEqual(parsed_msg.data, expected_data) == false)
            {
                return "Data is not equal";
            }

            return null;
        }

        /// <summary>
        /// Validates a write-then-read transfer: two messages, or three in high-speed mode with the
        /// first checked by CheckHighSpeedToken. The write part must end without STOP and carry
        /// exactly tx_data. The read part must end with STOP and match rx_data when rx_data is not
        /// empty.
        /// </summary>
        private string CheckTraceDataCombined(ParsedTracerMessageList parsed_msgs, I2cAddress i2c_address, bool i2c_high_speed, byte[] tx_data, byte[] rx_data)
        {
            ParsedTraceDataError error;
            ParsedTraceData parsed_msg;

            if (i2c_high_speed == false)
            {
                // Single message plus data.
                if (parsed_msgs.Count != 2)
                {
                    return String.Format("Number of I2C messages: {0}", parsed_msgs.Count);
                }

                error = parsed_msgs[0] as ParsedTraceDataError;
                if (error != null)
                {
                    return String.Format("Error: {0}", error.error_type);
                }
                
                parsed_msg = (ParsedTraceData)(parsed_msgs[0]);
            }
            else
            {
                // High-speed message has to be combined
                if (parsed_msgs.Count != 3)
                {
                    return String.Format("Number of I2C messages: {0}", parsed_msgs.Count);
                }

                string check_msg = this.CheckHighSpeedToken(parsed_msgs[0]);
                if (check_msg != null)
                {
                    return check_msg;
                }

                error = parsed_msgs[1] as ParsedTraceDataError;
                if (error != null)
                {
                    return String.Format("Error: {0}", error.error_type);
                }

                parsed_msg = (ParsedTraceData)(parsed_msgs[1]);
            }

            if (parsed_msg.start_cond == false)
            {
                return "START condition missing";
            }
            if (parsed_msg.i2c_address_status != ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_OK)
            {
                return String.Format("I2C Address: {0}", parsed_msg.i2c_address_status);
            }
            if (parsed_msg.i2c_address_complete != ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_COMPLETE)
            {
                return String.Format("I2C Address: {0}", parsed_msg.i2c_address_complete);
            }
            if (parsed_msg.i2c_address != i2c_address)
            {
                return "Wrong I2C address";
            }
            if (parsed_msg.nack_pos.Count != 0)
            {
                return String.Format("Data NACK at position: {0}", parsed_msg.nack_pos[0]);
            }
            // A STOP after the write part fails the test, because the read must follow that write
            // part in the same transfer.
            if (parsed_msg.stop_cond == true)
            {
                return "STOP condition available";
            }
            // The write payload is compared even when tx_data is empty. For a 10-bit read without
            // a pointer, the first part must then carry no data.
            if (Enumerable.SequenceEqual(parsed_msg.data, tx_data) == false)
            {
                return "Transmitted data is not equal";
            }

            // The read part is the message right after the write part, at index 1 or 2 depending
            // on high-speed mode.
            if (i2c_high_speed == false)
            {
                error = parsed_msgs[1] as ParsedTraceDataError;
                if (error != null)
                {
                    return String.Format("Error: {0}", error.error_type);
                }

                parsed_msg = (ParsedTraceData)(parsed_msgs[1]);
            }
            else
            {
                error = parsed_msgs[2] as ParsedTraceDataError;
                if (error != null)
                {
                    return String.Format("Error: {0}", error.error_type);
                }

                parsed_msg = (ParsedTraceData)(parsed_msgs[2]);
            }

            if (parsed_msg.start_cond == false)
            {
                return "START condition missing";
            }
            if (parsed_msg.i2c_address_status != ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_OK)
            {
                return String.Format("I2C Address: {0}", parsed_msg.i2c_address_status);
            }
            if (parsed_msg.i2c_address_complete != ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_COMPLETE)
            {
                return String.Format("I2C Address: {0}", parsed_msg.i2c_address_complete);
            }
            if (parsed_msg.i2c_address != i2c_address)
            {
                return "Wrong I2C address";
            }
            if (parsed_msg.nack_pos.Count != 0)
            {
                return String.Format("Data NACK at position: {0}", parsed_msg.nack_pos[0]);
            }
            if (parsed_msg.stop_cond == false)
            {
                return "STOP condition missing";
            }
            // As in CheckTraceData, an empty expectation accepts any received bytes.
            if (rx_data.Length > 0 && Enumerable.SequenceEqual(parsed_msg.data, rx_data) == false)
            {
                return "Received data does not match expected data";
            }

            return null;
        }


        /// <summary>
        /// Sets both tracer lines to the largest value in the tracer's hardware list, e.g. {0,
        /// 1000, 4700} gives 4700. An empty list gives 0.
        /// </summary>
        private void DisableTracerTermination()
        {
            uint hw_termination = 0;
            // Disable used termination resistor of tracer (else the sending data will be found as address phase of next tracer message).
            foreach (var termination in this.m_tracer.HardwareInfoOfOpenBoard.Termination)
            {
                if (termination > hw_termination)
                {
                    hw_termination = termination;
                }
            }
            m_tracer.TerminationScl = hw_termination;
            m_tracer.TerminationSda = hw_termination;
        }


        /// <summary>
        /// Executes a negative tester test scenario for one special master termination.
        /// </summary>
        /// <param name="execute">Provides the negative tester execute object.</param>
        /// <param name="export">Provides the negative tester export object.</param>
        /// <param name="term_idx">Provides the index of the master termination (-1 to configure nothing).</param>
        /// <param name="tx">True for the transmitter test; otherwise the receiver test.</param>
        /// <returns>The test result.</returns>
        public NegativeTesterTestCase.Result ExecuteOneTest(
            NegativeTesterExecute execute, NegativeTesterExportResult export,
            int term_idx,
            bool tx)
        {
            Board.I2cBusStates bus_state;
            uint termination;
            uint clock;
            string msg_result;

            NegativeTesterTestCase.Result result = NegativeTesterTestCase.Result.Success;

            // In preview mode nothing is set on the hardware and nothing is written, which matters
            // because export is null then.
            if (m_execute_tests == false)
            {
                return NegativeTesterTestCase.Result.Success;
            }

            // The value comes from the negative tester's hardware list, not from
            // m_available_termination. An index outside that list gives 0.
            if (term_idx >= 0 && term_idx < m_negative_tester.HardwareInfoOfOpenBoard.Termination.Length)
            {
                termination = m_negative_tester.HardwareInfoOfOpenBoard.Termination[term_idx];
            }
            else
            {
                termination = 0;
            }

            // Set execution data.
            execute.TestName = TestName;
            // The sub-test name always uses "Ohm" with the raw value, e.g. "Termination: 4700
            // Ohm".
            execute.SubTestName = String.Format("Termination: {0} Ohm", termination);
            execute.ReportFileName = ReportFileName + ".html";
            execute.NegativeTesterInFileName = Path.Combine(Configuration.ReportDirectory, GetTesterInFileName(termination, tx));
            execute.VhdFileName = Path.Combine(Configuration.ReportDirectory, GetVhdFileName(termination, tx));
            execute.TraceDataFileName = Path.Combine(Configuration.ReportDirectory, GetTracerOutFileName(termination, tx));
            execute.AdcDataFileName = Path.Combine(Configuration.ReportDirectory, GetAdcOutFileName(termination, tx));
            execute.I2clFileName = Path.Combine(Configuration.ReportDirectory, GetI2clOutFileName(termination, tx));

            execute.CurrentTestcase = this;

            // The tracer's termination is set before the negative tester's, and both are set
            // before the pattern runs. CreateExecute restores both afterwards.
            DisableTracerTermination();

            m_negative_tester.TerminationScl = termination;
            m_negative_tester.TerminationSda = termination;

            if (Configuration.HighSpeedEnabled == false)
            {
                clock = Configuration.Clock;
            }
            else
            {
                // High-speed runs use the larger clock, e.g. 400000 and 3400000 give 3400000.
                clock = Math.Max(Configuration.Clock, Configuration.ClockHighSpeed);
            }

            execute.Reset();
            // Runs the messages CreateExecute put into m_neg_master for this step; Export then
            // writes the report files named above.
            execute.Execute(this.m_neg_master.GetMessages(), clock);
            execute.Export();

            // get new capture and retrieve status
            bus_state = m_tracer.I2cBusState;

            ArrayListByte rx_check_data = new ArrayListByte();
            if (this.EnableDataCheckReceivedData == true)
            {
                // Expected receive data is used only when the data check is enabled. Otherwise the
                // list stays empty and the receive data is not compared.
                rx_check_data = (ArrayListByte)Configuration.ExpectedMasterReceiverData.Clone();
            }

            // analyse results and assign test case result
            if (tx)
            {
                msg_result = CheckTraceData(
                    execute.ParsedTraceMessages, Configuration.Address, Configuration.HighSpeedEnabled,
                    Configuration.MasterTransmitterAddressPointerData.ByteArray,
                    Configuration.MasterTransmitterData.ByteArray);
            }
            else
            {
                // A plain read is checked as one transfer. A read with an address pointer, or any
                // read from a 10-bit address, is checked as a write part followed by a read part.
                if (Configuration.MasterReceiverAddressPointerData.Count == 0 && Configuration.Address.IsTenBitAddress == false)
                {
                    msg_result = CheckTraceData(
                        execute.ParsedTraceMessages, Configuration.Address, Configuration.HighSpeedEnabled,
                        Configuration.MasterReceiverAddressPointerData.ByteArray,
                        rx_check_data.Take((int)Configuration.MasterReceiverLength).ToArray());
                }
                else
                {
                    msg_result = CheckTraceDataCombined(
                        execute.ParsedTraceMessages, Configuration.Address, Configuration.HighSpeedEnabled,
                        Configuration.MasterReceiverAddressPointerData.ByteArray,
                        rx_check_data.Take((int)Configuration.MasterReceiverLength).ToArray());
                }
            }

            // Result
            if (msg_result == null)
            {
                // The bus state is checked only when the trace checks passed. NORMAL and UNKNOWN
                // are both accepted.
                if (bus_state != Board.I2cBusStates.I2C_BUS_STATE_NORMAL && bus_state != Board.I2cBusStates.I2C_BUS_STATE_UNKNOWN)
                {
                    msg_result = String.Format("Bus State: {0}", bus_state);
                }
            }

            if (msg_result == null)
            {
                // The negative tester's own result matters only when no earlier failure was found.
                // Values other than the three listed leave the result as passed.
                switch (execute.NegativeTesterResult)
                {
                    case brabevex.I2cApi.DotNet.NegativeTester.EResult.SUCCESS:
                        msg_result = null;
                        break;
                    case brabevex.I2cApi.DotNet.NegativeTester.EResult.ARBITRATION_LOST:
                        msg_result = "Arbitration lost";
                        break;
                    case brabevex.I2cApi.DotNet.NegativeTester.EResult.ERROR:
                        msg_result = "NACK";
                        break;
                }
            }

            // Any failure text marks the test Failed. The text itself goes into the Result column.
            if (msg_result != null)
            {
                result = NegativeTesterTestCase.Result.Failed;
            }

            // calc bitrate
            double kHz = 0.0;

            // The bitrate is derived only when time configuration is off and the first parsed
            // message is data. Otherwise it stays 0.
            if (this.Configuration.EnableTimeConfiguration == false && execute.ParsedTraceMessages.Count > 0 && execute.ParsedTraceMessages[0] is ParsedTraceData)
            {
                // Example: timebase 100000000 and a minimum diff of 2250 give 44444.4, which
                // becomes 44.4 after /1000 and rounding, and 399600 after *9*1000. A diff of 0
                // skips the division and gives 0.
                kHz = ((ParsedTraceData)execute.ParsedTraceMessages[0]).min_timestamp_diff;
                if (kHz > 0)
                {
                    kHz = m_tracer.HardwareInfoOfOpenBoard.TimestampTimebase / kHz;
                }
                kHz = Math.Round(kHz / 1000, 1);
                kHz = kHz * 9 * 1000;
            }

            // Limit?
            if ((uint)kHz > Configuration.Clock)
            {
                kHz = Configuration.Clock;
            }

            export.StartRow();
            if (tx == true)
            {
                export.WriteTableItemText("TX");
            }
            else
            {
                export.WriteTableItemText("RX");
            }
            // The "#,#" format gives an empty cell for a termination of 0.
            export.WriteTableItemText(termination.ToString("#,#"));
            if (this.Configuration.EnableTimeConfiguration == false)
            {
                // Shows a warning when the value is more than 10% below the clock. With 400000,
                // 350000 is 50000 below, over the 40000 limit, so it is marked; 380000 is not.
                if ((uint)kHz < Configuration.Clock && (Configuration.Clock - (uint)kHz > Configuration.Clock / 10))
                {
                    export.WriteTableItemWarning(kHz.ToString("#,#"));
                }
                else
                {
                    export.WriteTableItemText(kHz.ToString("#,#"));
                }
            }
            // Cells must follow the column order chosen in ExportConfiguration, including the
            // bitrate column only when time configuration is off.
            export.WriteTableItemUrl(null, this.GetTesterInFileName(termination, tx));
            if (execute.VhdFileAvailable == true)
            {
                export.WriteTableItemUrl(null, this.GetVhdFileName(termination, tx));
            }
            else
            {
                export.WriteTableItemText("N/A");
            }
            if (execute.TraceDataFileAvailable == true)
            {
                export.WriteTableItemUrl(null, this.GetTracerOutFileName(termination, tx));
            }
            else
            {
                export.WriteTableItemText("N/A");
            }
            if (execute.AdcDataFileAvailable == true)
            {
                export.WriteTableItemUrl(null, this.GetAdcOutFileName(termination, tx));
            }
            else
            {
                export.WriteTableItemText("N/A");
            }
            if (execute.I2clFileAvailable == true)
            {
                export.WriteTableItemUrl(null, this.GetI2clOutFileName(termination, tx));
            }
            else
            {
                export.WriteTableItemText("N/A");
            }
            export.WriteTableItemResult(msg_result);
            export.EndRow();

            // Check bus state and free the I2C bus if needed.
            execute.FreeStuckedI2cBus();

            // Set own progress status.
            if (this.OnStatusChanged() == true)
            {
                export.StartRow();
                export.WriteTableItemText("");
                export.WriteTableItemText("");
                export.WriteTableItemText("");
                export.WriteTableItemText("");
                export.WriteTableItemText("");
                export.WriteTableItemText("");
                export.WriteTableItemText(""); // I2CL
                export.WriteTableItemResult("Canceled");
                export.EndRow();

                return NegativeTesterTestCase.Result.Canceled;
            }

            return result;
        }


        /// <summary>
        /// Writes the page header, the setup tables and the result table header; it does nothing in
        /// preview mode, when export is null.
        /// </summary>
        private void ExportConfiguration(NegativeTesterExportResult export)
        {
            if (export != null)
            {
                export.WriteHeadline(this.UserDefinedName, 1);
                export.WriteNavigationUrl(new string[] {
                "Test Results",
                this.TestName },
                new string[] { "index.html" }
                );

                // Setup
                export.WriteHeadline("Test Type: " + TestName, 2);

                export.WriteHeadline("Setup", 2);
                export.StartConfigTable("Negative Tester");
                // Currents are divided by 10 for display in mA, e.g. 25 gives "2.5 mA".
                double current_scl = (double)this.m_negative_tester.PullUpCurrentScl / 10;
                double current_sda = (double)this.m_negative_tester.PullUpCurrentSda / 10;
                export.WriteConfigTableItem("Termination Current (SCL/SDA)", String.Format("{0} / {1} mA",
                    current_scl.ToString("F1"), current_sda.ToString("F1")));
                export.WriteConfigTableItem("Level Thresholds", String.Format("{0} / {1} %",
                    this.m_negative_tester.LowLevelThreshold,
                    this.m_negative_tester.HighLevelThreshold));
                export.EndConfigTable();

                export.StartConfigTable("Tracer");
                current_scl = (double)this.m_tracer.PullUpCurrentScl / 10;
                current_sda = (double)this.m_tracer.PullUpCurrentSda / 10;
                // This shows the tracer's termination as it is before the sweep; ExecuteOneTest
                // changes it later for each test.
                export.WriteConfigTableItem("Termination Resistor (SCL/SDA)", String.Format("{0} / {1} Ohm",
                    this.m_tracer.TerminationScl.ToString("#,#"), this.m_tracer.TerminationSda.ToString("#,#")));
                export.WriteConfigTableItem("Termination Current (SCL/SDA)", String.Format("{0} / {1} mA",
                    current_scl.ToString("F1"), current_sda.ToString("F1")));
                export.WriteConfigTableItem("Level Thresholds", String.Format("{0} / {1} %",
                    this.m_tracer.LowLevelThreshold,
                    this.m_tracer.HighLevelThreshold));
                export.EndConfigTable();

                export.StartConfigTable("Test Configuration");

                export.WriteConfigTableItem("I2C Address (Tested Slave)", this.Configuration.Address.ToString());
                if (this.Configuration.EnableTimeConfiguration == false)
                {
                    export.WriteConfigTableItem("Clock", String.Format("{0} Hz", this.Configuration.Clock.ToString("#,#")));
                }
                if (this.Configuration.HighSpeedEnabled == true)
                {
                    export.WriteConfigTableItem("Clock High-Speed", String.Format("{0} Hz", this.Configuration.ClockHighSpeed.ToString("#,#")));
                    export.WriteConfigTableItem("High-Speed Master Code", String.Format("0x{0:X2}", this.Configuration.HighSpeedMasterCode));
                }
                if (this.Configuration.IgnoreStretching == true)
                {
                    export.WriteConfigTableItem("Ignore Stretching", "Enabled");
                }

                export.EndConfigTable();

                export.WriteHeadline("Results", 2);

                // The column set depends on the same flag that ExecuteOneTest uses to decide
                // whether to write a bitrate cell.
                if (Configuration.EnableTimeConfiguration == false)
                {
                    export.StartResultTable(new string[] {
                        "Direction",
                        "Termination (Ohm)",
                        "Real average Bitrate (Hz)",
                        "Input Pattern (SVG)",
                        "VHDL Stimuli (VHD)",
                        "Trace Data (HTML)",
                        "ADC Data (SVG)",
                        "Trace/ADC Data (I2CL)",
                        "Result" });
                }
                else
                {
                    export.StartResultTable(new string[] {
                        "Direction",
                        "Termination (Ohm)",
                        "Input Pattern (SVG)",
                        "VHDL Stimuli (VHD)",
                        "Trace Data (HTML)",
                        "ADC Data (SVG)",
                        "Trace/ADC Data (I2CL)",
                        "Result" });
                }
            }
        }


        /// <summary>
        /// Sets the default report name and a zero range, and marks the timing, bitrate and
        /// arbitration options as available. base.Init runs last.
        /// </summary>
        protected override void Init()
        {
            this.ReportFileName = "master_termination";
            this.m_start_term_idx = 0;
            this.m_stop_term_idx = 0;
            this.m_config_timing_available = true;
            this.m_config_bitrate_available = true;
            this.m_config_arbitration_available = true;
            // A one-entry list, so NegativeTesterHwInfo will still accept the real hardware list
            // later.
            this.m_available_termination = new uint[1];

            base.Init();
        }
    }
}

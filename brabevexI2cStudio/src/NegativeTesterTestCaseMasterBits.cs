/*
 * Defines a negative-tester test case that drives an I2C master bit by bit from a user-edited
 * signal cell, repeating the same pattern for a configured number of cycles. CreateExecute is the
 * entry point: each cycle clears the shared NegativeTesterMaster, turns every bit condition of
 * m_transmitter_data into master calls through the Send and Receive wrappers, then either adds a
 * matrix row (creation mode) or runs the pattern on the boards and writes an HTML result row
 * (execution mode). The wrappers choose standard or high-speed calls from
 * Configuration.HighSpeedEnabled, so Configuration must be set before creation starts. Settings
 * are persisted through ConfigStorage and copied through Clone, and the CheckTraceData helpers
 * compare parsed tracer output with expected message shapes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing.Design;
using System.ComponentModel;

namespace brabevex.I2cStudio
{
    // Master Expert Test
    class NegativeTesterTestCaseMasterBits : NegativeTesterTestCase
    {
        /// <summary>
        /// Bounds for the cycle count. Because the maximum is int.MaxValue, only the lower bound
        /// can ever change a value assigned through Step.
        /// </summary>
        private const int CYCLES_MIN = 1;
        private const int CYCLES_MAX = int.MaxValue;
        private const int CYCLES_DEFAULT = 1;

        /// <summary>
        /// Number of times the bit pattern is sent. CreateExecute loops over it and NumberOfTests
        /// reports it. Writes should go through Step so the value stays at least 1.
        /// </summary>
        private int m_cycles;

        /// <summary>
        /// Board that generates the bit pattern. It stays null in instances built with the
        /// parameterless constructor, so such instances can hold settings but cannot run tests on
        /// hardware.
        /// </summary>
        private readonly I2cApi.DotNet.Board m_negative_tester;
        /// <summary>
        /// Board whose bus state ExecuteOneTest reads after each run and whose settings
        /// ExportConfiguration writes to the report.
        /// </summary>
        private readonly I2cApi.DotNet.Board m_tracer;

        /// <summary>
        /// Hardware-bound constructor. Both boards must report the matching capability in
        /// HardwareInfoOfOpenBoard. Passing a null board raises NullReferenceException on the
        /// property access before any check can run.
        /// </summary>
        public NegativeTesterTestCaseMasterBits(I2cApi.DotNet.Board negative_tester, I2cApi.DotNet.Board tracer)
            : base()
        {
            // The capability check runs before the field is stored, so a rejected board is never
            // kept. The ArgumentException propagates to the caller.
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

            // Init runs last, after both boards are in place, and sets the default cycle count and
            // the one-value signal cell.
            Init();
        }

        /// <summary>
        /// Board-less constructor, used for configuration prototypes such as ConfigMinValue,
        /// ConfigMaxValue and CreateTestCase(). Both board fields are left null.
        /// </summary>
        public NegativeTesterTestCaseMasterBits()
            : base()
        {
            m_negative_tester = null;
            m_tracer = null;
            Init();
        }

        #region "Properties"
        /// <summary>
        /// Holds the test parameters: address, clocks, high-speed flags, report directory and the
        /// enable flags. Most methods dereference it without a null check.
        /// </summary>
        public override NegativeTesterValues Configuration { get; set; }
        public override string ReportFileName { get; set; }
        /// <summary>
        /// Fixed test-type label. It is written into the report headline, the navigation links and
        /// each execution record.
        /// </summary>
        public override string TestName { get { return "Master Expert"; } }
        /// <summary>
        /// Always false. This case only drives the master side and exposes no receiver
        /// configuration.
        /// </summary>
        public override bool ReceiverAvailable { get { return false; } }
        #endregion

        #region "Methods"

        /// <summary>
        /// Short summary of the parameters. For example, three cycles produce "Cycles: 3".
        /// </summary>
        public override string GetParameterText()
        {
            return "Cycles: " + m_cycles;
        }

        /// <summary>
        /// Object initializers write m_cycles directly, so these bound instances bypass the clamp
        /// in Step.
        /// </summary>
        public override NegativeTesterTestCase ConfigMinValue { get { return new NegativeTesterTestCaseMasterBits() { m_cycles = CYCLES_MIN }; } }
        public override NegativeTesterTestCase ConfigMaxValue { get { return new NegativeTesterTestCaseMasterBits() { m_cycles = CYCLES_MAX }; } }

        public override string UserDefinedName { get; set; }
        #region "Design"
        /// <summary>
        /// Clamping setter for the cycle count. Assigning 0 or -5 stores 1, and any positive value
        /// is kept as it is.
        /// </summary>
        public int Step { get { return m_cycles; } set { m_cycles = value; if (m_cycles < CYCLES_MIN) { m_cycles = CYCLES_MIN; } if (m_cycles > CYCLES_MAX) { m_cycles = CYCLES_MAX; } } }
        #endregion

        // Save
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ConfigurationStorage ConfigStorage
        {
            // Starts from the base storage, then adds the transmitter cell under a key derived
            // from the user name, and adds the cycle count under "step".
            get
            {
                ConfigurationStorage cs = base.ConfigStorage;

                // The user name with all spaces removed becomes the key prefix for the transmitter
                // data, so "My Test" and "MyTest" map to the same entries. A null UserDefinedName
                // throws here.
                string custom_str = String.Format(UserDefinedName.Replace(" ", ""));

                // Writes the current bit conditions of m_transmitter_data into the storage, so the
                // edited pattern survives save and load.
                m_transmitter_data.WriteConfigurationTransmitterData(cs, custom_str);

                cs.Values["step"] = Step;

                return cs;
            }
            set
            {
                // The base values are applied first. UserDefinedName is then read from the
                // restored state to build the same key that the getter used.
                base.ConfigStorage = value;

                string custom_str = String.Format(UserDefinedName.Replace(" ", ""));

                m_transmitter_data.ReadConfigurationTransmitterData(value, custom_str);

                // Step is only overwritten when the key exists, so older storage without it keeps
                // the current count. A stored 0 would be clamped to 1.
                if (value.Values.ContainsKey("step"))
                {
                    Step = value.GetValueWithDefault<int>("step", 0);
                }
            }
        }

        // Clone
        public override object Clone(NegativeTesterTestCase dst)
        {
            // Copies this case into dst when one is given, otherwise into a fresh board-less
            // instance. dst must be a NegativeTesterTestCaseMasterBits, or the cast throws
            // InvalidCastException.
            NegativeTesterTestCaseMasterBits ps = null;

            if (dst != null)
            {
                ps = (NegativeTesterTestCaseMasterBits)dst;
            }
            else
            {
                ps = new NegativeTesterTestCaseMasterBits();
            }

            // The base class copies its shared state first. Its return value is cast back so the
            // subclass fields can be filled in on the same object.
            ps = (NegativeTesterTestCaseMasterBits)base.Clone(ps);

            ps.Step = Step;
            // Configuration is cloned rather than shared, so edits on the copy do not reach this
            // instance. A null Configuration throws here.
            ps.Configuration = (NegativeTesterValues)Configuration.Clone();

            return ps;
        }

        /// <summary>
        /// One test per cycle, so the reported count equals Step.
        /// </summary>
        public override int NumberOfTests { get { return Step; } }

        /// <summary>
        /// Builds a hardware-bound case (the constructor validates both boards), then copies this
        /// instance's settings into it through Clone.
        /// </summary>
        public override NegativeTesterTestCase CreateTestCase(I2cApi.DotNet.Board negative_tester, I2cApi.DotNet.Board tracer)
        {
            NegativeTesterTestCaseMasterBits ps = new NegativeTesterTestCaseMasterBits(negative_tester, tracer);
            Clone(ps);
            return ps;
        }

        public override NegativeTesterTestCase CreateTestCase()
        {
            return new NegativeTesterTestCaseMasterBits();
        }

        /// <summary>
        /// Main loop for both modes. With execute_tests false it only builds matrix rows for
        /// preview. With true it also runs each cycle on the boards and writes an HTML report. It
        /// returns Canceled on cancellation; otherwise it returns the result of the last cycle that
        /// did not succeed, or Success.
        /// </summary>
        public override NegativeTesterTestCase.Result CreateExecute(bool execute_tests)
        {
            NegativeTesterTestCase.Result rc = NegativeTesterTestCase.Result.Success;
            NegativeTesterTestCase.Result test_result = NegativeTesterTestCase.Result.Success;
            int number_of_test_bytes;
            NegativeTesterExportResult export = null;

            // Called before m_transmitter_data is read, so the transmitter cell is ready for the
            // loop below.
            CheckSetMasterData();

            m_execute_tests = execute_tests;

            // A report file is only opened when tests actually run. In creation mode export stays
            // null, which ExportConfiguration and the final null checks allow for.
            if (execute_tests == true)
            {
                export = new NegativeTesterExportResult(System.IO.Path.Combine(Configuration.ReportDirectory, ReportFileName + ".html"));
            }

            try
            {

                // Writes the setup tables and the result-table header before any row, so that
                // ExecuteOneTest can append rows to an open table.
                ExportConfiguration(export);

                using (NegativeTesterExecute execute = new NegativeTesterExecute())
                {

                    execute.NegativeTester = m_negative_tester;
                    execute.Tracer = m_tracer;

                    // A new master is created per run and stored in the field, because
                    // CreateMessageByte and CreateReceiverMessage work on m_neg_master rather than
                    // on a parameter.
                    m_neg_master = new I2cApi.DotNet.NegativeTesterMaster();

                    // Running index into the master's level list, passed by ref to
                    // CreateMessageByte. It only advances while the first cycle records bus
                    // signals, and it is not reset between bytes, so each bit condition receives
                    // just the levels it added.
                    int s = 0;

                    InitiateMaster();

                    // With the transmitter disabled no cycle runs, and the progress update below
                    // is skipped as well.
                    if (Configuration.MasterTransmitterEnabled == true)
                    {
                        for (int n = 0; n < m_cycles; n++)
                        {
                            m_number_created_testcases++;

                            // Reports progress as cycle n out of m_cycles.
                            SetMessageProgressValue(n, 1, m_cycles, 1);

                            // Clearing per cycle gives each cycle exactly one copy of the pattern
                            // instead of concatenating all cycles.
                            m_neg_master.Clear();

                            // Index of the last value in the signal cell. For a one-byte cell this
                            // is 0, so the inner loop runs once.
                            number_of_test_bytes = m_transmitter_data.GetNumberValues() - 1;

                            for (int i = 0; i <= number_of_test_bytes; i++)
                            {

                                CreateMessageByte(n, i, ref s);
                            }

                            // In execution mode AddMatrixLine returns true at once. In creation
                            // mode false means the update callback asked to stop, and the run ends
                            // as Canceled without closing the result table.
                            if (AddMatrixLine(0, true, 0, m_execute_tests) == false)
                            {
                                return NegativeTesterTestCase.Result.Canceled;
                            }

                            // In creation mode this returns Success without touching the hardware.
                            // The cycle index n names the per-cycle output files.
                            test_result = ExecuteOneTest(m_neg_master, execute, export, n);

                            // rc keeps the most recent non-success result, so a Failed cycle
                            // followed by successful ones still leaves rc as Failed.
                            if (test_result != NegativeTesterTestCase.Result.Success)
                            {
                                rc = test_result;
                            }

                            // Stops on cancellation. In creation-only mode without
                            // CreateAllMessages it also stops after exactly 100 created cases. The
                            // counter is compared with ==, so the limit only applies when the
                            // counter reaches 100 during this loop.
                            if (test_result == NegativeTesterTestCase.Result.Canceled || rc == NegativeTesterTestCase.Result.Canceled || (m_execute_tests == false && CreateAllMessages == false && m_number_created_testcases == 100))
                            {
                                break;
                            }
                        }

                        // Marks the creation stage as done and notifies listeners once after the
                        // loop.
                        CurrentCreateProgress = 2;
                        OnTestcaseCreateUpdate(execute_tests);
                    }
                }

                // Closes the result table only on the normal path. The finally block below closes
                // the file on every path, including exceptions and early returns.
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

            return rc;
        }

        /// <summary>
        /// Fills empty bit-condition lists from the byte values of a SIGNAL cell. Cells of any
        /// other type are left unchanged. It returns true in every case.
        /// </summary>
        public bool CreateMessageBitsFromBytes(MatrixCell transmitter_data)
        {
            if (transmitter_data.CellType == MatrixCell.ECellType.SIGNAL)
            {
                for (int i = 0, s = transmitter_data.GetNumberValues() - 1; i <= s; i++)
                {
                    CellValueSignals cv_sig = (CellValueSignals)transmitter_data.GetValue(i);

                    int value = cv_sig.GetInt();

                    // Non-negative values wider than 8 bits are reduced to their low byte and
                    // written back. For example, 0x1A5 becomes 0xA5. Negative values pass through
                    // unchanged.
                    if ((value >= 0) && (value != (value & 255)))
                    {
                        value &= 255;
                        transmitter_data.SetValue(i, value);
                    }

                    List<BitCondition> list = cv_sig.BitConditionList;

                    // Lists that already hold conditions are kept, so patterns the user edited are
                    // not overwritten.
                    if (list.Count == 0)
                    {
                        // Bits are added from the most significant (j = 7) down to bit 0, matching
                        // I2C transmit order. Set bits become HIGH, and clear bits keep whatever
                        // condition a new BitCondition starts with. For 0x81 the list starts HIGH,
                        // then six default entries, then HIGH.
                        for (int j = 7; j >= 0; j--)
                        {
                            BitCondition bc = new BitCondition();

                            if ((value & (1 << j)) != 0)
                            {
                                bc.CurrentBitCondition = BitCondition.EBitConditionType.HIGH;
                            }

                            list.Add(bc);
                        }

                        // append nack implicit
                        BitCondition bc_implicit = new BitCondition();
                        // A NACK check is appended as the ninth entry, giving each byte an
                        // acknowledge slot after its eight data bits.
                        bc_implicit.CurrentBitCondition = BitCondition.EBitConditionType.NACK;
                        list.Add(bc_implicit);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Turns a bit-condition list back into a byte value, or returns -1 when the layout is
        /// invalid. S may only appear first, P only last, at most eight HIGH or LOW bits are
        /// allowed, and NACK or NACK_IGNORE must come right after the eighth bit. For example,
        /// S,H,L,H,H,L,L,L,H,NACK,P yields binary 10110001 = 177.
        /// </summary>
        public int CreateMessageByteFromBits(List<BitCondition.EBitConditionType> list)
        {
            int return_code = 0;
            int bit_index = 0;

            // i is fixed at the last index and j walks forward from 0. An empty list returns 0.
            for (int i = list.Count - 1, j = 0; j <= i; j++)
            {
                switch (list[j])
                {
                    case BitCondition.EBitConditionType.S:
                        // S is accepted only as the first entry. It does not advance bit_index.
                        if (j > 0)
                        {
                            return -1;
                        }
                        continue;
                    case BitCondition.EBitConditionType.P:
                        // P is only valid as the last entry. Its position relative to the data
                        // bits is not checked.
                        if (j != i)
                        {
                            return -1;
                        }
                        break;
                    // Each data bit shifts the result left and adds the bit, so the first data bit
                    // ends up as the most significant of up to eight bits.
                    case BitCondition.EBitConditionType.HIGH:
                        if (bit_index > 7)
                        {
                            return -1;
                        }
                        return_code <<= 1;
                        return_code += 1;
                        break;
                    case BitCondition.EBitConditionType.LOW:
                        if (bit_index > 7)
                        {
                            return -1;
                        }
                        return_code <<= 1;
                        break;
                    case BitCondition.EBitConditionType.NACK:
                        // The acknowledge slot is only valid when exactly eight entries have
                        // advanced bit_index before it. A leading S does not count, because its
                        // case uses continue.
                        if (bit_index != 8)
                        {
                            return -1;
                        }
                        break;
                    case BitCondition.EBitConditionType.NACK_IGNORE:
                        if (bit_index != 8)
                        {
                            return -1;
                        }
                        break;
                }

                // Every case except S reaches this point, including condition types without a case
                // here, so those also use up a bit position.
                bit_index++;
            }

            return return_code;
        }

        /// <summary>
        /// The file-name helpers all build names from ReportFileName and the cycle index. For
        /// example, "master_bits" and index 2 give "master_bits_in_2.svgz". ExecuteOneTest uses
        /// them both for paths inside ReportDirectory and for the relative links in the report.
        /// </summary>
        private string GetTesterInFileName(int test_index_byte)
        {
            return String.Format("{0}_in_{1}.svgz", ReportFileName, test_index_byte);
        }

        private string GetVhdFileName(int test_index_byte)
        {
            return String.Format("{0}_vhdl_{1}.vhd", ReportFileName, test_index_byte);
        }

        private string GetAdcOutFileName(int test_index_byte)
        {
            return String.Format("{0}_adc_{1}.svgz", ReportFileName, test_index_byte);
        }

        private string GetTracerOutFileName(int test_index_byte)
        {
            return String.Format("{0}_tracer_{1}.html", ReportFileName, test_index_byte);
        }

        private string GetI2clOutFileName(int test_index_byte)
        {
            return String.Format("{0}_tracer_adc_{1}.i2cl", ReportFileName, test_index_byte);
        }

        /// <summary>
        /// Checks that a parsed message is a valid high-speed master-code token and returns null
        /// when it is. The token must have a START, no usable address, transmit direction, high
        /// speed, no STOP and no data. Otherwise it returns the first mismatch as text.
        /// </summary>
        private string CheckHighSpeedToken(I2cApi.DotNet.ParsedTraceDataBase parsed_msg)
        {
            I2cApi.DotNet.ParsedTraceDataError err;

            err = parsed_msg as I2cApi.DotNet.ParsedTraceDataError;

            if (err != null)
            {
                return String.Format("Error: {0}", err.error_type);
            }

            I2cApi.DotNet.ParsedTraceData td;

            td = parsed_msg as I2cApi.DotNet.ParsedTraceData;

            // The checks run in a fixed order and only the first failure is reported, so a missing
            // START hides any later mismatch.
            if (td.start_cond == false)
            {
                return "START condition missing";
            }

            // A master-code token carries no slave address, so any address status other than
            // NOT_AVAILABLE counts as a failure.
            if (td.i2c_address_status != I2cApi.DotNet.ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NOT_AVAILABLE)
            {
                return String.Format("I2C Address: {0}", td.i2c_address_status);
            }

            if (td.i2c_address_complete != I2cApi.DotNet.ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_MISSING)
            {
                return String.Format("I2C Address: {0}", td.i2c_address_complete);
            }

            if (td.data_direction != I2cApi.DotNet.ParsedTraceData.DataDirection.DIRECTION_TX)
            {
                return String.Format("Direction: {0}", td.data_direction);
            }

            if (td.speed != I2cApi.DotNet.ParsedTraceData.BusSpeed.HIGH_SPEED)
            {
                return "High-speed master code missing";
            }

            if (td.stop_cond == true)
            {
                return "STOP condition found";
            }

            if (td.data.Count > 0)
            {
                return "Data found";
            }

            return null;
        }

        /// <summary>
        /// Checks the trace of a bare START followed directly by STOP. Standard speed expects
        /// exactly one message. High speed expects two, with only the second one checked here. It
        /// returns null on a match, otherwise the reason as text.
        /// </summary>
        private string CheckTraceDataSP(I2cApi.DotNet.ParsedTracerMessageList parsed_msgs, bool i2c_high_speed)
        {
            I2cApi.DotNet.ParsedTraceDataError err;
            I2cApi.DotNet.ParsedTraceData td;

            // The expected message count depends on the speed mode, because high-speed traffic is
            // preceded by a separate master-code message.
            if (i2c_high_speed == false)
            {
                if (parsed_msgs.Count != 1)
                {
                    return String.Format("Number of I2C messages: {0}", parsed_msgs.Count);
                }

                err = parsed_msgs[0] as I2cApi.DotNet.ParsedTraceDataError;

                if (err != null)
                {
                    return String.Format("Error: {0}", err.error_type);
                }

                td = (I2cApi.DotNet.ParsedTraceData)parsed_msgs[0];
            }
            else
            {
                // At high speed the first message is the master-code token, which is not checked
                // here.
                if (parsed_msgs.Count != 2)
                {
                    return String.Format("Number of I2C messages: {0}", parsed_msgs.Count);
                }

                err = parsed_msgs[1] as I2cApi.DotNet.ParsedTraceDataError;

                if (err != null)
                {
                    return String.Format("Error: {0}", err.error_type);
                }

                td = (I2cApi.DotNet.ParsedTraceData)parsed_msgs[1];
            }

            // The message must show a START but no address and no data, which is what a START
            // immediately followed by STOP produces.
            if (td.start_cond == false)
            {
                return "START condition missing";
            }

            if (td.i2c_address_status != I2cApi.DotNet.ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NOT_AVAILABLE)
            {
                return "I2C Address is available";
            }

            if (td.data.Count > 0)
            {
                return "Data is available";
            }

            return null;
        }

        // length == -1: I2C 10-Bit first byte receive address
        // length == -2: I2C 10-Bit second byte receive address
        private string CheckTraceData(I2cApi.DotNet.ParsedTracerMessageList parsed_msgs, I2cApi.DotNet.I2cAddress i2c_address, bool i2c_high_speed, byte[] data, int length)
        {
            // The expected trace has three parsed messages, or four at high speed. They are the
            // start-and-address message with its data, a protocol-error entry, and a final message
            // with only a STOP. At high speed the master-code token comes first and every index
            // shifts by one. It returns null on a match, otherwise the first difference.
            int start_index;
            I2cApi.DotNet.ParsedTraceDataError err;
            I2cApi.DotNet.ParsedTraceData td;

            if (i2c_high_speed == false)
            {
                if (parsed_msgs.Count != 3)
                {
                    return String.Format("Number of I2C messages: {0}", parsed_msgs.Count);
                }

                start_index = 0;
            }
            else
            {
                // The high-speed token is checked first, and any problem with it is reported
                // before the rest of the trace is looked at.
                if (parsed_msgs.Count != 4)
                {
                    return String.Format("Number of I2C messages: {0}", parsed_msgs.Count);
                }

                string check_msg = CheckHighSpeedToken(parsed_msgs[0]);

                if (check_msg != null)
                {
                    return check_msg;
                }

                start_index = 1;
            }

            // SEND START and SEND ADDR
            err = parsed_msgs[start_index] as I2cApi.DotNet.ParsedTraceDataError;

            if (err != null)
            {
                return String.Format("Error: {0}", err.error_type);
            }

            td = (I2cApi.DotNet.ParsedTraceData)parsed_msgs[start_index];

            if (td.start_cond == false)
            {
                return "START condition missing";
            }

            // A non-negative length means a complete address was sent and must equal i2c_address
            // exactly. Negative lengths mark an address that was cut off on purpose, so only the
            // kind of incompleteness is checked.
            if (length >= 0)
            {
                if (td.i2c_address_status != I2cApi.DotNet.ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_OK)
                {
                    return String.Format("I2C Address: {0}", td.i2c_address_status);
                }

                if (td.i2c_address_complete != I2cApi.DotNet.ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_COMPLETE)
                {
                    return String.Format("I2C Address: {0}", td.i2c_address_complete);
                }

                if (td.i2c_address != i2c_address)
                {
                    return "Wrong I2C address";
                }
            }
            else
            {
                // A 7-bit address cut off at any point, or the second byte of a 10-bit address
                // (length -2), must parse as MISSING. A 10-bit address cut off after its first
                // byte (length -1) must parse as missing its low byte.
                if (i2c_address.IsTenBitAddress == false)
                {
                    if (td.i2c_address_complete != I2cApi.DotNet.ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_MISSING)
                    {
                        return String.Format("I2C Address: {0}", td.i2c_address_complete);
                    }
                }
                else if (length == -1)
                {
                    if (td.i2c_address_complete != I2cApi.DotNet.ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_MISSING_10BIT_LSB)
                    {
                        return String.Format("I2C Address: {0}", td.i2c_address_complete);
                    }
                }
                else
                {
                    if (td.i2c_address_complete != I2cApi.DotNet.ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_MISSING)
                    {
                        return String.Format("I2C Address: {0}", td.i2c_address_complete);
                    }
                }
            }

            // SEND DATA
            if (td.nack_pos.Count > 0)
            {
                // Any NACK inside the first message fails the check, and the first NACK position
                // is reported.
                return String.Format("Data NACK at position: {0}", td.nack_pos[0]);
            }

            // The trace must contain at least length bytes and at most as many as the expected
            // buffer holds. The byte-by-byte comparison then covers only the first length bytes.
            // With a negative length both the count check and the loop pass trivially.
            if (td.data.Count < length)
            {
                return "Data is not equal";
            }

            if (td.data.Count > data.Count())
            {
                return "Data is not equal";
            }

            for (int i = 0; i < length; i++)
            {
                if (data[i] != td.data[i])
                {
                    return "Data is not equal";
                }
            }

            // SEND STOP
            err = parsed_msgs[start_index + 1] as I2cApi.DotNet.ParsedTraceDataError;

            // The second message must be a parse error of type I2C_PROTOCOL_ERROR. A normal
            // message or any other error type fails the check.
            if (err == null || err.error_type != I2cApi.DotNet.ParsedTraceDataError.ErrorType.I2C_PROTOCOL_ERROR)
            {
                return "No I2C protocol error found.";
            }

            err = parsed_msgs[start_index + 2] as I2cApi.DotNet.ParsedTraceDataError;

            if (err != null)
            {
                return String.Format("Error: {0}", err.error_type);
            }

            td = (I2cApi.DotNet.ParsedTraceData)parsed_msgs[start_index + 2];

            // The closing message must be a STOP on its own, with no START, no address and no
            // data.
            if (td.start_cond == true)
            {
                return "START condition found";
            }

            if (td.stop_cond == false)
            {
                return "STOP condition missing";
            }

            if (td.i2c_address_status != I2cApi.DotNet.ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NOT_AVAILABLE)
            {
                return "I2C Address found";
            }

            if (td.data.Count > 0)
            {
                return "Data found";
            }

            return null;
        }

        /// <summary>
        /// These wrappers choose the standard or high-speed master call from
        /// Configuration.HighSpeedEnabled, so changing that flag between cycles would mix call
        /// types within one run.
        /// </summary>
        private void SendStart(I2cApi.DotNet.NegativeTesterMaster neg_master)
        {
            if (Configuration.HighSpeedEnabled == false)
            {
                neg_master.SendStart();
            }
            else
            {
                // At high speed a START is sent as the master-code token followed by a high-speed
                // repeated START, giving the token and the message as two separate parts.
                neg_master.SendHighSpeedToken();
                neg_master.SendRepeatedStartHighSpeed();
            }
        }

        private void SendStop(I2cApi.DotNet.NegativeTesterMaster neg_master)
        {
            if (Configuration.HighSpeedEnabled == false)
            {
                neg_master.SendStop();
            }
            else
            {
                neg_master.SendStopHighSpeed();
            }
        }

        /// <summary>
        /// enable_current_source is only used at high speed. Standard-speed bits ignore it.
        /// </summary>
        private void SendBit(I2cApi.DotNet.NegativeTesterMaster neg_master, bool high, bool enable_current_source)
        {
            if (Configuration.HighSpeedEnabled == false)
            {
                neg_master.SendBit(high);
            }
            else
            {
                neg_master.SendBitHighSpeed(high, enable_current_source);
            }
        }

        /// <summary>
        /// With ignore set to true, the master reads the acknowledge bit without treating a NACK as
        /// a failure. This is how NACK_IGNORE differs from NACK.
        /// </summary>
        private void ReceiveAckBit(I2cApi.DotNet.NegativeTesterMaster neg_master, bool ignore)
        {
            if (Configuration.HighSpeedEnabled == false)
            {
                neg_master.ReceiveAckBit(ignore);
            }
            else
            {
                neg_master.ReceiveAckBitHighSpeed(ignore);
            }
        }

        private void ReceiveByte(I2cApi.DotNet.NegativeTesterMaster neg_master)
        {
            if (Configuration.HighSpeedEnabled == false)
            {
                neg_master.ReceiveByte();
            }
            else
            {
                neg_master.ReceiveByteHighSpeed();
            }
        }

        /// <summary>
        /// ack selects between sending ACK and NACK. The speed flag then picks the standard or
        /// high-speed call.
        /// </summary>
        private void SendAckBit(I2cApi.DotNet.NegativeTesterMaster neg_master, bool ack)
        {
            if (ack == true)
            {
                if (Configuration.HighSpeedEnabled == false)
                {
                    neg_master.SendAckBit();
                }
                else
                {
                    neg_master.SendAckBitHighSpeed();
                }
            }
            else
            {
                if (Configuration.HighSpeedEnabled == false)
                {
                    neg_master.SendNackBit();
                }
                else
                {
                    neg_master.SendNackBitHighSpeed();
                }
            }
        }

        /// <summary>
        /// Builds a master read of length bytes from Configuration.Address. When address-pointer
        /// bytes are configured, it sends them first as a write and then reads. m_neg_master is
        /// cleared first, so anything built before is discarded.
        /// </summary>
        private void CreateReceiverMessage(int length)
        {
            m_neg_master.Clear();

            if (Configuration.HighSpeedEnabled == false)
            {
                // Only this standard-speed pointer branch appends the pointer bytes to m_tx_data.
                // The high-speed branch below does not.
                if (Configuration.MasterReceiverAddressPointerData.Count > 0)
                {
                    for (int i = Configuration.MasterReceiverAddressPointerData.Count - 1, n = 0; n <= i; n++)
                    {
                        m_tx_data.Add(Configuration.MasterReceiverAddressPointerData[n]);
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
        /// Sends the bit conditions of one signal value to m_neg_master in list order. During the
        /// first cycle (index_message 0) it also records, for each condition, the bus levels that
        /// condition produced. Indexes outside the cell are ignored, and it returns true in every
        /// case.
        /// </summary>
        private bool CreateMessageByte(int index_message, int index_byte, ref int start_level)
        {
            CheckSetMasterData();
            int number_values_tx = m_transmitter_data.GetNumberValues() - 1;

            if (index_byte >= 0 && index_byte <= number_values_tx)
            {
                CellValueSignals cv_sig = (CellValueSignals)m_transmitter_data.GetValue(index_byte);

                cv_sig.GetInt();
                List<BitCondition> list = cv_sig.BitConditionList;
                // number_values_tx is reused here as the last index of the bit-condition list of
                // this value.
                number_values_tx = list.Count - 1;

                for (int i = 0; i <= number_values_tx; i++)
                {
                    BitCondition bic = list[i];

                    switch (bic.CurrentBitCondition)
                    {
                        case BitCondition.EBitConditionType.S:
                            SendStart(m_neg_master);
                            break;
                        case BitCondition.EBitConditionType.P:
                            SendStop(m_neg_master);
                            break;
                        case BitCondition.EBitConditionType.HIGH:
                            // The current source is disabled only for the condition at list index
                            // 7, which is the eighth data bit of a standard byte list. In a list
                            // with a leading S, index 7 is the seventh data bit instead.
                            SendBit(m_neg_master, true, i != 7);
                            break;
                        case BitCondition.EBitConditionType.LOW:
                            SendBit(m_neg_master, false, i != 7);
                            break;
                        case BitCondition.EBitConditionType.NACK_IGNORE:
                            ReceiveAckBit(m_neg_master, true);
                            break;
                        case BitCondition.EBitConditionType.NACK:
                            ReceiveAckBit(m_neg_master, false);
                            break;
                        case BitCondition.EBitConditionType.RECEIVE_BYTE:
                            ReceiveByte(m_neg_master);
                            break;
                        case BitCondition.EBitConditionType.NACK_SEND:
                            SendAckBit(m_neg_master, false);
                            break;
                        case BitCondition.EBitConditionType.ACK_SEND:
                            SendAckBit(m_neg_master, true);
                            break;
                    }

                    // Signals are captured only in the first cycle. Later cycles repeat the same
                    // pattern, so their level lists are not read.
                    if (index_message == 0)
                    {
                        // The master's full level list is read after each condition. start_level
                        // marks how much of it earlier conditions have already taken.
                        List<I2cApi.DotNet.NegativeTester.LevelsMaster> list_ltx_lverror = new List<I2cApi.DotNet.NegativeTester.LevelsMaster>(System.Linq.Enumerable.Cast<I2cApi.DotNet.NegativeTester.LevelsMaster>(m_neg_master.GetMessages().levels));

                        // Number of new levels minus one. For example, if the list holds 7 levels
                        // and start_level is 3, last is 3, so four signals are stored and
                        // start_level ends at 7.
                        int last = list_ltx_lverror.Count - start_level - 1;
                        bic.Signals = new BusSignal[last + 1];

                        for (int j = 0; j <= last; j++)
                        {
                            bool scl = list_ltx_lverror[start_level].scl;
                            bool sda = list_ltx_lverror[start_level].sda;
                            ulong time = list_ltx_lverror[start_level].time;
                            // Each level time is multiplied by 40 before it is stored in the
                            // BusSignal.
                            time *= 40;
                            bic.Signals[j] = new BusSignal(sda, scl, time);
                            start_level++;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Adds one preview row per cycle in creation mode. In execution mode it returns true
        /// straight away. It returns false when the update callback signals to stop, which
        /// CreateExecute then reports as Canceled.
        /// </summary>
        protected override bool AddMatrixLine(int length_receive, bool tx, int rx_ptr_length, bool execute_tests)
        {
            bool addr_ptr = false;
            bool ok = true;

            if (execute_tests == true)
            {
                return true;
            }

            // Parses the address information from the transmitter values first, because the
            // address and direction columns below read the Parse* properties.
            m_transmitter_data.ParseValuesForAddress();
            int number_values_tx = m_transmitter_data.GetNumberValues() - 1;

            MatrixCell cell_help = new MatrixCell(1, MatrixCell.ECellType.NUMBER);

            // A new line is appended and its index becomes the row number shown in the first
            // column, so rows are numbered 0, 1, 2 in creation order.
            m_matrix_lines.Add(new MatrixLine());
            MatrixLine matrix_line = m_matrix_lines[m_matrix_lines.Count - 1];
            int matrix_row = m_matrix_lines.Count - 1;

            //Column 1: No
            cell_help = new MatrixCell(1, MatrixCell.ECellType.NUMBER);
            cell_help.Height = 50;
            cell_help.SetValue(0, matrix_row);
            matrix_line.AddCell(cell_help);

            //Column 2: Test Name
            cell_help = new MatrixCell(1, MatrixCell.ECellType.TEXT);
            cell_help.Height = 50;
            cell_help.Text = ReportFileName;

            //Column 3: Sub Test Name
            cell_help = new MatrixCell(1, MatrixCell.ECellType.TEXT);
            cell_help.Height = 50;
            cell_help.Text = "";
            if (addr_ptr == true) matrix_line.AddCell(cell_help);

            // A negative ParseI2cAddress means no address could be parsed. The row then shows "??"
            // and a blank direction cell.
            if (m_transmitter_data.ParseI2cAddress >= 0)
            {
                string str;

                //Column 4: I2C Address or Gen Call
                cell_help = new MatrixCell(1, MatrixCell.ECellType.TEXT);
                // Formats the address as two upper-case hex digits with an "0X" prefix. For
                // example, 0x50 shows as "0X50". The icon tells 7-bit from 10-bit addresses.
                str = String.Format("0X{0:X2}", m_transmitter_data.ParseI2cAddress);
                cell_help.IconType = (m_transmitter_data.ParseIs10Bit == false) ? MatrixCell.EIconType.ADDR_7BIT : MatrixCell.EIconType.ADDR_10BIT;
                cell_help.Text = str;
                matrix_line.AddCell(cell_help);

                //Column 5: Tx/Rx
                cell_help = new MatrixCell(1, MatrixCell.ECellType.TEXT);
                cell_help.Height = 50;
                cell_help.IconType = (m_transmitter_data.ParseIsReceiveMessage == false) ? MatrixCell.EIconType.TRANSMIT : MatrixCell.EIconType.RECEIVE;
                cell_help.Text = " ";
                cell_help.DisplaySpace = true;
                matrix_line.AddCell(cell_help);
            }
            else
            {
                cell_help = new MatrixCell(1, MatrixCell.ECellType.TEXT);
                cell_help.Text = "??";
                matrix_line.AddCell(cell_help);

                cell_help = new MatrixCell(1, MatrixCell.ECellType.TEXT);
                cell_help.Height = 50;
                cell_help.Text = " ";
                matrix_line.AddCell(cell_help);
            }

            //Column 6: Number of bytes
            cell_help = new MatrixCell(1, MatrixCell.ECellType.NUMBER);

            // Shows the byte count. A one-value cell gives 0 for number_values_tx and therefore 1
            // here.
            cell_help.SetValue(0, number_values_tx + 1);
            cell_help.Height = 50;
            matrix_line.AddCell(cell_help);

            //Column 7: Tx
            if (number_values_tx >= 0)
            {
                if (number_values_tx >= 0)
                {
                    // The Tx column gets one TEXT_SIGNAL value per transmitter byte, shown as a
                    // left-aligned hex array.
                    cell_help = new MatrixCell(number_values_tx + 1, MatrixCell.ECellType.TEXT_SIGNAL);
                }
                else
                {
                    cell_help = new MatrixCell(1, MatrixCell.ECellType.TEXT);
                }

                cell_help.ValFormat = CellValue.EValueFormat.HEX_ARRAY;
                cell_help.AlignX = MatrixCell.EAlignX.LEFT;
                cell_help.FixedWidth = 1;

                // Each byte value is copied, and its bit conditions are rebuilt as new
                // BitCondition objects from the source entries. The row therefore holds its own
                // condition list, separate from the one in m_transmitter_data.
                for (int i = 0; i <= number_values_tx; i++)
                {
                    CellValueSignals cv_sig = (CellValueSignals)m_transmitter_data.GetValue(i);
                    CellValueSignals cv_sig_help = (CellValueSignals)cell_help.GetValue(i);

                    cv_sig_help.Set(cv_sig.GetInt());

                    int last = cv_sig.BitConditionList.Count - 1;

                    cv_sig_help.BitConditionList.Clear();

                    for (int j = 0; j <= last; j++)
                    {
                        cv_sig_help.BitConditionList.Add(new BitCondition(cv_sig.BitConditionList[j]));
                    }
                }

                matrix_line.AddCell(cell_help);

                m_transmitter_data.Height = 50;
            }

            // The transmitter cell itself is added as the last column, labelled with its two
            // signal lines.
            m_transmitter_data.PostValueText = "SDA,SCL";
            matrix_line.AddCell(m_transmitter_data);

            // m_tx_data gets a new, empty buffer after each row.
            m_tx_data = new I2cApi.DotNet.ArrayListByte();

            // A true return from the update callback means stop, so it is turned into a false
            // return value.
            if (OnTestcaseCreateUpdate(false))
            {
                ok = false;
            }

            return ok;
        }

        /// <summary>
        /// Runs one cycle's master pattern on the boards and writes one report row of output-file
        /// links and the verdict. It is only reached with export set, because m_execute_tests is
        /// true only when CreateExecute opened a report. It returns Failed on a bus or tester
        /// error, Canceled when the status callback requests it, and Success otherwise.
        /// </summary>
        private NegativeTesterTestCase.Result ExecuteOneTest(I2cApi.DotNet.NegativeTesterMaster neg_master, NegativeTesterExecute execute, NegativeTesterExportResult export, int byte_index)
        {
            I2cApi.DotNet.Board.I2cBusStates bus_state;
            string error = null;
            NegativeTesterTestCase.Result return_code = NegativeTesterTestCase.Result.Success;

            if(m_execute_tests == false){
                return NegativeTesterTestCase.Result.Success;
            }

            execute.TestName = TestName;
            execute.SubTestName = String.Format("Byte:");
            execute.ReportFileName = ReportFileName + ".html";
            // Every output file name contains the cycle index passed in as byte_index, so each
            // cycle writes its own set of files.
            execute.NegativeTesterInFileName = System.IO.Path.Combine(Configuration.ReportDirectory, GetTesterInFileName(byte_index));
            execute.VhdFileName = System.IO.Path.Combine(Configuration.ReportDirectory, GetVhdFileName(byte_index));
            execute.TraceDataFileName = System.IO.Path.Combine(Configuration.ReportDirectory, GetTracerOutFileName(byte_index));
            execute.AdcDataFileName = System.IO.Path.Combine(Configuration.ReportDirectory, GetAdcOutFileName(byte_index));
            execute.I2clFileName = System.IO.Path.Combine(Configuration.ReportDirectory, GetI2clOutFileName(byte_index));
            execute.CurrentTestcase = this;

            uint clock;
            // At high speed the faster of the two configured clocks is used. For example, 400,000
            // Hz and 3,400,000 Hz give 3,400,000 Hz.
            if (Configuration.HighSpeedEnabled == false)
            {
                clock = Configuration.Clock;
            }
            else
            {
                clock = Math.Max(Configuration.Clock, Configuration.ClockHighSpeed);
            }

            // Execute
            execute.Reset();

            // Reset clears the state of the previous cycle before the recorded master messages
            // run. Export then writes the per-cycle files whose availability is checked below.
            execute.Execute(neg_master.GetMessages(), clock);
            execute.Export();

            // Any bus state other than normal or unknown counts as a failure. This check comes
            // first, so a stuck bus is reported even if the tester also reported an error.
            bus_state = m_tracer.I2cBusState;
            if (bus_state != I2cApi.DotNet.Board.I2cBusStates.I2C_BUS_STATE_NORMAL && bus_state != I2cApi.DotNet.Board.I2cBusStates.I2C_BUS_STATE_UNKNOWN)
            {
                error = String.Format("Bus State: {0}", bus_state);
            }

            // The tester's own result is only looked at when the bus was fine. Arbitration loss
            // and ERROR map to report text, and all other results leave the test passing.
            if (error == null)
            {
                switch (execute.NegativeTesterResult)
                {
                    case I2cApi.DotNet.NegativeTester.EResult.ARBITRATION_LOST:
                        error = "Arbitration lost";
                        break;
                    case I2cApi.DotNet.NegativeTester.EResult.ERROR:
                        error = "NACK";
                        break;
                }
            }

            if (error != null)
            {
                return_code = NegativeTesterTestCase.Result.Failed;
            }

            // Result
            export.StartRow();
            // The link order (input pattern, VHDL, trace, ADC, I2CL, result) matches the columns
            // that ExportConfiguration set up in the result table. Files that were not produced
            // show "N/A".
            export.WriteTableItemUrl(null, GetTesterInFileName(byte_index));
            if (execute.VhdFileAvailable == true)
            {
                export.WriteTableItemUrl(null, GetVhdFileName(byte_index));
            }
            else
            {
                export.WriteTableItemText("N/A");
            }

            if (execute.TraceDataFileAvailable == true)
            {
                export.WriteTableItemUrl(null, GetTracerOutFileName(byte_index));
            }
            else
            {
                export.WriteTableItemText("N/A");
            }

            if (execute.AdcDataFileAvailable == true)
            {
                export.WriteTableItemUrl(null, GetAdcOutFileName(byte_index));
            }
            else
            {
                export.WriteTableItemText("N/A");
            }

            if (execute.I2clFileAvailable == true)
            {
                export.WriteTableItemUrl(null, GetI2clOutFileName(byte_index));
            }
            else
            {
                export.WriteTableItemText("N/A");
            }

            export.WriteTableItemResult(error);
            export.EndRow();

            // Re-Activate Bus Lines
            execute.FreeStuckedI2cBus();

            // The bus lines are released before the status callback runs. If the callback asks to
            // stop, a "Canceled" row is written and Canceled is returned, which ends the loop in
            // CreateExecute.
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

            return return_code;
        }

        /// <summary>
        /// Writes the report header, navigation, hardware settings of both boards, the test
        /// parameters, and finally opens the result table. With a null export it does nothing,
        /// which is the case in creation mode.
        /// </summary>
        private void ExportConfiguration(NegativeTesterExportResult export)
        {
            if (export != null)
            {
                export.WriteHeadline(UserDefinedName, 1);
                export.WriteNavigationUrl(new string[] { "Test Results", TestName }, new string[] { "index.html" });
                export.WriteHeadline("Test Type: " + TestName, 2);
                
                // Setup
                export.WriteHeadline("Setup", 2);

                // Hardware
                export.StartConfigTable("Negative Tester");

                // The "#,#" format inserts group separators, so 4700 prints as "4,700" under a
                // culture that uses commas. A value of 0 prints as an empty string.
                export.WriteConfigTableItem("Termination Resistor (SCL/SDA)", String.Format("{0} / {1} Ohm", m_negative_tester.TerminationScl.ToString("#,#"), m_negative_tester.TerminationSda.ToString("#,#")));

                // The board reports pull-up current in tenths of a milliamp, so a raw 35 is shown
                // as "3.5".
                double current_scl = m_negative_tester.PullUpCurrentScl / 10.0;
                double current_sda = m_negative_tester.PullUpCurrentSda / 10.0;
                export.WriteConfigTableItem("Termination Current (SCL/SDA)", String.Format("{0} / {1} mA", current_scl.ToString("F1"), current_sda.ToString("F1")));

                export.WriteConfigTableItem("Level Thresholds", String.Format("{0} / {1} %", m_negative_tester.LowLevelThreshold, m_negative_tester.HighLevelThreshold));

                export.EndConfigTable();

                // Hardware
                export.StartConfigTable("Tracer");

                current_scl = m_tracer.PullUpCurrentScl / 10.0;
                current_sda = m_tracer.PullUpCurrentSda / 10.0;
                export.WriteConfigTableItem("Termination Resistor (SCL/SDA)", String.Format("{0} / {1} Ohm", m_tracer.TerminationScl.ToString("#,#"), m_tracer.TerminationSda.ToString("#,#")));
                export.WriteConfigTableItem("Termination Current (SCL/SDA)", String.Format("{0} / {1} mA", current_scl.ToString("F1"), current_sda.ToString("F1")));

                export.WriteConfigTableItem("Level Thresholds", String.Format("{0} / {1} %", m_tracer.LowLevelThreshold, m_tracer.HighLevelThreshold));

                export.EndConfigTable();

                // Parameter
                export.StartConfigTable("Test Configuration");

                export.WriteConfigTableItem("I2C Address (Tested Slave)", Configuration.Address.ToString());

                export.WriteConfigTableItem("Clock", String.Format("{0} Hz", Configuration.Clock.ToString("#,#")));

                // The high-speed clock and the master code are only listed when high speed is
                // enabled. The master code is shown as two hex digits, such as "0x08".
                if (Configuration.HighSpeedEnabled == true)
                {
                    export.WriteConfigTableItem("Clock High-Speed", String.Format("{0} Hz", Configuration.ClockHighSpeed.ToString("#,#")));
                    export.WriteConfigTableItem("High-Speed Master Code", String.Format("0x{0:X2}", Configuration.HighSpeedMasterCode));
                }

                if (Configuration.IgnoreStretching == true)
                {
                    export.WriteConfigTableItem("Ignore Stretching", "Enabled");
                }

                // The row is labelled "Ignore Arbitration lost" and is written when EndArbLost is
                // false, so a listed "Enabled" means the EndArbLost setting is off.
                if (Configuration.EndArbLost == false)
                {
                    export.WriteConfigTableItem("Ignore Arbitration lost", "Enabled");
                }

                // The configured value is cast through int to the API enum so that the report
                // shows the enum name instead of a number.
                export.WriteConfigTableItem("NACK Behaviour", String.Format("{0}", (I2cApi.DotNet.NegativeTester.ENackBehaviour)(int)Configuration.NackBehaviour));
                export.EndConfigTable();

                // Results
                export.WriteHeadline("Results", 2);
                // The six headers match the six cells that ExecuteOneTest writes for each normal
                // row.
                export.StartResultTable(new String[] { "Input Pattern (SVG)", "VHDL Stimuli (VHD)", "Trace Data (HTML)", "ADC Data (SVG)", "Trace/ADC Data (I2CL)", "Result" });
            }
        }

        /// <summary>
        /// Sets the defaults for this test type: report base name "master_bits", one cycle, bitrate
        /// and arbitration options available, and a one-value signal cell.
        /// </summary>
        protected override void Init()
        {
            ReportFileName = "master_bits";
            m_cycles = CYCLES_DEFAULT;
            m_config_bitrate_available = true;
            m_config_arbitration_available = true;
            // The transmitter cell must be of SIGNAL type, because CreateMessageByte and
            // AddMatrixLine cast its values to CellValueSignals.
            m_transmitter_data.CellType = MatrixCell.ECellType.SIGNAL;
            m_transmitter_data.SetNumberValues(1);
            // The base initialization runs after the subclass defaults are set.
            base.Init();
        }
        #endregion

    }
}

/*
 * Abstract base for an I2C negative-test case: derived classes configure a NegativeTesterMaster
 * from the shared NegativeTesterValues and generate messages, which are either run on the hardware
 * or only collected as creation matrix rows. During creation, AddMatrixLine turns the pending
 * m_tx_data bytes and the master's recorded bus levels into one display row, then raises
 * TestcaseCreateUpdate so a listener can cancel. After a run, CreateResultMatrixLine turns decoded
 * trace sub-messages into result rows by copying cells from the ten-cell template in
 * MatrixDataLine, which Init builds with GetEmptyMatrixLine. Timing values move between the
 * configuration and the hardware API through three methods: InitHardwareConfiguration fills zero
 * timings from a fresh master, CheckHardwareConfiguration round-trips them, and InitiateMaster
 * pushes them into m_neg_master.
 */
using System;
using System.Collections.Generic;
using brabevex.I2cApi.DotNet;
using static brabevex.I2cApi.DotNet.NegativeTester;
using System.ComponentModel;
using System.Windows.Forms;
using brabevex.I2cStudio.Properties;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Derived classes supply the name, test count, configuration and CreateExecute, and must
    /// assign m_neg_master before InitiateMaster, AddMatrixLine or GetSignals run, because those
    /// methods dereference it without a null check.
    /// </summary>
    public abstract class NegativeTesterTestCase
    {
        /// <summary>
        /// This event is raised when the state of the test period changes
        /// </summary>
        public event EventHandler<EventArgs> StatusChanged;
        /// <summary>
        /// This event is raised when one tescase was successfully created.
        /// This callback is useful for normal device behaviour tests because this will not cause
        /// a block for a short moment because a message is sent. In this case the creation process
        /// will be performed without executing the created testcase.
        /// </summary>
        public event EventHandler<EventArgs> TestcaseCreateUpdate;

        /// <summary>
        /// Raised only through OnCancelExport. The caller supplies the StatusEventArgs, and the
        /// handler's Cancel flag on that same object becomes the return value.
        /// </summary>
        public event EventHandler<TraceDataExportBase.StatusEventArgs> CancelExport;

        /// <summary>
        /// Factor applied to each level time read from the master in GetSignals before it is stored
        /// in a BusSignal. For example, a level time of 25 becomes 1000.
        /// </summary>
        protected const int TICK_SIGNAL = 40;

        /// <summary>
        /// Store the created matrix lines for testcase creation.
        /// </summary>
        protected List<MatrixLine> m_matrix_lines = new List<MatrixLine>();
        //The current index for the matrix
        protected int m_matrix_line_index = 0;
        /// <summary>
        /// Store the created matrix lines for testcase results.
        /// </summary>
        protected List<MatrixLine> m_matrix_result_lines = new List<MatrixLine>();

        /// <summary>
        /// Read back through GetNumberCreatedTestcases and carried over by Clone. Only derived
        /// classes update it.
        /// </summary>
        protected int m_number_created_testcases = 0;

        /// <summary>
        /// Bytes gathered for the next creation row. AddMatrixLine copies them into the row's
        /// transmit-data and length cells, then replaces the list with an empty one, so each row
        /// sees only the bytes added since the previous row.
        /// </summary>
        protected ArrayListByte m_tx_data = new ArrayListByte();
        /// <summary>
        /// Signal cell for the most recent creation row. AddMatrixLine assigns a new instance for
        /// every row it builds, so a cell already added to an earlier row is not changed by later
        /// rows.
        /// </summary>
        protected MatrixCell m_transmitter_data = new MatrixCell(1, MatrixCell.ECellType.SIGNAL);
        /// <summary>
        /// Hardware master used by InitiateMaster to receive settings and by AddMatrixLine and
        /// GetSignals to read the loop count and the recorded SDA/SCL levels.
        /// </summary>
        protected NegativeTesterMaster m_neg_master;

        /// <summary>
        /// Enable or disable the hardware execution.
        /// This setting is for example useful for handshake procedures where the test data done not matter.
        /// </summary>
        protected bool m_execute_tests = true;

        /// <summary>
        /// Store if the configuration is available in this testcase
        /// </summary>
        protected bool m_config_timing_available = false;
        /// <summary>
        /// Store if the configuration is available in this testcase
        /// </summary>
        protected bool m_config_bitrate_available = false;
        /// <summary>
        /// Store if the configuration is available in this testcase
        /// </summary>
        protected bool m_config_arbitration_available = false;

        /// <summary>
        /// Overall outcome of a test. CreateResultMatrixLine reads it through TestResult to choose
        /// the icon of each result row.
        /// </summary>
        public enum Result
        {
            /// <summary>
            /// Only in this state does the per-message status string decide between the OK and FAIL
            /// icons.
            /// </summary>
            Success,
            /// <summary>
            /// Marks every result row with a FAIL icon, whatever the message status.
            /// </summary>
            Failed,
            /// <summary>
            /// Marks every result row with a FAIL icon, the same as Failed.
            /// </summary>
            Canceled
        }

        /// <summary>
        /// Inside this class the nested type hides System.EventArgs. The StatusChanged and
        /// TestcaseCreateUpdate events therefore carry this type, and a handler can set Cancel to
        /// stop the run or the creation.
        /// </summary>
        public class EventArgs : System.EventArgs
        {
            /// <summary>
            /// Starts as false in every new instance. After all handlers have run, the raising
            /// method returns whatever value it holds.
            /// </summary>
            public bool Cancel;
        }

        /// <summary>
        /// The name for the report file of this testcase.
        /// This name is used to group all testcases of one type together.
        /// </summary>
        public abstract string ReportFileName
        {
            // Used as the report grouping key. AddMatrixLine also writes it into a text cell.
            set;
            get;
        }
        /// <summary>
        /// The name for the testcase.
        /// Tis can be displayed for example in the GUI.
        /// </summary>
        public abstract string TestName
        {
            // Copied into the test-case column of both the template row and every result row.
            get;
        }
        /// <summary>
        /// The number of internal tests.
        /// </summary>
        public abstract int NumberOfTests
        {
            // Reported as the message count by GetMessageDataText.
            get;
        }
        /// <summary>
        /// Access to the configuration values of the testcase
        /// </summary>
        public abstract NegativeTesterValues Configuration
        {
            // Read by nearly every method here without a null check. GetConfig and
            // InitHardwareConfiguration are the only ones that guard against null.
            get;
            set;
        }

        /// <summary>
        /// Create and execute the testcase
        /// </summary>
        /// <returns></returns>
        public abstract Result CreateExecute(bool execute_tests);

        /// <summary>
        /// store the used matrix line for creation of internal testcases.
        /// </summary>
        public MatrixLine MatrixDataLine
        {
            // Ten-cell template whose cells CreateResultMatrixLine copies by position. Init sets
            // it, and Clone hands the same template to the copy instead of building a new one.
            set;
            get;
        }

        /// <summary>
        /// This property returns the usedefined name for this testcase.
        /// This name is used for creation of the testcase and result reports to identify the testcase.
        /// </summary>
        public virtual string UserDefinedName
        {
            // The base class ignores assignments and always reads as empty. The names passed
            // through ConfigStorage and Clone are kept only by types that override this property.
            set { }
            get { return ""; }
        }

        /// <summary>
        /// This property returns true if the transmitter is implemented and can be used.
        /// </summary>
        public virtual bool TransmitterAvailable
        {
            // The base class reports the transmitter as always available. Derived types can
            // override this.
            get { return true; }
        }

        /// <summary>
        /// This property returns true if the receiver is implemented and can be used.
        /// </summary>
        public virtual bool ReceiverAvailable
        {
            // The base class reports the receiver as always available. Derived types can override
            // this.
            get { return true; }
        }

        /// <summary>
        /// This property defines the master that should be used.
        /// This setting define that the normal master should be used instead of the tracer.
        /// This might be useful to generate devicemessages that are not captured with the tracer but handled with the negativetester.
        /// </summary>
        public bool StandardMaster
        {
            // CreateResultMatrixLine sets this to true whenever it builds a row for a normal,
            // non-error sub-message.
            set;
            get;
        }

        /// <summary>
        /// Fraction of messages processed, written by SetMessageProgressValue. The value grows from
        /// 1/n to 1 over n messages.
        /// </summary>
        public virtual double CurrentCreateProgress
        {
            set;
            get;
        }

        /// <summary>
        /// Stored as a flag only. Nothing in this base class reads it.
        /// </summary>
        public virtual bool CreateAllMessages
        {
            set;
            get;
        }

        /// <summary>
        /// This function returns the used parameters defined by the user as a string.
        /// The text will be created automatically depending on the active master and master transmitter/receiver configuration.
        /// </summary>
        /// <returns></returns>
        public virtual string GetParameterText()
        {
            // The base class has no user parameters to describe and returns an empty string.
            string ret = "";

            return ret;
        }

        /// <summary>
        /// Plain storage for hardware details. The base class never reads it.
        /// </summary>
        public virtual HardwareInfo NegativeTesterHwInfo
        {
            set;
            get;
        }

        /// <summary>
        /// Null in the base class, meaning no lower configuration bound is offered.
        /// </summary>
        public virtual NegativeTesterTestCase ConfigMinValue
        {
            get { return null; }
        }
        /// <summary>
        /// Null in the base class, meaning no upper configuration bound is offered.
        /// </summary>
        public virtual NegativeTesterTestCase ConfigMaxValue
        {
            get { return null; }
        }

        /// <summary>
        /// Builds CRLF-separated report lines. The "#,#" format adds group separators, so 400000
        /// gives "400,000" in an invariant-style culture, and a clock of 0 formats as an empty
        /// number.
        /// </summary>
        public virtual string GetConfigurationText()
        {
            string ret = "";

            // Bitrate
            ret += "Bitrate: " + Configuration.Clock.ToString("#,#") + " Hz\r\n";
            // The high-speed bitrate is listed only when high-speed mode is on.
            if (Configuration.HighSpeedEnabled)
            {
                ret += "Bitrate (HS): " + Configuration.ClockHighSpeed.ToString("#,#") + " Hz\r\n";
            }
            // NACK Behaviour
            ret += "NACK Behaviour: " + ((ENackBehaviour)Configuration.NackBehaviour).ToString() + "\r\n";
            // Only non-default switches are listed, so no line appears when stretching is
            // honoured.
            if (Configuration.IgnoreStretching)
            {
                ret += "Ignore SCL stretching: Enabled\r\n";
            }
            // The wording is inverted: EndArbLost false means the run continues after arbitration
            // is lost, which is reported as "ignore ... Enabled".
            if (!Configuration.EndArbLost)
            {
                ret += "Ignore arbitration lost: Enabled\r\n";
            }
            
            return ret;
        }
        /// <summary>
        /// Summary of the addressed device and the message count. The transmitter and receiver
        /// entries are headings only and carry no data.
        /// </summary>
        public virtual string GetMessageDataText()
        {
            string ret = "";

            // Address
            ret += "Address: " + Configuration.Address + "\r\n";
            // Number of testcases
            ret += "Messages: " + NumberOfTests + "\r\n";
            // Enable Tx/Rx
            if (Configuration.MasterTransmitterEnabled)
            {
                // A heading for the transmitter, listed only when the master transmits.
                ret += "Transmitter:\r\n";
            }
            if (Configuration.MasterReceiverEnabled)
            {
                // A heading for the receiver, listed only when the master receives.
                ret += "Receiver:\r\n";
            }

            return ret;
        }

        /// <summary>
        /// Enable sending of all defined data. Otherwise the length parameter directly results in
        /// the length that will be transmitted.
        /// </summary>
        public virtual bool EnableTransmission
        {
            // Saved under the key "EnableSend" by ConfigStorage and copied by Clone.
            set;
            get;
        }
        /// <summary>
        /// Set by derived classes after a run. It must be set before CreateResultMatrixLine is
        /// called, because that method reads it to pick the result icon.
        /// </summary>
        public virtual Result TestResult
        {
            set;
            get;
        }
        public virtual bool ConfigTimingAvailable
        {
            // This flag and the two below stay false unless a derived class sets the matching
            // field. InitiateMaster and SetArbitractionConfigValues consult them.
            get { return m_config_timing_available; }
        }
        public virtual bool ConfigBitrateAvailable
        {
            get { return m_config_bitrate_available; }
        }
        public virtual bool ConfigArbitrationAvailable
        {
            get { return m_config_arbitration_available; }
        }
        /// <summary>
        /// When false, CompareReceivedData accepts any received bytes. It is saved under
        /// "EnableDataCheckWithDefinedData".
        /// </summary>
        public virtual bool EnableDataCheckReceivedData
        {
            set;
            get;
        }
        /// <summary>
        /// Stored here as a flag. InitiateMaster reads Configuration.IgnoreStretching, not this
        /// property.
        /// </summary>
        public virtual bool IgnoreStretching
        {
            set;
            get;
        }
        public virtual bool StopNack
        {
            set;
            get;
        }
        public virtual bool EndArbLost
        {
            set;
            get;
        }

        /// <summary>
        /// Exposes the row counter that AddMatrixLine stamps into the first cell and then
        /// increments. Setting it restarts the numbering of later rows.
        /// </summary>
        public int LineIndex
        {
            set { m_matrix_line_index = value; }
            get { return m_matrix_line_index; }
        }
        /// <summary>
        /// Gives access to the signal cell of the last creation row. A cell assigned here is
        /// replaced by the next AddMatrixLine call.
        /// </summary>
        public MatrixCell TransmitterData
        {
            set { m_transmitter_data = value; }
            get { return m_transmitter_data; }
        }

        /// <summary>
        /// Hidden from property grids and designer serialization, because it returns a new storage
        /// object on every read.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ConfigurationStorage ConfigStorage
        {
            // Loading order matters: the configuration values come first, then this class's own
            // keys with their defaults, and finally zero timings are filled from hardware
            // defaults. Any exception, including one caused by a null value, is swallowed and
            // leaves whatever was already loaded.
            set
            {
                try
                {
                    // This call is made even when value is null. The null check below protects
                    // only the keys read by this class.
                    Configuration.ReadFromConfigStorage(value);
                    if (value != null)
                    {
                        // A missing key falls back to an empty name, send enabled, and the data
                        // check enabled.
                        UserDefinedName = value.GetValueWithDefault("UserDefinedName", "");
                        EnableTransmission = value.GetValueWithDefault("EnableSend", true);
                        EnableDataCheckReceivedData = value.GetValueWithDefault("EnableDataCheckWithDefinedData", true);
                    }
                    // Passing false keeps any loaded non-zero timings. Only the timings that are
                    // zero take the master's defaults.
                    InitHardwareConfiguration(false);
                }
                catch
                {
                }
            }
            // Starts from the configuration's own storage and adds this class's three keys. The
            // key names match those read by the setter, so saving and loading the storage restores
            // the same values.
            get
            {
                ConfigurationStorage ret;

                ret = Configuration.WriteToFromConfigStorage();

                try
                {
                    // Replaces a null name with an empty string before it is stored.
                    if (UserDefinedName == null)
                    {
                        UserDefinedName = "";
                    }
                    ret.Values["UserDefinedName"] = UserDefinedName;
                    ret.Values["EnableSend"] = EnableTransmission;
                    ret.Values["EnableDataCheckWithDefinedData"] = EnableDataCheckReceivedData;
                }
                catch
                {
                }

                return ret;
            }
        }

        /// <summary>
        /// Copies the settings this class owns into an existing destination object and returns it.
        /// The transmitter cell is copied into dst's own cell rather than shared. The matrix row
        /// lists and the configuration are not copied.
        /// </summary>
        public virtual Object Clone(NegativeTesterTestCase dst)
        {
            dst.UserDefinedName = UserDefinedName;
            dst.EnableTransmission = EnableTransmission;
            dst.EnableDataCheckReceivedData = EnableDataCheckReceivedData;
            dst.m_number_created_testcases = m_number_created_testcases;
            dst.MatrixDataLine = MatrixDataLine;

            dst.m_transmitter_data.Copy(m_transmitter_data);

            return dst;
        }

        /// <summary>
        /// Converts a message index into a fraction of the range from start to stop, both
        /// inclusive. For example, with index 5, start 1 and stop 10, the range holds 10 messages,
        /// the position is 5, and the progress is 0.5.
        /// </summary>
        public void SetMessageProgressValue(int index, int start, int stop, int step)
        {
            int num_messages = stop - start + 1;
            // Held as a double so that the division below is not integer division.
            double current_pos = index - start + 1;

            current_pos = current_pos / num_messages;

            CurrentCreateProgress = current_pos;
        }

        /// <summary>
        /// Count of created test cases, as recorded by derived classes.
        /// </summary>
        public int GetNumberCreatedTestcases()
        {
            return m_number_created_testcases;
        }

        /// <summary>
        /// Returns the live list rather than a copy, so the caller sees later additions and can
        /// modify it.
        /// </summary>
        public List<MatrixLine> GetMatrixLines()
        {
            return m_matrix_lines;
        }

        /// <summary>
        /// Returns the live list of result rows filled by CreateResultMatrixLine.
        /// </summary>
        public List<MatrixLine> GetMatrixResultLines()
        {
            return m_matrix_result_lines;
        }

        /// <summary>
        /// Builds a new template row on each call, using the current name and test name.
        /// </summary>
        public MatrixLine GetMatrixResultEmptyLine()
        {
            return GetEmptyMatrixLine();
        }

        /// <summary>
        /// The base class creates nothing and returns null. Derived types override this to build
        /// their own case bound to the given boards.
        /// </summary>
        public virtual NegativeTesterTestCase CreateTestCase(Board negative_tester, Board tracer)
        {
            return null;
        }

        /// <summary>
        /// The base class creates nothing and returns null.
        /// </summary>
        public virtual NegativeTesterTestCase CreateTestCase()
        {
            return null;
        }

        /// <summary>
        /// This function reads the current configuration from the hardware.
        /// For all parameters that are NULL the hardware default is taken.
        /// The NegativeTester card must be executed the first time at the beginning to read all default parameters.
        /// </summary>
        public void InitHardwareConfiguration(bool read_allways)
        {
            // A new master is used only to read its default timing values. The master in
            // m_neg_master is not touched.
            NegativeTesterMaster neg_master_tmp = new NegativeTesterMaster();
            
            // When Configuration is null, the method does nothing.
            if ((neg_master_tmp != null) && (Configuration != null))
            {
                // A value of 0 means the timing was never set. Each zero timing is taken from the
                // master, and passing true overwrites every timing. For example, if TimeHigh is 0
                // and TimeBuf is 500, only TimeHigh changes unless read_allways is set.
                if ((Configuration.TimeLowBeforeHigh == 0) || read_allways)
                {
                    Configuration.TimeLowBeforeHigh = neg_master_tmp.TimeLowBeforeHigh;
                }
                if ((Configuration.TimeHighSpeedLowBeforeHigh == 0) || read_allways)
                {
                    Configuration.TimeHighSpeedLowBeforeHigh = neg_master_tmp.TimeHighSpeedLowBeforeHigh;
                }
                if ((Configuration.TimeLowAfterHigh == 0) || read_allways)
                {
                    Configuration.TimeLowAfterHigh = neg_master_tmp.TimeLowAfterHigh;
                }
                if ((Configuration.TimeHighSpeedLowAfterHigh == 0) || read_allways)
                {
                    Configuration.TimeHighSpeedLowAfterHigh = neg_master_tmp.TimeHighSpeedLowAfterHigh;
                }
                if ((Configuration.TimeHigh == 0) || read_allways)
                {
                    Configuration.TimeHigh = neg_master_tmp.TimeHigh;
                }
                if ((Configuration.TimeHighSpeedHigh == 0) || read_allways)
                {
                    Configuration.TimeHighSpeedHigh = neg_master_tmp.TimeHighSpeedHigh;
                }
                if ((Configuration.TimeBuf == 0) || read_allways)
                {
                    Configuration.TimeBuf = neg_master_tmp.TimeBuf;
                }
                if ((Configuration.TimeSuSta == 0) || read_allways)
                {
                    Configuration.TimeSuSta = neg_master_tmp.TimeSuSta;
                }
                if ((Configuration.TimeHighSpeedSuSta == 0) || read_allways)
                {
                    Configuration.TimeHighSpeedSuSta = neg_master_tmp.TimeHighSpeedSuSta;
                }
                if ((Configuration.TimeHdSta == 0) || read_allways)
                {
                    Configuration.TimeHdSta = neg_master_tmp.TimeHdSta;
                }
                if ((Configuration.TimeHighSpeedHdSta == 0) || read_allways)
                {
                    Configuration.TimeHighSpeedHdSta = neg_master_tmp.TimeHighSpeedHdSta;
                }
                if ((Configuration.TimeSuSto == 0) || read_allways)
                {
                    Configuration.TimeSuSto = neg_master_tmp.TimeSuSto;
                }
                if ((Configuration.TimeHighSpeedSuSto == 0) || read_allways)
                {
                    Configuration.TimeHighSpeedSuSto = neg_master_tmp.TimeHighSpeedSuSto;
                }
                if ((Configuration.TimeSp == 0) || read_allways)
                {
                    // TimeSp is the last timing handled here. CreateSpikes and
                    // EnableTimeConfiguration are not filled in.
                    Configuration.TimeSp = neg_master_tmp.TimeSp;
                }
            }
        }
        /// <summary>
        /// The base check only normalises timings through the hardware API. Overrides can add
        /// checks of their own.
        /// </summary>
        public virtual void CheckTestcaseData()
        {
            CheckHardwareConfiguration();
        }

        /// <summary>
        /// This is the generic function for adding a result line to the result list.
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public Result CreateResultMatrixLine(DorlenexTraceFormatter.RawSubMessageBase[] msg)
        {
            // Stays Success unless a template cell is missing. A message with an error status
            // still returns Success and is marked only by its icon and StatusValid.
            Result ret = Result.Success;

            int count_cells = 0;
            MatrixCell current_cell, new_cell;

            // Builds at most one result row per sub-message. Every row starts with the same four
            // columns: index, user name, test name and result. The remaining six columns depend on
            // whether the entry is an error record or a decoded message.
            for (int k = 0; k < msg.Length; k++)
            {
                // The template position restarts for every message, so each row reads template
                // cells 0 to 9 again.
                count_cells = 0;
                brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RawSubMessageBase current_msg = msg[k];
                brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RawSubMessage new_sub_msg = current_msg as brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RawSubMessage;
                brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RawSubMessageError message_error = current_msg as brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RawSubMessageError;

                //Add a new matrix with the updated lines
                MatrixLine ml = new MatrixLine();

                // The template must hold at least ten cells, as GetEmptyMatrixLine builds it. A
                // missing cell ends the method with Failed, and rows already added stay in the
                // result list.
                current_cell = MatrixDataLine.GetCell(count_cells++);
                if (current_cell == null)
                {
                    return Result.Failed;
                }
                new_cell = new MatrixCell(current_cell);
                // The first cell is a copy of the template's index cell, not a counter, and only
                // its number format changes here.
                new_cell.LanguageFormat = MatrixCell.ELanguageFormat.AUTO_DEC;
                ml.AddCell(new_cell);

                //2 UserDefinedName
                current_cell = MatrixDataLine.GetCell(count_cells++);
                if (current_cell == null)
                {
                    return Result.Failed;
                }
                new_cell = new MatrixCell(current_cell);
                new_cell.Text = UserDefinedName;
                ml.AddCell(new_cell);
                //3 Testcase
                current_cell = MatrixDataLine.GetCell(count_cells++);
                if (current_cell == null)
                {
                    return Result.Failed;
                }
                new_cell = new MatrixCell(current_cell);
                new_cell.Text = TestName;
                ml.AddCell(new_cell);
                //4 Result
                current_cell = MatrixDataLine.GetCell(count_cells++);
                if (current_cell == null)
                {
                    return Result.Failed;
                }
                new_cell = new MatrixCell(current_cell);
                // StatusValid becomes true only when the test succeeded and this message's status
                // is exactly "OK".
                ml.StatusValid = false;
                switch (TestResult)
                {
                    case Result.Success:
                        // With TestResult Success, the status string decides the icon: "OK" shows
                        // OK and is valid, "ERR" shows FAIL, and any other text shows OK but stays
                        // invalid.
                        if (current_msg.status == "OK")
                        {
                            ml.StatusValid = true;
                            new_cell.IconType = MatrixCell.EIconType.OK;
                        }
                        else if (current_msg.status == "ERR")
                        {
                            new_cell.IconType = MatrixCell.EIconType.FAIL;
                        }
                        else
                        {
                            new_cell.IconType = MatrixCell.EIconType.OK;
                        }
                        break;
                    case Result.Failed:
                        new_cell.IconType = MatrixCell.EIconType.FAIL;
                        break;
                    case Result.Canceled:
                        new_cell.IconType = MatrixCell.EIconType.FAIL;
                        break;
                }
                // The result column shows only its icon. A single space with DisplaySpace keeps
                // the cell from being drawn as empty.
                new_cell.Text = " ";
                new_cell.DisplaySpace = true;
                ml.AddCell(new_cell);

                // An error record copies template cells 4 to 8 unchanged and puts the error
                // description in the last, left-aligned text column.
                if (message_error != null)
                {
                    // Holds the error description text that is placed in the tenth cell below.
                    string disable_bits = message_error.error_description;
                    //Message parameters
                    //5
                    current_cell = MatrixDataLine.GetCell(count_cells++);
                    if (current_cell == null)
                    {
                        return Result.Failed;
                    }
                    new_cell = new MatrixCell(current_cell);
                    ml.AddCell(new_cell);
                    //6
                    current_cell = MatrixDataLine.GetCell(count_cells++);
                    if (current_cell == null)
                    {
                        return Result.Failed;
                    }
                    new_cell = new MatrixCell(current_cell);
                    ml.AddCell(new_cell);
                    //7
                    current_cell = MatrixDataLine.GetCell(count_cells++);
                    if (current_cell == null)
                    {
                        return Result.Failed;
                    }
                    new_cell = new MatrixCell(current_cell);
                    ml.AddCell(new_cell);
                    //8
                    current_cell = MatrixDataLine.GetCell(count_cells++);
                    if (current_cell == null)
                    {
                        return Result.Failed;
                    }
                    new_cell = new MatrixCell(current_cell);
                    ml.AddCell(new_cell);
                    //9
                    current_cell = MatrixDataLine.GetCell(count_cells++);
                    if (current_cell == null)
                    {
                        return Result.Failed;
                    }
                    new_cell = new MatrixCell(current_cell);
                    ml.AddCell(new_cell);
                    //10
                    current_cell = MatrixDataLine.GetCell(count_cells++);
                    if (current_cell == null)
                    {
                        return Result.Failed;
                    }
                    new_cell = new MatrixCell(current_cell);
                    new_cell.CellType = MatrixCell.ECellType.TEXT;
                    new_cell.AlignX = MatrixCell.EAlignX.LEFT;
                    new_cell.Text = disable_bits;
                    ml.AddCell(new_cell);

                    // The row is stored here. A sub-message that matches neither type is built up
                    // to its result column and then dropped.
                    AddMatrixResultLine(ml);
                }
                // A decoded message fills the same six columns with its speed, start/stop
                // condition, address, direction, length and data, as shown in the comments below.
                if (new_sub_msg != null)
                {
                    //HS
                    current_cell = MatrixDataLine.GetCell(count_cells++);
                    if (current_cell == null)
                    {
                        return Result.Failed;
                    }
                    new_cell = new MatrixCell(current_cell);
                    new_cell.Text = " ";
                    new_cell.DisplaySpace = true;
                    // Only "HS" and "LS" set an icon. Other speed texts leave the template's icon.
                    if (new_sub_msg.speed == "HS")
                    {
                        new_cell.IconType = MatrixCell.EIconType.HS;
                    }
                    if (new_sub_msg.speed == "LS")
                    {
                        new_cell.IconType = MatrixCell.EIconType.LS;
                    }
                    ml.AddCell(new_cell);
                    //Start/Stop
                    current_cell = MatrixDataLine.GetCell(count_cells++);
                    if (current_cell == null)
                    {
                        return Result.Failed;
                    }
                    new_cell = new MatrixCell(current_cell);
                    new_cell.Text = " ";
                    new_cell.DisplaySpace = true;
                    // The condition codes are compared with their exact spacing: "S " means start,
                    // "SP" means start plus stop, and " P" means stop. Any other text keeps the
                    // template icon.
                    if (new_sub_msg.start_stop == "S ")
                    {
                        new_cell.IconType = MatrixCell.EIconType.S;
                    }
                    if (new_sub_msg.start_stop == "SP")
                    {
                        new_cell.IconType = MatrixCell.EIconType.SP;
                    }
                    if (new_sub_msg.start_stop == " P")
                    {
                        new_cell.IconType = MatrixCell.EIconType.P;
                    }
                    ml.AddCell(new_cell);
                    //Address
                    current_cell = MatrixDataLine.GetCell(count_cells++);
                    if (current_cell == null)
                    {
                        return Result.Failed;
                    }
                    new_cell = new MatrixCell(current_cell);
                    // The address size is given as the text "7" or "10". The numeric address
                    // itself comes from GetIntFromAddressString.
                    if (new_sub_msg.i2c_addr_type == "7")
                    {
                        new_cell.IconType = MatrixCell.EIconType.ADDR_7BIT;
                    }
                    if (new_sub_msg.i2c_addr_type == "10")
                    {
                        new_cell.IconType = MatrixCell.EIconType.ADDR_10BIT;
                    }
                    int addr = GetIntFromAddressString(new_sub_msg.i2c_addr);
                    // An address string that cannot be parsed is stored as 0.
                    new_cell.SetValue(0, addr);
                    ml.AddCell(new_cell);
                    //TX/RX
                    current_cell = MatrixDataLine.GetCell(count_cells++);
                    if (current_cell == null)
                    {
                        return Result.Failed;
                    }
                    new_cell = new MatrixCell(current_cell);
                    new_cell.Text = " ";
                    new_cell.DisplaySpace = true;
                    if (new_sub_msg.direction == "TX")
                    {
                        new_cell.IconType = MatrixCell.EIconType.TRANSMIT;
                    }
                    if (new_sub_msg.direction == "RX")
                    {
                        new_cell.IconType = MatrixCell.EIconType.RECEIVE;
                    }
                    ml.AddCell(new_cell);
                    //length TX
                    current_cell = MatrixDataLine.GetCell(count_cells++);
                    if (current_cell == null)
                    {
                        return Result.Failed;
                    }
                    new_cell = new MatrixCell(current_cell);
                    // The length is shown exactly as the trace text provides it, without parsing.
                    new_cell.Text = new_sub_msg.data_length;
                    ml.AddCell(new_cell);
                    //Tx data
                    current_cell = MatrixDataLine.GetCell(count_cells++);
                    if (current_cell == null)
                    {
                        return Result.Failed;
                    }
                    new_cell = new MatrixCell(current_cell);
                    // A length of "0" turns the data column into an empty, left-aligned text cell.
                    // Any other length parses the data text into values.
                    if (new_sub_msg.data_length != "0")
                    {
                        new_cell.SetValuesFromString(new_sub_msg.data);
                        ml.AddCell(new_cell);
                    }
                    else
                    {
                        new_cell.CellType = MatrixCell.ECellType.TEXT;
                        new_cell.AlignX = MatrixCell.EAlignX.LEFT;
                        new_cell.Text = "";
                        ml.AddCell(new_cell);
                    }
                    // Every decoded message switches StandardMaster on, whatever its contents.
                    StandardMaster = true;

                    AddMatrixResultLine(ml);
                }
            }
            return ret;
        }

        /// <summary>
        /// Reads a decimal number, or a hexadecimal one after a lowercase "0x" prefix. For example,
        /// "0x1A" is stripped to "1A" and parsed as 26, and "80" parses as 80.
        /// </summary>
        protected int GetIntFromAddressString(string value_string)
        {
            int ret = 0;
            // Any text that fails to parse yields 0, including a bare "0x", an uppercase "0X"
            // prefix, or a null string, because the empty catch swallows the exception.
            try
            {
                // Check if the format is hex with 0x
                if (value_string.Length >= 3 && value_string.Substring(0, 2) == "0x")
                {
                    value_string = value_string.Substring(2, value_string.Length - 2);
                    ret = int.Parse(value_string, System.Globalization.NumberStyles.HexNumber);
                }
                else
                {
                    ret = int.Parse(value_string);
                }
            }
            catch { }
            return ret;
        }

        /// <summary>
        /// Pushes the configuration into m_neg_master. The bitrates are sent only when bitrate
        /// configuration is available, and the timings only when timing is available and enabled in
        /// the configuration.
        /// </summary>
        protected void InitiateMaster()
        {
            // Bitrate
            if (m_config_bitrate_available)
            {
                m_neg_master.Bitrate = Configuration.Clock;
                m_neg_master.BitrateHighSpeed = Configuration.ClockHighSpeed;
            }

            // HS-Token
            m_neg_master.HighSpeedToken = Configuration.HighSpeedMasterCode;
            // Arbitration
            SetArbitractionConfigValues();
            // These two values are read after SetArbitractionConfigValues, so a case without
            // arbitration configuration sends the forced defaults instead of the user's values.
            m_neg_master.IgnoreStretching = Configuration.IgnoreStretching;
            m_neg_master.StopAtArbitrationLost = Configuration.EndArbLost;

            // NACK Behaviour
            m_neg_master.NackBehaviour = (brabevex.I2cApi.DotNet.NegativeTester.ENackBehaviour)Configuration.NackBehaviour;
            // Timings
            if (m_config_timing_available && Configuration.EnableTimeConfiguration)
            {
                m_neg_master.TimeLowBeforeHigh = Configuration.TimeLowBeforeHigh;
                m_neg_master.TimeHighSpeedLowBeforeHigh = Configuration.TimeHighSpeedLowBeforeHigh;
                m_neg_master.TimeLowAfterHigh = Configuration.TimeLowAfterHigh;
                m_neg_master.TimeHighSpeedLowAfterHigh = Configuration.TimeHighSpeedLowAfterHigh;
                m_neg_master.TimeHigh = Configuration.TimeHigh;
                m_neg_master.TimeHighSpeedHigh = Configuration.TimeHighSpeedHigh;
                m_neg_master.TimeBuf = Configuration.TimeBuf;
                m_neg_master.TimeSuSta = Configuration.TimeSuSta;
                m_neg_master.TimeHighSpeedSuSta = Configuration.TimeHighSpeedSuSta;
                m_neg_master.TimeHdSta = Configuration.TimeHdSta;
                m_neg_master.TimeHighSpeedHdSta = Configuration.TimeHighSpeedHdSta;
                m_neg_master.TimeSuSto = Configuration.TimeSuSto;
                m_neg_master.TimeHighSpeedSuSto = Configuration.TimeHighSpeedSuSto;
                m_neg_master.TimeSp = Configuration.TimeSp;
                // Spike creation is also sent only inside this timing block, so it has no effect
                // unless timing configuration is on.
                m_neg_master.CreateSpikes = Configuration.EnableSpike;
            }
        }

        /// <summary>
        /// When arbitration is not configurable, the method writes fixed values into the
        /// configuration itself. Those values stay after the call and are saved by ConfigStorage.
        /// </summary>
        public virtual void SetArbitractionConfigValues()
        {
            if (m_config_arbitration_available)
            {
                // use user defined values
            }
            else
            {
                Configuration.IgnoreStretching = true;
                Configuration.EndArbLost = false;
                Configuration.NackBehaviour = 1;
            }
        }

        /// <summary>
        /// Each timing is assigned to a temporary master and read back. The configuration ends up
        /// with whatever the master reports after the assignment, so any adjustment made by the
        /// API's setter is carried back.
        /// </summary>
        protected void CheckHardwareConfiguration()
        {
            NegativeTesterMaster neg_master_tmp = new NegativeTesterMaster();
            neg_master_tmp.TimeLowBeforeHigh = Configuration.TimeLowBeforeHigh;
            Configuration.TimeLowBeforeHigh = neg_master_tmp.TimeLowBeforeHigh;
            neg_master_tmp.TimeHighSpeedLowBeforeHigh = Configuration.TimeHighSpeedLowBeforeHigh;
            Configuration.TimeHighSpeedLowBeforeHigh = neg_master_tmp.TimeHighSpeedLowBeforeHigh;
            neg_master_tmp.TimeLowAfterHigh = Configuration.TimeLowAfterHigh;
            Configuration.TimeLowAfterHigh = neg_master_tmp.TimeLowAfterHigh;
            neg_master_tmp.TimeHighSpeedLowAfterHigh = Configuration.TimeHighSpeedLowAfterHigh;
            Configuration.TimeHighSpeedLowAfterHigh = neg_master_tmp.TimeHighSpeedLowAfterHigh;
            neg_master_tmp.TimeHigh = Configuration.TimeHigh;
            Configuration.TimeHigh = neg_master_tmp.TimeHigh;
            neg_master_tmp.TimeHighSpeedHigh = Configuration.TimeHighSpeedHigh;
            Configuration.TimeHighSpeedHigh = neg_master_tmp.TimeHighSpeedHigh;
            neg_master_tmp.TimeBuf = Configuration.TimeBuf;
            Configuration.TimeBuf = neg_master_tmp.TimeBuf;
            neg_master_tmp.TimeSuSta = Configuration.TimeSuSta;
            Configuration.TimeSuSta = neg_master_tmp.TimeSuSta;
            neg_master_tmp.TimeHighSpeedSuSta = Configuration.TimeHighSpeedSuSta;
            Configuration.TimeHighSpeedSuSta = neg_master_tmp.TimeHighSpeedSuSta;
            neg_master_tmp.TimeHdSta = Configuration.TimeHdSta;
            Configuration.TimeHdSta = neg_master_tmp.TimeHdSta;
            neg_master_tmp.TimeHighSpeedHdSta = Configuration.TimeHighSpeedHdSta;
            Configuration.TimeHighSpeedHdSta = neg_master_tmp.TimeHighSpeedHdSta;
            neg_master_tmp.TimeSuSto = Configuration.TimeSuSto;
            Configuration.TimeSuSto = neg_master_tmp.TimeSuSto;

            neg_master_tmp.TimeHighSpeedSuSto = Configuration.TimeHighSpeedSuSto;
            Configuration.TimeHighSpeedSuSto = neg_master_tmp.TimeHighSpeedSuSto;
            neg_master_tmp.TimeSp = Configuration.TimeSp;
            Configuration.TimeSp = neg_master_tmp.TimeSp;
        }
        /// <summary>
        /// Call this function when the state changes.
        /// This allows the user to abort the etstls.
        /// </summary>
        /// <returns>true if canceled</returns>
        protected bool OnStatusChanged()
        {
            // A new args object is created on each call, so Cancel starts false. Every handler
            // receives the same object, so the value left by the last handler to write it is what
            // the method returns.
            if (StatusChanged != null)
            {
                EventArgs e = new EventArgs();
                StatusChanged(this, e);
                return e.Cancel;
            }
            return false;
        }

        /// <summary>
        /// Call this function when the state changes.
        /// This allows the user to abort the etstls.
        /// </summary>
        /// <returns>true if canceled</returns>
        protected bool OnTestcaseCreateUpdate(bool execute_tests)
        {
            // Raised only when test cases are being created without running them. When tests are
            // executed, the method never cancels and returns false.
            if (!execute_tests)
            {
                if (TestcaseCreateUpdate != null)
                {
                    EventArgs e = new EventArgs();
                    TestcaseCreateUpdate(this, e);
                    return e.Cancel;
                }
            }
            return false;
        }

        /// <summary>
        /// Unlike the other raisers, this one uses the caller's args object, so a Cancel value the
        /// caller set beforehand is returned unchanged if no handler resets it.
        /// </summary>
        protected bool OnCancelExport(TraceDataExportBase.StatusEventArgs e)
        {
            if (CancelExport != null)
            {
                CancelExport(this, e);
                return e.Cancel;
            }
            return false;
        }

        /// <summary>
        /// Ensures that neither the transmit data nor the expected receive data is empty by adding
        /// a single 0x00 byte where needed. The method returns false when either list had to be
        /// padded.
        /// </summary>
        protected bool CheckSetMasterData()
        {
            bool ret = true;
            if (Configuration.MasterTransmitterData.Count == 0)
            {
                Configuration.MasterTransmitterData.Add(0x00);
                ret = false;
            }

            if (Configuration.ExpectedMasterReceiverData.Count == 0)
            {
                Configuration.ExpectedMasterReceiverData.Add(0x00);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Builds one creation row from the current configuration, m_tx_data and the master's
        /// recorded bus levels. It returns false only when a TestcaseCreateUpdate handler cancels.
        /// </summary>
        protected virtual bool AddMatrixLine(int length_receive, bool tx, int rx_ptr_length, bool execute_tests)
        {
            // This flag is constant false, so the test-type cell below is never added.
            bool manual_increment = false;
            bool ret = true;

            //-- If testcase should be directly execured no matrix lines must be created.
            if (execute_tests)
            {
                return ret;
            }

            MatrixCell new_cell = new MatrixCell(1, MatrixCell.ECellType.NUMBER);

            // The row is added to the list first and then filled in place through current_line.
            m_matrix_lines.Add(new MatrixLine());
            MatrixLine current_line = m_matrix_lines[m_matrix_lines.Count - 1];

            //Line Index
            new_cell = new MatrixCell(1, MatrixCell.ECellType.NUMBER);
            new_cell.Height = 50;
            // The row number is taken and then incremented, so rows are numbered 0, 1, 2 and so
            // on, unless LineIndex is reset.
            new_cell.SetValue(0, m_matrix_line_index++);
            current_line.AddCell(new_cell);
            //User Text
            new_cell = new MatrixCell(1, MatrixCell.ECellType.TEXT);
            new_cell.Height = 50;
            // This text cell is replaced by the next assignment without being added to the row.
            new_cell.Text = ReportFileName;
            //Test Count
            new_cell = new MatrixCell(1, MatrixCell.ECellType.NUMBER);
            new_cell.Height = 50;
            // Shows the master's loop count as the test count.
            new_cell.SetValue(0, m_neg_master.LoopCount);
            current_line.AddCell(new_cell);
            //Test type
            new_cell = new MatrixCell(1, MatrixCell.ECellType.TEXT);
            new_cell.Height = 50;

            new_cell.Text = "";
            if (manual_increment)
            {
                current_line.AddCell(new_cell);
            }
            //Address
            new_cell = new MatrixCell(1, MatrixCell.ECellType.TEXT);
            // The address is written in uppercase hex with at least two digits. For example, 0x50
            // gives "0X50" and 0x3A5 gives "0X3A5". The icon distinguishes a 10-bit address from a
            // 7-bit one.
            string addr_str = string.Format("0X{0:X2}", Configuration.Address.Address);
            new_cell.IconType = (Configuration.Address.IsTenBitAddress ? MatrixCell.EIconType.ADDR_10BIT : MatrixCell.EIconType.ADDR_7BIT);
            new_cell.Text = addr_str;
            current_line.AddCell(new_cell);
            //Mode
            new_cell = new MatrixCell(1, MatrixCell.ECellType.TEXT);
            new_cell.Height = 50;
            new_cell.IconType = (tx ? MatrixCell.EIconType.TRANSMIT : MatrixCell.EIconType.RECEIVE);
            // Any positive receive pointer length overrides the direction icon with the combined
            // transmit-receive icon.
            if (rx_ptr_length > 0)
            {
                new_cell.IconType = MatrixCell.EIconType.TRANSMIT_RECEIVE;
            }
            new_cell.Text = " ";
            new_cell.DisplaySpace = true;
            current_line.AddCell(new_cell);
            //Length
            new_cell = new MatrixCell(1, MatrixCell.ECellType.NUMBER);
            // The length column counts the pending transmit bytes, not the receive length.
            new_cell.SetValue(0, m_tx_data.Count);
            new_cell.Height = 50;
            current_line.AddCell(new_cell);
            //Length Rx or hidden
            if (tx)
            {
                new_cell = new MatrixCell(1, MatrixCell.ECellType.TEXT);
            }
            else
            {
                new_cell = new MatrixCell(1, MatrixCell.ECellType.NUMBER);
                new_cell.SetValue(0, length_receive);
            }
            new_cell.Height = 50;
            current_line.AddCell(new_cell);
            //Transmit Data
            if (m_tx_data != null)
            {
                // One value per byte: three pending bytes give a value_cell_size of 2 and a cell
                // with 3 hex values. With no bytes the size is -1, which gives an empty text cell
                // and runs the loop zero times.
                int value_cell_size = m_tx_data.Count - 1;
                if (value_cell_size >= 0)
                {
                    new_cell = new MatrixCell(value_cell_size + 1, MatrixCell.ECellType.NUMBER);
                }
                else
                {
                    new_cell = new MatrixCell(value_cell_size + 1, MatrixCell.ECellType.TEXT);
                }
                new_cell.ValFormat = CellValue.EValueFormat.HEX_ARRAY;
                new_cell.AlignX = MatrixCell.EAlignX.LEFT;
                new_cell.FixedWidth = 1;
                for (int i = 0; i <= value_cell_size; i++)
                {
                    new_cell.SetValue(i, m_tx_data[i]);
                }
                current_line.AddCell(new_cell);
                //the current data
                m_transmitter_data = new MatrixCell(1, MatrixCell.ECellType.SIGNAL);
                int num_signal_elements = m_transmitter_data.GetNumberValues() - 1;
                if (num_signal_elements >= 0)
                {
                    CellValueSignals current_value = (CellValueSignals)m_transmitter_data.GetValue(num_signal_elements);
                    GetSignals(current_value);
                }
                m_transmitter_data.Height = 50;
            }
            // Labels the signal pair in the order SDA, SCL, which matches the argument order of
            // the BusSignal constructor.
            m_transmitter_data.PostValueText = "SDA,SCL";
            current_line.AddCell(m_transmitter_data);
            // Clears the pending bytes so that the next row starts empty.
            m_tx_data = new ArrayListByte();     //is only required for creation!

            //Check if to abort
            if (OnTestcaseCreateUpdate(execute_tests))
            {
                ret = false;    // abort creation
            }
            return ret;
        }

        /// <summary>
        /// Converts the master's recorded levels into BusSignal entries, scaling time by
        /// TICK_SIGNAL, and attaches them to the given value.
        /// </summary>
        protected BusSignal[] GetSignals(CellValueSignals current_value)
        {
            BusSignal[] ret = null;
            List<brabevex.I2cApi.DotNet.NegativeTester.LevelsMaster> new_levels = new List<brabevex.I2cApi.DotNet.NegativeTester.LevelsMaster>(System.Linq.Enumerable.Cast<brabevex.I2cApi.DotNet.NegativeTester.LevelsMaster>(m_neg_master.GetMessages().levels));
            int num_signals = new_levels.Count - 1;
            if (num_signals >= 0)
            {
                int count = 0;
                // The array has exactly one entry per recorded level, in the order the levels were
                // recorded.
                ret = new BusSignal[num_signals + 1];
                for (int l = 0; l <= num_signals; l++)
                {
                    bool scl = new_levels[l].scl;
                    bool sda = new_levels[l].sda;
                    ulong time = new_levels[l].time;
                    time *= TICK_SIGNAL;
                    ret[count++] = new BusSignal(sda, scl, time);
                }
            }
            //required for creation
            if (ret == null)
            {
                // With no recorded levels, a single-slot array is still attached, so the cell
                // always holds a signal array.
                ret = new BusSignal[1];
            }
            // A new condition is appended, but the signals are always written to the first
            // condition in the list. These are the same condition only when the list was empty
            // beforehand.
            current_value.BitConditionList.Add(new BitCondition());
            current_value.BitConditionList[0].Signals = ret;

            return ret;
        }

        /// <summary>
        /// Appends to the list that GetMatrixResultLines exposes.
        /// </summary>
        protected void AddMatrixResultLine(MatrixLine new_line)
        {
            m_matrix_result_lines.Add(new_line);
        }

        /// <summary>
        /// Checks received bytes against a pattern that repeats when it is shorter. For example,
        /// with expected bytes AA BB and an expected length of 5, the comparison runs against AA BB
        /// AA BB AA. Only the shorter of the received count and the expected length is checked, so
        /// fewer received bytes than expected still pass.
        /// </summary>
        protected bool CompareReceivedData(brabevex.I2cApi.DotNet.ParsedTraceData msg, int message_index, byte[] expected_data, int expected_length, ref string error_message)
        {
            // The error message is cleared first, so the caller never sees stale text after a
            // successful check.
            error_message = "";
            //compare received data
            if (EnableDataCheckReceivedData && (expected_data.Length != 0))
            {
                int data_ptr = 0;
                for (int i = 0; i < System.Math.Min(msg.data.Count, expected_length); i++)
                {
                    if (expected_data[data_ptr] != msg.data[i])
                    {
                        error_message = string.Format("Message {0}: Received data does not match expected data at position {1}: {2:X2}!={3:X2}", message_index, i, msg.data[i], expected_data[data_ptr]);
                        return false;
                    }
                    data_ptr++;
                    // Wrapping the index lets a short pattern cover a longer message.
                    if (data_ptr >= expected_data.Length)
                    {
                        data_ptr = 0;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Checks every received byte against the transmitted data, wrapping the same way as
        /// CompareReceivedData. There is no empty-data guard, so transmitter_data must hold at
        /// least one byte whenever msg.data is not empty.
        /// </summary>
        protected bool CompareSendData(brabevex.I2cApi.DotNet.ParsedTraceData msg, int message_index, byte[] transmitter_data, ref string error_message)
        {
            error_message = "";
            //compare transmitted data
            int data_ptr = 0;
            for (int i = 0; i < msg.data.Count; i++)
            {
                if (transmitter_data[data_ptr] != msg.data[i])
                {
                    error_message = string.Format("Message {0}: Received data does not match expected data at position {1}: {2:X2}!={3:X2}", message_index, i, msg.data[i], transmitter_data[data_ptr]);
                    return false;
                }
                data_ptr++;
                if (data_ptr >= transmitter_data.Length)
                {
                    data_ptr = 0;
                }
            }
            return true;
        }
        /// <summary>
        /// The template captures UserDefinedName and TestName at the time of this call. Changing
        /// either later does not change the copies made by CreateResultMatrixLine.
        /// </summary>
        protected virtual void Init()
        {
            // the cells that CreateResultMatrixLine copies into each result line
            MatrixDataLine = GetEmptyMatrixLine();
        }

        /// <summary>
        /// The column layout has ten cells: index, user name, test name, result, five blank text
        /// cells, and a last column that shows "no data received" until a result row overwrites it.
        /// </summary>
        public MatrixLine GetEmptyMatrixLine()
        {
            MatrixLine ret = new MatrixLine();
            MatrixCell new_cell = new MatrixCell(1, MatrixCell.ECellType.NUMBER);
            ret.AddCell(new_cell);
            new_cell = new MatrixCell(1, MatrixCell.ECellType.TEXT);
            new_cell.Text = UserDefinedName;
            ret.AddCell(new_cell);
            new_cell = new MatrixCell(1, MatrixCell.ECellType.TEXT);
            new_cell.Text = TestName;
            ret.AddCell(new_cell);
            new_cell = new MatrixCell(1, MatrixCell.ECellType.TEXT);
            new_cell.Text = " ";
            new_cell.DisplaySpace = true;
            ret.AddCell(new_cell);
            new_cell = new MatrixCell(1, MatrixCell.ECellType.TEXT);
            ret.AddCell(new_cell);
            new_cell = new MatrixCell(1, MatrixCell.ECellType.TEXT);
            ret.AddCell(new_cell);
            new_cell = new MatrixCell(1, MatrixCell.ECellType.TEXT);
            ret.AddCell(new_cell);
            new_cell = new MatrixCell(1, MatrixCell.ECellType.TEXT);
            ret.AddCell(new_cell);
            new_cell = new MatrixCell(1, MatrixCell.ECellType.TEXT);
            ret.AddCell(new_cell);
            new_cell = new MatrixCell(1, MatrixCell.ECellType.TEXT);
            new_cell.AlignX = MatrixCell.EAlignX.LEFT;
            new_cell.Text = "no data received";
            ret.AddCell(new_cell);
            return ret;
        }

        /// <summary>
        /// Returns the live configuration, or a new default set of values when none is assigned.
        /// The new set is not stored on this object.
        /// </summary>
        private NegativeTesterValues GetConfig()
        {
            NegativeTesterValues ret = null;
            if (Configuration != null)
            {
                ret = Configuration;
            }
            else
            {
                ret = new NegativeTesterValues();
            }
            return ret;
        }
    }
}

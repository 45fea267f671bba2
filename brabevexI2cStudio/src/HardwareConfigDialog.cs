/*
 * Shows and edits an I2C interface's hardware settings. Assigning HardwareInfo fills the combo
 * boxes and enables only the controls the hardware supports. OnLoad requires both HardwareInfo and
 * HardwareValues to be set, then copies the values into the controls; OnClosed copies them back
 * into the same HardwareValues object only when the dialog ends with OK. Throughout, a fresh
 * HardwareValues is built from the GUI and compared with the stored one to decide whether Reset is
 * enabled. Automatic termination detection opens the board on a BackgroundWorker and feeds the
 * detected value back into the GUI through that same snapshot path.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;


namespace brabevex.I2cStudio
{
    public partial class HardwareConfigDialog : Form
    {
        // The HardwareInfo structure provides information about the I2C interface capabilities.
        // The HardwareConfigDialog does not change any of these values.
        // Must be set by the user.
        private HardwareInfo m_hwinfo;

        // The HardwareValues structure provides information about the settings of the I2C interface.
        // Must be set by the user.
        // The dialog will display the current values when opened and update this
        // structure if the user pressed the OK button.
        private HardwareValues m_hw_values;

        /// <summary>
        /// Only builds the controls; the item lists and enabled states are filled later, when
        /// HardwareInfo is assigned.
        /// </summary>
        public HardwareConfigDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The checks run before base.OnLoad, so Load handlers never see a dialog missing either
        /// property; the message text is picked by Language.IsGerman and {0} receives the property
        /// name.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            string strNotInitialized;
            if (Language.IsGerman)
            {
                strNotInitialized = "Die Eigenschaft \"{0}\" muss vor dem Öffnen des Dialogs gesetzt werden.";
            }
            else
            {
                strNotInitialized = "The property \"{0}\" must be set before opening the dialog.";
            }

            if (m_hwinfo == null)
            {
                this.Close();
                throw new Exception(string.Format(strNotInitialized, "HardwareInfo"));
            }
            if (m_hw_values == null)
            {
                this.Close();
                throw new Exception(string.Format(strNotInitialized, "HardwareValues"));
            }

            // From here on both m_hwinfo and m_hw_values are non-null, which the display and
            // comparison methods below depend on.
            base.OnLoad(e);

            // Display values
            HardwareValuesToGui(m_hw_values);
            // Sets the Reset button's initial state explicitly, because the display above raises
            // change events only for controls whose selection actually changed.
            this.EnableDisableResetButton(this, EventArgs.Empty);

            // UpdateButton event for termination controls.
            this.terminationControl_Resistor.UpdateButton += new EventHandler(UpdateButton);
            // Subscribed only after the initial display, so the termination controls report edits
            // only from this point on.
            this.terminationControl_current.UpdateButton += new EventHandler(UpdateButton);
        }

        /// <summary>
        /// Writes into the object held in m_hw_values, the same instance the caller assigned
        /// through HardwareValues, instead of replacing it.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            // The dialog's settings, the termination with them, are written back only on OK.
            if (this.DialogResult == DialogResult.OK)
            {
                // Get values from GUI
                HardwareValuesFromGui(m_hw_values);

                this.terminationControl_Resistor.HardwareValuesFromGui(m_hw_values);
                this.terminationControl_current.HardwareValuesFromGui(m_hw_values);
            }

            base.OnClosed(e);
        }

        #region Properties
        public HardwareInfo HardwareInfo
        {
            get { return m_hwinfo; }
            // Forwards the capabilities to both termination controls and then fills every list and
            // enabled state; each Init method reads m_hwinfo, so a null value fails inside
            // InitTrigger.
            set
            {
                m_hwinfo = value;
                this.terminationControl_Resistor.HardwareInfo = value;
                this.terminationControl_current.HardwareInfo = value;
                InitTrigger();
                InitAutoTermination();
                InitLevelThresholds();
                InitBusType();
                InitI2cVccSupply();
            }
        }

        public HardwareValues HardwareValues
        {
            get { return m_hw_values; }
            // Only stores the object and shares it with the termination controls; the GUI shows it
            // at OnLoad or when Reset is pressed.
            set
            {
                m_hw_values = value;
                this.terminationControl_Resistor.HardwareValues = value;
                this.terminationControl_current.HardwareValues = value;
            }
        }

        /// <summary>
        /// Copied into each AutoTerminationTask and handed to BoardRemote when a board is opened
        /// for detection.
        /// </summary>
        public BoardRemote.Schedulers SchedulerList { get; set; }
        #endregion

        #region Init Controls
        /// <summary>
        /// A checkbox is enabled only where the hardware offers that testpin; disabled boxes keep
        /// their state and are still read by FromTrigger.
        /// </summary>
        private void InitTrigger()
        {
            m_chk_trigger_start.Enabled = m_hwinfo.TestpinStart;
            m_chk_trigger_stop.Enabled = m_hwinfo.TestpinStop;
            m_chk_trigger_ack.Enabled = m_hwinfo.TestpinAck;
            m_chk_trigger_nack.Enabled = m_hwinfo.TestpinNack;
            m_chk_trigger_error.Enabled = m_hwinfo.TestpinError;
        }

        /// <summary>
        /// Index 1 matches the 400000 entry of aBitrates in m_btn_auto_termination_start_Click.
        /// Detection is offered only on the two listed board types and only when the hardware is a
        /// master.
        /// </summary>
        private void InitAutoTermination()
        {
            // Init controls when opening dialog
            m_cmb_auto_termination.SelectedIndex = 1; // 400kHz

            if (m_hwinfo.BoardType == BoardType.USBIC2OPTO || m_hwinfo.BoardType == BoardType.USBIC2C)
            {
                if (m_hwinfo.Master)
                {
                    m_cmb_auto_termination.Enabled = true;
                    m_btn_auto_termination_start.Enabled = true;
                    return;
                }
            }

            m_cmb_auto_termination.Enabled = false;
            m_btn_auto_termination_start.Enabled = false;
        }

        /// <summary>
        /// min starts at 255 and max at 0, so the first element replaces both. With thresholds {20,
        /// 30, 50}, the low track bar spans 20 to 50. Combo item i always corresponds to array
        /// element i, which the To/From methods rely on.
        /// </summary>
        private void InitLevelThresholds()
        {
            // Low Level threshold.
            byte min = 255;
            byte max = 0;
            m_cmb_low_level.BeginUpdate();
            foreach (byte level in m_hwinfo.LowLevelThreshold)
            {
                m_cmb_low_level.Items.Add(level);
                if (level < min) min = level;
                if (level > max) max = level;
            }
            m_cmb_low_level.EndUpdate();
            m_tb_low_level.Minimum = min;
            m_tb_low_level.Maximum = max;

            // High Level threshold.
            min = 255;
            max = 0;
            m_cmb_high_level.BeginUpdate();
            foreach (byte level in m_hwinfo.HighLevelThreshold)
            {
                m_cmb_high_level.Items.Add(level);
                if (level < min) min = level;
                if (level > max) max = level;
            }
            m_cmb_high_level.EndUpdate();
            m_tb_high_level.Minimum = min;
            m_tb_high_level.Maximum = max;

            // Enable GUI Elements
            if (m_cmb_low_level.Items.Count > 0)
            {
                // Selecting index 0 fires m_cmb_low_level_SelectedIndexChanged, which moves the
                // track bar and the picture. The resulting ValueChanged selects the same index
                // again, so the chain stops there.
                m_cmb_low_level.SelectedIndex = 0;
                m_cmb_low_level.Enabled = true;
                m_tb_low_level.Enabled = true;
            }
            else
            {
                m_cmb_low_level.Enabled = false;
                m_tb_low_level.Enabled = false;
            }

            if (m_cmb_high_level.Items.Count > 0)
            {
                m_cmb_high_level.SelectedIndex = 0;
                m_cmb_high_level.Enabled = true;
                m_tb_high_level.Enabled = true;
            }
            else
            {
                m_cmb_high_level.Enabled = false;
                m_tb_high_level.Enabled = false;
            }

            // The picture is disabled only when neither threshold list has entries.
            if (m_cmb_high_level.Items.Count == 0 && m_cmb_low_level.Items.Count == 0)
                m_level_thresholds_picture.Enabled = false;
            else
                m_level_thresholds_picture.Enabled = true;
        }

        /// <summary>
        /// Index 0 is always I2C and index 1 exists only with SMBus support; ToBusType and
        /// FromBusType depend on this fixed mapping.
        /// </summary>
        private void InitBusType()
        {
            m_cmb_bus_type.BeginUpdate();
            m_cmb_bus_type.Items.Add("I2C");
            if (m_hwinfo.BusTypeSmb)
            {
                m_cmb_bus_type.Items.Add("SMBus");
            }
            m_cmb_bus_type.EndUpdate();
            m_cmb_bus_type.SelectedIndex = 0;
        }

        /// <summary>
        /// Values are divided by 1000.0 for display, so 3300 shows as "3.30" (current-culture
        /// decimal separator) and 0 shows as "OFF". Item order matches m_hwinfo.I2cVccSupply index
        /// for index.
        /// </summary>
        private void InitI2cVccSupply()
        {
            m_cmb_i2c_vcc_supply.BeginUpdate();

            string vcc_text;
            foreach (ushort vcc_supply in m_hwinfo.I2cVccSupply)
            {
                if (vcc_supply != 0)
                    vcc_text = String.Format("{0:F2} V", vcc_supply / 1000.0);
                else
                    vcc_text = "OFF";
                m_cmb_i2c_vcc_supply.Items.Add(vcc_text);
            }

            m_cmb_i2c_vcc_supply.EndUpdate();

            if (m_cmb_i2c_vcc_supply.Items.Count > 0)
            {
                m_cmb_i2c_vcc_supply.SelectedIndex = 0;
                m_cmb_i2c_vcc_supply.Enabled = true;
            }
            else
            {
                m_cmb_i2c_vcc_supply.Enabled = false;
            }
        }
        #endregion

        #region Values To Gui
        /// <summary>
        /// Only supported testpins are copied; unsupported checkboxes keep whatever state they had.
        /// </summary>
        private void ToTrigger(HardwareValues hw_values)
        {
            if (m_hwinfo.TestpinStart)
            {
                m_chk_trigger_start.Checked = hw_values.StartActivatesOutputTestpin;
            }
            if (m_hwinfo.TestpinStop)
            {
                m_chk_trigger_stop.Checked = hw_values.StopActivatesOutputTestpin;
            }
            if (m_hwinfo.TestpinAck)
            {
                m_chk_trigger_ack.Checked = hw_values.AckActivatesOutputTestpin;
            }
            if (m_hwinfo.TestpinNack)
            {
                m_chk_trigger_nack.Checked = hw_values.NackActivatesOutputTestpin;
            }
            if (m_hwinfo.TestpinError)
            {
                m_chk_trigger_error.Checked = hw_values.ErrorActivatesOutputTestpin;
            }
        }

        private void ToTermination(HardwareValues hw_values)
        {
            // Auto termination is not in hw_info and hw_values.
        }

        /// <summary>
        /// The matching array index is also the combo index. If the stored value is not in the
        /// list, the previous selection stays as it is.
        /// </summary>
        private void ToLevelThresholds(HardwareValues hw_values)
        {
            for (int i = 0; i < m_hwinfo.LowLevelThreshold.Length; i++)
            {
                if (m_hwinfo.LowLevelThreshold[i] == hw_values.LowLevelThreshold)
                {
                    m_cmb_low_level.SelectedIndex = i;
                    break;
                }
            }

            for (int i = 0; i < m_hwinfo.HighLevelThreshold.Length; i++)
            {
                if (m_hwinfo.HighLevelThreshold[i] == hw_values.HighLevelThreshold)
                {
                    m_cmb_high_level.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Any other BusType value leaves the current selection unchanged.
        /// </summary>
        private void ToBusType(HardwareValues hw_values)
        {
            switch (hw_values.BusType)
            {
                case Board.BusTypes.BUS_TYPE_I2C:
                    m_cmb_bus_type.SelectedIndex = 0;
                    break;
                case Board.BusTypes.BUS_TYPE_SMB:
                    m_cmb_bus_type.SelectedIndex = 1;
                    break;
            }
        }

        private void ToI2cVccSupply(HardwareValues hw_values)
        {
            for (int i = 0; i < m_hwinfo.I2cVccSupply.Length; i++)
            {
                if (m_hwinfo.I2cVccSupply[i] == hw_values.I2cVccSupply)
                {
                    m_cmb_i2c_vcc_supply.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Each selection change raises its handler, and those handlers call
        /// EnableDisableResetButton, which reads the GUI back while this update is still in
        /// progress.
        /// </summary>
        private void HardwareValuesToGui(HardwareValues hw_values)
        {
            ToTrigger(hw_values);
            ToTermination(hw_values);
            terminationControl_Resistor.HardwareValuesToGui(hw_values);
            terminationControl_current.HardwareValuesToGui(hw_values);
            ToLevelThresholds(hw_values);
            ToI2cVccSupply(hw_values);
            ToBusType(hw_values);
        }
        #endregion

        #region Values From Gui
        /// <summary>
        /// All five boxes are copied, including disabled ones, which then report their unchanged
        /// state.
        /// </summary>
        private void FromTrigger(HardwareValues hw_values)
        {
            hw_values.StartActivatesOutputTestpin = m_chk_trigger_start.Checked;
            hw_values.StopActivatesOutputTestpin = m_chk_trigger_stop.Checked;
            hw_values.AckActivatesOutputTestpin = m_chk_trigger_ack.Checked;
            hw_values.NackActivatesOutputTestpin = m_chk_trigger_nack.Checked;
            hw_values.ErrorActivatesOutputTestpin = m_chk_trigger_error.Checked;
        }

        /// <summary>
        /// An index of -1 (empty list) leaves the field untouched; in a freshly constructed
        /// HardwareValues it keeps its default value.
        /// </summary>
        private void FromLevelThresholds(HardwareValues hw_values)
        {
            if (m_cmb_low_level.SelectedIndex != -1)
            {
                hw_values.LowLevelThreshold = m_hwinfo.LowLevelThreshold[m_cmb_low_level.SelectedIndex];
            }
            if (m_cmb_high_level.SelectedIndex != -1)
            {
                hw_values.HighLevelThreshold = m_hwinfo.HighLevelThreshold[m_cmb_high_level.SelectedIndex];
            }
        }

        /// <summary>
        /// Any index other than 1, including -1, yields I2C.
        /// </summary>
        private void FromBusType(HardwareValues hw_values)
        {
            if (m_cmb_bus_type.SelectedIndex == 1)
            {
                // SMBus
                hw_values.BusType = Board.BusTypes.BUS_TYPE_SMB;
            }
            else
            {
                // I2C (0)
                hw_values.BusType = Board.BusTypes.BUS_TYPE_I2C;
            }
        }

        private void FromI2cVccSupply(HardwareValues hw_values)
        {
            if (m_cmb_i2c_vcc_supply.SelectedIndex != -1)
            {
                hw_values.I2cVccSupply = m_hwinfo.I2cVccSupply[m_cmb_i2c_vcc_supply.SelectedIndex];
            }
        }

        /// <summary>
        /// Callers pass either a fresh object, as a snapshot for comparison or auto termination, or
        /// m_hw_values itself when OK closes the dialog.
        /// </summary>
        private void HardwareValuesFromGui(HardwareValues hw_values)
        {
            FromTrigger(hw_values);
            this.terminationControl_Resistor.HardwareValuesFromGui(hw_values);
            this.terminationControl_current.HardwareValuesFromGui(hw_values);
            FromLevelThresholds(hw_values);
            FromI2cVccSupply(hw_values);
            FromBusType(hw_values);
        }
        #endregion

        private void m_cmb_termination_sda_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void m_cmb_termination_scl_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableDisableResetButton(sender, e);
        }

        private void m_chk_termination_sync_CheckStateChanged(object sender, EventArgs e)
        {
            EnableDisableResetButton(sender, e);
        }

        #region Automatic Termination
        /// <summary>
        /// Carries the inputs captured on the UI thread to DoWork, so the worker does not read
        /// controls.
        /// </summary>
        class AutoTerminationTask
        {
            public uint Bitrate { get; set; }
            public BoardRemote.Schedulers SchedulerList { get; set; }
            public HardwareValues HardwareValues { get; set; }
        }

        /// <summary>
        /// Runs on a worker thread. It opens the board, sets the chosen bitrate, temporarily powers
        /// the I2C VCC supply if needed, runs detection, and returns the value as e.Result.
        /// </summary>
        private void m_bgworker_termination_auto_DoWork(object sender, DoWorkEventArgs e)
        {
            AutoTerminationTask task = (AutoTerminationTask)(e.Argument);
            ushort? i2c_vcc_supply = null;
            uint result;

            using (BoardRemote board_remote = new BoardRemote())
            {
                if (this.SchedulerList != null)
                {
                    board_remote.SchedulerList = task.SchedulerList;
                }
                using (Board board = board_remote.CreateOpenBoard(m_hwinfo))
                {
                    board.Master.Bitrate = task.Bitrate;
                    // Switch on the I2C VCC supply if it is off, to get the minimal output impedance.
                    if (board.I2cVcc < 1000 && board.I2cVccSupply == 0 /*OFF*/)
                    {
                        i2c_vcc_supply = board.I2cVccSupply;
                        // Uses the supply selected in the dialog at start time. If that selection
                        // is also 0, the supply stays off.
                        board.I2cVccSupply = task.HardwareValues.I2cVccSupply;
                    }
                    try
                    {
                        result = board.Master.AutoDetectTermination();
                    }
                    catch(I2cApi.DotNet.ExceptionMasterAddress ex)
                    {
                        if (Language.IsGerman)
                        {
                            throw new Exception("Mindestens ein I2C Slave am I2C Bus ist erforderlich um die Terminierung automatisch zu erkennen.", ex);
                        }
                        else
                        {
                            throw new Exception("At least one I2C slave is needed on the I2C bus to auto detect the termination.", ex);
                        }
                    }
                    finally
                    {
                        // Restores the supply whether detection succeeded or threw, and before the
                        // board is disposed.
                        if (i2c_vcc_supply != null)
                        {
                            // RESTORE original I2C_VCC value.
                            board.I2cVccSupply = i2c_vcc_supply.Value;
                        }
                    }
                }
            }
            // Reached only on success; any exception skips this line and surfaces in
            // RunWorkerCompleted.
            e.Result = result;
        }

        /// <summary>
        /// Runs on the UI thread. It re-enables the controls first, so they come back even when
        /// detection failed.
        /// </summary>
        private void m_bgworker_termination_auto_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Cursor = Cursors.Default;
            m_cmb_auto_termination.Enabled = true;
            m_btn_auto_termination_start.Enabled = true;
            
            // Check results.
            if (e.Error != null)
            {
                ExceptionHandling.HandleException(e.Error, ExceptionHandling.OutputMode.LOG_AND_SHOW);
                return;
            }

            // Both SCL and SDA get the detected value. Building from a GUI snapshot keeps the
            // user's other unsaved edits; m_hw_values is changed only on OK.
            uint termination_value = (uint)e.Result;
            HardwareValues hw_values = new HardwareValues();
            HardwareValuesFromGui(hw_values);
            hw_values.TerminationScl = termination_value;
            hw_values.TerminationSda = termination_value;
            HardwareValuesToGui(hw_values);
        }

        /// <summary>
        /// The array order must match the three combo items.
        /// </summary>
        private void m_btn_auto_termination_start_Click(object sender, EventArgs e)
        {
            uint[] aBitrates = {
                    100000,    /* 100kHz*/
                    400000,    /* 400kHz*/
                    1000000,   /* 1MHz  */
                };

            // The controls stay disabled until completion, which prevents a second RunWorkerAsync
            // while the worker is busy; that call would throw InvalidOperationException.
            Cursor = Cursors.WaitCursor;
            m_cmb_auto_termination.Enabled = false;
            m_btn_auto_termination_start.Enabled = false;

            // The snapshot is taken here on the UI thread, so the worker only uses the copy passed
            // in the task.
            HardwareValues hw_values = new HardwareValues();
            HardwareValuesFromGui(hw_values);
            m_bgworker_termination_auto.RunWorkerAsync(new AutoTerminationTask()
            {
                Bitrate = aBitrates[m_cmb_auto_termination.SelectedIndex],
                SchedulerList = this.SchedulerList,
                HardwareValues = hw_values
            });
        }
        #endregion

        /// <summary>
        /// Combo to track bar: setting Value triggers m_tb_low_level_ValueChanged, which selects
        /// the first matching index. That is the same index unless the list has duplicates.
        /// </summary>
        private void m_cmb_low_level_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_tb_low_level.Value = m_hwinfo.LowLevelThreshold[m_cmb_low_level.SelectedIndex];
            m_level_thresholds_picture.LowLevel = m_tb_low_level.Value;
            EnableDisableResetButton(sender, e);
        }

        private void m_cmb_high_level_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_tb_high_level.Value = m_hwinfo.HighLevelThreshold[m_cmb_high_level.SelectedIndex];
            m_level_thresholds_picture.HighLevel = m_tb_high_level.Value;
            EnableDisableResetButton(sender, e);
        }

        /// <summary>
        /// The track bar steps through every integer between the list's min and max. With
        /// thresholds {20, 30}, moving to 25 matches nothing, so the combo (and the value saved)
        /// stays at 20 and the picture is not updated.
        /// </summary>
        private void m_tb_low_level_ValueChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < m_hwinfo.LowLevelThreshold.Length; i++)
            {
                if (m_hwinfo.LowLevelThreshold[i] == m_tb_low_level.Value)
                {
                    m_cmb_low_level.SelectedIndex = i;
                    break;
                }
            }
        }

        private void m_tb_high_level_ValueChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < m_hwinfo.HighLevelThreshold.Length; i++)
            {
                if (m_hwinfo.HighLevelThreshold[i] == m_tb_high_level.Value)
                {
                    m_cmb_high_level.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// The null guard covers events raised during InitializeComponent and the Init methods,
        /// before both properties are assigned. Otherwise Reset is enabled when a GUI snapshot
        /// differs from m_hw_values according to HardwareValues.Equals.
        /// </summary>
        private void EnableDisableResetButton(object sender, EventArgs e)
        {
            if ((m_hw_values == null) || (m_hwinfo == null))
            {
                m_btn_reset.Enabled = false;
                return;
            }

            HardwareValues hw_values = new HardwareValues();
            HardwareValuesFromGui(hw_values);
            if (!hw_values.Equals(m_hw_values))
            {
                m_btn_reset.Enabled = true;
            }
            else
            {
                m_btn_reset.Enabled = false;
            }
        }

        /// <summary>
        /// Pushing the stored values back fires the change handlers, which re-evaluate this button.
        /// </summary>
        private void m_btn_reset_Click(object sender, EventArgs e)
        {
            HardwareValuesToGui(m_hw_values);
        }

        /// <summary>
        /// Bridges TerminationControl.UpdateButton to the same Reset-state check used by the other
        /// controls.
        /// </summary>
        private void UpdateButton(object sender, EventArgs e)
        {
            EnableDisableResetButton(sender, e);
        }
    }
}

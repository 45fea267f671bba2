/*
 * Edits one board's hardware settings in a modal Windows Forms dialog: SCL and SDA termination,
 * low and high voltage thresholds in percent of VCC, output test pin trigger conditions, I2C or
 * SMB bus type, and the internal I2C supply voltage. ReadStoredValues copies the stored values
 * from the shared BoardValues object into member fields. DisplayGetValues fills the controls from
 * the board's lists of supported values and selects the stored ones. Change handlers copy user
 * edits back into those fields, CheckForChanges compares them with the stored values to drive the
 * Reset button, and SetValues writes the fields to the board and to the stored values. GetValues,
 * SetControlAccess and CloseDialog hand their work to the form's UI thread with BeginInvoke and
 * poll until it is done or the framework is closing. Closing is coordinated with BoardValues
 * through ResultOfDialog, StopDialog and DialogDataAccess requests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;
using Board = brabevex.I2cApi.DotNet.Board;
using Exception = System.Exception;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Settings dialog for one board. It copies the stored hardware values into member fields,
    /// shows them, tracks edits against the stored values and writes them back to the board through
    /// SetValues.
    /// </summary>
    public class HardwareDialog : HardwareOptionsDialog
    {
        #region pinc keyword eliminations
        /// <summary>
        /// Text of the off entry in both termination combo boxes. UpdateTermination adds it for a
        /// list entry of uint.MaxValue, and SelectTermination selects it by string equality, so
        /// both must use this same constant.
        /// </summary>
        public const string TERMINATION_OFF = "OFF";
        /// <summary>
        /// Text of the off entry in the supply combo box. It is used for a supply value of 0, both
        /// when the list is filled and when an item is selected.
        /// </summary>
        public const string VOLTAGE_OFF = "OFF";
        #endregion pinc keyword eliminations
        #region member variables
        /// <summary>
        /// Container that owns the tooltip component. Dispose releases it when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button m_button_Cancel;
        private System.Windows.Forms.GroupBox m_groupBox_BusType;
        private System.Windows.Forms.Panel m_panel_Main;
        private System.Windows.Forms.GroupBox m_groupBox_ThreshVoltage;
        private System.Windows.Forms.GroupBox m_groupBox_TestPins;
        private System.Windows.Forms.GroupBox m_groupBox_Termination;
        private System.Windows.Forms.ComboBox m_comboBox_TermScl;
        private System.Windows.Forms.ComboBox m_comboBox_TermSda;
        private System.Windows.Forms.CheckBox m_checkBox_setEqual;
        private System.Windows.Forms.PictureBox m_pictureBox_Threshold;
        private System.Windows.Forms.Label m_label_ValidHighLevel;
        private System.Windows.Forms.Label m_label_ValidLowLevel;
        private System.Windows.Forms.TrackBar m_trackBar_HighLevel;
        private System.Windows.Forms.ComboBox m_comboBox_HighLevel;
        private System.Windows.Forms.Label m_label_UpThresholdVoltage;
        private System.Windows.Forms.Label m_label_PercentVCCHighLevel;
        private System.Windows.Forms.Label m_label_PercentVCCLowLevel;
        private System.Windows.Forms.Label m_label_LowThreshold;
        private System.Windows.Forms.Label m_lbl_board_busy;
        private System.Windows.Forms.ComboBox m_comboBox_LowLevel;
        private System.Windows.Forms.CheckBox m_checkBox_NAKCond;
        private System.Windows.Forms.CheckBox m_checkBox_ACKCond;
        private System.Windows.Forms.CheckBox m_checkBox_StopCond;
        private System.Windows.Forms.CheckBox m_checkBox_StartCond;
        private System.Windows.Forms.CheckBox m_checkbox_I2CProtocolError;
        private System.Windows.Forms.TrackBar m_trackBar_LowLevel;
        private System.Windows.Forms.Label m_label_TermSDA;
        private System.Windows.Forms.Label m_label_TermSCL;
        private System.Windows.Forms.Label m_label_Line4;
        private System.Windows.Forms.Label m_label_Line3;
        private System.Windows.Forms.Label m_label_Line2;
        private System.Windows.Forms.Label m_label_Line1;
        private System.Windows.Forms.Button m_button_Reset;
        private System.Windows.Forms.Button m_button_Set;
        private System.Windows.Forms.ComboBox m_comboBox_BusType;
        private System.Windows.Forms.ToolTip m_toolTip_HardwareDialog;
        private System.Windows.Forms.GroupBox m_groupbox_i2cvcc_supply;
        private System.Windows.Forms.ComboBox m_combobox_i2cvcc_supply;
        /// <summary>
        /// Table that lays out the five trigger checkboxes in two columns and three rows.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel m_panel_out_testpin;

        /// <summary>
        /// Delegate for display and get values
        /// </summary>
        private DelegateHardwareSetting m_display_get_values = null;
        /// <param name="full_access">Access granted</param>
        /// <returns>True when function is success called.</returns>
        private delegate bool DelegateHardwareSetting(bool full_access);
        /// <summary>
        /// Like m_display_get_values, this wraps a method (EnableControls) in a delegate so it can
        /// be passed to BeginInvoke and run on the UI thread.
        /// </summary>
        private DelegateHardwareSetting m_enable_controls = null;

        /// <summary>
        /// Bound to Close in InitDialog and invoked by CloseDialog through BeginInvoke. It stays
        /// null when InitDialog fails.
        /// </summary>
        public DelegateCloseDialog m_close_dialog = null;
        public delegate void DelegateCloseDialog();

        /// <summary>
        /// Threshold values being edited, as percentages of VCC taken from the supported lists.
        /// They start as the stored values and then follow the combo boxes.
        /// </summary>
        private byte m_low_level_threshold;
        private byte m_high_level_threshold;
        /// <summary>
        /// Trigger flags for the output test pin, one per checkbox. A handler updates its flag only
        /// when the board supports that condition.
        /// </summary>
        private bool m_start_activates_testpin;
        private bool m_stop_activates_testpin;
        private bool m_ack_activates_testpin;
        private bool m_nack_activates_testpin;
        private bool m_error_activates_testpin;
        /// <summary>
        /// Mirrors the equal-termination checkbox. While it is set, a change on either termination
        /// combo box copies its index to the other.
        /// </summary>
        private bool m_equal_termination;
        /// <summary>
        /// True when the SCL combo box was entered last and false after the SDA combo box. It
        /// decides which line wins when equal termination is switched on.
        /// </summary>
        private bool m_termination_scl_active;
        /// <summary>
        /// Termination values of the two lines, as raw entries of the termination list.
        /// uint.MaxValue means off.
        /// </summary>
        private uint m_termination_scl;
        private uint m_termination_sda;
        /// <summary>
        /// Selected internal supply value. A value of 0 stands for off.
        /// </summary>
        private ushort m_i2c_vcc_supply;
        /// <summary>
        /// Selected bus type as a Board.BusTypes value. It holds I2C or SMB, despite the field
        /// name.
        /// </summary>
        private Board.BusTypes m_bus_type_smb;
        /// <summary>
        /// True only when the board lists at least one supply value. InitI2cVcc sets it and
        /// EnableControls reads it.
        /// </summary>
        private bool m_i2cvcc_supply_support;
        /// <summary>
        /// Access state from the previous SetControlAccess call, used to skip calls that repeat the
        /// same state.
        /// </summary>
        private bool m_old_access_state;
        /// <summary>
        /// Makes the first SetControlAccess call take effect even when it matches the default false
        /// of m_old_access_state.
        /// </summary>
        private bool m_first_access = true;
        /// <summary>
        /// Stored supply value captured by ReadStoredValues. CheckForChanges compares the current
        /// selection against it.
        /// </summary>
        private ushort m_old_i2c_vcc;
        /// <summary>
        /// True when the board supports SMB. InitBusType sets it and EnableControls reads it.
        /// </summary>
        private bool m_smb_enabled;
        /// <summary>
        /// Remote used to list the connected boards. The SchedulerList setter creates it and
        /// Dispose releases it.
        /// </summary>
        private BoardRemote m_board_remote;
        /// <summary>
        /// Shared settings object for the board. The hardware info lists, the stored values, the
        /// dialog result and the data access requests all pass through it.
        /// </summary>
        private BoardValues m_board_values;
        /// <summary>
        /// Reentrancy flag for CheckForChanges.
        /// </summary>
        private bool lock_methode;
        #endregion member variables

        #region constructor
        /// <summary>
        /// Init the hardware dialog.
        /// </summary>
        public HardwareDialog(BoardValues board_values, BoardRemote.Schedulers scheduler_list)
        {
            // The scheduler list must be set before InitializeComponent, because the setter
            // creates the BoardRemote used later by CheckBoardStatus.
            this.SchedulerList = scheduler_list;

            // The controls must exist before SetDialogLabel and InitDialog, which write to them.
            InitializeComponent();
            // With null board values the title keeps its designer text, and InitDialog below
            // fails.
            if (board_values != null) SetDialogLabel(board_values.BoardHardwareInfo);

            // InitDialog fails only for null board values. The dialog then disposes itself, and
            // Destroyed tells the caller.
            if (InitDialog(board_values) == true)
            {
                // These set the SMB and supply flags that EnableControls reads. They run only once
                // board_values is known to be non-null.
                InitBusType(board_values.BoardHardwareInfo);
                InitI2cVcc(board_values.BoardHardwareInfo);
                return;
            }
            
            // Dispose the dialog
            Dispose();
        }
        #endregion constructor

        #region destructor

        /// <summary>
        /// Never reset, so it stays true after the first Dispose.
        /// </summary>
        private bool m_destroyed = false;

        public bool Destroyed
        {
            get { return m_destroyed; }
        }

        protected override void Dispose(bool disposing)
        {
            // Set first so that Destroyed is already true while disposal is still running.
            m_destroyed = true;
            
            if( m_board_remote != null )
            {
                // Setting the field to null lets a repeated Dispose skip the remote.
                m_board_remote.Dispose();
                m_board_remote = null;
            }
            
            if( disposing && (components != null) )
                components.Dispose();
            base.Dispose( disposing );

            // Release necessary references
            if (m_board_values != null) m_board_values.WindowDialog = null;
        }
        #endregion destructor

        #region InitializeComponent
        /// <summary>
        /// Builds the control tree and wires the event handlers. The trackbars start with a Maximum
        /// of 1, the threshold, termination and supply combo boxes start empty, and the supply
        /// group starts disabled. The Update methods later fill the controls from the board's
        /// lists.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HardwareDialog));
            this.m_panel_Main = new System.Windows.Forms.Panel();
            this.m_groupbox_i2cvcc_supply = new System.Windows.Forms.GroupBox();
            this.m_combobox_i2cvcc_supply = new System.Windows.Forms.ComboBox();
            this.m_groupBox_TestPins = new System.Windows.Forms.GroupBox();
            this.m_checkbox_I2CProtocolError = new System.Windows.Forms.CheckBox();
            this.m_checkBox_ACKCond = new System.Windows.Forms.CheckBox();
            this.m_checkBox_StopCond = new System.Windows.Forms.CheckBox();
            this.m_checkBox_StartCond = new System.Windows.Forms.CheckBox();
            this.m_checkBox_NAKCond = new System.Windows.Forms.CheckBox();
            this.m_lbl_board_busy = new System.Windows.Forms.Label();
            this.m_groupBox_BusType = new System.Windows.Forms.GroupBox();
            this.m_comboBox_BusType = new System.Windows.Forms.ComboBox();
            this.m_button_Cancel = new System.Windows.Forms.Button();
            this.m_button_Reset = new System.Windows.Forms.Button();
            this.m_button_Set = new System.Windows.Forms.Button();
            this.m_groupBox_ThreshVoltage = new System.Windows.Forms.GroupBox();
            this.m_label_ValidLowLevel = new System.Windows.Forms.Label();
            this.m_label_ValidHighLevel = new System.Windows.Forms.Label();
            this.m_pictureBox_Threshold = new System.Windows.Forms.PictureBox();
            this.m_comboBox_HighLevel = new System.Windows.Forms.ComboBox();
            this.m_comboBox_LowLevel = new System.Windows.Forms.ComboBox();
            this.m_label_PercentVCCHighLevel = new System.Windows.Forms.Label();
            this.m_label_PercentVCCLowLevel = new System.Windows.Forms.Label();
            this.m_label_UpThresholdVoltage = new System.Windows.Forms.Label();
            this.m_trackBar_HighLevel = new System.Windows.Forms.TrackBar();
            this.m_label_LowThreshold = new System.Windows.Forms.Label();
            this.m_trackBar_LowLevel = new System.Windows.Forms.TrackBar();
            this.m_groupBox_Termination = new System.Windows.Forms.GroupBox();
            this.m_label_Line4 = new System.Windows.Forms.Label();
            this.m_label_Line3 = new System.Windows.Forms.Label();
            this.m_label_Line2 = new System.Windows.Forms.Label();
            this.m_label_Line1 = new System.Windows.Forms.Label();
            this.m_checkBox_setEqual = new System.Windows.Forms.CheckBox();
            this.m_label_TermSDA = new System.Windows.Forms.Label();
            this.m_label_TermSCL = new System.Windows.Forms.Label();
            this.m_comboBox_TermSda = new System.Windows.Forms.ComboBox();
            this.m_comboBox_TermScl = new System.Windows.Forms.ComboBox();
            this.m_toolTip_HardwareDialog = new System.Windows.Forms.ToolTip(this.components);
            this.m_panel_out_testpin = new System.Windows.Forms.TableLayoutPanel();
            this.m_panel_Main.SuspendLayout();
            this.m_groupbox_i2cvcc_supply.SuspendLayout();
            this.m_groupBox_TestPins.SuspendLayout();
            this.m_groupBox_BusType.SuspendLayout();
            this.m_groupBox_ThreshVoltage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox_Threshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBar_HighLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBar_LowLevel)).BeginInit();
            this.m_groupBox_Termination.SuspendLayout();
            this.m_panel_out_testpin.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panel_Main
            // 
            this.m_panel_Main.Controls.Add(this.m_groupbox_i2cvcc_supply);
            this.m_panel_Main.Controls.Add(this.m_groupBox_TestPins);
            this.m_panel_Main.Controls.Add(this.m_lbl_board_busy);
            this.m_panel_Main.Controls.Add(this.m_groupBox_BusType);
            this.m_panel_Main.Controls.Add(this.m_button_Cancel);
            this.m_panel_Main.Controls.Add(this.m_button_Reset);
            this.m_panel_Main.Controls.Add(this.m_button_Set);
            this.m_panel_Main.Controls.Add(this.m_groupBox_ThreshVoltage);
            this.m_panel_Main.Controls.Add(this.m_groupBox_Termination);
            this.m_panel_Main.Location = new System.Drawing.Point(8, 8);
            this.m_panel_Main.Name = "m_panel_Main";
            this.m_panel_Main.Size = new System.Drawing.Size(464, 320);
            this.m_panel_Main.TabIndex = 26;
            // 
            // m_groupbox_i2cvcc_supply
            // 
            this.m_groupbox_i2cvcc_supply.Controls.Add(this.m_combobox_i2cvcc_supply);
            this.m_groupbox_i2cvcc_supply.Enabled = false;
            this.m_groupbox_i2cvcc_supply.Location = new System.Drawing.Point(224, 232);
            this.m_groupbox_i2cvcc_supply.Name = "m_groupbox_i2cvcc_supply";
            this.m_groupbox_i2cvcc_supply.Size = new System.Drawing.Size(232, 48);
            this.m_groupbox_i2cvcc_supply.TabIndex = 30;
            this.m_groupbox_i2cvcc_supply.TabStop = false;
            this.m_groupbox_i2cvcc_supply.Text = "I2C Vcc Supply";
            this.m_toolTip_HardwareDialog.SetToolTip(this.m_groupbox_i2cvcc_supply, "Activate device internal I2C supply voltage");
            // 
            // m_combobox_i2cvcc_supply
            // 
            this.m_combobox_i2cvcc_supply.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_combobox_i2cvcc_supply.Location = new System.Drawing.Point(11, 19);
            this.m_combobox_i2cvcc_supply.Name = "m_combobox_i2cvcc_supply";
            this.m_combobox_i2cvcc_supply.Size = new System.Drawing.Size(96, 21);
            this.m_combobox_i2cvcc_supply.TabIndex = 1;
            this.m_toolTip_HardwareDialog.SetToolTip(this.m_combobox_i2cvcc_supply, "Enable board internal generated I2C supply voltage");
            this.m_combobox_i2cvcc_supply.SelectedIndexChanged += new System.EventHandler(this.m_combobox_i2cvcc_supply_SelectedIndexChanged);
            // 
            // m_groupBox_TestPins
            // 
            this.m_groupBox_TestPins.Controls.Add(this.m_panel_out_testpin);
            this.m_groupBox_TestPins.Location = new System.Drawing.Point(0, 0);
            this.m_groupBox_TestPins.Name = "m_groupBox_TestPins";
            this.m_groupBox_TestPins.Size = new System.Drawing.Size(216, 120);
            this.m_groupBox_TestPins.TabIndex = 23;
            this.m_groupBox_TestPins.TabStop = false;
            this.m_groupBox_TestPins.Text = "Ouput Test&pin Trigger Conditions";
            // 
            // m_checkbox_I2CProtocolError
            // 
            this.m_checkbox_I2CProtocolError.AutoSize = true;
            this.m_checkbox_I2CProtocolError.Location = new System.Drawing.Point(96, 49);
            this.m_checkbox_I2CProtocolError.Name = "m_checkbox_I2CProtocolError";
            this.m_checkbox_I2CProtocolError.Size = new System.Drawing.Size(109, 17);
            this.m_checkbox_I2CProtocolError.TabIndex = 3;
            this.m_checkbox_I2CProtocolError.Text = "I2C Protocol Error";
            this.m_toolTip_HardwareDialog.SetToolTip(this.m_checkbox_I2CProtocolError, "Set trigger on I2C protocol error");
            this.m_checkbox_I2CProtocolError.CheckedChanged += new System.EventHandler(this.m_checkBox_I2CProtocolError_CheckedChanged);
            // 
            // m_checkBox_ACKCond
            // 
            this.m_checkBox_ACKCond.AutoSize = true;
            this.m_checkBox_ACKCond.Location = new System.Drawing.Point(96, 3);
            this.m_checkBox_ACKCond.Name = "m_checkBox_ACKCond";
            this.m_checkBox_ACKCond.Size = new System.Drawing.Size(91, 17);
            this.m_checkBox_ACKCond.TabIndex = 2;
            this.m_checkBox_ACKCond.Text = "Acknowledge";
            this.m_toolTip_HardwareDialog.SetToolTip(this.m_checkBox_ACKCond, "Set trigger on ACK");
            this.m_checkBox_ACKCond.CheckedChanged += new System.EventHandler(this.m_checkBox_AckCondition_CheckedChanged);
            // 
            // m_checkBox_StopCond
            // 
            this.m_checkBox_StopCond.AutoSize = true;
            this.m_checkBox_StopCond.Location = new System.Drawing.Point(3, 26);
            this.m_checkBox_StopCond.Name = "m_checkBox_StopCond";
            this.m_checkBox_StopCond.Size = new System.Drawing.Size(48, 17);
            this.m_checkBox_StopCond.TabIndex = 1;
            this.m_checkBox_StopCond.Text = "Stop";
            this.m_toolTip_HardwareDialog.SetToolTip(this.m_checkBox_StopCond, "Set trigger on stop condition");
            this.m_checkBox_StopCond.CheckedChanged += new System.EventHandler(this.m_checkBox_StopCondition_CheckedChanged);
            // 
            // m_checkBox_StartCond
            // 
            this.m_checkBox_StartCond.AutoSize = true;
            this.m_checkBox_StartCond.Location = new System.Drawing.Point(3, 3);
            this.m_checkBox_StartCond.Name = "m_checkBox_StartCond";
            this.m_checkBox_StartCond.Size = new System.Drawing.Size(48, 17);
            this.m_checkBox_StartCond.TabIndex = 0;
            this.m_checkBox_StartCond.Text = "Start";
            this.m_toolTip_HardwareDialog.SetToolTip(this.m_checkBox_StartCond, "Set trigger on start condition");
            this.m_checkBox_StartCond.CheckedChanged += new System.EventHandler(this.m_checkBox_StartCondition_CheckedChanged);
            // 
            // m_checkBox_NAKCond
            // 
            this.m_checkBox_NAKCond.AutoSize = true;
            this.m_checkBox_NAKCond.Location = new System.Drawing.Point(96, 26);
            this.m_checkBox_NAKCond.Name = "m_checkBox_NAKCond";
            this.m_checkBox_NAKCond.Size = new System.Drawing.Size(111, 17);
            this.m_checkBox_NAKCond.TabIndex = 4;
            this.m_checkBox_NAKCond.Text = "Not Acknowledge";
            this.m_toolTip_HardwareDialog.SetToolTip(this.m_checkBox_NAKCond, "Set trigger on NAK");
            this.m_checkBox_NAKCond.CheckedChanged += new System.EventHandler(this.m_checkBox_NotAckCondition_CheckedChanged);
            // 
            // m_lbl_board_busy
            // 
            this.m_lbl_board_busy.AutoSize = true;
            this.m_lbl_board_busy.BackColor = System.Drawing.Color.Yellow;
            this.m_lbl_board_busy.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_lbl_board_busy.ForeColor = System.Drawing.Color.Black;
            this.m_lbl_board_busy.Location = new System.Drawing.Point(0, 288);
            this.m_lbl_board_busy.Name = "m_lbl_board_busy";
            this.m_lbl_board_busy.Size = new System.Drawing.Size(2, 15);
            this.m_lbl_board_busy.TabIndex = 29;
            this.m_lbl_board_busy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_lbl_board_busy.Visible = false;
            // 
            // m_groupBox_BusType
            // 
            this.m_groupBox_BusType.Controls.Add(this.m_comboBox_BusType);
            this.m_groupBox_BusType.Location = new System.Drawing.Point(0, 232);
            this.m_groupBox_BusType.Name = "m_groupBox_BusType";
            this.m_groupBox_BusType.Size = new System.Drawing.Size(216, 48);
            this.m_groupBox_BusType.TabIndex = 28;
            this.m_groupBox_BusType.TabStop = false;
            this.m_groupBox_BusType.Text = "&Bus Type";
            // 
            // m_comboBox_BusType
            // 
            this.m_comboBox_BusType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBox_BusType.Items.AddRange(new object[] {
            "I2C",
            "SMB"});
            this.m_comboBox_BusType.Location = new System.Drawing.Point(8, 16);
            this.m_comboBox_BusType.Name = "m_comboBox_BusType";
            this.m_comboBox_BusType.Size = new System.Drawing.Size(160, 21);
            this.m_comboBox_BusType.TabIndex = 0;
            this.m_toolTip_HardwareDialog.SetToolTip(this.m_comboBox_BusType, "Select protocol type for I2C messages ");
            this.m_comboBox_BusType.SelectionChangeCommitted += new System.EventHandler(this.m_comboBox_OnBusTypeSelectionChanged);
            // 
            // m_button_Cancel
            // 
            this.m_button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_button_Cancel.Location = new System.Drawing.Point(392, 288);
            this.m_button_Cancel.Name = "m_button_Cancel";
            this.m_button_Cancel.Size = new System.Drawing.Size(64, 23);
            this.m_button_Cancel.TabIndex = 15;
            this.m_button_Cancel.Text = "Cancel";
            this.m_button_Cancel.Click += new System.EventHandler(this.m_button_Cancel_Click);
            // 
            // m_button_Reset
            // 
            this.m_button_Reset.Location = new System.Drawing.Point(248, 288);
            this.m_button_Reset.Name = "m_button_Reset";
            this.m_button_Reset.Size = new System.Drawing.Size(64, 23);
            this.m_button_Reset.TabIndex = 16;
            this.m_button_Reset.Text = "Reset";
            this.m_button_Reset.Click += new System.EventHandler(this.m_button_Reset_Click);
            // 
            // m_button_Set
            // 
            this.m_button_Set.Location = new System.Drawing.Point(320, 288);
            this.m_button_Set.Name = "m_button_Set";
            this.m_button_Set.Size = new System.Drawing.Size(64, 23);
            this.m_button_Set.TabIndex = 14;
            this.m_button_Set.Text = "OK";
            this.m_button_Set.Click += new System.EventHandler(this.m_button_Set_Click);
            // 
            // m_groupBox_ThreshVoltage
            // 
            this.m_groupBox_ThreshVoltage.Controls.Add(this.m_label_ValidLowLevel);
            this.m_groupBox_ThreshVoltage.Controls.Add(this.m_label_ValidHighLevel);
            this.m_groupBox_ThreshVoltage.Controls.Add(this.m_pictureBox_Threshold);
            this.m_groupBox_ThreshVoltage.Controls.Add(this.m_comboBox_HighLevel);
            this.m_groupBox_ThreshVoltage.Controls.Add(this.m_comboBox_LowLevel);
            this.m_groupBox_ThreshVoltage.Controls.Add(this.m_label_PercentVCCHighLevel);
            this.m_groupBox_ThreshVoltage.Controls.Add(this.m_label_PercentVCCLowLevel);
            this.m_groupBox_ThreshVoltage.Controls.Add(this.m_label_UpThresholdVoltage);
            this.m_groupBox_ThreshVoltage.Controls.Add(this.m_trackBar_HighLevel);
            this.m_groupBox_ThreshVoltage.Controls.Add(this.m_label_LowThreshold);
            this.m_groupBox_ThreshVoltage.Controls.Add(this.m_trackBar_LowLevel);
            this.m_groupBox_ThreshVoltage.Location = new System.Drawing.Point(224, 0);
            this.m_groupBox_ThreshVoltage.Name = "m_groupBox_ThreshVoltage";
            this.m_groupBox_ThreshVoltage.Size = new System.Drawing.Size(232, 224);
            this.m_groupBox_ThreshVoltage.TabIndex = 27;
            this.m_groupBox_ThreshVoltage.TabStop = false;
            this.m_groupBox_ThreshVoltage.Text = "&Voltage Thresholds";
            // 
            // m_label_ValidLowLevel
            // 
            this.m_label_ValidLowLevel.AutoSize = true;
            this.m_label_ValidLowLevel.Location = new System.Drawing.Point(115, 192);
            this.m_label_ValidLowLevel.Name = "m_label_ValidLowLevel";
            this.m_label_ValidLowLevel.Size = new System.Drawing.Size(82, 13);
            this.m_label_ValidLowLevel.TabIndex = 13;
            this.m_label_ValidLowLevel.Text = "Valid Low Level";
            this.m_label_ValidLowLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_label_ValidHighLevel
            // 
            this.m_label_ValidHighLevel.AutoSize = true;
            this.m_label_ValidHighLevel.Location = new System.Drawing.Point(115, 160);
            this.m_label_ValidHighLevel.Name = "m_label_ValidHighLevel";
            this.m_label_ValidHighLevel.Size = new System.Drawing.Size(84, 13);
            this.m_label_ValidHighLevel.TabIndex = 12;
            this.m_label_ValidHighLevel.Text = "Valid High Level";
            this.m_label_ValidHighLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_pictureBox_Threshold
            // 
            this.m_pictureBox_Threshold.BackColor = System.Drawing.SystemColors.Info;
            this.m_pictureBox_Threshold.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_pictureBox_Threshold.Location = new System.Drawing.Point(19, 160);
            this.m_pictureBox_Threshold.Name = "m_pictureBox_Threshold";
            this.m_pictureBox_Threshold.Size = new System.Drawing.Size(88, 48);
            this.m_pictureBox_Threshold.TabIndex = 11;
            this.m_pictureBox_Threshold.TabStop = false;
            this.m_pictureBox_Threshold.Paint += new System.Windows.Forms.PaintEventHandler(this.m_pictureBox_Threshold_Paint);
            // 
            // m_comboBox_HighLevel
            // 
            this.m_comboBox_HighLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBox_HighLevel.Location = new System.Drawing.Point(115, 86);
            this.m_comboBox_HighLevel.MaxDropDownItems = 3;
            this.m_comboBox_HighLevel.Name = "m_comboBox_HighLevel";
            this.m_comboBox_HighLevel.Size = new System.Drawing.Size(56, 21);
            this.m_comboBox_HighLevel.TabIndex = 10;
            this.m_toolTip_HardwareDialog.SetToolTip(this.m_comboBox_HighLevel, "Set the threshold of the high voltage level recognition in percent of VCC");
            this.m_comboBox_HighLevel.SelectedIndexChanged += new System.EventHandler(this.m_comboBox_HighLevel_SelectedIndexChanged);
            // 
            // m_comboBox_LowLevel
            // 
            this.m_comboBox_LowLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBox_LowLevel.Location = new System.Drawing.Point(115, 22);
            this.m_comboBox_LowLevel.MaxDropDownItems = 3;
            this.m_comboBox_LowLevel.Name = "m_comboBox_LowLevel";
            this.m_comboBox_LowLevel.Size = new System.Drawing.Size(56, 21);
            this.m_comboBox_LowLevel.TabIndex = 7;
            this.m_toolTip_HardwareDialog.SetToolTip(this.m_comboBox_LowLevel, "Set the threshold for the low voltage level recognition in percent of VCC");
            this.m_comboBox_LowLevel.SelectedIndexChanged += new System.EventHandler(this.m_comboBox_LowLevel_SelectedIndexChanged);
            // 
            // m_label_PercentVCCHighLevel
            // 
            this.m_label_PercentVCCHighLevel.Location = new System.Drawing.Point(171, 86);
            this.m_label_PercentVCCHighLevel.Name = "m_label_PercentVCCHighLevel";
            this.m_label_PercentVCCHighLevel.Size = new System.Drawing.Size(48, 16);
            this.m_label_PercentVCCHighLevel.TabIndex = 7;
            this.m_label_PercentVCCHighLevel.Text = "[% VCC]";
            // 
            // m_label_PercentVCCLowLevel
            // 
            this.m_label_PercentVCCLowLevel.Location = new System.Drawing.Point(171, 22);
            this.m_label_PercentVCCLowLevel.Name = "m_label_PercentVCCLowLevel";
            this.m_label_PercentVCCLowLevel.Size = new System.Drawing.Size(48, 16);
            this.m_label_PercentVCCLowLevel.TabIndex = 6;
            this.m_label_PercentVCCLowLevel.Text = "[% VCC]";
            // 
            // m_label_UpThresholdVoltage
            // 
            this.m_label_UpThresholdVoltage.Location = new System.Drawing.Point(19, 86);
            this.m_label_UpThresholdVoltage.Name = "m_label_UpThresholdVoltage";
            this.m_label_UpThresholdVoltage.Size = new System.Drawing.Size(88, 24);
            this.m_label_UpThresholdVoltage.TabIndex = 9;
            this.m_label_UpThresholdVoltage.Text = "&High Level";
            // 
            // m_trackBar_HighLevel
            // 
            this.m_trackBar_HighLevel.Location = new System.Drawing.Point(11, 118);
            this.m_trackBar_HighLevel.Maximum = 1;
            this.m_trackBar_HighLevel.Name = "m_trackBar_HighLevel";
            this.m_trackBar_HighLevel.Size = new System.Drawing.Size(168, 45);
            this.m_trackBar_HighLevel.TabIndex = 11;
            this.m_trackBar_HighLevel.TickFrequency = 4;
            this.m_trackBar_HighLevel.Scroll += new System.EventHandler(this.m_trackBar_HighLevel_Scroll);
            // 
            // m_label_LowThreshold
            // 
            this.m_label_LowThreshold.Location = new System.Drawing.Point(19, 22);
            this.m_label_LowThreshold.Name = "m_label_LowThreshold";
            this.m_label_LowThreshold.Size = new System.Drawing.Size(88, 23);
            this.m_label_LowThreshold.TabIndex = 6;
            this.m_label_LowThreshold.Text = "&Low Level";
            // 
            // m_trackBar_LowLevel
            // 
            this.m_trackBar_LowLevel.Location = new System.Drawing.Point(11, 46);
            this.m_trackBar_LowLevel.Maximum = 1;
            this.m_trackBar_LowLevel.Name = "m_trackBar_LowLevel";
            this.m_trackBar_LowLevel.Size = new System.Drawing.Size(168, 45);
            this.m_trackBar_LowLevel.TabIndex = 8;
            this.m_trackBar_LowLevel.TickFrequency = 3;
            this.m_trackBar_LowLevel.Scroll += new System.EventHandler(this.m_trackBar_LowLevel_Scroll);
            // 
            // m_groupBox_Termination
            // 
            this.m_groupBox_Termination.Controls.Add(this.m_label_Line4);
            this.m_groupBox_Termination.Controls.Add(this.m_label_Line3);
            this.m_groupBox_Termination.Controls.Add(this.m_label_Line2);
            this.m_groupBox_Termination.Controls.Add(this.m_label_Line1);
            this.m_groupBox_Termination.Controls.Add(this.m_checkBox_setEqual);
            this.m_groupBox_Termination.Controls.Add(this.m_label_TermSDA);
            this.m_groupBox_Termination.Controls.Add(this.m_label_TermSCL);
            this.m_groupBox_Termination.Controls.Add(this.m_comboBox_TermSda);
            this.m_groupBox_Termination.Controls.Add(this.m_comboBox_TermScl);
            this.m_groupBox_Termination.Location = new System.Drawing.Point(0, 128);
            this.m_groupBox_Termination.Name = "m_groupBox_Termination";
            this.m_groupBox_Termination.Size = new System.Drawing.Size(216, 96);
            this.m_groupBox_Termination.TabIndex = 26;
            this.m_groupBox_Termination.TabStop = false;
            this.m_groupBox_Termination.Text = "&Termination";
            // 
            // m_label_Line4
            // 
            this.m_label_Line4.BackColor = System.Drawing.SystemColors.WindowText;
            this.m_label_Line4.Location = new System.Drawing.Point(128, 64);
            this.m_label_Line4.Name = "m_label_Line4";
            this.m_label_Line4.Size = new System.Drawing.Size(16, 2);
            this.m_label_Line4.TabIndex = 17;
            // 
            // m_label_Line3
            // 
            this.m_label_Line3.BackColor = System.Drawing.SystemColors.WindowText;
            this.m_label_Line3.Location = new System.Drawing.Point(144, 56);
            this.m_label_Line3.Name = "m_label_Line3";
            this.m_label_Line3.Size = new System.Drawing.Size(2, 10);
            this.m_label_Line3.TabIndex = 16;
            // 
            // m_label_Line2
            // 
            this.m_label_Line2.BackColor = System.Drawing.SystemColors.WindowText;
            this.m_label_Line2.Location = new System.Drawing.Point(144, 32);
            this.m_label_Line2.Name = "m_label_Line2";
            this.m_label_Line2.Size = new System.Drawing.Size(2, 10);
            this.m_label_Line2.TabIndex = 15;
            // 
            // m_label_Line1
            // 
            this.m_label_Line1.BackColor = System.Drawing.SystemColors.WindowText;
            this.m_label_Line1.Location = new System.Drawing.Point(128, 32);
            this.m_label_Line1.Name = "m_label_Line1";
            this.m_label_Line1.Size = new System.Drawing.Size(16, 2);
            this.m_label_Line1.TabIndex = 14;
            // 
            // m_checkBox_setEqual
            // 
            this.m_checkBox_setEqual.Location = new System.Drawing.Point(138, 38);
            this.m_checkBox_setEqual.Name = "m_checkBox_setEqual";
            this.m_checkBox_setEqual.Size = new System.Drawing.Size(16, 24);
            this.m_checkBox_setEqual.TabIndex = 11;
            this.m_checkBox_setEqual.CheckedChanged += new System.EventHandler(this.m_setEqual_CheckedChanged);
            // 
            // m_label_TermSDA
            // 
            this.m_label_TermSDA.Location = new System.Drawing.Point(96, 56);
            this.m_label_TermSDA.Name = "m_label_TermSDA";
            this.m_label_TermSDA.Size = new System.Drawing.Size(32, 21);
            this.m_label_TermSDA.TabIndex = 10;
            this.m_label_TermSDA.Text = "SDA";
            this.m_label_TermSDA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_label_TermSCL
            // 
            this.m_label_TermSCL.Location = new System.Drawing.Point(96, 24);
            this.m_label_TermSCL.Name = "m_label_TermSCL";
            this.m_label_TermSCL.Size = new System.Drawing.Size(32, 21);
            this.m_label_TermSCL.TabIndex = 9;
            this.m_label_TermSCL.Text = "SCL";
            this.m_label_TermSCL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_comboBox_TermSda
            // 
            this.m_comboBox_TermSda.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBox_TermSda.ItemHeight = 13;
            this.m_comboBox_TermSda.Location = new System.Drawing.Point(8, 56);
            this.m_comboBox_TermSda.Name = "m_comboBox_TermSda";
            this.m_comboBox_TermSda.Size = new System.Drawing.Size(88, 21);
            this.m_comboBox_TermSda.TabIndex = 5;
            this.m_toolTip_HardwareDialog.SetToolTip(this.m_comboBox_TermSda, "Set termination for data line");
            this.m_comboBox_TermSda.Enter += new System.EventHandler(this.m_comboBox_TermSda_Enter);
            this.m_comboBox_TermSda.SelectedIndexChanged += new System.EventHandler(this.m_comboBox_TermSda_SelectedIndexChanged);
            // 
            // m_comboBox_TermScl
            // 
            this.m_comboBox_TermScl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBox_TermScl.ItemHeight = 13;
            this.m_comboBox_TermScl.Location = new System.Drawing.Point(8, 24);
            this.m_comboBox_TermScl.Name = "m_comboBox_TermScl";
            this.m_comboBox_TermScl.Size = new System.Drawing.Size(88, 21);
            this.m_comboBox_TermScl.TabIndex = 4;
            this.m_toolTip_HardwareDialog.SetToolTip(this.m_comboBox_TermScl, "Set termination for clock line");
            this.m_comboBox_TermScl.Enter += new System.EventHandler(this.m_comboBox_TermScl_Enter);
            this.m_comboBox_TermScl.SelectedIndexChanged += new System.EventHandler(this.m_comboBox_TermScl_SelectedIndexChanged);
            // 
            // m_panel_out_testpin
            // 
            this.m_panel_out_testpin.ColumnCount = 2;
            this.m_panel_out_testpin.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_panel_out_testpin.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_panel_out_testpin.Controls.Add(this.m_checkBox_ACKCond, 1, 0);
            this.m_panel_out_testpin.Controls.Add(this.m_checkbox_I2CProtocolError, 1, 2);
            this.m_panel_out_testpin.Controls.Add(this.m_checkBox_StartCond, 0, 0);
            this.m_panel_out_testpin.Controls.Add(this.m_checkBox_NAKCond, 1, 1);
            this.m_panel_out_testpin.Controls.Add(this.m_checkBox_StopCond, 0, 1);
            this.m_panel_out_testpin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panel_out_testpin.Location = new System.Drawing.Point(3, 16);
            this.m_panel_out_testpin.Name = "m_panel_out_testpin";
            this.m_panel_out_testpin.RowCount = 3;
            this.m_panel_out_testpin.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_panel_out_testpin.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_panel_out_testpin.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_panel_out_testpin.Size = new System.Drawing.Size(210, 101);
            this.m_panel_out_testpin.TabIndex = 5;
            // 
            // HardwareDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 335);
            this.Controls.Add(this.m_panel_Main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HardwareDialog";
            this.Padding = new System.Windows.Forms.Padding(11);
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hardware";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.HardwareDialog_Closing);
            this.Load += new System.EventHandler(this.HardwareDialog_Load);
            this.m_panel_Main.ResumeLayout(false);
            this.m_panel_Main.PerformLayout();
            this.m_groupbox_i2cvcc_supply.ResumeLayout(false);
            this.m_groupBox_TestPins.ResumeLayout(false);
            this.m_groupBox_BusType.ResumeLayout(false);
            this.m_groupBox_ThreshVoltage.ResumeLayout(false);
            this.m_groupBox_ThreshVoltage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox_Threshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBar_HighLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBar_LowLevel)).EndInit();
            this.m_groupBox_Termination.ResumeLayout(false);
            this.m_panel_out_testpin.ResumeLayout(false);
            this.m_panel_out_testpin.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion InitializeComponent

        #region Properties

        /// <summary>
        /// Set by CheckForChanges and cleared by DisplayGetValues when the values are reloaded.
        /// </summary>
        private bool m_is_dialog_dirty = false;
        /// <summary>
        /// Private lock object that guards only m_is_dialog_dirty.
        /// </summary>
        private object m_lock_dirty_flag = new object();

        /// <summary>
        /// Locked view of the dirty flag for code outside the dialog.
        /// </summary>
        public bool IsDialogDirty
        {
            get
            {
                bool result;

                // The flag may be read from non-UI threads, so access goes through a lock.
                lock (m_lock_dirty_flag)
                {
                    result = m_is_dialog_dirty;
                }

                return result;
            }
            set
            {
                lock (m_lock_dirty_flag)
                {
                    m_is_dialog_dirty = value;
                }
            }
        }

        /// <summary>
        /// Write-only property. Setting it passes the scheduler list on to the board remote.
        /// </summary>
        public BoardRemote.Schedulers SchedulerList
        {
            set
            {
                // The remote is created on first assignment and reused after that. Dispose
                // releases it.
                if (m_board_remote == null)
                {
                    m_board_remote = new BoardRemote();
                }
                // Each assignment replaces the remote's scheduler list, including the first one
                // made by the constructor.
                m_board_remote.SchedulerList = value;
            }
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// check if the actual board is available
        /// </summary>
        private bool CheckBoardStatus(HardwareInfo hardware_info)
        {
            // Each failure path sets the label text; the caller decides whether to show it.
            if (hardware_info == null)
            {
                m_lbl_board_busy.Text = BOARD_NOT_AVAILABLE;
                return false;
            }

            // Null only before SchedulerList has been set or after Dispose.
            if (m_board_remote == null)
            {
                m_lbl_board_busy.Text = SCHEDULER_NOT_AVAILABLE;
                return false;
            }

            bool found_board = false;
            // ListOfBoards is read once, and the search runs over that list.
            List<HardwareInfo> board_list = m_board_remote.ListOfBoards;
            // Linear search. An empty list leaves found_board false, which leads to
            // BOARD_NOT_CONNECTED.
            for (int i = 0; i < board_list.Count; i++)
            {
                // A board counts as present only when type, serial number and IP address all
                // match.
                if ((board_list[i].board_type == hardware_info.board_type) 
                    && (board_list[i].serial_number == hardware_info.serial_number)
                    && (board_list[i].ip_address == hardware_info.ip_address)   )
                {
                    found_board = true;
                    break;
                }
            }

            if (found_board == false)
            {
                m_lbl_board_busy.Text = BOARD_NOT_CONNECTED;
                return false;
            }
            // The busy text is preset even on success, for when EnableControls later shows the
            // label without full access.
            m_lbl_board_busy.Text = BOARD_BUSY;

            return true;
        }

        /// <summary>
        /// Called from the constructor after InitDialog succeeds, so hw_info is the board's
        /// description and must not be null.
        /// </summary>
        private void InitBusType(HardwareInfo hw_info)
        {
            // Without SMB support the bus type controls stay disabled permanently. EnableControls
            // only touches them when m_smb_enabled is set.
            if (hw_info.bus_type_smb == false)
            {
                m_smb_enabled = false;

                m_groupBox_BusType.Enabled = false;
                m_comboBox_BusType.Enabled = false;
            }
            else
            {
                // With SMB support, the bus type controls follow the access state in
                // EnableControls.
                m_smb_enabled = true;
            }
        }

        /// <summary>
        /// Called once from the constructor. The flag it sets decides whether EnableControls ever
        /// touches the supply controls.
        /// </summary>
        private void InitI2cVcc(HardwareInfo hardware_info)
        {
            // A null supply list leaves m_i2cvcc_supply_support at false, so the supply controls
            // are never enabled.
            if (hardware_info.i2c_vcc_supply != null)
            {
                if (hardware_info.i2c_vcc_supply.Count > 0)
                {
                    m_i2cvcc_supply_support = true;
                }
                else
                {
                    m_i2cvcc_supply_support = false;
                }
            }
        }
        #endregion Methods

        #region Dialog functions
        /// <summary>
        /// Prepares the dialog for board_values and returns false only when that argument is null.
        /// On success, the result defaults to Cancel, the UI-thread delegates are created, all
        /// controls are locked and the bus type combo box shows the stored type.
        /// </summary>
        private bool InitDialog(BoardValues board_values)
        {
            DialogType = ETypeOfDialog.TYPE_HARDWARE;

            Cursor = System.Windows.Forms.Cursors.Default;
            // The busy label starts hidden, and EnableControls(false) below shows it again.
            m_lbl_board_busy.Visible = false;

            if (board_values != null)
            {
                // Activate SCL termination because to default
                m_termination_scl_active = true;

                // Save dialog pointer
                m_board_values = board_values;
                // Set the result of the dialog window to cancel because it is not set in an other way
                m_board_values.ResultOfDialog = DialogResult.Cancel;

                // Testing the dialog
                m_board_values.TestDialog();

                // Register the function to display and get the values
                m_display_get_values = new DelegateHardwareSetting(DisplayGetValues);
                // Both delegates share the DelegateHardwareSetting signature, which is why
                // EnableControls returns a bool.
                m_enable_controls = new DelegateHardwareSetting(EnableControls);

                // Close dialog
                m_close_dialog = new DelegateCloseDialog( this.Close );

                // Disable controls as default
                EnableControls(false);

                // Activate controls
                m_bus_type_smb = board_values.HardwareValues.BusTypeSMB;
                // Assigning SelectedIndex from code does not raise SelectionChangeCommitted, so
                // m_bus_type_smb keeps the stored value here.
                if (m_bus_type_smb == Board.BusTypes.BUS_TYPE_I2C)
                {
                    m_comboBox_BusType.SelectedIndex = 0;
                }
                else
                {
                    m_comboBox_BusType.SelectedIndex = 1;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true when some entry of value_list equals software_value, using Equals after
        /// each entry is unboxed to T. Entries must be boxed values of exactly type T, or the cast
        /// throws InvalidCastException. An empty list returns false.
        /// </summary>
        private bool IsValueSupported<T>(ArrayList value_list, T software_value) where T : IComparable
        {
            int i;

            for (i = 0; i < value_list.Count; i++)
            {
                if (((T)value_list[i]).Equals(software_value))
                {
                    break;
                }
            }

            // The loop ran to the end without a break, so no entry matched.
            if (i == value_list.Count)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reloads the fields of hardware_options_dialog from the stored values and then shows them
        /// on that dialog's UI thread. It returns false when the argument is not a HardwareDialog,
        /// when an exception occurs, or when the display reports failure. During shutdown it
        /// returns true without showing anything.
        /// </summary>
        public override bool GetValues(HardwareOptionsDialog hardware_options_dialog, bool full_access)
        {
            // Get local references
            HardwareDialog hardware_dialog = hardware_options_dialog as HardwareDialog;

            // read values from hardware
            if (ReadStoredValues(hardware_dialog) == false)
            {
                // ReadStoredValues returns false for a null dialog, which also covers an argument
                // that is not a HardwareDialog, because the as cast yields null.
                return false;
            }

            try
            {
                if (Framework.IsClosing == false)
                {
                    // The display runs on the UI thread. The wait is polled in 250 ms steps so
                    // that an application shutdown ends the loop instead of blocking on the UI
                    // thread.
                    IAsyncResult async_result = hardware_dialog.BeginInvoke(hardware_dialog.m_display_get_values, full_access);
                    while (true)
                    {
                        if (async_result.AsyncWaitHandle.WaitOne(250, true) == true)
                        {
                            // EndInvoke hands back, as an object, the bool that DisplayGetValues
                            // returned.
                            return (bool)hardware_dialog.EndInvoke(async_result);
                        }
                        if (Framework.IsClosing == true)
                        {
                            // On shutdown the method reports success without waiting for the
                            // display to finish.
                            return true;
                        }
                        // Each round waits up to 250 ms and then sleeps 100 ms, so shutdown is
                        // noticed within about 350 ms.
                        System.Threading.Thread.Sleep(100);
                    }
                }
                else
                {
                    // During shutdown nothing is shown, and success is reported.
                    return true;
                }
            }
            catch (Exception)
            {
                // Any exception in the marshalling path yields false.
                return false;
            }
        }

        /// <summary>
        /// Copies every stored hardware value into the edit fields of hw_dialog, which discards
        /// unsaved edits. It returns false only for a null dialog.
        /// </summary>
        private bool ReadStoredValues(HardwareDialog hw_dialog)
        {
            if (hw_dialog != null)
            {
                // Test OK, read the actual terminations and threshold levels
                hw_dialog.m_termination_scl = hw_dialog.m_board_values.HardwareValues.TerminationScl;
                hw_dialog.m_termination_sda = hw_dialog.m_board_values.HardwareValues.TerminationSda;
                hw_dialog.m_low_level_threshold = hw_dialog.m_board_values.HardwareValues.LowLevelThreshold;
                hw_dialog.m_high_level_threshold = hw_dialog.m_board_values.HardwareValues.HighLevelThreshold;
                hw_dialog.m_start_activates_testpin = hw_dialog.m_board_values.HardwareValues.StartActivatesTestpin;
                hw_dialog.m_stop_activates_testpin = hw_dialog.m_board_values.HardwareValues.StopActivatesTestpin;
                hw_dialog.m_ack_activates_testpin = hw_dialog.m_board_values.HardwareValues.AckActivatesTestpin;
                hw_dialog.m_nack_activates_testpin = hw_dialog.m_board_values.HardwareValues.NackActivatesTestpin;
                hw_dialog.m_error_activates_testpin = hw_dialog.m_board_values.HardwareValues.ErrorActivatesTestpin;
                hw_dialog.m_equal_termination = hw_dialog.m_board_values.HardwareValues.EqualTermination;
                hw_dialog.m_bus_type_smb = hw_dialog.m_board_values.HardwareValues.BusTypeSMB;
                hw_dialog.m_i2c_vcc_supply = hw_dialog.m_board_values.HardwareValues.I2cVccSupply;
                // Baseline for the supply-voltage comparison in CheckForChanges.
                m_old_i2c_vcc = hw_dialog.m_board_values.HardwareValues.I2cVccSupply;

                return true;
            }

            return false;
        }

        /// <summary>Display values if possible</summary>
        private bool DisplayGetValues(bool full_access)
        {
            // Shows the current field values in three steps: it enables or locks the controls,
            // refills the lists from the hardware info, then selects the stored values. After
            // reporting any exception it returns false.
            try
            {
                this.SuspendLayout();

                // Enable controls
                EnableControls(full_access);

                // EnableControls has to run before the Update calls, because those disable the
                // groups whose lists offer no choice. In the other order, EnableControls would
                // enable those groups again.
                UpdateTermination(m_board_values.BoardHardwareInfo);
                UpdateVoltageThreshold(m_board_values.BoardHardwareInfo);
                // Setting the checkbox states raises their CheckedChanged handlers, which copy the
                // same values back and call CheckForChanges.
                UpdateTestpins(m_board_values.BoardHardwareInfo);
                UpdateBusType();
                UpdateI2cVccSupply(m_board_values.BoardHardwareInfo);

                // Disable reset button
                m_button_Reset.Enabled = false;
                // Clear dirty flag
                m_is_dialog_dirty = false;

                this.ResumeLayout(false);

                // The Select calls set combo selections. Their SelectedIndexChanged handlers write
                // the fields from the selected list entries and call CheckForChanges. When every
                // stored value is found in its list, no difference shows and Reset stays disabled.
                SelectTermination(m_board_values.BoardHardwareInfo);
                SelectVoltageThresholds(m_board_values.BoardHardwareInfo);
                SelectI2cVccSupply(m_board_values.BoardHardwareInfo);

                return true;
            }
            catch( Exception ex )
            {
                // The failure is logged with low priority and reported as false. ResumeLayout is
                // repeated in case the exception came before the normal resume.
                Framework.ExceptionHandler(ex, "Get hardware values", "HardwareDialog", "DisplayGetValues(...)", Framework.EExceptionPriority.LOW);
                this.ResumeLayout(false);
                return false;
            }
        }


        /// <summary>
        /// Fills both termination combo boxes from hardware_info.termination and disables the group
        /// when the list has fewer than two entries. It selects nothing; SelectTermination does
        /// that after layout resumes.
        /// </summary>
        private void UpdateTermination(HardwareInfo hardware_info)
        {
            // Activate checkbox equal termination if value is true
            m_checkBox_setEqual.Checked = m_equal_termination;
            // Set termination
            m_comboBox_TermScl.BeginUpdate();
            m_comboBox_TermSda.BeginUpdate();
            m_comboBox_TermScl.Items.Clear();
            m_comboBox_TermSda.Items.Clear();
            // An empty list leaves both combo boxes without items, and SelectTermination then
            // skips them.
            if (hardware_info.termination.Count > 0)
            {
                for (int i = 0; i < hardware_info.termination.Count; i++)
                {
                    // uint.MaxValue in the termination list stands for switched off. It is shown
                    // as TERMINATION_OFF, and SelectTermination uses the same rule.
                    if ((uint)hardware_info.termination[i] != uint.MaxValue)
                    {
                        // SCL and SDA get identical item lists in list order, so a combo index is
                        // also an index into hardware_info.termination. The SelectedIndexChanged
                        // handlers and the equal-termination sync rely on this.
                        m_comboBox_TermScl.Items.Add(ToolMethods.TerminationUintToString((uint)hardware_info.termination[i]));
                        m_comboBox_TermSda.Items.Add(ToolMethods.TerminationUintToString((uint)hardware_info.termination[i]));
                    }
                    else
                    {
                        m_comboBox_TermScl.Items.Add(TERMINATION_OFF);
                        m_comboBox_TermSda.Items.Add(TERMINATION_OFF);
                    }
                }

                // Disable controls if list size is 1, because it isn't changeable
                if (hardware_info.termination.Count == 1)
                {
                    m_groupBox_Termination.Enabled = false;
                    m_comboBox_TermScl.Enabled = false;
                    m_comboBox_TermSda.Enabled = false;
                }
            }
            else
            {
                m_groupBox_Termination.Enabled = false;
                m_comboBox_TermScl.Enabled = false;
                m_comboBox_TermSda.Enabled = false;
            }
            // Release controls
            m_comboBox_TermScl.EndUpdate();
            m_comboBox_TermSda.EndUpdate();
        }

        /// <summary>
        /// check counts the threshold directions that cannot be changed. Each of the two helpers
        /// adds at most one.
        /// </summary>
        private void UpdateVoltageThreshold(HardwareInfo hardware_info)
        {
            int check = 0;

            //	Low level threshold
            UpdateLowVoltageThreshold(hardware_info, ref check);

            //	High level threshold
            UpdateHighVoltageThreshold(hardware_info, ref check);

            // Disable groupbox if check = 2 (both off)
            if (check == 2)
            {
                m_groupBox_ThreshVoltage.Enabled = false;
            }
        }

        /// <summary>
        /// Fills the low-level combo box with the supported percentages and takes the trackbar
        /// range from the list's first and last entries. It adds one to check when the list is
        /// empty or has a single entry.
        /// </summary>
        private void UpdateLowVoltageThreshold(HardwareInfo hardware_info, ref int check)
        {
            m_comboBox_LowLevel.BeginUpdate();
            m_comboBox_LowLevel.Items.Clear();
            if (hardware_info.low_level_threshold.Count > 0)
            {
                // The first and last list entries become the trackbar range, so values set later
                // from the combo box stay inside Minimum..Maximum.
                m_trackBar_LowLevel.Minimum = (byte)hardware_info.low_level_threshold[0];
                m_trackBar_LowLevel.Maximum = (byte)hardware_info.low_level_threshold[hardware_info.low_level_threshold.Count - 1];
                // About 15 tick intervals across the range, using integer division. For example,
                // 10..70 gives 60 / 15 = 4. A range below 15 gives 0.
                m_trackBar_LowLevel.TickFrequency = (m_trackBar_LowLevel.Maximum - m_trackBar_LowLevel.Minimum) / 15;

                for (int i = 0; i < hardware_info.low_level_threshold.Count; i++)
                {
                    // Items are the entries' ToString text. Convert.ToByte in the
                    // SelectedIndexChanged handler and FindStringExact in SelectVoltageThresholds
                    // both rely on that format.
                    m_comboBox_LowLevel.Items.Add(hardware_info.low_level_threshold[i].ToString());
                }

                // Disable controls if list size is 1	, because it isn't changeable
                if (hardware_info.low_level_threshold.Count == 1)
                {
                    // Value for disabling groupbox
                    check++;
                    m_comboBox_LowLevel.Enabled = false;
                    m_trackBar_LowLevel.Enabled = false;
                }
            }
            else
            {
                // Value for disabling groupbox
                check++;
                m_comboBox_LowLevel.Enabled = false;
                m_trackBar_LowLevel.Enabled = false;
            }

            m_comboBox_LowLevel.EndUpdate();
        }

        /// <summary>
        /// Same steps as UpdateLowVoltageThreshold, applied to the high-level list, combo box and
        /// trackbar.
        /// </summary>
        private void UpdateHighVoltageThreshold(HardwareInfo hardware_info, ref int check)
        {
            m_comboBox_HighLevel.BeginUpdate();
            m_comboBox_HighLevel.Items.Clear();
            if (hardware_info.high_level_threshold.Count > 0)
            {
                m_trackBar_HighLevel.Minimum = (byte)hardware_info.high_level_threshold[0];
                m_trackBar_HighLevel.Maximum = (byte)hardware_info.high_level_threshold[hardware_info.high_level_threshold.Count - 1];
                // Same tick spacing rule as the low-level trackbar: the range divided by 15, using
                // integer division.
                m_trackBar_HighLevel.TickFrequency = (m_trackBar_HighLevel.Maximum - m_trackBar_HighLevel.Minimum) / 15;

                for (int i = 0; i < hardware_info.high_level_threshold.Count; i++)
                {
                    m_comboBox_HighLevel.Items.Add(hardware_info.high_level_threshold[i].ToString());
                }

                // Disable controls if list size is 1	, because it isn't changeable
                if (hardware_info.high_level_threshold.Count == 1)
                {
                    // Value for disabling groupbox
                    check++;
                    m_comboBox_HighLevel.Enabled = false;
                    m_trackBar_HighLevel.Enabled = false;
                }
            }
            else
            {
                // Value for disabling groupbox
                check++;
                m_comboBox_HighLevel.Enabled = false;
                m_trackBar_HighLevel.Enabled = false;
            }

            m_comboBox_HighLevel.EndUpdate();
        }

        /// <summary>
        /// Shows the stored trigger flag for each condition the board supports and disables each
        /// unsupported checkbox, which keeps its unchecked designer state.
        /// </summary>
        private void UpdateTestpins(HardwareInfo hardware_info)
        {
            // Number of unsupported trigger conditions
            int check = 0;

            // Start condition update
            if (hardware_info.testpin_start == true)
            {
                // Setting Checked raises CheckedChanged only when the value changes. The handler
                // then copies it back into the same field.
                m_checkBox_StartCond.Checked = m_start_activates_testpin;
            }
            else
            {
                check++;
                m_checkBox_StartCond.Enabled = false;
            }

            //	Stop condition update
            if (hardware_info.testpin_stop == true)
            {
                m_checkBox_StopCond.Checked = m_stop_activates_testpin;
            }
            else
            {
                check++;
                m_checkBox_StopCond.Enabled = false;
            }

            if (hardware_info.testpin_ack == true)
            {
                m_checkBox_ACKCond.Checked = m_ack_activates_testpin;
            }
            else
            {
                check++;
                m_checkBox_ACKCond.Enabled = false;
            }

            if (hardware_info.testpin_nack == true)
            {
                m_checkBox_NAKCond.Checked = m_nack_activates_testpin;
            }
            else
            {
                check++;
                m_checkBox_NAKCond.Enabled = false;
            }

            if (hardware_info.testpin_error == true)
            {
                m_checkbox_I2CProtocolError.Checked = m_error_activates_testpin;
            }
            else
            {
                check++;
                m_checkbox_I2CProtocolError.Enabled = false;
            }

            // Disable Group for test pins if check is 4.
            if (check == 4)
            {
                m_groupBox_TestPins.Enabled = false;
            }
        }

        /// <summary>
        /// Assigning SelectedIndex here also raises no SelectionChangeCommitted, so the field is
        /// not rewritten.
        /// </summary>
        private void UpdateBusType()
        {
            // The enum value is used as the combo index. This relies on I2C and SMB matching items
            // 0 and 1, as InitDialog also maps them.
            m_comboBox_BusType.SelectedIndex = (int)m_bus_type_smb;
        }

        /// <summary>
        /// Refills the supply combo box from hardware_info.i2c_vcc_supply, and a null list leaves
        /// it empty. For example, a list 0, a, b gives the items b, a, OFF. Selection is left to
        /// SelectI2cVccSupply.
        /// </summary>
        private void UpdateI2cVccSupply(HardwareInfo hardware_info)
        {
            m_combobox_i2cvcc_supply.BeginUpdate();
            m_combobox_i2cvcc_supply.Items.Clear();
            // Items are added in reverse list order. The index mapping in
            // m_combobox_i2cvcc_supply_SelectedIndexChanged depends on this order, so change both
            // together.
            for (int i = (hardware_info.i2c_vcc_supply != null ? hardware_info.i2c_vcc_supply.Count : 0) - 1; i >= 0; i--)
            {
                // A supply value of 0 is shown as the OFF entry instead of a voltage string.
                // SelectI2cVccSupply uses the same rule to pick the item.
                if ((ushort)hardware_info.i2c_vcc_supply[i] > 0)
                {
                    m_combobox_i2cvcc_supply.Items.Add(ToolMethods.VoltageUshortToString((ushort)hardware_info.i2c_vcc_supply[i]));
                }
                else
                {
                    m_combobox_i2cvcc_supply.Items.Add(VOLTAGE_OFF);
                }
            }
            m_combobox_i2cvcc_supply.EndUpdate();
        }

        /// <summary>
        /// Selects the item for m_i2c_vcc_supply, formatted the same way UpdateI2cVccSupply
        /// formatted the list. It does nothing for a null or empty list.
        /// </summary>
        private void SelectI2cVccSupply(HardwareInfo hardware_info)
        {
            if (hardware_info.i2c_vcc_supply != null && hardware_info.i2c_vcc_supply.Count > 0)
            {
                if (m_i2c_vcc_supply != 0)
                {
                    // The selection matches on the formatted string. If no item equals it, the
                    // selection stays as it was.
                    m_combobox_i2cvcc_supply.SelectedItem = ToolMethods.VoltageUshortToString(m_i2c_vcc_supply);
                }
                else
                {
                    // A value of 0 selects the OFF entry, matching how the list shows a 0 entry.
                    m_combobox_i2cvcc_supply.SelectedItem = VOLTAGE_OFF;
                }
            }
        }

        /// <summary>
        /// Selects the SCL and SDA items whose displayed text matches the edit fields. An empty
        /// termination list leaves both combo boxes unselected.
        /// </summary>
        private void SelectTermination(HardwareInfo hardware_info)
        {
            if (hardware_info.termination.Count > 0)
            {
                // uint.MaxValue selects the OFF entry. Other values are formatted with
                // TerminationUintToString, exactly as the list items were.
                if (m_termination_scl != uint.MaxValue)
                {
                    m_comboBox_TermScl.SelectedItem = ToolMethods.TerminationUintToString(m_termination_scl);
                }
                else
                {
                    m_comboBox_TermScl.SelectedItem = TERMINATION_OFF;
                }

                if (m_termination_sda != uint.MaxValue)
                {
                    m_comboBox_TermSda.SelectedItem = ToolMethods.TerminationUintToString(m_termination_sda);
                }
                else
                {
                    m_comboBox_TermSda.SelectedItem = TERMINATION_OFF;
                }
            }
        }

        /// <summary>
        /// Selects each threshold by its exact text. For example, a stored low level of 30 selects
        /// the item "30".
        /// </summary>
        private void SelectVoltageThresholds(HardwareInfo hardware_info)
        {
            if (hardware_info.low_level_threshold.Count > 0)
            {
                // FindStringExact returns -1 when the stored value is not in the list, which
                // leaves the combo box with no selection.
                m_comboBox_LowLevel.SelectedIndex = m_comboBox_LowLevel.FindStringExact(m_low_level_threshold.ToString());
            }

            if (hardware_info.high_level_threshold.Count > 0)
            {
                m_comboBox_HighLevel.SelectedIndex = m_comboBox_HighLevel.FindStringExact(m_high_level_threshold.ToString());
            }
        }
        #endregion Dialog functions

        #region Set Values

        /// <summary>
        /// Set hardware values in board
        /// </summary>
        public override bool SetValues(HardwareOptionsDialog hardwareOptionsDialog, brabevex.I2cApi.DotNet.Board board)
        {
            // Get pointer
            HardwareDialog hardware_dialog = hardwareOptionsDialog as HardwareDialog;

            // Check for valid references
            if (hardware_dialog == null || board == null)
            {
                // Nothing is written when the argument is not a HardwareDialog or when no board is
                // given.
                return false;
            }

            // Actual results in case of success or stop reason
            bool write_back_result = true;

            // Values go to the board in this order: termination, thresholds, test pins, bus type,
            // supply voltage. Each step catches its own API exception and reports it.
            write_back_result &= WriteBackTermination(hardware_dialog, board);
            // The &= operator on bool always evaluates its right side, so each later step still
            // runs after an earlier one fails. The result is false if any step failed.
            write_back_result &= WriteBackVoltageThresholds(hardware_dialog, board);
            write_back_result &= WriteBackTestpins(hardware_dialog, board);
            write_back_result &= WriteBackBusType(hardware_dialog, board);
            write_back_result &= WriteBackI2cVccSupply(hardware_dialog, board);

            return write_back_result;
        }

        /// <summary>
        /// Writes both termination values when the board lists any. A failing SCL write returns
        /// false before SDA is tried.
        /// </summary>
        private bool WriteBackTermination(HardwareDialog hardware_dialog, Board board)
        {
            HardwareInfo hardware_info = hardware_dialog.m_board_values.BoardHardwareInfo;

            if (hardware_info.termination.Count > 0)
            {
                // The equal-termination flag goes into the stored values only; no board property
                // is set for it.
                hardware_dialog.m_board_values.HardwareValues.EqualTermination = hardware_dialog.m_equal_termination;

                // Write back values
                try
                {
                    // If the stored SCL value is in the supported list, the dialog value is
                    // written to the board. Otherwise the board's current value is adopted into
                    // both the stored values and the dialog.
                    if (IsValueSupported<uint>(hardware_info.termination, hardware_dialog.m_board_values.HardwareValues.TerminationScl))
                    {
                        hardware_dialog.m_board_values.HardwareValues.TerminationScl = hardware_dialog.m_termination_scl;
                        board.TerminationScl = hardware_dialog.m_termination_scl;
                    }
                    else
                    {
                        hardware_dialog.m_board_values.HardwareValues.TerminationScl = board.TerminationScl;
                        hardware_dialog.m_termination_scl = board.TerminationScl;
                    }
                }
                catch (brabevex.I2cApi.DotNet.Exception ex)
                {
                    Framework.ExceptionHandler(ex, "Set hardware values", "HardwareDialog", "SetValues(...)", Framework.EExceptionPriority.LOW);
                    // Returns at once, so SDA is not written after an SCL failure.
                    return false;
                }

                // Write back values
                try
                {
                    // Same rule as for SCL, applied to the SDA line.
                    if (IsValueSupported<uint>(hardware_info.termination, hardware_dialog.m_board_values.HardwareValues.TerminationSda))
                    {
                        hardware_dialog.m_board_values.HardwareValues.TerminationSda = hardware_dialog.m_termination_sda;
                        board.TerminationSda = hardware_dialog.m_termination_sda;
                    }
                    else
                    {
                        hardware_dialog.m_board_values.HardwareValues.TerminationSda = board.TerminationSda;
                        hardware_dialog.m_termination_sda = board.TerminationSda;
                    }
                }
                catch (brabevex.I2cApi.DotNet.Exception ex)
                {
                    Framework.ExceptionHandler(ex, "Set hardware values", "HardwareDialog", "SetValues(...)", Framework.EExceptionPriority.LOW);
                    return false;
                }

            }

            return true;
        }

        /// <summary>
        /// Writes each threshold only when its list is non-empty. The board is written first, so
        /// the stored value changes only after the board call succeeds. A failing low-level write
        /// returns before the high level is tried.
        /// </summary>
        private bool WriteBackVoltageThresholds(HardwareDialog hardware_dialog, Board board)
        {
            if (hardware_dialog.m_board_values.BoardHardwareInfo.low_level_threshold.Count > 0)
            {
                try
                {
                    board.LowLevelThreshold = hardware_dialog.m_low_level_threshold;
                    hardware_dialog.m_board_values.HardwareValues.LowLevelThreshold = hardware_dialog.m_low_level_threshold;
                }
                catch (brabevex.I2cApi.DotNet.Exception ex)
                {
                    Framework.ExceptionHandler(ex, "Set hardware values", "HardwareDialog", "SetValues(...)", Framework.EExceptionPriority.LOW);
                    return false;
                }
            }

            if (hardware_dialog.m_board_values.BoardHardwareInfo.high_level_threshold.Count > 0)
            {
                try
                {
                    board.HighLevelThreshold = hardware_dialog.m_high_level_threshold;
                    hardware_dialog.m_board_values.HardwareValues.HighLevelThreshold = hardware_dialog.m_high_level_threshold;
                }
                catch (brabevex.I2cApi.DotNet.Exception ex)
                {
                    Framework.ExceptionHandler(ex, "Set hardware values", "HardwareDialog", "SetValues(...)", Framework.EExceptionPriority.LOW);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// For each supported condition, the stored flag is set and then written to the board. The
        /// first board failure returns false and skips the remaining conditions. Unsupported
        /// conditions are neither stored nor written.
        /// </summary>
        private bool WriteBackTestpins(HardwareDialog hardware_dialog, Board board)
        {
            if (hardware_dialog.m_board_values.BoardHardwareInfo.testpin_start == true)
            {
                hardware_dialog.m_board_values.HardwareValues.StartActivatesTestpin = hardware_dialog.m_start_activates_testpin;
                try
                {
                    board.StartActivatesTestpin = hardware_dialog.m_start_activates_testpin;
                }
                catch (brabevex.I2cApi.DotNet.Exception ex)
                {
                    Framework.ExceptionHandler(ex, "Set hardware values", "HardwareDialog", "SetValues(...)", Framework.EExceptionPriority.LOW);
                    return false;
                }
            }

            if (hardware_dialog.m_board_values.BoardHardwareInfo.testpin_stop == true)
            {
                hardware_dialog.m_board_values.HardwareValues.StopActivatesTestpin = hardware_dialog.m_stop_activates_testpin;

                try
                {
                    board.StopActivatesTestpin = hardware_dialog.m_stop_activates_testpin;
                }
                catch (brabevex.I2cApi.DotNet.Exception ex)
                {
                    Framework.ExceptionHandler(ex, "Set hardware values", "HardwareDialog", "SetValues(...)", Framework.EExceptionPriority.NORMAL);
                    return false;
                }
            }

            if (hardware_dialog.m_board_values.BoardHardwareInfo.testpin_ack == true)
            {
                hardware_dialog.m_board_values.HardwareValues.AckActivatesTestpin = hardware_dialog.m_ack_activates_testpin;

                try
                {
                    board.AckActivatesTestpin = hardware_dialog.m_ack_activates_testpin;
                }
                catch (brabevex.I2cApi.DotNet.Exception ex)
                {
                    Framework.ExceptionHandler(ex, "Set hardware values", "HardwareDialog", "SetValues(...)", Framework.EExceptionPriority.NORMAL);
                    return false;
                }
            }

            if (hardware_dialog.m_board_values.BoardHardwareInfo.testpin_nack == true)
            {
                hardware_dialog.m_board_values.HardwareValues.NackActivatesTestpin = hardware_dialog.m_nack_activates_testpin;

                try
                {
                    board.NackActivatesTestpin = hardware_dialog.m_nack_activates_testpin;
                }
                catch (brabevex.I2cApi.DotNet.Exception ex)
                {
                    Framework.ExceptionHandler(ex, "Set hardware values", "HardwareDialog", "SetValues(...)", Framework.EExceptionPriority.NORMAL);
                    return false;
                }
            }

            if (hardware_dialog.m_board_values.BoardHardwareInfo.testpin_error == true)
            {
                hardware_dialog.m_board_values.HardwareValues.ErrorActivatesTestpin = hardware_dialog.m_error_activates_testpin;

                try
                {
                    board.ErrorActivatesTestpin = hardware_dialog.m_error_activates_testpin;
                }
                catch (brabevex.I2cApi.DotNet.Exception ex)
                {
                    Framework.ExceptionHandler(ex, "Set hardware values", "HardwareDialog", "SetValues(...)", Framework.EExceptionPriority.NORMAL);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Stores and writes the selected bus type. For boards without SMB support, the bus type is
        /// left as it is and the method returns true.
        /// </summary>
        private bool WriteBackBusType(HardwareDialog hardware_dialog, Board board)
        {
            // The bus type is written only for boards that report SMB support.
            if (hardware_dialog.m_board_values.BoardHardwareInfo.bus_type_smb == true)
            {
                hardware_dialog.m_board_values.HardwareValues.BusTypeSMB = hardware_dialog.m_bus_type_smb;

                try
                {
                    board.BusType = hardware_dialog.m_bus_type_smb;
                }
                catch (brabevex.I2cApi.DotNet.Exception ex)
                {
                    Framework.ExceptionHandler(ex, "Set hardware values", "HardwareDialog", "SetValues(...)", Framework.EExceptionPriority.LOW);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Stores the selected supply value and, when the list has more than one entry, writes it
        /// to the board. A null or empty list makes this a no-op that returns true.
        /// </summary>
        private bool WriteBackI2cVccSupply(HardwareDialog hardware_dialog, Board board)
        {
            if (hardware_dialog.m_board_values.BoardHardwareInfo.i2c_vcc_supply != null && hardware_dialog.m_board_values.BoardHardwareInfo.i2c_vcc_supply.Count > 0)
            {
                hardware_dialog.m_board_values.HardwareValues.I2cVccSupply = hardware_dialog.m_i2c_vcc_supply;

                try
                {
                    // The supply voltage is written only when more than one choice exists. A
                    // single entry is treated as fixed.
                    if (hardware_dialog.m_board_values.BoardHardwareInfo.i2c_vcc_supply.Count > 1)
                    {
                        // The stored value was just set from the dialog field, so this check tests
                        // the dialog's selection against the supported list.
                        if (IsValueSupported<ushort>(hardware_dialog.m_board_values.BoardHardwareInfo.i2c_vcc_supply, hardware_dialog.m_board_values.HardwareValues.I2cVccSupply))
                        {
                            board.I2cVccSupply = hardware_dialog.m_i2c_vcc_supply;
                        }
                        else
                        {
                            // A stored value outside the supported list is not written. The
                            // board's current value is taken instead.
                            hardware_dialog.m_i2c_vcc_supply = board.I2cVccSupply;
                        }
                    }
                }
                catch (brabevex.I2cApi.DotNet.Exception ex)
                {
                    Framework.ExceptionHandler(ex, "Set internal I2C supply voltage value failed", "HardwareDialog", "SetValues(...)", Framework.EExceptionPriority.LOW);
                    return false;
                }
            }

            return true;
        }


        #endregion Set Values

        #region Additional functions for programm
        /// <summary>
        /// Enables or disables all controls depending on value access.
        /// </summary>
        /// <param name="access">
        /// True when user access is possible.</param>
        public override void SetControlAccess(bool access)
        {
            // Locks or unlocks the controls on the UI thread through m_enable_controls. Each wait
            // returns on completion or on shutdown. During shutdown nothing is invoked, but the
            // state is still recorded.
            try
            {
                // The first call always applies the access state. Later calls marshal only when
                // the state changes. The finally block records the state in every case, including
                // exceptions and early returns.
                if (m_first_access == true)
                {
                    m_first_access = false;
                    // During shutdown, the first call only clears m_first_access.
                    if (Framework.IsClosing == false)
                    {
                        // Same polling wait as in GetValues, so shutdown cannot hang this caller.
                        IAsyncResult async_result = this.BeginInvoke(m_enable_controls, access);
                        while (true)
                        {
                            if (async_result.AsyncWaitHandle.WaitOne(250, true) == true)
                            {
                                // End invoke
                                return;
                            }
                            if (Framework.IsClosing == true)
                            {
                                return;
                            }
                            System.Threading.Thread.Sleep(100);
                        }
                    }
                }
                else if (m_old_access_state != access)
                {
                    // A call that repeats the previous state does nothing apart from the finally
                    // block.
                    if (Framework.IsClosing == false)
                    {
                        IAsyncResult async_result = this.BeginInvoke(m_enable_controls, access);
                        while (true)
                        {
                            if (async_result.AsyncWaitHandle.WaitOne(250, true) == true)
                            {
                                // End invoke
                                return;
                            }
                            if (Framework.IsClosing == true)
                            {
                                return;
                            }
                            System.Threading.Thread.Sleep(100);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Exceptions, for example from BeginInvoke without a window handle, are dropped.
                return;
            }
            finally
            {
                m_old_access_state = access;
            }
        }

        /// <summary>
        /// Runs when the form loads. It reads and shows the stored values with the controls locked,
        /// registers the dialog with the board values, requests a read, and checks whether the
        /// board is reachable.
        /// </summary>
        private void HardwareDialog_Load(object sender, System.EventArgs eventargs)
        {
            // Read stored values
            ReadStoredValues(this);
            // Visualize them
            DisplayGetValues(false);

            // Set dialog pointer
            m_board_values.WindowDialog = this;
            // Call get values (without full access) to active synchronization with the actual hardware
            m_board_values.DialogDataAccess = 3;

            // EnableControls(false) inside DisplayGetValues has already made the busy label
            // visible. CheckBoardStatus sets its text, either a failure reason or BOARD_BUSY.
            if (CheckBoardStatus(m_board_values.BoardHardwareInfo) == false)
            {
                m_lbl_board_busy.Visible = true;
            }

            // Set location of parent
            ToolMethods.CenterToScreen(this);
        }

        /// <summary>Close dialog</summary>
        public override void CloseDialog()
        {
            // Closes the form on its UI thread through m_close_dialog, and the close raises
            // HardwareDialog_Closing.
            try
            {
                // Close runs on the UI thread. Waiting stops on completion or on application
                // shutdown, and exceptions are swallowed.
                IAsyncResult async_result = this.BeginInvoke(m_close_dialog);
                while (true)
                {
                    if (async_result.AsyncWaitHandle.WaitOne(250, true) == true)
                    {
                        break;
                    }
                    if (Framework.IsClosing == true)
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(100);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs both as the form's Closing handler and directly from the OK and Cancel paths.
        /// Unless OK was recorded, a successful StopDialog closes at once with its result.
        /// Otherwise the first pass locks the form and cancels the close. Once the form is
        /// disabled, the next pass closes with the recorded result, or with Cancel when none is
        /// set.
        /// </summary>
        private void HardwareDialog_Closing(object sender, System.ComponentModel.CancelEventArgs eventargs)
        {
            // Only call syncron stop if dialog window was (maybe) activated temporalily (because the ok button was pressed)
            if (m_board_values.ResultOfDialog != DialogResult.OK)
            {
                // Try to abort window dialog
                if (m_board_values.StopDialog())
                {
                    // Setting DialogResult on a form shown modally closes it. This is how the
                    // direct calls with null eventargs end the dialog.
                    DialogResult = m_board_values.ResultOfDialog;
                    return;
                }
            }

            // The first close pass disables the form, cancels the close and requests a stop of
            // running data access with value 4. A later pass, with the form disabled, closes for
            // real.
            if (this.Enabled == true)
            {
                // Stop asynchron functions if any active
                this.Enabled = false;
                // Stop window closing
                if (eventargs != null)
                {
                    // eventargs is null when this is called directly from the OK or Cancel
                    // buttons, and then there is nothing to cancel.
                    eventargs.Cancel = true;
                }
                // Reset DialogResult because of eventargs.Cancel
                DialogResult = DialogResult.None;
                // Call stopping async functions
                m_board_values.DialogDataAccess = 4;
                // The dialog stays open and disabled. A later close request comes back here and
                // takes the path below.
                return;
            }

            // Closing the window dialog
            if (m_board_values.ResultOfDialog == DialogResult.None)
            {
                // Not defined error
                DialogResult = DialogResult.Cancel;
                // No result was recorded, so the dialog closes as Cancel.
                return;
            }

            // Normal closing
            DialogResult = m_board_values.ResultOfDialog;
        }

        private void m_button_Set_Click(object sender, System.EventArgs eventargs)
        {
            // The OK result is recorded first so that HardwareDialog_Closing skips the synchronous
            // stop path.
            m_board_values.ResultOfDialog = DialogResult.OK;
            // Locks the inputs and shows the busy label while the close proceeds.
            EnableControls(false);

            // Close dialog;
            HardwareDialog_Closing(this, null);
        }

        private void m_button_Reset_Click(object sender, System.EventArgs eventargs)
        {
            // Reset stays disabled until CheckForChanges finds a difference again.
            m_button_Reset.Enabled = false;
            // Controls stay locked until the full-access reload, which is requested with value 2,
            // repaints them.
            EnableControls(false);

            // Get values with full access
            m_board_values.DialogDataAccess = 2;
        }

        /// <summary>
        /// Unlike OK, no result is recorded here, so HardwareDialog_Closing first tries StopDialog
        /// with the result already stored.
        /// </summary>
        private void m_button_Cancel_Click(object sender, System.EventArgs eventargs)
        {   
            EnableControls(false);

            // Close dialog
            HardwareDialog_Closing(this, null);
        }

        /// <summary>
        /// Copies the checkbox into its flag when the board supports the start condition. Otherwise
        /// it disables the checkbox and leaves the flag as it is. The other trigger checkbox
        /// handlers follow the same pattern.
        /// </summary>
        private void m_checkBox_StartCondition_CheckedChanged(object sender, System.EventArgs eventargs)
        {
            if (m_board_values.BoardHardwareInfo.testpin_start == true)
            {
                m_start_activates_testpin = m_checkBox_StartCond.Checked;
            }
            else
            {
                m_checkBox_StartCond.Enabled = false;
            }

            // Refreshes the Reset button after every change.
            CheckForChanges();
        }

        /// <summary>
        /// Same pattern, for the stop condition.
        /// </summary>
        private void m_checkBox_StopCondition_CheckedChanged(object sender, System.EventArgs eventargs)
        {
            if (m_board_values.BoardHardwareInfo.testpin_stop == true)
            {
                m_stop_activates_testpin = m_checkBox_StopCond.Checked;
            }
            else
            {
                m_checkBox_StopCond.Enabled = false;
            }

            CheckForChanges();
        }

        /// <summary>
        /// Same pattern, for the acknowledge condition.
        /// </summary>
        private void m_checkBox_AckCondition_CheckedChanged(object sender, System.EventArgs eventargs)
        {
            if (m_board_values.BoardHardwareInfo.testpin_ack == true)
            {
                m_ack_activates_testpin = m_checkBox_ACKCond.Checked;
            }
            else
            {
                m_checkBox_ACKCond.Enabled = false;
            }

            CheckForChanges();
        }

        /// <summary>
        /// Same pattern, for the not-acknowledge condition.
        /// </summary>
        private void m_checkBox_NotAckCondition_CheckedChanged(object sender, System.EventArgs eventargs)
        {
            if (m_board_values.BoardHardwareInfo.testpin_nack == true)
            {
                m_nack_activates_testpin = m_checkBox_NAKCond.Checked;
            }
            else
            {
                m_checkBox_NAKCond.Enabled = false;
            }

            CheckForChanges();
        }

        /// <summary>
        /// Same pattern, for the protocol error condition.
        /// </summary>
        private void m_checkBox_I2CProtocolError_CheckedChanged(object sender, System.EventArgs eventargs)
        {
            if (m_board_values.BoardHardwareInfo.testpin_error == true)
            {
                m_error_activates_testpin = m_checkbox_I2CProtocolError.Checked;
            }
            else
            {
                m_checkbox_I2CProtocolError.Enabled = false;
            }

            CheckForChanges();
        }

        /// <summary>
        /// Runs whenever the checkbox changes, whether the user clicked it or UpdateTermination set
        /// it.
        /// </summary>
        private void m_setEqual_CheckedChanged(object sender, System.EventArgs eventargs)
        {
            m_equal_termination = m_checkBox_setEqual.Checked;

            // When equal termination is switched on with differing lines, the combo box that last
            // had focus wins and the other one is copied from it. SCL wins by default.
            if (m_equal_termination == true && m_comboBox_TermScl.SelectedIndex != m_comboBox_TermSda.SelectedIndex)
            {
                if (m_termination_scl_active == true)
                {
                    // Assigning the SDA index raises its SelectedIndexChanged handler, which
                    // updates m_termination_sda.
                    m_comboBox_TermSda.SelectedIndex = m_comboBox_TermScl.SelectedIndex;
                }
                else
                {
                    m_comboBox_TermScl.SelectedIndex = m_comboBox_TermSda.SelectedIndex;
                }
            }

            CheckForChanges();
        }

        private void m_comboBox_TermScl_Enter(object sender, System.EventArgs eventargs)
        {
            // Remembers which termination combo box the user entered last, for the
            // equal-termination sync.
            m_termination_scl_active = true;
        }

        /// <summary>
        /// Runs for user choices as well as for selections made by SelectTermination or the
        /// equal-termination sync.
        /// </summary>
        private void m_comboBox_TermScl_SelectedIndexChanged(object sender, System.EventArgs eventargs)
        {
            // The combo index is used directly as a termination list index. This holds because
            // UpdateTermination adds one item per list entry in the same order.
            m_termination_scl = (uint)m_board_values.BoardHardwareInfo.termination[m_comboBox_TermScl.SelectedIndex];

            // With equal termination on, the SDA handler raised by the next assignment copies the
            // same list value into m_termination_sda before the comparison below.
            if (m_equal_termination == true)
            {
                // Keeps both lines equal. The nested change event is absorbed by the reentrancy
                // flag in CheckForChanges.
                m_comboBox_TermSda.SelectedIndex = m_comboBox_TermScl.SelectedIndex;
            }

            CheckForChanges();
        }

        private void m_comboBox_TermSda_Enter(object sender, System.EventArgs eventargs)
        {
            // Entering SDA makes SDA the line that wins the equal-termination sync.
            m_termination_scl_active = false;
        }

        /// <summary>
        /// Mirror of the SCL handler, for the data line.
        /// </summary>
        private void m_comboBox_TermSda_SelectedIndexChanged(object sender, System.EventArgs eventargs)
        {
            m_termination_sda = (uint)m_board_values.BoardHardwareInfo.termination[m_comboBox_TermSda.SelectedIndex];

            if (m_equal_termination == true)
            {
                m_comboBox_TermScl.SelectedIndex = m_comboBox_TermSda.SelectedIndex;
            }

            CheckForChanges();
        }

        /// <summary>
        /// Runs on a user selection, on trackbar snapping and from SelectVoltageThresholds. It
        /// updates the field, moves the trackbar to the selected percentage and repaints the
        /// threshold picture.
        /// </summary>
        private void m_comboBox_LowLevel_SelectedIndexChanged(object sender, System.EventArgs eventargs)
        {
            if (m_board_values.BoardHardwareInfo.low_level_threshold.Count > 0)
            {
                // Combo items are the threshold numbers as strings, so converting back yields the
                // byte percentage.
                m_low_level_threshold = Convert.ToByte(m_comboBox_LowLevel.SelectedItem);
            }
            else
            {
                m_comboBox_LowLevel.Enabled = false;
                m_trackBar_LowLevel.Enabled = false;
            }

            // Refresh track bar
            m_trackBar_LowLevel.Value = Convert.ToInt32(m_comboBox_LowLevel.SelectedItem);
            // Refresh Rendering Area...
            m_pictureBox_Threshold.Refresh();

            // Refresh dirty flag and reset button
            CheckForChanges();
        }

        private void m_trackBar_LowLevel_Scroll(object sender, System.EventArgs eventargs)
        {
            if (m_board_values.BoardHardwareInfo.low_level_threshold.Count > 0)
            {
                // The trackbar Maximum is the last list entry, so any position satisfies the test
                // for the last entry at the latest, and the loop always selects an item.
                for (int i = 0; i < m_board_values.BoardHardwareInfo.low_level_threshold.Count; i++)
                {
                    // The trackbar snaps to the first list entry that is not below its position.
                    // This treats the list as ascending, since its first and last entries are the
                    // trackbar Minimum and Maximum. For example, with list 20, 30, 40 and position
                    // 25, index 1 (30) is selected. The SelectedIndexChanged handler then sets the
                    // trackbar to exactly that value.
                    if (m_trackBar_LowLevel.Value <= (byte)m_board_values.BoardHardwareInfo.low_level_threshold[i])
                    {
                        // Assigning the index raises m_comboBox_LowLevel_SelectedIndexChanged,
                        // which updates the field and snaps the trackbar.
                        m_comboBox_LowLevel.SelectedIndex = i;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as the low-level handler, for the high threshold.
        /// </summary>
        private void m_comboBox_HighLevel_SelectedIndexChanged(object sender, System.EventArgs eventargs)
        {
            if (m_board_values.BoardHardwareInfo.high_level_threshold.Count > 0)
            {
                m_high_level_threshold = Convert.ToByte(m_comboBox_HighLevel.SelectedItem);
            }
            else
            {
                m_comboBox_HighLevel.Enabled = false;
                m_trackBar_HighLevel.Enabled = false;
            }

            // Refresh track bar
            m_trackBar_HighLevel.Value = Convert.ToInt32(m_comboBox_HighLevel.SelectedItem);

            // Refresh Rendering Area...
            m_pictureBox_Threshold.Refresh();

            // Refresh dirty flag and reset button
            CheckForChanges();
        }

        /// <summary>
        /// Turns the selected item back into the supply value from the hardware list and refreshes
        /// the Reset state.
        /// </summary>
        private void m_combobox_i2cvcc_supply_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo box is filled from the last supply entry to the first, so the selected
            // index is mirrored back onto the list. For example, with 4 entries, selected index 0
            // maps to list index 3 and selected index 3 maps to list index 0.
            int index = m_board_values.BoardHardwareInfo.i2c_vcc_supply.Count - m_combobox_i2cvcc_supply.SelectedIndex -1;
            // The list entry is unboxed as ushort, so the list must hold ushort values.
            m_i2c_vcc_supply = (ushort)m_board_values.BoardHardwareInfo.i2c_vcc_supply[index];

            // Refresh dirty flag and reset button
            CheckForChanges();
        }

        private void m_trackBar_HighLevel_Scroll(object sender, System.EventArgs eventargs)
        {
            if (m_board_values.BoardHardwareInfo.high_level_threshold.Count > 0)
            {
                for (int i = 0; i < m_board_values.BoardHardwareInfo.high_level_threshold.Count; i++)
                {
                    // Same snapping rule as the low-level trackbar: the first entry at or above
                    // the position wins, and the combo handler moves the trackbar onto that entry.
                    if (m_trackBar_HighLevel.Value <= (byte)m_board_values.BoardHardwareInfo.high_level_threshold[i])
                    {
                        m_comboBox_HighLevel.SelectedIndex = i;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Draws a small sketch: two axes, a green band from the bottom up to the low threshold, a
        /// green band from the top down to the high threshold, and a red square wave between the
        /// rails.
        /// </summary>
        private void m_pictureBox_Threshold_Paint(object sender, System.Windows.Forms.PaintEventArgs eventargs)
        {
            byte low_percent;
            byte high_percent;
            // The field value is used only while the combo box is enabled.
            if(m_comboBox_LowLevel.Enabled == true)
            {
                low_percent = m_low_level_threshold;
            }
            else
            {
                // When the low level is not editable, a fixed 30 percent is drawn.
                low_percent = 30; // default
            }

            if(m_comboBox_HighLevel.Enabled == true)
            {
                high_percent = m_high_level_threshold;
            }
            else
            {
                // When the high level is not editable, a fixed 70 percent is drawn.
                high_percent = 70; // default
            }

            // Copy Graphics API pointer
            Graphics g = eventargs.Graphics;

            // Suspend panel layout
            m_pictureBox_Threshold.SuspendLayout();

            // Draw back ground
            g.DrawLine(new Pen(Color.Black, 1), 5, m_pictureBox_Threshold.Height - 10, m_pictureBox_Threshold.Width - 10, m_pictureBox_Threshold.Height - 10);
            // Vertical axis at x = 10. The line above it is the horizontal axis, 10 px above the
            // bottom edge.
            g.DrawLine(new Pen(Color.Black, 1), 10, 5, 10, m_pictureBox_Threshold.Height - 5);

            // Paint area between low_level....high_level
            int x = 11;
            // Percent is mapped onto the drawable height, excluding 10 px margins at top and
            // bottom. For example, with height 48 and 30 percent: (28 / 100) × 30 = 8.4, which
            // truncates to 8, so y = 48 − 11 − 8 = 29.
            int y = m_pictureBox_Threshold.Height - 11 - (int)(((m_pictureBox_Threshold.Height - 20) / 100f) * low_percent);
            // The band starts one pixel right of the vertical axis and ends 10 px before the right
            // edge.
            int w = m_pictureBox_Threshold.Width - 10 - x;
            // With height 48 at 30 percent, y = 29 and h = 48 − 10 − 29 = 9, a band from y 29 down
            // to the axis at 38.
            int h = m_pictureBox_Threshold.Height - 10 - y;

            g.FillRectangle(new SolidBrush(Color.GreenYellow), x, y, w, h);

            x = 11;
            y = 10;
            w = m_pictureBox_Threshold.Width - 10 - x;
            // The upper band runs from y = 10 down to the high-level line. For example, height 48
            // at 70 percent gives 48 − 10 − 19 − 10 = 9 px.
            h = m_pictureBox_Threshold.Height - 10 - (int)(((m_pictureBox_Threshold.Height - 20) / 100f) * high_percent) - y;

            g.FillRectangle(new SolidBrush(Color.GreenYellow), x, y, w, h);

            // Remaining range of voltage threshold
            x = 11;
            // A red square-wave signal is drawn in up to five segments. Each segment is followed
            // by a 3 px slanted edge to the other rail, and drawing stops once a segment is
            // clipped at the right margin.
            int incr = (m_pictureBox_Threshold.Width - 21) / 5;
            // With Width 88, incr = (88 − 21) / 5 = 13. The rails are y_low = Height − 11 and
            // y_high = 10.
            int y_low = m_pictureBox_Threshold.Height - 11;
            int y_high = 10;
            bool y_flag = true;
            Pen pen = new Pen(Color.Red, 1);
            // Trace with Width 88: the segments 11–24, 27–40, 43–56 and 59–72 each end in an edge.
            // The fifth starts at 75, its end 88 is clipped to 77, and the loop stops after
            // drawing it.
            while (x < m_pictureBox_Threshold.Width - 11)
            {
                int x2 = x + incr;
                if (x2 > (m_pictureBox_Threshold.Width - 11))
                {
                    x2 = m_pictureBox_Threshold.Width - 11;
                }
                if (y_flag == true)
                {
                    g.DrawLine(pen, x, y_low, x2, y_low);
                }
                else
                {
                    g.DrawLine(pen, x, y_high, x2, y_high);
                }
                // A clipped segment reached the right margin, so no edge follows it.
                if ((x + incr) != x2)
                {
                    break;
                }
                if (y_flag == true)
                {
                    g.DrawLine(pen, x2, y_low, x2 + 3, y_high);
                }
                else
                {
                    g.DrawLine(pen, x2, y_high, x2 + 3, y_low);
                }

                // Set up new low x position and refresh y_flag
                x = x2 + 3;
                // Alternates between the low rail and the high rail.
                y_flag = !y_flag;
            }

            // Resume panel layout
            m_pictureBox_Threshold.ResumeLayout();
        }

        /// <summary>
        /// Runs only on user selection, because code that assigns SelectedIndex does not raise
        /// SelectionChangeCommitted.
        /// </summary>
        private void m_comboBox_OnBusTypeSelectionChanged(object sender, System.EventArgs eventargs)
        {
            switch (m_comboBox_BusType.SelectedIndex)
            {
                // Index 0 is the I2C item and index 1 the SMB item, in the order the designer adds
                // them.
                case 0:
                    m_bus_type_smb = Board.BusTypes.BUS_TYPE_I2C;
                    break;
                case 1:
                    m_bus_type_smb = Board.BusTypes.BUS_TYPE_SMB;
                    break;
                default:
                    // Any other index is treated as I2C.
                    m_bus_type_smb = Board.BusTypes.BUS_TYPE_I2C;
                    break;
            }

            // Refresh dirty flag and reset button
            CheckForChanges();
        }

        /// <summary>
        /// Called by every edit handler on the UI thread. lock_methode is a plain field, not a
        /// monitor lock.
        /// </summary>
        private void CheckForChanges()
        {
            // Setting SelectedIndex inside the handlers raises further change events that call
            // back in here. This flag makes those nested calls return at once, so the comparison
            // runs once per user action.
            if (lock_methode)
            {
                return;
            }

            lock_methode = true;

            // Each edited value is compared with the stored value. The supply voltage is compared
            // with m_old_i2c_vcc, the value captured in ReadStoredValues.
            if ((m_termination_scl != m_board_values.HardwareValues.TerminationScl) ||
                (m_termination_sda != m_board_values.HardwareValues.TerminationSda) ||
                (m_low_level_threshold != m_board_values.HardwareValues.LowLevelThreshold) ||
                (m_high_level_threshold != m_board_values.HardwareValues.HighLevelThreshold) ||
                (m_start_activates_testpin != m_board_values.HardwareValues.StartActivatesTestpin) ||
                (m_stop_activates_testpin != m_board_values.HardwareValues.StopActivatesTestpin) ||
                (m_ack_activates_testpin != m_board_values.HardwareValues.AckActivatesTestpin) ||
                (m_nack_activates_testpin != m_board_values.HardwareValues.NackActivatesTestpin) ||
                (m_error_activates_testpin != m_board_values.HardwareValues.ErrorActivatesTestpin) ||
                (m_equal_termination != m_board_values.HardwareValues.EqualTermination) ||
                (m_bus_type_smb != m_board_values.HardwareValues.BusTypeSMB) ||
                (m_old_i2c_vcc != m_i2c_vcc_supply))
            {
                // Reset is enabled only while at least one value differs from the stored values.
                m_button_Reset.Enabled = true;
                m_is_dialog_dirty = true;
            }
            else
            {
                m_button_Reset.Enabled = false;
                m_is_dialog_dirty = true;
            }

            lock_methode = false;
        }

        /// <summary>
        /// Locks or unlocks the edit groups and the OK button according to full_access, and shows
        /// the busy label whenever access is not full. Enabling a group does not change the Enabled
        /// flags of its controls, so combo boxes and checkboxes disabled by the Update methods stay
        /// disabled. Always returns true, which fits the DelegateHardwareSetting signature.
        /// </summary>
        private bool EnableControls(bool full_access)
        {
            m_groupBox_ThreshVoltage.Enabled = full_access;
            m_groupBox_Termination.Enabled = full_access;
            m_groupBox_TestPins.Enabled = full_access;
            // Cancel stays available in every access state, so the dialog can always be left.
            m_button_Cancel.Enabled = true;
            m_button_Set.Enabled = full_access;

            if (m_smb_enabled)
            {
                m_groupBox_BusType.Enabled = full_access;
                m_comboBox_BusType.Enabled = full_access;
            }

            if (m_i2cvcc_supply_support)
            {
                m_groupbox_i2cvcc_supply.Enabled = full_access;
                m_combobox_i2cvcc_supply.Enabled = full_access;
            }

            // Show busy label without full access
            if (full_access == false)
            {
                m_lbl_board_busy.Visible = true;
            }
            else
            {
                m_lbl_board_busy.Visible = false;
            }

            return true;
        }

        /// <summary>
        /// Sets the window title from the board type and serial number. A null description leaves
        /// the title unchanged.
        /// </summary>
        private void SetDialogLabel(HardwareInfo hardware_info)
        {
            if( hardware_info == null )
            {
                return;
            }
            Text = "Hardware " + ToolMethods.BuildHardwareInfo(hardware_info.board_type, hardware_info.serial_number);
        }

        /// <summary>
        /// Hides Form.ShowDialog(IWin32Window) with new, so this version runs only when called
        /// through a HardwareDialog reference. The owner shows a wait cursor while the dialog is
        /// open. It returns ResultOfDialog from the board values, and exceptions are reported with
        /// high priority and return Abort.
        /// </summary>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            // Preset so the finally block has a cursor to restore even if reading the owner's
            // cursor throws.
            System.Windows.Forms.Cursor old_cursor = System.Windows.Forms.Cursors.Default;

            try
            {
                // owner is cast to Form here without a null check. The finally block checks for
                // null before restoring the cursor and reselecting the owner.
                old_cursor = ((Form)owner).Cursor;
                // Sets the cursor shape to an hourglass,
                // indicating to the customer that the program is processing data.
                ((Form)owner).Cursor = System.Windows.Forms.Cursors.WaitCursor;

                base.ShowDialog(owner);

                // The result comes from the board values, not from base.ShowDialog, because the
                // closing logic stores the result there.
                return m_board_values.ResultOfDialog;
            }
            catch (Exception ex)
            {
                Framework.ExceptionHandler(ex, null, "HardwareDialog", "ShowDialog(...)", Framework.EExceptionPriority.HIGH);
                return System.Windows.Forms.DialogResult.Abort;
            }
            finally
            {
                if (owner != null)
                {
                    // Restores the cursor shape to the default.
                    ((Form)owner).Cursor = old_cursor;
                    // The owner gets focus back only when it can be selected.
                    if (((Form)owner).CanSelect == true)
                    {
                        ((Form)owner).Select();
                    }
                }
            }
        }

        /// <summary>
        /// Sees key presses before the focused control handles them.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // WM_KEYDOWN or WM_SYSKEYDOWN
            if (msg.Msg == 0x0100 || msg.Msg == 0x0104)
            {
                switch (keyData)
                {
                    case Keys.Escape:
                        // Escape goes through the same path as the Cancel button. Base processing
                        // still runs afterwards.
                        m_button_Cancel_Click(this, null);
                        break;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion Additional functions for programm
    }
}

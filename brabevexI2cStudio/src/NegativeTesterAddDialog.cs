/*
 * Builds or edits one negative I2C master testcase. A type list picks one of eight test-specific
 * configuration controls, and each control holds its own testcase. Shared inputs (address,
 * transmit and receive data, bitrates, stretching, arbitration and NACK behaviour) are copied into
 * the selected testcase's configuration by GetControlsConfig and back into the form by
 * SetControlsConfig. Setting CurrentTestcase to null opens add mode with the type list active,
 * while a non-null testcase opens edit mode on the control whose caption matches its name and
 * keeps a clone for Cancel and Reset. The m_enable_update_events flag is cleared while the code
 * itself writes to the inputs, so the change handlers ignore those writes.
 */
using System;                                                      // For EventArgs
using System.Collections.Generic;                                  // For List<>
using System.Drawing;                                              // For Color
using System.Windows.Forms;                                        // For Control, Form, etc

using brabevex.I2cApi.DotNet;                                         // For HardwareInfo


/*******************************************************************************
 ** NAMESPACE brabevex.I2cStudio
 ******************************************************************************/
namespace brabevex.I2cStudio
{
  /// <summary>
  /// The OK, Add and Cancel buttons carry a DialogResult, so the caller can read the outcome and
  /// then take CurrentTestcase, which holds the values saved from the form.
  /// </summary>
  public class NegativeTesterAddDialog: Form
  {
    /// <summary>
    /// Control whose testcase the shared inputs read from and write to; it is null until a type is
    /// selected, and GetControlsConfig does nothing while it is null.
    /// </summary>
    private NegativeTesterConfigControl m_current_control;
    /// <summary>
    /// True in add mode, where the type list switches controls and the Add button shows; false in
    /// edit mode, where OK and Reset show instead.
    /// </summary>
    private bool                     m_enable_add_testcase;

    /// <summary>
    /// Default configuration: CurrentTestcase loads it in add mode, and InitControls clones it into
    /// every control whose testcase has no configuration yet.
    /// </summary>
    private NegativeTesterValues    m_config;
    /// <summary>
    /// Clone of the testcase passed to CurrentTestcase, restored by Cancel and Reset; it is null in
    /// add mode, so those buttons then restore nothing.
    /// </summary>
    private NegativeTesterTestCase m_old_testcase;
    /// <summary>
    /// Set false in the constructor and after each rebuild in UpdateGraph.
    /// </summary>
    private bool               m_timer_started;
    /// <summary>
    /// Starts true, so the first UpdateGraph call rebuilds even when always_update is false.
    /// </summary>
    private bool               m_update_pending;
    /// <summary>
    /// False while SetControlsConfig or InitControls write to the inputs; the change handlers test
    /// it so those writes do not trigger ShowDataFields or other reactions.
    /// </summary>
    private bool               m_enable_update_events;
    /// <summary>
    /// Indexed the same as the type list entries, so list index i selects m_test_controls[i].
    /// </summary>
    private NegativeTesterConfigControl[] m_test_controls;

    private System.ComponentModel.IContainer components;
    private TableLayoutPanel m_tlp_main;
    private TableLayoutPanel m_tlp_button;
    private Button m_btn_ok;
    private Button m_btn_cancel;
    private TableLayoutPanel m_tlp_type_config_data;
    private Button m_btn_update;
    private MatrixControl m_uc_matrix;
    private GroupBox m_grp_testcase_type;
    private TableLayoutPanel m_tlp_testcase_type;
    /// <summary>
    /// The test1..test8 numbers in these field names fix the list order in InitConfigControls; for
    /// example, test7 is the termination control at list index 6.
    /// </summary>
    private NegativeTesterConfigControlMasterTermination m_uc_test7_config;
    private NegativeTesterConfigControlMasterSpeed m_uc_test3_config;
    private NegativeTesterConfigControlMasterTiming m_uc_test8_config;
    private NegativeTesterConfigControlMasterStop m_uc_test5_config;
    private NegativeTesterConfigControlMasterStress m_uc_test6_config;
    private NegativeTesterConfigControlMasterClockDiversifying m_uc_test1_config;
    private NegativeTesterConfigControlMasterData m_uc_test2_config;
    private ListBox m_lst_master_testcases_type;
    private NegativeTesterConfigControlMasterSpike m_uc_test4_config;
    private GroupBox m_grp_config;
    private GroupBox m_grp_data;
    private TableLayoutPanel m_tlp_message;
    private TableLayoutPanel m_tlp_message_data;
    private Label m_lbl_master_rx_expected_data;
    private Label m_lbl_master_tx_data;
    private HexInputControl m_hic_master_rx_expected_data;
    private NumericUpDown m_nud_master_rx_length;
    private Label m_lbl_master_rx_addr_pnt;
    private Label m_lbl_master_rx_length;
    private TableLayoutPanel m_tlp_message_addr;
    private HexInputControl m_hic_master_rx_addr_pnt;
    private GroupBox m_grp_bitrate;
    private TableLayoutPanel m_tlp_config;
    private NumericUpDown m_nud_bitrate_hs;
    private NumericUpDown m_nud_bitrate;
    private Button m_btn_reset;
    private Button m_btn_add;
    private CheckBox m_chk_receive;
    private GroupBox m_grp_receive;
    private TableLayoutPanel m_tlp_receive;
    private GroupBox m_grp_transmit;
    private TableLayoutPanel m_tlp_send;
    private CheckBox m_chk_transmit;
    private HexInputControl m_hic_master_tx_data;
    private CheckBox m_chk_enable_data_received;
    private CheckBox m_chk_ignore_stretching;
    private CheckBox m_chk_high_speed_enabled;
    private CheckBox m_chk_endarblost;
    private GroupBox m_grp_nackbehav;
    private ComboBox m_cmb_nackbehav;
    private TableLayoutPanel m_tlp_config1;
    private ToolTip m_tool_tip_testcase;
    private Label m_lbl_master_tx_addr_pnt;
    private HexInputControl m_hic_master_tx_addr_pnt;
    private GroupBox m_grp_address;
    private AddressInputControl m_uc_message_address;

    /// <summary>
    /// InitConfigControls must run after InitializeComponent because it reads the designer's
    /// controls, and before CurrentTestcase is set, which needs m_test_controls filled.
    /// </summary>
    public NegativeTesterAddDialog() : base()
    {
      InitializeComponent();

      InitConfigControls();

      m_config = new NegativeTesterValues();
      m_old_testcase = null;
      // Default hardware info, handed to the termination control whenever that control is
      // selected.
      NegativeTester = new HardwareInfo();

      InitNegativeTestMatrix();

      m_timer_started  = false;
      m_update_pending = true;
      m_enable_add_testcase = true;

      m_enable_update_events = true;

    }
    
    /// <summary>
    /// Setting this bypasses the type list and the form copy, so the inputs are not reloaded.
    /// </summary>
    public NegativeTesterConfigControl CurrentControl
    {
      get
      {
        return m_current_control;
      }
      set
      {
        m_current_control = value;
      }
    }

    public bool EnableAddTestcase
    {
      get
      {
        return m_enable_add_testcase;
      }
      set
      {
        m_enable_add_testcase = value;
      }
    }


    /// <summary>
    /// Reading needs a selected control; the testcase returned holds what GetControlsConfig last
    /// saved, for example after OK or Add.
    /// </summary>
    public NegativeTesterTestCase CurrentTestcase
    {
      get
      {
        return (m_current_control.Testcase);
      }
      set
      {
        // Must be set before InitControls, which uses it to choose the visible buttons; the list
        // handler also swaps controls only in add mode.
        m_enable_add_testcase = (value == null);

        InitControls(value);

        NegativeTesterValues c;
        if(value != null)
        {
          // Cloned after InitControls assigned the testcase to its control but before any form
          // values are written into it, so the snapshot is the testcase as passed in.
          m_old_testcase = (NegativeTesterTestCase)value.Clone(null);
          // InitControls has made the matching control's testcase this very value, so its own
          // configuration is loaded into the inputs.
          c = m_current_control.Testcase.Configuration;
        }
        else
        {
          c = Configuration;
        }

        // SetControlsConfig does nothing for a null configuration.
        SetControlsConfig( c);
      }
    }

    public NegativeTesterValues Configuration
    {
      get
      {
        return m_config;
      }
      set
      {
        m_config = value;
      }
    }

    /// <summary>
    /// Passed to the termination control when it is selected; null leaves that control's own value
    /// in place.
    /// </summary>
    public HardwareInfo NegativeTester { get; set; }

    private void m_nud_bitrate_ValueChanged(object sender, EventArgs e)
    {
      if(m_enable_update_events != false)
      {
      }
    }

    private void m_nud_bitrate_hs_ValueChanged(object sender, EventArgs e)
    {
      if(m_enable_update_events != false)
      {
      }
    }

    /// <summary>
    /// Only the high-speed bitrate input depends on this checkbox; SetControlsConfig repeats the
    /// same logic because this handler is muted while it runs.
    /// </summary>
    private void m_chk_high_speed_enabled_CheckedChanged(object sender, EventArgs e)
    {
      if(m_enable_update_events != false)
      {
        if(m_chk_high_speed_enabled.Checked != false)
        {
          m_nud_bitrate_hs.Enabled = true;
        }
        else
        {
          m_nud_bitrate_hs.Enabled = false;
        }
      }
    }

    /// <summary>
    /// Saves the form into the current testcase; the button's DialogResult of OK then closes the
    /// dialog.
    /// </summary>
    private void m_btn_ok_Click(object sender, EventArgs e)
    {
      GetControlsConfig(true);
    }

    /// <summary>
    /// Same save as OK; Add shows in add mode and OK in edit mode.
    /// </summary>
    private void m_btn_add_Click(object sender, EventArgs e)
    {
      GetControlsConfig(true);
    }

    /// <summary>
    /// Restores a fresh clone so m_old_testcase stays unchanged; the inputs are not reloaded
    /// because Cancel closes the dialog.
    /// </summary>
    private void m_btn_cancel_Click(object sender, EventArgs e)
    {
      if(m_old_testcase != null)
      {
        m_current_control.Testcase = (NegativeTesterTestCase)m_old_testcase.Clone(null);
      }
    }

    /// <summary>
    /// Puts the snapshot back and reloads the inputs from it; in add mode it only reloads the
    /// current testcase's configuration, so a control must be selected.
    /// </summary>
    private void m_btn_reset_Click(object sender, EventArgs e)
    {
      if(m_old_testcase != null)
      {
        m_current_control.Testcase = (NegativeTesterTestCase)m_old_testcase.Clone(null);
      }

      SetControlsConfig( m_current_control.Testcase.Configuration);
    }

    private void m_btn_update_Click(object sender, EventArgs e)
    {
    }

    private void m_current_control_ConfigChanged(object sender, EventArgs e)
    {
      if(m_enable_update_events != false)
      {
      }
    }

    private void m_master_rx_length_input_ValueChanged(object sender, EventArgs e)
    {
      if(m_enable_update_events != false)
      {
      }
    }

    /// <summary>
    /// Acts only in add mode. It saves the form into the outgoing control's testcase, shows the
    /// chosen control and hides the rest, loads the chosen testcase into the inputs, and then sets
    /// the direction checkboxes by what that testcase supports.
    /// </summary>
    private void m_lst_master_testcases_type_SelectedIndexChanged
    (
      object sender, 
      EventArgs e
    )
    {
      if(m_enable_add_testcase != false)
      {
        int new_page = m_lst_master_testcases_type.SelectedIndex;

        for(int i = 0; i < m_lst_master_testcases_type.Items.Count; i ++)
        {
          if(i == new_page)
          {
            // Runs before m_current_control changes, so the edits go to the outgoing testcase; on
            // the first selection the current control is null and nothing is saved.
            GetControlsConfig(true);

            NegativeTesterConfigControl old_control = m_current_control;

            NegativeTesterTestCase old_testcase = null;

            if(old_control != null)
            {
              // The snapshot is taken after the save and written back once the new control has
              // loaded, so the outgoing testcase keeps exactly the values saved here.
              old_testcase = (NegativeTesterTestCase)old_control.Testcase.Clone(null);
            }

            m_current_control = m_test_controls[i];

            m_test_controls[i].Visible = true;

            SetControlsConfig(m_current_control.Testcase.Configuration);

            // Matched on the full caption, while the list shows it without the "Master " prefix.
            if(m_test_controls[i].Caption == "Master Termination")
            {
              NegativeTesterConfigControlMasterTermination master_termination_control = (NegativeTesterConfigControlMasterTermination)m_test_controls[i];
              if(NegativeTester != null)
                master_termination_control.NegativeTester = NegativeTester;
            }

            if(old_control != null)
            {
              old_control.Testcase = (NegativeTesterTestCase)old_testcase.Clone(null);
            }
          }
          else
          {
            m_test_controls[i].Visible = false;
          }
        }

        // A direction the testcase does not support is disabled and unchecked; for example,
        // ReceiverAvailable false leaves only the transmit side usable.
        m_chk_transmit.Enabled = m_current_control.Testcase.TransmitterAvailable;
        if(m_current_control.Testcase.TransmitterAvailable == false)
        {
          m_chk_transmit.Checked = false;
        }

        m_chk_receive.Enabled = m_current_control.Testcase.ReceiverAvailable;
        if(m_current_control.Testcase.ReceiverAvailable == false)
        {
          m_chk_receive.Checked = false;
        }
      }
    }

    private void m_chk_transmit_CheckedChanged(object sender, EventArgs e)
    {
      if(m_enable_update_events != false)
      {
        ShowDataFields();
      }
    }

    private void m_chk_enable_data_received_CheckedChanged(object sender, EventArgs e)
    {
      if(m_enable_update_events != false)
      {
        ShowDataFields();
      }
    }

    private void m_chk_receive_CheckedChanged(object sender, EventArgs e)
    {

      if(m_enable_update_events != false)
      {
        ShowDataFields();
      }
    }

    private void m_chk_ignore_stretching_CheckedChanged(object sender, EventArgs e)
    {
      if(m_enable_update_events != false)
      {
        ShowDataFields();
      }
    }

    private void m_cmb_nackbehav_SelectedIndexChanged(object sender, EventArgs e)
    {
      if(m_enable_update_events != false)
      {
        ShowDataFields();
      }
    }

    private void m_chk_endarblost_CheckedChanged(object sender, EventArgs e)
    {
      if(m_enable_update_events != false)
      {
        ShowDataFields();
      }
    }

    /// <summary>
    /// Keeps at least one direction on: if both are unchecked, transmit is checked. Each group of
    /// transmit or receive inputs is then enabled only while its checkbox is checked, and the
    /// "Check" option follows the receiver.
    /// </summary>
    private void ShowDataFields()
    {
      if(!m_chk_transmit.Checked && !m_chk_receive.Checked)
      {
        m_chk_transmit.Checked = true;
      }

      if(m_chk_transmit.Checked)
      {
        m_lbl_master_tx_addr_pnt.Enabled = true;
        m_hic_master_tx_addr_pnt.Enabled = true;
        m_lbl_master_tx_data.Enabled = true;
        m_hic_master_tx_data.Enabled = true;
      }
      else
      {
        m_lbl_master_tx_addr_pnt.Enabled = false;
        m_hic_master_tx_addr_pnt.Enabled = false;
        m_lbl_master_tx_data.Enabled = false;
        m_hic_master_tx_data.Enabled = false;
      }

      if(m_chk_receive.Checked)
      {
        m_lbl_master_rx_length.Enabled        = true;
        m_nud_master_rx_length.Enabled        = true;
        m_lbl_master_rx_expected_data.Enabled = true;
        m_hic_master_rx_expected_data.Enabled = true;
        m_lbl_master_rx_addr_pnt.Enabled      = true;
        m_hic_master_rx_addr_pnt.Enabled      = true;
        m_chk_enable_data_received.Enabled    = true;
      }
      else
      {
        m_lbl_master_rx_length.Enabled        = false;
        m_nud_master_rx_length.Enabled        = false;
        m_lbl_master_rx_expected_data.Enabled = false;
        m_hic_master_rx_expected_data.Enabled = false;
        m_lbl_master_rx_addr_pnt.Enabled      = false;
        m_hic_master_rx_addr_pnt.Enabled      = false;
        m_chk_enable_data_received.Enabled    = false;
      }
    }

    /// <summary>
    /// Rebuilds when an update is pending or always_update is true, then clears m_timer_started.
    /// </summary>
    public void UpdateGraph(bool always_update)
    {
      if((m_update_pending != false) || (always_update != false))
      {
        CreateTestcase();

        m_timer_started = false;
      }
    }

    /// <summary>
    /// Needs a selected control. It saves the form, empties the testcase's matrix lines so none
    /// from an earlier run remain, runs CreateExecute(false), copies the resulting lines into the
    /// view and calls InitMaxValue on its screen.
    /// </summary>
    private void CreateTestcase()
    {
      if(m_current_control != null)
      {
        GetControlsConfig(true);

        m_current_control.Testcase.GetMatrixLines().Clear();
        m_current_control.Testcase.CreateExecute(false);

        CreateNegativeTestMatrix();

        m_uc_matrix.Screen.InitMaxValue();
      }
    }

    /// <summary>
    /// Builds the header line of the matrix view, made of grey text cells followed by a
    /// SCALE_SIGNAL cell; it is set as CaptionLine once during construction.
    /// </summary>
    private void InitNegativeTestMatrix()
    {
      MatrixCell         cell;
      MatrixLine         line = new MatrixLine();

      m_uc_matrix.Screen.InitMaxValue();

      cell = new MatrixCell(1, MatrixCell.ECellType.TEXT);
      cell.ValFormat = CellValue.EValueFormat.FLOAT_TEXT;
      cell.BackColor = Color.Gray;
      cell.Text = "No";
      line.AddCell(cell);

      cell = new MatrixCell(1, MatrixCell.ECellType.TEXT);
      cell.BackColor = Color.Gray;
      cell.Text = "Loop";
      line.AddCell(cell);

      cell = new MatrixCell(1, MatrixCell.ECellType.TEXT);
      cell.BackColor = Color.Gray;
      cell.Text = "Status";
      cell.Text = "Addr";
      line.AddCell(cell);

      cell.Text = "Direction";
      line.AddCell(cell);

      cell.Text = "Length";
      cell.AlignX = MatrixCell.EAlignX.LEFT;
      line.AddCell(cell);

      cell.Text = "Data                             '";
      line.AddCell(cell);

      cell = new MatrixCell(1, MatrixCell.ECellType.SCALE_SIGNAL);
      cell.ValFormat = CellValue.EValueFormat.FLOAT_TEXT;

      line.AddCell(cell);
      m_uc_matrix.CaptionLine = line;
    }

    /// <summary>
    /// Replaces the view's data lines with the testcase's lines in the same order; a null testcase
    /// leaves the old lines in place.
    /// </summary>
    private void CreateNegativeTestMatrix()
    {
      MatrixLine line = new MatrixLine();

      m_uc_matrix.Screen.InitMaxValue();

      if(m_current_control.Testcase != null)
      {
        List<MatrixLine> lines = m_current_control.Testcase.GetMatrixLines();

        int nb_lines = lines.Count;

        m_uc_matrix.DataLines.Clear();

        for(int i = 0; i < nb_lines; i ++)
        {
          line = new MatrixLine();

          m_uc_matrix.DataLines.Add(lines[i]);
        }
      }
    }

    /// <summary>
    /// Copies the inputs into the current testcase's configuration. with_message_data false skips
    /// the pointers, data bytes and receive length but still writes address, directions and
    /// bitrates. A null configuration skips all configuration writes, but the data-check flag is
    /// still stored.
    /// </summary>
    private void GetControlsConfig(bool with_message_data)
    {
      if(m_current_control != null)
      {
        NegativeTesterValues config = m_current_control.Testcase.Configuration;

        if(config != null)
        {
          config.Address = m_uc_message_address.Address;
          if(with_message_data != false)
          {
            config.MasterTransmitterData              .ByteArray = m_hic_master_tx_data.ValueAsArray;
            config.MasterTransmitterAddressPointerData.ByteArray = m_hic_master_tx_addr_pnt.ValueAsArray;
            config.MasterReceiverAddressPointerData   .ByteArray = m_hic_master_rx_addr_pnt.ValueAsArray;
            config.MasterReceiverLength                          = (uint)m_nud_master_rx_length.Value;
            config.ExpectedMasterReceiverData         .ByteArray = m_hic_master_rx_expected_data.ValueAsArray;
          }
          config.MasterTransmitterEnabled              = m_chk_transmit.Checked;
          config.MasterReceiverEnabled                 = m_chk_receive .Checked;
          // Casting decimal to uint is exact here because the input ranges all fit: 0..65,535 for
          // length, 1..1,200,000 for bitrate and 400,000..3,571,428 for high speed.
          config.Clock                                 = (uint)m_nud_bitrate   .Value;
          config.ClockHighSpeed                        = (uint)m_nud_bitrate_hs.Value;
          config.HighSpeedEnabled                      = m_chk_high_speed_enabled.Checked;

          if(m_current_control != null)
          {
            // Lets the type-specific control fold its own fields into a testcase that replaces the
            // current one; the three settings below still go to config, the object read before
            // this call.
            m_current_control.Testcase = m_current_control.UpdateTestcaseFromForm();
          }

          config.IgnoreStretching = m_chk_ignore_stretching.Checked;
          // Inverted: the checkbox reads "Ignore arbitration lost", so checked stores EndArbLost
          // as false.
          config.EndArbLost       = !m_chk_endarblost.Checked;
          // Stores the combo index: 0 Release SCL/SDA, 1 Generate STOP, 2 Restart Script.
          config.NackBehaviour    = (uint)m_cmb_nackbehav.SelectedIndex;
        }

        // Written to the testcase that replaced the previous one above.
        m_current_control.Testcase.EnableDataCheckReceivedData = m_chk_enable_data_received.Checked;
      }
    }

    /// <summary>
    /// Loads a configuration into the inputs with the handlers muted; null does nothing. Values
    /// must fit the inputs' ranges, because NumericUpDown.Value and ComboBox.SelectedIndex throw
    /// ArgumentOutOfRangeException otherwise, for example for a Clock of 0 or a NackBehaviour of 3.
    /// </summary>
    private void SetControlsConfig(NegativeTesterValues config)
    {
      if(config != null)
      {
        m_enable_update_events = false;

        m_uc_message_address.Address = config.Address;

        // Ten-bit addressing is turned on at every load, whatever the configuration holds.
        m_uc_message_address.TenBitAddressEnabled = true;

        m_hic_master_tx_data.ValueAsArray               = config.MasterTransmitterData.ByteArray;
        m_hic_master_tx_addr_pnt.ValueAsArray           = config.MasterTransmitterAddressPointerData.ByteArray;
        m_hic_master_rx_addr_pnt.ValueAsArray           = config.MasterReceiverAddressPointerData.ByteArray;
        m_nud_master_rx_length.Value                    = config.MasterReceiverLength;
        m_hic_master_rx_expected_data.ValueAsArray      = config.ExpectedMasterReceiverData.ByteArray;

        m_chk_transmit                      .Checked    = config.MasterTransmitterEnabled;

        // Receive is restored only if the testcase supports it; otherwise it is disabled and
        // unchecked.
        if(m_current_control.Testcase.ReceiverAvailable)
        {
          m_chk_receive                     .Checked    = config.MasterReceiverEnabled;
        }
        else
        {
          m_chk_receive.Enabled = false;
          m_chk_receive.Checked = false;
        }

        m_nud_bitrate                       .Enabled = true;
        m_chk_high_speed_enabled            .Enabled = true;

        m_nud_bitrate                       .Value   = config.Clock;
        m_nud_bitrate_hs                    .Value   = config.ClockHighSpeed;
        m_chk_high_speed_enabled            .Checked = config.HighSpeedEnabled;

        if(m_chk_high_speed_enabled.Checked != false)
        {
          m_nud_bitrate_hs.Enabled = true;
        }
        else
        {
          m_nud_bitrate_hs.Enabled = false;
        }

        // Runs after the shared inputs are set so the type-specific control shows its own fields;
        // the data-check flag is then read from the testcase.
        if(m_current_control != null) m_current_control.UpdateFormFromTestcase();

        m_chk_enable_data_received.Checked = m_current_control.Testcase.EnableDataCheckReceivedData;

        m_chk_ignore_stretching.Checked = config.IgnoreStretching;
        m_chk_endarblost.Checked        = !config.EndArbLost;

        m_cmb_nackbehav  .SelectedIndex = (int)config.NackBehaviour;

        // Runs while the handlers are still muted, so a transmit check it forces does not re-enter
        // it.
        ShowDataFields();

        m_enable_update_events = true;
      }
    }

    /// <summary>
    /// Fills the control array and lists each caption without "Master ", so "Master Termination"
    /// becomes "Termination". It hides every control and creates its testcase so InitControls can
    /// read Testcase.Configuration. The shared address and data inputs are wired to the same change
    /// handler as the controls.
    /// </summary>
    void InitConfigControls()
    {
      m_test_controls = new NegativeTesterConfigControl[8];

      m_test_controls[0] = m_uc_test1_config;
      m_test_controls[1] = m_uc_test2_config;
      m_test_controls[2] = m_uc_test3_config;
      m_test_controls[3] = m_uc_test4_config;
      m_test_controls[4] = m_uc_test5_config;
      m_test_controls[5] = m_uc_test6_config;
      m_test_controls[6] = m_uc_test7_config;
      m_test_controls[7] = m_uc_test8_config;

      m_lst_master_testcases_type.Items.Clear();
      for(int i = 0; i < m_test_controls.Length; i ++)
      {
        m_test_controls[i].ConfigChanged += m_current_control_ConfigChanged;
        m_test_controls[i].Visible = false;

        m_lst_master_testcases_type.Items.Add(m_test_controls[i].Caption.Replace("Master ", ""));

        m_test_controls[i].CreateTestCase();
      }

      m_uc_message_address.AddressInputChanged += m_current_control_ConfigChanged;
      m_hic_master_tx_addr_pnt.ValueChanged    += m_current_control_ConfigChanged;
      m_hic_master_tx_data.ValueChanged        += m_current_control_ConfigChanged;
      m_hic_master_rx_addr_pnt.ValueChanged    += m_current_control_ConfigChanged;
      m_enable_update_events = true;
    }

    /// <summary>
    /// Gives each control its own copy of m_config where it has none, so edits to one type do not
    /// change another. It then finds the control whose caption equals the testcase's TestName.
    /// </summary>
    private void InitControls(NegativeTesterTestCase current_testcase)
    {
      int sel_control_idx = -1;

      m_enable_update_events = false;
      for(int i = 0; i < m_test_controls.Length; i ++)
      {
        if(m_config != null)
        {
          if(m_test_controls[i].Testcase.Configuration == null)
          {
            m_test_controls[i].Testcase.Configuration = (NegativeTesterValues)m_config.Clone();
          }
        }

        if((current_testcase != null) && (current_testcase.TestName == m_test_controls[i].Caption))
        {
          sel_control_idx = i;

          m_test_controls[i].Testcase = current_testcase;
          m_current_control = m_test_controls[i];

          if(m_test_controls[i].Caption == "Master Termination")
          {
            NegativeTesterConfigControlMasterTermination master_termination_control = (NegativeTesterConfigControlMasterTermination)m_test_controls[i];
            if(NegativeTester != null)
              master_termination_control.NegativeTester = NegativeTester;
          }
        }
      }

      // Index 0 is selected first; in add mode the list handler then shows the first type.
      m_lst_master_testcases_type.SelectedIndex = 0;
      m_lst_master_testcases_type.Enabled = true;

      // In edit mode the list is locked on the matched type and that control is shown directly,
      // because the list handler is inactive then.
      if(sel_control_idx > -1)
      {
        m_lst_master_testcases_type.Enabled = false;
        m_lst_master_testcases_type.SelectedIndex = sel_control_idx;
        m_test_controls[sel_control_idx].Visible = true;
      }

      // Add mode shows only Add; edit mode shows OK and Reset.
      m_btn_ok.Visible    = ! m_enable_add_testcase;
      m_btn_reset.Visible = ! m_enable_add_testcase;
      m_btn_add.Visible   = m_enable_add_testcase;

      m_enable_update_events = true;
    }

    /// <summary>
    /// Disposes the designer's components, such as the tooltip, before the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if(disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out the form and wires the handlers. It sets the input ranges: bitrate 1..1,200,000
    /// (default 100,000), high speed 400,000..3,571,428 (default 1,000,000), receive length up to
    /// 65,535 (default 1). The NACK items are added in an order that fixes their stored index. OK
    /// and Add return DialogResult.OK, Cancel returns Cancel, and Update starts hidden.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NegativeTesterAddDialog));
      this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
      this.m_tlp_type_config_data = new System.Windows.Forms.TableLayoutPanel();
      this.m_grp_config = new System.Windows.Forms.GroupBox();
      this.m_tlp_config1 = new System.Windows.Forms.TableLayoutPanel();
      this.m_grp_bitrate = new System.Windows.Forms.GroupBox();
      this.m_tlp_config = new System.Windows.Forms.TableLayoutPanel();
      this.m_nud_bitrate = new System.Windows.Forms.NumericUpDown();
      this.m_nud_bitrate_hs = new System.Windows.Forms.NumericUpDown();
      this.m_chk_high_speed_enabled = new System.Windows.Forms.CheckBox();
      this.m_chk_ignore_stretching = new System.Windows.Forms.CheckBox();
      this.m_grp_nackbehav = new System.Windows.Forms.GroupBox();
      this.m_cmb_nackbehav = new System.Windows.Forms.ComboBox();
      this.m_chk_endarblost = new System.Windows.Forms.CheckBox();
      this.m_grp_data = new System.Windows.Forms.GroupBox();
      this.m_tlp_message = new System.Windows.Forms.TableLayoutPanel();
      this.m_tlp_message_data = new System.Windows.Forms.TableLayoutPanel();
      this.m_grp_receive = new System.Windows.Forms.GroupBox();
      this.m_tlp_receive = new System.Windows.Forms.TableLayoutPanel();
      this.m_chk_receive = new System.Windows.Forms.CheckBox();
      this.m_nud_master_rx_length = new System.Windows.Forms.NumericUpDown();
      this.m_chk_enable_data_received = new System.Windows.Forms.CheckBox();
      this.m_lbl_master_rx_addr_pnt = new System.Windows.Forms.Label();
      this.m_lbl_master_rx_expected_data = new System.Windows.Forms.Label();
      this.m_lbl_master_rx_length = new System.Windows.Forms.Label();
      this.m_grp_transmit = new System.Windows.Forms.GroupBox();
      this.m_tlp_send = new System.Windows.Forms.TableLayoutPanel();
      this.m_lbl_master_tx_data = new System.Windows.Forms.Label();
      this.m_chk_transmit = new System.Windows.Forms.CheckBox();
      this.m_lbl_master_tx_addr_pnt = new System.Windows.Forms.Label();
      this.m_grp_address = new System.Windows.Forms.GroupBox();
      this.m_tlp_message_addr = new System.Windows.Forms.TableLayoutPanel();
      this.m_grp_testcase_type = new System.Windows.Forms.GroupBox();
      this.m_tlp_testcase_type = new System.Windows.Forms.TableLayoutPanel();
      this.m_lst_master_testcases_type = new System.Windows.Forms.ListBox();
      this.m_tlp_button = new System.Windows.Forms.TableLayoutPanel();
      this.m_btn_cancel = new System.Windows.Forms.Button();
      this.m_btn_ok = new System.Windows.Forms.Button();
      this.m_btn_reset = new System.Windows.Forms.Button();
      this.m_btn_update = new System.Windows.Forms.Button();
      this.m_btn_add = new System.Windows.Forms.Button();
      this.m_tool_tip_testcase = new System.Windows.Forms.ToolTip(this.components);
      this.m_tlp_main.SuspendLayout();
      this.m_tlp_type_config_data.SuspendLayout();
      this.m_grp_config.SuspendLayout();
      this.m_tlp_config1.SuspendLayout();
      this.m_grp_bitrate.SuspendLayout();
      this.m_tlp_config.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.m_nud_bitrate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_nud_bitrate_hs)).BeginInit();
      this.m_grp_nackbehav.SuspendLayout();
      this.m_grp_data.SuspendLayout();
      this.m_tlp_message.SuspendLayout();
      this.m_tlp_message_data.SuspendLayout();
      this.m_grp_receive.SuspendLayout();
      this.m_tlp_receive.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.m_nud_master_rx_length)).BeginInit();
      this.m_grp_transmit.SuspendLayout();
      this.m_tlp_send.SuspendLayout();
      this.m_grp_address.SuspendLayout();
      this.m_grp_testcase_type.SuspendLayout();
      this.m_tlp_testcase_type.SuspendLayout();
      this.m_tlp_button.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_tlp_main
      // 
      this.m_tlp_main.ColumnCount = 1;
      this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_tlp_main.Controls.Add(this.m_tlp_type_config_data, 0, 0);
      this.m_tlp_main.Controls.Add(this.m_tlp_button, 0, 2);
      this.m_tlp_main.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_tlp_main.Location = new System.Drawing.Point(0, 0);
      this.m_tlp_main.Margin = new System.Windows.Forms.Padding(4);
      this.m_tlp_main.Name = "m_tlp_main";
      this.m_tlp_main.RowCount = 3;
      this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_tlp_main.Size = new System.Drawing.Size(1824, 810);
      this.m_tlp_main.TabIndex = 0;
      // 
      // m_tlp_type_config_data
      // 
      this.m_tlp_type_config_data.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                  | System.Windows.Forms.AnchorStyles.Left) 
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.m_tlp_type_config_data.ColumnCount = 3;
      this.m_tlp_type_config_data.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 463F));
      this.m_tlp_type_config_data.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 193F));
      this.m_tlp_type_config_data.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_tlp_type_config_data.Controls.Add(this.m_grp_config, 1, 0);
      this.m_tlp_type_config_data.Controls.Add(this.m_grp_data, 2, 0);
      this.m_tlp_type_config_data.Controls.Add(this.m_grp_testcase_type, 0, 0);
      this.m_tlp_type_config_data.Location = new System.Drawing.Point(4, 4);
      this.m_tlp_type_config_data.Margin = new System.Windows.Forms.Padding(4);
      this.m_tlp_type_config_data.Name = "m_tlp_type_config_data";
      this.m_tlp_type_config_data.RowCount = 1;
      this.m_tlp_type_config_data.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_tlp_type_config_data.Size = new System.Drawing.Size(1816, 351);
      this.m_tlp_type_config_data.TabIndex = 9;
      // 
      // m_grp_config
      // 
      this.m_grp_config.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.m_grp_config.Controls.Add(this.m_tlp_config1);
      this.m_grp_config.Location = new System.Drawing.Point(467, 4);
      this.m_grp_config.Margin = new System.Windows.Forms.Padding(4);
      this.m_grp_config.Name = "m_grp_config";
      this.m_grp_config.Padding = new System.Windows.Forms.Padding(4);
      this.m_grp_config.Size = new System.Drawing.Size(185, 334);
      this.m_grp_config.TabIndex = 22;
      this.m_grp_config.TabStop = false;
      this.m_grp_config.Text = "Configuration";
      // 
      // m_tlp_config1
      // 
      this.m_tlp_config1.ColumnCount = 1;
      this.m_tlp_config1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_tlp_config1.Controls.Add(this.m_grp_bitrate, 0, 0);
      this.m_tlp_config1.Controls.Add(this.m_chk_ignore_stretching, 0, 1);
      this.m_tlp_config1.Controls.Add(this.m_grp_nackbehav, 0, 3);
      this.m_tlp_config1.Controls.Add(this.m_chk_endarblost, 0, 2);
      this.m_tlp_config1.Location = new System.Drawing.Point(8, 27);
      this.m_tlp_config1.Margin = new System.Windows.Forms.Padding(4);
      this.m_tlp_config1.Name = "m_tlp_config1";
      this.m_tlp_config1.RowCount = 5;
      this.m_tlp_config1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_tlp_config1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_tlp_config1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_tlp_config1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
      this.m_tlp_config1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_tlp_config1.Size = new System.Drawing.Size(173, 286);
      this.m_tlp_config1.TabIndex = 0;
      // 
      // m_grp_bitrate
      // 
      this.m_grp_bitrate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.m_grp_bitrate.Controls.Add(this.m_tlp_config);
      this.m_grp_bitrate.Dock = System.Windows.Forms.DockStyle.Top;
      this.m_grp_bitrate.Location = new System.Drawing.Point(4, 4);
      this.m_grp_bitrate.Margin = new System.Windows.Forms.Padding(4);
      this.m_grp_bitrate.Name = "m_grp_bitrate";
      this.m_grp_bitrate.Padding = new System.Windows.Forms.Padding(4);
      this.m_grp_bitrate.Size = new System.Drawing.Size(165, 116);
      this.m_grp_bitrate.TabIndex = 14;
      this.m_grp_bitrate.TabStop = false;
      this.m_grp_bitrate.Text = "Bitrate (Hz)";
      // 
      // m_tlp_config
      // 
      this.m_tlp_config.ColumnCount = 1;
      this.m_tlp_config.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlp_config.Controls.Add(this.m_nud_bitrate, 0, 0);
      this.m_tlp_config.Controls.Add(this.m_nud_bitrate_hs, 0, 2);
      this.m_tlp_config.Controls.Add(this.m_chk_high_speed_enabled, 0, 1);
      this.m_tlp_config.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_tlp_config.Location = new System.Drawing.Point(4, 19);
      this.m_tlp_config.Margin = new System.Windows.Forms.Padding(4);
      this.m_tlp_config.Name = "m_tlp_config";
      this.m_tlp_config.RowCount = 3;
      this.m_tlp_config.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_tlp_config.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_tlp_config.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_tlp_config.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
      this.m_tlp_config.Size = new System.Drawing.Size(157, 93);
      this.m_tlp_config.TabIndex = 1;
      // 
      // m_nud_bitrate
      // 
      this.m_nud_bitrate.AutoSize = true;
      this.m_nud_bitrate.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_nud_bitrate.Location = new System.Drawing.Point(4, 4);
      this.m_nud_bitrate.Margin = new System.Windows.Forms.Padding(4);
      this.m_nud_bitrate.Maximum = new decimal(new int[] {
            1200000,
            0,
            0,
            0});
      this.m_nud_bitrate.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.m_nud_bitrate.MinimumSize = new System.Drawing.Size(107, 0);
      this.m_nud_bitrate.Name = "m_nud_bitrate";
      this.m_nud_bitrate.Size = new System.Drawing.Size(149, 22);
      this.m_nud_bitrate.TabIndex = 2;
      this.m_nud_bitrate.ThousandsSeparator = true;
      this.m_tool_tip_testcase.SetToolTip(this.m_nud_bitrate, "Bitrate from 1 Hz to 1200 kHz");
      this.m_nud_bitrate.Value = new decimal(new int[] {
            100000,
            0,
            0,
            0});
      this.m_nud_bitrate.ValueChanged += new System.EventHandler(this.m_nud_bitrate_ValueChanged);
      // 
      // m_nud_bitrate_hs
      // 
      this.m_nud_bitrate_hs.AutoSize = true;
      this.m_nud_bitrate_hs.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_nud_bitrate_hs.Location = new System.Drawing.Point(4, 63);
      this.m_nud_bitrate_hs.Margin = new System.Windows.Forms.Padding(4);
      this.m_nud_bitrate_hs.Maximum = new decimal(new int[] {
            3571428,
            0,
            0,
            0});
      this.m_nud_bitrate_hs.Minimum = new decimal(new int[] {
            400000,
            0,
            0,
            0});
      this.m_nud_bitrate_hs.MinimumSize = new System.Drawing.Size(107, 0);
      this.m_nud_bitrate_hs.Name = "m_nud_bitrate_hs";
      this.m_nud_bitrate_hs.Size = new System.Drawing.Size(149, 22);
      this.m_nud_bitrate_hs.TabIndex = 4;
      this.m_nud_bitrate_hs.ThousandsSeparator = true;
      this.m_nud_bitrate_hs.Value = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
      this.m_nud_bitrate_hs.ValueChanged += new System.EventHandler(this.m_nud_bitrate_hs_ValueChanged);
      // 
      // m_chk_high_speed_enabled
      // 
      this.m_chk_high_speed_enabled.AutoSize = true;
      this.m_chk_high_speed_enabled.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.m_chk_high_speed_enabled.Location = new System.Drawing.Point(4, 34);
      this.m_chk_high_speed_enabled.Margin = new System.Windows.Forms.Padding(4);
      this.m_chk_high_speed_enabled.Name = "m_chk_high_speed_enabled";
      this.m_chk_high_speed_enabled.Size = new System.Drawing.Size(105, 21);
      this.m_chk_high_speed_enabled.TabIndex = 3;
      this.m_chk_high_speed_enabled.Text = "High-Speed";
      this.m_chk_high_speed_enabled.UseVisualStyleBackColor = true;
      this.m_chk_high_speed_enabled.CheckedChanged += new System.EventHandler(this.m_chk_high_speed_enabled_CheckedChanged);
      // 
      // m_chk_ignore_stretching
      // 
      this.m_chk_ignore_stretching.AutoSize = true;
      this.m_chk_ignore_stretching.Location = new System.Drawing.Point(4, 128);
      this.m_chk_ignore_stretching.Margin = new System.Windows.Forms.Padding(4);
      this.m_chk_ignore_stretching.Name = "m_chk_ignore_stretching";
      this.m_chk_ignore_stretching.Size = new System.Drawing.Size(138, 21);
      this.m_chk_ignore_stretching.TabIndex = 5;
      this.m_chk_ignore_stretching.Text = "Ignore Stretching";
      this.m_tool_tip_testcase.SetToolTip(this.m_chk_ignore_stretching, "Ignores stretching e.g. due to weak termination\r\nand forces SCL to the required bitrate.\r\nIt may lead to an incorrect data transmission\r\nif enabled.");
      this.m_chk_ignore_stretching.UseVisualStyleBackColor = true;
      this.m_chk_ignore_stretching.CheckedChanged += new System.EventHandler(this.m_chk_ignore_stretching_CheckedChanged);
      // 
      // m_grp_nackbehav
      // 
      this.m_grp_nackbehav.Controls.Add(this.m_cmb_nackbehav);
      this.m_grp_nackbehav.Location = new System.Drawing.Point(4, 203);
      this.m_grp_nackbehav.Margin = new System.Windows.Forms.Padding(4);
      this.m_grp_nackbehav.Name = "m_grp_nackbehav";
      this.m_grp_nackbehav.Padding = new System.Windows.Forms.Padding(4);
      this.m_grp_nackbehav.Size = new System.Drawing.Size(165, 50);
      this.m_grp_nackbehav.TabIndex = 8;
      this.m_grp_nackbehav.TabStop = false;
      this.m_grp_nackbehav.Text = "NACK Behaviour";
      // 
      // m_cmb_nackbehav
      // 
      this.m_cmb_nackbehav.Dock = System.Windows.Forms.DockStyle.Top;
      this.m_cmb_nackbehav.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.m_cmb_nackbehav.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.m_cmb_nackbehav.FormattingEnabled = true;
      this.m_cmb_nackbehav.Items.AddRange(new object[] {
            "Release SCL/SDA",
            "Generate STOP",
            "Restart Script"});
      this.m_cmb_nackbehav.Location = new System.Drawing.Point(4, 19);
      this.m_cmb_nackbehav.Margin = new System.Windows.Forms.Padding(4);
      this.m_cmb_nackbehav.Name = "m_cmb_nackbehav";
      this.m_cmb_nackbehav.Size = new System.Drawing.Size(157, 24);
      this.m_cmb_nackbehav.TabIndex = 0;
      this.m_cmb_nackbehav.SelectedIndexChanged += new System.EventHandler(this.m_cmb_nackbehav_SelectedIndexChanged);
      // 
      // m_chk_endarblost
      // 
      this.m_chk_endarblost.AutoSize = true;
      this.m_chk_endarblost.Location = new System.Drawing.Point(4, 157);
      this.m_chk_endarblost.Margin = new System.Windows.Forms.Padding(4);
      this.m_chk_endarblost.Name = "m_chk_endarblost";
      this.m_chk_endarblost.Size = new System.Drawing.Size(120, 38);
      this.m_chk_endarblost.TabIndex = 7;
      this.m_chk_endarblost.Text = "Ignore \r\narbitration lost";
      this.m_chk_endarblost.UseMnemonic = false;
      this.m_chk_endarblost.UseVisualStyleBackColor = true;
      this.m_chk_endarblost.CheckedChanged += new System.EventHandler(this.m_chk_endarblost_CheckedChanged);
      // 
      // m_grp_data
      // 
      this.m_grp_data.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.m_grp_data.Controls.Add(this.m_tlp_message);
      this.m_grp_data.Location = new System.Drawing.Point(660, 4);
      this.m_grp_data.Margin = new System.Windows.Forms.Padding(4);
      this.m_grp_data.Name = "m_grp_data";
      this.m_grp_data.Padding = new System.Windows.Forms.Padding(4);
      this.m_grp_data.Size = new System.Drawing.Size(1145, 334);
      this.m_grp_data.TabIndex = 21;
      this.m_grp_data.TabStop = false;
      this.m_grp_data.Text = "Message Data";
      // 
      // m_tlp_message
      // 
      this.m_tlp_message.ColumnCount = 2;
      this.m_tlp_message.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlp_message.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 952F));
      this.m_tlp_message.Controls.Add(this.m_tlp_message_data, 1, 1);
      this.m_tlp_message.Controls.Add(this.m_grp_address, 0, 1);
      this.m_tlp_message.Location = new System.Drawing.Point(4, 20);
      this.m_tlp_message.Margin = new System.Windows.Forms.Padding(4);
      this.m_tlp_message.Name = "m_tlp_message";
      this.m_tlp_message.RowCount = 2;
      this.m_tlp_message.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_tlp_message.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 123F));
      this.m_tlp_message.Size = new System.Drawing.Size(1132, 262);
      this.m_tlp_message.TabIndex = 9;
      // 
      // m_tlp_message_data
      // 
      this.m_tlp_message_data.ColumnCount = 1;
      this.m_tlp_message_data.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 935F));
      this.m_tlp_message_data.Controls.Add(this.m_grp_receive, 0, 1);
      this.m_tlp_message_data.Controls.Add(this.m_grp_transmit, 0, 0);
      this.m_tlp_message_data.Location = new System.Drawing.Point(193, 4);
      this.m_tlp_message_data.Margin = new System.Windows.Forms.Padding(4);
      this.m_tlp_message_data.Name = "m_tlp_message_data";
      this.m_tlp_message_data.RowCount = 2;
      this.m_tlp_message_data.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_tlp_message_data.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_tlp_message_data.Size = new System.Drawing.Size(935, 254);
      this.m_tlp_message_data.TabIndex = 12;
      // 
      // m_grp_receive
      // 
      this.m_grp_receive.Controls.Add(this.m_tlp_receive);
      this.m_grp_receive.Location = new System.Drawing.Point(4, 103);
      this.m_grp_receive.Margin = new System.Windows.Forms.Padding(4);
      this.m_grp_receive.Name = "m_grp_receive";
      this.m_grp_receive.Padding = new System.Windows.Forms.Padding(4);
      this.m_grp_receive.Size = new System.Drawing.Size(927, 146);
      this.m_grp_receive.TabIndex = 13;
      this.m_grp_receive.TabStop = false;
      this.m_grp_receive.Text = "Receiver";
      // 
      // m_tlp_receive
      // 
      this.m_tlp_receive.ColumnCount = 4;
      this.m_tlp_receive.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlp_receive.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlp_receive.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlp_receive.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlp_receive.Controls.Add(this.m_chk_receive, 0, 0);
      this.m_tlp_receive.Controls.Add(this.m_nud_master_rx_length, 3, 2);
      this.m_tlp_receive.Controls.Add(this.m_chk_enable_data_received, 2, 1);
      this.m_tlp_receive.Controls.Add(this.m_lbl_master_rx_addr_pnt, 1, 0);
      this.m_tlp_receive.Controls.Add(this.m_lbl_master_rx_expected_data, 1, 1);
      this.m_tlp_receive.Controls.Add(this.m_lbl_master_rx_length, 1, 2);
      this.m_tlp_receive.Location = new System.Drawing.Point(4, 23);
      this.m_tlp_receive.Margin = new System.Windows.Forms.Padding(4);
      this.m_tlp_receive.Name = "m_tlp_receive";
      this.m_tlp_receive.RowCount = 4;
      this.m_tlp_receive.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_tlp_receive.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_tlp_receive.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_tlp_receive.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_tlp_receive.Size = new System.Drawing.Size(919, 105);
      this.m_tlp_receive.TabIndex = 0;
      // 
      // m_chk_receive
      // 
      this.m_chk_receive.AutoSize = true;
      this.m_chk_receive.Location = new System.Drawing.Point(4, 4);
      this.m_chk_receive.Margin = new System.Windows.Forms.Padding(4);
      this.m_chk_receive.Name = "m_chk_receive";
      this.m_chk_receive.Size = new System.Drawing.Size(18, 17);
      this.m_chk_receive.TabIndex = 12;
      this.m_tool_tip_testcase.SetToolTip(this.m_chk_receive, "Enables the receiver");
      this.m_chk_receive.UseVisualStyleBackColor = true;
      this.m_chk_receive.CheckedChanged += new System.EventHandler(this.m_chk_receive_CheckedChanged);
      // 
      // m_nud_master_rx_length
      // 
      this.m_nud_master_rx_length.AutoSize = true;
      this.m_nud_master_rx_length.Location = new System.Drawing.Point(224, 59);
      this.m_nud_master_rx_length.Margin = new System.Windows.Forms.Padding(4);
      this.m_nud_master_rx_length.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
      this.m_nud_master_rx_length.Name = "m_nud_master_rx_length";
      this.m_nud_master_rx_length.Size = new System.Drawing.Size(68, 22);
      this.m_nud_master_rx_length.TabIndex = 7;
      this.m_nud_master_rx_length.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.m_nud_master_rx_length.ValueChanged += new System.EventHandler(this.m_master_rx_length_input_ValueChanged);
      // 
      // m_chk_enable_data_received
      // 
      this.m_chk_enable_data_received.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.m_chk_enable_data_received.AutoSize = true;
      this.m_chk_enable_data_received.Location = new System.Drawing.Point(147, 30);
      this.m_chk_enable_data_received.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
      this.m_chk_enable_data_received.Name = "m_chk_enable_data_received";
      this.m_chk_enable_data_received.Size = new System.Drawing.Size(69, 21);
      this.m_chk_enable_data_received.TabIndex = 10;
      this.m_chk_enable_data_received.Text = "Check";
      this.m_tool_tip_testcase.SetToolTip(this.m_chk_enable_data_received, "Check the received data against the\r\ndata given in this testcase.");
      this.m_chk_enable_data_received.UseVisualStyleBackColor = true;
      this.m_chk_enable_data_received.CheckedChanged += new System.EventHandler(this.m_chk_enable_data_received_CheckedChanged);
      // 
      // m_lbl_master_rx_addr_pnt
      // 
      this.m_lbl_master_rx_addr_pnt.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.m_lbl_master_rx_addr_pnt.AutoSize = true;
      this.m_lbl_master_rx_addr_pnt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.m_lbl_master_rx_addr_pnt.Location = new System.Drawing.Point(30, 4);
      this.m_lbl_master_rx_addr_pnt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.m_lbl_master_rx_addr_pnt.Name = "m_lbl_master_rx_addr_pnt";
      this.m_lbl_master_rx_addr_pnt.Size = new System.Drawing.Size(109, 17);
      this.m_lbl_master_rx_addr_pnt.TabIndex = 0;
      this.m_lbl_master_rx_addr_pnt.Text = "Address Pointer";
      // 
      // m_lbl_master_rx_expected_data
      // 
      this.m_lbl_master_rx_expected_data.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.m_lbl_master_rx_expected_data.AutoSize = true;
      this.m_lbl_master_rx_expected_data.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.m_lbl_master_rx_expected_data.Location = new System.Drawing.Point(30, 31);
      this.m_lbl_master_rx_expected_data.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.m_lbl_master_rx_expected_data.Name = "m_lbl_master_rx_expected_data";
      this.m_lbl_master_rx_expected_data.Size = new System.Drawing.Size(100, 17);
      this.m_lbl_master_rx_expected_data.TabIndex = 4;
      this.m_lbl_master_rx_expected_data.Text = "Expected Data";
      // 
      // m_lbl_master_rx_length
      // 
      this.m_lbl_master_rx_length.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.m_lbl_master_rx_length.AutoSize = true;
      this.m_lbl_master_rx_length.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.m_lbl_master_rx_length.Location = new System.Drawing.Point(30, 61);
      this.m_lbl_master_rx_length.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.m_lbl_master_rx_length.Name = "m_lbl_master_rx_length";
      this.m_lbl_master_rx_length.Size = new System.Drawing.Size(52, 17);
      this.m_lbl_master_rx_length.TabIndex = 2;
      this.m_lbl_master_rx_length.Text = "Length";
      // 
      // m_grp_transmit
      // 
      this.m_grp_transmit.Controls.Add(this.m_tlp_send);
      this.m_grp_transmit.Location = new System.Drawing.Point(4, 4);
      this.m_grp_transmit.Margin = new System.Windows.Forms.Padding(4);
      this.m_grp_transmit.Name = "m_grp_transmit";
      this.m_grp_transmit.Padding = new System.Windows.Forms.Padding(4);
      this.m_grp_transmit.Size = new System.Drawing.Size(927, 91);
      this.m_grp_transmit.TabIndex = 14;
      this.m_grp_transmit.TabStop = false;
      this.m_grp_transmit.Text = "Transmitter";
      // 
      // m_tlp_send
      // 
      this.m_tlp_send.ColumnCount = 3;
      this.m_tlp_send.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlp_send.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlp_send.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlp_send.Controls.Add(this.m_lbl_master_tx_data, 1, 1);
      this.m_tlp_send.Controls.Add(this.m_chk_transmit, 0, 0);
      this.m_tlp_send.Controls.Add(this.m_lbl_master_tx_addr_pnt, 1, 0);
      this.m_tlp_send.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_tlp_send.Location = new System.Drawing.Point(4, 19);
      this.m_tlp_send.Margin = new System.Windows.Forms.Padding(4);
      this.m_tlp_send.Name = "m_tlp_send";
      this.m_tlp_send.RowCount = 2;
      this.m_tlp_send.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
      this.m_tlp_send.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_tlp_send.Size = new System.Drawing.Size(919, 68);
      this.m_tlp_send.TabIndex = 0;
      // 
      // m_lbl_master_tx_data
      // 
      this.m_lbl_master_tx_data.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.m_lbl_master_tx_data.AutoSize = true;
      this.m_lbl_master_tx_data.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.m_lbl_master_tx_data.Location = new System.Drawing.Point(30, 44);
      this.m_lbl_master_tx_data.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.m_lbl_master_tx_data.Name = "m_lbl_master_tx_data";
      this.m_lbl_master_tx_data.Size = new System.Drawing.Size(38, 17);
      this.m_lbl_master_tx_data.TabIndex = 0;
      this.m_lbl_master_tx_data.Text = "Data";
      // 
      // m_chk_transmit
      // 
      this.m_chk_transmit.AutoSize = true;
      this.m_chk_transmit.Location = new System.Drawing.Point(4, 4);
      this.m_chk_transmit.Margin = new System.Windows.Forms.Padding(4);
      this.m_chk_transmit.Name = "m_chk_transmit";
      this.m_chk_transmit.Size = new System.Drawing.Size(18, 17);
      this.m_chk_transmit.TabIndex = 0;
      this.m_tool_tip_testcase.SetToolTip(this.m_chk_transmit, "Enables the transmitter");
      this.m_chk_transmit.UseVisualStyleBackColor = true;
      this.m_chk_transmit.CheckedChanged += new System.EventHandler(this.m_chk_transmit_CheckedChanged);
      // 
      // m_lbl_master_tx_addr_pnt
      // 
      this.m_lbl_master_tx_addr_pnt.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.m_lbl_master_tx_addr_pnt.AutoSize = true;
      this.m_lbl_master_tx_addr_pnt.Location = new System.Drawing.Point(30, 10);
      this.m_lbl_master_tx_addr_pnt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.m_lbl_master_tx_addr_pnt.Name = "m_lbl_master_tx_addr_pnt";
      this.m_lbl_master_tx_addr_pnt.Size = new System.Drawing.Size(109, 17);
      this.m_lbl_master_tx_addr_pnt.TabIndex = 6;
      this.m_lbl_master_tx_addr_pnt.Text = "Address Pointer";
      // 
      // m_grp_address
      // 
      this.m_grp_address.Controls.Add(this.m_tlp_message_addr);
      this.m_grp_address.Location = new System.Drawing.Point(4, 6);
      this.m_grp_address.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
      this.m_grp_address.Name = "m_grp_address";
      this.m_grp_address.Padding = new System.Windows.Forms.Padding(4);
      this.m_grp_address.Size = new System.Drawing.Size(181, 245);
      this.m_grp_address.TabIndex = 15;
      this.m_grp_address.TabStop = false;
      this.m_grp_address.Text = "Address";
      // 
      // m_tlp_message_addr
      // 
      this.m_tlp_message_addr.AutoSize = true;
      this.m_tlp_message_addr.ColumnCount = 1;
      this.m_tlp_message_addr.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_tlp_message_addr.Location = new System.Drawing.Point(8, 23);
      this.m_tlp_message_addr.Margin = new System.Windows.Forms.Padding(4);
      this.m_tlp_message_addr.Name = "m_tlp_message_addr";
      this.m_tlp_message_addr.RowCount = 2;
      this.m_tlp_message_addr.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_tlp_message_addr.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_tlp_message_addr.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
      this.m_tlp_message_addr.Size = new System.Drawing.Size(216, 50);
      this.m_tlp_message_addr.TabIndex = 14;
      // 
      // m_grp_testcase_type
      // 
      this.m_grp_testcase_type.Controls.Add(this.m_tlp_testcase_type);
      this.m_grp_testcase_type.Location = new System.Drawing.Point(4, 4);
      this.m_grp_testcase_type.Margin = new System.Windows.Forms.Padding(4);
      this.m_grp_testcase_type.Name = "m_grp_testcase_type";
      this.m_grp_testcase_type.Padding = new System.Windows.Forms.Padding(4);
      this.m_grp_testcase_type.Size = new System.Drawing.Size(455, 334);
      this.m_grp_testcase_type.TabIndex = 19;
      this.m_grp_testcase_type.TabStop = false;
      this.m_grp_testcase_type.Text = "Testcase Type";
      // 
      // m_tlp_testcase_type
      // 
      this.m_tlp_testcase_type.ColumnCount = 9;
      this.m_tlp_testcase_type.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 149F));
      this.m_tlp_testcase_type.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlp_testcase_type.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlp_testcase_type.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlp_testcase_type.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlp_testcase_type.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlp_testcase_type.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlp_testcase_type.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlp_testcase_type.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 298F));
      this.m_tlp_testcase_type.Controls.Add(this.m_lst_master_testcases_type, 0, 0);
      this.m_tlp_testcase_type.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_tlp_testcase_type.Location = new System.Drawing.Point(4, 19);
      this.m_tlp_testcase_type.Margin = new System.Windows.Forms.Padding(4);
      this.m_tlp_testcase_type.Name = "m_tlp_testcase_type";
      this.m_tlp_testcase_type.RowCount = 1;
      this.m_tlp_testcase_type.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 313F));
      this.m_tlp_testcase_type.Size = new System.Drawing.Size(447, 311);
      this.m_tlp_testcase_type.TabIndex = 1;
      // 
      // m_lst_master_testcases_type
      // 
      this.m_lst_master_testcases_type.FormattingEnabled = true;
      this.m_lst_master_testcases_type.ItemHeight = 16;
      this.m_lst_master_testcases_type.Location = new System.Drawing.Point(4, 4);
      this.m_lst_master_testcases_type.Margin = new System.Windows.Forms.Padding(4, 4, 4, 1);
      this.m_lst_master_testcases_type.Name = "m_lst_master_testcases_type";
      this.m_lst_master_testcases_type.Size = new System.Drawing.Size(139, 292);
      this.m_lst_master_testcases_type.TabIndex = 21;
      this.m_lst_master_testcases_type.SelectedIndexChanged += new System.EventHandler(this.m_lst_master_testcases_type_SelectedIndexChanged);
      // 
      // m_tlp_button
      // 
      this.m_tlp_button.AutoSize = true;
      this.m_tlp_button.ColumnCount = 6;
      this.m_tlp_button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_tlp_button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlp_button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlp_button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlp_button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlp_button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlp_button.Controls.Add(this.m_btn_cancel, 4, 0);
      this.m_tlp_button.Controls.Add(this.m_btn_ok, 3, 0);
      this.m_tlp_button.Controls.Add(this.m_btn_reset, 5, 0);
      this.m_tlp_button.Controls.Add(this.m_btn_update, 1, 0);
      this.m_tlp_button.Controls.Add(this.m_btn_add, 2, 0);
      this.m_tlp_button.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.m_tlp_button.Location = new System.Drawing.Point(4, 765);
      this.m_tlp_button.Margin = new System.Windows.Forms.Padding(4);
      this.m_tlp_button.Name = "m_tlp_button";
      this.m_tlp_button.RowCount = 1;
      this.m_tlp_button.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_tlp_button.Size = new System.Drawing.Size(1816, 41);
      this.m_tlp_button.TabIndex = 8;
      // 
      // m_btn_cancel
      // 
      this.m_btn_cancel.AutoSize = true;
      this.m_btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.m_btn_cancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.m_btn_cancel.Location = new System.Drawing.Point(1604, 4);
      this.m_btn_cancel.Margin = new System.Windows.Forms.Padding(4);
      this.m_btn_cancel.Name = "m_btn_cancel";
      this.m_btn_cancel.Size = new System.Drawing.Size(100, 33);
      this.m_btn_cancel.TabIndex = 1;
      this.m_btn_cancel.Text = "Cancel";
      this.m_btn_cancel.UseVisualStyleBackColor = true;
      this.m_btn_cancel.Click += new System.EventHandler(this.m_btn_cancel_Click);
      // 
      // m_btn_ok
      // 
      this.m_btn_ok.AutoSize = true;
      this.m_btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.m_btn_ok.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.m_btn_ok.Location = new System.Drawing.Point(1496, 4);
      this.m_btn_ok.Margin = new System.Windows.Forms.Padding(4);
      this.m_btn_ok.Name = "m_btn_ok";
      this.m_btn_ok.Size = new System.Drawing.Size(100, 33);
      this.m_btn_ok.TabIndex = 0;
      this.m_btn_ok.Text = "Ok";
      this.m_btn_ok.UseVisualStyleBackColor = true;
      this.m_btn_ok.Click += new System.EventHandler(this.m_btn_ok_Click);
      // 
      // m_btn_reset
      // 
      this.m_btn_reset.Location = new System.Drawing.Point(1712, 4);
      this.m_btn_reset.Margin = new System.Windows.Forms.Padding(4);
      this.m_btn_reset.Name = "m_btn_reset";
      this.m_btn_reset.Size = new System.Drawing.Size(100, 33);
      this.m_btn_reset.TabIndex = 3;
      this.m_btn_reset.Text = "Reset";
      this.m_btn_reset.UseVisualStyleBackColor = true;
      this.m_btn_reset.Click += new System.EventHandler(this.m_btn_reset_Click);
      // 
      // m_btn_update
      // 
      this.m_btn_update.Location = new System.Drawing.Point(1280, 4);
      this.m_btn_update.Margin = new System.Windows.Forms.Padding(4);
      this.m_btn_update.Name = "m_btn_update";
      this.m_btn_update.Size = new System.Drawing.Size(100, 33);
      this.m_btn_update.TabIndex = 2;
      this.m_btn_update.Text = "Update";
      this.m_btn_update.UseVisualStyleBackColor = true;
      this.m_btn_update.Visible = false;
      this.m_btn_update.Click += new System.EventHandler(this.m_btn_update_Click);
      // 
      // m_btn_add
      // 
      this.m_btn_add.AutoSize = true;
      this.m_btn_add.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.m_btn_add.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.m_btn_add.Location = new System.Drawing.Point(1388, 4);
      this.m_btn_add.Margin = new System.Windows.Forms.Padding(4);
      this.m_btn_add.Name = "m_btn_add";
      this.m_btn_add.Size = new System.Drawing.Size(100, 33);
      this.m_btn_add.TabIndex = 4;
      this.m_btn_add.Text = "Add";
      this.m_btn_add.UseVisualStyleBackColor = true;
      this.m_btn_add.Click += new System.EventHandler(this.m_btn_add_Click);
      // 
      // m_tool_tip_testcase
      // 
      this.m_tool_tip_testcase.AutoPopDelay = 20000;
      this.m_tool_tip_testcase.InitialDelay = 200;
      this.m_tool_tip_testcase.ReshowDelay = 100;
      // 
      // NegativeTesterAddDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1824, 810);
      this.Controls.Add(this.m_tlp_main);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Margin = new System.Windows.Forms.Padding(4);
      this.Name = "NegativeTesterAddDialog";
      this.Text = "Add Test Case";
      this.m_tlp_main.ResumeLayout(false);
      this.m_tlp_main.PerformLayout();
      this.m_tlp_type_config_data.ResumeLayout(false);
      this.m_grp_config.ResumeLayout(false);
      this.m_tlp_config1.ResumeLayout(false);
      this.m_tlp_config1.PerformLayout();
      this.m_grp_bitrate.ResumeLayout(false);
      this.m_tlp_config.ResumeLayout(false);
      this.m_tlp_config.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.m_nud_bitrate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_nud_bitrate_hs)).EndInit();
      this.m_grp_nackbehav.ResumeLayout(false);
      this.m_grp_data.ResumeLayout(false);
      this.m_tlp_message.ResumeLayout(false);
      this.m_tlp_message_data.ResumeLayout(false);
      this.m_grp_receive.ResumeLayout(false);
      this.m_tlp_receive.ResumeLayout(false);
      this.m_tlp_receive.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.m_nud_master_rx_length)).EndInit();
      this.m_grp_transmit.ResumeLayout(false);
      this.m_tlp_send.ResumeLayout(false);
      this.m_tlp_send.PerformLayout();
      this.m_grp_address.ResumeLayout(false);
      this.m_grp_address.PerformLayout();
      this.m_grp_testcase_type.ResumeLayout(false);
      this.m_tlp_testcase_type.ResumeLayout(false);
      this.m_tlp_button.ResumeLayout(false);
      this.m_tlp_button.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}

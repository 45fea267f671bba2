/*
 * Edits one negative test case through one set of fields whose meaning depends on TestcaseType: in
 * the master role they map to the Master* configuration members and show the address pointer rows,
 * and in the slave role they map to the Slave* members with ten-bit addressing turned off.
 * UpdateFormFromTestcase copies the configuration into the controls, and UpdateTestcaseFromForm
 * copies the controls back. Both of these, and UpdateForm, set m_initialized to false while they
 * run, so the change handlers stay silent during their own writes. Once m_initialized is true
 * again, every user edit reaches m_current_control_ConfigChanged, which calls OnConfigChanged. The
 * role is read on each call, so set TestcaseType before loading.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Settings panel for one negative test case. The same fields serve the master or the slave
	/// role, chosen by TestcaseType, and the role decides which configuration members they read and
	/// write.
	/// </summary>
	public class NegativeTesterConfigAllMessage : NegativeTesterConfigControl
	{
		// Control type for master or slave testing
		public enum ControlMessageType
		{
			MASTER,
			SLAVE
		}

		// Control type for master or slave testing
		private ControlMessageType m_testcase_type;
		/// <summary>
		/// Setting the role changes no control by itself. A following UpdateFormFromTestcase or
		/// UpdateForm applies it.
		/// </summary>
		public ControlMessageType TestcaseType
		{
			get { return m_testcase_type; }
			set { m_testcase_type = value; }
		}

		/// <summary>
		/// Dispose reads this container and disposes it only when it is not null. Nothing in this
		/// class assigns it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TableLayoutPanel m_tlp_main;
		private System.Windows.Forms.CheckBox m_chk_receive;
		private System.Windows.Forms.CheckBox m_chk_transmit;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label m_lbl_i2c_address;
		private System.Windows.Forms.Panel m_pnl_transmitter;
		private System.Windows.Forms.Label m_lbl_i2c_sender;
		private System.Windows.Forms.Panel m_pnl_master_tx_data;
		private System.Windows.Forms.Label m_lbl_master_tx_data;
		/// <summary>
		/// Visible only in the master role. UpdateForm hides it for the slave.
		/// </summary>
		private HexInputControl m_hic_master_tx_addr_pnt;
		private System.Windows.Forms.Panel m_pnl_receiver;
		private System.Windows.Forms.Label m_lbl_i2c_receiver;
		private HexInputControl m_hic_master_rx_addr_pnt;
		private System.Windows.Forms.Panel m_pnl_master_rx_addr_pnt;
		private System.Windows.Forms.Label m_lbl_master_rx_addr_pnt_;
		private AddressInputControl m_uc_message_address;
		/// <summary>
		/// Holds master transmit data in the master role and slave transmit data in the slave role.
		/// Each load and save picks the member by role.
		/// </summary>
		private HexInputControl m_hic_master_tx_data;
		private System.Windows.Forms.Panel m_pnl_master_tx_addr_pnt;
		private System.Windows.Forms.Label m_lbl_master_tx_addr_pnt;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel m_pnl_data_input;
		private System.Windows.Forms.Panel m_pnl_master_rx_expected_data;
		private System.Windows.Forms.Label m_lbl_master_rx_expected_data;
		/// <summary>
		/// Shared receive length for both roles. The designer sets the upper limit to 65535, and
		/// the lower limit is 0 for the master and 1 for the slave.
		/// </summary>
		private System.Windows.Forms.NumericUpDown m_nud_master_rx_length;
		private HexInputControl m_hic_master_rx_expected_data;
		private System.Windows.Forms.Panel m_pnl_master_rx_length;
		private System.Windows.Forms.Label m_nud_master_rx_length_;
		private System.Windows.Forms.Panel m_pnl_seperator0;
		private System.Windows.Forms.CheckBox m_chk_enable_data_received;
		private System.Windows.Forms.Button m_btn_reset_default;

		// Create a new control
		public NegativeTesterConfigAllMessage()
		{
			// m_initialized becomes true only after every child control exists. From that point,
			// edits are reported through OnConfigChanged.
			InitializeComponent();
			m_initialized = true;
			m_testcase_type = ControlMessageType.MASTER;
			m_uc_message_address.AddressInputChanged += m_current_control_ConfigChanged;
		}

		/// <summary>
		/// Fills the controls from the test case for the current role. It does nothing when the
		/// test case has no configuration.
		/// </summary>
		public override void UpdateFormFromTestcase()
		{
			// If any step throws, the empty catch discards the exception and finally still
			// restores m_initialized. The form can then be left partly filled.
			try
			{
				if (m_test_case.Configuration == null)
				{
					return;
				}


				// disable command update
				m_initialized = false;

				switch (m_testcase_type)
				{
					case ControlMessageType.MASTER:
						// Only the master role allows ten-bit addresses. This must be set before
						// Address is assigned further down.
						m_uc_message_address.TenBitAddressEnabled = true;
						m_hic_master_tx_data.ValueAsArray = m_test_case.Configuration.MasterTransmitterData.ByteArray;
						m_hic_master_tx_addr_pnt.ValueAsArray = m_test_case.Configuration.MasterTransmitterAddressPointerData.ByteArray;
						m_hic_master_rx_addr_pnt.ValueAsArray = m_test_case.Configuration.MasterReceiverAddressPointerData.ByteArray;
						// The master accepts a receive length of 0, while the slave needs at least
						// 1.
						m_nud_master_rx_length.Minimum = 0;
						m_nud_master_rx_length.Value = (m_test_case.Configuration.MasterReceiverLength >= 0) ? m_test_case.Configuration.MasterReceiverLength : 0;
						m_nud_master_rx_length.Value = m_test_case.Configuration.MasterReceiverLength;
						m_hic_master_rx_expected_data.ValueAsArray = m_test_case.Configuration.ExpectedMasterReceiverData.ByteArray;
						m_chk_enable_data_received.Checked = m_test_case.EnableDataCheckReceivedData;
						// disable transmitter/receiver if not available
						if (!m_test_case.TransmitterAvailable)
						{
							// This writes back into the test case, so loading the form can change
							// the stored configuration when a direction is not available.
							m_test_case.Configuration.MasterTransmitterEnabled = false;
						}
						if (!m_test_case.ReceiverAvailable)
						{
							m_test_case.Configuration.MasterReceiverEnabled = false;
						}
						// m_initialized is false here, so the CheckedChanged handlers return
						// without calling UpdateForm. For that reason UpdateForm is called
						// explicitly after the switch.
						m_chk_transmit.Checked = m_test_case.Configuration.MasterTransmitterEnabled;
						m_chk_receive.Checked = m_test_case.Configuration.MasterReceiverEnabled;
						// disable if not enabled
						if (!m_test_case.ReceiverAvailable)
						{
							// When the receiver is not available, the receive box is cleared and
							// made unclickable. UpdateForm later applies the same Enabled value
							// from ReceiverAvailable.
							m_chk_receive.Checked = false;
							m_chk_receive.Enabled = false;
						}					
						break;
					case ControlMessageType.SLAVE:
						// The slave path leaves both address pointer fields holding whatever they
						// held before. UpdateForm hides them, and the slave save path never reads
						// them.
						m_uc_message_address.TenBitAddressEnabled = false;
						m_hic_master_tx_data.ValueAsArray = m_test_case.Configuration.SlaveTransmitterData.ByteArray;
						// Set Minimum before Value. NumericUpDown throws if Value is below
						// Minimum, so the slave minimum of 1 must be in place first.
						m_nud_master_rx_length.Minimum = 1;
						// Example: a stored SlaveReceiverLength of 0 is shown as 1, because the
						// slave minimum is 1.
						m_nud_master_rx_length.Value = (m_test_case.Configuration.SlaveReceiverLength >= 1) ? m_test_case.Configuration.SlaveReceiverLength : 1;
						m_hic_master_rx_expected_data.ValueAsArray = m_test_case.Configuration.ExpectedSlaveReceiverData.ByteArray;
						if (!m_test_case.TransmitterAvailable)
						{
							m_test_case.Configuration.SlaveTransmitterEnabled = false;
						}
						if (!m_test_case.ReceiverAvailable)
						{
							m_test_case.Configuration.SlaveReceiverEnabled = false;
						}
						m_chk_transmit.Checked = m_test_case.Configuration.SlaveTransmitterEnabled;
						m_chk_receive.Checked = m_test_case.Configuration.SlaveReceiverEnabled;
						// disable if not enabled
						if (!m_test_case.ReceiverAvailable)
						{
							m_chk_receive.Checked = false;
							m_chk_receive.Enabled = false;
						}					
						break;
				}

				m_chk_enable_data_received.Checked = m_test_case.EnableDataCheckReceivedData;
				// The address is set outside the role switch and after it, once
				// TenBitAddressEnabled has been set for the role.
				m_uc_message_address.Address = m_test_case.Configuration.Address;

				// update enabled state of the fields
				UpdateForm();

				// re-enable command update
				m_initialized = true;
			}
			catch {}
			finally
			{
				// re-enable command update
				m_initialized = true;
			}
		}

		/// <summary>
		/// Copies the controls into the test case for the current role and returns that test case.
		/// It returns null unchanged when there is no test case, and makes no change when the test
		/// case has no configuration.
		/// </summary>
		public override NegativeTesterTestCase UpdateTestcaseFromForm()
		{
			// update testcase, ... if there is one to update ;-)
			if ((m_test_case != null) && (m_test_case.Configuration != null))
			{
				// disable configurationupdate
				m_initialized = false;

				switch (m_testcase_type)
				{
					case ControlMessageType.MASTER:
						// Writes each field back to the member that the master load path read it
						// from, so a load followed by a save keeps the same mapping.
						m_test_case.Configuration.MasterTransmitterData.ByteArray = m_hic_master_tx_data.ValueAsArray;
						m_test_case.Configuration.MasterTransmitterAddressPointerData.ByteArray = m_hic_master_tx_addr_pnt.ValueAsArray;
						m_test_case.Configuration.MasterReceiverAddressPointerData.ByteArray = m_hic_master_rx_addr_pnt.ValueAsArray;
						// The NumericUpDown range keeps the value between 0 and 65535, so the uint
						// cast cannot go negative.
						m_test_case.Configuration.MasterReceiverLength = (uint)m_nud_master_rx_length.Value;
						m_test_case.Configuration.ExpectedMasterReceiverData.ByteArray = m_hic_master_rx_expected_data.ValueAsArray;
						// A receive box disabled for an unavailable receiver is unchecked, so in
						// that case MasterReceiverEnabled is saved as false and the transmitter is
						// forced on.
						m_test_case.Configuration.MasterReceiverEnabled = (m_chk_receive.Checked == true);
						// At least one direction stays enabled. If receive is unchecked, transmit
						// is forced on in the configuration and its check box is ticked to match,
						// so a test case never has both directions off.
						if ((m_chk_transmit.Checked == true) || (m_test_case.Configuration.MasterReceiverEnabled == false))
						{
							m_test_case.Configuration.MasterTransmitterEnabled = true;
							if (m_chk_transmit.Checked == false)
							{
								// m_initialized is false here, so ticking the box does not raise
								// OnConfigChanged and does not call UpdateForm. The transmit
								// fields keep their previous enabled state until the next
								// UpdateForm.
								m_chk_transmit.Checked = true;
							}
						}
						else
						{
							m_test_case.Configuration.MasterTransmitterEnabled = false;
						}
						break;
					case ControlMessageType.SLAVE:
						// The slave role never allows ten-bit addresses. This is applied on load,
						// on save, on reset and in UpdateForm.
						m_uc_message_address.TenBitAddressEnabled = false;
						// The slave save path writes only Slave* members and leaves every Master*
						// member, including the address pointers, unchanged.
						m_test_case.Configuration.SlaveTransmitterData.ByteArray = m_hic_master_tx_data.ValueAsArray;
						// With a minimum of 1 and a maximum of 65535, the slave length is always
						// between 1 and 65535 after the cast.
						m_test_case.Configuration.SlaveReceiverLength = (uint)m_nud_master_rx_length.Value;
						m_test_case.Configuration.ExpectedSlaveReceiverData.ByteArray = m_hic_master_rx_expected_data.ValueAsArray;
						m_test_case.Configuration.SlaveReceiverEnabled = (m_chk_receive.Checked == true);
						// Same rule as for the master: with receive off, the transmitter is forced
						// on and its check box is ticked.
						if ((m_chk_transmit.Checked == true) || (m_test_case.Configuration.SlaveReceiverEnabled == false))
						{
							m_test_case.Configuration.SlaveTransmitterEnabled = true;
							if (m_chk_transmit.Checked == false)
							{
								m_chk_transmit.Checked = true;
							}
						}
						else
						{
							m_test_case.Configuration.SlaveTransmitterEnabled = false;
						}
						break;
				}

				// The address is shared by both roles and written after the role switch.
				m_test_case.Configuration.Address = m_uc_message_address.Address;


				m_test_case.EnableDataCheckReceivedData = m_chk_enable_data_received.Checked;

				// re-enable configuration update
				m_initialized = true;
			}
			// Returns the same instance it has just changed, or null when no test case is
			// assigned.
			return m_test_case;
		}

		/// <summary>
		/// Nothing changes unless the user confirms. A new NegativeTesterValues provides the
		/// default values, and the current test case is only updated later, through the change
		/// events the controls raise.
		/// </summary>
		private void m_btn_reset_default_Click(object sender, EventArgs e)
		{
			bool reset;
			// Nothing below runs unless ConfirmResetDefault returns true.
			reset = ConfirmResetDefault();
			if (reset)
			{
				// create dummy to request default values
				NegativeTesterValues tmp_test_case = new NegativeTesterValues();

				switch (m_testcase_type)
				{
					case ControlMessageType.MASTER:
						// m_initialized is true during a reset, so each assignment here can raise
						// a change event. Those events are how OnConfigChanged learns of the new
						// values.
						m_uc_message_address.Address = tmp_test_case.Address;
						m_uc_message_address.TenBitAddressEnabled = true;
						m_hic_master_tx_data.ValueAsArray = tmp_test_case.MasterTransmitterData.ByteArray;
						m_hic_master_tx_addr_pnt.ValueAsArray = tmp_test_case.MasterTransmitterAddressPointerData.ByteArray;
						m_hic_master_rx_addr_pnt.ValueAsArray = tmp_test_case.MasterReceiverAddressPointerData.ByteArray;
						m_hic_master_rx_expected_data.ValueAsArray = tmp_test_case.ExpectedMasterReceiverData.ByteArray;
						// The received-data check is always off after a reset, whatever the
						// defaults say.
						m_chk_enable_data_received.Checked = false;
						m_chk_receive.Checked = tmp_test_case.MasterReceiverEnabled;
						// Follows the same rule as the save path: transmit is unchecked only when
						// the defaults have the receiver on and the transmitter off.
						m_chk_transmit.Checked = ((tmp_test_case.MasterTransmitterEnabled == false) && (tmp_test_case.MasterReceiverEnabled == true)) ? false : true;
						break;
					case ControlMessageType.SLAVE:
						m_uc_message_address.TenBitAddressEnabled = false;
						m_hic_master_tx_data.ValueAsArray = tmp_test_case.SlaveTransmitterData.ByteArray;
						m_nud_master_rx_length.Value = tmp_test_case.SlaveReceiverLength;
						m_hic_master_rx_expected_data.ValueAsArray = tmp_test_case.ExpectedSlaveReceiverData.ByteArray;
						m_chk_enable_data_received.Checked = false;
						m_chk_receive.Checked = tmp_test_case.SlaveReceiverEnabled;
						// Transmit is unchecked only when the defaults enable the receiver alone,
						// so at least one direction stays on.
						m_chk_transmit.Checked = ((tmp_test_case.SlaveTransmitterEnabled == false) && (tmp_test_case.SlaveReceiverEnabled == true)) ? false : true;
						break;
				}
			}
		}

		// Event handler for any config change
		private void m_current_control_ConfigChanged(object sender, EventArgs e)
		{
			// check for recursive configuration update
			if (m_initialized == false)
			{
				// Returns while a load, a save or UpdateForm is writing to the controls, so their
				// own writes are not reported as user edits.
				return;
			}
			// call generic event handler
			OnConfigChanged();
		}

		/// <summary>
		/// Reports the change first, then refreshes which fields are enabled for the new state.
		/// </summary>
		private void m_chk_transmit_CheckedChanged(object sender, EventArgs e)
		{
			// check for recursive configuration update
			if (m_initialized == false)
			{
				// This early return also skips UpdateForm, which is why the load path calls
				// UpdateForm itself.
				return;
			}
			// call generic event handler
			m_current_control_ConfigChanged(null, new EventArgs());
			// Refreshing after reporting makes the transmit fields follow the new state of the box
			// at once.
			UpdateForm();
		}

		/// <summary>
		/// Mirrors the transmit handler for the receive box: it reports the change, then refreshes
		/// the enabled states.
		/// </summary>
		private void m_chk_receive_CheckedChanged(object sender, EventArgs e)
		{
			// check for recursive configuration update
			if (m_initialized == false)
			{
				return;
			}
			// call generic event handler
			m_current_control_ConfigChanged(null, new EventArgs());
			UpdateForm();
		}

		/// <summary>
		/// Shows or hides the address pointer fields by role, then enables the transmit and receive
		/// fields from their check boxes. The receiver fields also depend on ReceiverAvailable.
		/// </summary>
		protected override void UpdateForm()
		{
			// Stays false for the slave role, which hides both address pointer rows.
			bool txaddr = false;

			// Only the slave case changes a control here. It turns ten-bit addressing off again
			// each time the form is refreshed.
			switch (m_testcase_type)
			{
				case ControlMessageType.MASTER:
					// address pointers are only shown for the master
					txaddr = true;
					break;
				case ControlMessageType.SLAVE:
					m_uc_message_address.TenBitAddressEnabled = false;
					break;
			}

			// show address pointers for master only
			m_lbl_master_tx_addr_pnt.Visible = txaddr;
			// Visibility is applied even when no test case is assigned, so the role alone decides
			// whether these rows show.
			m_hic_master_tx_addr_pnt.Visible = txaddr;
			m_lbl_master_rx_addr_pnt_.Visible = txaddr;
			m_hic_master_rx_addr_pnt.Visible = txaddr;

			// Enabling and disabling fields is skipped until a test case is assigned. Visibility
			// is still applied.
			if (m_test_case != null)
			{
				// disable command update
				m_initialized = false;

				// enable/disable transmitter fields
				bool master_power_enabled = true;

				// The transmit box alone decides whether the transmit fields are enabled. There is
				// no availability check for the transmitter in this method.
				if (m_chk_transmit.Checked == false)
				{
					master_power_enabled = false;
				}

				// enable/disable receiver depending on availability
				bool slave_power_enabled = m_test_case.ReceiverAvailable;
				// Example: if the receiver is available but unchecked, the box stays clickable and
				// the receive fields are disabled. If the receiver is unavailable, the box and all
				// receive fields are disabled, whatever the box shows.
				m_chk_receive.Enabled = slave_power_enabled;
				m_lbl_i2c_receiver.Enabled = slave_power_enabled;

				if (m_chk_receive.Checked == false)
				{
					slave_power_enabled = false;
				}

				// enable/disable transmitter controls
				m_lbl_master_tx_addr_pnt.Enabled = master_power_enabled;
				// The address pointer fields follow the transmit box even while they are hidden in
				// the slave role.
				m_hic_master_tx_addr_pnt.Enabled = master_power_enabled;
				m_lbl_master_tx_data.Enabled = master_power_enabled;
				m_hic_master_tx_data.Enabled = master_power_enabled;

				// enable/disable receiver controls
				m_lbl_master_rx_addr_pnt_.Enabled = slave_power_enabled;
				m_hic_master_rx_addr_pnt.Enabled = slave_power_enabled;
				m_nud_master_rx_length_.Enabled = slave_power_enabled;
				m_nud_master_rx_length.Enabled = slave_power_enabled;
				m_lbl_master_rx_expected_data.Enabled = slave_power_enabled;
				// The data-check box is enabled only together with the other receive fields.
				m_chk_enable_data_received.Enabled = slave_power_enabled;
				m_hic_master_rx_expected_data.Enabled = slave_power_enabled;

				// re-enable command update
				m_initialized = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit dispose, not from the finalizer path.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The base class disposes the child controls added to Controls.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Rows of m_tlp_main: 0 holds the address, 1 the transmit box, 2 the transmit address
		/// pointer, 3 the transmit data, 4 the receive box, 5 the receive address pointer, 6 the
		/// length, check box and expected data, 7 the separator, 8 a filler that takes the
		/// remaining height, and 9 the reset button. m_current_control_ConfigChanged takes a plain
		/// EventArgs, so it can be attached to the hex, address, numeric and check box events even
		/// though their argument types differ.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
			this.m_btn_reset_default = new System.Windows.Forms.Button();
			this.panel6 = new System.Windows.Forms.Panel();
			this.m_chk_receive = new System.Windows.Forms.CheckBox();
			this.panel5 = new System.Windows.Forms.Panel();
			this.m_chk_transmit = new System.Windows.Forms.CheckBox();
			this.m_pnl_master_rx_expected_data = new System.Windows.Forms.Panel();
			this.m_lbl_master_rx_expected_data = new System.Windows.Forms.Label();
			this.m_nud_master_rx_length = new System.Windows.Forms.NumericUpDown();
			this.panel1 = new System.Windows.Forms.Panel();
			this.m_lbl_i2c_address = new System.Windows.Forms.Label();
			this.m_pnl_transmitter = new System.Windows.Forms.Panel();
			this.m_lbl_i2c_sender = new System.Windows.Forms.Label();
			this.m_hic_master_rx_expected_data = new HexInputControl();
			this.m_pnl_master_tx_data = new System.Windows.Forms.Panel();
			this.m_lbl_master_tx_data = new System.Windows.Forms.Label();
			this.m_hic_master_tx_addr_pnt = new HexInputControl();
			this.m_pnl_receiver = new System.Windows.Forms.Panel();
			this.m_lbl_i2c_receiver = new System.Windows.Forms.Label();
			this.m_hic_master_rx_addr_pnt = new HexInputControl();
			this.m_pnl_master_rx_addr_pnt = new System.Windows.Forms.Panel();
			this.m_lbl_master_rx_addr_pnt_ = new System.Windows.Forms.Label();
			this.m_hic_master_tx_data = new HexInputControl();
			this.m_pnl_master_rx_length = new System.Windows.Forms.Panel();
			this.m_nud_master_rx_length_ = new System.Windows.Forms.Label();
			this.m_pnl_data_input = new System.Windows.Forms.Panel();
			this.m_pnl_master_tx_addr_pnt = new System.Windows.Forms.Panel();
			this.m_lbl_master_tx_addr_pnt = new System.Windows.Forms.Label();
			this.m_pnl_seperator0 = new System.Windows.Forms.Panel();
			this.m_chk_enable_data_received = new System.Windows.Forms.CheckBox();
			this.m_uc_message_address = new AddressInputControl();
			this.m_tlp_main.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel5.SuspendLayout();
			this.m_pnl_master_rx_expected_data.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_nud_master_rx_length)).BeginInit();
			this.panel1.SuspendLayout();
			this.m_pnl_transmitter.SuspendLayout();
			this.m_pnl_master_tx_data.SuspendLayout();
			this.m_pnl_receiver.SuspendLayout();
			this.m_pnl_master_rx_addr_pnt.SuspendLayout();
			this.m_pnl_master_rx_length.SuspendLayout();
			this.m_pnl_master_tx_addr_pnt.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_tlp_main
			// 
			this.m_tlp_main.AutoSize = true;
			this.m_tlp_main.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.m_tlp_main.ColumnCount = 5;
			this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_tlp_main.Controls.Add(this.m_btn_reset_default, 0, 9);
			this.m_tlp_main.Controls.Add(this.panel6, 1, 4);
			this.m_tlp_main.Controls.Add(this.panel5, 1, 1);
			this.m_tlp_main.Controls.Add(this.m_pnl_master_rx_expected_data, 2, 6);
			this.m_tlp_main.Controls.Add(this.m_nud_master_rx_length, 1, 6);
			this.m_tlp_main.Controls.Add(this.panel1, 0, 0);
			this.m_tlp_main.Controls.Add(this.m_pnl_transmitter, 0, 1);
			this.m_tlp_main.Controls.Add(this.m_hic_master_rx_expected_data, 4, 6);
			this.m_tlp_main.Controls.Add(this.m_pnl_master_tx_data, 0, 3);
			this.m_tlp_main.Controls.Add(this.m_hic_master_tx_addr_pnt, 1, 2);
			this.m_tlp_main.Controls.Add(this.m_pnl_receiver, 0, 4);
			this.m_tlp_main.Controls.Add(this.m_hic_master_rx_addr_pnt, 1, 5);
			this.m_tlp_main.Controls.Add(this.m_pnl_master_rx_addr_pnt, 0, 5);
			this.m_tlp_main.Controls.Add(this.m_hic_master_tx_data, 1, 3);
			this.m_tlp_main.Controls.Add(this.m_pnl_master_rx_length, 0, 6);
			this.m_tlp_main.Controls.Add(this.m_pnl_data_input, 0, 8);
			this.m_tlp_main.Controls.Add(this.m_pnl_master_tx_addr_pnt, 0, 2);
			this.m_tlp_main.Controls.Add(this.m_pnl_seperator0, 0, 7);
			this.m_tlp_main.Controls.Add(this.m_chk_enable_data_received, 3, 6);
			this.m_tlp_main.Controls.Add(this.m_uc_message_address, 1, 0);
			this.m_tlp_main.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_tlp_main.Location = new System.Drawing.Point(0, 0);
			this.m_tlp_main.Margin = new System.Windows.Forms.Padding(0);
			this.m_tlp_main.Name = "m_tlp_main";
			this.m_tlp_main.RowCount = 10;
			this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.m_tlp_main.Size = new System.Drawing.Size(1033, 369);
			this.m_tlp_main.TabIndex = 17;
			// 
			// m_btn_reset_default
			// 
			this.m_btn_reset_default.Location = new System.Drawing.Point(3, 336);
			this.m_btn_reset_default.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_btn_reset_default.Name = "m_btn_reset_default";
			this.m_btn_reset_default.Size = new System.Drawing.Size(123, 31);
			this.m_btn_reset_default.TabIndex = 28;
			this.m_btn_reset_default.Text = "Reset Default";
			this.m_btn_reset_default.UseVisualStyleBackColor = true;
			this.m_btn_reset_default.Click += new System.EventHandler(this.m_btn_reset_default_Click);
			// 
			// panel6
			// 
			this.panel6.AutoSize = true;
			this.panel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panel6.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
			this.panel6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.m_tlp_main.SetColumnSpan(this.panel6, 4);
			this.panel6.Controls.Add(this.m_chk_receive);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel6.Location = new System.Drawing.Point(143, 126);
			this.panel6.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(889, 25);
			this.panel6.TabIndex = 16;
			// 
			// m_chk_receive
			// 
			this.m_chk_receive.AutoSize = true;
			this.m_chk_receive.Location = new System.Drawing.Point(5, 4);
			this.m_chk_receive.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.m_chk_receive.Name = "m_chk_receive";
			this.m_chk_receive.Size = new System.Drawing.Size(18, 17);
			this.m_chk_receive.TabIndex = 4;
			this.m_chk_receive.UseVisualStyleBackColor = true;
			this.m_chk_receive.CheckedChanged += new System.EventHandler(this.m_chk_receive_CheckedChanged);
			// 
			// panel5
			// 
			this.panel5.AutoSize = true;
			this.panel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panel5.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
			this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.m_tlp_main.SetColumnSpan(this.panel5, 4);
			this.panel5.Controls.Add(this.m_chk_transmit);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(143, 38);
			this.panel5.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(889, 23);
			this.panel5.TabIndex = 15;
			// 
			// m_chk_transmit
			// 
			this.m_chk_transmit.AutoSize = true;
			this.m_chk_transmit.Location = new System.Drawing.Point(5, 2);
			this.m_chk_transmit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.m_chk_transmit.Name = "m_chk_transmit";
			this.m_chk_transmit.Size = new System.Drawing.Size(18, 17);
			this.m_chk_transmit.TabIndex = 1;
			this.m_chk_transmit.UseVisualStyleBackColor = true;
			this.m_chk_transmit.CheckedChanged += new System.EventHandler(this.m_chk_transmit_CheckedChanged);
			// 
			// m_pnl_master_rx_expected_data
			// 
			this.m_pnl_master_rx_expected_data.AutoSize = true;
			this.m_pnl_master_rx_expected_data.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.m_pnl_master_rx_expected_data.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
			this.m_pnl_master_rx_expected_data.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.m_pnl_master_rx_expected_data.Controls.Add(this.m_lbl_master_rx_expected_data);
			this.m_pnl_master_rx_expected_data.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_pnl_master_rx_expected_data.Location = new System.Drawing.Point(221, 184);
			this.m_pnl_master_rx_expected_data.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
			this.m_pnl_master_rx_expected_data.Name = "m_pnl_master_rx_expected_data";
			this.m_pnl_master_rx_expected_data.Size = new System.Drawing.Size(113, 31);
			this.m_pnl_master_rx_expected_data.TabIndex = 12;
			// 
			// m_lbl_master_rx_expected_data
			// 
			this.m_lbl_master_rx_expected_data.AutoSize = true;
			this.m_lbl_master_rx_expected_data.BackColor = System.Drawing.Color.Transparent;
			this.m_lbl_master_rx_expected_data.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.m_lbl_master_rx_expected_data.Location = new System.Drawing.Point(9, 6);
			this.m_lbl_master_rx_expected_data.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.m_lbl_master_rx_expected_data.Name = "m_lbl_master_rx_expected_data";
			this.m_lbl_master_rx_expected_data.Size = new System.Drawing.Size(100, 17);
			this.m_lbl_master_rx_expected_data.TabIndex = 1;
			this.m_lbl_master_rx_expected_data.Text = "Expected Data";
			// 
			// m_nud_master_rx_length
			// 
			this.m_nud_master_rx_length.AutoSize = true;
			this.m_nud_master_rx_length.Location = new System.Drawing.Point(148, 188);
			this.m_nud_master_rx_length.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.m_nud_master_rx_length.Maximum = new decimal(new int[] {
			65535,
			0,
			0,
			0});
			this.m_nud_master_rx_length.Name = "m_nud_master_rx_length";
			this.m_nud_master_rx_length.Size = new System.Drawing.Size(68, 22);
			this.m_nud_master_rx_length.TabIndex = 8;
			this.m_nud_master_rx_length.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.m_nud_master_rx_length.ValueChanged += new System.EventHandler(this.m_current_control_ConfigChanged);
			// 
			// panel1
			// 
			this.panel1.AutoSize = true;
			this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panel1.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
			this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panel1.Controls.Add(this.m_lbl_i2c_address);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 1);
			this.panel1.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(142, 36);
			this.panel1.TabIndex = 11;
			// 
			// m_lbl_i2c_address
			// 
			this.m_lbl_i2c_address.AutoSize = true;
			this.m_lbl_i2c_address.BackColor = System.Drawing.Color.Transparent;
			this.m_lbl_i2c_address.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_lbl_i2c_address.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.m_lbl_i2c_address.Location = new System.Drawing.Point(0, 0);
			this.m_lbl_i2c_address.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.m_lbl_i2c_address.Name = "m_lbl_i2c_address";
			this.m_lbl_i2c_address.Size = new System.Drawing.Size(92, 17);
			this.m_lbl_i2c_address.TabIndex = 0;
			this.m_lbl_i2c_address.Text = "I2C Addresse";
			// 
			// m_pnl_transmitter
			// 
			this.m_pnl_transmitter.AutoSize = true;
			this.m_pnl_transmitter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.m_pnl_transmitter.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
			this.m_pnl_transmitter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.m_pnl_transmitter.Controls.Add(this.m_lbl_i2c_sender);
			this.m_pnl_transmitter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_pnl_transmitter.Location = new System.Drawing.Point(0, 38);
			this.m_pnl_transmitter.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
			this.m_pnl_transmitter.Name = "m_pnl_transmitter";
			this.m_pnl_transmitter.Size = new System.Drawing.Size(142, 23);
			this.m_pnl_transmitter.TabIndex = 1;
			// 
			// m_lbl_i2c_sender
			// 
			this.m_lbl_i2c_sender.AutoSize = true;
			this.m_lbl_i2c_sender.BackColor = System.Drawing.Color.Transparent;
			this.m_lbl_i2c_sender.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_lbl_i2c_sender.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.m_lbl_i2c_sender.Location = new System.Drawing.Point(0, 0);
			this.m_lbl_i2c_sender.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.m_lbl_i2c_sender.Name = "m_lbl_i2c_sender";
			this.m_lbl_i2c_sender.Size = new System.Drawing.Size(80, 17);
			this.m_lbl_i2c_sender.TabIndex = 0;
			this.m_lbl_i2c_sender.Text = "Transmitter";
			// 
			// m_hic_master_rx_expected_data
			// 
			this.m_hic_master_rx_expected_data.AutoSize = true;
			this.m_hic_master_rx_expected_data.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.m_hic_master_rx_expected_data.BackColor = System.Drawing.SystemColors.Control;
			this.m_hic_master_rx_expected_data.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_hic_master_rx_expected_data.Location = new System.Drawing.Point(417, 188);
			this.m_hic_master_rx_expected_data.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.m_hic_master_rx_expected_data.MaximumBytes = 715827882;
			this.m_hic_master_rx_expected_data.MinimumBytes = 0;
			this.m_hic_master_rx_expected_data.Name = "m_hic_master_rx_expected_data";
			this.m_hic_master_rx_expected_data.Size = new System.Drawing.Size(611, 22);
			this.m_hic_master_rx_expected_data.TabIndex = 7;
			this.m_hic_master_rx_expected_data.ValueAsArray = new byte[0];
			this.m_hic_master_rx_expected_data.ValueChanged += new System.EventHandler<HexInputControl.EventArgsHexListInput>(this.m_current_control_ConfigChanged);
			// 
			// m_pnl_master_tx_data
			// 
			this.m_pnl_master_tx_data.AutoSize = true;
			this.m_pnl_master_tx_data.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.m_pnl_master_tx_data.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
			this.m_pnl_master_tx_data.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.m_pnl_master_tx_data.Controls.Add(this.m_lbl_master_tx_data);
			this.m_pnl_master_tx_data.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_pnl_master_tx_data.Location = new System.Drawing.Point(0, 94);
			this.m_pnl_master_tx_data.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
			this.m_pnl_master_tx_data.Name = "m_pnl_master_tx_data";
			this.m_pnl_master_tx_data.Size = new System.Drawing.Size(142, 31);
			this.m_pnl_master_tx_data.TabIndex = 4;
			// 
			// m_lbl_master_tx_data
			// 
			this.m_lbl_master_tx_data.AutoSize = true;
			this.m_lbl_master_tx_data.BackColor = System.Drawing.Color.Transparent;
			this.m_lbl_master_tx_data.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.m_lbl_master_tx_data.Location = new System.Drawing.Point(29, 9);
			this.m_lbl_master_tx_data.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.m_lbl_master_tx_data.Name = "m_lbl_master_tx_data";
			this.m_lbl_master_tx_data.Size = new System.Drawing.Size(38, 17);
			this.m_lbl_master_tx_data.TabIndex = 1;
			this.m_lbl_master_tx_data.Text = "Data";
			// 
			// m_hic_master_tx_addr_pnt
			// 
			this.m_hic_master_tx_addr_pnt.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.m_tlp_main.SetColumnSpan(this.m_hic_master_tx_addr_pnt, 4);
			this.m_hic_master_tx_addr_pnt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_hic_master_tx_addr_pnt.Location = new System.Drawing.Point(148, 66);
			this.m_hic_master_tx_addr_pnt.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.m_hic_master_tx_addr_pnt.MaximumBytes = 715827882;
			this.m_hic_master_tx_addr_pnt.MinimumBytes = 0;
			this.m_hic_master_tx_addr_pnt.Name = "m_hic_master_tx_addr_pnt";
			this.m_hic_master_tx_addr_pnt.Size = new System.Drawing.Size(880, 22);
			this.m_hic_master_tx_addr_pnt.TabIndex = 2;
			this.m_hic_master_tx_addr_pnt.ValueAsArray = new byte[0];
			this.m_hic_master_tx_addr_pnt.ValueChanged += new System.EventHandler<HexInputControl.EventArgsHexListInput>(this.m_current_control_ConfigChanged);
			// 
			// m_pnl_receiver
			// 
			this.m_pnl_receiver.AutoSize = true;
			this.m_pnl_receiver.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.m_pnl_receiver.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
			this.m_pnl_receiver.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.m_pnl_receiver.Controls.Add(this.m_lbl_i2c_receiver);
			this.m_pnl_receiver.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_pnl_receiver.Location = new System.Drawing.Point(0, 126);
			this.m_pnl_receiver.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
			this.m_pnl_receiver.Name = "m_pnl_receiver";
			this.m_pnl_receiver.Size = new System.Drawing.Size(142, 25);
			this.m_pnl_receiver.TabIndex = 7;
			// 
			// m_lbl_i2c_receiver
			// 
			this.m_lbl_i2c_receiver.AutoSize = true;
			this.m_lbl_i2c_receiver.BackColor = System.Drawing.Color.Transparent;
			this.m_lbl_i2c_receiver.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_lbl_i2c_receiver.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.m_lbl_i2c_receiver.Location = new System.Drawing.Point(0, 0);
			this.m_lbl_i2c_receiver.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.m_lbl_i2c_receiver.Name = "m_lbl_i2c_receiver";
			this.m_lbl_i2c_receiver.Size = new System.Drawing.Size(64, 17);
			this.m_lbl_i2c_receiver.TabIndex = 1;
			this.m_lbl_i2c_receiver.Text = "Receiver";
			// 
			// m_hic_master_rx_addr_pnt
			// 
			this.m_hic_master_rx_addr_pnt.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.m_hic_master_rx_addr_pnt.BackColor = System.Drawing.SystemColors.Control;
			this.m_tlp_main.SetColumnSpan(this.m_hic_master_rx_addr_pnt, 4);
			this.m_hic_master_rx_addr_pnt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_hic_master_rx_addr_pnt.Location = new System.Drawing.Point(148, 156);
			this.m_hic_master_rx_addr_pnt.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.m_hic_master_rx_addr_pnt.MaximumBytes = 715827882;
			this.m_hic_master_rx_addr_pnt.MinimumBytes = 0;
			this.m_hic_master_rx_addr_pnt.Name = "m_hic_master_rx_addr_pnt";
			this.m_hic_master_rx_addr_pnt.Size = new System.Drawing.Size(880, 22);
			this.m_hic_master_rx_addr_pnt.TabIndex = 5;
			this.m_hic_master_rx_addr_pnt.ValueAsArray = new byte[0];
			this.m_hic_master_rx_addr_pnt.ValueChanged += new System.EventHandler<HexInputControl.EventArgsHexListInput>(this.m_current_control_ConfigChanged);
			// 
			// m_pnl_master_rx_addr_pnt
			// 
			this.m_pnl_master_rx_addr_pnt.AutoSize = true;
			this.m_pnl_master_rx_addr_pnt.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.m_pnl_master_rx_addr_pnt.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
			this.m_pnl_master_rx_addr_pnt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.m_pnl_master_rx_addr_pnt.Controls.Add(this.m_lbl_master_rx_addr_pnt_);
			this.m_pnl_master_rx_addr_pnt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_pnl_master_rx_addr_pnt.Location = new System.Drawing.Point(0, 152);
			this.m_pnl_master_rx_addr_pnt.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
			this.m_pnl_master_rx_addr_pnt.Name = "m_pnl_master_rx_addr_pnt";
			this.m_pnl_master_rx_addr_pnt.Size = new System.Drawing.Size(142, 31);
			this.m_pnl_master_rx_addr_pnt.TabIndex = 9;
			// 
			// m_lbl_master_rx_addr_pnt_
			// 
			this.m_lbl_master_rx_addr_pnt_.AutoSize = true;
			this.m_lbl_master_rx_addr_pnt_.BackColor = System.Drawing.Color.Transparent;
			this.m_lbl_master_rx_addr_pnt_.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.m_lbl_master_rx_addr_pnt_.Location = new System.Drawing.Point(29, 6);
			this.m_lbl_master_rx_addr_pnt_.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.m_lbl_master_rx_addr_pnt_.Name = "m_lbl_master_rx_addr_pnt_";
			this.m_lbl_master_rx_addr_pnt_.Size = new System.Drawing.Size(109, 17);
			this.m_lbl_master_rx_addr_pnt_.TabIndex = 1;
			this.m_lbl_master_rx_addr_pnt_.Text = "Address Pointer";
			// 
			// m_hic_master_tx_data
			// 
			this.m_hic_master_tx_data.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.m_hic_master_tx_data.BackColor = System.Drawing.SystemColors.Control;
			this.m_tlp_main.SetColumnSpan(this.m_hic_master_tx_data, 4);
			this.m_hic_master_tx_data.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_hic_master_tx_data.Location = new System.Drawing.Point(148, 98);
			this.m_hic_master_tx_data.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.m_hic_master_tx_data.MaximumBytes = 715827882;
			this.m_hic_master_tx_data.MinimumBytes = 0;
			this.m_hic_master_tx_data.Name = "m_hic_master_tx_data";
			this.m_hic_master_tx_data.Size = new System.Drawing.Size(880, 22);
			this.m_hic_master_tx_data.TabIndex = 3;
			this.m_hic_master_tx_data.ValueAsArray = new byte[0];
			this.m_hic_master_tx_data.ValueChanged += new System.EventHandler<HexInputControl.EventArgsHexListInput>(this.m_current_control_ConfigChanged);
			// 
			// m_pnl_master_rx_length
			// 
			this.m_pnl_master_rx_length.AutoSize = true;
			this.m_pnl_master_rx_length.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.m_pnl_master_rx_length.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
			this.m_pnl_master_rx_length.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.m_pnl_master_rx_length.Controls.Add(this.m_nud_master_rx_length_);
			this.m_pnl_master_rx_length.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_pnl_master_rx_length.Location = new System.Drawing.Point(0, 184);
			this.m_pnl_master_rx_length.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
			this.m_pnl_master_rx_length.Name = "m_pnl_master_rx_length";
			this.m_pnl_master_rx_length.Size = new System.Drawing.Size(142, 31);
			this.m_pnl_master_rx_length.TabIndex = 13;
			// 
			// m_nud_master_rx_length_
			// 
			this.m_nud_master_rx_length_.AutoSize = true;
			this.m_nud_master_rx_length_.BackColor = System.Drawing.Color.Transparent;
			this.m_nud_master_rx_length_.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.m_nud_master_rx_length_.Location = new System.Drawing.Point(29, 6);
			this.m_nud_master_rx_length_.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.m_nud_master_rx_length_.Name = "m_nud_master_rx_length_";
			this.m_nud_master_rx_length_.Size = new System.Drawing.Size(52, 17);
			this.m_nud_master_rx_length_.TabIndex = 1;
			this.m_nud_master_rx_length_.Text = "Length";
			// 
			// m_pnl_data_input
			// 
			this.m_pnl_data_input.AutoSize = true;
			this.m_pnl_data_input.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.m_pnl_data_input.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
			this.m_pnl_data_input.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.m_pnl_data_input.Location = new System.Drawing.Point(0, 226);
			this.m_pnl_data_input.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
			this.m_pnl_data_input.Name = "m_pnl_data_input";
			this.m_pnl_data_input.Size = new System.Drawing.Size(0, 0);
			this.m_pnl_data_input.TabIndex = 3;
			// 
			// m_pnl_master_tx_addr_pnt
			// 
			this.m_pnl_master_tx_addr_pnt.AutoSize = true;
			this.m_pnl_master_tx_addr_pnt.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.m_pnl_master_tx_addr_pnt.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
			this.m_pnl_master_tx_addr_pnt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.m_pnl_master_tx_addr_pnt.Controls.Add(this.m_lbl_master_tx_addr_pnt);
			this.m_pnl_master_tx_addr_pnt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_pnl_master_tx_addr_pnt.Location = new System.Drawing.Point(0, 62);
			this.m_pnl_master_tx_addr_pnt.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
			this.m_pnl_master_tx_addr_pnt.Name = "m_pnl_master_tx_addr_pnt";
			this.m_pnl_master_tx_addr_pnt.Size = new System.Drawing.Size(142, 31);
			this.m_pnl_master_tx_addr_pnt.TabIndex = 10;
			// 
			// m_lbl_master_tx_addr_pnt
			// 
			this.m_lbl_master_tx_addr_pnt.AutoSize = true;
			this.m_lbl_master_tx_addr_pnt.BackColor = System.Drawing.Color.Transparent;
			this.m_lbl_master_tx_addr_pnt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.m_lbl_master_tx_addr_pnt.Location = new System.Drawing.Point(29, 6);
			this.m_lbl_master_tx_addr_pnt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.m_lbl_master_tx_addr_pnt.Name = "m_lbl_master_tx_addr_pnt";
			this.m_lbl_master_tx_addr_pnt.Size = new System.Drawing.Size(109, 17);
			this.m_lbl_master_tx_addr_pnt.TabIndex = 1;
			this.m_lbl_master_tx_addr_pnt.Text = "Address Pointer";
			// 
			// m_pnl_seperator0
			// 
			this.m_pnl_seperator0.BackColor = System.Drawing.SystemColors.Control;
			this.m_pnl_seperator0.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
			this.m_tlp_main.SetColumnSpan(this.m_pnl_seperator0, 5);
			this.m_pnl_seperator0.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_pnl_seperator0.Location = new System.Drawing.Point(3, 217);
			this.m_pnl_seperator0.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_pnl_seperator0.Name = "m_pnl_seperator0";
			this.m_pnl_seperator0.Size = new System.Drawing.Size(1027, 6);
			this.m_pnl_seperator0.TabIndex = 17;
			// 
			// m_chk_enable_data_received
			// 
			this.m_chk_enable_data_received.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.m_chk_enable_data_received.AutoSize = true;
			this.m_chk_enable_data_received.Location = new System.Drawing.Point(339, 189);
			this.m_chk_enable_data_received.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
			this.m_chk_enable_data_received.Name = "m_chk_enable_data_received";
			this.m_chk_enable_data_received.Size = new System.Drawing.Size(69, 21);
			this.m_chk_enable_data_received.TabIndex = 6;
			this.m_chk_enable_data_received.Text = "Check";
			this.m_chk_enable_data_received.UseVisualStyleBackColor = true;
			this.m_chk_enable_data_received.CheckedChanged += new System.EventHandler(this.m_current_control_ConfigChanged);
			// 
			// m_uc_message_address
			// 
			this.m_uc_message_address.AddressType = AddressType.I2C_SMB;
			this.m_uc_message_address.AutoSize = true;
			this.m_uc_message_address.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.m_uc_message_address.BackColor = System.Drawing.SystemColors.Control;
			this.m_tlp_main.SetColumnSpan(this.m_uc_message_address, 4);
			this.m_uc_message_address.Location = new System.Drawing.Point(148, 5);
			this.m_uc_message_address.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.m_uc_message_address.Name = "m_uc_message_address";
			this.m_uc_message_address.Size = new System.Drawing.Size(154, 27);
			this.m_uc_message_address.TabIndex = 0;
			this.m_uc_message_address.TenBitAddressEnabled = true;
			this.m_uc_message_address.AddressInputChanged += new System.EventHandler<AddressInputControl.EventArgsAddressInput>(this.m_current_control_ConfigChanged);
			// 
			// NegativeTesterConfigAllMessage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = false;
			this.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.Controls.Add(this.m_tlp_main);
			this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.Name = "NegativeTesterConfigAllMessage";
			this.Size = new System.Drawing.Size(1033, 369);
			this.m_tlp_main.ResumeLayout(false);
			this.m_tlp_main.PerformLayout();
			this.panel6.ResumeLayout(false);
			this.panel6.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.m_pnl_master_rx_expected_data.ResumeLayout(false);
			this.m_pnl_master_rx_expected_data.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_nud_master_rx_length)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.m_pnl_transmitter.ResumeLayout(false);
			this.m_pnl_transmitter.PerformLayout();
			this.m_pnl_master_tx_data.ResumeLayout(false);
			this.m_pnl_master_tx_data.PerformLayout();
			this.m_pnl_receiver.ResumeLayout(false);
			this.m_pnl_receiver.PerformLayout();
			this.m_pnl_master_rx_addr_pnt.ResumeLayout(false);
			this.m_pnl_master_rx_addr_pnt.PerformLayout();
			this.m_pnl_master_rx_length.ResumeLayout(false);
			this.m_pnl_master_rx_length.PerformLayout();
			this.m_pnl_master_tx_addr_pnt.ResumeLayout(false);
			this.m_pnl_master_tx_addr_pnt.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

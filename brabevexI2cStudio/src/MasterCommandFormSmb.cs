/*
 * A WinForms user control that shows one SMBus master command and edits it in place. When a
 * command is assigned through Command, its values are copied into the input controls, and
 * SetFormLayout then shows or hides each row from the command's TypeDescriptor. User edits return
 * to the command through the change handlers, and each handler writes one property. Choosing a
 * message type from the header menu swaps the command's descriptor and rebuilds the layout. The
 * constructor must run InitializeComponent before InitializeGuiElements, because the combo boxes
 * filled by the second call are created by the first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Implements IMasterCommandForm, so a host can hand it a document element through Command and
    /// check beforehand with SupportedType or IsTypeAccepted whether it can be shown.
    /// </summary>
    public class MasterCommandFormSmb : UserControl, IMasterCommandForm
    {
        private const string CBX_ITEM_RX = "RX";
        private const string CBX_ITEM_TX = "TX";
        /// <summary>
        /// Set once by InitializeGuiElements from the language. The PEC handler compares the
        /// selected item against this text, so it must be the same string that was added to the
        /// combo box.
        /// </summary>
        private string CBX_ITEM_ENABLED;
        private string CBX_ITEM_DISABLED;

        /// <summary>
        /// The English and German texts for the PEC combo box. The active pair is copied into
        /// CBX_ITEM_ENABLED and CBX_ITEM_DISABLED.
        /// </summary>
        private const string m_cbx_item_enabled_e = "Enabled";
        private const string m_cbx_item_disabled_e = "Disabled";
        private const string m_cbx_item_enabled_g = "Aktiviert";
        private const string m_cbx_item_disabled_g = "Deaktiviert";

        // the I2C command element this user control is displaying
        private MasterDataCommandSmb m_command;

        // indicates form initialization when used to display an element (no value changes, etc.)
        private bool m_form_initialization;

        // designer fields
        private IContainer components;
        private TableLayoutPanel m_tlp_main;
        private SmbTableHeader m_uc_smb_table_header;
        private AddressInputControl m_uc_address;
        private ByteInputControl m_uc_command_byte;
        private ComboBox m_cbx_direction;
        private WordInputControl m_uc_data_word;
        private ByteInputControl m_uc_data_byte;
        private ComboBox m_cbx_pec;
        private HexInputControl m_uc_data_array;
        private Panel m_pnl_data_array;
        private Label m_lbl_data_array;
        private Panel m_pnl_data_byte;
        private Label m_lbl_data_byte;
        private Panel m_pnl_data_word;
        private Label m_lbl_data_word;
        private Panel m_pnl_direction;
        private Label m_lbl_direction;
        private Panel m_pnl_pec;
        private Label m_lbl_pec;
        private Panel m_pnl_cmd_byte;
        private Label m_lbl_command_byte;
        private Panel m_pnl_address;
        private Label m_lbl_address;
        private UInt32InputControl m_uc_data_32;
        private Label m_lbl_data_32;
        private Panel m_pnl_data_32;
        private UInt64InputControl m_uc_data_64;
        private Panel m_pnl_data_64;
        private Label m_lbl_data_64;

        /// <summary>
        /// constructor
        /// </summary>
        public MasterCommandFormSmb()
        {
            InitializeComponent();

            // Cleared here so that type selections from the header menu are applied to the
            // command. The Command setter sets it to true only for the length of its loading
            // block.
            m_form_initialization = false;

            InitializeGuiElements();
        }

        //------------------------------------------------------------------
        // private methods
        //------------------------------------------------------------------
        private void EnableControls()
        {
            // enable controls
            bool controls_enabled = false;
            // A row's editor is enabled only when a command is present and the descriptor shows
            // that row. The address editor and the header depend on whether a command is present
            // and on nothing else.
            if (m_command != null)
                controls_enabled = true;

            m_cbx_direction.Enabled = controls_enabled && ShowDirectionField;
            m_cbx_pec.Enabled = controls_enabled && ShowPecField;
            m_uc_address.Enabled = controls_enabled;
            m_uc_command_byte.Enabled = controls_enabled && ShowCommandByteField;
            m_uc_data_byte.Enabled = controls_enabled && ShowByteDataField;
            m_uc_data_word.Enabled = controls_enabled && ShowWordDataField;
            m_uc_data_32.Enabled = controls_enabled && Show32DataField;
            m_uc_data_64.Enabled = controls_enabled && Show64DataField;
            m_uc_data_array.Enabled = controls_enabled && ShowArrayDataField;
            m_uc_smb_table_header.Enabled = controls_enabled;
        }

        private void InitializeGuiElements()
        {
            // The language is checked once, at construction, so the PEC texts do not follow a
            // later change of language.
            if (Language.IsGerman)
            {
                CBX_ITEM_ENABLED = m_cbx_item_enabled_g;
                CBX_ITEM_DISABLED = m_cbx_item_disabled_g;
            }
            else
            {
                CBX_ITEM_ENABLED = m_cbx_item_enabled_e;
                CBX_ITEM_DISABLED = m_cbx_item_disabled_e;
            }

            // add items to "direction" combobox 
            m_cbx_direction.Items.Add(CBX_ITEM_TX);
            m_cbx_direction.Items.Add(CBX_ITEM_RX);
            // Selecting index 0 raises SelectedValueChanged. At construction m_command is still
            // null, so the direction and PEC handlers return without writing anything.
            m_cbx_direction.SelectedIndex = 0;

            // add items to "pec" combobox 
            m_cbx_pec.Items.Add(CBX_ITEM_ENABLED);
            m_cbx_pec.Items.Add(CBX_ITEM_DISABLED);
            m_cbx_pec.SelectedIndex = 0;
        }

        private void SetFormLayout()
        {
            // Layout is suspended while many Visible flags change. The finally block resumes it on
            // the early return for a null command as well.
            SuspendLayout();

            try
            {
                // With no command the whole table is hidden, and the rows and enabled states below
                // are left as they were.
                if (m_command == null)
                {
                    m_tlp_main.Visible = false;
                    return;
                }

                m_tlp_main.Visible = true;

                // show or hide GUI elements
                m_pnl_data_array.Visible = ShowArrayDataField;
                m_uc_data_array.Visible = ShowArrayDataField;
                m_pnl_data_byte.Visible = ShowByteDataField;
                m_uc_data_byte.Visible = ShowByteDataField;
                m_pnl_data_word.Visible = ShowWordDataField;
                m_uc_data_word.Visible = ShowWordDataField;
                m_pnl_data_32.Visible = Show32DataField;
                m_uc_data_32.Visible = Show32DataField;
                m_pnl_data_64.Visible = Show64DataField;
                m_uc_data_64.Visible = Show64DataField;
                m_pnl_pec.Visible = ShowPecField;
                m_cbx_pec.Visible = ShowPecField;
                m_pnl_direction.Visible = ShowDirectionField;
                m_cbx_direction.Visible = ShowDirectionField;
                m_pnl_cmd_byte.Visible = ShowCommandByteField;
                m_uc_command_byte.Visible = ShowCommandByteField;
                // Called after the visibility is set, because the enabled states use the same Show
                // properties.
                EnableControls();
            }
            finally
            {
                ResumeLayout();
            }
        }

        private void SetTableHeaderText()
        {
            if (m_command == null)
                return;

            // The header shows the name of the command's current type. It does nothing while no
            // command is assigned.
            m_uc_smb_table_header.Text = m_command.TypeDescriptor.TypeName;
        }


        //------------------------------------------------------------------
        // IMasterCommandForm interface
        //------------------------------------------------------------------
        public IMasterDocumentElement Command
        {
            get
            {
                return m_command;
            }
            set
            {
                // The as cast turns any element that is not an SMB command into null. The block
                // below is then skipped, so no control or layout is updated for it.
                m_command = value as MasterDataCommandSmb;

                if (m_command != null)
                {
                    try
                    {
                        // don't send any command updates to the master update handler
                        m_form_initialization = true;

                        // The flag set above is read only by MessageTypeSelected_Click; the other
                        // change handlers do not check it.
                        SetTableHeaderText();

                        // address field
                        m_uc_address.Address = m_command.Address;

                        // command code
                        m_uc_command_byte.Value = m_command.CommandCode;
                        // After each value is loaded, its DontCare is set to all ones for that
                        // field's width: 0xff for 8 bits, 0xffff for 16, 0xffffffff for 32 and
                        // 0xffffffffffffffff for 64.
                        m_uc_command_byte.DontCare = 0xff;

                        // array of data bytes
                        m_uc_data_array.ValueAsContainer = m_command.DataArray;

                        // pec
                        m_cbx_pec.SelectedItem = m_command.Pec ? CBX_ITEM_ENABLED : CBX_ITEM_DISABLED;

                        // rx_bit
                        m_cbx_direction.SelectedItem = m_command.RxBit ? CBX_ITEM_RX : CBX_ITEM_TX;

                        // 16 bit data word
                        m_uc_data_word.Value = m_command.WordData;
                        m_uc_data_word.DontCare = 0xffff;

                        // 32 bit data
                        m_uc_data_32.Value = m_command.Data32;
                        m_uc_data_32.DontCare = 0xffffffff;

                        // 64 bit data
                        m_uc_data_64.Value = m_command.Data64;
                        m_uc_data_64.DontCare = 0xffffffffffffffff;

                        // 8 bit data
                        m_uc_data_byte.Value = m_command.ByteData;
                        m_uc_data_byte.DontCare = 0xff;

                        // DORLENEX-Map
                        m_uc_address.DORLENEXMap = m_command.ParentFolder.DorlenexInfo.DorlenexMap;

                        // Runs last, so the row visibility matches the descriptor of the command
                        // that has just been loaded.
                        SetFormLayout();
                    }
                    finally
                    {
                        // enable command update of master update handler
                        m_form_initialization = false;
                    }
                }
            }
        }

        public bool ReadOnly
        {
            get
            {
                // ReadOnly is stored only as the table's Enabled state. A disabled table disables
                // all its child controls, whatever EnableControls set for each of them.
                return !m_tlp_main.Enabled;
            }
            set
            {
                m_tlp_main.Enabled = !value;
            }
        }

        /// <summary>
        /// The five data-row properties each compare the descriptor's TransmitField with one
        /// RxTxType member. A type whose TransmitField matches none of them shows no data row.
        /// </summary>
        private bool ShowArrayDataField
        {
            get
            {
                if (this.m_command == null)
                    return false;
                return m_command.TypeDescriptor.TransmitField == SmbMessageTypeDescriptor.RxTxType.RXTX_ARRAY;
            }
        }

        private bool ShowWordDataField
        {
            get
            {
                if (this.m_command == null)
                    return false;
                return m_command.TypeDescriptor.TransmitField == SmbMessageTypeDescriptor.RxTxType.RXTX_WORD;
            }
        }

        private bool Show32DataField
        {
            get
            {
                if (this.m_command == null)
                    return false;
                return m_command.TypeDescriptor.TransmitField == SmbMessageTypeDescriptor.RxTxType.RXTX_32;
            }
        }

        private bool Show64DataField
        {
            get
            {
                if (this.m_command == null)
                    return false;
                return m_command.TypeDescriptor.TransmitField == SmbMessageTypeDescriptor.RxTxType.RXTX_64;
            }
        }

        private bool ShowByteDataField
        {
            get
            {
                if (this.m_command == null)
                    return false;
                return m_command.TypeDescriptor.TransmitField == SmbMessageTypeDescriptor.RxTxType.RXTX_BYTE;
            }
        }

        /// <summary>
        /// The PEC, direction and command-byte rows come straight from boolean flags on the
        /// descriptor, separate from the choice of data row.
        /// </summary>
        private bool ShowPecField
        {
            get
            {
                if (this.m_command == null)
                    return false;
                return this.m_command.TypeDescriptor.PecField;
            }
        }

        private bool ShowDirectionField
        {
            get
            {
                if (this.m_command == null)
                    return false;
                return this.m_command.TypeDescriptor.DirectionField;
            }
        }

        private bool ShowCommandByteField
        {
            get
            {
                if (this.m_command == null)
                    return false;
                return this.m_command.TypeDescriptor.CommandField;
            }
        }

        /// <summary>
        /// Reports the exact class, while IsTypeAccepted uses is and so also accepts any class
        /// derived from MasterDataCommandSmb.
        /// </summary>
        public Type SupportedType
        {
            get
            {
                return typeof(MasterDataCommandSmb);
            }
        }

        public bool IsTypeAccepted(IMasterDocumentElement tested_element)
        {
            return tested_element is MasterDataCommandSmb;
        }

        //------------------------------------------------------------------
        // event handling
        //------------------------------------------------------------------
        private void address_input_control_AddressInputChanged(object sender, AddressInputControl.EventArgsAddressInput e)
        {
            try
            {
                if (m_command == null)
                    return;
                // The new address is taken from the event arguments, not read back from the
                // control.
                m_command.Address = e.m_i2c_adr;
            }
            catch (Exception ex)
            {
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
            }
        }

        private void m_byte_input_control_command_ValueChanged(object sender, ByteInputControl.EventArgsByteInput e)
        {
            try
            {
                if (m_command == null)
                    return;
                // The value is written only when it differs, so an event that repeats the current
                // value leaves the command untouched.
                if (m_command.CommandCode != m_uc_command_byte.Value)
                    m_command.CommandCode = m_uc_command_byte.Value;
            }
            catch (Exception ex)
            {
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
            }
        }

        private void m_byte_input_control_data_byte_ValueChanged(object sender, ByteInputControl.EventArgsByteInput e)
        {
            try
            {
                m_command.ByteData = m_uc_data_byte.Value;
            }
            catch (Exception ex)
            {
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
            }
        }

        private void m_byte_input_control_data_word_ValueChanged(object sender, WordInputControl.EventArgsWordInput e)
        {
            try
            {
                m_command.WordData = m_uc_data_word.Value;
            }
            catch (Exception ex)
            {
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
            }
        }

        private void m_uc_data_32_ValueChanged(object sender, UInt32InputControl.EventArgsValueInput e)
        {
            try
            {
                m_command.Data32 = m_uc_data_32.Value;
            }
            catch (Exception ex)
            {
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
            }
        }

        private void m_uc_data_64_ValueChanged(object sender, UInt64InputControl.EventArgsValueInput e)
        {
            try
            {
                m_command.Data64 = m_uc_data_64.Value;
            }
            catch (Exception ex)
            {
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
            }
        }

        private void m_field_direction_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_command == null)
                    return;

                // RxBit becomes true only when the selected item equals "RX". With no selection,
                // Equals(null) returns false, so the command is set to TX.
                m_command.RxBit = (CBX_ITEM_RX.Equals(m_cbx_direction.SelectedItem));
            }
            catch (Exception ex)
            {
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
            }
        }

        private void m_field_pec_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_command == null)
                    return;

                // The selected item is compared with the language-specific text. If the items and
                // this field ever held different strings, PEC would always be written as false.
                m_command.Pec = (CBX_ITEM_ENABLED.Equals(m_cbx_pec.SelectedItem));
            }
            catch (Exception ex)
            {
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
            }
        }

        /// <summary>
        /// Notification about a message type selection from SMB command menu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MessageTypeSelected_Click(object sender, EventArgs e)
        {
            // The sender must be a ToolStripMenuItem whose Tag holds a SmbMessageTypeDescriptor,
            // or the casts throw. Unlike the other handlers, this one has no try/catch.
            SmbMessageTypeDescriptor new_type = (SmbMessageTypeDescriptor)((ToolStripMenuItem)sender).Tag;

            // The header text changes before the initialization check, so a selection made while
            // loading updates the label but not the command.
            m_uc_smb_table_header.Text = new_type.TypeName;

            // do not change Master command instance if form is still initializing! (otherwise wrong form layout may result) 
            if (m_form_initialization)
                return;

            // With no command the descriptor goes nowhere, and SetFormLayout then hides the table.
            if (m_command != null)
                m_command.TypeDescriptor = new_type;

            SetFormLayout();
            // Sets the header again from the command's descriptor, which for an assigned command
            // is the new_type just stored.
            SetTableHeaderText();
        }

        //------------------------------------------------------------------
        // component designer code
        //------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The base class disposes the child
            // controls.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. Row 0 holds the type header, which spans both columns. Rows 1 to
        /// 9 put a label panel in column 0 and its editor in column 1, in this order: address,
        /// command byte, direction, PEC, data array, byte, word, 32-bit and 64-bit data. The data
        /// array editor accepts 0 to 255 bytes and starts with one zero byte. The numeric editors
        /// start at 0, shown in hexadecimal, with DontCare turned off.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MasterCommandFormSmb));
            m_tlp_main = new TableLayoutPanel();
            m_uc_data_byte = new ByteInputControl();
            m_uc_data_word = new WordInputControl();
            m_cbx_direction = new ComboBox();
            m_cbx_pec = new ComboBox();
            m_uc_command_byte = new ByteInputControl();
            m_uc_address = new AddressInputControl();
            m_uc_smb_table_header = new SmbTableHeader();
            m_uc_data_array = new HexInputControl();
            m_uc_data_32 = new UInt32InputControl();
            m_uc_data_64 = new UInt64InputControl();
            m_pnl_data_array = new Panel();
            m_lbl_data_array = new Label();
            m_pnl_data_byte = new Panel();
            m_lbl_data_byte = new Label();
            m_pnl_data_word = new Panel();
            m_lbl_data_word = new Label();
            m_pnl_direction = new Panel();
            m_lbl_direction = new Label();
            m_pnl_pec = new Panel();
            m_lbl_pec = new Label();
            m_pnl_cmd_byte = new Panel();
            m_lbl_command_byte = new Label();
            m_pnl_address = new Panel();
            m_lbl_address = new Label();
            m_pnl_data_32 = new Panel();
            m_lbl_data_32 = new Label();
            m_pnl_data_64 = new Panel();
            m_lbl_data_64 = new Label();
            m_tlp_main.SuspendLayout();
            m_pnl_data_array.SuspendLayout();
            m_pnl_data_byte.SuspendLayout();
            m_pnl_data_word.SuspendLayout();
            m_pnl_direction.SuspendLayout();
            m_pnl_pec.SuspendLayout();
            m_pnl_cmd_byte.SuspendLayout();
            m_pnl_address.SuspendLayout();
            m_pnl_data_32.SuspendLayout();
            m_pnl_data_64.SuspendLayout();
            SuspendLayout();

            // m_tlp_main
            resources.ApplyResources(m_tlp_main, "m_tlp_main");
            m_tlp_main.BackColor = Color.Transparent;
            m_tlp_main.Controls.Add(m_uc_data_byte, 1, 6);
            m_tlp_main.Controls.Add(m_uc_data_word, 1, 7);
            m_tlp_main.Controls.Add(m_cbx_direction, 1, 3);
            m_tlp_main.Controls.Add(m_cbx_pec, 1, 4);
            m_tlp_main.Controls.Add(m_uc_command_byte, 1, 2);
            m_tlp_main.Controls.Add(m_uc_address, 1, 1);
            m_tlp_main.Controls.Add(m_uc_smb_table_header, 0, 0);
            m_tlp_main.Controls.Add(m_uc_data_array, 1, 5);
            m_tlp_main.Controls.Add(m_pnl_data_array, 0, 5);
            m_tlp_main.Controls.Add(m_pnl_data_byte, 0, 6);
            m_tlp_main.Controls.Add(m_pnl_data_word, 0, 7);
            m_tlp_main.Controls.Add(m_pnl_direction, 0, 3);
            m_tlp_main.Controls.Add(m_pnl_pec, 0, 4);
            m_tlp_main.Controls.Add(m_pnl_cmd_byte, 0, 2);
            m_tlp_main.Controls.Add(m_pnl_address, 0, 1);
            m_tlp_main.Controls.Add(m_uc_data_32, 1, 8);
            m_tlp_main.Controls.Add(m_pnl_data_32, 0, 8);
            m_tlp_main.Controls.Add(m_uc_data_64, 1, 9);
            m_tlp_main.Controls.Add(m_pnl_data_64, 0, 9);
            m_tlp_main.Name = "m_tlp_main";

            // m_uc_data_byte
            resources.ApplyResources(m_uc_data_byte, "m_uc_data_byte");
            m_uc_data_byte.AllowBinary = true;
            m_uc_data_byte.AllowDecimal = true;
            m_uc_data_byte.AllowHexadecimal = true;
            m_uc_data_byte.DontCare = 0xff;
            m_uc_data_byte.DontCareEnabled = false;
            m_uc_data_byte.Format = DataFormat.Hexadecimal;
            m_uc_data_byte.Name = "m_uc_data_byte";
            m_uc_data_byte.Value = 0;
            m_uc_data_byte.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(m_byte_input_control_data_byte_ValueChanged);

            // m_uc_data_word
            resources.ApplyResources(m_uc_data_word, "m_uc_data_word");
            m_uc_data_word.AllowBinary = true;
            m_uc_data_word.AllowDecimal = true;
            m_uc_data_word.AllowHexadecimal = true;
            m_uc_data_word.DontCare = 0xffff;
            m_uc_data_word.DontCareEnabled = false;
            m_uc_data_word.Format = DataFormat.Hexadecimal;
            m_uc_data_word.Name = "m_uc_data_word";
            m_uc_data_word.Value = 0;
            m_uc_data_word.ValueChanged += new EventHandler<WordInputControl.EventArgsWordInput>(m_byte_input_control_data_word_ValueChanged);

            // m_cbx_direction
            resources.ApplyResources(m_cbx_direction, "m_cbx_direction");
            m_cbx_direction.DropDownStyle = ComboBoxStyle.DropDownList;
            m_cbx_direction.FormattingEnabled = true;
            m_cbx_direction.Name = "m_cbx_direction";
            m_cbx_direction.SelectedValueChanged += new EventHandler(m_field_direction_SelectedValueChanged);

            // m_cbx_pec
            resources.ApplyResources(m_cbx_pec, "m_cbx_pec");
            m_cbx_pec.DropDownStyle = ComboBoxStyle.DropDownList;
            m_cbx_pec.FormattingEnabled = true;
            m_cbx_pec.Name = "m_cbx_pec";
            m_cbx_pec.SelectedValueChanged += new EventHandler(m_field_pec_SelectedValueChanged);

            // m_uc_command_byte
            resources.ApplyResources(m_uc_command_byte, "m_uc_command_byte");
            m_uc_command_byte.AllowBinary = true;
            m_uc_command_byte.AllowDecimal = true;
            m_uc_command_byte.AllowHexadecimal = true;
            m_uc_command_byte.DontCare = 0xff;
            m_uc_command_byte.DontCareEnabled = false;
            m_uc_command_byte.Format = DataFormat.Hexadecimal;
            m_uc_command_byte.Name = "m_uc_command_byte";
            m_uc_command_byte.Value = 0;
            m_uc_command_byte.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(m_byte_input_control_command_ValueChanged);

            // m_uc_address
            resources.ApplyResources(m_uc_address, "m_uc_address");
            m_uc_address.AddressType = AddressType.SMB;
            m_uc_address.Name = "m_uc_address";
            m_uc_address.TenBitAddressEnabled = false;
            m_uc_address.AddressInputChanged += new EventHandler<AddressInputControl.EventArgsAddressInput>(address_input_control_AddressInputChanged);

            // m_uc_smb_table_header
            resources.ApplyResources(m_uc_smb_table_header, "m_uc_smb_table_header");
            m_tlp_main.SetColumnSpan(m_uc_smb_table_header, 2);
            m_uc_smb_table_header.Enable = true;
            m_uc_smb_table_header.Name = "m_uc_smb_table_header";
            m_uc_smb_table_header.SmbItemClicked += new EventHandler(MessageTypeSelected_Click);

            // m_uc_data_array
            resources.ApplyResources(m_uc_data_array, "m_uc_data_array");
            m_uc_data_array.MaximumBytes = 255;
            m_uc_data_array.MinimumBytes = 0;
            m_uc_data_array.Name = "m_uc_data_array";
            m_uc_data_array.ValueAsArray = new byte[1];

            // m_uc_data_32
            resources.ApplyResources(m_uc_data_32, "m_uc_data_32");
            m_uc_data_32.AllowBinary = true;
            m_uc_data_32.AllowDecimal = true;
            m_uc_data_32.AllowHexadecimal = true;
            m_uc_data_32.DontCare = 0xffffffff;
            m_uc_data_32.DontCareEnabled = false;
            m_uc_data_32.Format = DataFormat.Hexadecimal;
            m_uc_data_32.Name = "m_uc_data_32";
            m_uc_data_32.Value = 0u;
            m_uc_data_32.ValueChanged += new EventHandler<UInt32InputControl.EventArgsValueInput>(m_uc_data_32_ValueChanged);

            // m_uc_data_64
            resources.ApplyResources(m_uc_data_64, "m_uc_data_64");
            m_uc_data_64.AllowBinary = true;
            m_uc_data_64.AllowDecimal = true;
            m_uc_data_64.AllowHexadecimal = true;
            m_uc_data_64.DontCare = 0xffffffffffffffff;
            m_uc_data_64.DontCareEnabled = false;
            m_uc_data_64.Format = DataFormat.Hexadecimal;
            m_uc_data_64.Name = "m_uc_data_64";
            m_uc_data_64.Value = 0ul;
            m_uc_data_64.ValueChanged += new EventHandler<UInt64InputControl.EventArgsValueInput>(m_uc_data_64_ValueChanged);

            // m_pnl_data_array
            resources.ApplyResources(m_pnl_data_array, "m_pnl_data_array");
            m_pnl_data_array.BackColor = Color.Transparent;
            m_pnl_data_array.BackgroundImage = Properties.Resources.master__background_color_gradient1;
            m_pnl_data_array.Controls.Add(m_lbl_data_array);
            m_pnl_data_array.Name = "m_pnl_data_array";

            // m_lbl_data_array
            resources.ApplyResources(m_lbl_data_array, "m_lbl_data_array");
            m_lbl_data_array.BackColor = Color.Transparent;
            m_lbl_data_array.Name = "m_lbl_data_array";

            // m_pnl_data_byte
            resources.ApplyResources(m_pnl_data_byte, "m_pnl_data_byte");
            m_pnl_data_byte.BackgroundImage = Properties.Resources.master__background_color_gradient1;
            m_pnl_data_byte.Controls.Add(m_lbl_data_byte);
            m_pnl_data_byte.Name = "m_pnl_data_byte";

            // m_lbl_data_byte
            resources.ApplyResources(m_lbl_data_byte, "m_lbl_data_byte");
            m_lbl_data_byte.BackColor = Color.Transparent;
            m_lbl_data_byte.Name = "m_lbl_data_byte";

            // m_pnl_data_word
            resources.ApplyResources(m_pnl_data_word, "m_pnl_data_word");
            m_pnl_data_word.BackgroundImage = Properties.Resources.master__background_color_gradient1;
            m_pnl_data_word.Controls.Add(m_lbl_data_word);
            m_pnl_data_word.Name = "m_pnl_data_word";

            // m_lbl_data_word
            resources.ApplyResources(m_lbl_data_word, "m_lbl_data_word");
            m_lbl_data_word.BackColor = Color.Transparent;
            m_lbl_data_word.Name = "m_lbl_data_word";

            // m_pnl_direction
            resources.ApplyResources(m_pnl_direction, "m_pnl_direction");
            m_pnl_direction.BackgroundImage = Properties.Resources.master__background_color_gradient1;
            m_pnl_direction.Controls.Add(m_lbl_direction);
            m_pnl_direction.Name = "m_pnl_direction";

            // m_lbl_direction
            resources.ApplyResources(m_lbl_direction, "m_lbl_direction");
            m_lbl_direction.BackColor = Color.Transparent;
            m_lbl_direction.Name = "m_lbl_direction";

            // m_pnl_pec
            resources.ApplyResources(m_pnl_pec, "m_pnl_pec");
            m_pnl_pec.BackgroundImage = Properties.Resources.master__background_color_gradient1;
            m_pnl_pec.Controls.Add(m_lbl_pec);
            m_pnl_pec.Name = "m_pnl_pec";

            // m_lbl_pec
            resources.ApplyResources(m_lbl_pec, "m_lbl_pec");
            m_lbl_pec.BackColor = Color.Transparent;
            m_lbl_pec.Name = "m_lbl_pec";

            // m_pnl_cmd_byte
            resources.ApplyResources(m_pnl_cmd_byte, "m_pnl_cmd_byte");
            m_pnl_cmd_byte.BackgroundImage = Properties.Resources.master__background_color_gradient1;
            m_pnl_cmd_byte.Controls.Add(m_lbl_command_byte);
            m_pnl_cmd_byte.Name = "m_pnl_cmd_byte";

            // m_lbl_command_byte
            resources.ApplyResources(m_lbl_command_byte, "m_lbl_command_byte");
            m_lbl_command_byte.BackColor = Color.Transparent;
            m_lbl_command_byte.Name = "m_lbl_command_byte";

            // m_pnl_address
            resources.ApplyResources(m_pnl_address, "m_pnl_address");
            m_pnl_address.BackColor = Color.Transparent;
            m_pnl_address.BackgroundImage = Properties.Resources.master__background_color_gradient1;
            m_pnl_address.Controls.Add(m_lbl_address);
            m_pnl_address.Name = "m_pnl_address";

            // m_lbl_address
            resources.ApplyResources(m_lbl_address, "m_lbl_address");
            m_lbl_address.BackColor = Color.Transparent;
            m_lbl_address.Name = "m_lbl_address";

            // m_pnl_data_32
            resources.ApplyResources(m_pnl_data_32, "m_pnl_data_32");
            m_pnl_data_32.BackgroundImage = Properties.Resources.master__background_color_gradient1;
            m_pnl_data_32.Controls.Add(m_lbl_data_32);
            m_pnl_data_32.Name = "m_pnl_data_32";

            // m_lbl_data_32
            resources.ApplyResources(m_lbl_data_32, "m_lbl_data_32");
            m_lbl_data_32.BackColor = Color.Transparent;
            m_lbl_data_32.Name = "m_lbl_data_32";

            // m_pnl_data_64
            resources.ApplyResources(m_pnl_data_64, "m_pnl_data_64");
            m_pnl_data_64.BackgroundImage = Properties.Resources.master__background_color_gradient1;
            m_pnl_data_64.Controls.Add(m_lbl_data_64);
            m_pnl_data_64.Name = "m_pnl_data_64";

            // m_lbl_data_64
            resources.ApplyResources(m_lbl_data_64, "m_lbl_data_64");
            m_lbl_data_64.BackColor = Color.Transparent;
            m_lbl_data_64.Name = "m_lbl_data_64";

            // MasterCommandFormSmb
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ControlLightLight;
            Controls.Add(m_tlp_main);
            Name = "MasterCommandFormSmb";
            m_tlp_main.ResumeLayout(false);
            m_tlp_main.PerformLayout();
            m_pnl_data_array.ResumeLayout(false);
            m_pnl_data_array.PerformLayout();
            m_pnl_data_byte.ResumeLayout(false);
            m_pnl_data_byte.PerformLayout();
            m_pnl_data_word.ResumeLayout(false);
            m_pnl_data_word.PerformLayout();
            m_pnl_direction.ResumeLayout(false);
            m_pnl_direction.PerformLayout();
            m_pnl_pec.ResumeLayout(false);
            m_pnl_pec.PerformLayout();
            m_pnl_cmd_byte.ResumeLayout(false);
            m_pnl_cmd_byte.PerformLayout();
            m_pnl_address.ResumeLayout(false);
            m_pnl_address.PerformLayout();
            m_pnl_data_32.ResumeLayout(false);
            m_pnl_data_32.PerformLayout();
            m_pnl_data_64.ResumeLayout(false);
            m_pnl_data_64.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

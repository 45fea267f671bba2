using System;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// This combination field allows input of specific i2c messages attributes. 
    /// It contains controls offering the following functions:
    /// <list type="table">
    /// <listheader>
    ///     <term>Input type</term>
    ///     <description>Supported i2c address types</description>
    /// </listheader>
    /// <item>
    ///     <term>ADD</term>
    ///     <description>Pure address</description>
    /// </item>
    /// <item>
    ///     <term>RX</term>
    ///     <description>I2c 10-Bit, I2c 7-Bit, SMBus</description>
    /// </item>
    /// <item>
    ///     <term>TX</term>
    ///     <description>I2c 10-Bit, I2c 7-Bit, SMBus</description>
    /// </item>
    /// </list>
    /// </summary>
    public partial class I2cInputMask : UserControl
    {
        #region private members:

        private int m_index;
        private I2cInputType m_input_type;
        private MasterDataCommandSubmessage m_submessage;
        private const string CBX_ITEM_ASCII = "ASCII HEX";
        private const string CBX_ITEM_INTEL = "INTEL HEX";
        private const string CBX_ITEM_BINARY = "BINARY";
        private const string CBX_ITEM_NONE = "NONE";

        /// <summary>
        /// This is true while SetupSubmessage copies a submessage into the controls. Handlers check
        /// it so that filling the controls neither writes back into the submessage nor raises
        /// ConfigurationChanged.
        /// </summary>
        private bool m_updating;
        #endregion

        #region ctor
        /// <summary>
        /// This combination field allows input of specific i2c messages attributes.
        /// </summary>
        public I2cInputMask()
        {
            InitializeComponent();
            InitializeGuiElements();

            m_uc_i2c_address.Focus();
            // Setting InputType runs InitSubmessage and SetupGuiElements. ADD leaves m_submessage
            // null and hides all inputs.
            this.InputType = I2cInputType.ADD;
            // UInt32.MaxValue matches the spin box Maximum set in InitializeGuiElements, so
            // nothing is clamped until a caller lowers RxMaxBytes.
            this.RxMaxBytes = UInt32.MaxValue;
            this.m_submessage = null;

            m_updating = false;
        
        }
        #endregion

        #region event SubmessageAdded
        /// <summary>
        /// This event will trigger if one of the submessage addition
        /// buttons in the expanded message headline is clicked
        /// </summary>
        public event EventHandler<SubmsgArgs> SubmessageAdded;
        #endregion
        #region event SubmessageDeleted
        /// <summary>
        /// This event will trigger if the delete submessage button in the expanded message
        /// headline is clicked.
        /// </summary>
        public event EventHandler SubmessageDeleted;
        #endregion
        #region event ConfigurationChanged
        /// <summary>
        /// This event will trigger if any of the child controls of this I2cInputMask
        /// alters its configuration.
        /// </summary>
        public event EventHandler ConfigurationChanged;
        #endregion

        #region event handlers:

        #region private void m_cbx_file_type_SelectedIndexChanged(object sender, EventArgs e)
        /// <summary>
        /// If the combobox with the file types changes, file name controls are
        /// activated or made inactive depending whether a file type or none was selected.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cbx_file_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Visibility is updated even while m_updating, so a file type loaded by
            // SetupSubmessage still shows or hides the file selector. Only the write-back is
            // skipped.
            if ((string)this.m_cbx_file_type.SelectedItem != CBX_ITEM_NONE)
            {
                m_uc_file_select.Visible = true;
                m_pnl_file_select.Visible = true;
            }
            else
            {
                m_uc_file_select.Visible = false;
                m_pnl_file_select.Visible = false;
            }

            if (m_updating)
            {
                return;
            }

            UpdateSubmessage();
            OnConfigurationChanged();
        }
        #endregion
        #region private void m_nud_req_bytes_ValueChanged(object sender, EventArgs e)
        /// <summary>
        /// If the number control of requested bytes changes, the submessage must change its configuration
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_nud_req_bytes_ValueChanged(object sender, EventArgs e)
        {
            // This handler is also wired to Leave and Validated, so it runs on focus loss as well
            // as on ValueChanged.
            if (m_updating)
            {
                return;
            }

            // The spin box Maximum is UInt32.MaxValue, so the decimal always fits into UInt32.
            UInt32 req_bytes = (UInt32)m_nud_req_bytes.Value;

            // Assigning Value raises ValueChanged again, and this handler re-enters with the
            // clamped value. For example, with RxMaxBytes 16 an entry of 20 becomes 16, and 16 is
            // stored.
            if (req_bytes > RxMaxBytes)
            {
                m_nud_req_bytes.Value = RxMaxBytes;
            }
            else if (req_bytes < 1)
            {
                m_nud_req_bytes.Value = 1;
            }

            // UpdateSubmessage raises ConfigurationChanged itself, so there is no separate call
            // here.
            UpdateSubmessage();
        }
        #endregion
        #region private void m_submessage_ConfigurationChanged(object sender, EventArgs e)
        /// <summary>
        /// I2cMasterSubmessage submitted a ConfigurationChanged event, we must update.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_submessage_ConfigurationChanged(object sender, EventArgs e)
        {
            UpdateSubmessage();
        }
        #endregion
        #region private void m_uc_data_input_Changed(object sender, EventArgs e)
        /// <summary>
        /// If the data input changes, the submessage must change its configuration.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_uc_data_input_Changed(object sender, EventArgs e)
        {
            // This is wired to the hex input's Leave event, so the data are taken over on focus
            // loss as well as on ValueChanged.
            if (m_updating)
            {
                return;
            }

            UpdateSubmessage();
         }
        #endregion
        #region private void m_uc_data_input_ValueChanged(object sender, HexInputControl.EventArgsHexListInput e)
        /// <summary>
        /// If the hex input control validates data which can be accepted, it will trigger a special event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_uc_data_input_ValueChanged(object sender, HexInputControl.EventArgsHexListInput e)
        {
            if (m_updating)
            {
                return;
            }

            UpdateSubmessage();
        }
        #endregion
        #region private void m_uc_file_select_FileSelectionChanged(object sender, EventArgs e)
        /// <summary>
        /// If the file select mask changes its path selection, pass that information to the submessage.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_uc_file_select_FileSelectionChanged(object sender, EventArgs e)
        {
            if (m_updating)
            {
                return;
            }

            // In ADD mode there is no submessage, and a file selection then changes nothing and
            // raises nothing.
            if (null != m_submessage)
            {
                UpdateSubmessage();
                OnConfigurationChanged();
            }
        }
        #endregion
        #region private void m_uc_i2c_address_AddressInputChanged(object sender, AddressInputControl.EventArgsAddressInput e)
        /// <summary>
        /// If the submessage has a new value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_uc_i2c_address_AddressInputChanged(object sender, AddressInputControl.EventArgsAddressInput e)
        {
            if (m_updating)
            {
                return;
            }

            // Only the address is written, not the other fields read from the controls by
            // UpdateSubmessage.
            if (null != m_submessage)
            {
                m_submessage.Address = e.m_i2c_adr;
                OnConfigurationChanged();
            }
        }
        #endregion
        #region private void m_uc_i2c_submsg_header_SubmessageDelete(object sender, EventArgs e)
        /// <summary>
        /// Event handler for an event originating from the submessage header when the
        /// message delete button was clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_uc_i2c_submsg_header_SubmessageDelete(object sender, EventArgs e)
        {
            if (SubmessageDeleted != null)
            {
                SubmessageDeleted(this, EventArgs.Empty);
            }
        }
        #endregion
        #region private void m_uc_i2c_submsg_header_SubmessageRxAdded(object sender, EventArgs e)
        /// <summary>
        /// Event handler for an event originating from the submessage header when the
        /// Rx Submessage add button was clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_uc_i2c_submsg_header_SubmessageRxAdded(object sender, EventArgs e)
        {
            // SubmsgArgs starts as ADD, and both branches below set it explicitly.
            SubmsgArgs args = new SubmsgArgs();

            // In ADD mode this mask itself becomes the RX submessage and the event carries ADD. In
            // any other mode the event carries RX.
            if (I2cInputType.ADD == this.InputType)
            {
                // This replaces the null submessage with a new default RX submessage.
                this.InputType = I2cInputType.RX;
                args.InputType = I2cInputType.ADD;
            }
            else
            {
                args.InputType = I2cInputType.RX;
            }

            if (SubmessageAdded != null)
            {
                SubmessageAdded(this, args);
            }
        }
        #endregion
        #region private void m_uc_i2c_submsg_header_SubmessageTxAdded(object sender, EventArgs e)
        /// <summary>
        /// Event handler for an event originating from the submessage header when the
        /// Tx message add button was clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_uc_i2c_submsg_header_SubmessageTxAdded(object sender, EventArgs e)
        {
            SubmsgArgs args = new SubmsgArgs();

            // In ADD mode this mask itself becomes the TX submessage and the event carries ADD. In
            // any other mode the event carries TX.
            if (I2cInputType.ADD == this.InputType)
            {
                this.InputType = I2cInputType.TX;
                args.InputType = I2cInputType.ADD;
            }
            else
            {
                args.InputType = I2cInputType.TX;
            }

            if (SubmessageAdded != null)
            {
                SubmessageAdded(this, args);
            }
        }
        #endregion
        #endregion

        #region private void InitializeGuiElements()
        /// <summary>
        /// Populating comboboxes, other ctor stuff after the designer called ctor.
        /// </summary>
        private void InitializeGuiElements()
        {
            // This runs before the file type items exist. In ADD mode every TX control is hidden,
            // so the empty selection is never consulted.
            SetupGuiElements(I2cInputType.ADD);

            this.m_cbx_file_type.Items.Add(CBX_ITEM_NONE);
            this.m_cbx_file_type.Items.Add(CBX_ITEM_ASCII);
            this.m_cbx_file_type.Items.Add(CBX_ITEM_INTEL);
            this.m_cbx_file_type.Items.Add(CBX_ITEM_BINARY);

            // Selecting NONE raises SelectedIndexChanged, which hides the file selector.
            // m_submessage is still null then, so nothing is written back.
            this.m_cbx_file_type.SelectedItem = CBX_ITEM_NONE;


            // This lifts the spin box limit to UInt32.MaxValue (4294967295), which decimal holds
            // exactly, so RxMaxBytes is the only real upper bound.
            this.m_nud_req_bytes.Maximum = UInt32.MaxValue;
            this.m_nud_req_bytes.Minimum = 1;

            // RxMaxBytes is still 0 at this point in the constructor. The designer already set
            // Value to 1, so this assignment raises no ValueChanged and the clamp does not run
            // against 0.
            this.m_nud_req_bytes.Value = 1;
        }
        #endregion
        #region private void OnConfigurationChanged()
        /// <summary>
        /// Notify subscribers about a changed configuration.
        /// </summary>
        private void OnConfigurationChanged()
        {
            // Send an event if we have subscribers.
            if (ConfigurationChanged != null)
            {
                ConfigurationChanged(this, EventArgs.Empty);
            }
        }
        #endregion
        #region private void SetupGuiElements(I2cInputType input_type)
        /// <summary>
        /// Setup GUI elements depending on the set input type.
        /// </summary>
        /// <param name="input_type"></param>
        private void SetupGuiElements(I2cInputType input_type)
        {
            // The header is told the mode first so that its buttons match the visible inputs.
            this.m_uc_i2c_submsg_header.HeaderState = input_type;

            switch (input_type)
            {
                // ADD is a pure address entry, so even the address input is hidden.
                case I2cInputType.ADD:
                    SetupI2cAddrGuiElements(false);
                    SetupRxGuiElements(false);
                    SetupTxGuiElements(false);
                    break;

                case I2cInputType.RX:
                    SetupI2cAddrGuiElements(true);
                    SetupTxGuiElements(false);
                    SetupRxGuiElements(true);
                    break;

                case I2cInputType.TX:
                    SetupI2cAddrGuiElements(true);
                    SetupRxGuiElements(false);
                    SetupTxGuiElements(true);
                    break;

                default:
                    break;
            }
        }
        #endregion
        #region private void SetupI2cAddrGuiElements(bool visible)
        /// <summary>
        /// Setup elements depending on whether an address input should be visible or not.
        /// </summary>
        /// <param name="visible"></param>
        private void SetupI2cAddrGuiElements(bool visible)
        {
            this.m_uc_i2c_address.Visible = visible;
            this.m_pnl_i2c_address.Visible = visible;
        }
        #endregion
        #region private void SetupRxGuiElements(bool visible)
        /// <summary>
        /// Setup elements depending on whether a receive input specifier should be visible or not.
        /// </summary>
        /// <param name="visible"></param>
        private void SetupRxGuiElements(bool visible)
        {
            this.m_nud_req_bytes.Visible = visible;
            this.m_pnl_req_bytes.Visible = visible;
        }
        #endregion

        #region private void InitSubmessage(I2cInputType input_type)
        /// <summary>
        /// Initialize the submessage with a default address and direction.
        /// </summary>
        /// <param name="input_type"></param>
        private void InitSubmessage(I2cInputType input_type)
        {
            // While SetupSubmessage sets InputType, the cloned submessage must not be replaced by
            // a default one.
            if (m_updating)
            {
                return;
            }

            if (I2cInputType.RX == input_type)
            {
                // Both directions start at the same default address 0x50. The first argument
                // selects receive (true) or transmit (false).
                m_submessage = new MasterDataCommandSubmessage(true, new I2cAddress(0x50, false));
            }
            else if (I2cInputType.TX == input_type)
            {
                m_submessage = new MasterDataCommandSubmessage(false, new I2cAddress(0x50, false));
            }
            else
            {
                // ADD carries no submessage. Every writer checks m_submessage for null.
                m_submessage = null;
            }
        }
        #endregion
        #region private void SetupSubmessage(MasterDataCommandSubmessage submessage)
        /// <summary>
        /// Set the Gui elements from a supplied submessage and save the reference.
        /// </summary>
        /// <param name="submessage"></param>
        private void SetupSubmessage(MasterDataCommandSubmessage submessage)
        {
            // A null submessage leaves the controls as they are. The Submessage setter has already
            // stored the null.
            if (null == submessage)
            {
                return;
            }

            m_updating = true;

            // The mask edits a clone, and the caller's object stays unchanged until Submessage is
            // read back.
            m_submessage = (MasterDataCommandSubmessage)submessage.Clone();

            m_uc_i2c_address.Address = m_submessage.Address;

            // A submessage that is neither RX nor TX keeps the current InputType and its controls.
            if (m_submessage.IsRxMessage)
            {
                // Here InitSubmessage returns early because m_updating is set, so the clone
                // survives the InputType change.
                this.InputType = I2cInputType.RX;
            }
            else if (m_submessage.IsTxMessage)
            {
                this.InputType = I2cInputType.TX;
            }

            switch (this.InputType)
            {
                case I2cInputType.RX:
                    // NumOfBytes is clamped to the range 1 to RxMaxBytes before it reaches the
                    // spin box. For example, with RxMaxBytes 8, a count of 12 becomes 8 and 0
                    // becomes 1.
                    if (m_submessage.NumOfBytes > this.RxMaxBytes)
                    {
                        m_submessage.NumOfBytes = this.RxMaxBytes;
                    }

                    if (m_submessage.NumOfBytes < 1)
                    {
                        m_submessage.NumOfBytes = 1;

                    }
                    m_nud_req_bytes.Value = m_submessage.NumOfBytes;

                    break;

                case I2cInputType.TX:

                    m_uc_data_input.ValueAsArray = m_submessage.Data.ToArray();

                    m_uc_file_select.FilePath = m_submessage.FileName;

                    // The flags are tested in the order ASCII, binary, Intel, so the first one set
                    // wins. With none set, NONE is selected and the file selector is hidden.
                    if (m_submessage.IsAsciiHexFile)
                    {
                        m_cbx_file_type.SelectedItem = CBX_ITEM_ASCII;
                    }
                    else if (m_submessage.IsBinaryFile)
                    {
                        m_cbx_file_type.SelectedItem = CBX_ITEM_BINARY;
                    }
                    else if (m_submessage.IsIntelHexFile)
                    {
                        m_cbx_file_type.SelectedItem = CBX_ITEM_INTEL;
                    }
                    else
                    {
                        m_cbx_file_type.SelectedItem = CBX_ITEM_NONE;
                    }

                    break;
            }

            // From here on, control changes write through to the submessage again.
            m_updating = false;
        }
        #endregion
        #region private void SetupTxGuiElements(bool visible)
        /// <summary>
        /// Depending on whether a transmit input specifier should be visible or not,
        /// this will happen to all the tx specifiers and some of them with more
        /// than a simple visibility toggle
        /// </summary>
        /// <param name="visible"></param>
        private void SetupTxGuiElements(bool visible)
        {
            this.m_pnl_data_input.Visible = visible;
            this.m_uc_data_input.Visible = visible;

            this.m_cbx_file_type.Visible = visible;
            this.m_pnl_file_type.Visible = visible;

            // Showing the TX controls reveals the file selector only when a file type other than
            // NONE is chosen. Hiding always hides it.
            if (visible==true)
            {
                if ((string)this.m_cbx_file_type.SelectedItem != CBX_ITEM_NONE)
                {
                    m_uc_file_select.Visible = visible;
                    m_pnl_file_select.Visible = visible;
                }                
            }
            else
            {
                m_uc_file_select.Visible = visible;
                m_pnl_file_select.Visible = visible;
            }          
        }
        #endregion
        #region private void UpdateSubmessage()
        /// <summary>
        /// Update internal submessage to new values.
        /// </summary>
        private void UpdateSubmessage()
        {
            if (null == m_submessage)
            {
                return;
            }

            // This is null when nothing is selected, and then all three file flags become false.
            string file_type = (string)this.m_cbx_file_type.SelectedItem;
            // The combo box items are exclusive, so at most one of the three flags ends up true.
            m_submessage.IsBinaryFile = (CBX_ITEM_BINARY == file_type) ? true : false;
            m_submessage.IsIntelHexFile = (CBX_ITEM_INTEL == file_type) ? true : false;
            m_submessage.IsAsciiHexFile = (CBX_ITEM_ASCII == file_type) ? true : false;

            // All fields are written whatever the direction. An RX submessage also gets the data
            // and file fields, and a TX submessage gets the spin box count.
            m_submessage.FileName = m_uc_file_select.FilePath;
            m_submessage.Data = m_uc_data_input.ValueAsContainer;

            m_submessage.NumOfBytes = (UInt32)m_nud_req_bytes.Value;

            // Fix a bug which causes the N-Bytes spinbox to reset and 
            // display the number of input bytes
            m_submessage.NumOfBytes = (UInt32)m_nud_req_bytes.Value;

            // Every completed update raises ConfigurationChanged once from here.
            OnConfigurationChanged();
        }
        #endregion
        #region public I2cInputType InputType
        /// <summary>
        /// Gets or sets the currently active file type. 
        ///     ADD, RX, TX cause different controls to be visible
        /// </summary>
        public I2cInputType InputType
        {
            get { return m_input_type; }
            set
            {
                m_input_type = value;
                // Outside SetupSubmessage this discards the current submessage and starts a
                // default one for the new mode.
                InitSubmessage(m_input_type);
                SetupGuiElements(m_input_type);
            }
        }
        #endregion
        #region public DorlenexMap DORLENEXMap
        /// <summary>
        /// Assigns the I2cAddressInput an DORLENEX map, which may be used for input validity checks
        /// </summary>
        public DorlenexMap DORLENEXMap
        {
            set { m_uc_i2c_address.DORLENEXMap = value; }
        }
        #endregion
        
        #region public UInt32 RxMaxBytes { private get; set; }
        /// <summary>
        /// Sets the maximum allowed value for requested bytes.
        /// </summary>
        public UInt32 RxMaxBytes
        {
            // The value is only read on later spin box changes and in SetupSubmessage. Setting it
            // does not re-clamp the value already shown.
            private get;
            set;
        }
        #endregion

        #region public MasterDataCommandSubmessage Submessage { get; set; }
        /// <summary>
        /// Gets or sets the MasterDataCommandSubmessage object this I2cInputMask is
        /// the controid for.
        /// </summary>
        /// <seealso cref="MasterDataCommandSubmessage"/>
        public MasterDataCommandSubmessage Submessage
        {
            set
            {
                // m_submessage briefly holds the caller's object, and SetupSubmessage then
                // replaces it with a clone.
                m_submessage = value;
                SetupSubmessage(m_submessage);
            }

            // This returns the clone, which carries the edits, not the object given to the setter.
            get { return m_submessage; }
        }
        #endregion

        #region public int SubmessageIndex
        /// <summary>
        /// The index of the current submessage. The header indicates
        /// this number.
        /// </summary>
        public int SubmessageIndex
        {
            set {
                m_index = value;

                this.m_uc_i2c_submsg_header.SubmessageIndex = value;
            }

            get {
                return m_index;
            }
        }
        #endregion

        #region public int TextboxWidth { get; set; }
        /// <summary>
        /// Gets or sets the width all child controls should take on
        /// </summary>
        public int TextboxWidth
        {
            get
            {
                // This is the width of the widest label inside any Panel placed directly in
                // m_tlp_main, or 0 if there is none.
                int rc = 0;
                foreach (Control ctl in m_tlp_main.Controls)
                {
                    if (ctl is Panel)
                    {
                        foreach (Control child_ctl in ctl.Controls)
                        {
                            if ((child_ctl is Label) && (rc < ((Label)child_ctl).Width))
                            {
                                rc = ((Label)child_ctl).Width;
                            }
                        }
                    }
                }
                return rc;
            }
            set
            {
                foreach (Control ctl in m_tlp_main.Controls)
                {
                    if (ctl is Panel)
                    {
                        foreach (Control child_ctl in ctl.Controls)
                        {
                            // AutoSize is turned off so the set width is kept when the label text
                            // changes.
                            if (child_ctl is Label)
                            {
                                ((Label)child_ctl).AutoSize = false;
                                ((Label)child_ctl).Width = value;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region public class SubmsgArgs : EventArgs
        /// <summary>
        /// Arguments, which define the type of message which should be added in a
        /// structure. 
        /// This allows to differentiate between the message type of the m_uc_i2c_submsg_header
        /// if the input type is ADD
        /// </summary>
        public class SubmsgArgs : EventArgs
        {
            public SubmsgArgs ()
	        {
                // ADD is the default.
                InputType = I2cInputType.ADD;
	        }

            /// <summary>
            /// I2C Input type, define how to interpret the message
            /// </summary>
            public I2cInputType InputType { get; set; }
        }
        #endregion
    }
}

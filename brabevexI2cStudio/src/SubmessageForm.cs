/*
 * Edits one I2C master submessage inside a WinForms row. SubmessageForm binds a
 * MasterDataCommandSubmessage to the controls exposed by SubmessageFormControls and writes each
 * user edit straight into the bound object. After each edit it re-evaluates input errors and
 * raises RowContentChanged. SetSubmessage is the switching point: it flushes the current field
 * values into the old submessage, then loads the new one into the fields while m_submessage is
 * null so that the change handlers ignore those programmatic updates, and only then rebinds.
 * SubmessageElement hosts one SubmessageForm inside a ListerElement and repositions it from the
 * element's virtual coordinates. MasterGenericCommandForm is a base control whose Command setter
 * silences DataChanged while a derived form loads a command.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    public class SubmessageForm : UserControl
    {
        private IContainer components;

        //  Constructor
        //
        public SubmessageForm()
            : base()
        {
            InitializeComponent();
            // InitializePanel must run after InitializeComponent, because every m_field_* property
            // reads through submessageFormControls1, which is created there.
            InitializePanel();
        }

        //  Cleanup
        //
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds groupBox1, then panel1, then submessageFormControls1, each docked Fill inside the
        /// one before it, so the editing controls always fill the row.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.submessageFormControls1 = new SubmessageFormControls();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(544, 184);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.submessageFormControls1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(538, 165);
            this.panel1.TabIndex = 0;
            // 
            // submessageFormControls1
            // 
            this.submessageFormControls1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.submessageFormControls1.Location = new System.Drawing.Point(0, 0);
            this.submessageFormControls1.Name = "submessageFormControls1";
            this.submessageFormControls1.Size = new System.Drawing.Size(538, 165);
            this.submessageFormControls1.TabIndex = 0;
            // 
            // SubmessageForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Click += new System.EventHandler(this.Submessage_Click);
            this.Controls.Add(this.groupBox1);
            this.Name = "SubmessageForm";
            this.Size = new System.Drawing.Size(544, 184);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// A null value means unbound. Every change handler returns early on null, and
        /// SetSubmessage relies on this to load fields without writing back into a submessage.
        /// </summary>
        private MasterDataCommandSubmessage m_submessage;
        private SubmessageFormControls submessageFormControls1;
        private const string m_dir_tx = "TX";
        private const string m_dir_tx_bin = "TX (Binary)";
        private const string m_dir_tx_asc = "TX (Ascii Hex)";
        private const string m_dir_tx_int = "TX (Intel Hex)";
        private const string m_dir_rx = "RX";
        /// <summary>
        /// Zero-based; it is shown to the user as a one-based number in the group box caption.
        /// </summary>
        private int m_submessage_index;	//	Record this number for remembering Block and Submessage associations

        /// <summary>
        /// These accessors forward to controls owned by submessageFormControls1, so this class
        /// holds no controls of its own for direction, count, address, data or file name.
        /// </summary>
        private System.Windows.Forms.ComboBox m_field_direction
        {
            get { return submessageFormControls1.DirectionComboBox; }
        }

        private System.Windows.Forms.NumericUpDown m_field_byte_count
        {
            get { return submessageFormControls1.ByteCountNumericControl; }
        }

        private I2cAddressInputControl m_field_address
        {
            get { return submessageFormControls1.AddressControl; }
        }

        private System.Windows.Forms.TextBox m_field_data
        {
            get { return submessageFormControls1.TransmitDataTextbox; }
        }

        private System.Windows.Forms.TextBox m_file_name_field
        {
            get { return submessageFormControls1.FileDialogTextBox; }
        }

        private System.Windows.Forms.Button m_file_dialog_button
        {
            get { return submessageFormControls1.OpenFileDialogButton; }
        }

        /// <summary>
        /// The TextBox inside the NumericUpDown, found in InitializePanel. ByteCountError parses
        /// its raw text rather than the control's Value.
        /// </summary>
        private System.Windows.Forms.TextBox m_numeric_textbox;   

        //	Keep track of the height between form views
        private int m_tx_height = 100;
        /// <summary>
        /// The row Height is switched between these two values when the view changes between RX and
        /// the TX variants.
        /// </summary>
        private int m_rx_height = 40;

        //	SECTION 4:  Public Interface
        public delegate void RowContentChangedEvent (SubmessageForm sender);
        /// <summary>
        /// Raised only while a submessage is bound, after the address field's enabled state has
        /// been refreshed.
        /// </summary>
        public event RowContentChangedEvent RowContentChanged;

        //	Function ENABLE INPUT CONTROLS
        //		Disables input controls not compatible with current state.
        private void EnableInputControls ()
        {
            // Reading either property writes field contents into the bound submessage (NumBytes or
            // Data) before its ErrorMessage is checked. Any non-empty message locks the address
            // field until the input is valid again.
            if (ByteCountError.Length > 0 || TransmitDataError.Length > 0)
            {
                m_field_address.Enabled = false;
                return;
            }
            

            m_field_address.Enabled = true;
        }

        //	Function ON ROW CONTENT CHANGED
        //		It is invoked whenever a change to the input form occurs and is
        //      responsible for refreshing the enabled state of the input fields
        //      and notifying listeners of the change.
        private void OnRowContentChanged ()
        {
            // Edits made while unbound, including those caused by SetSubmessage's own field
            // loading, are neither validated nor reported.
            if (m_submessage == null)
                return;
			
            EnableInputControls ();
			
            //	Update the display
            if (RowContentChanged != null)
                RowContentChanged (this);
        }

        //	Function INITIALIZE PANEL
        //		Note that this function is invoked by the constructor, and so none
        //		of the field items are initialized yet.  This is intentional - the
        //		fields will have their update functions invoked at the point a
        //		message is bound to the panel with a new message.
        private void InitializePanel ()
        {
            //	Direction (Tx or Rx)
            m_field_direction.Items.Clear ();
            // The combo box holds exactly these five strings. Because DropDownList stops free text
            // from being typed, the string comparisons against these constants in SetSubmessage
            // and the direction handler cover every possible selection.
            m_field_direction.Items.Add (m_dir_rx);
            m_field_direction.Items.Add (m_dir_tx);
            m_field_direction.Items.Add (m_dir_tx_bin);
            m_field_direction.Items.Add (m_dir_tx_asc);
            m_field_direction.Items.Add (m_dir_tx_int);
            m_field_direction.DropDownStyle = ComboBoxStyle.DropDownList;
            // Subscribed before any submessage is bound, so this handler fires during
            // SetSubmessage too and must rely on the null check.
            m_field_direction.SelectedValueChanged += new EventHandler (m_field_direction_SelectedValueChanged);
			
            //	Address field
            m_field_address.SetI2cAddress (new I2cAddress());
            // Both events are routed to the same update logic, so edits are applied while the
            // address is still being typed as well as when it is entered.
            m_field_address.I2cAddressEntered += new I2cAddressInputEventHandler (m_field_address_I2cAddressEntered);
            m_field_address.I2cAddressInputChanged += new I2cAddressInputEventHandler (m_field_address_I2cAddressInputChanged);
			
            //	Data Field
            m_field_data.Multiline = true;
            m_field_data.ScrollBars = ScrollBars.Vertical;
            m_field_data.TextChanged += new EventHandler (m_field_data_TextChanged);
			
            //	Byte Count
            m_field_byte_count.Maximum = Decimal.MaxValue;
            m_field_byte_count.Minimum = 0;
            m_field_byte_count.ValueChanged += new EventHandler (m_field_byte_count_ValueChanged);

            //	It's unbelievable to me that the Numeric Up/Down class apparently has no mechanism 
            //		for being notified if the user has keyed in text.  The events prove useless.
            //		We need to perform black magic to find an encapsulated TextBox item and subscribe
            //		to TextChanged for it.
            for (int i = 0; i < m_field_byte_count.Controls.Count; i ++)
            {
                if (m_field_byte_count.Controls[i] is TextBox)
                {
                    m_numeric_textbox = (TextBox) m_field_byte_count.Controls[i];
                    m_numeric_textbox.TextChanged += new EventHandler (SubmessageForm_TextChanged);
                }
            }

            //	File Dialog button
            m_file_dialog_button.Dock = DockStyle.Right;
            m_file_dialog_button.Text = "Select...";
            m_file_dialog_button.Click += new EventHandler (m_file_dialog_button_Click);

            //	File Name Field
            m_file_name_field.Dock = DockStyle.Fill;
            m_file_name_field.TextChanged += new EventHandler (m_file_name_field_TextChanged);
            // Starts in the compact RX layout; SetSubmessage sets the real view once a message is
            // bound.
            submessageFormControls1.ShowRxView();
        }









        //	Function SET SUBMESSAGE
        //		Attach to a new Submessage.
        public void SetSubmessage (MasterDataCommandSubmessage message, int message_index)
        {            
            //	This first snippet handles the last minute translation of data we haven't saved before exiting
            //	a row in the submessage editor.
            if (m_submessage != null) 
            {
                //	Update Direction
                if ((string) m_field_direction.SelectedItem == m_dir_rx)
                {
                    // The selected direction string maps to one type plus three mutually exclusive
                    // file flags. Plain TX clears all three flags, and each file variant sets
                    // exactly one.
                    m_submessage.SetTypeRx();
                }
                else if ((string) m_field_direction.SelectedItem == m_dir_tx)
                {
                    m_submessage.SetTypeTx();
                    m_submessage.IsBinaryFile = false;
                    m_submessage.IsAscHexFile = false;
                    m_submessage.IsIntelHexFile = false;                    
                }
                else if ((string)m_field_direction.SelectedItem == m_dir_tx_bin)
                {
                    m_submessage.SetTypeTx();
                    m_submessage.IsBinaryFile = true;
                    m_submessage.IsAscHexFile = false;
                    m_submessage.IsIntelHexFile = false;                     
                }
                else if ((string)m_field_direction.SelectedItem == m_dir_tx_asc)
                {
                    m_submessage.SetTypeTx();
                    m_submessage.IsBinaryFile = false;
                    m_submessage.IsAscHexFile = true;
                    m_submessage.IsIntelHexFile = false;                     
                }
                else if ((string)m_field_direction.SelectedItem == m_dir_tx_int)
                {
                    m_submessage.SetTypeTx();
                    m_submessage.IsBinaryFile = false;
                    m_submessage.IsAscHexFile = false;
                    m_submessage.IsIntelHexFile = true;                     
                }

                //	Update the number of bytes
                try
                {
                    // A byte count too large for uint makes the cast throw. For example,
                    // 5000000000 exceeds 4294967295, so NumBytes is stored as uint.MaxValue
                    // instead.
                    m_submessage.NumBytes = (uint) m_field_byte_count.Value;
                }
                catch
                {
                    m_submessage.NumBytes = uint.MaxValue;
                }

                //	Update the submessage
                m_submessage.Address = (I2cAddress) m_field_address.GetI2cAddress().Clone();
                m_submessage.Data = m_field_data.Text;
                m_submessage.FileName = m_file_name_field.Text;
            }

            //	Now assume the new message and update the UI
            if (message == null)
            {
                // Unbinding flushes the old submessage but leaves the fields showing its values.
                m_submessage = null;
            }
            else
            {
                // Setting the fields below raises their change events. With m_submessage null
                // those handlers return at once, so the new message is not rewritten from
                // half-loaded fields.
                m_submessage = null; // turn off update constraints
				
                //	Set the UI
                m_field_address.SetI2cAddress ((I2cAddress) message.Address.Clone());
                // NumBytes is a uint and always falls within the control's 0 to Decimal.MaxValue
                // range, so this assignment is never clamped.
                m_field_byte_count.Value = message.NumBytes;
                m_field_data.Text = message.Data;
                m_file_name_field.Text = message.FileName;

                // Checked in order: receive, then binary, ASCII hex and Intel hex files, then
                // plain TX. Only the file variants enable the file picker and file name box.
                if (message.IsReceiveMessage)
                {
                    m_field_direction.SelectedItem = m_dir_rx;
                    submessageFormControls1.ShowRxView();
                    Height = m_rx_height;
                }
                else if (message.IsBinaryFile)
                {
                    m_field_direction.SelectedItem = m_dir_tx_bin;
                    submessageFormControls1.ShowTxView();
                    submessageFormControls1.OpenFileDialogButton.Enabled = true;
                    submessageFormControls1.FileDialogTextBox.Enabled = true;
                    Height = m_tx_height;
                }
                else if (message.IsAscHexFile)
                {
                    m_field_direction.SelectedItem = m_dir_tx_asc;
                    submessageFormControls1.ShowTxView();
                    submessageFormControls1.OpenFileDialogButton.Enabled = true;
                    submessageFormControls1.FileDialogTextBox.Enabled = true;
                    Height = m_tx_height;
                }
                else if (message.IsIntelHexFile)
                {
                    m_field_direction.SelectedItem = m_dir_tx_int;
                    submessageFormControls1.ShowTxView();
                    submessageFormControls1.OpenFileDialogButton.Enabled = true;
                    submessageFormControls1.FileDialogTextBox.Enabled = true;
                    Height = m_tx_height;
                }
                else
                {
                    m_field_direction.SelectedItem = m_dir_tx;
                    submessageFormControls1.ShowTxView();
                    submessageFormControls1.OpenFileDialogButton.Enabled = false;
                    submessageFormControls1.FileDialogTextBox.Enabled = false;
                    Height = m_tx_height;
                }

                //	Reset control attributes due to a new message being bound
                m_submessage = message;
                EnableInputControls ();
            }

            // Updated even when message is null. An index of 0 shows "Submessage 1".
            m_submessage_index = message_index;
            groupBox1.Text = "Submessage " + (m_submessage_index + 1);
        }

        // SECTION 3:  PUBLIC INTERFACE
        //
        public MasterDataCommandSubmessage Submessage
        {
            // The submessage currently bound, or null.
            get {return m_submessage;}
        }

        public int Index
        {
            get { return m_submessage_index; }
        }


        //	SECTION 4:  Submessage content change handlers
        //



        //	Handle content changes
        //
        private void m_field_direction_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // Runs on every selection change, including the ones SetSubmessage makes while
            // m_submessage is null, which return here without effect.
            try
            {
                if (m_submessage == null)
                    return;

                //	Update Direction
                if ((string) m_field_direction.SelectedItem == m_dir_rx)
                {
                    // RX clears all file flags and shrinks the row to m_rx_height. m_tx_height is
                    // only captured from the current Height when it has been zeroed, so the TX
                    // height survives the switch back.
                    m_submessage.IsBinaryFile = false;
                    m_submessage.IsAscHexFile = false;
                    m_submessage.IsIntelHexFile = false; 
                    m_submessage.SetTypeRx();                    
                    submessageFormControls1.ShowRxView();
                    if (m_tx_height == 0)
                        m_tx_height = Height;
                    Height = m_rx_height;
                    OnRowContentChanged ();					
                }
                else if ((string) m_field_direction.SelectedItem == m_dir_tx_asc)
                {
                    // Each TX file variant sets its own flag, enables the file controls and
                    // restores the TX height before notifying listeners.
                    m_submessage.IsBinaryFile = false;
                    m_submessage.IsAscHexFile = true;
                    m_submessage.IsIntelHexFile = false;
                    m_submessage.SetTypeTx();
                    if (m_tx_height == 0)
                        m_tx_height = Height;
                    submessageFormControls1.ShowTxView();
                    submessageFormControls1.OpenFileDialogButton.Enabled = true;
                    submessageFormControls1.FileDialogTextBox.Enabled = true;
                    Height = m_tx_height;
                    OnRowContentChanged ();
                }
                else if ((string)m_field_direction.SelectedItem == m_dir_tx_bin)
                {
                    m_submessage.IsBinaryFile = true;
                    m_submessage.IsAscHexFile = false;
                    m_submessage.IsIntelHexFile = false; 
                    m_submessage.SetTypeTx();
                    if (m_tx_height == 0)
                        m_tx_height = Height;
                    submessageFormControls1.ShowTxView();
                    submessageFormControls1.OpenFileDialogButton.Enabled = true;
                    submessageFormControls1.FileDialogTextBox.Enabled = true;
                    Height = m_tx_height;
                    OnRowContentChanged ();
                }
                else if ((string)m_field_direction.SelectedItem == m_dir_tx_int)
                {
                    m_submessage.IsBinaryFile = false;
                    m_submessage.IsAscHexFile = false;
                    m_submessage.IsIntelHexFile = true;
                    m_submessage.SetTypeTx();
                    if (m_tx_height == 0)
                        m_tx_height = Height;
                    submessageFormControls1.ShowTxView();
                    submessageFormControls1.OpenFileDialogButton.Enabled = true;
                    submessageFormControls1.FileDialogTextBox.Enabled = true;
                    Height = m_tx_height;
                    OnRowContentChanged ();
                }
                else
                {
                    // Plain TX disables the file picker and file name box, since the data is taken
                    // from the data text field.
                    m_submessage.IsBinaryFile = false;
                    m_submessage.IsAscHexFile = false;
                    m_submessage.IsIntelHexFile = false;                     
                    m_submessage.SetTypeTx();
                    if (m_rx_height == 0)
                        m_rx_height = Height;
                    submessageFormControls1.ShowTxView();
                    submessageFormControls1.OpenFileDialogButton.Enabled = false;
                    submessageFormControls1.FileDialogTextBox.Enabled = false;
                    Height = m_tx_height;
                    OnRowContentChanged ();
                }
            }
            catch (Exception exc)
            {
                // Exceptions are passed to Framework.ExceptionHandler rather than propagated out
                // of the WinForms event.
                Framework.ExceptionHandler (exc, "Row selection failed.", GetType().FullName, "private void m_field_direction_SelectedValueChanged(object sender, EventArgs e)", Framework.EExceptionPriority.HIGH);
            }
        }

        private void m_field_data_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_submessage == null)
                    return;
				
                // Writes and notifies only when the text differs from the stored Data, so an event
                // that leaves the text unchanged raises no RowContentChanged.
                if (m_field_data.Text.Equals (m_submessage.Data) == false)
                {
                    m_submessage.Data = m_field_data.Text;
                    OnRowContentChanged ();
                }
            }
            catch (Exception exc)
            {
                Framework.ExceptionHandler (exc, "Data update failed.", GetType().FullName, "private void m_field_data_TextChanged(object sender, EventArgs e)", Framework.EExceptionPriority.HIGH);
            }
        }

        private void m_field_address_I2cAddressEntered(object sender, EventArgsI2cAddressInputValue e)
        {
            try
            {
                if (m_submessage == null) 
                    return;

                I2cAddress addr = m_field_address.GetI2cAddress ();
				
                // An address counts as changed if either the ten-bit flag or the numeric value
                // differs. For example, 0x50 in 7-bit mode and 0x50 in 10-bit mode are treated as
                // different.
                if (addr.IsTenBitAddress != m_submessage.Address.IsTenBitAddress)
                {
                    m_submessage.Address = (I2cAddress) addr.Clone (); 
                    OnRowContentChanged ();
                }
                else if (addr.Address != m_submessage.Address.Address)
                {
                    m_submessage.Address = (I2cAddress) addr.Clone (); 
                    OnRowContentChanged ();
                }
            }
            catch (Exception exc)
            {
                Framework.ExceptionHandler (exc, "Data update failed.", GetType().FullName, "private void m_field_address_I2cAddressEntered(object sender, EventArgsI2cAddressInputValue e)", Framework.EExceptionPriority.HIGH);
            }
        }

        private void m_field_address_I2cAddressInputChanged(object sender, EventArgsI2cAddressInputValue e)
        {
            try
            {
                // Delegates to the entered handler, so typing and confirming an address update the
                // submessage identically.
                m_field_address_I2cAddressEntered (sender, e);
            }
            catch (Exception exc)
            {
                Framework.ExceptionHandler (exc, "Data update failed.", GetType().FullName, "private void m_field_address_I2cAddressInputChanged(object sender, EventArgsI2cAddressInputValue e)", Framework.EExceptionPriority.HIGH);
            }
        }

        private void m_field_byte_count_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_submessage == null)
                    return;
				
                // Logs each value change to the console. An out-of-range value makes the cast
                // below throw and is reported through ExceptionHandler, leaving NumBytes
                // unchanged.
                Console.WriteLine ("ValueChangedEvent");
                Console.WriteLine ("Value: " + m_field_byte_count.Value);
                m_submessage.NumBytes = (uint) m_field_byte_count.Value;
                OnRowContentChanged ();
            }
            catch (Exception exc)
            {
                Framework.ExceptionHandler (exc, "Data update failed.", GetType().FullName, "private void m_field_byte_count_ValueChanged(object sender, EventArgs e)", Framework.EExceptionPriority.HIGH);
            }
        }

        private void SubmessageForm_TextChanged (object sender, EventArgs e)
        {
            try
            {
                if (m_submessage == null)
                    return;

                TextBox src = (TextBox) sender;
                try
                {                    
                    // Parses the raw text typed into the NumericUpDown. Text such as "12" stores
                    // 12, while "", "-1" or "abc" throw and are ignored, keeping the previous
                    // NumBytes. Listeners are notified in either case.
                    m_submessage.NumBytes = UInt32.Parse (src.Text);
                }
                catch
                {
                }

                OnRowContentChanged ();
            }
            catch (Exception exc)
            {
                Framework.ExceptionHandler (exc, "Data update failed.", GetType().FullName, "private void SubmessageForm_TextChanged(object sender, EventArgs e)", Framework.EExceptionPriority.HIGH);
            }
        }


        #region Error Checking to Present to the User Interface

        //	Function BYTE COUNT ERROR
        //		Determines whether there is an issue with the byte count
        private string ByteCountError
        {
            get
            {
                // No error is reported while unbound.
                if (m_submessage == null)
                    return "";

                // Only receive messages are checked here, since the byte count matters only for
                // RX. TX messages always yield an empty string.
                if (m_submessage.IsReceiveMessage)
                {
                    uint bytes = 0;
                    try
                    {
                        // Reads the inner TextBox rather than m_field_byte_count.Value, so text
                        // the control has not yet committed is also validated.
                        bytes = UInt32.Parse (m_numeric_textbox.Text);
                    }
                    catch
                    {
                        return "Invalid Data";
                    }

                    // This getter writes the parsed count into the submessage and then relies on
                    // the submessage's own ErrorMessage for validation.
                    m_submessage.NumBytes = bytes;
                    return m_submessage.ErrorMessage;
                }

                return "";
            }
        }
		


        //	Function TRANSMIT ERROR
        //		Determines whether there is an issue with the transmit data
        private string TransmitDataError
        {
            get
            {
                if (m_submessage == null)
                    return "";

                // Only transmit messages are validated. The field text is copied into Data first,
                // so ErrorMessage reflects what is currently typed.
                if (m_submessage.IsTransmitMessage)
                {
                    m_submessage.Data = m_field_data.Text;
					
                    if (m_submessage.ErrorMessage.Length > 0)
                        return m_submessage.ErrorMessage;
                }

                return "";
            }
        }



        //	Function FORM ERROR
        public string FormError
        {
            get
            {
                // An empty result means the form is valid. Reading this writes NumBytes or Data
                // into the bound submessage, just as the two getters above do.
                return ByteCountError + TransmitDataError;
            }
        }






        #endregion
        /// <summary>
        /// Ignored while unbound. When a file is chosen, setting the name field raises its
        /// TextChanged handler, which also stores FileName and notifies, so listeners may be called
        /// twice. A cancelled dialog still notifies once.
        /// </summary>
        private void m_file_dialog_button_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (m_submessage == null)
                    return;

                OpenFileDialog dlg = new OpenFileDialog ();
                if (dlg.ShowDialog () == DialogResult.OK)
                {
                    m_file_name_field.Text = dlg.FileName;
                    m_submessage.FileName = dlg.FileName;
                }
                OnRowContentChanged ();
            }
            catch (Exception exc)
            {
                Framework.ExceptionHandler (exc, "Data update failed.", GetType().FullName, "private void m_file_dialog_button_Click(object sender, EventArgs e)", Framework.EExceptionPriority.NORMAL);
            }
        }

        /// <summary>
        /// Keeps FileName in step with each keystroke or programmatic change in the file name box.
        /// </summary>
        private void m_file_name_field_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_submessage == null)
                    return;

                m_submessage.FileName = m_file_name_field.Text;
                OnRowContentChanged ();
            }
            catch (Exception exc)
            {
                Framework.ExceptionHandler (exc, "Data update failed.", GetType().FullName, "private void m_file_dialog_button_Click(object sender, EventArgs e)", Framework.EExceptionPriority.NORMAL);
            }
        }

        #region Handle User Clicking on Submessage
        /// <summary>
        /// Clicking the row's background gives it keyboard focus.
        /// </summary>
        private void Submessage_Click(object sender, System.EventArgs e)
        {
            try
            {
                Focus ();
            }
            catch (Exception exc)
            {
                Framework.ExceptionHandler (exc, "Row selection failed.", GetType().FullName, "private void Submessage_Click (object sender, EventArgs e)", Framework.EExceptionPriority.HIGH);
            }
        }

        #endregion
    }

    /// <summary>
    /// A list row that wraps one SubmessageForm and keeps it placed within the row's virtual
    /// layout.
    /// </summary>
    public class SubmessageElement : ListerElement
    {
        private IContainer components;
        private SubmessageForm m_submessage_control;

        //	Constructor
        public SubmessageElement()
            : base()
        {            
            InitializeComponent();
            // Both the virtual position change and ordinary WinForms layout trigger the same
            // repositioning, so scrolling and resizing keep the form aligned.
            VirtualLocationChanged += new VirtualLocationChangedHandler (SubmessageElement_VirtualLocationChanged);
            Layout += new LayoutEventHandler (SubmessageElement_Layout);
        }

        /// <summary>
        /// Exposes the hosted form, so the owner can bind a submessage with SetSubmessage and
        /// subscribe to RowContentChanged.
        /// </summary>
        public SubmessageForm SubmessageControl
        {
            get { return m_submessage_control; }
        }

        private void LayoutControls ()
        {
            try
            {
                // Converts the virtual Y position into a local offset. For example, VirtualY 250
                // with Location.Y 200 places the child at y = 50. The width follows the client
                // area, and the height follows VirtualHeight.
                int y = (int) (VirtualY - Location.Y);
                int x = 0;
                int width = ClientRectangle.Width;
                int height = (int) VirtualHeight;

                // Bounds are assigned only when something differs. Moving the child can raise
                // Layout again, and the follow-up pass then finds the child already in place and
                // does nothing.
                if (y != m_submessage_control.Location.Y || 
                    x != m_submessage_control.Location.X ||
                    height != m_submessage_control.Height ||
                    width != m_submessage_control.Width)
                {
                    Size control_size = new Size (width, height);
                    Point control_location = new Point (x, y);
                    SuspendLayout ();
                    m_submessage_control.Location = control_location;
                    m_submessage_control.Size = control_size;
                    ResumeLayout ();
                }
            }
            catch (Exception exc)
            {
                // The values used in the calculation go into the error text, so a failed layout
                // can be diagnosed from the report.
                string message = "";
                message += "VirtualY = " + VirtualY.ToString ();
                message += "\r\nLocation.Y = " + Location.Y.ToString ();
                message += "\r\nVirtualHeight = " + VirtualHeight.ToString ();

                Framework.ExceptionHandler (exc, message, GetType().FullName, "LayoutControls", Framework.EExceptionPriority.NORMAL);
            }
        }

        private void SubmessageElement_VirtualLocationChanged(object sender)
        {
            LayoutControls ();
        }

        private void SubmessageElement_Layout(object sender, LayoutEventArgs e)
        {
            LayoutControls ();
        }

        //	Cleanup
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_submessage_control = new SubmessageForm();
            this.SuspendLayout();
            // 
            // m_submessage_control
            // 
            this.m_submessage_control.Location = new System.Drawing.Point(2, 0);
            this.m_submessage_control.Name = "m_submessage_control";
            this.m_submessage_control.Size = new System.Drawing.Size(544, 184);
            this.m_submessage_control.TabIndex = 0;
            // 
            // SubmessageElement
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_submessage_control);
            this.Name = "SubmessageElement";
            this.Size = new System.Drawing.Size(424, 96);
            this.ResumeLayout(false);

        }
    }

    public class MasterGenericCommandForm : UserControl
    {
        private IContainer components;

        //	Cleanup
        protected override void Dispose (bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container ();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }


        #region Command data interfaces
        //	MasterCommand Interface
        //
        #region MasterGenericCommand data interfaces
        private bool m_command_initialization = false;
        /// <summary>
        /// The flag stays true while a derived DataCommand setter runs, so any OnDataChanged calls
        /// made while loading a command are suppressed. Only user edits made afterwards reach
        /// DataChanged.
        /// </summary>
        public MasterDataGenericCommand Command
        {
            get {return DataCommand;}
            set 
            {
                m_command_initialization = true;
                DataCommand = value;
                m_command_initialization = false;
            }
        }

        /// <summary>
        /// The base form holds no command: it returns null and discards assignments. Derived forms
        /// override it to load and return their command type.
        /// </summary>
        protected virtual MasterDataGenericCommand DataCommand
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// The base accepts no command type; derived forms declare which commands they can edit.
        /// </summary>
        public virtual bool IsCommandTypeAccepted (MasterDataGenericCommand cmd)
        {
            return false;
        }

        public virtual void CommandLabelIsModified ()
        {
        }


        public delegate void DataChangedEvent (MasterGenericCommandForm m);		
        public event DataChangedEvent DataChanged;

        /// <summary>
        /// Does nothing while the Command setter is running or when there are no subscribers.
        /// </summary>
        public void OnDataChanged ()
        {
            if (!m_command_initialization && DataChanged != null)
                DataChanged (this);
        }

        /// <summary>
        /// By default a commit is not allowed; derived forms decide when their input is complete.
        /// </summary>
        public virtual bool AllowCommit
        {
            get { return false; }
        }

        /// <summary>
        /// An empty string means no error. Derived forms override it to report validation problems.
        /// </summary>
        public virtual string FormError
        {
            get { return ""; }
        }

        #endregion
        #endregion
    }
}

/*
 * A WinForms user control for entering an I2C address as text, either hexadecimal with a 0x prefix
 * or decimal, with a 7/10-bit combo box and a button that opens a modal I2cAddressDialog. Each
 * text change is parsed and stored into the shared I2cAddress object, and I2cAddressInputChanged
 * is raised. Leaving the box parses the text again, validates it through the dialog and redisplays
 * it in normal form. UpdateDisplay writes Text, and that write re-enters the TextChanged handler,
 * so the handlers set m_lock_text_change to stop the loop. ProcessCmdKey filters keystrokes, and
 * two small classes carry a menu item value and a set of trace column flags.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;


namespace brabevex.I2cStudio
{
	/// <summary>
	/// Summary description for I2cAddressInputControl.
	/// </summary>
	public class I2cAddressInputControl : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Each member's value is the highest address of its width: 0x7F (127) for 7-bit, 0x3FF
        /// (1023) for 10-bit.
        /// </summary>
        public enum EAddressRange
        {
            ADDRESS_7_BIT = 0x7F,
            ADDRESS_10_BIT = 0x3FF
        };
        /// <summary>
        /// Matched against lower-cased text, because ParseFormatPrefix calls ToLower before
        /// searching for it.
        /// </summary>
        private const string HEX_PREFIX = "0x";
        /// <summary>
        /// Win32 key-down message ids; ProcessCmdKey handles Return and Escape only for these
        /// messages.
        /// </summary>
        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;

		private System.Windows.Forms.Button m_btn_i2c_address;
		private System.Windows.Forms.ToolTip m_tooltip_i2c_adr_input;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// A single dialog instance reused on every button press; the Format, ReadOnly,
        /// TenBitEnable and DORLENEXMap setters keep it in sync with this control.
        /// </summary>
        private I2cAddressDialog m_address_dialog;
        /// <summary>
        /// Changed by the Format setter and also by ParseFormatPrefix, so typing or removing a 0x
        /// prefix switches the format.
        /// </summary>
        private AddressFormat m_data_format;
        /// <summary>
        /// The current address. The text, button and combo handlers change it through SetAddress,
        /// and GetI2cAddress and the change event hand out this same instance.
        /// </summary>
        private brabevex.I2cApi.DotNet.I2cAddress m_i2c_adr;
        /// <summary>
        /// When false, SetI2cAddress rejects 10-bit addresses.
        /// </summary>
        private bool m_10bit_enable;
        private System.Windows.Forms.ComboBox m_cmb_address_range;
        private System.Windows.Forms.Panel m_pnl_new;
        private System.Windows.Forms.TextBox m_txt_address;
        /// <summary>
        /// Set by the first Load so handlers are not attached twice if Load runs again.
        /// </summary>
        private bool m_is_loaded;
        // Flag to block TextChanged event receiver
        private bool m_lock_text_change;
        // List containing keys that are allowed to use for modifying the input valid
        private ArrayList m_valid_modify_keys_list;
        // List containing valid keys used for inputting address
        private ArrayList m_valid_keys_list;

        /// <summary>
        /// Event for indicating a change of the I2C address
        /// </summary>
        public event I2cAddressInputEventHandler I2cAddressInputChanged;

        /// <summary>
        /// Set and Get the profile for supporting 10-bit-addresses or not.
        /// </summary>
        public bool TenBitEnable
        {
            // The layout and MaxLength change only on a real change of value, but the dialog flag
            // is assigned every time.
            set
            {
                if (m_10bit_enable != value)
                {
                    m_cmb_address_range.Enabled = value;
                    // With the fixed width of 112 and a 21-wide button, disabling leaves a 91-wide
                    // text box and MaxLength 4 ("0x7F"); enabling also subtracts the 52-wide
                    // combo, giving 39, with MaxLength 5 ("0x3FF").
                    if (value == false)
                    {
                        m_btn_i2c_address.Location = new Point(52, 0);
                        m_txt_address.Size = new Size(this.Width - m_btn_i2c_address.Width, this.Size.Height);
                        m_txt_address.MaxLength = 4;
                    }
                    else
                    {
                        m_btn_i2c_address.Location = new Point(112, 0);
                        m_txt_address.Size = new Size(this.Width - m_cmb_address_range.Width - m_btn_i2c_address.Width, this.Size.Height);
                        m_txt_address.MaxLength = 5;
                    }
                    m_10bit_enable = value;
                }
                m_address_dialog.Enable10BitAddress = value;
            }
            get
            {
                return m_10bit_enable;
            }
        }

        /// <summary>
        /// Set and Get if the I2C address input box is ReadOnly or not
        /// </summary>
        public bool ReadOnly
        {
            // Read-only also disables the range combo and the dialog's input, so no route is left
            // to change the address.
            set
            {
                m_txt_address.ReadOnly = value;
                m_cmb_address_range.Enabled = !value;
                m_address_dialog.ReadOnly = value;
            }

            get
            {
                return m_txt_address.ReadOnly;
            }
        }

        /// <summary>
        /// set / get the focused state
        /// </summary>
        public override bool Focused
        {
            // The child controls take the focus, so the control counts as focused when any of its
            // three children is.
            get
            {
                if (m_txt_address.Focused || m_btn_i2c_address.Focused || m_cmb_address_range.Focused)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Set and Get the content format (Decimal or Hexadecimal) of the input controll .
        /// </summary>
        public AddressFormat Format
        {
            // Only stores the format and passes it on; the text is reformatted only on the next
            // UpdateDisplay.
            set
            {
                m_data_format = value;
                m_address_dialog.Format = m_data_format;
            }
            get
            {
                return m_data_format;
            }
        }

        public brabevex.I2cApi.DotNet.DorlenexMap DORLENEXMap
        {
            // Write-only; the value is forwarded to the dialog and not kept here.
            set { m_address_dialog.DORLENEXMap = value; }
        }

        /// <summary>
        /// Public constructor
        /// </summary>
        public I2cAddressInputControl()
        {
            InitializeComponent();

            // Modify key list
            m_valid_modify_keys_list = new ArrayList();
            // ProcessCmdKey compares keyData masked with Keys.KeyCode against this list, so
            // modifier flags are stripped before the lookup; these keys always pass while the text
            // box has focus.
            m_valid_modify_keys_list.Add(Keys.Delete);
            m_valid_modify_keys_list.Add(Keys.Back);
            m_valid_modify_keys_list.Add(Keys.Up);
            m_valid_modify_keys_list.Add(Keys.Down);
            m_valid_modify_keys_list.Add(Keys.Left);
            m_valid_modify_keys_list.Add(Keys.Right);
            m_valid_modify_keys_list.Add(Keys.Return);
            m_valid_modify_keys_list.Add(Keys.Next);
            m_valid_modify_keys_list.Add(Keys.End);
            m_valid_modify_keys_list.Add(Keys.Home);
            m_valid_modify_keys_list.Add(Keys.Tab);
            m_valid_modify_keys_list.Add(Keys.Alt);
            m_valid_modify_keys_list.Add(Keys.Control);
            m_valid_modify_keys_list.Add(Keys.ControlKey);
            m_valid_modify_keys_list.Add(Keys.F1);
            m_valid_modify_keys_list.Add(Keys.F2);
            m_valid_modify_keys_list.Add(Keys.F3);
            m_valid_modify_keys_list.Add(Keys.F4);
            m_valid_modify_keys_list.Add(Keys.F5);
            m_valid_modify_keys_list.Add(Keys.F6);
            m_valid_modify_keys_list.Add(Keys.F7);
            m_valid_modify_keys_list.Add(Keys.F8);
            m_valid_modify_keys_list.Add(Keys.F9);
            m_valid_modify_keys_list.Add(Keys.F10);
            m_valid_modify_keys_list.Add(Keys.F11);
            m_valid_modify_keys_list.Add(Keys.F12);

            // Other valid Keys
            m_valid_keys_list = new ArrayList();
            // The keys that can form an address: both digit rows, the hex letters A to F, and X
            // for the prefix. Since modifiers are masked off, Shift+A passes as A, and Ctrl+C
            // passes as C while Ctrl+V is swallowed.
            m_valid_keys_list.Add(Keys.NumPad0);
            m_valid_keys_list.Add(Keys.NumPad1);
            m_valid_keys_list.Add(Keys.NumPad2);
            m_valid_keys_list.Add(Keys.NumPad3);
            m_valid_keys_list.Add(Keys.NumPad4);
            m_valid_keys_list.Add(Keys.NumPad5);
            m_valid_keys_list.Add(Keys.NumPad6);
            m_valid_keys_list.Add(Keys.NumPad7);
            m_valid_keys_list.Add(Keys.NumPad8);
            m_valid_keys_list.Add(Keys.NumPad9);
            m_valid_keys_list.Add(Keys.D0);
            m_valid_keys_list.Add(Keys.D1);
            m_valid_keys_list.Add(Keys.D2);
            m_valid_keys_list.Add(Keys.D3);
            m_valid_keys_list.Add(Keys.D4);
            m_valid_keys_list.Add(Keys.D5);
            m_valid_keys_list.Add(Keys.D6);
            m_valid_keys_list.Add(Keys.D7);
            m_valid_keys_list.Add(Keys.D8);
            m_valid_keys_list.Add(Keys.D9);
            m_valid_keys_list.Add(Keys.A);
            m_valid_keys_list.Add(Keys.B);
            m_valid_keys_list.Add(Keys.C);
            m_valid_keys_list.Add(Keys.D);
            m_valid_keys_list.Add(Keys.E);
            m_valid_keys_list.Add(Keys.F);
            m_valid_keys_list.Add(Keys.X);

            m_address_dialog = new I2cAddressDialog();
            // Assigned directly rather than through TenBitEnable, so the designer layout (with the
            // combo in place) stays as it is.
            m_10bit_enable = true;
            m_i2c_adr = new brabevex.I2cApi.DotNet.I2cAddress();
            // Moving the index from -1 to 0 runs m_cmb_address_range_SelectedIndexChanged, so
            // m_i2c_adr must exist before this line.
            m_cmb_address_range.SelectedIndex = 0;
            // Replaces the designer's placeholder text. The flag m_lock_text_change is clear at
            // this point, so the Text write also runs the TextChanged handler.
            UpdateDisplay();
        }

        /// <summary>
        /// Set new I2C address value, content format and 10-Bit-Address status.
        /// </summary>
        /// <param name="i2c_address">I2C address value and status</param>
        public void SetI2cAddress(brabevex.I2cApi.DotNet.I2cAddress i2c_address)
        {
            // The monitor guards only the reference swap here and in GetI2cAddress; the UI
            // handlers use m_i2c_adr without it.
            lock (this)
            {
                // The check runs before the assignment, so a rejected 10-bit address leaves the
                // stored address unchanged.
                if (m_10bit_enable == false && i2c_address.IsTenBitAddress == true)
                {
                    throw new System.ApplicationException("10-bit addresses not accepted.");
                }
                m_i2c_adr = i2c_address;
                // A null address is stored, but the text is left as it was.
                if (m_i2c_adr != null)
                {
                    UpdateDisplay();
                }
            }
        }

        /// <summary>
        /// Get current I2C address value, content format and 10-Bit-Address status.
        /// </summary>
        /// <returns></returns>
        public brabevex.I2cApi.DotNet.I2cAddress GetI2cAddress()
        {
            brabevex.I2cApi.DotNet.I2cAddress i2c_address = null;
            lock (this)
            {
                i2c_address = m_i2c_adr;
            }
            return i2c_address;
        }

        /// <summary>
        /// Empty text keeps the current format; text starting with 0x in any case selects
        /// hexadecimal; anything else selects decimal, even text that is not a number.
        /// </summary>
        private void ParseFormatPrefix(string text)
        {
            text = text.ToLower();
            if (text.Length == 0)
            {
                return;
            }
            else
            {
                if (text.IndexOf(HEX_PREFIX) == 0)
                {
                    Format = AddressFormat.Hexadecimal;
                    return;
                }
                else
                {
                    Format = AddressFormat.Decimal;
                    return;
                }
            }
        }

        /// <summary>
        /// Normalizes raw text to a fixed digit count for the current width before parsing: 2 hex
        /// or 3 decimal digits for 7-bit, 3 hex or 4 decimal digits for 10-bit. Empty text becomes
        /// "0".
        /// </summary>
        private string CutLongAddressString(string address_string)
        {
            int num_of_ascii_digits = 2;
            int num_of_digits = 3;

            if (address_string.Length == 0)
            {
                address_string = "0";
                return address_string;
            }
            if (m_i2c_adr.IsTenBitAddress == true)
            {
                num_of_ascii_digits = 3;
                num_of_digits = 4;
            }

            switch (m_data_format)
            {
                case AddressFormat.Hexadecimal:
                    {
                        // Assumes the first two characters are the prefix. This holds because
                        // callers run ParseFormatPrefix on the same non-empty text first, and it
                        // selects hexadecimal only when the text starts with 0x.
                        address_string = address_string.Substring(HEX_PREFIX.Length, (address_string.Length - HEX_PREFIX.Length));
                        if (address_string.Length > num_of_ascii_digits)
                        {
                            address_string = address_string.Substring(0, num_of_ascii_digits);
                        }
                        // Example for 7-bit: "0x5" becomes "5" and then "05"; "0x1234" is cut to
                        // "12". Digits beyond the limit are dropped from the right, not rounded.
                        address_string = address_string.PadLeft(num_of_ascii_digits, '0');
                        break;
                    }
                case AddressFormat.Decimal:
                    {
                        // Example for 7-bit: "5" becomes "005", and "1234" is cut to "123".
                        if (address_string.Length > num_of_digits)
                        {
                            address_string = address_string.Substring(0, num_of_digits);
                        }
                        address_string = address_string.PadLeft(num_of_digits, '0');
                        break;
                    }
            }
            address_string = address_string.ToUpper();
            return address_string;
        }

        /// <summary>
        /// Chooses the digit width and the combo index from the address's own 10-bit flag, not from
        /// TenBitEnable. For example, 10-bit 0x3FF shows as "0x3FF" or "1023", and 7-bit 0x05 as
        /// "0x05" or "5".
        /// </summary>
        private void UpdateDisplay()
        {
            if (m_i2c_adr.IsTenBitAddress == true)
            {
                switch (Format)
                {
                    case AddressFormat.Hexadecimal:
                        {
                            m_txt_address.Text = HEX_PREFIX + m_i2c_adr.Address.ToString("X3");
                            break;
                        }
                    case AddressFormat.Decimal:
                        {
                            m_txt_address.Text = m_i2c_adr.Address.ToString();
                            break;
                        }
                }
                // The combo handler reacts only when the index disagrees with IsTenBitAddress, so
                // setting the index to match the address here does nothing more.
                m_cmb_address_range.SelectedIndex = 1;
                m_txt_address.MaxLength = 5;
            }
            else
            {
                switch (Format)
                {
                    case AddressFormat.Hexadecimal:
                        {
                            m_txt_address.Text = HEX_PREFIX + m_i2c_adr.Address.ToString("X2");
                            break;
                        }
                    case AddressFormat.Decimal:
                        {
                            m_txt_address.Text = m_i2c_adr.Address.ToString();
                            break;
                        }
                }
                m_cmb_address_range.SelectedIndex = 0;
                m_txt_address.MaxLength = 4;
            }
        }

        /// <summary>
        /// Returns the parsed value, or the current address when parsing fails. Failure covers
        /// empty text, a bad digit and values above 65535, which ushort.Parse rejects.
        /// </summary>
        private ushort ParseAddressString(string address_string, bool check_adr)
        {
            ushort cand_address = 0;
            ushort current_address = m_i2c_adr.Address;
            try
            {
                switch (m_data_format)
                {
                    case AddressFormat.Hexadecimal:
                        {
                            cand_address = ushort.Parse(address_string, System.Globalization.NumberStyles.HexNumber);
                            break;
                        }
                    case AddressFormat.Decimal:
                        {
                            cand_address = ushort.Parse(address_string, System.Globalization.NumberStyles.Integer);
                            break;
                        }
                }
                // A true result from CheckI2CAddress makes this method discard the candidate and
                // keep the current address; the combo handler treats a true result the same way.
                if (check_adr && m_address_dialog.CheckI2CAddress(cand_address, m_i2c_adr.IsTenBitAddress))
                {
                    cand_address = current_address;
                }
            }
            catch (System.Exception)
            {
                // Every parse error ends here, so invalid text never reaches SetAddress.
                return current_address;
            }
            return cand_address;
        }

        /// <summary>
        /// Event handler for the Button to open the I2C address input dialog.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguments</param>
        private void m_button_I2cAddress_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Loads the dialog with the current address, shows it modally, and on OK copies
                // back the address, the 10-bit flag and the format.
                m_address_dialog.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                if (m_i2c_adr != null)
                {
                    m_address_dialog.SetI2CAddress(m_i2c_adr.Address, m_i2c_adr.IsTenBitAddress);
                }
                else
                {
                    // With no address stored, the dialog opens on 0x50 as a 7-bit address, and
                    // that object becomes the stored address.
                    m_i2c_adr = new brabevex.I2cApi.DotNet.I2cAddress((ushort)0x50, false);
                    m_address_dialog.SetI2CAddress(m_i2c_adr.Address, m_i2c_adr.IsTenBitAddress);
                }
        
                DialogResult dialog_result = m_address_dialog.ShowDialog();
                if (dialog_result == DialogResult.OK)
                {
                    // No event is raised here directly. The Text write in UpdateDisplay runs the
                    // TextChanged handler with the lock clear, and that handler raises it when the
                    // text actually changes.
                    m_i2c_adr.SetAddress(m_address_dialog.I2cAddress, m_address_dialog.TenBitAddress);
                    this.Format = m_address_dialog.Format;
                    this.UpdateDisplay();
                }
            }
            catch (System.Exception ex)
            {
                // Any error from the dialog is passed to the framework handler at low priority and
                // is not rethrown.
                Framework.ExceptionHandler(ex, "Common Controls", "I2cAddressInputControl", "m_button_I2cAddress_Click(...)", Framework.EExceptionPriority.LOW);
            }
        }

        /// <summary>
        /// Attached both to Leave (in the designer) and to LostFocus (in Load), so it can run twice
        /// per focus loss. The second run finds the same address and only redisplays.
        /// </summary>
        private void m_txt_address_Leave(object sender, System.EventArgs e)
        {
            if (m_lock_text_change == true)
            {
                return;
            }
            m_lock_text_change = true;

            string address_string = m_txt_address.Text;
            ushort cand_address = 0;

            // get the address format from the prefix
            ParseFormatPrefix(address_string);

            // ParseFormatPrefix must run first, because the format it sets decides how
            // CutLongAddressString strips the prefix and pads the digits.
            address_string = CutLongAddressString(address_string);
            cand_address = ParseAddressString(address_string, true);

            // The TextChanged handler already stored each typed value, so this branch is the usual
            // one. It only rewrites the text in normal form; for example, hex "0x5" becomes
            // "0x05".
            if (cand_address == m_i2c_adr.Address)
            {
                this.UpdateDisplay();
                m_lock_text_change = false;
                m_txt_address.SelectionLength = 0;
                return;
            }

            // set new address
            m_i2c_adr.SetAddress(cand_address, m_i2c_adr.IsTenBitAddress);
            // The lock is still set, so this Text write does not re-enter the TextChanged handler;
            // the event is raised explicitly on the next line instead.
            this.UpdateDisplay();
            OnI2cAddressInputValueChangedEvent();
            m_txt_address.SelectionLength = 0;
            m_lock_text_change = false;
        }

        /// <summary>
        /// Double-clicking selects the text, or opens the dialog when the box is empty.
        /// </summary>
        private void m_txt_address_DoubleClick(object sender, System.EventArgs e)
        {
            if (m_txt_address.Text != "")
            {
                m_txt_address.SelectAll();
            }
            else
            {
                m_button_I2cAddress_Click(this, null);
            }
        }

        /// <summary>
        /// Runs on every edit. It stores the parsed value without CheckI2CAddress and raises the
        /// change event even when the value is the same.
        /// </summary>
        private void m_txt_address_TextChanged(object sender, System.EventArgs e)
        {
            ushort cand_address = 0;
            ushort current_address = m_i2c_adr.Address;

            if (m_lock_text_change == true)
            {
                return;
            }
            m_lock_text_change = true;

            string address_string = m_txt_address.Text;

            // get the address format from the prefix
            ParseFormatPrefix(address_string);

            address_string = CutLongAddressString(address_string);
            
            // Text that cannot be parsed yields the current address, so partial input such as "0x"
            // keeps the last value.
            cand_address = ParseAddressString(address_string, false);

            try
            {
                m_i2c_adr.SetAddress(cand_address, m_i2c_adr.IsTenBitAddress);
                OnI2cAddressInputValueChangedEvent();
            }
            catch
            {
                // If SetAddress or an event subscriber throws, the address captured before parsing
                // is restored and the exception is dropped.
                m_i2c_adr.SetAddress(current_address, m_i2c_adr.IsTenBitAddress);
            }
            finally
            {
                m_lock_text_change = false;
            }
        }

        /// <summary>
        /// Index 1 means 10-bit. The handler acts only when the chosen width differs from the
        /// stored address's flag.
        /// </summary>
        private void m_cmb_address_range_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ushort address;
            bool ten_bit_enable = false;

            if (m_cmb_address_range.SelectedIndex == 1)
            {
                ten_bit_enable = true;
            }

            if (ten_bit_enable != m_i2c_adr.IsTenBitAddress)
            {
                // When CheckI2CAddress returns true for the address in the new width, the dialog's
                // next valid address is used instead.
                if (m_address_dialog.CheckI2CAddress(m_i2c_adr.Address, ten_bit_enable) == true)
                {
                    address = m_address_dialog.GetNextValidAddress(m_i2c_adr.Address, ten_bit_enable);
                    m_i2c_adr.SetAddress(address, ten_bit_enable);
                }
                try
                {
                    m_i2c_adr.SetAddress(m_i2c_adr.Address, ten_bit_enable);
                }
                catch (brabevex.I2cApi.DotNet.Exception)
                {
                    // If the address cannot take the new width, it is replaced by a fresh 0x50
                    // address of that width.
                    m_i2c_adr = new brabevex.I2cApi.DotNet.I2cAddress((ushort)0x50, ten_bit_enable); 
                }
                // The Text write here runs with the lock clear, so the TextChanged handler may
                // raise a second change event after the one on the next line.
                UpdateDisplay();
                OnI2cAddressInputValueChangedEvent();
            }
        }

        /// <summary>
        /// The button Click handler is attached only here, so the button does nothing until Load
        /// has run.
        /// </summary>
        private void I2cAddressInputControl_Load(object sender, System.EventArgs e)
        {
            if (m_is_loaded)
            {
                return;
            }

            m_btn_i2c_address.Click += new EventHandler(m_button_I2cAddress_Click);
            m_txt_address.LostFocus += new EventHandler(this.m_txt_address_Leave);

            m_is_loaded = true;
        }

        /// <summary>
        /// Subscribers get the control's own I2cAddress instance in the args, not a copy made here.
        /// With no stored address, no event is raised.
        /// </summary>
        private void OnI2cAddressInputValueChangedEvent()
        {
            if (m_i2c_adr == null)
            {
                return;
            }

            EventArgsI2cAddressInputValue new_ev_args = new EventArgsI2cAddressInputValue();
            new_ev_args.i2cAddress = m_i2c_adr;
            if (this.I2cAddressInputChanged != null)
                this.I2cAddressInputChanged(this, new_ev_args);
        }


        #region Other Eventhandler

        /// <summary>
        /// Runs for key messages aimed at the child controls. Returning true swallows the key;
        /// passing to base lets it through.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((msg.Msg == WM_KEYDOWN) || (msg.Msg == WM_SYSKEYDOWN))
            {
                switch (keyData)
                {
                    case Keys.Return:
                        {
                            // Return commits the text as leaving the box would, then is passed on
                            // so the form can still act on it.
                            m_txt_address_Leave(this, null);
                            return base.ProcessCmdKey(ref msg, keyData);

                        }
                    case Keys.Escape:
                        {
                            // Escape passes before the whitelist checks, which would otherwise
                            // swallow it while the text box has focus.
                            return base.ProcessCmdKey(ref msg, keyData);
                        }
                }
            }
            //Key modification
            if (this.m_valid_modify_keys_list.Contains(keyData & Keys.KeyCode) && (m_txt_address.Focused == true))
            {
                // Editing, navigation and function keys pass while the text box has focus; for any
                // other focused child, every key reaches base.
                return base.ProcessCmdKey(ref msg, keyData);
            }

            if (m_txt_address.Focused == true)
            {
                //"ctrl - a" pressed? select all text in text box
                if ((((Int32)keyData) & (Int32)Keys.Control) == (Int32)Keys.Control
                    && ((keyData & Keys.KeyCode) == Keys.A))
                {
                    // Select all within textbox instead of whole dialog
                    m_txt_address.SelectAll();
                    return true; // stop forwarding message
                }

                // Stop forward keystrokes which are not whitelisted
                if (m_valid_keys_list.Contains(keyData & Keys.KeyCode) == false)
                {
                    // Any other key not in the address whitelist is swallowed while the text box
                    // has focus.
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container (owning the tooltip) is disposed here; the shared dialog
			// is not added to it.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.m_btn_i2c_address = new System.Windows.Forms.Button();
            this.m_tooltip_i2c_adr_input = new System.Windows.Forms.ToolTip(this.components);
            this.m_cmb_address_range = new System.Windows.Forms.ComboBox();
            this.m_txt_address = new System.Windows.Forms.TextBox();
            this.m_pnl_new = new System.Windows.Forms.Panel();
            this.m_pnl_new.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_btn_i2c_address
            // 
            this.m_btn_i2c_address.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_btn_i2c_address.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btn_i2c_address.Location = new System.Drawing.Point(91, 0);
            this.m_btn_i2c_address.Margin = new System.Windows.Forms.Padding(0);
            this.m_btn_i2c_address.Name = "m_btn_i2c_address";
            this.m_btn_i2c_address.Size = new System.Drawing.Size(21, 21);
            this.m_btn_i2c_address.TabIndex = 3;
            this.m_btn_i2c_address.Text = "?";
            this.m_tooltip_i2c_adr_input.SetToolTip(this.m_btn_i2c_address, "Open I2C address input dialog");
            // 
            // m_cmb_address_range
            // 
            this.m_cmb_address_range.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmb_address_range.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_address_range.Items.AddRange(new object[] {
            "7 Bit",
            "10 Bit"});
            this.m_cmb_address_range.Location = new System.Drawing.Point(40, 0);
            this.m_cmb_address_range.Name = "m_cmb_address_range";
            this.m_cmb_address_range.Size = new System.Drawing.Size(52, 21);
            this.m_cmb_address_range.TabIndex = 2;
            this.m_tooltip_i2c_adr_input.SetToolTip(this.m_cmb_address_range, "Choose between a 7-bit and 10-bit address.");
            this.m_cmb_address_range.SelectedIndexChanged += new System.EventHandler(this.m_cmb_address_range_SelectedIndexChanged);
            // 
            // m_txt_address
            // 
            this.m_txt_address.AcceptsReturn = true;
            this.m_txt_address.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txt_address.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txt_address.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.m_txt_address.HideSelection = false;
            this.m_txt_address.Location = new System.Drawing.Point(1, 3);
            this.m_txt_address.MaxLength = 5;
            this.m_txt_address.Name = "m_txt_address";
            this.m_txt_address.Size = new System.Drawing.Size(34, 13);
            this.m_txt_address.TabIndex = 1;
            this.m_txt_address.Text = "0X3FF";
            this.m_tooltip_i2c_adr_input.SetToolTip(this.m_txt_address, "Input hexadecimal I2C address ");
            this.m_txt_address.DoubleClick += new System.EventHandler(this.m_txt_address_DoubleClick);
            this.m_txt_address.Leave += new System.EventHandler(this.m_txt_address_Leave);
            this.m_txt_address.TextChanged += new System.EventHandler(this.m_txt_address_TextChanged);
            // 
            // m_pnl_new
            // 
            this.m_pnl_new.BackColor = System.Drawing.Color.White;
            this.m_pnl_new.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_pnl_new.Controls.Add(this.m_txt_address);
            this.m_pnl_new.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_pnl_new.Location = new System.Drawing.Point(0, 0);
            this.m_pnl_new.Name = "m_pnl_new";
            this.m_pnl_new.Size = new System.Drawing.Size(40, 21);
            this.m_pnl_new.TabIndex = 0;
            // 
            // I2cAddressInputControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.m_pnl_new);
            this.Controls.Add(this.m_cmb_address_range);
            this.Controls.Add(this.m_btn_i2c_address);
            this.MaximumSize = new System.Drawing.Size(112, 21);
            this.MinimumSize = new System.Drawing.Size(112, 21);
            this.Name = "I2cAddressInputControl";
            this.Size = new System.Drawing.Size(112, 21);
            this.Load += new System.EventHandler(this.I2cAddressInputControl_Load);
            this.m_pnl_new.ResumeLayout(false);
            this.m_pnl_new.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
    }

    /// <summary>
    /// Event arguments carrying one EMenuItems value, set by the constructor and writable
    /// afterwards.
    /// </summary>
    public class MenuItemClickArgs : System.EventArgs
    {
        private EMenuItems m_menu_item;

        public EMenuItems MenuItem
        {
            set { m_menu_item = value; }
            get { return m_menu_item; }
        }

        public MenuItemClickArgs ( EMenuItems menu_item )
        {
            MenuItem = menu_item;
        }
    }

    /// <summary>
    /// Visibility flags for the trace columns, one per column. Each flag is true by default, so a
    /// new instance shows every column.
    /// </summary>
    public class ElementColumns
    {

        public bool ElementNumber = true;
        public bool ElementIcons = true;
        public bool ElementAddress = true;
        public bool ElementMsgTime = true;
        public bool ElementAbsTime = true;
        public bool ElementIdleTime = true;
        public bool ElementDataLength = true;
        public bool ElementData = true;

        /// <summary>
        /// Returns a new instance with each of the eight flags copied. The return type is object,
        /// so callers must cast it back to ElementColumns.
        /// </summary>
        public object Clone()
        {
            ElementColumns result = new ElementColumns();
            result.ElementNumber = this.ElementNumber;
            result.ElementIcons = this.ElementIcons;
            result.ElementAddress = this.ElementAddress;
            result.ElementMsgTime = this.ElementMsgTime;
            result.ElementAbsTime = this.ElementAbsTime;
            result.ElementIdleTime = this.ElementIdleTime;
            result.ElementDataLength = this.ElementDataLength;
            result.ElementData = this.ElementData;

            return result;
        }

        /// <summary>
        /// Object for giving a detalid overview, which columns are
        /// to be visible in the trace.
        /// </summary>
        public ElementColumns()
        { 
        }
    }
}	

/*
 * Provides a Windows Forms input for an I2C address, typed as hexadecimal text behind a fixed "0x"
 * prefix, with a 7/10-bit selector and a button that opens I2cAddressDialog. Every path reads or
 * writes the single m_i2cAddress: typing is normalised in the TextChanged handler and parsed into
 * it, leaving the box checks it through the dialog's checkAddress, and the dialog and selector
 * overwrite it. Those changes raise I2cAddressInputChanged and I2cAddressEntered. ProcessCmdKey
 * filters keystrokes before the text box sees them. The text box and button handlers are attached
 * only on Load, so the constructor's UpdateAddress sets the text without running the TextChanged
 * logic.
 */
namespace brabevex.I2cStudio.CommonControls
{
	using System;
	using System.ComponentModel;
	using System.Collections;
	using System.Drawing;
	using System.Threading;
	using System.Windows.Forms;
	using System.Globalization;
	using brabevex.I2cApi.DotNet;

	/// <summary>
	/// Summary description for I2cAddressInputControl.
	/// </summary>
	public class I2cAddressInputControl : System.Windows.Forms.UserControl, I2cAddressEvent
	{
		#region Private Attributes
		private System.Windows.Forms.Button m_button_I2cAddress;
		private System.Windows.Forms.TextBox m_txt_address;
		private System.Windows.Forms.ToolTip m_toolTip_I2cAddressInput;
		
		private I2cAddressDialog m_i2cAddressDialog;
		private I2cAddress m_i2cAddress;
		/// <summary>
		/// When false, the width selector is hidden and SetI2cAddress refuses 10-bit addresses.
		/// </summary>
		private bool m_i2c10BitAccessible;
		private bool m_isLoaded;
		private bool m_hexadecimalInput;
		private string m_validationString;
		private System.Windows.Forms.ComboBox m_cmb_address_range;
		private const string HEX_PREFIX = "0x";
		
		private ArrayList m_valid_modify_keys_list;
		private ArrayList m_valid_keys_list;
		
		private System.ComponentModel.IContainer components;
		#endregion

		#region Method definitions
		public event I2cAddressEventType I2cAddressEntered;
		/// <summary>
		/// Switches the layout between 7-bit only and 7/10-bit. MaxLength 4 holds "0x" plus two
		/// digits (0x7F), and 5 holds "0x" plus three (0x3FF). The narrow layout moves the button
		/// over the hidden selector and shrinks the control to 72 pixels.
		/// </summary>
		public bool TenBitAccessible
		{
			get
			{
				return m_i2c10BitAccessible;
			}
			set
			{
				if(value == false)
				{
					m_button_I2cAddress.Location = new Point(52, 0);
					this.Size = new System.Drawing.Size(72, 20);
					this.m_txt_address.MaxLength = 4;
				}
				else
				{
					m_button_I2cAddress.Location = new Point(112, 0);
					this.Size = new System.Drawing.Size(136, 20);
					this.m_txt_address.MaxLength = 5;
				}
				this.m_cmb_address_range.Visible = value;
				m_i2c10BitAccessible = value;
				m_i2cAddressDialog.TenBitAddressAccessible = value;
			}
		}
		/// <summary>
		/// Reads and writes are serialised with a lock on this control, as are ValidationString,
		/// SetI2cAddress and GetI2cAddress.
		/// </summary>
		public bool HexadecimalInput 
		{
			get
			{
				Monitor.Enter(this);
				try{return m_hexadecimalInput;}
				finally{Monitor.Exit(this);}
			}
			set
			{
				Monitor.Enter(this);
				try{m_hexadecimalInput = value;}
				finally{Monitor.Exit(this);}
			}
		}
		/// <summary>
		/// Holds the characters the text box accepts after the prefix. Setting an empty string
		/// restores the upper-case hex digit set.
		/// </summary>
		public string ValidationString 
		{
			get
			{
				Monitor.Enter(this);
				try{return m_validationString;}
				finally{Monitor.Exit(this);}
			}
			set
			{
				Monitor.Enter(this);
				try{
						if(value == "")
						{
							m_validationString = "0123456789ABCDEF";
						}
						else
						{
							m_validationString = value;
						}
					}
				finally
					{Monitor.Exit(this);}
			}
		}
		/// <summary>
		/// Reports focus when either the text box or the button has it. The width selector is not
		/// counted.
		/// </summary>
		public override bool Focused
		{
			get
			{
				if (m_txt_address.Focused || m_button_I2cAddress.Focused)
				{
					return true;
				}
				return false;
			}
		}
		#endregion

		#region Enums
		/// <summary>
		/// Each value is the largest address of its width: 2^7-1 = 0x7F and 2^10-1 = 0x3FF.
		/// </summary>
		public enum EAddressRange
		{
			ADDRESS_7_BIT = 0x7f,
			ADDRESS_10_BIT = 0x3ff
		}
		#endregion
		
		#region Protected event management
		public event I2cAddressInputEventHandler I2cAddressInputChanged;
		/// <summary>
		/// Does nothing while no address is stored. Otherwise it passes the stored m_i2cAddress to
		/// subscribers.
		/// </summary>
		private void OnI2cAddressInputValueChangedEvent()
		{
			if(m_i2cAddress == null)
				return;
			EventArgsI2cAddressInputValue cEventArgs = new EventArgsI2cAddressInputValue();
			cEventArgs.i2cAddress = m_i2cAddress;
			if(I2cAddressInputChanged != null)
				I2cAddressInputChanged(this, cEventArgs);
		}
		#endregion

		#region Constructor
		public I2cAddressInputControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Editing and navigation keys that ProcessCmdKey passes through, subject to its prefix
			// protection.
			m_valid_modify_keys_list = new ArrayList();
			m_valid_modify_keys_list.Add(System.Windows.Forms.Keys.Delete);
			m_valid_modify_keys_list.Add(System.Windows.Forms.Keys.Back);
			m_valid_modify_keys_list.Add(System.Windows.Forms.Keys.Up);
			m_valid_modify_keys_list.Add(System.Windows.Forms.Keys.Down);
			m_valid_modify_keys_list.Add(System.Windows.Forms.Keys.Left);
			m_valid_modify_keys_list.Add(System.Windows.Forms.Keys.Right);
			m_valid_modify_keys_list.Add(System.Windows.Forms.Keys.Enter);
			m_valid_modify_keys_list.Add(System.Windows.Forms.Keys.PageDown);
			m_valid_modify_keys_list.Add(System.Windows.Forms.Keys.End);
			m_valid_modify_keys_list.Add(System.Windows.Forms.Keys.Home);
			m_valid_modify_keys_list.Add(System.Windows.Forms.Keys.Tab);

			// Digits and the letters A-F, matched by key code, so Shift+A also qualifies. Any
			// other key is swallowed while the text box has focus.
			m_valid_keys_list = new ArrayList();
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

			m_i2cAddressDialog = new I2cAddressDialog();
			m_i2c10BitAccessible = true;
			m_hexadecimalInput = true;
			m_validationString = "0123456789ABCDEF";

			// The address must exist before SelectedIndex is set, because that raises
			// SelectedIndexChanged, whose handler reads m_i2cAddress.
			m_i2cAddress = new I2cAddress();
			m_cmb_address_range.SelectedIndex = 0;
			UpdateAddress();
		}
		#endregion

		#region Dispose
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_button_I2cAddress = new System.Windows.Forms.Button();
			this.m_txt_address = new System.Windows.Forms.TextBox();
			this.m_toolTip_I2cAddressInput = new System.Windows.Forms.ToolTip(this.components);
			this.m_cmb_address_range = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// m_button_I2cAddress
			// 
			this.m_button_I2cAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_button_I2cAddress.Location = new System.Drawing.Point(112, 0);
			this.m_button_I2cAddress.Name = "m_button_I2cAddress";
			this.m_button_I2cAddress.Size = new System.Drawing.Size(20, 20);
			this.m_button_I2cAddress.TabIndex = 3;
			this.m_button_I2cAddress.Text = "#";
			this.m_toolTip_I2cAddressInput.SetToolTip(this.m_button_I2cAddress, "Open I2C address input dialog");
			// 
			// m_txt_address
			// 
			this.m_txt_address.AcceptsReturn = true;
			this.m_txt_address.Location = new System.Drawing.Point(0, 0);
			this.m_txt_address.MaxLength = 5;
			this.m_txt_address.Name = "m_txt_address";
			this.m_txt_address.Size = new System.Drawing.Size(48, 20);
			this.m_txt_address.TabIndex = 1;
			this.m_txt_address.Text = "0X3FF";
			this.m_toolTip_I2cAddressInput.SetToolTip(this.m_txt_address, "Input hexadecimal I2C address ");
			// 
			// m_cmb_address_range
			// 
			this.m_cmb_address_range.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_address_range.Items.AddRange(new object[] {
																	 "7 Bit",
																	 "10 Bit"});
			this.m_cmb_address_range.Location = new System.Drawing.Point(52, 0);
			this.m_cmb_address_range.Name = "m_cmb_address_range";
			this.m_cmb_address_range.Size = new System.Drawing.Size(56, 21);
			this.m_cmb_address_range.TabIndex = 2;
			this.m_cmb_address_range.SelectedIndexChanged += new System.EventHandler(this.m_cmb_address_range_SelectedIndexChanged);
			// 
			// I2cAddressInputControl
			// 
			this.Controls.Add(this.m_cmb_address_range);
			this.Controls.Add(this.m_txt_address);
			this.Controls.Add(this.m_button_I2cAddress);
			this.Name = "I2cAddressInputControl";
			this.Size = new System.Drawing.Size(136, 20);
			this.Load += new System.EventHandler(this.I2cAddressInputControl_Load);
			this.ResumeLayout(false);

		}
		#endregion

		#region Private event management
		public void TextboxFocus()
		{
			m_txt_address.Focus();
		}
		public void I2cDialogButtonFocus()
		{
			m_txt_address.Focus();
		}
		#endregion
		#region Public interface
		/// <summary>
		/// Throws ApplicationException for a 10-bit address while TenBitAccessible is false. Once
		/// the control has loaded, the text rewrite in UpdateAddress runs the TextChanged handler,
		/// which parses the text back and raises both change events.
		/// </summary>
		public void SetI2cAddress(I2cAddress i2cAddress)
		{
			Monitor.Enter(this);
			try
			{
				if(!m_i2c10BitAccessible && i2cAddress.IsTenBitAddress)
				{
					throw new System.ApplicationException("10-bit addresses not accepted.");
				}

				m_i2cAddress = i2cAddress;
				if(m_i2cAddress != null)
				{
					UpdateAddress();
				}
			}
			finally{Monitor.Exit(this);}
		}

		/// <summary>
		/// Returns the stored instance itself, read under the same lock SetI2cAddress takes.
		/// </summary>
		public I2cAddress GetI2cAddress()
		{
			I2cAddress i2cAddress = null;
			Monitor.Enter(this);
			try
			{
				i2cAddress = m_i2cAddress;
			}
			finally{Monitor.Exit(this);}

			return i2cAddress;
		}
		#endregion

		#region Private event management
		/// <summary>
		/// Renders the stored address as "0x" plus three hex digits for 10-bit (0x1A5 gives
		/// "0x1A5") or two for 7-bit (0x50 gives "0x50"). It also aligns the selector and
		/// MaxLength. The selector already matches the address width, so its change handler makes
		/// no further change.
		/// </summary>
		private void UpdateAddress()
		{
			if(m_i2cAddress.IsTenBitAddress == true)
			{
				m_txt_address.Text = HEX_PREFIX + m_i2cAddress.Address.ToString("X3");
				m_cmb_address_range.SelectedIndex = 1;
				m_txt_address.MaxLength = 5;
			}
			else
			{
				m_txt_address.Text = HEX_PREFIX + m_i2cAddress.Address.ToString("X2");
				m_cmb_address_range.SelectedIndex = 0;
				m_txt_address.MaxLength = 4;
			}
		}

		/// <summary>
		/// Returns 0 on any parse failure, so invalid text cannot be told apart from address 0. Hex
		/// mode removes a leading "0x" first because NumberStyles.HexNumber rejects the prefix:
		/// "0x5A" becomes "5A", which gives 90. The prefix match is case-sensitive, so "0X" is not
		/// removed. Text no longer than the prefix is parsed as it is. In decimal mode, "0x12" is
		/// read as 12.
		/// </summary>
		private ushort GetAddressFromTextbox(string i2cAddressText)
		{
			ushort i2cAddress = 0;
			try
			{
				if(m_hexadecimalInput)
				{
					if(i2cAddressText.Length > HEX_PREFIX.Length)
					{
						if(i2cAddressText.Substring(0, HEX_PREFIX.Length) == HEX_PREFIX)
						{
							i2cAddressText = i2cAddressText.Substring(HEX_PREFIX.Length, i2cAddressText.Length - HEX_PREFIX.Length);
							i2cAddress = UInt16.Parse(i2cAddressText, NumberStyles.HexNumber | NumberStyles.AllowTrailingWhite);
						}
						else
						{
							i2cAddress = UInt16.Parse(i2cAddressText, NumberStyles.HexNumber | NumberStyles.AllowTrailingWhite);
						}
					}
					else
					{
						i2cAddress = UInt16.Parse(i2cAddressText, NumberStyles.HexNumber | NumberStyles.AllowTrailingWhite);
					}
				}
				else
				{
					if(i2cAddressText.StartsWith(HEX_PREFIX))
					{
						i2cAddressText = i2cAddressText.Substring(HEX_PREFIX.Length);
					}
					i2cAddress = System.Convert.ToUInt16(i2cAddressText);
				}
			}
			catch
			{
			}

			return i2cAddress;
		}
		#endregion

		#region UI event management

		/// <summary>
		/// Seeds the dialog with the current address and width, creating a 7-bit 0x50 address if
		/// none is stored. Only an OK result writes the dialog's values back, refreshes the text
		/// and raises I2cAddressEntered. Exceptions are written to the console.
		/// </summary>
		private void m_button_I2cAddress_Click(object sender, System.EventArgs e)
		{
			try
			{
				m_i2cAddressDialog.StartPosition = FormStartPosition.CenterScreen;
				if(m_i2cAddress != null)
				{
					m_i2cAddressDialog.I2cAddress = m_i2cAddress.Address;
				}
				else
				{
					m_i2cAddress = new I2cAddress(0x50, false);
				}
				m_i2cAddressDialog.TenBitAddress = m_i2cAddress.IsTenBitAddress;

				if(DialogResult.OK == m_i2cAddressDialog.ShowDialog())
				{
					m_i2cAddress.SetAddress((ushort)m_i2cAddressDialog.I2cAddress, m_i2cAddressDialog.TenBitAddress);
					UpdateAddress();

					if(this.I2cAddressEntered != null)
					{
						this.I2cAddressEntered(this, null);
					}
				}
			}
			catch(System.Exception ex)
			{
				System.Console.WriteLine(ex.Message);
			}
		}

		private void m_txt_address_Enter(object sender, System.EventArgs e)
		{
			if(this.I2cAddressEntered != null)
			{
				this.I2cAddressEntered(this, null);
			}
		}

		/// <summary>
		/// Re-entry guard, because the TextChanged handler rewrites Text, and every rewrite raises
		/// TextChanged again.
		/// </summary>
		private bool m_lock_TextChanged = false;

		/// <summary>
		/// Also called from ProcessCmdKey when Enter is pressed. When checkAddress returns false,
		/// the parsed value is stored with the current width and the text is re-rendered. When it
		/// returns true, the box is reset to "0x" and focus returns with the caret after the
		/// prefix. Exceptions are ignored.
		/// </summary>
		private void m_txt_address_Leave(object sender, System.EventArgs e)
		{
			try
			{
				ushort i2cAddress = 0;
				i2cAddress = GetAddressFromTextbox(m_txt_address.Text);

				if(m_i2cAddressDialog.checkAddress(i2cAddress, m_i2cAddress.IsTenBitAddress) == false)
				{
					if(this.m_i2cAddress == null)
					{
						this.m_i2cAddress = new I2cAddress(i2cAddress, m_i2cAddress.IsTenBitAddress);
					}
					else
					{
						this.m_i2cAddress.SetAddress(i2cAddress, m_i2cAddress.IsTenBitAddress);
					}
					UpdateAddress();
					if(this.I2cAddressEntered != null)
					{
						this.I2cAddressEntered(this, null);
					}
				}
				else
				{
					m_txt_address.Text = HEX_PREFIX;
					m_txt_address.Focus();
					m_txt_address.SelectionStart = HEX_PREFIX.Length;
					m_txt_address.SelectionLength = 0;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// A double click on an empty box opens the address dialog instead of selecting text.
		/// </summary>
		private void m_txt_address_DoubleClick(object sender, System.EventArgs e)
		{
			if(m_txt_address.Text != "")
			{
				m_txt_address.SelectAll();
			}
			else
			{
				m_button_I2cAddress_Click(this, null);
			}
		}
		
		/// <summary>
		/// Forces the text into the form "0x" plus upper-case digits up to MaxLength, then parses
		/// it into m_i2cAddress while keeping the stored width.
		/// </summary>
		private void m_txt_address_TextChanged(object sender, System.EventArgs e)
		{
			if(m_lock_TextChanged == true)
			{
				return;
			}

			m_lock_TextChanged = true;
			try
			{
				if(m_i2cAddress.IsTenBitAddress)
				{
					m_txt_address.MaxLength = 5;
				}
				else
				{
					m_txt_address.MaxLength = 4;
				}

				// Handles one typed character. "5" becomes "0x5", "0" becomes just "0x", and an
				// invalid character is replaced by "0x".
				if(m_txt_address.Text.Length < HEX_PREFIX.Length)
				{
					if(m_validationString.IndexOf(m_txt_address.Text.ToUpper(), 0) != -1)
					{
						if(m_txt_address.Text == "0")
						{
							m_txt_address.Text = HEX_PREFIX;
						}
						else
						{
							m_txt_address.Text = HEX_PREFIX + m_txt_address.Text.ToUpper();
						}
					}
					else
					{
						m_txt_address.Text = HEX_PREFIX;
					}
					m_txt_address.SelectionStart = m_txt_address.Text.Length;
				}
				else
				{
					// Handles two characters other than "0x". "05" becomes "0x5" because its last
					// character is valid. "5z" becomes "0x5" because the invalid last character is
					// dropped and the first is kept.
					if(m_txt_address.Text.Length == HEX_PREFIX.Length)
					{
						if(m_txt_address.Text != HEX_PREFIX)
						{
							string tempText = m_txt_address.Text.Substring(m_txt_address.Text.Length - 1, 1);
							if(m_validationString.IndexOf(tempText.ToUpper(), 0) != -1)
							{
								m_txt_address.Text = HEX_PREFIX + tempText;
							}
							else
							{
								m_txt_address.Text = HEX_PREFIX + m_txt_address.Text.Substring(0, m_txt_address.Text.Length - 1);
							}
							m_txt_address.SelectionStart = m_txt_address.Text.Length;
						}
					}
					else
					{
						int hexTextSelectionStart = m_txt_address.SelectionStart;
						if(m_txt_address.Text.Substring(0, HEX_PREFIX.Length) == HEX_PREFIX)
						{
							// Cuts pasted overflow at MaxLength. Otherwise it upper-cases the
							// newest character (Replace changes every occurrence of it) and
							// removes that character if it is not in ValidationString.
							if(m_txt_address.Text.Length > m_txt_address.MaxLength)
							{
								m_txt_address.Text = m_txt_address.Text.Substring(0, m_txt_address.MaxLength);
							}
							else if(m_txt_address.Text.Length > HEX_PREFIX.Length)
							{
								string tempText = m_txt_address.Text.Substring(m_txt_address.Text.Length - 1, 1);
								m_txt_address.Text = m_txt_address.Text.Replace(tempText, tempText.ToUpper());
								if(this.ValidationString.IndexOf(tempText.ToUpper(), 0) == -1)
								{
									m_txt_address.Text = m_txt_address.Text.Substring(0, m_txt_address.Text.Length - 1);
								}
							}
							m_txt_address.SelectionStart = hexTextSelectionStart;
						}
						else if(m_txt_address.Text.Length > HEX_PREFIX.Length + 1)
						{
							// Rebuilds unprefixed text from its first MaxLength-2 characters,
							// keeping only those in ValidationString. With MaxLength 5, "12345"
							// becomes "0x123". This check does not upper-case, so lower-case
							// letters are dropped.
							string tempText = m_txt_address.Text.Substring(0, m_txt_address.MaxLength - HEX_PREFIX.Length);
							m_txt_address.Text = HEX_PREFIX;
							for(int i = 0; i < tempText.Length; i++)
							{
								if(this.ValidationString.IndexOf(tempText.Substring(i, 1)) != -1)
								{
									m_txt_address.Text += tempText.Substring(i, 1);
								}
							}
							m_txt_address.SelectionStart = m_txt_address.Text.Length;
						}
						else if(m_txt_address.Text.Substring(0, HEX_PREFIX.Length) == HEX_PREFIX)
						{
							string tempText	= m_txt_address.Text.Substring(m_txt_address.Text.Length - 1, 1);
							m_txt_address.Text = m_txt_address.Text.Replace(tempText, tempText.ToUpper());
							if(this.ValidationString.IndexOf(tempText.ToUpper(), 0) == -1)
							{
								m_txt_address.Text = HEX_PREFIX + m_txt_address.Text.Substring(0, m_txt_address.Text.Length - 1);
							}
							else
							{
								m_txt_address.Text = HEX_PREFIX;
							}
							m_txt_address.SelectionStart = m_txt_address.Text.Length;
						}
						else
						{
							// Prefixes three unprefixed characters, dropping the first when the
							// result would exceed MaxLength. In 7-bit mode "5A1" becomes "0xA1".
							string tempText	= m_txt_address.Text;
							if(HEX_PREFIX.Length + tempText.Length > m_txt_address.MaxLength)
							{
								tempText = tempText.Substring(1, (tempText.Length - 1));
							}
							m_txt_address.Text = HEX_PREFIX + tempText;
							m_txt_address.SelectionStart = m_txt_address.Text.Length - 1;
						}
					}
				}

				// Parses only when at least one digit follows the prefix. Both events fire on
				// every accepted edit, not only when the user leaves the box.
				if(m_txt_address.Text.Length > HEX_PREFIX.Length && m_txt_address.Text.Length <= m_txt_address.MaxLength)
				{
					string tempText = m_txt_address.Text.Substring(HEX_PREFIX.Length, m_txt_address.Text.Length - HEX_PREFIX.Length);
					if(m_i2cAddress == null)
					{
						m_i2cAddress = new I2cAddress(ushort.Parse(tempText, NumberStyles.HexNumber | NumberStyles.AllowTrailingWhite), 
													  m_i2cAddress.IsTenBitAddress);
					}
					else
					{
						m_i2cAddress.SetAddress(ushort.Parse(tempText, NumberStyles.HexNumber | NumberStyles.AllowTrailingWhite), 
												m_i2cAddress.IsTenBitAddress);
					}
					this.OnI2cAddressInputValueChangedEvent();
					if(this.I2cAddressEntered != null)
					{
						this.I2cAddressEntered(this, null);
					}
				}
			}
			catch(System.Exception ex)
			{
				System.Console.WriteLine(ex.Message);
			}
			// Runs after the catch, so an exception raised in the block cannot leave the guard
			// set.
			m_lock_TextChanged = false;
		}

		/// <summary>
		/// Load can occur more than once, and m_isLoaded stops the handlers from being attached
		/// twice, which would run each of them twice per event.
		/// </summary>
		private void I2cAddressInputControl_Load(object sender, System.EventArgs e)
		{
			if(m_isLoaded)
			{
				return;
			}
			
			this.m_button_I2cAddress.Click += new System.EventHandler(this.m_button_I2cAddress_Click);
			this.m_txt_address.TextChanged += new System.EventHandler(this.m_txt_address_TextChanged);
			this.m_txt_address.DoubleClick += new System.EventHandler(this.m_txt_address_DoubleClick);
			this.m_txt_address.Leave += new System.EventHandler(this.m_txt_address_Leave);
			this.m_txt_address.Enter += new System.EventHandler(this.m_txt_address_Enter);

			m_isLoaded = true;
		}
		#endregion
		#region Keyboard event management
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Enter is taken only for these message codes. It commits the text as leaving the box
			// would, then moves focus to the button.
			if(msg.Msg == 0x100 || msg.Msg == 0x104)
			{
				switch(keyData)
				{
					case System.Windows.Forms.Keys.Enter :
						this.m_txt_address_Leave(this, null);
						this.m_button_I2cAddress.Focus();
						return base.ProcessCmdKey (ref msg, keyData);
				}
			}
			if(this.m_valid_modify_keys_list.Contains(((Keys)((int)keyData & (int)Keys.KeyCode))) != false)
			{
				// Backspace and Delete are swallowed when only the prefix remains, so "0x" cannot
				// be erased.
				if((((int)keyData & (int)Keys.KeyCode) == (int)System.Windows.Forms.Keys.Delete) ||
				   (((int)keyData & (int)Keys.KeyCode) == (int)System.Windows.Forms.Keys.Back ))
				{
					if(m_txt_address.Focused)
					{
						if(m_txt_address.Text.Length <= HEX_PREFIX.Length)
						{
							return true;
						}
					}
				}
				else if((int)keyData == (int)System.Windows.Forms.Keys.Left ||
						(int)keyData == (int)System.Windows.Forms.Keys.Up ||
						(int)keyData == (int)System.Windows.Forms.Keys.Home)
				{
					if(m_txt_address.Focused)
					{
						if(m_txt_address.SelectionStart <= HEX_PREFIX.Length ||
						   (int)keyData == (int)System.Windows.Forms.Keys.Home)
						{
							m_txt_address.SelectionStart = HEX_PREFIX.Length;
							return true;
						}
					}
				}
				return base.ProcessCmdKey (ref msg, keyData);
			}
			else if(m_txt_address.Focused)
			{
				// Returning true marks the key as handled, so a key outside the allowed set never
				// reaches the text box.
				if(this.m_valid_keys_list.Contains(((Keys)((int)keyData & (int)Keys.KeyCode))) == false)
				{
					return true;
				}
			}
			return base.ProcessCmdKey (ref msg, keyData);
		}
		#endregion

		/// <summary>
		/// Index 1 means 10-bit. The handler does nothing when the width already matches. It keeps
		/// the number and changes only the width. If the library's Exception is thrown, it falls
		/// back to 0x50 at the new width, then re-renders the text and raises
		/// I2cAddressInputChanged.
		/// </summary>
		private void m_cmb_address_range_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			bool tenBitAddress = false;
			if(m_cmb_address_range.SelectedIndex == 1)
			{
				tenBitAddress = true;
			}

			if(m_i2cAddress != null && tenBitAddress != m_i2cAddress.IsTenBitAddress)
			{
				try
				{
					m_i2cAddress.SetAddress(m_i2cAddress.Address, tenBitAddress);
					if(tenBitAddress)
					{
						this.m_txt_address.MaxLength = 5;
					}
					else
					{
						this.m_txt_address.MaxLength = 4;
					}
				}
				catch(brabevex.I2cApi.DotNet.Exception)
				{
					m_i2cAddress = new I2cAddress(0x50, tenBitAddress);
				}

				UpdateAddress();
				this.OnI2cAddressInputValueChangedEvent();
			}
		}
	}

	#region Event Arguments
	/// <summary>
	/// Delivers the control's current address to I2cAddressInputChanged subscribers.
	/// </summary>
	public class EventArgsI2cAddressInputValue : EventArgs
	{
		public I2cAddress i2cAddress;
	}
	#endregion
}

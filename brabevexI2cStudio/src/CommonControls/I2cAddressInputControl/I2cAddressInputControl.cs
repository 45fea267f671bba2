/*
 * A WinForms control for entering an I2C address, built from a text box, a 7/10-bit combo box and
 * a button that opens I2cAddressDialog. It keeps one I2cAddress object and updates it in place as
 * the user types, leaves the box, changes the range or confirms the dialog. It then rewrites the
 * text from that object and raises I2cAddressInputChanged or I2cAddressEntered. Typed text goes
 * through ParseFormatPrefix, CutLongAddressString and ParseAddressString in that order.
 * m_lock_text_change keeps the text the code writes back from being parsed again. ProcessCmdKey
 * filters keystrokes while the text box has focus.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio.CommonControls.I2cAddressInputControl
{
	/// <summary>
	/// Summary description for I2cAddressInputControl.
	/// </summary>
	public class I2cAddressInputControl : System.Windows.Forms.UserControl, brabevex.I2cStudio.CommonControls.I2cAddressInputControl.I2cAddressEvent	
	{
		public event brabevex.I2cStudio.CommonControls.I2cAddressInputControl.I2cAddressInputEventHandler I2cAddressEntered;
		public event brabevex.I2cStudio.CommonControls.I2cAddressInputControl.I2cAddressInputEventHandler I2cAddressInputChanged;

		private const string HEX_PREFIX = "0x";
		private const int WM_KEYDOWN = 0x0100;
		private const int WM_SYSKEYDOWN = 0x0104;

		#region private member variables

		private AddressFormat m_data_format = AddressFormat.Hexadecimal;
		/// <summary>
		/// Digit counts used to trim and pad typed text: 2 hex or 3 decimal digits for 7-bit
		/// addresses, 3 and 4 for 10-bit. CutLongAddressString and the range handler reset them.
		/// </summary>
		private int m_hex_length = 2; // 7 bit default length
		private int m_dec_length = 3; // 7 bit default length
		private I2cAddressDialog m_address_dialog;
		private I2cAddress m_i2c_adr;
		private bool m_10bit_enable;
		/// <summary>
		/// Set after the first Load so the text box and button handlers are attached only once.
		/// </summary>
		private bool m_is_loaded = false;
		/// <summary>
		/// Reentrancy guard: UpdateDisplay assigns m_txt_address.Text, which raises TextChanged.
		/// While this flag is set, the text and leave handlers return at once instead of re-parsing
		/// text the code just wrote.
		/// </summary>
		private bool m_lock_text_change = false;
		/// <summary>
		/// Editing and navigation keys that pass through ProcessCmdKey while the text box has
		/// focus; modifier bits are stripped before the lookup.
		/// </summary>
		private ArrayList m_valid_modify_keys_list;
		/// <summary>
		/// Digits, A–F and X, the only other keys the text box may receive; ProcessCmdKey swallows
		/// every key outside both lists while the text box has focus.
		/// </summary>
		private ArrayList m_valid_keys_list;

		#endregion // private member variables

		#region private controls

		private Button m_btn_i2c_address;
		private TextBox m_txt_address;
		private System.Windows.Forms.ToolTip m_tooltip_i2c_adr_input;
		private System.Windows.Forms.ComboBox m_cmb_address_range;
		private System.ComponentModel.IContainer components;

		#endregion // private controls

		#region accessor functions

		public bool TenBitEnable
		{
			get
			{ 
				return m_10bit_enable;
			}

			// Showing or hiding the range combo also resizes the text box and sets MaxLength. A
			// 7-bit entry fits in 4 characters ("0x7F"); a 10-bit entry needs 5 ("0x3FF"). The
			// dialog's 10-bit flag is pushed even when the value is unchanged.
			set
			{
				if(m_10bit_enable != value )
				{
					this.m_cmb_address_range.Visible = value;
					if(value == false)
					{
						this.m_btn_i2c_address.Location = new Point (52,0);
						this.m_txt_address.Size = new Size( this.Width - this.m_btn_i2c_address.Width , this.Size.Height );
						this.m_txt_address.MaxLength = 4;
					}
					else
					{
						this.m_btn_i2c_address.Location = new Point (112,0);
						this.m_txt_address.Size = new Size( this.Width - this.m_cmb_address_range.Width - this.m_btn_i2c_address.Width , this.Size.Height );	
						this.m_txt_address.MaxLength = 5;
					}
				}
				m_10bit_enable = value;
				m_address_dialog.Enable10BitAddress = value;
			}
		}

		public bool ReadOnly
		{
			// Locks the text box, the range combo and the dialog together; the getter reports only
			// the text box state.
			set
			{
				this.m_txt_address.ReadOnly = value;
				this.m_cmb_address_range.Enabled = !value;
				m_address_dialog.ReadOnly = value;
			}
			
			get
			{
				return this.m_txt_address.ReadOnly;
			}
		}

		public override bool Focused
		{
			// Counts the control as focused when either the text box or the button has focus; the
			// combo box is not checked.
			get
			{
				if(m_txt_address.Focused || m_btn_i2c_address.Focused)
				{
					return true;
				}
				
				return false;
			}
		}

		public AddressFormat Format
		{
			get
			{
				return m_data_format;
			}

			// Keeps the dialog's format in step so it opens with the same radix as the text box.
			set
			{
				m_data_format = value;
				m_address_dialog.Format = m_data_format;
			}
		}
		#endregion

		#region constructor

		/// <summary>
		/// The dialog and the address object must exist before SelectedIndex is set, because that
		/// raises m_cmb_address_range_SelectedIndexChanged, which uses both. UpdateDisplay then
		/// also needs m_i2c_adr to be non-null.
		/// </summary>
		public I2cAddressInputControl()
		{
			// This call is required by the Windows.Forms
			InitializeComponent();

			m_valid_modify_keys_list = new ArrayList();

			m_valid_modify_keys_list.Add(Keys.Delete);
			m_valid_modify_keys_list.Add(Keys.Back);
			m_valid_modify_keys_list.Add(Keys.Up);
			m_valid_modify_keys_list.Add(Keys.Down);
			m_valid_modify_keys_list.Add(Keys.Left);
			m_valid_modify_keys_list.Add(Keys.Right);
			m_valid_modify_keys_list.Add(Keys.Enter);
			m_valid_modify_keys_list.Add(Keys.PageDown);
			m_valid_modify_keys_list.Add(Keys.End);
			m_valid_modify_keys_list.Add(Keys.Home);
			m_valid_modify_keys_list.Add(Keys.Tab);		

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
			m_valid_keys_list.Add(Keys.X);

			m_address_dialog = new I2cAddressDialog();
			// Assigned directly rather than through TenBitEnable, so the designer layout with the
			// combo visible stays unchanged.
			m_10bit_enable = true;
			m_i2c_adr = new I2cAddress();
			this.m_cmb_address_range.SelectedIndex = 0;
			UpdateDisplay();
		}

		#endregion // constructor

		#region destructor

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion // destructor

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_btn_i2c_address = new System.Windows.Forms.Button();
			this.m_txt_address = new System.Windows.Forms.TextBox();
			this.m_tooltip_i2c_adr_input = new System.Windows.Forms.ToolTip(this.components);
			this.m_cmb_address_range = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// m_btn_i2c_address
			// 
			this.m_btn_i2c_address.Dock = System.Windows.Forms.DockStyle.Right;
			this.m_btn_i2c_address.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_btn_i2c_address.Location = new System.Drawing.Point(92, 0);
			this.m_btn_i2c_address.Name = "m_btn_i2c_address";
			this.m_btn_i2c_address.Size = new System.Drawing.Size(20, 20);
			this.m_btn_i2c_address.TabIndex = 3;
			this.m_btn_i2c_address.Text = "?";
			this.m_tooltip_i2c_adr_input.SetToolTip(this.m_btn_i2c_address, "Open I2C address input dialog");
			// 
			// m_txt_address
			// 
			this.m_txt_address.AcceptsReturn = true;
			this.m_txt_address.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_txt_address.Location = new System.Drawing.Point(0, 0);
			this.m_txt_address.MaxLength = 5;
			this.m_txt_address.Name = "m_txt_address";
			this.m_txt_address.Size = new System.Drawing.Size(40, 20);
			this.m_txt_address.TabIndex = 1;
			this.m_txt_address.Text = "0X3FF";
			this.m_tooltip_i2c_adr_input.SetToolTip(this.m_txt_address, "Input hexadecimal I2C address ");
			this.m_txt_address.MouseLeave += new System.EventHandler(this.m_txt_address_MouseLeave);

			// m_cmb_address_range
			// 
			this.m_cmb_address_range.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.m_cmb_address_range.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_address_range.Items.AddRange(new object[] {
																	 "7 Bit",
																	 "10 Bit"});
			this.m_cmb_address_range.Location = new System.Drawing.Point(40, 0);
			this.m_cmb_address_range.Name = "m_cmb_address_range";
			this.m_cmb_address_range.Size = new System.Drawing.Size(52, 21);
			this.m_cmb_address_range.TabIndex = 2;
			this.m_cmb_address_range.SelectedIndexChanged += new System.EventHandler(this.m_cmb_address_range_SelectedIndexChanged);
			// 
			// I2cAddressInputControl
			// 
			this.Controls.Add(this.m_cmb_address_range);
			this.Controls.Add(this.m_txt_address);
			this.Controls.Add(this.m_btn_i2c_address);
			this.Name = "I2cAddressInputControl";
			this.Size = new System.Drawing.Size(112, 20);
			this.Load += new System.EventHandler(this.I2cAddressInputControl_Load);
			this.ResumeLayout(false);
		}
		#endregion // Windows Form Designer generated code

		#region event code

		/// <summary>
		/// Hands subscribers the live address object, not a copy, so later edits by the control
		/// show through it.
		/// </summary>
		private void OnI2cAddressInputValueChangedEvent()
		{
			if ( m_i2c_adr == null )
				return;
			
			EventArgsI2cAddressInputValue	args = new EventArgsI2cAddressInputValue();

			args.i2cAddress = m_i2c_adr;
				
			if( I2cAddressInputChanged != null )
				I2cAddressInputChanged( this , args );
			return;
		}

		private void OnI2cAddressEnteredEvent()
		{
			if ( m_i2c_adr == null )
				return;
			
			EventArgsI2cAddressInputValue	args = new EventArgsI2cAddressInputValue();
			
			args.i2cAddress = m_i2c_adr;

			if( I2cAddressEntered != null )
				I2cAddressEntered( this, args );
		}

		#endregion // event code

		#region class regular code

		/// <summary>
		/// Rejects a 10-bit address with ApplicationException while 10-bit input is disabled. A
		/// null is stored as given but leaves the text as it was.
		/// </summary>
		public void SetI2cAddress( brabevex.I2cApi.DotNet.I2cAddress i2c_address)
		{
			lock(this)
			{
				if(!m_10bit_enable && i2c_address.IsTenBitAddress)
				{
					throw new System.ApplicationException("10-bit addresses not accepted.");
				}
				m_i2c_adr = i2c_address;
				if( m_i2c_adr != null )
				{
					UpdateDisplay();
				}
			}
		}

		/// <summary>
		/// Returns the object the control keeps modifying through SetAddress, so callers see later
		/// edits unless the range handler swaps in a new instance.
		/// </summary>
		public brabevex.I2cApi.DotNet.I2cAddress GetI2cAddress()
		{
			brabevex.I2cApi.DotNet.I2cAddress temp = null;

			lock(this)
			{
				temp = m_i2c_adr;
			}
			return temp;
		}
		#endregion // class regular code

		#region private methods

		/// <summary>
		/// Only the radix is chosen here; the local lower-case copy is discarded. For example,
		/// "0X3FF" and "0x3ff" both select hexadecimal, while "255" selects decimal.
		/// </summary>
		private void ParseFormatPrefix(string text)
		{
			text = text.ToLower();
			if( text.Length == 0 )
				return;

			if( text.IndexOf( HEX_PREFIX ) == 0 )
			{
				Format = AddressFormat.Hexadecimal;
			}
			else
			{
				Format = AddressFormat.Decimal;
			}
		}

		/// <summary>
		/// Returns digits only. An empty input gives "0". In hex mode the first two characters are
		/// removed as the prefix, then the rest is cut to the digit count and zero-padded. For a
		/// 7-bit address, "0X3FF" becomes "3FF", is cut to "3F" and parses as 63. In decimal mode
		/// "1234" becomes "123".
		/// </summary>
		private string CutLongAddressString(string address_string)
		{
			if( address_string.Length == 0 )
			{
				address_string = "0";
				return address_string;
			}

			// The digit limit follows the address currently stored, not the text being typed.
			if(m_i2c_adr.IsTenBitAddress)
			{
				m_hex_length = 3;
				m_dec_length = 4;
			}
			else 
			{
				m_hex_length = 2;
				m_dec_length = 3;
			}
			switch( m_data_format )
			{
				case AddressFormat.Hexadecimal:
					address_string = address_string.Substring( HEX_PREFIX.Length , address_string.Length - HEX_PREFIX.Length );
					if( address_string.Length > m_hex_length )
						address_string = address_string.Substring( 0 , m_hex_length );

					address_string = address_string.PadLeft( m_hex_length, '0' );
					break;

				case AddressFormat.Decimal:
					if( address_string.Length > m_dec_length )
						address_string = address_string.Substring( 0 , m_dec_length);

					address_string = address_string.PadLeft( m_dec_length, '0' );
					break;
			}
			address_string = address_string.ToUpper();
			return address_string;
		}

		/// <summary>
		/// Writes the stored address back as text, for example 80 as "0x50" (X2) or 1023 as "0x3FF"
		/// (X3). Setting the combo index raises its SelectedIndexChanged, but the index then
		/// matches IsTenBitAddress, so that handler does nothing.
		/// </summary>
		private void UpdateDisplay()
		{
			if(m_i2c_adr.IsTenBitAddress)
			{
				switch( Format )
				{
					case AddressFormat.Hexadecimal:
						m_txt_address.Text = HEX_PREFIX + m_i2c_adr.Address.ToString("X3");
						break;

					case AddressFormat.Decimal:
						m_txt_address.Text = m_i2c_adr.Address.ToString();
						break;
				}
				m_cmb_address_range.SelectedIndex = 1;
				m_txt_address.MaxLength = 5;
			}
			else 
			{
				switch( Format )
				{
					case AddressFormat.Hexadecimal:
						m_txt_address.Text = HEX_PREFIX + m_i2c_adr.Address.ToString("X2");
						break;

					case AddressFormat.Decimal:
						m_txt_address.Text = m_i2c_adr.Address.ToString();
						break;
				}
				m_cmb_address_range.SelectedIndex = 0;
				m_txt_address.MaxLength = 4;
			}
			return;
		}

		/// <summary>
		/// Any parse failure, such as bad digits or overflow, falls back to the current address.
		/// When check_adr is set, a true result from CheckI2CAddress also discards the parsed value
		/// and keeps the current one.
		/// </summary>
		private UInt16 ParseAddressString( string address_string, bool check_adr)
		{
			UInt16 ret = 0;
			UInt16 currentAddress = m_i2c_adr.Address;

			try
			{
				switch( m_data_format )
				{
					case AddressFormat.Hexadecimal:
						// HexNumber already includes AllowHexSpecifier, so the string must be bare
						// digits without "0x".
						ret = UInt16.Parse( address_string , System.Globalization.NumberStyles.HexNumber | System.Globalization.NumberStyles.AllowHexSpecifier );
						break;

					case AddressFormat.Decimal:
						ret = UInt16.Parse( address_string , System.Globalization.NumberStyles.Integer );
						break;
				}
				if( check_adr == true && m_address_dialog.CheckI2CAddress( ret, m_i2c_adr.IsTenBitAddress ) == true )
				{
					ret = currentAddress;
				}
			}
			catch( System.Exception )
			{
				return currentAddress;
			}

			return ret;
		}

		#endregion // private methods

		#region event handling code

		/// <summary>
		/// When no address is set yet, it starts from address 80 in 7-bit mode. On OK the existing
		/// object is updated in place and the dialog's format is adopted. I2cAddressEntered is then
		/// raised with null event args rather than through OnI2cAddressEnteredEvent. Exceptions are
		/// only written to the console.
		/// </summary>
		private void m_button_I2cAddress_Click(object sender, System.EventArgs e)
		{
			try
			{
				m_address_dialog.StartPosition = FormStartPosition.CenterParent;
				if( m_i2c_adr != null )
				{
					m_address_dialog.SetI2CAddress( m_i2c_adr.Address , m_i2c_adr.IsTenBitAddress );
				}
				else
				{
					m_i2c_adr = new brabevex.I2cApi.DotNet.I2cAddress(80,false);
					m_address_dialog.SetI2CAddress( m_i2c_adr.Address , m_i2c_adr.IsTenBitAddress);
				}
					
				DialogResult result = m_address_dialog.ShowDialog();
				if( DialogResult.OK == result )
				{
					m_i2c_adr.SetAddress(m_address_dialog.I2cAddress , m_address_dialog.TenBitAddress);
					Format = m_address_dialog.Format;
					UpdateDisplay();
					if( I2cAddressEntered != null )
						I2cAddressEntered( this , null );
				}
			}
			catch( System.Exception ex )
			{
				System.Console.WriteLine(ex.Message);
			}
			return;
		}
		
		/// <summary>
		/// Focusing the text box raises I2cAddressEntered with null event args.
		/// </summary>
		private void m_txt_address_Enter(object sender, System.EventArgs e)
		{
			if( I2cAddressEntered != null )
				I2cAddressEntered( this , null );
		}

		/// <summary>
		/// Commits the typed text: the address is checked against CheckI2CAddress, then the box is
		/// rewritten in normalized form. The lock keeps the TextChanged raised by UpdateDisplay
		/// from parsing again. Both Leave and LostFocus call this, and Enter in ProcessCmdKey also
		/// does.
		/// </summary>
		private void m_txt_address_Leave(object sender, System.EventArgs e)
		{
			if( m_lock_text_change == true )
				return;
			m_lock_text_change = true;

			string	address_string = m_txt_address.Text;

			ParseFormatPrefix( address_string );
			address_string = CutLongAddressString( address_string );

			UInt16 u16_address = ParseAddressString( address_string , true );

			m_i2c_adr.SetAddress( u16_address ,  m_i2c_adr.IsTenBitAddress);

			UpdateDisplay();
			OnI2cAddressInputValueChangedEvent();


			m_lock_text_change = false;
		}

		private void m_txt_address_DoubleClick(object sender, System.EventArgs e)
		{
			// With text present a double-click selects it all; with an empty box it opens the
			// dialog.
			if( m_txt_address.Text != "" )
				m_txt_address.SelectAll();
			else
				m_button_I2cAddress_Click(this, null);
		}

		/// <summary>
		/// Updates the address on every keystroke without CheckI2CAddress and without rewriting the
		/// box, so partial input can stay on screen. The address is saved before the lock check so
		/// a failed SetAddress can restore it.
		/// </summary>
		private void m_txt_address_TextChanged(object sender, System.EventArgs e)
		{
			UInt16 orig_address = m_i2c_adr.Address;

			if( m_lock_text_change == true )
				return;
			m_lock_text_change = true;

			string	address_string = m_txt_address.Text;

			ParseFormatPrefix( address_string );
			address_string = CutLongAddressString( address_string );

			UInt16 u16_address = ParseAddressString( address_string , false );

			try
			{
				m_i2c_adr.SetAddress( u16_address ,  m_i2c_adr.IsTenBitAddress );
				OnI2cAddressInputValueChangedEvent();
			}
			catch
			{
				// reset if any exception is throw
				m_i2c_adr.SetAddress( orig_address , m_i2c_adr.IsTenBitAddress);				
			}
			finally
			{
				m_lock_text_change = false;
			}
		}

		private void m_txt_address_MouseLeave(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Index 1 means 10-bit. Nothing happens unless the choice differs from the stored address.
		/// If CheckI2CAddress flags the current value for the new range, GetNextValidAddress
		/// supplies a replacement.
		/// </summary>
		private void m_cmb_address_range_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UInt16 u16_address;
			bool ten_bit = false;
			if( this.m_cmb_address_range.SelectedIndex == 1)
			{
				ten_bit = true;
			}
			if( ten_bit != m_i2c_adr.IsTenBitAddress )
			{
				if(m_address_dialog.CheckI2CAddress( m_i2c_adr.Address , ten_bit ) == true )
				{
					u16_address = m_address_dialog.GetNextValidAddress( m_i2c_adr.Address, ten_bit);
					m_i2c_adr.SetAddress( u16_address, ten_bit );
				}
				try
				{
					// If the I2C API rejects the address in the new range, a new object set to 80
					// replaces it. Any reference obtained earlier from GetI2cAddress then no
					// longer tracks the control.
					m_i2c_adr.SetAddress( m_i2c_adr.Address , ten_bit );
				}
				catch (brabevex.I2cApi.DotNet.Exception)
				{
					m_i2c_adr = new brabevex.I2cApi.DotNet.I2cAddress(80,ten_bit);
				}
				if( m_i2c_adr.IsTenBitAddress )
				{
					m_hex_length = 3;
					m_dec_length = 4;
				}
				else 
				{
					m_hex_length = 2;
					m_dec_length = 3;
				}
				UpdateDisplay();
				OnI2cAddressInputValueChangedEvent();
			}
		}

		/// <summary>
		/// Input handlers are attached here, not in InitializeComponent, so designer-time setup and
		/// the constructor's own text and index changes do not run them.
		/// </summary>
		private void I2cAddressInputControl_Load(object sender, System.EventArgs e)
		{
			if (m_is_loaded)
			{
				return;
			}
			this.m_btn_i2c_address.Click += new System.EventHandler(this.m_button_I2cAddress_Click);
			this.m_txt_address.TextChanged += new System.EventHandler(this.m_txt_address_TextChanged);
			this.m_txt_address.DoubleClick += new System.EventHandler(this.m_txt_address_DoubleClick);
			this.m_txt_address.Leave += new System.EventHandler(this.m_txt_address_Leave);
			this.m_txt_address.LostFocus += new System.EventHandler(this.m_txt_address_Leave);
			this.m_txt_address.Enter += new System.EventHandler(this.m_txt_address_Enter);
			m_is_loaded = true;
		}

		/// <summary>
		/// Enter commits the text and moves focus to the button. While the text box has focus,
		/// navigation keys pass, digits, A–F and X pass, and everything else is consumed by
		/// returning true. Shift and Control are masked off before the list lookups; other
		/// modifiers are not.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (msg.Msg == WM_KEYDOWN || msg.Msg == WM_SYSKEYDOWN)
			{
				switch (keyData)
				{
					case Keys.Enter :
						m_txt_address_Leave( this , null );
						m_btn_i2c_address.Focus();
						return base.ProcessCmdKey(ref msg, keyData );

					case Keys.Escape :
						return base.ProcessCmdKey(ref msg, keyData );
				}
			}
			if( m_valid_modify_keys_list.Contains(keyData & ~(Keys.Shift | Keys.Control)) && m_txt_address.Focused == true)
			{
				return base.ProcessCmdKey(ref msg, keyData );
			}
			if( m_txt_address.Focused == true &&  !m_valid_keys_list.Contains(keyData & ~(Keys.Shift | Keys.Control))  )
			{
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		#endregion // event handling code

		/// <summary>
		/// The values are the highest address in each range: 127 is 2^7−1 and 1023 is 2^10−1.
		/// </summary>
		public enum EAddressRange
		{
			ADDRESS_7_BIT	= 127,
			ADDRESS_10_BIT	= 1023,
		}
	}
}

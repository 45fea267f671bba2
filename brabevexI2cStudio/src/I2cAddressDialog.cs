using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// I2C Address Dialog
	/// </summary>
	public class I2cAddressDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Prefix that is used with hex values: "0x"
		/// </summary>
		private const string HEX_PREFIX = "0x";
		
		/// <summary>
		/// The I2C Address
		/// </summary>
		private ushort m_i2c_address = 0x50;
		
		/// <summary>
		/// The old I2C Address. This need for a reset.
		/// </summary>
		private ushort m_old_i2c_address = 0x50;
		
		/// <summary>
		/// If <c>true</c> the dialog operate with an 10-bit-address, 
		/// <c>false</c> ortherwise.
		/// </summary>
		private bool m_10_bit;
		
		/// <summary>
		/// Indicates if m_10_bit is allowed.
		/// </summary>
		private bool m_10_bit_address_enable;
		
		/// <summary>
		/// The old addres mode. This need for a reset.
		/// </summary>
		private bool m_old_10_bit;
		
		/// <summary>
		/// Format that the I2C Address data string has
		/// </summary>
		private AddressFormat m_data_format;
		
		/// <summary>
		/// All <see cref="System.Windows.Forms.TextBox"/> that are connected with 
		/// the binary input (bit-input)
		/// </summary>
		private ArrayList m_binary_txt_list;
		
		private ArrayList m_bit_list;
		
		/// <summary>
		/// Contains all allowed keys.
		/// </summary>
		private ArrayList m_valid_keys_list;
		
		/// <summary>
		/// Contains all allowed numeric keys.
		/// </summary>
		private ArrayList m_valid_numb_keys_list;
		
		/// <summary>
		/// Contains all allowed modify keys.
		/// </summary>
		private ArrayList m_valid_modify_keys_list;
		private bool m_lock_text_change;
		private bool m_lock_radio_change;
		private System.ComponentModel.IContainer components;
		private ToolTip m_ttip_i2c_address_dialog;
		private Panel m_pnl_dialog;
		private GroupBox m_grp_main_input;
		private TextBox m_txt_i2c_dec;
		private TextBox m_txt_i2c_hex;
		private GroupBox m_grp_binary;
		private TextBox m_txt_bin_0;
		private TextBox m_txt_bin_9;
		private TextBox m_txt_bin_10;
		private Label m_lbl_byte1;
		private Label m_lbl_byte0;
		private TextBox m_txt_bin_rw;
		private TextBox m_txt_bin_11;
		private TextBox m_txt_bin_12;
		private TextBox m_txt_bin_13;
		private TextBox m_txt_bin_14;
		private TextBox m_txt_bin_15;
		private GroupBox m_grp_8bit_input;
		private TextBox m_txt_8bit_dec;
		private TextBox m_txt_8bit_hex;
		private Label m_lbl_8bit_dec;
		private Label m_lbl_8bit_hex;
		private RadioButton m_rd_10bit_adr;
		private RadioButton m_rd_7bit_adr;
		private Button m_btn_cancel;
		private Button m_btn_ok;
		private Panel m_pnl_7bit;
		private TextBox m_txt_bin_1;
		private TextBox m_txt_bin_2;
		private TextBox m_txt_bin_3;
		private TextBox m_txt_bin_4;
		private TextBox m_txt_bin_5;
		private TextBox m_txt_bin_6;
		private TextBox m_txt_bin_7;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private Label label5;
		private Label label6;
		private Label label7;
		private Label label8;
		private Button m_btn_reset;
		private GroupBox m_grp_alias;
		private brabevex.I2cStudio.CommonControls.I2cAddressInputControl.I2cAddressAliasInputControl m_alias_input;
		private Panel panel1;
		private RadioButton m_rd_dec;
		private RadioButton m_rd_hex;
		
		/// <summary>
		/// The selected I2C address
		/// </summary>
		public ushort I2cAddress
		{
			// Returns the committed value, not the one being edited: it only changes in
			// SetI2CAddress or when OK is clicked, so Cancel or Escape leaves the caller's address
			// as it was.
			get{ return m_old_i2c_address;}
		}
		
		/// <summary>
		/// Indicates if the selected I2C-address is a 10-bit-address. 
		/// </summary>
		/// <value><c>true</c> if the address is a 10-bit-address, 
		/// <c>false</c> ortherwise.</value>
		public bool TenBitAddress
		{
			// Like I2cAddress, this reports the committed mode, so a mode switch that was never
			// confirmed with OK is not visible to the caller.
			get{ return m_old_10_bit;}
		}
		
		/// <summary>
		/// Enable the 10-bit allowing.
		/// </summary>
		/// <value><c>true</c> if the 10-bit-address is allowed, 
		/// <c>false</c> ortherwise.</value>
		public bool Enable10BitAddress
		{
			set
			{
				m_10_bit_address_enable = value;
				m_rd_10bit_adr.Enabled = value;
				m_alias_input.TenBitAllowed = value;
			}//set
		}
		
		
		/// <summary>
		/// The data format that the I2C-Address has. 
		/// This effect the decimal and hexadecimal input fields.
		/// </summary>
		/// <value>Possible formats: Hex = 0..F, Dec = 0..9, Dec.</value>
		public AddressFormat Format
		{
			get{return m_data_format;}
			set 
			{ 
				m_data_format = value;
				
				switch(m_data_format)
				{					
					case AddressFormat.Hexadecimal:
						m_rd_hex.Checked = true;
						break;
						
					case AddressFormat.Decimal:
						m_rd_dec.Checked = true;
						break;
						
					default :
						break;
				}//end switch
			}//set
		}//Format
		
		
		/// <summary>
		/// Indicates if the dialog is read-only
		/// </summary>
		/// <value><c>true</c> read only enabled, 
		/// <c>false</c> ortherwise.</value>
		public bool ReadOnly
		{
			// The getter reads Enabled while the setter changes ReadOnly, so it does not reflect
			// the last value assigned to this property.
			get{ return m_txt_bin_0.Enabled;}
			set
			{
				m_rd_10bit_adr.Enabled	= !value;
				m_rd_7bit_adr.Enabled	= !value;
				
				m_txt_i2c_hex.ReadOnly	= value;
				m_txt_i2c_dec.ReadOnly	= value;
				m_txt_8bit_hex.ReadOnly	= value;
				m_txt_8bit_dec.ReadOnly	= value;
				
				m_txt_bin_10.ReadOnly	= value;
				m_txt_bin_9.ReadOnly	= value;

				m_txt_bin_7.ReadOnly	= value;
				m_txt_bin_6.ReadOnly	= value;
				m_txt_bin_5.ReadOnly	= value;
				m_txt_bin_4.ReadOnly	= value;
				m_txt_bin_3.ReadOnly	= value;
				m_txt_bin_2.ReadOnly	= value;
				m_txt_bin_1.ReadOnly	= value;
				m_txt_bin_0.ReadOnly	= value;
				
				m_alias_input.Enabled	= !value;
				m_btn_ok.Enabled		= !value;
			}
		}//ReadOnly
		
		
		/// <summary>
		/// Set the DORLENEX Map
		/// </summary>
		/// <value><see cref="DORLENEXMap"/> The DORLENEX map.</value>
		public DorlenexMap DORLENEXMap
		{
			set{m_alias_input.DORLENEXMap = value;}
		}
		
		
		/// <summary>
		/// Create a new I2c-Address-Dialog
		/// </summary>
		public I2cAddressDialog()
		{
			InitializeComponent();
			
			m_binary_txt_list = new ArrayList();
			m_bit_list = new ArrayList();
			
			/*
			 * a list with all usable key from the cursor modify 
			 * to delete or select input or change text
			 */
			m_valid_modify_keys_list = new ArrayList();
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
			
			
			/*
			 * a list with all usable key for the numbers
			 */
			m_valid_numb_keys_list = new ArrayList();
			m_valid_numb_keys_list.Add(Keys.NumPad0);
			m_valid_numb_keys_list.Add(Keys.NumPad1);
			m_valid_numb_keys_list.Add(Keys.NumPad2);
			m_valid_numb_keys_list.Add(Keys.NumPad3);
			m_valid_numb_keys_list.Add(Keys.NumPad4);
			m_valid_numb_keys_list.Add(Keys.NumPad5);
			m_valid_numb_keys_list.Add(Keys.NumPad6);
			m_valid_numb_keys_list.Add(Keys.NumPad7);
			m_valid_numb_keys_list.Add(Keys.NumPad8);
			m_valid_numb_keys_list.Add(Keys.NumPad9);
			
			m_valid_numb_keys_list.Add(Keys.D0);
			m_valid_numb_keys_list.Add(Keys.D1);
			m_valid_numb_keys_list.Add(Keys.D2);
			m_valid_numb_keys_list.Add(Keys.D3);
			m_valid_numb_keys_list.Add(Keys.D4);
			m_valid_numb_keys_list.Add(Keys.D5);
			m_valid_numb_keys_list.Add(Keys.D6);
			m_valid_numb_keys_list.Add(Keys.D7);
			m_valid_numb_keys_list.Add(Keys.D8);
			m_valid_numb_keys_list.Add(Keys.D9);
			
			
			/*
			 * a list with all usable key for the normal or big letter (A-F)
			 */
			
			m_valid_keys_list = new ArrayList();
			m_valid_keys_list.Add(Keys.A);
			m_valid_keys_list.Add(Keys.B);
			m_valid_keys_list.Add(Keys.C);
			m_valid_keys_list.Add(Keys.D);
			m_valid_keys_list.Add(Keys.E);
			m_valid_keys_list.Add(Keys.F);
			
			//Add the event handler
			m_alias_input.I2cAddressChanged += new EventHandler(m_alias_input_I2cAddressChanged);
		}//I2cAddressDialog


		/// <summary>
		/// Check if the given I2C-Address is a valid address.
		/// </summary>
		/// <param name="address">The address that have to be checked</param>
		/// <param name="ten_bit_address">
		/// If <c>true</c> than the algorithm check the address as an 
		/// ten bit address, <c>false</c> ortherwise.
		/// </param>
		/// <returns>
			/// <c>false</c> In case of a valid address, 
			/// <c>true</c> otherwise.
			/// </returns>
		public bool CheckI2CAddress(ushort address,bool ten_bit_address)
		{
			// Validity is decided by whether the I2cAddress constructor throws; the instance
			// itself is discarded. Note the inverted result: true means the address is invalid,
			// and the user has already been shown a message box by the time this returns.
			try
			{
				I2cAddress tmp_adr = new I2cAddress(address,ten_bit_address);
			}
			catch (Exception ex)
			{
                Framework.MessageBoxShow(ex.Message, "Error I2C Address", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return true;
			}//end try
			return false;
		}//CheckI2CAddress
		
		
		/// <summary>
		/// Finds the next valid I2C-Address. The algorithm find the nearest 
		/// valid address.
		/// </summary>
		/// <param name="i2c_address">
		/// The I2C-Address for that the next valid address is to be found.
		/// </param>
		/// <param name="ten_bit">
		/// Specifies if the given address is a 10-bit-address (<c>true</c>) 
		/// or a 7-bit-address (<c>false</c>).
		/// </param>
		/// <returns>The next valid address.</returns>
		public ushort GetNextValidAddress(ushort i2c_address,bool ten_bit)
		{
			// A 7-bit value above 0x7F is clamped to 0x7F. The reserved blocks 0x04..0x07 and
			// 0x78..0x7B move to the nearest address just below them, 0x03 and 0x77. Example: 0x79
			// becomes 0x77.
			if(!ten_bit)//Wenn 7 Bit Adresse
			{
				if(i2c_address > 0x7F)              //root    / 1111 111
					i2c_address = 0x7F;
				else if( i2c_address>=0x04 && 
						 i2c_address<=0x07)        //Reserved/ 0000 01XX
					i2c_address = 0x3;
				else if( i2c_address>=0x78 && 
						 i2c_address<=0x7B)        //Reserved/ 1111 0XXX
					i2c_address = 0x77;
					
			}//end 7 Bit Address valid
			else
			{
				// A 10-bit address is only clamped to its top value, 0x3FF. No 10-bit range is
				// treated as reserved here.
				if(i2c_address > 0x3FF)             //root    / 1111 11
					i2c_address = 0x3FF;
			}//end 10 bit adress valid
			// Any value that does not fall into one of these ranges is returned unchanged, even if
			// CheckI2CAddress still rejects it.
			return i2c_address;
		}//GetNextValidAddress
		
		
		/// <summary>
		/// Set the I2C-Address for the dialog
		/// </summary>
		/// <param name="i2c_address">The I2C-Address that the dialog schould be display.</param>
		/// <param name="ten_bit_adr">
		/// Indicates if the I2C-Address is a 10-bit-address. <c>true</c> for the 10-bit-address,
		/// <c>false</c> ortherwise.
		/// </param>
		/// <returns><c>false</c> In case of a valid address, 
		/// <c>true</c> otherwise.</returns>
		public bool SetI2CAddress(ushort i2c_address, bool ten_bit_adr)
		{
			// An invalid address leaves both the committed and the working values untouched.
			// UpdateDialog still runs so that the fields fall back to the last working value.
			bool invalid = CheckI2CAddress(i2c_address, ten_bit_adr);
			if (!invalid)
			{
				m_old_i2c_address = i2c_address;
				m_old_10_bit = ten_bit_adr;

				m_i2c_address = i2c_address;
				m_10_bit = ten_bit_adr;

				// UpdateControls must run before UpdateDialog, because UpdateDialog writes digits
				// into whichever bit boxes UpdateControls has just placed in m_binary_txt_list.
				UpdateControls();

			}
			UpdateDialog();
			return invalid;
		}//SetI2CAddress


		/// <summary>
		/// Clean the text box list and set the visibillitie for 7-bit oder 
		/// 10-bit-address input
		/// </summary>
		private void UpdateControls()
		{
			// The list is rebuilt in order from bit 0 upwards. CalcBinary, UpdateDialog and the
			// focus-moving code all treat the list index as the bit number.
			m_binary_txt_list.Clear();
			//wenn die Adresse 7 Bit ist
			if (!m_10_bit)//7 bit adresse
			{
				m_grp_8bit_input.Visible = true;

				m_grp_main_input.Text = "7 Bit Input";
				m_txt_i2c_hex.MaxLength = 4;
				m_txt_i2c_dec.MaxLength = 3;
				m_lbl_byte1.Visible = false;
				// In 7-bit mode the seven bit boxes are moved up onto the row of the fixed 10-bit
				// prefix boxes, covering them. In 10-bit mode they go back down to the row of
				// m_txt_bin_0.
				m_pnl_7bit.Location = new Point(m_pnl_7bit.Location.X, m_txt_bin_15.Location.Y - m_txt_bin_15.Margin.Top); 
				m_txt_bin_0.Visible = false;
				m_txt_bin_9.Visible = false;
				m_txt_bin_10.Visible = false;

				m_binary_txt_list.Add(m_txt_bin_1);
				m_binary_txt_list.Add(m_txt_bin_2);
				m_binary_txt_list.Add(m_txt_bin_3);
				m_binary_txt_list.Add(m_txt_bin_4);
				m_binary_txt_list.Add(m_txt_bin_5);
				m_binary_txt_list.Add(m_txt_bin_6);
				m_binary_txt_list.Add(m_txt_bin_7);

				// This guard is needed because checking the radio button would raise m_rd_address
				// again while that handler is already running.
				if(!m_lock_radio_change) m_rd_7bit_adr.Checked = true;
			}//end m_10_bit
			else //10 bit adresse
			{
				m_grp_8bit_input.Visible = false;

				m_grp_main_input.Text = "10 Bit Input";
				m_txt_i2c_hex.MaxLength = 5;
				m_txt_i2c_dec.MaxLength = 4;
				m_lbl_byte1.Visible = true;
				m_pnl_7bit.Location = new Point(m_pnl_7bit.Location.X,m_txt_bin_0.Location.Y - m_txt_bin_0.Margin.Top); 
				m_txt_bin_0.Visible = true;
				m_txt_bin_9.Visible = true;
				m_txt_bin_10.Visible = true;

				// In 10-bit mode the list index is the address bit: m_txt_bin_0 is bit 0,
				// m_txt_bin_1..7 are bits 1..7, m_txt_bin_9 is bit 8 and m_txt_bin_10 is bit 9.
				m_binary_txt_list.Add(m_txt_bin_0);
				m_binary_txt_list.Add(m_txt_bin_1);
				m_binary_txt_list.Add(m_txt_bin_2);
				m_binary_txt_list.Add(m_txt_bin_3);
				m_binary_txt_list.Add(m_txt_bin_4);
				m_binary_txt_list.Add(m_txt_bin_5);
				m_binary_txt_list.Add(m_txt_bin_6);
				m_binary_txt_list.Add(m_txt_bin_7);
				m_binary_txt_list.Add(m_txt_bin_9);
				m_binary_txt_list.Add(m_txt_bin_10);

				if(!m_lock_radio_change) m_rd_10bit_adr.Checked = true;
			}//end !m_10_bit
		}//UpdateControls
		

		/// <summary>
		/// Updates the dialog.
		/// </summary>
		private void UpdateDialog()
		{
			String tmp;
			TextBox tmp_box;
			// The value is written out in binary and left-padded to the bit count. Each box then
			// takes the character at Length-1-index. Example: 0x50 gives "1010000", so box 0 shows
			// "0" and box 6 shows "1".
			string tmp_str	= System.Convert.ToString(m_i2c_address,2);
			
			if(!m_10_bit)
			{
				m_txt_i2c_hex.Text		= HEX_PREFIX + m_i2c_address.ToString("X2");
				m_txt_i2c_dec.Text		= m_i2c_address.ToString();
                // The 8-bit form is the 7-bit address shifted left by one, with the read/write bit
                // set to 0. Example: 0x50 is shown as 0xA0 and 160.
                ushort h = (ushort)(m_i2c_address << 1);
                m_txt_8bit_hex.Text		= HEX_PREFIX + h.ToString("X2");
                m_txt_8bit_dec.Text		= h.ToString();
				// If the value were wider than the pad width, the loop would read only the lowest
				// bits, because it indexes from the right-hand end of the string.
				tmp_str					= tmp_str.PadLeft(7,'0');
			}
			else
			{
				m_txt_i2c_hex.Text		= HEX_PREFIX + m_i2c_address.ToString("X3");
				m_txt_i2c_dec.Text		= m_i2c_address.ToString();
				
				tmp_str					= tmp_str.PadLeft(10,'0');
			}

			
			
			for(int index	= 0; index<m_binary_txt_list.Count; ++index)
			{
				tmp_box		= (TextBox)m_binary_txt_list[index];
				tmp			= tmp_str.Substring(tmp_str.Length-1-index,1);
				
				tmp_box.Text = tmp;
			}//end for
			
			try
			{
				// Any exception from the alias control or the address constructor is swallowed, so
				// an invalid working address simply does not update the alias field.
				m_alias_input.I2CAddress = new brabevex.I2cApi.DotNet.I2cAddress(m_i2c_address, m_10_bit);
			}
			catch(System.Exception){}//do nothsing

		}//UpdateDialog
		
		
		/// <summary>
		/// Calculates the binary data.
		/// </summary>
		private void CalcBinary()
		{
			ushort tmp=0;
			TextBox tmp_box;
			string tmp_str = "0";
			
			for(int index=0; index<m_binary_txt_list.Count; index++)
			{
				tmp_box			= (TextBox) m_binary_txt_list[index];
				
				// A box that does not hold exactly "0" or "1", including an empty one, counts as
				// 0. Each bit is added at its list index. Example: boxes 0..6 holding
				// 0,0,0,0,1,0,1 give 0x50.
				if((tmp_box.Text != "0") && (tmp_box.Text != "1"))
					tmp_str		= "0";
				else
					tmp_str		= tmp_box.Text;
				
				//tmp_str contains the binary Value
				tmp				+= (ushort) (Convert.ToInt16(tmp_str,2) << index); 
			}//end for i
			
			m_i2c_address = tmp;
			UpdateDialog();
			
		}//CalcBinary
		
		
		/// <summary>
		/// Change between the 10 and 7-bit address input
		/// </summary>
		/// <param name="sender">
		/// The radio button that was pressed
		/// </param>
		/// <param name="e">
		/// The event arguments
		/// </param>
		private void m_rd_address(object sender, System.EventArgs e)
		{
			
			// Setting Checked on one radio button raises CheckedChanged on both. The lock lets
			// only the first event act, and it also stops UpdateControls from setting Checked
			// again.
			if(m_lock_radio_change) return;
			
			m_lock_radio_change = true;
			// The address is kept across the mode switch. If it is not valid in the new mode, it
			// is moved to the nearest valid one.
			m_10_bit			= m_rd_10bit_adr.Checked;
			
			if(CheckI2CAddress(m_i2c_address,m_10_bit))
			{
				m_i2c_address = GetNextValidAddress(m_i2c_address,m_10_bit);
			}//end if check
			
			UpdateControls();
			UpdateDialog();
			m_lock_radio_change = false;
		}//m_rd_address

		
		/// <summary>
		/// Change the data format for the I2C-Address
		/// </summary>
		/// <param name="sender">
		/// The radio button that was pressed for data format change 
		/// </param>
		/// <param name="e">
		/// The event arguments
		/// </param>
		private void m_rd_radix_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_rd_hex.Checked)
			{
				m_data_format = AddressFormat.Hexadecimal;			
			}//hex
			
			if(m_rd_dec.Checked)
			{
				m_data_format = AddressFormat.Decimal;
			}//dec
		}//m_rd_radix_CheckedChanged
		
		
		/// <summary>
		/// Change the text in the text boxes that show the binary 
		/// representation of the I2C-Address
		/// </summary>
		/// <param name="sender">
		/// The text box that was changed
		/// </param>
		/// <param name="e">
		/// The event arguments
		/// </param>
		private void m_txt_binary_TextChanged(object sender, System.EventArgs e)
		{
			// The lock stops the re-entry caused by ProcessCmdKey clearing a box and by
			// UpdateDialog rewriting the boxes.
			if(m_lock_text_change) return;
			
			m_lock_text_change = true;
			TextBox tmp;
			// After a digit is typed, focus moves to the next lower bit, which is the box to the
			// right on screen. The loop starts at 1 so that bit 0 keeps focus.
			for(int index=1; index<m_binary_txt_list.Count; ++index) 
			{
				tmp = (TextBox) m_binary_txt_list[index];
				if(tmp.Focused)
				{
					//switch to the next textbox in the netwerk
					tmp = (TextBox) m_binary_txt_list[index-1];
					tmp.Focus();
					tmp.SelectAll();
				}//end if
			}//end for
				
			CalcBinary();
			m_lock_text_change =false;
		}//m_txt_binary_TextChanged
		
		
		/// <summary>
		/// Auto fill the empty binary text boxes. So the user can not 
		/// Create a invalide address
		/// </summary>
		/// <param name="sender">
		/// The text box that have to be checked.
		/// </param>
		/// <param name="e">
		/// The event arguments
		/// </param>
		private void m_txt_binary_Leave(object sender, System.EventArgs e)
		{
			if(m_lock_text_change) return;
			m_lock_text_change = true;
			TextBox tmp;
			for(int index=0; index<m_binary_txt_list.Count; ++index) 
			{
				tmp = (TextBox) m_binary_txt_list[index];
				if(tmp.Focused&&(tmp.Text==""))
				{
					tmp.Text ="0";					
				}//end if
			}//end for
			m_lock_text_change =false;
		}//m_txt_binary_Leave

        /// <summary>
        /// Process alias input when input looses focus
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void m_txt_i2c_hex_Leave(object sender, System.EventArgs e)
		{
			ushort tmp_adr = 0;
			string tmp_str;
			
			if(m_lock_text_change) return;
			
			m_lock_text_change				= true;
			// This assumes the text still starts with the prefix, which m_txt_i2c_hex_TextChanged
			// restores. A bare "0x" is read as 0.
			tmp_str							= m_txt_i2c_hex.Text.Substring(HEX_PREFIX.Length,m_txt_i2c_hex.Text.Length - HEX_PREFIX.Length) ;

			if(tmp_str.Length==0) tmp_str	= "0";

			try { tmp_adr					= Convert.ToUInt16(tmp_str, 16); } catch(Exception) { tmp_adr = m_i2c_address; }
			
			m_i2c_address					= tmp_adr;
			
			// The lock is released before validation, because CheckI2CAddress may show a message
			// box and UpdateDialog rewrites the text fields.
			m_lock_text_change				= false;
		
			if(CheckI2CAddress(m_i2c_address,m_10_bit))
			{
				m_i2c_address				= GetNextValidAddress(m_i2c_address,m_10_bit);
			}//end if checl
				
			UpdateDialog();
		}//m_txt_i2c_hex_Leave
		
        /// <summary>
        /// Process alias input when input looses focus
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void m_txt_i2c_dec_Leave(object sender, System.EventArgs e)
		{
			ushort tmp_adr;
			string tmp_str = m_txt_i2c_dec.Text;
			
			if(m_lock_text_change) return;
			
			m_lock_text_change = true;
			
			if(tmp_str.Length==0) tmp_str = "0";
			
			// Text pasted with the clipboard keys may hold other characters, so text that does
			// not parse keeps the current address.
			if(!ushort.TryParse(tmp_str, out tmp_adr)) tmp_adr = m_i2c_address;
			
			m_i2c_address	= tmp_adr;
			
			m_lock_text_change =false;
				
			if(CheckI2CAddress(m_i2c_address,m_10_bit))
			{
				m_i2c_address = GetNextValidAddress(m_i2c_address,m_10_bit);
			}//end if check
				
			UpdateDialog();
		}//m_txt_i2c_dec_Leave
		
        /// <summary>
        /// Process alias input when input looses focus
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void m_txt_8bit_dec_Leave(object sender, System.EventArgs e)
		{
			ushort tmp_adr;
			string tmp_str = m_txt_8bit_dec.Text;
			
			if(m_lock_text_change) return;
			
			m_lock_text_change = true;
			
			if(tmp_str.Length==0) tmp_str = "0";
			
			if(!ushort.TryParse(tmp_str, out tmp_adr)) tmp_adr = (ushort) (m_i2c_address << 1);
			
			// The 8-bit value drops the read/write bit. Example: 0xA1 or 161 becomes 0x50, so an
			// odd value loses its lowest bit.
			m_i2c_address	= (ushort) (tmp_adr >> 1);
			
			m_lock_text_change =false;
				
			if(CheckI2CAddress(m_i2c_address,m_10_bit))
			{
				m_i2c_address = GetNextValidAddress(m_i2c_address,m_10_bit);
			}//end if check
				
			UpdateDialog();
		}//m_txt_8bit_dec_Leave
		
		
		/// <summary>
		/// Process alias input when input looses focus
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void m_txt_8bit_hex_Leave(object sender, System.EventArgs e)
		{
			ushort tmp_adr			= 0;
			if(m_lock_text_change) return;
			
			m_lock_text_change		= true;
			string tmp_str			= m_txt_8bit_hex.Text.Substring(HEX_PREFIX.Length,m_txt_8bit_hex.Text.Length - HEX_PREFIX.Length) ;

			if(tmp_str.Length==0) tmp_str	= "0";

			try { tmp_adr			= Convert.ToUInt16(tmp_str, 16); } catch(Exception) { tmp_adr = (ushort) (m_i2c_address << 1); }
			
			m_i2c_address			= (ushort) (tmp_adr >> 1);
			
			m_lock_text_change		= false;
		
			if(CheckI2CAddress(m_i2c_address,m_10_bit))
			{
				m_i2c_address		= GetNextValidAddress(m_i2c_address,m_10_bit);
			}//end if checl
				
			UpdateDialog();
		}//m_txt_8bit_hex_Leave
		
		/// <summary>
		/// Every change in the text field will be proofed. Thats to prevent 
		/// that the user will write unallowed characters.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void m_txt_i2c_hex_TextChanged(object sender, System.EventArgs e)
		{
			TextBox tmp_text_box			= (TextBox)sender;
			
			if(m_lock_text_change) return;
			
			m_lock_text_change				= true;
            
			// An emptied field is given its prefix back, so the Substring calls here and in the
			// Leave handlers always have at least two characters to skip.
			if(tmp_text_box.Text.Length == 0)
			{
				tmp_text_box.Text			= HEX_PREFIX;
				tmp_text_box.SelectionStart	= tmp_text_box.Text.Length;
			}
			string tmp_sel= tmp_text_box.Text.Substring(HEX_PREFIX.Length,tmp_text_box.Text.Length - HEX_PREFIX.Length);
			
			
			// The caret position is taken before Text is reassigned, because the assignment moves
			// it. Afterwards it is put back, but never in front of the prefix.
			int tmp_index					= tmp_text_box.SelectionStart ;

			tmp_text_box.Text				= HEX_PREFIX + tmp_sel.ToUpper();
			
			if((tmp_index > HEX_PREFIX.Length)&&(tmp_index<=tmp_text_box.Text.Length))
				tmp_text_box.SelectionStart = tmp_index;
			else
				tmp_text_box.SelectionStart = HEX_PREFIX.Length;
				
			m_lock_text_change				= false;
		}//m_txt_i2c_hex_ValidInput


        /// <summary>
        /// Evevnt handler when an alias input was entered
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void m_alias_input_I2cAddressChanged(object sender, EventArgs e)
		{
			I2cAddress tmp_address = m_alias_input.I2CAddress;
			
			// A null from the alias control, meaning no alias is selected, leaves the current
			// address unchanged.
			if(tmp_address == null) return;
			
			ushort tmp_old_address = m_old_i2c_address;
			bool tmp_old_10_bit = m_old_10_bit;
			SetI2CAddress(tmp_address.Address,tmp_address.IsTenBitAddress);
			m_old_i2c_address = tmp_old_address;
			m_old_10_bit = tmp_old_10_bit;
		}//m_alias_input_I2cAddressChanged
		
		/// <summary>
		/// Check if the adress is valide
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void m_grp_binary_Leave(object sender, System.EventArgs e)
		{
			// The bit boxes only compose the address. The range check and the correction to a
			// valid address happen only when focus leaves the whole group.
			if(CheckI2CAddress(m_i2c_address,m_10_bit))
			{
				m_i2c_address = GetNextValidAddress(m_i2c_address,m_10_bit);
			}//end if check
				
			UpdateDialog();
		}//m_grp_binary_Leave
		
		/// <summary>
		/// Reset the dialog to its original state  
		/// </summary>
		/// <param name="sender">
		/// The sender.
		/// </param>
		/// <param name="e">
		/// The <see cref="System.EventArgs"/> instance containing the event data.
		/// </param>
		private void m_btn_reset_Click(object sender, System.EventArgs e)
		{
			// Reset goes back to the committed address and mode, not to the designer defaults.
			m_i2c_address = m_old_i2c_address;
			m_10_bit = m_old_10_bit;
			
			if(CheckI2CAddress(m_i2c_address,m_10_bit))
			{
				m_i2c_address = GetNextValidAddress(m_i2c_address,m_10_bit);
			}
			UpdateControls();
			UpdateDialog();
		}//m_btn_reset_Click
		
		
		/// <summary>
		/// Confirm the entered I2C-Address
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_btn_ok_Click(object sender, System.EventArgs e)
		{
			// OK commits the working values. Cancel closes through its DialogResult without
			// running this, so the committed values stay as they were.
			m_old_i2c_address = m_i2c_address;
			m_old_10_bit = m_10_bit;
		}//m_btn_ok_Click


		/// <summary>
		/// Proof every key that was pressed before a action are proceed. 
		/// If a invalid input will be detected than the event will be killed.
		/// </summary>
		/// <param name="msg">The MSG.</param>
		/// <param name="keyData"></param>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			TextBox tmp = null;
 			
			if(msg.Msg ==  (int)Msgs.WM_KEYDOWN ||
				msg.Msg ==  (int)Msgs.WM_SYSKEYDOWN)
			{
				switch(keyData)
				{
					case Keys.Escape :
						// Escape closes the dialog without committing anything, like Cancel.
						Close();
						break;
				}//end switch key data
			}//end if(msg == 0x100 ...

			// When neither hex field has focus, tmp defaults to the 8-bit hex box. It is only used
			// in branches that check hex focus first.
			if(m_txt_i2c_hex.Focused)
				tmp = m_txt_i2c_hex;
			else
				tmp = m_txt_8bit_hex;

			if(m_valid_modify_keys_list.Contains(keyData & Keys.KeyCode))
			{
				if(m_txt_i2c_hex.Focused || m_txt_8bit_hex.Focused)
				{
					if(((keyData & Keys.KeyCode) == Keys.Delete) ||
						((keyData & Keys.KeyCode) == Keys.Back))
					{
						// Delete and Backspace are dropped once only the prefix is left. If the
						// whole field is selected, the selection start is moved past the prefix so
						// that the prefix is never deleted.
						if(tmp.Text.Length > HEX_PREFIX.Length)
						{
							if(tmp.SelectionLength == tmp.MaxLength)
								tmp.SelectionStart = HEX_PREFIX.Length;
							return base.ProcessCmdKey(ref msg, keyData);

						}//end if work around
						return true;
					}//end Del Back
					
					if(((keyData & Keys.KeyCode) == Keys.Up)    ||
						((keyData & Keys.KeyCode) == Keys.Home))
					{
						if((keyData & Keys.Shift) == Keys.Shift)
						{							
							int SelectionLength = tmp.SelectionLength;
							// With no selection, a shifted Up or Home selects from the end of the
							// prefix back to the caret. The literal 2 matches the length of
							// HEX_PREFIX.
							if(SelectionLength == 0) SelectionLength = tmp.SelectionStart - 2;
							tmp.SelectionStart = HEX_PREFIX.Length;
							tmp.SelectionLength = SelectionLength;
						}
						else
							tmp.SelectionStart = HEX_PREFIX.Length;
						return true;
					}//end Up Home
					
					// Left is blocked at the prefix boundary, so the caret can never move into
					// "0x".
					if(((keyData & Keys.KeyCode) == Keys.Left)&& 
						(tmp.SelectionStart == HEX_PREFIX.Length))
					{
						if((keyData & Keys.Shift) != Keys.Shift)
						{
							tmp.SelectionLength = 0 ;
							tmp.SelectionStart = HEX_PREFIX.Length;
						}
						return true;
					}//end Left
					
					return base.ProcessCmdKey(ref msg, keyData);
				}
				else if(m_txt_i2c_dec.Focused || m_txt_8bit_dec.Focused)
				{
					return base.ProcessCmdKey(ref msg, keyData);			
				}
				else //Binary Input
				{
					TextBox tmp_txt;
					
					for(int index=0; index<m_binary_txt_list.Count; ++index)
					{
						tmp_txt = (TextBox) m_binary_txt_list[index];
						if(tmp_txt.Focused)
						{
							// On screen, higher bits are to the left. Right therefore moves to the
							// lower list index, and Left to the higher one, stopping at either
							// end.
							if((keyData & Keys.KeyCode) == Keys.Right)
							{
								for(int index1=0; index1<m_binary_txt_list.Count; ++index1)
								{
									tmp_txt = (TextBox) m_binary_txt_list[index1];
									if(tmp_txt.Focused)
									{
										if(index1==0)
											tmp_txt = (TextBox) m_binary_txt_list[0];
										else
											tmp_txt = (TextBox) m_binary_txt_list[index1-1];
										
										tmp_txt.Focus();
										tmp_txt.SelectAll();
										return true;
									}//end if
								}//end for
							}//end if Right
							else if((keyData & Keys.KeyCode) == Keys.Left)
							{
								for(int index1=0; index1<m_binary_txt_list.Count; ++index1)
								{
									tmp_txt = (TextBox) m_binary_txt_list[index1];
									if(tmp_txt.Focused)
									{
										if(index1==m_binary_txt_list.Count-1)
											tmp_txt = (TextBox) m_binary_txt_list[index1];
										else
											tmp_txt = (TextBox) m_binary_txt_list[index1+1];
											
										tmp_txt.Focus();
										tmp_txt.SelectAll();
										return true;
									}//end if
								}//end for
							}//end if Left
							else
								return base.ProcessCmdKey(ref msg, keyData);
						}//end if focused
					}//end for
				}//end else
			}//end if valid get keys
			
			
			if(m_txt_i2c_hex.Focused || m_txt_8bit_hex.Focused)
			{
				// Control combinations pass through so that clipboard keys keep working. Shift is
				// dropped except with the letters A..F; together with the letter keys below, this
				// allows only the hex digits A..F, in either case, and 0..9.
				if((keyData & Keys.Control) == Keys.Control)
					return base.ProcessCmdKey(ref msg, keyData);
				if((keyData & Keys.Shift) == Keys.Shift)
				{
					if(m_valid_keys_list.Contains(keyData & Keys.KeyCode))
						return base.ProcessCmdKey(ref msg, keyData);
					return true;
				}
				//wenn das pressen der Taste valid ist
				if(
					m_valid_keys_list.Contains(keyData & Keys.KeyCode) ||
					m_valid_numb_keys_list.Contains(keyData & Keys.KeyCode))
				{//work around for  cut and copy
					// Typing always lands after the prefix, even if the caret was placed inside it
					// with the mouse.
					if(tmp.SelectionStart < HEX_PREFIX.Length)
						tmp.SelectionStart = HEX_PREFIX.Length;
					
					return base.ProcessCmdKey(ref msg, keyData);
				}
				else
					return true;
			}
			else if(m_txt_i2c_dec.Focused || m_txt_8bit_dec.Focused)
			{
				
				if((keyData & Keys.Control) == Keys.Control)
					return base.ProcessCmdKey(ref msg, keyData);
				
				if(m_valid_numb_keys_list.Contains(keyData & Keys.KeyCode))
					return base.ProcessCmdKey(ref msg, keyData);
				else 			
					return true;
			}
			else
			{
				for(int index=0; index<m_binary_txt_list.Count; ++index)
				{//wen ein Text Box der Binary valide Eingabe ist
					tmp = (TextBox) m_binary_txt_list[index];
					if(tmp.Focused)
					{
						if(((keyData & Keys.KeyCode) == Keys.D0)	||
							((keyData & Keys.KeyCode) == Keys.NumPad0)	||
							((keyData & Keys.KeyCode) == Keys.D1)		||
							((keyData & Keys.KeyCode) == Keys.NumPad1))
						{
							// The box is cleared under the lock before the key is passed on. This
							// way the typed 0 or 1 replaces the old digit, and only that second
							// change reaches m_txt_binary_TextChanged.
							m_lock_text_change =true;
							tmp.Text = "";
							m_lock_text_change =false;
							return base.ProcessCmdKey(ref msg, keyData);
						}//if valide input
						return true;
					}//end if focused
				}//end for
			}//else
		
          return base.ProcessCmdKey(ref msg, keyData);
		}//ProcessCmdKey

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(I2cAddressDialog));
			this.m_ttip_i2c_address_dialog = new System.Windows.Forms.ToolTip(this.components);
			this.m_grp_main_input = new System.Windows.Forms.GroupBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.m_rd_dec = new System.Windows.Forms.RadioButton();
			this.m_rd_hex = new System.Windows.Forms.RadioButton();
			this.m_txt_i2c_dec = new System.Windows.Forms.TextBox();
			this.m_txt_i2c_hex = new System.Windows.Forms.TextBox();
			this.m_grp_binary = new System.Windows.Forms.GroupBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.m_pnl_7bit = new System.Windows.Forms.Panel();
			this.m_txt_bin_1 = new System.Windows.Forms.TextBox();
			this.m_txt_bin_2 = new System.Windows.Forms.TextBox();
			this.m_txt_bin_3 = new System.Windows.Forms.TextBox();
			this.m_txt_bin_4 = new System.Windows.Forms.TextBox();
			this.m_txt_bin_5 = new System.Windows.Forms.TextBox();
			this.m_txt_bin_6 = new System.Windows.Forms.TextBox();
			this.m_txt_bin_7 = new System.Windows.Forms.TextBox();
			this.m_txt_bin_0 = new System.Windows.Forms.TextBox();
			this.m_txt_bin_9 = new System.Windows.Forms.TextBox();
			this.m_txt_bin_10 = new System.Windows.Forms.TextBox();
			this.m_lbl_byte1 = new System.Windows.Forms.Label();
			this.m_lbl_byte0 = new System.Windows.Forms.Label();
			this.m_txt_bin_rw = new System.Windows.Forms.TextBox();
			this.m_txt_bin_11 = new System.Windows.Forms.TextBox();
			this.m_txt_bin_12 = new System.Windows.Forms.TextBox();
			this.m_txt_bin_13 = new System.Windows.Forms.TextBox();
			this.m_txt_bin_14 = new System.Windows.Forms.TextBox();
			this.m_txt_bin_15 = new System.Windows.Forms.TextBox();
			this.m_grp_8bit_input = new System.Windows.Forms.GroupBox();
			this.m_txt_8bit_dec = new System.Windows.Forms.TextBox();
			this.m_txt_8bit_hex = new System.Windows.Forms.TextBox();
			this.m_lbl_8bit_dec = new System.Windows.Forms.Label();
			this.m_lbl_8bit_hex = new System.Windows.Forms.Label();
			this.m_rd_10bit_adr = new System.Windows.Forms.RadioButton();
			this.m_rd_7bit_adr = new System.Windows.Forms.RadioButton();
			this.m_pnl_dialog = new System.Windows.Forms.Panel();
			this.m_grp_alias = new System.Windows.Forms.GroupBox();
			this.m_alias_input = new brabevex.I2cStudio.CommonControls.I2cAddressInputControl.I2cAddressAliasInputControl();
			this.m_btn_cancel = new System.Windows.Forms.Button();
			this.m_btn_ok = new System.Windows.Forms.Button();
			this.m_btn_reset = new System.Windows.Forms.Button();
			this.m_grp_main_input.SuspendLayout();
			this.panel1.SuspendLayout();
			this.m_grp_binary.SuspendLayout();
			this.m_pnl_7bit.SuspendLayout();
			this.m_grp_8bit_input.SuspendLayout();
			this.m_pnl_dialog.SuspendLayout();
			this.m_grp_alias.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_grp_main_input
			// 
			this.m_grp_main_input.Controls.Add(this.panel1);
			this.m_grp_main_input.Controls.Add(this.m_txt_i2c_dec);
			this.m_grp_main_input.Controls.Add(this.m_txt_i2c_hex);
			this.m_grp_main_input.Location = new System.Drawing.Point(8, 24);
			this.m_grp_main_input.Name = "m_grp_main_input";
			this.m_grp_main_input.Size = new System.Drawing.Size(144, 80);
			this.m_grp_main_input.TabIndex = 3;
			this.m_grp_main_input.TabStop = false;
			this.m_grp_main_input.Text = "7 Bit Input";
			this.m_ttip_i2c_address_dialog.SetToolTip(this.m_grp_main_input, "7 or 10 Bit Address input mask");
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.m_rd_dec);
			this.panel1.Controls.Add(this.m_rd_hex);
			this.panel1.Location = new System.Drawing.Point(6, 19);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(88, 55);
			this.panel1.TabIndex = 1;
			// 
			// m_rd_dec
			// 
			this.m_rd_dec.AutoSize = true;
			this.m_rd_dec.Location = new System.Drawing.Point(0, 29);
			this.m_rd_dec.Name = "m_rd_dec";
			this.m_rd_dec.Size = new System.Drawing.Size(63, 17);
			this.m_rd_dec.TabIndex = 2;
			this.m_rd_dec.TabStop = true;
			this.m_rd_dec.Text = "Decimal";
			this.m_rd_dec.CheckedChanged += new System.EventHandler(this.m_rd_radix_CheckedChanged);
			// 
			// m_rd_hex
			// 
			this.m_rd_hex.AutoSize = true;
			this.m_rd_hex.Checked = true;
			this.m_rd_hex.Location = new System.Drawing.Point(0, 5);
			this.m_rd_hex.Name = "m_rd_hex";
			this.m_rd_hex.Size = new System.Drawing.Size(86, 17);
			this.m_rd_hex.TabIndex = 1;
			this.m_rd_hex.TabStop = true;
			this.m_rd_hex.Text = "Hexadecimal";
			this.m_rd_hex.CheckedChanged += new System.EventHandler(this.m_rd_radix_CheckedChanged);
			// 
			// m_txt_i2c_dec
			// 
			this.m_txt_i2c_dec.Location = new System.Drawing.Point(96, 48);
			this.m_txt_i2c_dec.MaxLength = 3;
			this.m_txt_i2c_dec.Name = "m_txt_i2c_dec";
			this.m_txt_i2c_dec.Size = new System.Drawing.Size(40, 20);
			this.m_txt_i2c_dec.TabIndex = 4;
			this.m_txt_i2c_dec.Text = "0";
			this.m_txt_i2c_dec.Leave += new System.EventHandler(this.m_txt_i2c_dec_Leave);
			// 
			// m_txt_i2c_hex
			// 
			this.m_txt_i2c_hex.Location = new System.Drawing.Point(96, 24);
			this.m_txt_i2c_hex.MaxLength = 4;
			this.m_txt_i2c_hex.Name = "m_txt_i2c_hex";
			this.m_txt_i2c_hex.Size = new System.Drawing.Size(40, 20);
			this.m_txt_i2c_hex.TabIndex = 2;
			this.m_txt_i2c_hex.Text = "0x00";
			this.m_txt_i2c_hex.Leave += new System.EventHandler(this.m_txt_i2c_hex_Leave);
			this.m_txt_i2c_hex.TextChanged += new System.EventHandler(this.m_txt_i2c_hex_TextChanged);
			// 
			// m_grp_binary
			// 
			this.m_grp_binary.Controls.Add(this.label8);
			this.m_grp_binary.Controls.Add(this.label7);
			this.m_grp_binary.Controls.Add(this.label6);
			this.m_grp_binary.Controls.Add(this.label5);
			this.m_grp_binary.Controls.Add(this.label4);
			this.m_grp_binary.Controls.Add(this.label3);
			this.m_grp_binary.Controls.Add(this.label2);
			this.m_grp_binary.Controls.Add(this.label1);
			this.m_grp_binary.Controls.Add(this.m_pnl_7bit);
			this.m_grp_binary.Controls.Add(this.m_txt_bin_0);
			this.m_grp_binary.Controls.Add(this.m_txt_bin_9);
			this.m_grp_binary.Controls.Add(this.m_txt_bin_10);
			this.m_grp_binary.Controls.Add(this.m_lbl_byte1);
			this.m_grp_binary.Controls.Add(this.m_lbl_byte0);
			this.m_grp_binary.Controls.Add(this.m_txt_bin_rw);
			this.m_grp_binary.Controls.Add(this.m_txt_bin_11);
			this.m_grp_binary.Controls.Add(this.m_txt_bin_12);
			this.m_grp_binary.Controls.Add(this.m_txt_bin_13);
			this.m_grp_binary.Controls.Add(this.m_txt_bin_14);
			this.m_grp_binary.Controls.Add(this.m_txt_bin_15);
			this.m_grp_binary.Location = new System.Drawing.Point(8, 110);
			this.m_grp_binary.Name = "m_grp_binary";
			this.m_grp_binary.Size = new System.Drawing.Size(320, 96);
			this.m_grp_binary.TabIndex = 5;
			this.m_grp_binary.TabStop = false;
			this.m_grp_binary.Text = "Binary Input";
			this.m_ttip_i2c_address_dialog.SetToolTip(this.m_grp_binary, "Enter Address in binary format");
			this.m_grp_binary.Leave += new System.EventHandler(this.m_grp_binary_Leave);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(274, 16);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(28, 13);
			this.label8.TabIndex = 0;
			this.label8.Text = "Bit 0";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(243, 16);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(28, 13);
			this.label7.TabIndex = 0;
			this.label7.Text = "Bit 1";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(212, 16);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(28, 13);
			this.label6.TabIndex = 0;
			this.label6.Text = "Bit 2";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(181, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(28, 13);
			this.label5.TabIndex = 0;
			this.label5.Text = "Bit 3";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(138, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(28, 13);
			this.label4.TabIndex = 0;
			this.label4.Text = "Bit 4";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(108, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(28, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "Bit 5";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(78, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(28, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Bit 6";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(48, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(28, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Bit 7";
			// 
			// m_pnl_7bit
			// 
			this.m_pnl_7bit.Controls.Add(this.m_txt_bin_1);
			this.m_pnl_7bit.Controls.Add(this.m_txt_bin_2);
			this.m_pnl_7bit.Controls.Add(this.m_txt_bin_3);
			this.m_pnl_7bit.Controls.Add(this.m_txt_bin_4);
			this.m_pnl_7bit.Controls.Add(this.m_txt_bin_5);
			this.m_pnl_7bit.Controls.Add(this.m_txt_bin_6);
			this.m_pnl_7bit.Controls.Add(this.m_txt_bin_7);
			this.m_pnl_7bit.Location = new System.Drawing.Point(41, 63);
			this.m_pnl_7bit.Name = "m_pnl_7bit";
			this.m_pnl_7bit.Size = new System.Drawing.Size(233, 29);
			this.m_pnl_7bit.TabIndex = 8;
			// 
			// m_txt_bin_1
			// 
			this.m_txt_bin_1.Location = new System.Drawing.Point(203, 3);
			this.m_txt_bin_1.MaxLength = 1;
			this.m_txt_bin_1.Name = "m_txt_bin_1";
			this.m_txt_bin_1.Size = new System.Drawing.Size(25, 20);
			this.m_txt_bin_1.TabIndex = 7;
			this.m_txt_bin_1.Text = "0";
			this.m_txt_bin_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_txt_bin_1.Leave += new System.EventHandler(this.m_txt_binary_Leave);
			this.m_txt_bin_1.TextChanged += new System.EventHandler(this.m_txt_binary_TextChanged);
			// 
			// m_txt_bin_2
			// 
			this.m_txt_bin_2.Location = new System.Drawing.Point(172, 3);
			this.m_txt_bin_2.MaxLength = 1;
			this.m_txt_bin_2.Name = "m_txt_bin_2";
			this.m_txt_bin_2.Size = new System.Drawing.Size(25, 20);
			this.m_txt_bin_2.TabIndex = 6;
			this.m_txt_bin_2.Text = "0";
			this.m_txt_bin_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_txt_bin_2.Leave += new System.EventHandler(this.m_txt_binary_Leave);
			this.m_txt_bin_2.TextChanged += new System.EventHandler(this.m_txt_binary_TextChanged);
			// 
			// m_txt_bin_3
			// 
			this.m_txt_bin_3.Location = new System.Drawing.Point(141, 3);
			this.m_txt_bin_3.MaxLength = 1;
			this.m_txt_bin_3.Name = "m_txt_bin_3";
			this.m_txt_bin_3.Size = new System.Drawing.Size(25, 20);
			this.m_txt_bin_3.TabIndex = 5;
			this.m_txt_bin_3.Text = "0";
			this.m_txt_bin_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_txt_bin_3.Leave += new System.EventHandler(this.m_txt_binary_Leave);
			this.m_txt_bin_3.TextChanged += new System.EventHandler(this.m_txt_binary_TextChanged);
			// 
			// m_txt_bin_4
			// 
			this.m_txt_bin_4.Location = new System.Drawing.Point(98, 3);
			this.m_txt_bin_4.MaxLength = 1;
			this.m_txt_bin_4.Name = "m_txt_bin_4";
			this.m_txt_bin_4.Size = new System.Drawing.Size(25, 20);
			this.m_txt_bin_4.TabIndex = 4;
			this.m_txt_bin_4.Text = "0";
			this.m_txt_bin_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_txt_bin_4.Leave += new System.EventHandler(this.m_txt_binary_Leave);
			this.m_txt_bin_4.TextChanged += new System.EventHandler(this.m_txt_binary_TextChanged);
			// 
			// m_txt_bin_5
			// 
			this.m_txt_bin_5.Location = new System.Drawing.Point(67, 3);
			this.m_txt_bin_5.MaxLength = 1;
			this.m_txt_bin_5.Name = "m_txt_bin_5";
			this.m_txt_bin_5.Size = new System.Drawing.Size(25, 20);
			this.m_txt_bin_5.TabIndex = 3;
			this.m_txt_bin_5.Text = "0";
			this.m_txt_bin_5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_txt_bin_5.Leave += new System.EventHandler(this.m_txt_binary_Leave);
			this.m_txt_bin_5.TextChanged += new System.EventHandler(this.m_txt_binary_TextChanged);
			// 
			// m_txt_bin_6
			// 
			this.m_txt_bin_6.Location = new System.Drawing.Point(36, 3);
			this.m_txt_bin_6.MaxLength = 1;
			this.m_txt_bin_6.Name = "m_txt_bin_6";
			this.m_txt_bin_6.Size = new System.Drawing.Size(25, 20);
			this.m_txt_bin_6.TabIndex = 2;
			this.m_txt_bin_6.Text = "0";
			this.m_txt_bin_6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_txt_bin_6.Leave += new System.EventHandler(this.m_txt_binary_Leave);
			this.m_txt_bin_6.TextChanged += new System.EventHandler(this.m_txt_binary_TextChanged);
			// 
			// m_txt_bin_7
			// 
			this.m_txt_bin_7.Location = new System.Drawing.Point(5, 3);
			this.m_txt_bin_7.MaxLength = 1;
			this.m_txt_bin_7.Name = "m_txt_bin_7";
			this.m_txt_bin_7.Size = new System.Drawing.Size(25, 20);
			this.m_txt_bin_7.TabIndex = 1;
			this.m_txt_bin_7.Text = "0";
			this.m_txt_bin_7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_txt_bin_7.Leave += new System.EventHandler(this.m_txt_binary_Leave);
			this.m_txt_bin_7.TextChanged += new System.EventHandler(this.m_txt_binary_TextChanged);
			// 
			// m_txt_bin_0
			// 
			this.m_txt_bin_0.Location = new System.Drawing.Point(275, 66);
			this.m_txt_bin_0.MaxLength = 1;
			this.m_txt_bin_0.Name = "m_txt_bin_0";
			this.m_txt_bin_0.Size = new System.Drawing.Size(25, 20);
			this.m_txt_bin_0.TabIndex = 9;
			this.m_txt_bin_0.Text = "0";
			this.m_txt_bin_0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_txt_bin_0.Leave += new System.EventHandler(this.m_txt_binary_Leave);
			this.m_txt_bin_0.TextChanged += new System.EventHandler(this.m_txt_binary_TextChanged);
			// 
			// m_txt_bin_9
			// 
			this.m_txt_bin_9.Location = new System.Drawing.Point(244, 37);
			this.m_txt_bin_9.MaxLength = 1;
			this.m_txt_bin_9.Name = "m_txt_bin_9";
			this.m_txt_bin_9.Size = new System.Drawing.Size(25, 20);
			this.m_txt_bin_9.TabIndex = 7;
			this.m_txt_bin_9.Text = "0";
			this.m_txt_bin_9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_txt_bin_9.Leave += new System.EventHandler(this.m_txt_binary_Leave);
			this.m_txt_bin_9.TextChanged += new System.EventHandler(this.m_txt_binary_TextChanged);
			// 
			// m_txt_bin_10
			// 
			this.m_txt_bin_10.Location = new System.Drawing.Point(213, 37);
			this.m_txt_bin_10.MaxLength = 1;
			this.m_txt_bin_10.Name = "m_txt_bin_10";
			this.m_txt_bin_10.Size = new System.Drawing.Size(25, 20);
			this.m_txt_bin_10.TabIndex = 6;
			this.m_txt_bin_10.Text = "0";
			this.m_txt_bin_10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_txt_bin_10.Leave += new System.EventHandler(this.m_txt_binary_Leave);
			this.m_txt_bin_10.TextChanged += new System.EventHandler(this.m_txt_binary_TextChanged);
			// 
			// m_lbl_byte1
			// 
			this.m_lbl_byte1.AutoSize = true;
			this.m_lbl_byte1.Location = new System.Drawing.Point(6, 69);
			this.m_lbl_byte1.Name = "m_lbl_byte1";
			this.m_lbl_byte1.Size = new System.Drawing.Size(37, 13);
			this.m_lbl_byte1.TabIndex = 0;
			this.m_lbl_byte1.Text = "Byte 1";
			// 
			// m_lbl_byte0
			// 
			this.m_lbl_byte0.AutoSize = true;
			this.m_lbl_byte0.Location = new System.Drawing.Point(6, 40);
			this.m_lbl_byte0.Name = "m_lbl_byte0";
			this.m_lbl_byte0.Size = new System.Drawing.Size(37, 13);
			this.m_lbl_byte0.TabIndex = 0;
			this.m_lbl_byte0.Text = "Byte 0";
			// 
			// m_txt_bin_rw
			// 
			this.m_txt_bin_rw.Location = new System.Drawing.Point(275, 37);
			this.m_txt_bin_rw.MaxLength = 1;
			this.m_txt_bin_rw.Name = "m_txt_bin_rw";
			this.m_txt_bin_rw.ReadOnly = true;
			this.m_txt_bin_rw.Size = new System.Drawing.Size(25, 20);
			this.m_txt_bin_rw.TabIndex = 0;
			this.m_txt_bin_rw.TabStop = false;
			this.m_txt_bin_rw.Text = "RW";
			this.m_txt_bin_rw.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_ttip_i2c_address_dialog.SetToolTip(this.m_txt_bin_rw, "Bit 0 of the Byte 0\nof the 10 Bit Address");
			this.m_txt_bin_rw.TextChanged += new System.EventHandler(this.m_txt_binary_TextChanged);
			// 
			// m_txt_bin_11
			// 
			this.m_txt_bin_11.Location = new System.Drawing.Point(182, 37);
			this.m_txt_bin_11.MaxLength = 1;
			this.m_txt_bin_11.Name = "m_txt_bin_11";
			this.m_txt_bin_11.ReadOnly = true;
			this.m_txt_bin_11.Size = new System.Drawing.Size(25, 20);
			this.m_txt_bin_11.TabIndex = 0;
			this.m_txt_bin_11.TabStop = false;
			this.m_txt_bin_11.Text = "0";
			this.m_txt_bin_11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_ttip_i2c_address_dialog.SetToolTip(this.m_txt_bin_11, "Bit 3 of the Byte 0\nof the 10 Bit Address");
			this.m_txt_bin_11.Leave += new System.EventHandler(this.m_txt_binary_Leave);
			this.m_txt_bin_11.TextChanged += new System.EventHandler(this.m_txt_binary_TextChanged);
			// 
			// m_txt_bin_12
			// 
			this.m_txt_bin_12.Location = new System.Drawing.Point(139, 37);
			this.m_txt_bin_12.MaxLength = 1;
			this.m_txt_bin_12.Name = "m_txt_bin_12";
			this.m_txt_bin_12.ReadOnly = true;
			this.m_txt_bin_12.Size = new System.Drawing.Size(25, 20);
			this.m_txt_bin_12.TabIndex = 0;
			this.m_txt_bin_12.TabStop = false;
			this.m_txt_bin_12.Text = "1";
			this.m_txt_bin_12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_ttip_i2c_address_dialog.SetToolTip(this.m_txt_bin_12, "Bit 4 of the Byte 0\nof the 10 Bit Address");
			this.m_txt_bin_12.Leave += new System.EventHandler(this.m_txt_binary_Leave);
			this.m_txt_bin_12.TextChanged += new System.EventHandler(this.m_txt_binary_TextChanged);
			// 
			// m_txt_bin_13
			// 
			this.m_txt_bin_13.Location = new System.Drawing.Point(108, 37);
			this.m_txt_bin_13.MaxLength = 1;
			this.m_txt_bin_13.Name = "m_txt_bin_13";
			this.m_txt_bin_13.ReadOnly = true;
			this.m_txt_bin_13.Size = new System.Drawing.Size(25, 20);
			this.m_txt_bin_13.TabIndex = 0;
			this.m_txt_bin_13.TabStop = false;
			this.m_txt_bin_13.Text = "1";
			this.m_txt_bin_13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_ttip_i2c_address_dialog.SetToolTip(this.m_txt_bin_13, "Bit 5 of the Byte 0\nof the 10 Bit Address");
			this.m_txt_bin_13.Leave += new System.EventHandler(this.m_txt_binary_Leave);
			this.m_txt_bin_13.TextChanged += new System.EventHandler(this.m_txt_binary_TextChanged);
			// 
			// m_txt_bin_14
			// 
			this.m_txt_bin_14.Location = new System.Drawing.Point(77, 37);
			this.m_txt_bin_14.MaxLength = 1;
			this.m_txt_bin_14.Name = "m_txt_bin_14";
			this.m_txt_bin_14.ReadOnly = true;
			this.m_txt_bin_14.Size = new System.Drawing.Size(25, 20);
			this.m_txt_bin_14.TabIndex = 0;
			this.m_txt_bin_14.TabStop = false;
			this.m_txt_bin_14.Text = "1";
			this.m_txt_bin_14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_ttip_i2c_address_dialog.SetToolTip(this.m_txt_bin_14, "Bit 6 of the Byte 0\nof the 10 Bit Address");
			this.m_txt_bin_14.Leave += new System.EventHandler(this.m_txt_binary_Leave);
			this.m_txt_bin_14.TextChanged += new System.EventHandler(this.m_txt_binary_TextChanged);
			// 
			// m_txt_bin_15
			// 
			this.m_txt_bin_15.Location = new System.Drawing.Point(46, 37);
			this.m_txt_bin_15.MaxLength = 1;
			this.m_txt_bin_15.Name = "m_txt_bin_15";
			this.m_txt_bin_15.ReadOnly = true;
			this.m_txt_bin_15.Size = new System.Drawing.Size(25, 20);
			this.m_txt_bin_15.TabIndex = 0;
			this.m_txt_bin_15.TabStop = false;
			this.m_txt_bin_15.Text = "1";
			this.m_txt_bin_15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_ttip_i2c_address_dialog.SetToolTip(this.m_txt_bin_15, "Bit 7 of the Byte 0\nof the 10 Bit Address");
			this.m_txt_bin_15.Leave += new System.EventHandler(this.m_txt_binary_Leave);
			this.m_txt_bin_15.TextChanged += new System.EventHandler(this.m_txt_binary_TextChanged);
			// 
			// m_grp_8bit_input
			// 
			this.m_grp_8bit_input.Controls.Add(this.m_txt_8bit_dec);
			this.m_grp_8bit_input.Controls.Add(this.m_txt_8bit_hex);
			this.m_grp_8bit_input.Controls.Add(this.m_lbl_8bit_dec);
			this.m_grp_8bit_input.Controls.Add(this.m_lbl_8bit_hex);
			this.m_grp_8bit_input.Location = new System.Drawing.Point(184, 24);
			this.m_grp_8bit_input.Name = "m_grp_8bit_input";
			this.m_grp_8bit_input.Size = new System.Drawing.Size(144, 80);
			this.m_grp_8bit_input.TabIndex = 4;
			this.m_grp_8bit_input.TabStop = false;
			this.m_grp_8bit_input.Text = "8 Bit Input";
			this.m_ttip_i2c_address_dialog.SetToolTip(this.m_grp_8bit_input, "8 Bit Address input mask");
			this.m_grp_8bit_input.Visible = false;
			// 
			// m_txt_8bit_dec
			// 
			this.m_txt_8bit_dec.Location = new System.Drawing.Point(96, 48);
			this.m_txt_8bit_dec.MaxLength = 3;
			this.m_txt_8bit_dec.Name = "m_txt_8bit_dec";
			this.m_txt_8bit_dec.Size = new System.Drawing.Size(40, 20);
			this.m_txt_8bit_dec.TabIndex = 2;
			this.m_txt_8bit_dec.Text = "0";
			this.m_txt_8bit_dec.Leave += new System.EventHandler(this.m_txt_8bit_dec_Leave);
			// 
			// m_txt_8bit_hex
			// 
			this.m_txt_8bit_hex.Location = new System.Drawing.Point(96, 24);
			this.m_txt_8bit_hex.MaxLength = 4;
			this.m_txt_8bit_hex.Name = "m_txt_8bit_hex";
			this.m_txt_8bit_hex.Size = new System.Drawing.Size(40, 20);
			this.m_txt_8bit_hex.TabIndex = 1;
			this.m_txt_8bit_hex.Text = "0x00";
			this.m_txt_8bit_hex.Leave += new System.EventHandler(this.m_txt_8bit_hex_Leave);
			this.m_txt_8bit_hex.TextChanged += new System.EventHandler(this.m_txt_i2c_hex_TextChanged);
			// 
			// m_lbl_8bit_dec
			// 
			this.m_lbl_8bit_dec.Location = new System.Drawing.Point(8, 50);
			this.m_lbl_8bit_dec.Name = "m_lbl_8bit_dec";
			this.m_lbl_8bit_dec.Size = new System.Drawing.Size(48, 16);
			this.m_lbl_8bit_dec.TabIndex = 0;
			this.m_lbl_8bit_dec.Text = "Decimal";
			// 
			// m_lbl_8bit_hex
			// 
			this.m_lbl_8bit_hex.Location = new System.Drawing.Point(8, 26);
			this.m_lbl_8bit_hex.Name = "m_lbl_8bit_hex";
			this.m_lbl_8bit_hex.Size = new System.Drawing.Size(80, 16);
			this.m_lbl_8bit_hex.TabIndex = 0;
			this.m_lbl_8bit_hex.Text = "Hexadecimal";
			// 
			// m_rd_10bit_adr
			// 
			this.m_rd_10bit_adr.AutoSize = true;
			this.m_rd_10bit_adr.Location = new System.Drawing.Point(122, 4);
			this.m_rd_10bit_adr.Name = "m_rd_10bit_adr";
			this.m_rd_10bit_adr.Size = new System.Drawing.Size(93, 17);
			this.m_rd_10bit_adr.TabIndex = 2;
			this.m_rd_10bit_adr.TabStop = true;
			this.m_rd_10bit_adr.Text = "10 Bit Address";
			this.m_ttip_i2c_address_dialog.SetToolTip(this.m_rd_10bit_adr, "Choose Address length");
			this.m_rd_10bit_adr.CheckedChanged += new System.EventHandler(this.m_rd_address);
			// 
			// m_rd_7bit_adr
			// 
			this.m_rd_7bit_adr.AutoSize = true;
			this.m_rd_7bit_adr.Checked = true;
			this.m_rd_7bit_adr.Location = new System.Drawing.Point(15, 4);
			this.m_rd_7bit_adr.Name = "m_rd_7bit_adr";
			this.m_rd_7bit_adr.Size = new System.Drawing.Size(87, 17);
			this.m_rd_7bit_adr.TabIndex = 1;
			this.m_rd_7bit_adr.TabStop = true;
			this.m_rd_7bit_adr.Text = "7 Bit Address";
			this.m_ttip_i2c_address_dialog.SetToolTip(this.m_rd_7bit_adr, "Choose Address length");
			this.m_rd_7bit_adr.CheckedChanged += new System.EventHandler(this.m_rd_address);
			// 
			// m_pnl_dialog
			// 
			this.m_pnl_dialog.Controls.Add(this.m_grp_alias);
			this.m_pnl_dialog.Controls.Add(this.m_grp_main_input);
			this.m_pnl_dialog.Controls.Add(this.m_grp_binary);
			this.m_pnl_dialog.Controls.Add(this.m_grp_8bit_input);
			this.m_pnl_dialog.Controls.Add(this.m_rd_10bit_adr);
			this.m_pnl_dialog.Controls.Add(this.m_rd_7bit_adr);
			this.m_pnl_dialog.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_pnl_dialog.Location = new System.Drawing.Point(0, 0);
			this.m_pnl_dialog.Name = "m_pnl_dialog";
			this.m_pnl_dialog.Size = new System.Drawing.Size(338, 263);
			this.m_pnl_dialog.TabIndex = 1;
			// 
			// m_grp_alias
			// 
			this.m_grp_alias.Controls.Add(this.m_alias_input);
			this.m_grp_alias.Location = new System.Drawing.Point(8, 212);
			this.m_grp_alias.Name = "m_grp_alias";
			this.m_grp_alias.Size = new System.Drawing.Size(320, 48);
			this.m_grp_alias.TabIndex = 6;
			this.m_grp_alias.TabStop = false;
			this.m_grp_alias.Text = "Alias Input";
			// 
			// m_alias_input
			// 
			this.m_alias_input.I2CAddress = null;
			this.m_alias_input.Location = new System.Drawing.Point(9, 19);
			this.m_alias_input.MinimumSize = new System.Drawing.Size(50, 21);
			this.m_alias_input.Name = "m_alias_input";
			this.m_alias_input.NoAliasItem = false;
			this.m_alias_input.Size = new System.Drawing.Size(303, 21);
			this.m_alias_input.TabIndex = 16;
			this.m_alias_input.TenBitAllowed = true;
			// 
			// m_btn_cancel
			// 
			this.m_btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btn_cancel.Location = new System.Drawing.Point(256, 269);
			this.m_btn_cancel.Name = "m_btn_cancel";
			this.m_btn_cancel.Size = new System.Drawing.Size(72, 24);
			this.m_btn_cancel.TabIndex = 4;
			this.m_btn_cancel.Text = "Cancel";
			// 
			// m_btn_ok
			// 
			this.m_btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btn_ok.Location = new System.Drawing.Point(176, 269);
			this.m_btn_ok.Name = "m_btn_ok";
			this.m_btn_ok.Size = new System.Drawing.Size(72, 24);
			this.m_btn_ok.TabIndex = 3;
			this.m_btn_ok.Text = "OK";
			this.m_btn_ok.Click += new System.EventHandler(this.m_btn_ok_Click);
			// 
			// m_btn_reset
			// 
			this.m_btn_reset.Location = new System.Drawing.Point(8, 270);
			this.m_btn_reset.Name = "m_btn_reset";
			this.m_btn_reset.Size = new System.Drawing.Size(75, 23);
			this.m_btn_reset.TabIndex = 2;
			this.m_btn_reset.Text = "Reset";
			this.m_btn_reset.Click += new System.EventHandler(this.m_btn_reset_Click);
			// 
			// I2cAddressDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(338, 298);
			this.Controls.Add(this.m_btn_reset);
			this.Controls.Add(this.m_btn_cancel);
			this.Controls.Add(this.m_btn_ok);
			this.Controls.Add(this.m_pnl_dialog);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "I2cAddressDialog";
			this.ShowInTaskbar = false;
			this.Text = "I2C Address";
			this.m_grp_main_input.ResumeLayout(false);
			this.m_grp_main_input.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.m_grp_binary.ResumeLayout(false);
			this.m_grp_binary.PerformLayout();
			this.m_pnl_7bit.ResumeLayout(false);
			this.m_pnl_7bit.PerformLayout();
			this.m_grp_8bit_input.ResumeLayout(false);
			this.m_grp_8bit_input.PerformLayout();
			this.m_pnl_dialog.ResumeLayout(false);
			this.m_pnl_dialog.PerformLayout();
			this.m_grp_alias.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}//class
}//namespace

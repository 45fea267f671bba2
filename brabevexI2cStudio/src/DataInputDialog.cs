/*
 * Provides a modal Windows Forms dialog for entering an 8, 16 or 32-bit value in which each bit is
 * 1, 0 or don't care. The value appears at once in a hex text box, a decimal text box and one
 * combo box per bit. m_bit is the shared model: SetData trims a value and mask to the width,
 * CalcDataValue writes both text boxes and m_bit, and UpdateComboBoxes copies m_bit into the
 * combos. Edits flow back the same way: the hex box applies on Leave, the decimal box on every
 * change, and a combo change rebuilds the width-specific fields through GetTestPinStates before
 * calling SetData. Two lock flags stop the change events raised by these writes from recursing,
 * and callers set BitWidth before reading the matching data and mask getters after OK.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using brabevex.I2cStudio;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Summary description for DataInputDialog.
	/// </summary>
	public class DataInputDialog : System.Windows.Forms.Form
	{   
	    private const String		DONT_CARE		=	"XX";
		private const String		DONT_CARE_PARTLY=	"--";
		/// <summary>
		/// Every hex box text starts with this prefix. The key filter and the hex handlers keep it
		/// in place, and parsing always skips its two characters.
		/// </summary>
		private const String		HEX_PREFIX		=	"0x";

		/// <summary>
		/// Mirrors whichever radio button is checked. Only Format and m_format_changed write it.
		/// </summary>
		private DataFormat			m_data_format;
		/// <summary>
		/// Drives the digit counts, the size of m_bit, the contents of m_cmb_list, the layout, and
		/// which data and mask pair the getters serve.
		/// </summary>
		private DataBitWidth		m_bit_width;
		/// <summary>
		/// Kept in step with m_bit_width by UpdateBinaryGroup as 2/3/8, 4/5/16 or 8/10/32 digits.
		/// </summary>
		private int					m_hex_length			=	2;
		private int					m_dec_length			=	3;
		/// <summary>
		/// Also the length of m_bit and m_cmb_list, and the digit count that CalcDataValue pads its
		/// binary strings to.
		/// </summary>
		private int					m_bin_length			=	8;
		/// <summary>
		/// Re-entry guards: set while the code writes the combos or boxes itself, so the change
		/// events this raises return at once instead of feeding back.
		/// </summary>
		private bool				m_lock_comboboxes;
		private bool				m_lock_textboxes;
		/// <summary>
		/// Navigation and editing keys. In the hex box some of them are reinterpreted to protect
		/// the prefix; in the decimal box all of them pass.
		/// </summary>
		private ArrayList			m_valid_modify_keys_list;
		/// <summary>
		/// Top-row and numpad digits, which both text boxes accept.
		/// </summary>
		private ArrayList			m_valid_numb_keys_list;
		/// <summary>
		/// Hex letters plus X, the don't-care digit. Only the hex box accepts these.
		/// </summary>
		private ArrayList			m_valid_keys_list;
		/// <summary>
		/// m_bit[i] is the state of bit i, with index 0 the least significant. After
		/// UpdateBinaryGroup it has m_bin_length entries.
		/// </summary>
		private EBinaryState[]		m_bit;
		/// <summary>
		/// When false, the combos offer only 1 and 0, the Don't Care button is hidden, and SetData
		/// treats every bit as defined.
		/// </summary>
		private bool				m_enable_dont_care			=	true;
		/// <summary>
		/// A set mask bit means the matching data bit is defined; a clear bit means don't care. The
		/// all-don't-care button therefore passes mask 0.
		/// </summary>
		private byte				m_data_byte;
		private byte				m_dont_care_mask_byte;
		/// <summary>
		/// Each width has its own data and mask pair. GetTestPinStates writes only the pair for the
		/// current width, and the getter for that width reads it.
		/// </summary>
		private ushort				m_data_ushort;
		private ushort				m_dont_care_mask_ushort;
		private uint				m_data_uint;
		private uint				m_dont_care_mask_uint;
		/// <summary>
		/// m_cmb_list[i] is the combo for bit i, so it pairs index for index with m_bit.
		/// UpdateBinaryGroup rebuilds both together.
		/// </summary>
		private ArrayList			m_cmb_list;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region GUI ELEMENTS
		private System.Windows.Forms.Button m_btn_cancel;
		private System.Windows.Forms.Button m_btn_ok;
		private System.Windows.Forms.ToolTip m_tooltip_binary_Input;
		private System.Windows.Forms.GroupBox m_grp_fill;
		private System.Windows.Forms.Button m_btn_all_0;
		private System.Windows.Forms.Button m_btn_all_1;
		private System.Windows.Forms.Button m_btn_all_dont_care;
		private System.Windows.Forms.Panel m_pnl_32_bit;
		private System.Windows.Forms.Label m_lbl_bit29;
		private System.Windows.Forms.ComboBox m_cmb_bit29;
		private System.Windows.Forms.Label m_lbl_bit24;
		private System.Windows.Forms.Label m_lbl_bit25;
		private System.Windows.Forms.Label m_lbl_bit26;
		private System.Windows.Forms.Label m_lbl_bit27;
		private System.Windows.Forms.Label m_lbl_bit28;
		private System.Windows.Forms.Label m_lbl_bit30;
		private System.Windows.Forms.Label m_lbl_bit31;
		private System.Windows.Forms.ComboBox m_cmb_bit24;
		private System.Windows.Forms.ComboBox m_cmb_bit25;
		private System.Windows.Forms.ComboBox m_cmb_bit26;
		private System.Windows.Forms.ComboBox m_cmb_bit27;
		private System.Windows.Forms.ComboBox m_cmb_bit28;
		private System.Windows.Forms.ComboBox m_cmb_bit30;
		private System.Windows.Forms.ComboBox m_cmb_bit31;
		private System.Windows.Forms.Label m_lbl_bit21;
		private System.Windows.Forms.ComboBox m_cmb_bit21;
		private System.Windows.Forms.Label m_lbl_bit16;
		private System.Windows.Forms.Label m_lbl_bit17;
		private System.Windows.Forms.Label m_lbl_bit18;
		private System.Windows.Forms.Label m_lbl_bit19;
		private System.Windows.Forms.Label m_lbl_bit20;
		private System.Windows.Forms.Label m_lbl_bit22;
		private System.Windows.Forms.Label m_lbl_bit23;
		private System.Windows.Forms.ComboBox m_cmb_bit16;
		private System.Windows.Forms.ComboBox m_cmb_bit17;
		private System.Windows.Forms.ComboBox m_cmb_bit18;
		private System.Windows.Forms.ComboBox m_cmb_bit19;
		private System.Windows.Forms.ComboBox m_cmb_bit20;
		private System.Windows.Forms.ComboBox m_cmb_bit22;
		private System.Windows.Forms.ComboBox m_cmb_bit23;
		private System.Windows.Forms.Panel m_pnl_16_bit;
		private System.Windows.Forms.Label m_lbl_bit13;
		private System.Windows.Forms.ComboBox m_cmb_bit13;
		private System.Windows.Forms.Label m_lbl_bit8;
		private System.Windows.Forms.Label m_lbl_bit9;
		private System.Windows.Forms.Label m_lbl_bit10;
		private System.Windows.Forms.Label m_lbl_bit11;
		private System.Windows.Forms.Label m_lbl_bit12;
		private System.Windows.Forms.Label m_lbl_bit14;
		private System.Windows.Forms.Label m_lbl_bit15;
		private System.Windows.Forms.ComboBox m_cmb_bit8;
		private System.Windows.Forms.ComboBox m_cmb_bit9;
		private System.Windows.Forms.ComboBox m_cmb_bit10;
		private System.Windows.Forms.ComboBox m_cmb_bit11;
		private System.Windows.Forms.ComboBox m_cmb_bit12;
		private System.Windows.Forms.ComboBox m_cmb_bit14;
		private System.Windows.Forms.ComboBox m_cmb_bit15;
		private System.Windows.Forms.Panel m_pnl_8_bit;
		private System.Windows.Forms.Label m_lbl_bit5;
		private System.Windows.Forms.ComboBox m_cmb_bit5;
		private System.Windows.Forms.Label m_lbl_bit0;
		private System.Windows.Forms.Label m_lbl_bit1;
		private System.Windows.Forms.Label m_lbl_bit2;
		private System.Windows.Forms.Label m_lbl_bit3;
		private System.Windows.Forms.Label m_lbl_bit4;
		private System.Windows.Forms.Label m_lbl_bit6;
		private System.Windows.Forms.Label m_lbl_bit7;
		private System.Windows.Forms.ComboBox m_cmb_bit0;
		private System.Windows.Forms.ComboBox m_cmb_bit1;
		private System.Windows.Forms.ComboBox m_cmb_bit2;
		private System.Windows.Forms.ComboBox m_cmb_bit3;
		private System.Windows.Forms.ComboBox m_cmb_bit4;
		private System.Windows.Forms.ComboBox m_cmb_bit6;
		private System.Windows.Forms.ComboBox m_cmb_bit7;
		private System.Windows.Forms.GroupBox m_grp_bin;
		private System.Windows.Forms.RadioButton m_rd_hex;
		private System.Windows.Forms.RadioButton m_rd_dec;
		private System.Windows.Forms.TextBox m_txt_hex;
		private System.Windows.Forms.TextBox m_txt_dec;
		private System.Windows.Forms.RadioButton m_rd_bin;
        private Button m_btn_reset;

		#endregion GUI ELEMENTS
	    /// <summary>
		/// Get data of Bitwidth 8.
		/// </summary>
		public byte DataByte
		{
			get
			{
				// Reading at another width is reported through ExceptionHandler; the stored field
				// is returned either way.
				if(m_bit_width != DataBitWidth.BitWidth_8)
				{
					Exception	ex = new Exception	("Try to get invalid Data");
					brabevex.I2cStudio.Framework.ExceptionHandler		
								(ex, "Trace Function Window", "DataInputControl", "Get DataByte", brabevex.I2cStudio.Framework.EExceptionPriority.HIGH);		
				}
						
				// m_data_byte changes only in GetTestPinStates. This is therefore the value as of
				// the last combo change or OK click, not as of the last SetData call.
				return m_data_byte;
			}
		}

		/// <summary>
		/// Get don't care mask of Bitwidth 8.
		/// </summary>
		public byte DontCareMaskByte
		{
			get
			{
				if(m_bit_width != DataBitWidth.BitWidth_8)
				{
					Exception	ex = new Exception	("Try to get invalid Data");
					brabevex.I2cStudio.Framework.ExceptionHandler		
						(ex, "Trace Function Window", "DataInputControl", "Get DontCareMaskByte", brabevex.I2cStudio.Framework.EExceptionPriority.HIGH);		
				}

				// Like the width check, this only reports. The stored mask is still returned.
				if(!m_enable_dont_care)
				{
					Exception	ex = new Exception	("Dont Care mask not enabled");
					brabevex.I2cStudio.Framework.ExceptionHandler		
						(ex, "Trace Function Window", "DataInputControl", "Get DontCareMaskByte", brabevex.I2cStudio.Framework.EExceptionPriority.HIGH);		
				}

				return m_dont_care_mask_byte;
			}
		}

		/// <summary>
		/// Get data of Bitwidth 16.
		/// </summary>
		public ushort DataUShort
		{
			get
			{
				if(m_bit_width != DataBitWidth.BitWidth_16)
				{
					Exception	ex = new Exception	("Try to get invalid Data");
					brabevex.I2cStudio.Framework.ExceptionHandler		
						(ex, "Trace Function Window", "DataInputControl", "Get DataUShort", brabevex.I2cStudio.Framework.EExceptionPriority.HIGH);		
				}

				// Same pattern as DataByte, applied to the 16-bit pair.
				return m_data_ushort;
			}
		}

		/// <summary>
		/// Get don't care mask of Bitwidth 16.
		/// </summary>
		public ushort DontCareMaskUShort
		{
			get
			{
				if(m_bit_width != DataBitWidth.BitWidth_16)
				{
					Exception	ex = new Exception	("Try to get invalid Data");
					brabevex.I2cStudio.Framework.ExceptionHandler		
						(ex, "Trace Function Window", "DataInputControl", "Get DontCareMaskUShort", brabevex.I2cStudio.Framework.EExceptionPriority.HIGH);		
				}

				if(!m_enable_dont_care)
				{
					Exception	ex = new Exception	("Dont Care mask not enabled");
					brabevex.I2cStudio.Framework.ExceptionHandler		
						(ex, "Trace Function Window", "DataInputControl", "Get DontCareMaskUShort", brabevex.I2cStudio.Framework.EExceptionPriority.HIGH);		
				}

				return m_dont_care_mask_ushort;
			}
		}

		/// <summary>
		/// Get data of Bitwidth 32.
		/// </summary>
		public uint DataUInt
		{
			get
			{
				if(m_bit_width != DataBitWidth.BitWidth_32)
				{
					Exception	ex = new Exception	("Try to get invalid Data");
					brabevex.I2cStudio.Framework.ExceptionHandler		
						(ex, "Trace Function Window", "DataInputControl", "Get DataUInt", brabevex.I2cStudio.Framework.EExceptionPriority.HIGH);		
				}

				// Same pattern as DataByte, applied to the 32-bit pair.
				return m_data_uint;
			}
		}

		/// <summary>
		/// Get don't care mask of Bitwidth 32.
		/// </summary>
		public uint DontCareMaskUInt
		{
			get
			{
				if(m_bit_width != DataBitWidth.BitWidth_32)
				{
					Exception	ex = new Exception	("Try to get invalid Data");
					brabevex.I2cStudio.Framework.ExceptionHandler		
						(ex, "Trace Function Window", "DataInputControl", "Get DontCareMaskUInt", brabevex.I2cStudio.Framework.EExceptionPriority.HIGH);		
				}

				if(!m_enable_dont_care)
				{
					Exception	ex = new Exception	("Dont Care mask not enabled");
					brabevex.I2cStudio.Framework.ExceptionHandler		
						(ex, "Trace Function Window", "DataInputControl", "Get DontCareMaskUInt", brabevex.I2cStudio.Framework.EExceptionPriority.HIGH);		
				}

				return m_dont_care_mask_uint;
			}
		}

		/// <summary>
		/// Getter and setter for Bitwidth
		/// </summary>
		public DataBitWidth BitWidth 
		{ 
			get
			{
				return m_bit_width;
			}

			set 
			{
				// An unchanged width returns early and keeps the current bit states; a real change
				// redoes layout and resets every bit.
				if(m_bit_width == value)
				{
					return;
				}

				m_bit_width = value;
				
				// UpdateBinaryGroup resizes the model and layout and sets MaxLength, but it does
				// not rewrite the text boxes. They keep their old text until the next SetData.
				UpdateBinaryGroup();
			}
		}

		/// <summary>
		/// Get or set num format.
		/// </summary>
		public DataFormat Format
		{
			set
			{
				m_data_format = value;

				// Checking a radio raises CheckedChanged, and m_format_changed then writes the
				// same value back. An unlisted value is stored but leaves the radios as they were.
				switch(m_data_format)
				{
					case DataFormat.Hexadecimal:
						m_rd_hex.Checked = true;
						break;
					case DataFormat.Decimal:
						m_rd_dec.Checked = true;
						break;
					case DataFormat.Binary:
						m_rd_bin.Checked = true;
						break;
					default:
						break;
				}
			}

			get { return m_data_format; }
		}

		public bool EnableDontCare
		{
			set 
			{
				m_enable_dont_care = value;
				// CheckDontCare replaces the items of every listed combo and resizes the fill
				// group. A following SetData reselects the combos from m_bit.
				CheckDontCare();
			}

			get
			{
				return m_enable_dont_care;
			}
		}

		/// <summary>
		/// Builds the controls and fills the key filters. It then seeds an eight-entry model to
		/// match the first eight combos, and UpdateBinaryGroup finally sizes everything for the
		/// current m_bit_width.
		/// </summary>
		public DataInputDialog()
		{
			// This must run first, because m_cmb_list below holds the combo instances it creates.
			InitializeComponent();

			// no sip keys for textboxes allowed
			this.m_valid_modify_keys_list = new ArrayList();
			// These lists must be filled before any key reaches ProcessCmdKey.
			this.m_valid_modify_keys_list.Add(Keys.Delete);
			this.m_valid_modify_keys_list.Add(Keys.Back);
			this.m_valid_modify_keys_list.Add(Keys.Up);
			this.m_valid_modify_keys_list.Add(Keys.Down);
			this.m_valid_modify_keys_list.Add(Keys.Left);
			this.m_valid_modify_keys_list.Add(Keys.Right);
			this.m_valid_modify_keys_list.Add(Keys.Return);
			this.m_valid_modify_keys_list.Add(Keys.Next);
			this.m_valid_modify_keys_list.Add(Keys.End);
			this.m_valid_modify_keys_list.Add(Keys.Home);
			this.m_valid_modify_keys_list.Add(Keys.Tab);

			this.m_valid_numb_keys_list = new ArrayList();
			this.m_valid_numb_keys_list.Add(Keys.NumPad0);
			this.m_valid_numb_keys_list.Add(Keys.NumPad1);
			this.m_valid_numb_keys_list.Add(Keys.NumPad2);
			this.m_valid_numb_keys_list.Add(Keys.NumPad3);
			this.m_valid_numb_keys_list.Add(Keys.NumPad4);
			this.m_valid_numb_keys_list.Add(Keys.NumPad5);
			this.m_valid_numb_keys_list.Add(Keys.NumPad6);
			this.m_valid_numb_keys_list.Add(Keys.NumPad7);
			this.m_valid_numb_keys_list.Add(Keys.NumPad8);
			this.m_valid_numb_keys_list.Add(Keys.NumPad9);
			this.m_valid_numb_keys_list.Add(Keys.D0);
			this.m_valid_numb_keys_list.Add(Keys.D1);
			this.m_valid_numb_keys_list.Add(Keys.D2);
			this.m_valid_numb_keys_list.Add(Keys.D3);
			this.m_valid_numb_keys_list.Add(Keys.D4);
			this.m_valid_numb_keys_list.Add(Keys.D5);
			this.m_valid_numb_keys_list.Add(Keys.D6);
			this.m_valid_numb_keys_list.Add(Keys.D7);
			this.m_valid_numb_keys_list.Add(Keys.D8);
			this.m_valid_numb_keys_list.Add(Keys.D9);


			this.m_valid_keys_list = new ArrayList();
			this.m_valid_keys_list.Add(Keys.A);
			this.m_valid_keys_list.Add(Keys.B);
			this.m_valid_keys_list.Add(Keys.C);
			this.m_valid_keys_list.Add(Keys.D);
			this.m_valid_keys_list.Add(Keys.E);
			this.m_valid_keys_list.Add(Keys.F);
			this.m_valid_keys_list.Add(Keys.X);

			// Sized from the initial m_bin_length of 8, which matches the eight combos put in the
			// list below.
			this.m_bit = new EBinaryState[m_bin_length];

			for(byte i = 0; i < m_bin_length; i++)
			{
				this.m_bit[i] = EBinaryState.DONT_CARE;
			}

			// The combo list must exist before CheckDontCare and UpdateBinaryGroup run, since both
			// walk it and UpdateBinaryGroup clears it. UpdateBinaryGroup then rebuilds it and
			// m_bit for the actual width.
			this.m_cmb_list = new ArrayList();
			this.m_cmb_list.Add(this.m_cmb_bit0);
			this.m_cmb_list.Add(this.m_cmb_bit1);
			this.m_cmb_list.Add(this.m_cmb_bit2);
			this.m_cmb_list.Add(this.m_cmb_bit3);
			this.m_cmb_list.Add(this.m_cmb_bit4);
			this.m_cmb_list.Add(this.m_cmb_bit5);
			this.m_cmb_list.Add(this.m_cmb_bit6);
			this.m_cmb_list.Add(this.m_cmb_bit7);

            // The byte pair starts as data 0 with every bit defined. UpdateBinaryGroup resets
            // m_bit to don't care but leaves these fields alone, so they hold until
            // GetTestPinStates runs.
            m_data_byte = 0x00;
			m_dont_care_mask_byte = 0xff;
			CheckDontCare();
			// No SetData runs here. The text boxes therefore keep their designer text until a
			// caller or the user supplies data. In InitializeComponent that text is set before the
			// TextChanged handlers are attached, so it raised no event.
			UpdateBinaryGroup();
		}

		/// <summary>
		/// Entry point for callers and for every internal edit. It trims the value and mask to the
		/// width, lets CalcDataValue rewrite both text boxes and m_bit, and then selects the combos
		/// from m_bit. It does not touch the m_data_* fields.
		/// </summary>
		public void SetData(uint data, uint dont_care)
		{
			uint dont_care_mask;

            // With don't care disabled the caller's mask is ignored and every bit counts as
            // defined.
            if(m_enable_dont_care)
				dont_care_mask = dont_care;
			else
                dont_care_mask = uint.MaxValue;

			switch(m_bit_width)
			{
				case DataBitWidth.BitWidth_8:
                    // Bits above the width are dropped here, so CalcDataValue's binary strings
                    // never exceed m_bin_length. For 8 bits, 0x1234 becomes 0x34.
                    data = (byte) data;
                    dont_care_mask = (byte)dont_care_mask;
					CalcDataValue(data, dont_care_mask, 0xff);
					break;
				case DataBitWidth.BitWidth_16:
					data = (ushort) data;
					dont_care_mask = (ushort)dont_care_mask;
					CalcDataValue(data, dont_care_mask, 0xffff);
					break;
				default:
					// The 32-bit case needs no trimming. Its full mask is uint.MaxValue, so only a
					// mask of 0xFFFFFFFF shows as a number.
					CalcDataValue(data, dont_care_mask, uint.MaxValue);
					break;
			}

			// This runs after CalcDataValue so the combos pick up the new m_bit. If
			// m_lock_textboxes was held, CalcDataValue changed nothing and the combos are redrawn
			// from the old states.
			UpdateComboBoxes();
		}

		/// <summary>
		/// data_value_max is the all-defined mask for the width (0xFF, 0xFFFF or 0xFFFFFFFF). It
		/// decides whether the boxes show the number, all X or dashes.
		/// </summary>
		private void CalcDataValue(uint data_value, uint dont_care_mask, uint data_value_max)
		{
			uint	dont_care_mask_none		=	0x000;
			string	data_string,
					dont_care_mask_string,
					dont_care_mask_string_partly;

			// A call made while a text handler holds the lock is dropped entirely, so neither the
			// boxes nor m_bit change.
			if(m_lock_textboxes)
			{
				return;
			}

			// Writing Text below raises both TextChanged handlers. The lock makes them return;
			// without it the decimal handler would call SetData again from inside this one.
			m_lock_textboxes = true;

			// A full mask shows the number, an empty mask shows all X, anything else shows dashes.
			// With 8 bits, data 0x5A and mask 0xFF show "0x5A" and "90", mask 0x00 shows "0xXX"
			// and "XXX", and mask 0x0F shows "0x--" and "---".
			if((dont_care_mask == data_value_max)|| !m_enable_dont_care)
			{
				// This builds a format such as "X2", which pads with zeros to the width's hex
				// digit count. With 8 bits, data 5 shows as "0x05".
				data_string = "X" + m_hex_length;

				m_txt_hex.Text =	HEX_PREFIX +
									data_value.ToString(data_string);
				// The decimal text is not padded. Data 5 shows as "5".
				m_txt_dec.Text =	data_value.ToString();
			}
			else if(dont_care_mask == dont_care_mask_none)
			{
				dont_care_mask_string = "X";
				m_txt_hex.Text =	HEX_PREFIX +
									dont_care_mask_string.PadLeft(m_hex_length, 'X');
				m_txt_dec.Text =	dont_care_mask_string.PadLeft(m_dec_length, 'X');
			}
			else
			{
				dont_care_mask_string_partly = "-";
				m_txt_hex.Text =	HEX_PREFIX +
									dont_care_mask_string_partly.PadLeft(m_hex_length, '-');
				m_txt_dec.Text =	dont_care_mask_string_partly.PadLeft(m_dec_length, '-');
			}

			// Strings are padded to m_bin_length and read from the most significant bit down, so
			// character i belongs to bit (m_bin_length - 1 - i). For 8 bits, mask 0x0F gives
			// "00001111" and bits 7 to 4 become don't care.
			string	dont_care_mask_bits	=	Convert.ToString(dont_care_mask, 2);
			dont_care_mask_bits = dont_care_mask_bits.PadLeft(m_bin_length,'0');
			string	data_bits			=	Convert.ToString(data_value, 2);
			data_bits = data_bits.PadLeft(m_bin_length, '0');
			string	bit;
			string	bit_2;
			// m_bit.Length equals m_bin_length after UpdateBinaryGroup, so the string index and
			// the reversed array index cover the same bits.
			for(int i = 0; i < m_bin_length; i++)
			{
				bit = dont_care_mask_bits.Substring(i, 1);
				if(bit == "0")
				{
					m_bit[m_bit.Length - 1 - i] = EBinaryState.DONT_CARE;
				}
				else 
				{
					bit_2 = data_bits.Substring(i, 1);
					if(bit_2 == "1")
					{
						m_bit[m_bit.Length - 1 - i] = EBinaryState.HIGH;
					}
					else
					{
						m_bit[m_bit.Length - 1 - i] = EBinaryState.LOW;
					}
				}
			}

			m_lock_textboxes = false;
		}

		/// <summary>
		/// The reverse of CalcDataValue's bit loop. It folds m_bit back into a data value and a
		/// mask, then stores them in the pair for the current width that the getters read.
		/// </summary>
		private void GetTestPinStates()
		{
			uint	data_value	=	0x00000000;
			uint	dont_care_mask		=	0x00000000;
			
			for(byte i = 0; i < m_bit.Length; i++)
			{
				if(m_bit[i] != EBinaryState.DONT_CARE)
				{					
					// Bit i of both results comes from m_bit[i]; the shifts never overlap, so +=
					// acts as OR. For example, HIGH, LOW, DONT_CARE in bits 0 to 2 give data 0x1
					// and mask 0x3.
					dont_care_mask += (uint) 0x00000001 << i;
				}
				if(m_bit[i] == EBinaryState.HIGH)
				{
					data_value += (uint) 0x00000001 << i;
				}
			}

			// The casts keep only the width's bits. m_bit has exactly that many entries, so
			// nothing above them can be set anyway.
			switch(m_bit_width)
			{
				case DataBitWidth.BitWidth_8:
					m_data_byte = (byte) data_value;
					m_dont_care_mask_byte = (byte) dont_care_mask;
					break;
				case DataBitWidth.BitWidth_16:
					m_data_ushort = (ushort) data_value;
					m_dont_care_mask_ushort = (ushort) dont_care_mask;
					break;
				default:
					m_data_uint = data_value;
					m_dont_care_mask_uint = dont_care_mask;
					break;
			}
		}

		/// <summary>
		/// Copies m_bit into the combos in list order, so m_cmb_list[i] shows bit i.
		/// </summary>
		private void UpdateComboBoxes()
		{
			if(m_lock_comboboxes)
			{
				return;
			}

			// Each SelectedIndex assignment raises SelectedIndexChanged. The lock makes
			// m_cmb_bit_SelectedIndexChanged return instead of treating the assignment as a user
			// edit.
			m_lock_comboboxes = true;
			
			ComboBox	cb;

			for(int i = 0; i < m_cmb_list.Count; i++)
			{
				cb = (ComboBox)m_cmb_list[i];
				// EBinaryState values double as item indices. The item order "1", "0", "X" here,
				// in CheckDontCare and in the designer must match the enum's numeric values, and
				// the change handler maps them back the same way.
				cb.SelectedIndex = (int)(m_bit[i]);
			}

			m_lock_comboboxes = false;
		}

		/// <summary>
		/// Switches between two-item and three-item combos and resizes the fill group to match. It
		/// only touches the combos in m_cmb_list, so combos on hidden panels keep their previous
		/// items.
		/// </summary>
		private void CheckDontCare()
		{
			ComboBox	cb;
			
			if(!m_enable_dont_care)
			{
				// The fill group ends 8 px after the Maximum button. With the designer layout that
				// is 80 + 64 + 8 = 152, against 152 + 72 + 8 = 232 when the Don't Care button
				// shows.
				m_grp_fill.Width = m_btn_all_1.Location.X + m_btn_all_1.Width + 8;
				// Hidden because its mask of 0 would be replaced with all ones by SetData anyway.
				m_btn_all_dont_care.Visible = false;

				for(int i = 0; i < m_cmb_list.Count; i++)
				{
					cb = (ComboBox)m_cmb_list[i];
					// Without don't care only "1" and "0" are offered.
					cb.Items.Clear();
					cb.Items.AddRange(new object[]
						{
							"1",
							"0"
						});
				}

				return;
			}

			// This restores the width used when the Don't Care button shows. With the designer
			// layout that is the 232 the group starts with.
			m_grp_fill.Width = m_btn_all_dont_care.Location.X + m_btn_all_dont_care.Width + 8;
			m_btn_all_dont_care.Visible = true;

			for(int i = 0; i < m_cmb_list.Count; i++)
			{
				cb = (ComboBox)m_cmb_list[i];
				cb.Items.Clear();
				cb.Items.AddRange(new object[]
					{
						"1",
						"0",
						"X"
					});
			}
		}

		/// <summary>
		/// Resets all width-dependent state: digit counts, the combo list, panel visibility and
		/// positions, dialog height, text limits, and the bit model, in that order. It ends by
		/// refreshing the combo items for the new list.
		/// </summary>
		private void UpdateBinaryGroup()
		{
			// reset List used in textbox and combobox sync magic
			m_cmb_list.Clear();
			switch(m_bit_width)
			{
				case DataBitWidth.BitWidth_8:
					// Digit counts fit the widest value: 0xFF is 255 (3 digits), 0xFFFF is 65535
					// (5) and 0xFFFFFFFF is 4294967295 (10).
					m_bin_length =	8;		
					m_hex_length =	2;
					m_dec_length =	3;
					m_cmb_list.Add(this.m_cmb_bit0);
					m_cmb_list.Add(this.m_cmb_bit1);
					m_cmb_list.Add(this.m_cmb_bit2);
					m_cmb_list.Add(this.m_cmb_bit3);
					m_cmb_list.Add(this.m_cmb_bit4);
					m_cmb_list.Add(this.m_cmb_bit5);
					m_cmb_list.Add(this.m_cmb_bit6);
					m_cmb_list.Add(this.m_cmb_bit7);

					this.m_pnl_32_bit.Visible = false;
					this.m_pnl_16_bit.Visible = false;
					this.m_pnl_8_bit.Visible = true;
					// Only the low byte shows, so its panel moves to the top of the group.
					this.m_pnl_8_bit.Location = new System.Drawing.Point(8, 16);
					this.m_grp_bin.Size = new System.Drawing.Size(this.m_grp_bin.Width, 120);
					
					break;
				case DataBitWidth.BitWidth_16:
					m_bin_length = 16;
					m_hex_length = 4;
					m_dec_length = 5;
					m_cmb_list.Add(this.m_cmb_bit0);
					m_cmb_list.Add(this.m_cmb_bit1);
					m_cmb_list.Add(this.m_cmb_bit2);
					m_cmb_list.Add(this.m_cmb_bit3);
					m_cmb_list.Add(this.m_cmb_bit4);
					m_cmb_list.Add(this.m_cmb_bit5);
					m_cmb_list.Add(this.m_cmb_bit6);
					m_cmb_list.Add(this.m_cmb_bit7);
					m_cmb_list.Add(this.m_cmb_bit8);
					m_cmb_list.Add(this.m_cmb_bit9);
					m_cmb_list.Add(this.m_cmb_bit10);
					m_cmb_list.Add(this.m_cmb_bit11);
					m_cmb_list.Add(this.m_cmb_bit12);
					m_cmb_list.Add(this.m_cmb_bit13);
					m_cmb_list.Add(this.m_cmb_bit14);
					m_cmb_list.Add(this.m_cmb_bit15);

					this.m_pnl_32_bit.Visible = false;
					this.m_pnl_16_bit.Visible = true;
					this.m_pnl_8_bit.Visible = true;
					this.m_pnl_16_bit.Location = new System.Drawing.Point(8, 16);
					// The low byte sits directly under bits 15 to 8. With the designer's 40 px
					// panels, that puts it at Y 16 + 40 = 56.
					this.m_pnl_8_bit.Location = new System.Drawing.Point(8, this.m_pnl_16_bit.Location.Y + this.m_pnl_16_bit.Height);
					this.m_grp_bin.Size = new System.Drawing.Size(this.m_grp_bin.Width, 160);
					
					break;
				
				default:
					m_bin_length = 32;
					m_hex_length = 8;
					m_dec_length = 10;
					m_cmb_list.Add(this.m_cmb_bit0);
					m_cmb_list.Add(this.m_cmb_bit1);
					m_cmb_list.Add(this.m_cmb_bit2);
					m_cmb_list.Add(this.m_cmb_bit3);
					m_cmb_list.Add(this.m_cmb_bit4);
					m_cmb_list.Add(this.m_cmb_bit5);
					m_cmb_list.Add(this.m_cmb_bit6);
					m_cmb_list.Add(this.m_cmb_bit7);
					m_cmb_list.Add(this.m_cmb_bit8);
					m_cmb_list.Add(this.m_cmb_bit9);
					m_cmb_list.Add(this.m_cmb_bit10);
					m_cmb_list.Add(this.m_cmb_bit11);
					m_cmb_list.Add(this.m_cmb_bit12);
					m_cmb_list.Add(this.m_cmb_bit13);
					m_cmb_list.Add(this.m_cmb_bit14);
					m_cmb_list.Add(this.m_cmb_bit15);
					m_cmb_list.Add(this.m_cmb_bit16);
					m_cmb_list.Add(this.m_cmb_bit17);
					m_cmb_list.Add(this.m_cmb_bit18);
					m_cmb_list.Add(this.m_cmb_bit19);
					m_cmb_list.Add(this.m_cmb_bit20);
					m_cmb_list.Add(this.m_cmb_bit21);
					m_cmb_list.Add(this.m_cmb_bit22);
					m_cmb_list.Add(this.m_cmb_bit23);
					m_cmb_list.Add(this.m_cmb_bit24);
					m_cmb_list.Add(this.m_cmb_bit25);
					m_cmb_list.Add(this.m_cmb_bit26);
					m_cmb_list.Add(this.m_cmb_bit27);
					m_cmb_list.Add(this.m_cmb_bit28);
					m_cmb_list.Add(this.m_cmb_bit29);
					m_cmb_list.Add(this.m_cmb_bit30);
					m_cmb_list.Add(this.m_cmb_bit31);

					this.m_pnl_32_bit.Visible = true;
					this.m_pnl_16_bit.Visible = true;
					this.m_pnl_8_bit.Visible = true;
					
					// Panels stack from the most significant byte down, with an 8 px gap below the
					// 32-bit panel. The fill group, buttons and client height follow from the
					// lowest panel.
					this.m_pnl_32_bit.Location = new System.Drawing.Point(8, 16);
					this.m_pnl_16_bit.Location = new System.Drawing.Point(8, this.m_pnl_32_bit.Location.Y + this.m_pnl_32_bit.Height + 8);
					// With the designer heights of 80 and 40, the panels land at Y 16, 104 and
					// 144.
					this.m_pnl_8_bit.Location = new System.Drawing.Point(8, this.m_pnl_16_bit.Location.Y + this.m_pnl_16_bit.Height);
					this.m_grp_bin.Size = new System.Drawing.Size(this.m_grp_bin.Width, 256);
					
					break;
			}

			// The fill group sits 8 px under the lowest panel. With 8 bits that is 16 + 40 + 8 =
			// 64, inside the 120 px group.
			this.m_grp_fill.Location = new System.Drawing.Point(8, this.m_pnl_8_bit.Location.Y + this.m_pnl_8_bit.Height + 8);
			// OK and Cancel sit 8 px under the binary group. With 8 bits, 40 + 120 + 8 = 168, and
			// the client height below becomes 168 + 24 + 8 = 200.
			this.m_btn_ok.Location = new System.Drawing.Point(this.m_btn_ok.Location.X, this.m_grp_bin.Location.Y + this.m_grp_bin.Size.Height + 8);
			this.m_btn_cancel.Location = new System.Drawing.Point(this.m_btn_cancel.Location.X, this.m_grp_bin.Location.Y + this.m_grp_bin.Size.Height + 8);
			this.ClientSize = new System.Drawing.Size(this.Width, this.m_btn_ok.Location.Y + this.m_btn_ok.Height + 8);

			// Room for the two-character prefix plus the hex digits.
			m_txt_hex.MaxLength = 2 + m_hex_length;
			// MaxLength only limits typing. Text set in code, such as CalcDataValue's output, is
			// not cut.
			m_txt_dec.MaxLength = m_dec_length;

			// A width change replaces the bit states, so every bit starts as don't care.
			m_bit = new EBinaryState[m_bin_length];

			for(byte i = 0; i < m_bin_length; i++)
			{
				this.m_bit[i] = EBinaryState.DONT_CARE;
			}

			ComboBox	cb;

			for(int i = 0; i < m_cmb_list.Count; i++)
			{
				cb = (ComboBox)m_cmb_list[i];
				// Tab order runs opposite to bit number, so Tab moves from the leftmost, most
				// significant combo toward bit 0. The change handler recovers the bit from this
				// index, so the list must hold exactly m_bin_length combos.
				cb.TabIndex =(m_cmb_list.Count - 1) - i;
			}

			// This runs last so the item lists are rebuilt on the combos just placed in
			// m_cmb_list.
			CheckDontCare();
		}

		/// <summary>
		/// Filters keys for both text boxes before they reach them. Returning true swallows a key,
		/// and passing it to base lets normal processing continue. Keys meant for any other control
		/// pass untouched.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// escape unwanted key events for all Textboxes
			if(m_valid_modify_keys_list.Contains(keyData & Keys.KeyCode))
			{
				// keyData & Keys.KeyCode drops the modifiers, so Shift+Left or Ctrl+Home also
				// arrive here.
				if(m_txt_hex.Focused)
				{
					if((keyData & Keys.KeyCode) == Keys.Delete || (keyData & Keys.KeyCode) == Keys.Back)
					{
						// Once only the prefix is left, Delete and Back are swallowed so the
						// prefix stays.
						if(m_txt_hex.Text.Length <= HEX_PREFIX.Length)
						{
							return true;
						}
						else
						{
							return base.ProcessCmdKey(ref msg, keyData);
						}
					}
					else if((keyData & Keys.KeyCode) == Keys.Up || (keyData & Keys.KeyCode) == Keys.Home)
					{
						if((((int) keyData) & (int) Keys.Shift) == (int) Keys.Shift)
						{
							// With Shift, the selection runs from just after the prefix to the old
							// caret or selection end. In "0x1A3F" with the caret at 5, the result
							// is start 2 and length 3.
							int selection_end = m_txt_hex.SelectionStart + m_txt_hex.SelectionLength - HEX_PREFIX.Length;

							if(selection_end == 0)
							{
								selection_end = m_txt_hex.SelectionStart - HEX_PREFIX.Length;
							}
							
							m_txt_hex.SelectionStart = HEX_PREFIX.Length;
							// Math.Max turns the negative lengths that arise when the caret or
							// selection sits inside the prefix into 0.
							m_txt_hex.SelectionLength = Math.Max(0, selection_end);
						}
						else
						{
							// Without Shift, the caret simply jumps to the first digit.
							m_txt_hex.SelectionStart = HEX_PREFIX.Length;
						}

						return true;
					}
					else if((keyData & Keys.KeyCode) == Keys.Left &&  m_txt_hex.SelectionStart == HEX_PREFIX.Length)
					{
						// At the first digit, a plain Left collapses any selection there.
						// Shift+Left is swallowed too, so the selection cannot grow into the
						// prefix.
						if((((int) keyData) & (int) Keys.Shift) != (int) Keys.Shift)
						{
							m_txt_hex.SelectionLength = 0;
							m_txt_hex.SelectionStart = HEX_PREFIX.Length;
						}

						return true;
					}															
					
					// Down, Right, Return, Next, End, Tab, and Left away from the first digit keep
					// their normal behaviour.
					return base.ProcessCmdKey(ref msg, keyData);
				}
				else if(m_txt_dec.Focused)
				{
					// The decimal box has no prefix, so every navigation and editing key passes.
					return base.ProcessCmdKey(ref msg, keyData);				   
				}
			}

			// verify all key events for ... 
			if(m_txt_hex.Focused)
			{	// ... hex Textbox
				// Control chords reach the box unfiltered. Pasted text is therefore only
				// normalised later, by TextChanged and Leave.
				if((((int) keyData) & (int) Keys.Control) == (int) Keys.Control)
				{   // treat control key chords
					return base.ProcessCmdKey(ref msg, keyData);
				}
				else if((((int) keyData) & (int) Keys.Shift) == (int) Keys.Shift)
				{   // disable shift key chords except X
					// Shift is let through only for X, which types the don't-care digit; Shift
					// with digits would produce symbols and is swallowed.
					if((keyData & Keys.KeyCode) == Keys.X)
					{
						return base.ProcessCmdKey(ref msg, keyData);
					}
					else
					{
						return true;
					}
				}
				else if(m_valid_keys_list.Contains(keyData & Keys.KeyCode))
				{
					// Typed characters always land after the prefix.
					if(m_txt_hex.SelectionStart < HEX_PREFIX.Length)
					{
						m_txt_hex.SelectionStart = HEX_PREFIX.Length;
					}
					
					return base.ProcessCmdKey(ref msg, keyData);
				}
				else if(m_valid_numb_keys_list.Contains(keyData & Keys.KeyCode))
				{
					if(m_txt_hex.SelectionStart < HEX_PREFIX.Length)
					{
						m_txt_hex.SelectionStart = HEX_PREFIX.Length;
					}
					
					return base.ProcessCmdKey(ref msg, keyData);
				}
				else
				{	// no key bound action - ignore key event
					// Any other key, such as G or a symbol, never reaches the hex box.
					return true;
				}
			}
			else if(m_txt_dec.Focused)
			{	// ... decimal Textbox
				if((((int) keyData) & (int) Keys.Control) == (int) Keys.Control)
				{ // treat control key chords
					return base.ProcessCmdKey(ref msg, keyData);
				}
				else 
				if(m_valid_numb_keys_list.Contains(keyData & Keys.KeyCode))
				{
					return base.ProcessCmdKey(ref msg, keyData);
				}
			}
			else
			{
				// Combos, buttons and radios get every key unchanged.
				return base.ProcessCmdKey(ref msg, keyData);
			}

            	// Any other key in the decimal box, letters included, is swallowed.
            	return true;
		}

		/// <summary>
		/// Handles a user's pick in any bit combo. It records the new state in m_bit, moves focus
		/// one bit lower, refreshes the width fields, and rewrites the text boxes through SetData.
		/// </summary>
		private void m_cmb_bit_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(m_lock_comboboxes)
			{
				return;
			}

			// prevent change event triggering
			m_lock_comboboxes = true;

			ComboBox	cb		=	(ComboBox)sender;
			// UpdateBinaryGroup gave each combo TabIndex (count - 1 - i), so this turns it back
			// into the bit number. With 8 bits the bit-0 combo has TabIndex 7, giving 8 - 1 - 7 =
			// 0.
			int			bit		=	m_bin_length - 1 - cb.TabIndex;

			switch(cb.SelectedIndex)
			{
				case (int) EBinaryState.DONT_CARE :
					m_bit[bit] = EBinaryState.DONT_CARE;
					break;
				case (int) EBinaryState.LOW :
					m_bit[bit] = EBinaryState.LOW;
					break;
				case (int) EBinaryState.HIGH :
					m_bit[bit] = EBinaryState.HIGH;
					break;
			}

			// Shift focus to the next field
			if(bit > 0)
			{
				// Because m_cmb_list[i] is bit i, bit - 1 is the next lower bit, which sits one
				// place to the right. After bit 0, focus stays where it is.
				ComboBox	cb_next = (ComboBox)m_cmb_list[bit-1];
				cb_next.Focus();
				cb_next.SelectAll();
			}

            // This must run before the getters below, which read the width fields that only this
            // call updates.
            GetTestPinStates();

			uint	data_uint				=	0;
			uint	dont_care_mask_uint	=	0;
			
			switch(m_bit_width)
			{
				case DataBitWidth.BitWidth_8:
					data_uint = this.DataByte;
					// The mask is read only when don't care is enabled, so its getter never
					// reports "Dont Care mask not enabled". The 0 passed otherwise is replaced
					// with all ones by SetData.
					if(EnableDontCare)
					{
						dont_care_mask_uint = this.DontCareMaskByte;
					}
					break;
				case DataBitWidth.BitWidth_16:
					data_uint = this.DataUShort;
					
                    if (EnableDontCare)
					{
						dont_care_mask_uint = this.DontCareMaskUShort;
					}
					
                    break;
				default:
					data_uint = this.DataUInt;
					if(EnableDontCare)
					{
						dont_care_mask_uint = this.DontCareMaskUInt;
					}
					break;
			}
						
			// m_lock_comboboxes is still held, so UpdateComboBoxes inside SetData returns at once.
			// The combo just changed already shows its new state, and only the text boxes are
			// refreshed.
			this.SetData(data_uint, dont_care_mask_uint);

			// allow change event triggering
			m_lock_comboboxes = false;
		}

		private void m_button_OK_Click(object sender, System.EventArgs e)
		{		
			// The OK button carries DialogResult.OK, and this Click runs before the dialog closes.
			// This makes the width-specific getters reflect the combos when the caller reads them.
			GetTestPinStates();
		}

		/// <summary>
		/// Mask 0 marks every bit undefined, so both boxes show X and every combo shows X. The
		/// button is hidden when don't care is disabled.
		/// </summary>
		private void m_btn_all_dont_care_Click(object sender, System.EventArgs e)
		{
			SetData(0x00, 0x00);
		}

		private void m_btn_all_1_Click(object sender, System.EventArgs e)
		{
			// SetData trims the value to the width. With 8 bits, the result is 0xFF, shown as 255.
			SetData(0xffffffff, 0xffffffff);
		}

		private void m_btn_all_0_Click(object sender, System.EventArgs e)
		{
			// Every bit is defined and 0, so the boxes show 0x00 and 0 for 8 bits.
			SetData(0x00, 0xffffffff);
		}

		/// <summary>
		/// CheckedChanged fires on both the radio being cleared and the one being set. Reading all
		/// three states records whichever is checked now.
		/// </summary>
		private void m_format_changed(object sender, System.EventArgs e)
		{
			if(m_rd_hex.Checked)
			{
				m_data_format = DataFormat.Hexadecimal;
			}
			if(m_rd_dec.Checked)
			{
				m_data_format = DataFormat.Decimal;
			}
			if(m_rd_bin.Checked)
			{
				m_data_format = DataFormat.Binary;
			}
		}

		/// <summary>
		/// Parses the hex box when focus leaves it, which is the only point where hex typing takes
		/// effect. Until then, TextChanged only tidies the text.
		/// </summary>
		private void m_txt_hex_Leave(object sender, System.EventArgs e)
		{
			if(m_lock_textboxes)
			{
				return;
			}

			m_lock_textboxes = true;

			string	text			=	"",
					text_high_bound	=	"",
					hex_string		=	"";
			uint	data,
					dont_care_mask;
			char	hex_char;

			// TextChanged keeps at least the prefix in the box, so this Substring always has two
			// characters to skip.
			text = m_txt_hex.Text.Substring(HEX_PREFIX.Length, m_txt_hex.Text.Length - HEX_PREFIX.Length);
			hex_string = text;
			hex_string = hex_string.ToUpper();
			text_high_bound = "";

			// Short input is padded on the left, so "0x5" reads as 05 with mask 0xFF.
			hex_string = hex_string.PadLeft(m_hex_length, '0');

			// Each X digit clears one nibble of the mask and every other digit sets it. With 8
			// bits, "0x3X" gives mask 0xF0 and, after X becomes 0, data 0x30, so only the low
			// nibble is don't care.
			for(int i = 0; i < m_hex_length; i++)
			{
				hex_char = hex_string[i];

				if(hex_char == 'X')
				{
					text_high_bound += "0";
				}
				else
				{
					text_high_bound += "F";
				}
			}

			// X digits are read as 0. Their bits are marked undefined by the mask built above.
			hex_string = hex_string.Replace("X", "0");

			try
			{
				// HexNumber accepts no prefix or sign. Any other character, or more than eight
				// digits, throws, and the catch below applies.
				data = UInt32.Parse(hex_string, System.Globalization.NumberStyles.HexNumber);
				dont_care_mask = UInt32.Parse(text_high_bound, System.Globalization.NumberStyles.HexNumber);
			}
			catch(Exception)
			{
				// Any text that does not parse gives data 0 and mask 0, which marks every bit
				// don't care.
				data = 0x0;
				dont_care_mask = 0x0;
			}

			// Short text is padded in the box, for example "0x5" becomes "0x05". The lock keeps
			// TextChanged from running on this write.
			if(m_txt_hex.Text.Length != HEX_PREFIX.Length + m_hex_length)
			{
				text = m_txt_hex.Text.Substring(HEX_PREFIX.Length, m_txt_hex.Text.Length - HEX_PREFIX.Length);
				text = text.PadLeft(m_hex_length, '0');
				m_txt_hex.Text = HEX_PREFIX + text;
			}

			// The lock must be released before SetData, because CalcDataValue returns at once
			// while it is held and neither box would be refreshed.
			m_lock_textboxes = false;

			// With don't care disabled, SetData ignores this mask. For example, "0x3X" then ends
			// up as 0x30.
			SetData(data, dont_care_mask);
		}

		private void m_txt_dec_Leave(object sender, System.EventArgs e)
		{
			if(m_lock_textboxes)
			{
				return;
			}

			m_lock_textboxes = true;

			// TextChanged already applied the empty text as 0. The lock keeps this display-only
			// rewrite from running it again.
			if(m_txt_dec.Text == "")
			{
				m_txt_dec.Text = "0";			
			}

			m_lock_textboxes = false;
		}

		/// <summary>
		/// Tidies the hex text while the user types: it strips dashes, restores a missing prefix,
		/// and upper-cases the digits. It neither parses nor applies the value; that happens in
		/// m_txt_hex_Leave.
		/// </summary>
		private void m_txt_hex_TextChanged(object sender, System.EventArgs e)
		{
			if(m_lock_textboxes)
			{
				return;
			}

			m_lock_textboxes = true;

			string	text			=	"";
			int		selection_start;
		
			text = m_txt_hex.Text;

			// Removes dashes left by the partly-don't-care display once the user edits, keeping
			// the caret in place.
			if(text.IndexOf("-") != -1)
			{
				selection_start = m_txt_hex.SelectionStart;
				m_txt_hex.Text = text.Replace("-", "");
				m_txt_hex.SelectionStart = selection_start;
			}

			// A box shorter than the prefix gets its prefix back so the Substring below always has
			// the prefix to skip.
			if(m_txt_hex.Text.Length < HEX_PREFIX.Length)
			{
				m_txt_hex.Text = HEX_PREFIX;
				m_txt_hex.SelectionStart = m_txt_hex.Text.Length;
			}

            text = m_txt_hex.Text.Substring(HEX_PREFIX.Length, m_txt_hex.Text.Length - HEX_PREFIX.Length);
			
            selection_start = m_txt_hex.SelectionStart;
			// Upper-casing turns a typed x into X, and every other digit into the form
			// m_txt_hex_Leave expects. The lock is still held, so this write does not re-enter.
			m_txt_hex.Text = HEX_PREFIX + text.ToUpper();

			// The caret is never left inside the prefix.
			if(selection_start > HEX_PREFIX.Length && selection_start <= m_txt_hex.Text.Length)
			{
				m_txt_hex.SelectionStart = selection_start;
			}
			else
			{
				m_txt_hex.SelectionStart = HEX_PREFIX.Length;
			}

			m_lock_textboxes = false;
		}

		/// <summary>
		/// Unlike the hex box, the decimal box applies its value on every change. It parses, clamps
		/// to the width, and passes the result to SetData with a full mask.
		/// </summary>
		private void m_txt_dec_TextChanged(object sender, System.EventArgs e)
		{	
			string	text,
					parse_text = "0";
			// A decimal entry always defines every bit, so the mask starts as all ones.
			uint	data,
					dont_care_mask = uint.MaxValue;
			int		selection_start;


			if(m_lock_textboxes)
			{
				return;
			}

			m_lock_textboxes = true;

			text = m_txt_dec.Text;

			if(text.IndexOf("-") != -1)
			{
				selection_start = m_txt_dec.SelectionStart;
				m_txt_dec.Text = text.Replace("-", "");
				m_txt_dec.SelectionStart = selection_start;
				text = m_txt_dec.Text;
			}

			// Empty text counts as 0.
			if(text.Length != 0)
			{
				parse_text = text;
			}

			try
			{
				// A number beyond the uint range fails to parse and becomes 0 rather than the
				// maximum.
				data = UInt32.Parse(parse_text, System.Globalization.NumberStyles.Integer);
			}
			catch(Exception)
			{
				data = 0x0;
			}

			uint	data_max = 0xffffffff;

			switch(m_bit_width)
			{
				case DataBitWidth.BitWidth_8:
					data_max = 0xff;
					break;
				case DataBitWidth.BitWidth_16:
					data_max = 0xffff;
					break;
				default:
					data_max = 0xffffffff;
					break;
			}
				
			// Values above the width are clamped and the text is rewritten. With 8 bits, "300"
			// becomes 255.
			if(data > data_max)
			{
				data = data_max;
				text = data.ToString();
			}

			// After the rewrite, the caret returns to its old position if that still lies within
			// the text. Otherwise it moves to the start.
			selection_start = m_txt_dec.SelectionStart;
			m_txt_dec.Text = text;

			if(selection_start > 0 && selection_start <= m_txt_dec.Text.Length)
			{
				m_txt_dec.SelectionStart = selection_start;
			}
			else
			{
				m_txt_dec.SelectionStart = 0;
			}

			// Unlocked first for the same reason as in m_txt_hex_Leave. CalcDataValue then
			// rewrites both boxes from the clamped value.
			m_lock_textboxes = false;

			SetData(data, dont_care_mask);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region InitializeComponent
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataInputDialog));
			this.m_grp_bin = new System.Windows.Forms.GroupBox();
			this.m_pnl_8_bit = new System.Windows.Forms.Panel();
			this.m_lbl_bit5 = new System.Windows.Forms.Label();
			this.m_cmb_bit5 = new System.Windows.Forms.ComboBox();
			this.m_lbl_bit0 = new System.Windows.Forms.Label();
			this.m_lbl_bit1 = new System.Windows.Forms.Label();
			this.m_lbl_bit2 = new System.Windows.Forms.Label();
			this.m_lbl_bit3 = new System.Windows.Forms.Label();
			this.m_lbl_bit4 = new System.Windows.Forms.Label();
			this.m_lbl_bit6 = new System.Windows.Forms.Label();
			this.m_lbl_bit7 = new System.Windows.Forms.Label();
			this.m_cmb_bit0 = new System.Windows.Forms.ComboBox();
			this.m_cmb_bit1 = new System.Windows.Forms.ComboBox();
			this.m_cmb_bit2 = new System.Windows.Forms.ComboBox();
			this.m_cmb_bit3 = new System.Windows.Forms.ComboBox();
			this.m_cmb_bit4 = new System.Windows.Forms.ComboBox();
			this.m_cmb_bit6 = new System.Windows.Forms.ComboBox();
			this.m_cmb_bit7 = new System.Windows.Forms.ComboBox();
			this.m_pnl_16_bit = new System.Windows.Forms.Panel();
			this.m_lbl_bit13 = new System.Windows.Forms.Label();
			this.m_cmb_bit13 = new System.Windows.Forms.ComboBox();
			this.m_lbl_bit8 = new System.Windows.Forms.Label();
			this.m_lbl_bit9 = new System.Windows.Forms.Label();
			this.m_lbl_bit10 = new System.Windows.Forms.Label();
			this.m_lbl_bit11 = new System.Windows.Forms.Label();
			this.m_lbl_bit12 = new System.Windows.Forms.Label();
			this.m_lbl_bit14 = new System.Windows.Forms.Label();
			this.m_lbl_bit15 = new System.Windows.Forms.Label();
			this.m_cmb_bit8 = new System.Windows.Forms.ComboBox();
			this.m_cmb_bit9 = new System.Windows.Forms.ComboBox();
			this.m_cmb_bit10 = new System.Windows.Forms.ComboBox();
			this.m_cmb_bit11 = new System.Windows.Forms.ComboBox();
			this.m_cmb_bit12 = new System.Windows.Forms.ComboBox();
			this.m_cmb_bit14 = new System.Windows.Forms.ComboBox();
			this.m_cmb_bit15 = new System.Windows.Forms.ComboBox();
			this.m_pnl_32_bit = new System.Windows.Forms.Panel();
			this.m_lbl_bit29 = new System.Windows.Forms.Label();
			this.m_cmb_bit29 = new System.Windows.Forms.ComboBox();
			this.m_lbl_bit24 = new System.Windows.Forms.Label();
			this.m_lbl_bit25 = new System.Windows.Forms.Label();
			this.m_lbl_bit26 = new System.Windows.Forms.Label();
			this.m_lbl_bit27 = new System.Windows.Forms.Label();
			this.m_lbl_bit28 = new System.Windows.Forms.Label();
			this.m_lbl_bit30 = new System.Windows.Forms.Label();
			this.m_lbl_bit31 = new System.Windows.Forms.Label();
			this.m_cmb_bit24 = new System.Windows.Forms.ComboBox();
			this.m_cmb_bit25 = new System.Windows.Forms.ComboBox();
			this.m_cmb_bit26 = new System.Windows.Forms.ComboBox();
			this.m_cmb_bit27 = new System.Windows.Forms.ComboBox();
			this.m_cmb_bit28 = new System.Windows.Forms.ComboBox();
			this.m_cmb_bit30 = new System.Windows.Forms.ComboBox();
			this.m_cmb_bit31 = new System.Windows.Forms.ComboBox();
			this.m_lbl_bit21 = new System.Windows.Forms.Label();
			this.m_cmb_bit21 = new System.Windows.Forms.ComboBox();
			this.m_lbl_bit16 = new System.Windows.Forms.Label();
			this.m_lbl_bit17 = new System.Windows.Forms.Label();
			this.m_lbl_bit18 = new System.Windows.Forms.Label();
			this.m_lbl_bit19 = new System.Windows.Forms.Label();
			this.m_lbl_bit20 = new System.Windows.Forms.Label();
			this.m_lbl_bit22 = new System.Windows.Forms.Label();
			this.m_lbl_bit23 = new System.Windows.Forms.Label();
			this.m_cmb_bit16 = new System.Windows.Forms.ComboBox();
			this.m_cmb_bit17 = new System.Windows.Forms.ComboBox();
			this.m_cmb_bit18 = new System.Windows.Forms.ComboBox();
			this.m_cmb_bit19 = new System.Windows.Forms.ComboBox();
			this.m_cmb_bit20 = new System.Windows.Forms.ComboBox();
			this.m_cmb_bit22 = new System.Windows.Forms.ComboBox();
			this.m_cmb_bit23 = new System.Windows.Forms.ComboBox();
			this.m_grp_fill = new System.Windows.Forms.GroupBox();
			this.m_btn_all_0 = new System.Windows.Forms.Button();
			this.m_btn_all_1 = new System.Windows.Forms.Button();
			this.m_btn_all_dont_care = new System.Windows.Forms.Button();
			this.m_btn_cancel = new System.Windows.Forms.Button();
			this.m_btn_ok = new System.Windows.Forms.Button();
			this.m_tooltip_binary_Input = new System.Windows.Forms.ToolTip(this.components);
			this.m_rd_hex = new System.Windows.Forms.RadioButton();
			this.m_rd_dec = new System.Windows.Forms.RadioButton();
			this.m_txt_hex = new System.Windows.Forms.TextBox();
			this.m_txt_dec = new System.Windows.Forms.TextBox();
			this.m_rd_bin = new System.Windows.Forms.RadioButton();
            this.m_btn_reset = new System.Windows.Forms.Button();
			this.m_grp_bin.SuspendLayout();
			this.m_pnl_8_bit.SuspendLayout();
			this.m_pnl_16_bit.SuspendLayout();
			this.m_pnl_32_bit.SuspendLayout();
			this.m_grp_fill.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_grp_bin
			// 
			this.m_grp_bin.Controls.Add(this.m_pnl_8_bit);
			this.m_grp_bin.Controls.Add(this.m_pnl_16_bit);
			this.m_grp_bin.Controls.Add(this.m_pnl_32_bit);
			this.m_grp_bin.Controls.Add(this.m_grp_fill);
			this.m_grp_bin.Location = new System.Drawing.Point(8, 40);
			this.m_grp_bin.Name = "m_grp_bin";
			this.m_grp_bin.Size = new System.Drawing.Size(344, 248);
			this.m_grp_bin.TabIndex = 0;
			this.m_grp_bin.TabStop = false;
			// 
			// m_pnl_8_bit
			// 
			this.m_pnl_8_bit.Controls.Add(this.m_cmb_bit0);
			this.m_pnl_8_bit.Controls.Add(this.m_cmb_bit1);
			this.m_pnl_8_bit.Controls.Add(this.m_cmb_bit2);
			this.m_pnl_8_bit.Controls.Add(this.m_cmb_bit3);
			this.m_pnl_8_bit.Controls.Add(this.m_cmb_bit4);
			this.m_pnl_8_bit.Controls.Add(this.m_cmb_bit5);
			this.m_pnl_8_bit.Controls.Add(this.m_cmb_bit6);
			this.m_pnl_8_bit.Controls.Add(this.m_cmb_bit7);
			this.m_pnl_8_bit.Controls.Add(this.m_lbl_bit5);
			this.m_pnl_8_bit.Controls.Add(this.m_lbl_bit0);
			this.m_pnl_8_bit.Controls.Add(this.m_lbl_bit1);
			this.m_pnl_8_bit.Controls.Add(this.m_lbl_bit2);
			this.m_pnl_8_bit.Controls.Add(this.m_lbl_bit3);
			this.m_pnl_8_bit.Controls.Add(this.m_lbl_bit4);
			this.m_pnl_8_bit.Controls.Add(this.m_lbl_bit6);
			this.m_pnl_8_bit.Controls.Add(this.m_lbl_bit7);
			this.m_pnl_8_bit.Location = new System.Drawing.Point(8, 152);
			this.m_pnl_8_bit.Name = "m_pnl_8_bit";
			this.m_pnl_8_bit.Size = new System.Drawing.Size(328, 40);
			this.m_pnl_8_bit.TabIndex = 70;
			// 
			// m_lbl_bit5
			// 
			this.m_lbl_bit5.AutoSize = true;
			this.m_lbl_bit5.Location = new System.Drawing.Point(80, 0);
			this.m_lbl_bit5.Name = "m_lbl_bit5";
			this.m_lbl_bit5.Size = new System.Drawing.Size(28, 13);
			this.m_lbl_bit5.TabIndex = 31;
			this.m_lbl_bit5.Text = "Bit 5";
			// 
			// m_cmb_bit5
			// 
			this.m_cmb_bit5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_bit5.Items.AddRange(new object[] {
															"1",
															"0",
															"X"});
			this.m_cmb_bit5.Location = new System.Drawing.Point(80, 16);
			this.m_cmb_bit5.Name = "m_cmb_bit5";
			this.m_cmb_bit5.Size = new System.Drawing.Size(32, 21);
			this.m_cmb_bit5.TabIndex = 5;
			this.m_cmb_bit5.SelectedIndexChanged += new System.EventHandler(this.m_cmb_bit_SelectedIndexChanged);
			// 
			// m_lbl_bit0
			// 
			this.m_lbl_bit0.AutoSize = true;
			this.m_lbl_bit0.Location = new System.Drawing.Point(296, 0);
			this.m_lbl_bit0.Name = "m_lbl_bit0";
			this.m_lbl_bit0.Size = new System.Drawing.Size(28, 13);
			this.m_lbl_bit0.TabIndex = 30;
			this.m_lbl_bit0.Text = "Bit 0";
			// 
			// m_lbl_bit1
			// 
			this.m_lbl_bit1.AutoSize = true;
			this.m_lbl_bit1.Location = new System.Drawing.Point(256, 0);
			this.m_lbl_bit1.Name = "m_lbl_bit1";
			this.m_lbl_bit1.Size = new System.Drawing.Size(28, 13);
			this.m_lbl_bit1.TabIndex = 29;
			this.m_lbl_bit1.Text = "Bit 1";
			// 
			// m_lbl_bit2
			// 
			this.m_lbl_bit2.AutoSize = true;
			this.m_lbl_bit2.Location = new System.Drawing.Point(216, 0);
			this.m_lbl_bit2.Name = "m_lbl_bit2";
			this.m_lbl_bit2.Size = new System.Drawing.Size(28, 13);
			this.m_lbl_bit2.TabIndex = 28;
			this.m_lbl_bit2.Text = "Bit 2";
			// 
			// m_lbl_bit3
			// 
			this.m_lbl_bit3.AutoSize = true;
			this.m_lbl_bit3.Location = new System.Drawing.Point(176, 0);
			this.m_lbl_bit3.Name = "m_lbl_bit3";
			this.m_lbl_bit3.Size = new System.Drawing.Size(28, 13);
			this.m_lbl_bit3.TabIndex = 27;
			this.m_lbl_bit3.Text = "Bit 3";
			// 
			// m_lbl_bit4
			// 
			this.m_lbl_bit4.AutoSize = true;
			this.m_lbl_bit4.Location = new System.Drawing.Point(120, 0);
			this.m_lbl_bit4.Name = "m_lbl_bit4";
			this.m_lbl_bit4.Size = new System.Drawing.Size(28, 13);
			this.m_lbl_bit4.TabIndex = 26;
			this.m_lbl_bit4.Text = "Bit 4";
			// 
			// m_lbl_bit6
			// 
			this.m_lbl_bit6.AutoSize = true;
			this.m_lbl_bit6.Location = new System.Drawing.Point(40, 0);
			this.m_lbl_bit6.Name = "m_lbl_bit6";
			this.m_lbl_bit6.Size = new System.Drawing.Size(28, 13);
			this.m_lbl_bit6.TabIndex = 25;
			this.m_lbl_bit6.Text = "Bit 6";
			// 
			// m_lbl_bit7
			// 
			this.m_lbl_bit7.AutoSize = true;
			this.m_lbl_bit7.Location = new System.Drawing.Point(0, 0);
			this.m_lbl_bit7.Name = "m_lbl_bit7";
			this.m_lbl_bit7.Size = new System.Drawing.Size(28, 13);
			this.m_lbl_bit7.TabIndex = 23;
			this.m_lbl_bit7.Text = "Bit 7";
			// 
			// m_cmb_bit0
			// 
			this.m_cmb_bit0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_bit0.Items.AddRange(new object[] {
															"1",
															"0",
															"X"});
			this.m_cmb_bit0.Location = new System.Drawing.Point(296, 16);
			this.m_cmb_bit0.Name = "m_cmb_bit0";
			this.m_cmb_bit0.Size = new System.Drawing.Size(32, 21);
			this.m_cmb_bit0.TabIndex = 0;
			this.m_cmb_bit0.SelectedIndexChanged += new System.EventHandler(this.m_cmb_bit_SelectedIndexChanged);
			// 
			// m_cmb_bit1
			// 
			this.m_cmb_bit1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_bit1.Items.AddRange(new object[] {
															"1",
															"0",
															"X"});
			this.m_cmb_bit1.Location = new System.Drawing.Point(256, 16);
			this.m_cmb_bit1.Name = "m_cmb_bit1";
			this.m_cmb_bit1.Size = new System.Drawing.Size(32, 21);
			this.m_cmb_bit1.TabIndex = 1;
			this.m_cmb_bit1.SelectedIndexChanged += new System.EventHandler(this.m_cmb_bit_SelectedIndexChanged);
			// 
			// m_cmb_bit2
			// 
			this.m_cmb_bit2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_bit2.Items.AddRange(new object[] {
															"1",
															"0",
															"X"});
			this.m_cmb_bit2.Location = new System.Drawing.Point(216, 16);
			this.m_cmb_bit2.Name = "m_cmb_bit2";
			this.m_cmb_bit2.Size = new System.Drawing.Size(32, 21);
			this.m_cmb_bit2.TabIndex = 2;
			this.m_cmb_bit2.SelectedIndexChanged += new System.EventHandler(this.m_cmb_bit_SelectedIndexChanged);
			// 
			// m_cmb_bit3
			// 
			this.m_cmb_bit3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_bit3.Items.AddRange(new object[] {
															"1",
															"0",
															"X"});
			this.m_cmb_bit3.Location = new System.Drawing.Point(176, 16);
			this.m_cmb_bit3.Name = "m_cmb_bit3";
			this.m_cmb_bit3.Size = new System.Drawing.Size(32, 21);
			this.m_cmb_bit3.TabIndex = 3;
			this.m_cmb_bit3.SelectedIndexChanged += new System.EventHandler(this.m_cmb_bit_SelectedIndexChanged);
			// 
			// m_cmb_bit4
			// 
			this.m_cmb_bit4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_bit4.Items.AddRange(new object[] {
															"1",
															"0",
															"X"});
			this.m_cmb_bit4.Location = new System.Drawing.Point(120, 16);
			this.m_cmb_bit4.Name = "m_cmb_bit4";
			this.m_cmb_bit4.Size = new System.Drawing.Size(32, 21);
			this.m_cmb_bit4.TabIndex = 4;
			this.m_cmb_bit4.SelectedIndexChanged += new System.EventHandler(this.m_cmb_bit_SelectedIndexChanged);
			// 
			// m_cmb_bit6
			// 
			this.m_cmb_bit6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_bit6.Items.AddRange(new object[] {
															"1",
															"0",
															"X"});
			this.m_cmb_bit6.Location = new System.Drawing.Point(40, 16);
			this.m_cmb_bit6.Name = "m_cmb_bit6";
			this.m_cmb_bit6.Size = new System.Drawing.Size(32, 21);
			this.m_cmb_bit6.TabIndex = 6;
			this.m_cmb_bit6.SelectedIndexChanged += new System.EventHandler(this.m_cmb_bit_SelectedIndexChanged);
			// 
			// m_cmb_bit7
			// 
			this.m_cmb_bit7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_bit7.Items.AddRange(new object[] {
															"1",
															"0",
															"X"});
			this.m_cmb_bit7.Location = new System.Drawing.Point(0, 16);
			this.m_cmb_bit7.Name = "m_cmb_bit7";
			this.m_cmb_bit7.Size = new System.Drawing.Size(32, 21);
			this.m_cmb_bit7.TabIndex = 7;
			this.m_cmb_bit7.SelectedIndexChanged += new System.EventHandler(this.m_cmb_bit_SelectedIndexChanged);
			// 
			// m_pnl_16_bit
			// 
			this.m_pnl_16_bit.Controls.Add(this.m_cmb_bit8);
			this.m_pnl_16_bit.Controls.Add(this.m_cmb_bit9);
			this.m_pnl_16_bit.Controls.Add(this.m_cmb_bit10);
			this.m_pnl_16_bit.Controls.Add(this.m_cmb_bit11);
			this.m_pnl_16_bit.Controls.Add(this.m_cmb_bit12);
			this.m_pnl_16_bit.Controls.Add(this.m_cmb_bit13);
			this.m_pnl_16_bit.Controls.Add(this.m_cmb_bit14);
			this.m_pnl_16_bit.Controls.Add(this.m_cmb_bit15);
			this.m_pnl_16_bit.Controls.Add(this.m_lbl_bit13);
			this.m_pnl_16_bit.Controls.Add(this.m_lbl_bit8);
			this.m_pnl_16_bit.Controls.Add(this.m_lbl_bit9);
			this.m_pnl_16_bit.Controls.Add(this.m_lbl_bit10);
			this.m_pnl_16_bit.Controls.Add(this.m_lbl_bit11);
			this.m_pnl_16_bit.Controls.Add(this.m_lbl_bit12);
			this.m_pnl_16_bit.Controls.Add(this.m_lbl_bit14);
			this.m_pnl_16_bit.Controls.Add(this.m_lbl_bit15);
			this.m_pnl_16_bit.Location = new System.Drawing.Point(8, 112);
			this.m_pnl_16_bit.Name = "m_pnl_16_bit";
			this.m_pnl_16_bit.Size = new System.Drawing.Size(328, 40);
			this.m_pnl_16_bit.TabIndex = 69;
			// 
			// m_lbl_bit13
			// 
			this.m_lbl_bit13.AutoSize = true;
			this.m_lbl_bit13.Location = new System.Drawing.Point(80, 0);
			this.m_lbl_bit13.Name = "m_lbl_bit13";
			this.m_lbl_bit13.Size = new System.Drawing.Size(34, 13);
			this.m_lbl_bit13.TabIndex = 50;
			this.m_lbl_bit13.Text = "Bit 13";
			// 
			// m_cmb_bit13
			// 
			this.m_cmb_bit13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_bit13.Items.AddRange(new object[] {
															 "1",
															 "0",
															 "X"});
			this.m_cmb_bit13.Location = new System.Drawing.Point(80, 16);
			this.m_cmb_bit13.Name = "m_cmb_bit13";
			this.m_cmb_bit13.Size = new System.Drawing.Size(32, 21);
			this.m_cmb_bit13.TabIndex = 13;
			this.m_cmb_bit13.SelectedIndexChanged += new System.EventHandler(this.m_cmb_bit_SelectedIndexChanged);
			// 
			// m_lbl_bit8
			// 
			this.m_lbl_bit8.AutoSize = true;
			this.m_lbl_bit8.Location = new System.Drawing.Point(296, 0);
			this.m_lbl_bit8.Name = "m_lbl_bit8";
			this.m_lbl_bit8.Size = new System.Drawing.Size(28, 13);
			this.m_lbl_bit8.TabIndex = 49;
			this.m_lbl_bit8.Text = "Bit 8";
			// 
			// m_lbl_bit9
			// 
			this.m_lbl_bit9.AutoSize = true;
			this.m_lbl_bit9.Location = new System.Drawing.Point(256, 0);
			this.m_lbl_bit9.Name = "m_lbl_bit9";
			this.m_lbl_bit9.Size = new System.Drawing.Size(28, 13);
			this.m_lbl_bit9.TabIndex = 48;
			this.m_lbl_bit9.Text = "Bit 9";
			// 
			// m_lbl_bit10
			// 
			this.m_lbl_bit10.AutoSize = true;
			this.m_lbl_bit10.Location = new System.Drawing.Point(216, 0);
			this.m_lbl_bit10.Name = "m_lbl_bit10";
			this.m_lbl_bit10.Size = new System.Drawing.Size(34, 13);
			this.m_lbl_bit10.TabIndex = 47;
			this.m_lbl_bit10.Text = "Bit 10";
			// 
			// m_lbl_bit11
			// 
			this.m_lbl_bit11.AutoSize = true;
			this.m_lbl_bit11.Location = new System.Drawing.Point(176, 0);
			this.m_lbl_bit11.Name = "m_lbl_bit11";
			this.m_lbl_bit11.Size = new System.Drawing.Size(34, 13);
			this.m_lbl_bit11.TabIndex = 46;
			this.m_lbl_bit11.Text = "Bit 11";
			// 
			// m_lbl_bit12
			// 
			this.m_lbl_bit12.AutoSize = true;
			this.m_lbl_bit12.Location = new System.Drawing.Point(120, 0);
			this.m_lbl_bit12.Name = "m_lbl_bit12";
			this.m_lbl_bit12.Size = new System.Drawing.Size(34, 13);
			this.m_lbl_bit12.TabIndex = 45;
			this.m_lbl_bit12.Text = "Bit 12";
			// 
			// m_lbl_bit14
			// 
			this.m_lbl_bit14.AutoSize = true;
			this.m_lbl_bit14.Location = new System.Drawing.Point(40, 0);
			this.m_lbl_bit14.Name = "m_lbl_bit14";
			this.m_lbl_bit14.Size = new System.Drawing.Size(34, 13);
			this.m_lbl_bit14.TabIndex = 44;
			this.m_lbl_bit14.Text = "Bit 14";
			// 
			// m_lbl_bit15
			// 
			this.m_lbl_bit15.AutoSize = true;
			this.m_lbl_bit15.Location = new System.Drawing.Point(0, 0);
			this.m_lbl_bit15.Name = "m_lbl_bit15";
			this.m_lbl_bit15.Size = new System.Drawing.Size(34, 13);
			this.m_lbl_bit15.TabIndex = 42;
			this.m_lbl_bit15.Text = "Bit 15";
			// 
			// m_cmb_bit8
			// 
			this.m_cmb_bit8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_bit8.Items.AddRange(new object[] {
															"1",
															"0",
															"X"});
			this.m_cmb_bit8.Location = new System.Drawing.Point(296, 16);
			this.m_cmb_bit8.Name = "m_cmb_bit8";
			this.m_cmb_bit8.Size = new System.Drawing.Size(32, 21);
			this.m_cmb_bit8.TabIndex = 8;
			this.m_cmb_bit8.SelectedIndexChanged += new System.EventHandler(this.m_cmb_bit_SelectedIndexChanged);
			// 
			// m_cmb_bit9
			// 
			this.m_cmb_bit9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_bit9.Items.AddRange(new object[] {
															"1",
															"0",
															"X"});
			this.m_cmb_bit9.Location = new System.Drawing.Point(256, 16);
			this.m_cmb_bit9.Name = "m_cmb_bit9";
			this.m_cmb_bit9.Size = new System.Drawing.Size(32, 21);
			this.m_cmb_bit9.TabIndex = 9;
			this.m_cmb_bit9.SelectedIndexChanged += new System.EventHandler(this.m_cmb_bit_SelectedIndexChanged);
			// 
			// m_cmb_bit10
			// 
			this.m_cmb_bit10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_bit10.Items.AddRange(new object[] {
															 "1",
															 "0",
															 "X"});
			this.m_cmb_bit10.Location = new System.Drawing.Point(216, 16);
			this.m_cmb_bit10.Name = "m_cmb_bit10";
			this.m_cmb_bit10.Size = new System.Drawing.Size(32, 21);
			this.m_cmb_bit10.TabIndex = 10;
			this.m_cmb_bit10.SelectedIndexChanged += new System.EventHandler(this.m_cmb_bit_SelectedIndexChanged);
			// 
			// m_cmb_bit11
			// 
			this.m_cmb_bit11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_bit11.Items.AddRange(new object[] {
															 "1",
															 "0",
															 "X"});
			this.m_cmb_bit11.Location = new System.Drawing.Point(176, 16);
			this.m_cmb_bit11.Name = "m_cmb_bit11";
			this.m_cmb_bit11.Size = new System.Drawing.Size(32, 21);
			this.m_cmb_bit11.TabIndex = 11;
			this.m_cmb_bit11.SelectedIndexChanged += new System.EventHandler(this.m_cmb_bit_SelectedIndexChanged);
			// 
			// m_cmb_bit12
			// 
			this.m_cmb_bit12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_bit12.Items.AddRange(new object[] {
															 "1",
															 "0",
															 "X"});
			this.m_cmb_bit12.Location = new System.Drawing.Point(120, 16);
			this.m_cmb_bit12.Name = "m_cmb_bit12";
			this.m_cmb_bit12.Size = new System.Drawing.Size(32, 21);
			this.m_cmb_bit12.TabIndex = 12;
			this.m_cmb_bit12.SelectedIndexChanged += new System.EventHandler(this.m_cmb_bit_SelectedIndexChanged);
			// 
			// m_cmb_bit14
			// 
			this.m_cmb_bit14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_bit14.Items.AddRange(new object[] {
															 "1",
															 "0",
															 "X"});
			this.m_cmb_bit14.Location = new System.Drawing.Point(40, 16);
			this.m_cmb_bit14.Name = "m_cmb_bit14";
			this.m_cmb_bit14.Size = new System.Drawing.Size(32, 21);
			this.m_cmb_bit14.TabIndex = 14;
			this.m_cmb_bit14.SelectedIndexChanged += new System.EventHandler(this.m_cmb_bit_SelectedIndexChanged);
			// 
			// m_cmb_bit15
			// 
			this.m_cmb_bit15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_bit15.Items.AddRange(new object[] {
															 "1",
															 "0",
															 "X"});
			this.m_cmb_bit15.Location = new System.Drawing.Point(0, 16);
			this.m_cmb_bit15.Name = "m_cmb_bit15";
			this.m_cmb_bit15.Size = new System.Drawing.Size(32, 21);
			this.m_cmb_bit15.TabIndex = 15;
			this.m_cmb_bit15.SelectedIndexChanged += new System.EventHandler(this.m_cmb_bit_SelectedIndexChanged);
			// 
			// m_pnl_32_bit
			// 
			this.m_pnl_32_bit.Controls.Add(this.m_cmb_bit16);
			this.m_pnl_32_bit.Controls.Add(this.m_cmb_bit17);
			this.m_pnl_32_bit.Controls.Add(this.m_cmb_bit18);
			this.m_pnl_32_bit.Controls.Add(this.m_cmb_bit19);
			this.m_pnl_32_bit.Controls.Add(this.m_cmb_bit20);
			this.m_pnl_32_bit.Controls.Add(this.m_cmb_bit21);
			this.m_pnl_32_bit.Controls.Add(this.m_cmb_bit22);
			this.m_pnl_32_bit.Controls.Add(this.m_cmb_bit23);
			this.m_pnl_32_bit.Controls.Add(this.m_cmb_bit24);
			this.m_pnl_32_bit.Controls.Add(this.m_cmb_bit25);
			this.m_pnl_32_bit.Controls.Add(this.m_cmb_bit26);
			this.m_pnl_32_bit.Controls.Add(this.m_cmb_bit27);
			this.m_pnl_32_bit.Controls.Add(this.m_cmb_bit28);
			this.m_pnl_32_bit.Controls.Add(this.m_cmb_bit29);
			this.m_pnl_32_bit.Controls.Add(this.m_cmb_bit30);
			this.m_pnl_32_bit.Controls.Add(this.m_cmb_bit31);
			this.m_pnl_32_bit.Controls.Add(this.m_lbl_bit29);
			this.m_pnl_32_bit.Controls.Add(this.m_lbl_bit24);
			this.m_pnl_32_bit.Controls.Add(this.m_lbl_bit25);
			this.m_pnl_32_bit.Controls.Add(this.m_lbl_bit26);
			this.m_pnl_32_bit.Controls.Add(this.m_lbl_bit27);
			this.m_pnl_32_bit.Controls.Add(this.m_lbl_bit28);
			this.m_pnl_32_bit.Controls.Add(this.m_lbl_bit30);
			this.m_pnl_32_bit.Controls.Add(this.m_lbl_bit31);
			this.m_pnl_32_bit.Controls.Add(this.m_lbl_bit21);
			this.m_pnl_32_bit.Controls.Add(this.m_lbl_bit16);
			this.m_pnl_32_bit.Controls.Add(this.m_lbl_bit17);
			this.m_pnl_32_bit.Controls.Add(this.m_lbl_bit18);
			this.m_pnl_32_bit.Controls.Add(this.m_lbl_bit19);
			this.m_pnl_32_bit.Controls.Add(this.m_lbl_bit20);
			this.m_pnl_32_bit.Controls.Add(this.m_lbl_bit22);
			this.m_pnl_32_bit.Controls.Add(this.m_lbl_bit23);
			this.m_pnl_32_bit.Location = new System.Drawing.Point(8, 16);
			this.m_pnl_32_bit.Name = "m_pnl_32_bit";
			this.m_pnl_32_bit.Size = new System.Drawing.Size(328, 80);
			this.m_pnl_32_bit.TabIndex = 68;
			// 
			// m_lbl_bit29
			// 
			this.m_lbl_bit29.AutoSize = true;
			this.m_lbl_bit29.Location = new System.Drawing.Point(80, 0);
			this.m_lbl_bit29.Name = "m_lbl_bit29";
			this.m_lbl_bit29.Size = new System.Drawing.Size(34, 13);
			this.m_lbl_bit29.TabIndex = 98;
			this.m_lbl_bit29.Text = "Bit 29";
			// 
			// m_cmb_bit29
			// 
			this.m_cmb_bit29.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_bit29.Items.AddRange(new object[] {
															 "1",
															 "0",
															 "X"});
			this.m_cmb_bit29.Location = new System.Drawing.Point(80, 16);
			this.m_cmb_bit29.Name = "m_cmb_bit29";
			this.m_cmb_bit29.Size = new System.Drawing.Size(32, 21);
			this.m_cmb_bit29.TabIndex = 85;
			this.m_cmb_bit29.SelectedIndexChanged += new System.EventHandler(this.m_cmb_bit_SelectedIndexChanged);
			// 
			// m_lbl_bit24
			// 
			this.m_lbl_bit24.AutoSize = true;
			this.m_lbl_bit24.Location = new System.Drawing.Point(296, 0);
			this.m_lbl_bit24.Name = "m_lbl_bit24";
			this.m_lbl_bit24.Size = new System.Drawing.Size(34, 13);
			this.m_lbl_bit24.TabIndex = 97;
			this.m_lbl_bit24.Text = "Bit 24";
			// 
			// m_lbl_bit25
			// 
			this.m_lbl_bit25.AutoSize = true;
			this.m_lbl_bit25.Location = new System.Drawing.Point(256, 0);
			this.m_lbl_bit25.Name = "m_lbl_bit25";
			this.m_lbl_bit25.Size = new System.Drawing.Size(34, 13);
			this.m_lbl_bit25.TabIndex = 96;
			this.m_lbl_bit25.Text = "Bit 25";
			// 
			// m_lbl_bit26
			// 
			this.m_lbl_bit26.AutoSize = true;
			this.m_lbl_bit26.Location = new System.Drawing.Point(216, 0);
			this.m_lbl_bit26.Name = "m_lbl_bit26";
			this.m_lbl_bit26.Size = new System.Drawing.Size(34, 13);
			this.m_lbl_bit26.TabIndex = 95;
			this.m_lbl_bit26.Text = "Bit 26";
			// 
			// m_lbl_bit27
			// 
			this.m_lbl_bit27.AutoSize = true;
			this.m_lbl_bit27.Location = new System.Drawing.Point(176, 0);
			this.m_lbl_bit27.Name = "m_lbl_bit27";
			this.m_lbl_bit27.Size = new System.Drawing.Size(34, 13);
			this.m_lbl_bit27.TabIndex = 94;
			this.m_lbl_bit27.Text = "Bit 27";
			// 
			// m_lbl_bit28
			// 
			this.m_lbl_bit28.AutoSize = true;
			this.m_lbl_bit28.Location = new System.Drawing.Point(120, 0);
			this.m_lbl_bit28.Name = "m_lbl_bit28";
			this.m_lbl_bit28.Size = new System.Drawing.Size(34, 13);
			this.m_lbl_bit28.TabIndex = 93;
			this.m_lbl_bit28.Text = "Bit 28";
			// 
			// m_lbl_bit30
			// 
			this.m_lbl_bit30.AutoSize = true;
			this.m_lbl_bit30.Location = new System.Drawing.Point(40, 0);
			this.m_lbl_bit30.Name = "m_lbl_bit30";
			this.m_lbl_bit30.Size = new System.Drawing.Size(34, 13);
			this.m_lbl_bit30.TabIndex = 92;
			this.m_lbl_bit30.Text = "Bit 30";
			// 
			// m_lbl_bit31
			// 
			this.m_lbl_bit31.AutoSize = true;
			this.m_lbl_bit31.Location = new System.Drawing.Point(0, 0);
			this.m_lbl_bit31.Name = "m_lbl_bit31";
			this.m_lbl_bit31.Size = new System.Drawing.Size(34, 13);
			this.m_lbl_bit31.TabIndex = 90;
			this.m_lbl_bit31.Text = "Bit 31";
			// 
			// m_cmb_bit24
			// 
			this.m_cmb_bit24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_bit24.Items.AddRange(new object[] {
															 "1",
															 "0",
															 "X"});
			this.m_cmb_bit24.Location = new System.Drawing.Point(296, 16);
			this.m_cmb_bit24.Name = "m_cmb_bit24";
			this.m_cmb_bit24.Size = new System.Drawing.Size(32, 21);
			this.m_cmb_bit24.TabIndex = 91;
			this.m_cmb_bit24.SelectedIndexChanged += new System.EventHandler(this.m_cmb_bit_SelectedIndexChanged);
			// 
			// m_cmb_bit25
			// 
			this.m_cmb_bit25.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_bit25.Items.AddRange(new object[] {
															 "1",
															 "0",
															 "X"});
			this.m_cmb_bit25.Location = new System.Drawing.Point(256, 16);
			this.m_cmb_bit25.Name = "m_cmb_bit25";
			this.m_cmb_bit25.Size = new System.Drawing.Size(32, 21);
			this.m_cmb_bit25.TabIndex = 89;
			this.m_cmb_bit25.SelectedIndexChanged += new System.EventHandler(this.m_cmb_bit_SelectedIndexChanged);
			// 
			// m_cmb_bit26
			// 
			this.m_cmb_bit26.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_bit26.Items.AddRange(new object[] {
															 "1",
															 "0",
															 "X"});
			this.m_cmb_bit26.Location = new System.Drawing.Point(216, 16);
			this.m_cmb_bit26.Name = "m_cmb_bit26";
			this.m_cmb_bit26.Size = new System.Drawing.Size(32, 21);
			this.m_cmb_bit26.TabIndex = 88;
			this.m_cmb_bit26.SelectedIndexChanged += new System.EventHandler(this.m_cmb_bit_SelectedIndexChanged);
			// 
			// m_cmb_bit27
			// 
			this.m_cmb_bit27.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_bit27.Items.AddRange(new object[] {
															 "1",
															 "0",
															 "X"});
			this.m_cmb_bit27.Location = new System.Drawing.Point(176, 16);
			this.m_cmb_bit27.Name = "m_cmb_bit27";
			this.m_cmb_bit27.Size = new System.Drawing.Size(32, 21);
			this.m_cmb_bit27.TabIndex = 87;
			this.m_cmb_bit27.SelectedIndexChanged += new System.EventHandler(this.m_cmb_bit_SelectedIndexChanged);
			// 
			// m_cmb_bit28
			// 
			this.m_cmb_bit28.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_bit28.Items.AddRange(new object[] {
															 "1",
															 "0",
															 "X"});
			this.m_cmb_bit28.Location = new System.Drawing.Point(120, 16);
			this.m_cmb_bit28.Name = "m_cmb_bit28";
			this.m_cmb_bit28.Size = new System.Drawing.Size(32, 21);
			this.m_cmb_bit28.TabIndex = 86;
			this.m_cmb_bit28.SelectedIndexChanged += new System.EventHandler(this.m_cmb_bit_SelectedIndexChanged);
			// 
			// m_cmb_bit30
			// 
			this.m_cmb_bit30.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_bit30.Items.AddRange(new object[] {
															 "1",
															 "0",
															 "X"});
			this.m_cmb_bit30.Location = new System.Drawing.Point(40, 16);
			this.m_cmb_bit30.Name = "m_cmb_bit30";
			this.m_cmb_bit30.Size = new System.Drawing.Size(32, 21);
			this.m_cmb_bit30.TabIndex = 84;
			this.m_cmb_bit30.SelectedIndexChanged += new System.EventHandler(this.m_cmb_bit_SelectedIndexChanged);
			// 
			// m_cmb_bit31
			// 
			this.m_cmb_bit31.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_bit31.Items.AddRange(new object[] {
															 "1",
															 "0",
															 "X"});
			this.m_cmb_bit31.Location = new System.Drawing.Point(0, 16);
			this.m_cmb_bit31.Name = "m_cmb_bit31";
			this.m_cmb_bit31.Size = new System.Drawing.Size(32, 21);
			this.m_cmb_bit31.TabIndex = 83;
			this.m_cmb_bit31.SelectedIndexChanged += new System.EventHandler(this.m_cmb_bit_SelectedIndexChanged);
			// 
			// m_lbl_bit21
			// 
			this.m_lbl_bit21.AutoSize = true;
			this.m_lbl_bit21.Location = new System.Drawing.Point(80, 40);
			this.m_lbl_bit21.Name = "m_lbl_bit21";
			this.m_lbl_bit21.Size = new System.Drawing.Size(34, 13);
			this.m_lbl_bit21.TabIndex = 82;
			this.m_lbl_bit21.Text = "Bit 21";
			// 
			// m_cmb_bit21
			// 
			this.m_cmb_bit21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_bit21.Items.AddRange(new object[] {
															 "1",
															 "0",
															 "X"});
			this.m_cmb_bit21.Location = new System.Drawing.Point(80, 56);
			this.m_cmb_bit21.Name = "m_cmb_bit21";
			this.m_cmb_bit21.Size = new System.Drawing.Size(32, 21);
			this.m_cmb_bit21.TabIndex = 69;
			this.m_cmb_bit21.SelectedIndexChanged += new System.EventHandler(this.m_cmb_bit_SelectedIndexChanged);
			// 
			// m_lbl_bit16
			// 
			this.m_lbl_bit16.AutoSize = true;
			this.m_lbl_bit16.Location = new System.Drawing.Point(296, 40);
			this.m_lbl_bit16.Name = "m_lbl_bit16";
			this.m_lbl_bit16.Size = new System.Drawing.Size(34, 13);
			this.m_lbl_bit16.TabIndex = 81;
			this.m_lbl_bit16.Text = "Bit 16";
			// 
			// m_lbl_bit17
			// 
			this.m_lbl_bit17.AutoSize = true;
			this.m_lbl_bit17.Location = new System.Drawing.Point(256, 40);
			this.m_lbl_bit17.Name = "m_lbl_bit17";
			this.m_lbl_bit17.Size = new System.Drawing.Size(34, 13);
			this.m_lbl_bit17.TabIndex = 80;
			this.m_lbl_bit17.Text = "Bit 17";
			// 
			// m_lbl_bit18
			// 
			this.m_lbl_bit18.AutoSize = true;
			this.m_lbl_bit18.Location = new System.Drawing.Point(216, 40);
			this.m_lbl_bit18.Name = "m_lbl_bit18";
			this.m_lbl_bit18.Size = new System.Drawing.Size(34, 13);
			this.m_lbl_bit18.TabIndex = 79;
			this.m_lbl_bit18.Text = "Bit 18";
			// 
			// m_lbl_bit19
			// 
			this.m_lbl_bit19.AutoSize = true;
			this.m_lbl_bit19.Location = new System.Drawing.Point(176, 40);
			this.m_lbl_bit19.Name = "m_lbl_bit19";
			this.m_lbl_bit19.Size = new System.Drawing.Size(34, 13);
			this.m_lbl_bit19.TabIndex = 78;
			this.m_lbl_bit19.Text = "Bit 19";
			// 
			// m_lbl_bit20
			// 
			this.m_lbl_bit20.AutoSize = true;
			this.m_lbl_bit20.Location = new System.Drawing.Point(120, 40);
			this.m_lbl_bit20.Name = "m_lbl_bit20";
			this.m_lbl_bit20.Size = new System.Drawing.Size(34, 13);
			this.m_lbl_bit20.TabIndex = 77;
			this.m_lbl_bit20.Text = "Bit 20";
			// 
			// m_lbl_bit22
			// 
			this.m_lbl_bit22.AutoSize = true;
			this.m_lbl_bit22.Location = new System.Drawing.Point(40, 40);
			this.m_lbl_bit22.Name = "m_lbl_bit22";
			this.m_lbl_bit22.Size = new System.Drawing.Size(34, 13);
			this.m_lbl_bit22.TabIndex = 76;
			this.m_lbl_bit22.Text = "Bit 22";
			// 
			// m_lbl_bit23
			// 
			this.m_lbl_bit23.AutoSize = true;
			this.m_lbl_bit23.Location = new System.Drawing.Point(0, 40);
			this.m_lbl_bit23.Name = "m_lbl_bit23";
			this.m_lbl_bit23.Size = new System.Drawing.Size(34, 13);
			this.m_lbl_bit23.TabIndex = 74;
			this.m_lbl_bit23.Text = "Bit 23";
			// 
			// m_cmb_bit16
			// 
			this.m_cmb_bit16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_bit16.Items.AddRange(new object[] {
															 "1",
															 "0",
															 "X"});
			this.m_cmb_bit16.Location = new System.Drawing.Point(296, 56);
			this.m_cmb_bit16.Name = "m_cmb_bit16";
			this.m_cmb_bit16.Size = new System.Drawing.Size(32, 21);
			this.m_cmb_bit16.TabIndex = 16;
			this.m_cmb_bit16.SelectedIndexChanged += new System.EventHandler(this.m_cmb_bit_SelectedIndexChanged);
			// 
			// m_cmb_bit17
			// 
			this.m_cmb_bit17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_bit17.Items.AddRange(new object[] {
															 "1",
															 "0",
															 "X"});
			this.m_cmb_bit17.Location = new System.Drawing.Point(256, 56);
			this.m_cmb_bit17.Name = "m_cmb_bit17";
			this.m_cmb_bit17.Size = new System.Drawing.Size(32, 21);
			this.m_cmb_bit17.TabIndex = 17;
			this.m_cmb_bit17.SelectedIndexChanged += new System.EventHandler(this.m_cmb_bit_SelectedIndexChanged);
			// 
			// m_cmb_bit18
			// 
			this.m_cmb_bit18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_bit18.Items.AddRange(new object[] {
															 "1",
															 "0",
															 "X"});
			this.m_cmb_bit18.Location = new System.Drawing.Point(216, 56);
			this.m_cmb_bit18.Name = "m_cmb_bit18";
			this.m_cmb_bit18.Size = new System.Drawing.Size(32, 21);
			this.m_cmb_bit18.TabIndex = 18;
			this.m_cmb_bit18.SelectedIndexChanged += new System.EventHandler(this.m_cmb_bit_SelectedIndexChanged);
			// 
			// m_cmb_bit19
			// 
			this.m_cmb_bit19.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_bit19.Items.AddRange(new object[] {
															 "1",
															 "0",
															 "X"});
			this.m_cmb_bit19.Location = new System.Drawing.Point(176, 56);
			this.m_cmb_bit19.Name = "m_cmb_bit19";
			this.m_cmb_bit19.Size = new System.Drawing.Size(32, 21);
			this.m_cmb_bit19.TabIndex = 19;
			this.m_cmb_bit19.SelectedIndexChanged += new System.EventHandler(this.m_cmb_bit_SelectedIndexChanged);
			// 
			// m_cmb_bit20
			// 
			this.m_cmb_bit20.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_bit20.Items.AddRange(new object[] {
															 "1",
															 "0",
															 "X"});
			this.m_cmb_bit20.Location = new System.Drawing.Point(120, 56);
			this.m_cmb_bit20.Name = "m_cmb_bit20";
			this.m_cmb_bit20.Size = new System.Drawing.Size(32, 21);
			this.m_cmb_bit20.TabIndex = 20;
			this.m_cmb_bit20.SelectedIndexChanged += new System.EventHandler(this.m_cmb_bit_SelectedIndexChanged);
			// 
			// m_cmb_bit22
			// 
			this.m_cmb_bit22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_bit22.Items.AddRange(new object[] {
															 "1",
															 "0",
															 "X"});
			this.m_cmb_bit22.Location = new System.Drawing.Point(40, 56);
			this.m_cmb_bit22.Name = "m_cmb_bit22";
			this.m_cmb_bit22.Size = new System.Drawing.Size(32, 21);
			this.m_cmb_bit22.TabIndex = 68;
			this.m_cmb_bit22.SelectedIndexChanged += new System.EventHandler(this.m_cmb_bit_SelectedIndexChanged);
			// 
			// m_cmb_bit23
			// 
			this.m_cmb_bit23.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_bit23.Items.AddRange(new object[] {
															 "1",
															 "0",
															 "X"});
			this.m_cmb_bit23.Location = new System.Drawing.Point(0, 56);
			this.m_cmb_bit23.Name = "m_cmb_bit23";
			this.m_cmb_bit23.Size = new System.Drawing.Size(32, 21);
			this.m_cmb_bit23.TabIndex = 67;
			this.m_cmb_bit23.SelectedIndexChanged += new System.EventHandler(this.m_cmb_bit_SelectedIndexChanged);
			// 
			// m_grp_fill
			// 
			this.m_grp_fill.Controls.Add(this.m_btn_all_0);
			this.m_grp_fill.Controls.Add(this.m_btn_all_1);
			this.m_grp_fill.Controls.Add(this.m_btn_all_dont_care);
			this.m_grp_fill.Location = new System.Drawing.Point(8, 200);
			this.m_grp_fill.Name = "m_grp_fill";
			this.m_grp_fill.Size = new System.Drawing.Size(232, 40);
			this.m_grp_fill.TabIndex = 67;
			this.m_grp_fill.TabStop = false;
			this.m_grp_fill.Text = "Fill with";
			// 
			// m_btn_all_0
			// 
			this.m_btn_all_0.Location = new System.Drawing.Point(8, 13);
			this.m_btn_all_0.Name = "m_btn_all_0";
			this.m_btn_all_0.Size = new System.Drawing.Size(64, 22);
			this.m_btn_all_0.TabIndex = 21;
			this.m_btn_all_0.Text = "Minimum";
			this.m_btn_all_0.Click += new System.EventHandler(this.m_btn_all_0_Click);
			// 
			// m_btn_all_1
			// 
			this.m_btn_all_1.Location = new System.Drawing.Point(80, 13);
			this.m_btn_all_1.Name = "m_btn_all_1";
			this.m_btn_all_1.Size = new System.Drawing.Size(64, 22);
			this.m_btn_all_1.TabIndex = 20;
			this.m_btn_all_1.Text = "Maximum";
			this.m_btn_all_1.Click += new System.EventHandler(this.m_btn_all_1_Click);
			// 
			// m_btn_all_dont_care
			// 
			this.m_btn_all_dont_care.Location = new System.Drawing.Point(152, 13);
			this.m_btn_all_dont_care.Name = "m_btn_all_dont_care";
			this.m_btn_all_dont_care.Size = new System.Drawing.Size(72, 22);
			this.m_btn_all_dont_care.TabIndex = 19;
			this.m_btn_all_dont_care.Text = "Don\'t Care";
			this.m_btn_all_dont_care.Click += new System.EventHandler(this.m_btn_all_dont_care_Click);
			// 
			// m_btn_cancel
			// 
			this.m_btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btn_cancel.Location = new System.Drawing.Point(288, 296);
			this.m_btn_cancel.Name = "m_btn_cancel";
			this.m_btn_cancel.Size = new System.Drawing.Size(64, 24);
			this.m_btn_cancel.TabIndex = 9;
			this.m_btn_cancel.Text = "Cancel";
			// 
			// m_btn_ok
			// 
			this.m_btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btn_ok.Location = new System.Drawing.Point(216, 296);
			this.m_btn_ok.Name = "m_btn_ok";
			this.m_btn_ok.Size = new System.Drawing.Size(64, 24);
			this.m_btn_ok.TabIndex = 8;
			this.m_btn_ok.Text = "OK";
			this.m_btn_ok.Click += new System.EventHandler(this.m_button_OK_Click);
			// 
			// m_rd_hex
			// 
			this.m_rd_hex.Checked = true;
			this.m_rd_hex.Location = new System.Drawing.Point(8, 8);
			this.m_rd_hex.Name = "m_rd_hex";
			this.m_rd_hex.Size = new System.Drawing.Size(88, 24);
			this.m_rd_hex.TabIndex = 10;
			this.m_rd_hex.TabStop = true;
			this.m_rd_hex.Text = "Hexadecimal";
			this.m_rd_hex.CheckedChanged += new System.EventHandler(this.m_format_changed);
			// 
			// m_rd_dec
			// 
			this.m_rd_dec.Location = new System.Drawing.Point(192, 8);
			this.m_rd_dec.Name = "m_rd_dec";
			this.m_rd_dec.Size = new System.Drawing.Size(64, 24);
			this.m_rd_dec.TabIndex = 11;
			this.m_rd_dec.Text = "Decimal";
			this.m_rd_dec.CheckedChanged += new System.EventHandler(this.m_format_changed);
			// 
			// m_txt_hex
			// 
			this.m_txt_hex.Location = new System.Drawing.Point(96, 8);
			this.m_txt_hex.Name = "m_txt_hex";
			this.m_txt_hex.Size = new System.Drawing.Size(72, 20);
			this.m_txt_hex.TabIndex = 12;
			this.m_txt_hex.Text = "0xFFFFFFFF";
			this.m_txt_hex.Leave += new System.EventHandler(this.m_txt_hex_Leave);
			this.m_txt_hex.TextChanged += new System.EventHandler(this.m_txt_hex_TextChanged);
			// 
			// m_txt_dec
			// 
			this.m_txt_dec.Location = new System.Drawing.Point(280, 8);
			this.m_txt_dec.Name = "m_txt_dec";
			this.m_txt_dec.Size = new System.Drawing.Size(72, 20);
			this.m_txt_dec.TabIndex = 13;
			this.m_txt_dec.Text = "1234567890";
			this.m_txt_dec.Leave += new System.EventHandler(this.m_txt_dec_Leave);
			this.m_txt_dec.TextChanged += new System.EventHandler(this.m_txt_dec_TextChanged);
			// 
			// m_rd_bin
			// 
			this.m_rd_bin.Location = new System.Drawing.Point(8, 32);
			this.m_rd_bin.Name = "m_rd_bin";
			this.m_rd_bin.Size = new System.Drawing.Size(56, 24);
			this.m_rd_bin.TabIndex = 14;
			this.m_rd_bin.Text = "Binary";
			this.m_rd_bin.CheckedChanged += new System.EventHandler(this.m_format_changed);
			// 
            // m_btn_reset
            // 
            this.m_btn_reset.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btn_reset.Location = new System.Drawing.Point(8, 296);
            this.m_btn_reset.Name = "m_btn_reset";
            this.m_btn_reset.Size = new System.Drawing.Size(64, 24);
            this.m_btn_reset.TabIndex = 15;
            this.m_btn_reset.Text = "Reset";
            // 
			// DataInputDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(359, 328);
            this.Controls.Add(this.m_rd_bin);
            this.Controls.Add(this.m_btn_reset);
            this.Controls.Add(this.m_txt_dec);
			this.Controls.Add(this.m_txt_hex);
			this.Controls.Add(this.m_rd_dec);
			this.Controls.Add(this.m_rd_hex);
			this.Controls.Add(this.m_btn_ok);
			this.Controls.Add(this.m_btn_cancel);
			this.Controls.Add(this.m_grp_bin);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DataInputDialog";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Data Input";
			this.m_grp_bin.ResumeLayout(false);
			this.m_pnl_8_bit.ResumeLayout(false);
			this.m_pnl_8_bit.PerformLayout();
			this.m_pnl_16_bit.ResumeLayout(false);
			this.m_pnl_16_bit.PerformLayout();
			this.m_pnl_32_bit.ResumeLayout(false);
			this.m_pnl_32_bit.PerformLayout();
			this.m_grp_fill.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion
    } // .DataInputDialog
} // .I2cStudio

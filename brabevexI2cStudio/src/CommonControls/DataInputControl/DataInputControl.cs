/*
 * Implements a WinForms input control that edits an 8-, 16- or 32-bit value together with a
 * don't-care mask. The value is shown as hex with a 0x prefix, as decimal, or as binary with a #
 * prefix. UpdateTextBox renders the stored value and mask for the active width into the text box.
 * When the box loses focus, the text is parsed back through a fixed chain: prefix detection,
 * length normalisation, mask extraction, numeric parse and range clamp. A button opens a modal
 * DataInputDialog as a second way to edit the same value. The m_lock_text_change flag is shared by
 * the render, parse and text-changed paths so that writing the text box does not re-enter parsing,
 * and bad input flashes the box pink instead of throwing.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace brabevex.I2cStudio.CommonControls.DataInputControl
{
	public class DataInputControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Typed and displayed in place of each unknown digit; when parsing, it is replaced by 0
		/// before the numeric conversion.
		/// </summary>
		private const char DONT_CARE = 'X';
		/// <summary>
		/// Shown for every hex or decimal digit when only some bits are don't-care, since those
		/// formats cannot express a partial mask per bit.
		/// </summary>
		private const char PART_DONT_CARE = '-';
		private const string HEX_PREFIX = "0x";
		private const string BIN_PREFIX = "#";
		private DataBitWidth m_bit_width = DataBitWidth.BitWidth_8;
		private DataFormat m_data_format = DataFormat.Hexadecimal;
		private string m_data_prefix = HEX_PREFIX;
		private bool m_enable_dont_care = true;
		private int m_hex_length = 2;
		private int m_dec_length = 3;
		private int m_bin_length = 8;
		/// <summary>
		/// Editing and navigation keys that ProcessCmdKey always passes through while the text box
		/// has focus.
		/// </summary>
		private ArrayList m_valid_modify_keys_list;
		/// <summary>
		/// Character keys allowed in the text box; ProcessCmdKey swallows any other non-Ctrl key.
		/// </summary>
		private ArrayList m_valid_keys_list;
		private DataInputDialog m_binary_input_dialog;
		private Color m_error_color = Color.LightPink;
		/// <summary>
		/// Only the data/mask pair that matches m_bit_width is in use. In each mask, a 1 bit means
		/// the bit is known and a 0 bit means don't-care, so a mask of 0 shows as all X.
		/// </summary>
		private byte m_data_byte = 0;
		private byte m_dont_care_mask_byte = 0;
		private ushort m_data_ushort = 0;
		private ushort m_dont_care_mask_ushort = 0;
		private uint m_data_uint = 0;
		private uint m_dont_care_mask_uint = 0;
		/// <summary>
		/// Set while the control itself writes or parses the text. Assigning m_txt_data.Text raises
		/// TextChanged, and this flag stops that from re-entering the handlers.
		/// </summary>
		private bool m_lock_text_change = false;
		
		private System.Windows.Forms.TextBox m_txt_data;
		private System.Windows.Forms.Button m_btn_input_dialog;
		private System.Windows.Forms.Timer m_error_timer;
		private System.ComponentModel.IContainer components;

		public DataBitWidth BitWidth
		{
			set 
			{
				// Changing the width resets the new width's value and mask to zero, so the text
				// box then shows all X characters.
				if(m_bit_width == value) return;

				m_bit_width = value;
				m_binary_input_dialog.BitWidth = (brabevex.I2cStudio.DataBitWidth)value;
				InitDataFields();
				UpdateTextBox();
			}
			get
			{
				return m_bit_width;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public byte DataByte
		{
			get
			{
				// A width mismatch is reported through Framework.ExceptionHandler instead of being
				// thrown here; the stored field is read afterwards either way.
				if(m_bit_width != DataBitWidth.BitWidth_8)
				{
					Exception err = new Exception("Try to get invalid Data");
					Framework.ExceptionHandler(err, "CommonControl", "DataInputControl", "Get DataByte", Framework.EExceptionPriority.HIGH);
				}
				return m_data_byte;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public byte DontCareMaskByte
		{
			get
			{
				if(m_bit_width != DataBitWidth.BitWidth_8)
				{
					Exception err = new Exception("Try to get invalid Data");
					Framework.ExceptionHandler(err, "CommonControl", "DataInputControl", "Get DontCareMaskByte", Framework.EExceptionPriority.HIGH);
				}
				if(m_enable_dont_care == false)
				{
					Exception err = new Exception("Dont Care mask not enabled");
					Framework.ExceptionHandler(err, "Trace Function Window", "DataInputControl", "Get DontCareMaskByte", Framework.EExceptionPriority.HIGH);
				}
				return m_dont_care_mask_byte;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ushort DataUShort
		{
			get
			{
				if(m_bit_width != DataBitWidth.BitWidth_16)
				{
					Exception err = new Exception("Try to get invalid Data");
					Framework.ExceptionHandler(err, "CommonControl", "DataInputControl", "Get DataUShort", Framework.EExceptionPriority.HIGH);
				}
				return m_data_ushort;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ushort DontCareMaskUShort
		{
			get
			{
				if(m_bit_width != DataBitWidth.BitWidth_16)
				{
					Exception err = new Exception("Try to get invalid Data");
					Framework.ExceptionHandler(err, "CommonControl", "DataInputControl", "Get DontCareMaskUShort", Framework.EExceptionPriority.HIGH);
				}
				if(m_enable_dont_care == false)
				{
					Exception err = new Exception("Dont Care mask not enabled");
					Framework.ExceptionHandler(err, "Trace Function Window", "DataInputControl", "Get DontCareMaskUShort", Framework.EExceptionPriority.HIGH);
				}
				return m_dont_care_mask_ushort;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public uint DataUInt
		{
			get
			{
				if(m_bit_width != DataBitWidth.BitWidth_32)
				{
					Exception err = new Exception("Try to get invalid Data");
					Framework.ExceptionHandler(err, "CommonControl", "DataInputControl", "Get DataUInt", Framework.EExceptionPriority.HIGH);
				}
				return m_data_uint;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public uint DontCareMaskUInt
		{
			get
			{
				if(m_bit_width != DataBitWidth.BitWidth_32)
				{
					Exception err = new Exception("Try to get invalid Data");
					Framework.ExceptionHandler(err, "CommonControl", "DataInputControl", "Get DontCareMaskUInt", Framework.EExceptionPriority.HIGH);
				}
				if(m_enable_dont_care == false)
				{
					Exception err = new Exception("Dont Care mask not enabled");
					Framework.ExceptionHandler(err, "Trace Function Window", "DataInputControl", "Get DontCareMaskUInt", Framework.EExceptionPriority.HIGH);
				}
				return m_dont_care_mask_uint;
			}
		}

		public DataFormat Format
		{
			get 
			{
				return m_data_format;
			}
			set 
			{
				// Only the prefix changes here; the text box keeps its old text until a caller
				// runs UpdateTextBox.
				m_data_format = value;
				switch(m_data_format)
				{
					case DataFormat.Hexadecimal:
						m_data_prefix = HEX_PREFIX;
						break;
					case DataFormat.Decimal:
						m_data_prefix = "";
						break;
					case DataFormat.Binary:
						m_data_prefix = BIN_PREFIX;
						break;
				}
			}
		}

		public bool EnableDontCare
		{
			get { return m_enable_dont_care;}
			set
			{
				// Disabling forces every mask to all ones, so every bit counts as known. Enabling
				// it again leaves the masks as they are.
				m_enable_dont_care = value;
				InitDontCare();
			}
		}

		public delegate void DataInputEventHandler(object sender, EventArgsDataInputValue e);
		public event DataInputEventHandler DataInputChanged;

		/// <summary>
		/// Packs the active width's value and mask into uint fields, so an 8-bit value of 0xAB
		/// arrives as data 0x000000AB. This is the only place the event carries arguments; other
		/// raisers pass null.
		/// </summary>
		private void OnDataInputValueChangedEvent()
		{
			EventArgsDataInputValue e = new EventArgsDataInputValue();
			e.bit_width = m_bit_width;
			switch(m_bit_width)
			{
				case DataBitWidth.BitWidth_8:
					e.data = m_data_byte;
					e.dont_care_mask = m_dont_care_mask_byte;
					break;
				case DataBitWidth.BitWidth_16:
					e.data = m_data_ushort;
					e.dont_care_mask = m_dont_care_mask_ushort;
					break;
				default:
					e.data = m_data_uint;
					e.dont_care_mask = m_dont_care_mask_uint;
					break;
			}
			// The event is also raised with null arguments from UpdateTextBox and the text box
			// handlers, so handlers must accept a null e.
			if(DataInputChanged != null) DataInputChanged(this, e);
		}

		public class EventArgsDataInputValue : EventArgs
		{
			public uint data;
			public uint dont_care_mask;
			public DataBitWidth bit_width;
		}

		public DataInputControl()
		{
			// This call is required by the Windows.Forms Designer
			InitializeComponent();


			// InitializeComponent must run first because UpdateTextBox at the end writes to
			// m_txt_data.
			m_valid_modify_keys_list = new ArrayList();
			m_valid_modify_keys_list.Add(Keys.Delete);
			m_valid_modify_keys_list.Add(Keys.Back);
			m_valid_modify_keys_list.Add(Keys.Up);
			m_valid_modify_keys_list.Add(Keys.Down);
			m_valid_modify_keys_list.Add(Keys.Left);
			m_valid_modify_keys_list.Add(Keys.Right);
			m_valid_modify_keys_list.Add(Keys.Enter);
			m_valid_modify_keys_list.Add(Keys.Next);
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
			m_valid_keys_list.Add(Keys.OemQuestion);

			// The dialog is created before InitDontCare, which sets the dialog's EnableDontCare.
			m_binary_input_dialog = new DataInputDialog();
			m_binary_input_dialog.BitWidth = (brabevex.I2cStudio.DataBitWidth)m_bit_width;

			InitDontCare();
			// This replaces the designer text "0xFF". With the default 8-bit width, a zero mask
			// and don't-care enabled, it renders "0xXX".
			UpdateTextBox();
		}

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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_txt_data = new System.Windows.Forms.TextBox();
			this.m_btn_input_dialog = new System.Windows.Forms.Button();
			this.m_error_timer = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// m_txt_data
			// 
			this.m_txt_data.AcceptsReturn = true;
			this.m_txt_data.AcceptsTab = true;
			this.m_txt_data.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.m_txt_data.Location = new System.Drawing.Point(0, 0);
			this.m_txt_data.MaxLength = 9;
			this.m_txt_data.Name = "m_txt_data";
			this.m_txt_data.Size = new System.Drawing.Size(32, 20);
			this.m_txt_data.TabIndex = 1;
			this.m_txt_data.Text = "0xFF";
			this.m_txt_data.TextChanged += new System.EventHandler(this.m_txt_data_TextChanged);
			this.m_txt_data.Leave += new System.EventHandler(this.m_txt_data_Leave);
			this.m_txt_data.Enter += new System.EventHandler(this.m_txt_data_Enter);
			// 
			// m_btn_input_dialog
			// 
			this.m_btn_input_dialog.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.m_btn_input_dialog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_btn_input_dialog.Location = new System.Drawing.Point(32, 0);
			this.m_btn_input_dialog.Name = "m_btn_input_dialog";
			this.m_btn_input_dialog.Size = new System.Drawing.Size(20, 20);
			this.m_btn_input_dialog.TabIndex = 2;
			this.m_btn_input_dialog.Text = "?";
			this.m_btn_input_dialog.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.m_btn_input_dialog.Click += new System.EventHandler(this.m_btn_input_dialog_Click);
			// 
			// m_error_timer
			// 
			this.m_error_timer.Interval = 500;
			this.m_error_timer.Tick += new System.EventHandler(this.ClearBackgroundColor);
			// 
			// DataInputControl
			// 
			this.Controls.Add(this.m_txt_data);
			this.Controls.Add(this.m_btn_input_dialog);
			this.Name = "DataInputControl";
			this.Size = new System.Drawing.Size(52, 20);
			this.Enter += new System.EventHandler(this.DataByteInputControl_Enter);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Reports focus when either child control has it, not only the UserControl itself.
		/// </summary>
		public override bool Focused 
		{
			get
			{
				if(m_txt_data.Focused || m_btn_input_dialog.Focused)
				{
					return true;
				}
				return false;
			}
		}

		/************************************ Data Fields *****************************************/
		private void InitDataFields()
		{
			// The decimal length is the digit count of the largest value: 255 has 3, 65535 has 5,
			// 4294967295 has 10. MaxLength is the binary length plus one, which leaves room for
			// the # prefix.
			switch(m_bit_width)
			{
				case DataBitWidth.BitWidth_8:
					m_data_byte = 0;
					m_dont_care_mask_byte = 0;
	
					m_hex_length = 2;
					m_dec_length = 3;
					m_bin_length = 8;
					m_txt_data.MaxLength = 9;
					break;
				case DataBitWidth.BitWidth_16:
					m_data_ushort = 0;
					m_dont_care_mask_ushort = 0;
					
					m_hex_length = 4;
					m_dec_length = 5;
					m_bin_length = 16;
					m_txt_data.MaxLength = 17;
					break;
				default:
					m_data_uint = 0;
					m_dont_care_mask_uint = 0;

					m_hex_length = 8;
					m_dec_length = 10;
					m_bin_length = 32;
					m_txt_data.MaxLength = 33;
					break;
			}
		}

		private void InitDontCare()
		{
			if(m_enable_dont_care == false)
			{
				// All three masks are set, so a later width change still sees fully known bits for
				// whichever field it reads.
				m_dont_care_mask_byte = 0xFF;
				m_dont_care_mask_ushort = 0xFFFF;
				m_dont_care_mask_uint = 0xFFFFFFFF;
			}
			m_binary_input_dialog.EnableDontCare = m_enable_dont_care;
			UpdateTextBox();
		}

		/// <summary>
		/// Oversized values are reported, then truncated by the cast. For 8-bit, data 0x1234 stores
		/// 0x34, and the mask is truncated the same way.
		/// </summary>
		public void SetData(uint data, uint dont_care_mask)
		{
			switch(m_bit_width)
			{
				case DataBitWidth.BitWidth_8:
					if(data > 0xFF)
					{
						Exception err = new Exception("Data out of range");
						Framework.ExceptionHandler(err, "Trace Function Window", "DataInputControl", "SetData()", Framework.EExceptionPriority.HIGH);
					}
					m_data_byte = (byte)data;
					m_dont_care_mask_byte = (byte)dont_care_mask;
					break;
				case DataBitWidth.BitWidth_16:
					if(data > 0xFFFF)
					{
						Exception err = new Exception("Data out of range");
						Framework.ExceptionHandler(err, "Trace Function Window", "DataInputControl", "SetData()", Framework.EExceptionPriority.HIGH);
					}
					m_data_ushort = (ushort)data;
					m_dont_care_mask_ushort = (ushort)dont_care_mask;
					break;
				default:
					if(data > 0xFFFFFFFF)
					{
						Exception err = new Exception("Data out of range");
						Framework.ExceptionHandler(err, "Trace Function Window", "DataInputControl", "SetData()", Framework.EExceptionPriority.HIGH);
					}
					m_data_uint = data;
					m_dont_care_mask_uint = dont_care_mask;
					break;
			}
			UpdateTextBox();
		}

		private void UpdateTextBox()
		{
			// This prevents re-entry when the Text assignment below fires TextChanged, and it
			// skips rendering while m_txt_data_Leave is parsing.
			if(m_lock_text_change) return;

			m_lock_text_change = true;
			string tmp = "";

			switch(m_bit_width)
			{
				case DataBitWidth.BitWidth_8:
					tmp = CalcDataValue(m_data_byte, m_dont_care_mask_byte, 0xFF);
					break;
				case DataBitWidth.BitWidth_16:
					tmp = CalcDataValue(m_data_ushort, m_dont_care_mask_ushort, 0xFFFF);
					break;
				default:
					tmp = CalcDataValue(m_data_uint, m_dont_care_mask_uint, 0xFFFFFFFF);
					break;
			}
			m_txt_data.Text = m_data_prefix + tmp;
			if(DataInputChanged != null) DataInputChanged(this, null);
			m_lock_text_change = false;
		}

		/// <summary>
		/// The mask is compared with data_value_max to choose one of three outputs: the plain
		/// value, all X, or partial. In partial mode, hex and decimal show only dashes, while
		/// binary shows each digit or X.
		/// </summary>
		private string CalcDataValue(uint data_value, uint dont_care_mask, uint data_value_max)
		{
			uint zero_mask = 0;
			string tmp_str = "";

			if(dont_care_mask == data_value_max)
			{
				switch(m_data_format)
				{
					case DataFormat.Hexadecimal:
						string param = "X" + m_hex_length;
						// The format "X" + length zero-pads hex, so 8-bit 0x5 renders as "05".
						// Decimal is not padded.
						return data_value.ToString(param);
					case DataFormat.Decimal:
						return data_value.ToString();
					case DataFormat.Binary:
						string bin_str = Convert.ToString(data_value, 2);
						return bin_str.PadLeft(m_bin_length,'0');
				}
			}
			// A zero mask means every bit is don't-care, so the output is a run of X at the
			// format's full length.
			if(dont_care_mask == zero_mask)
			{
				string dont_care_str = DONT_CARE.ToString();
				switch(m_data_format)
				{
					case DataFormat.Hexadecimal:
						return dont_care_str.PadLeft(m_hex_length,DONT_CARE);
					case DataFormat.Decimal:
						return dont_care_str.PadLeft(m_dec_length,DONT_CARE);
					case DataFormat.Binary:
						return dont_care_str.PadLeft(m_bin_length,DONT_CARE);
				}

			}
			/*************** Some dont care bits *************/
			string partial_dont_care_str = PART_DONT_CARE.ToString();
			switch(m_data_format)
			{
				case DataFormat.Hexadecimal:
					return partial_dont_care_str.PadLeft(m_hex_length,PART_DONT_CARE);
				case DataFormat.Decimal:
					return partial_dont_care_str.PadLeft(m_dec_length,PART_DONT_CARE);
				case DataFormat.Binary:
					string bin_mask_str = Convert.ToString(dont_care_mask, 2);
					bin_mask_str = bin_mask_str.PadLeft(m_bin_length, '0');
					string bin_data_str = Convert.ToString(data_value,2);
					bin_data_str = bin_data_str.PadLeft(m_bin_length,'0');
					// The strings are walked from the most significant bit down. With 8-bit mask
					// 0xFE and data 0x02, "11111110" and "00000010" produce "0000001X".
					for(int i=0; i<m_bin_length;i++)
					{
						string mask_bit = bin_mask_str.Substring(i,1);
						if(mask_bit == "0")
						{
							tmp_str += DONT_CARE.ToString();
						}
						else
						{
							tmp_str += bin_data_str.Substring(i,1);
						}
					}	
					break;
			}
			return tmp_str;
		}

		private void m_btn_input_dialog_Click(object sender, System.EventArgs e)
		{
			switch(m_bit_width)
			{
				case DataBitWidth.BitWidth_8:
					// The dialog is loaded with the current value and mask, so it opens showing
					// what the text box holds.
					m_binary_input_dialog.SetData(m_data_byte, m_dont_care_mask_byte);
					break;
				case DataBitWidth.BitWidth_16:
					m_binary_input_dialog.SetData(m_data_ushort, m_dont_care_mask_ushort);
					break;
				default:
					m_binary_input_dialog.SetData(m_data_uint, m_dont_care_mask_uint);
					break;
			}
			m_binary_input_dialog.StartPosition = FormStartPosition.CenterParent;
			// Runs modally; the value and format are copied back only when the dialog closes with
			// OK.
			m_binary_input_dialog.ShowDialog();
			if(m_binary_input_dialog.DialogResult == DialogResult.OK)
			{

				switch(m_bit_width)
				{
					case DataBitWidth.BitWidth_8:
						m_data_byte = m_binary_input_dialog.DataByte;
						m_dont_care_mask_byte = m_binary_input_dialog.DontCareMaskByte;
						break;
					case DataBitWidth.BitWidth_16:
						m_data_ushort = m_binary_input_dialog.DataUShort;
						m_dont_care_mask_ushort = m_binary_input_dialog.DontCareMaskUShort;
						break;
					default:
						m_data_uint = m_binary_input_dialog.DataUInt;
						m_dont_care_mask_uint = m_binary_input_dialog.DontCareMaskUInt;
						break;
				}
				// The control adopts the format last used in the dialog; setting it before
				// UpdateTextBox gives the new prefix.
				this.Format = (DataFormat)m_binary_input_dialog.Format;
				UpdateTextBox();
				OnDataInputValueChangedEvent();
			}
		}

		private void m_txt_data_Enter(object sender, System.EventArgs e)
		{
			if(DataInputChanged != null) DataInputChanged(this, null);
		}

		private void m_txt_data_Leave(object sender, System.EventArgs e)
		{
			// This skips parsing when the focus change was triggered by the control's own update.
			if(m_lock_text_change) return;
			
			m_lock_text_change = true;

			string data = m_txt_data.Text;
			// A dash is only present when the text still holds the partial-mask rendering and the
			// user has not edited it. TextChanged strips dashes on any edit. Parsing is skipped
			// here so the stored partial mask is kept intact.
			if(data.IndexOf("-") != -1)
			{
				m_lock_text_change = false;	
				return;
			}
			/* Determine the format base ob prefix */
			ParseFormatPrefix(data);

			/* Cut string with when it is too long */
			data = CutLongDataString(data);

			/* Determine the dont care mask */
			ParseDontCare(data);

			/* Determine the numeric value */
			uint data_value = ParseValueString(data);

			/* Check if the value is in range */
			switch(m_bit_width)
			{
				case DataBitWidth.BitWidth_8:
					m_data_byte = (byte)CheckDataValue(data_value, 0xFF);
					break;
				case DataBitWidth.BitWidth_16:
					m_data_ushort = (ushort)CheckDataValue(data_value, 0xFFFF);
					break;
				default:
					m_data_uint = (uint)CheckDataValue(data_value, 0xFFFFFFFF);
					break;
			}
			// The lock is released first; otherwise UpdateTextBox would return without
			// reformatting the parsed value.
			m_lock_text_change = false;
			UpdateTextBox();
			// Focus moves to the button after the commit, so Leave is not raised again for the
			// same text.
			m_btn_input_dialog.Focus();
			OnDataInputValueChangedEvent();
		}

		private void ParseFormatPrefix(string text)
		{
			// The text is lowercased so an uppercase "0X" prefix also selects hex. Text with no
			// known prefix is treated as decimal, whatever it contains.
			text = text.ToLower();
			if(text.Length == 0) return;
			if(text.IndexOf(HEX_PREFIX) == 0)
			{
				this.Format = DataFormat.Hexadecimal;
				return;
			}
			if(text.IndexOf(BIN_PREFIX) == 0)
			{
				this.Format = DataFormat.Binary;
				return;
			}
			this.Format = DataFormat.Decimal;
		}

		private string CutLongDataString(string data)
		{
			// Empty text becomes all X, or all 0 when don't-care is disabled. The prefix strip is
			// skipped because there is nothing to strip.
			if(data.Length == 0)
			{
				data = "";
				char FILL_CHAR;
				if(EnableDontCare) FILL_CHAR = DONT_CARE;
				else FILL_CHAR = '0';
				switch(m_data_format)
				{
					case DataFormat.Hexadecimal:
						return data.PadLeft(m_hex_length,FILL_CHAR);
					case DataFormat.Decimal:
						return data.PadLeft(m_dec_length,FILL_CHAR);
					case DataFormat.Binary:
						return data.PadLeft(m_bin_length,FILL_CHAR);
				}
			}
			// In decimal the prefix is empty, so nothing is removed.
			data = data.Substring(m_data_prefix.Length, data.Length - m_data_prefix.Length);

			switch(m_data_format)
			{
				case DataFormat.Hexadecimal:
					// Overlong input keeps its leading characters. For 8-bit hex, "0x1234" becomes
					// "12" and the box flashes the error colour.
					if(data.Length > m_hex_length)
					{
						ErrorDetected();
						data = data.Substring(0,m_hex_length);
					}
					// Short input is zero-padded on the left, so "0xA" becomes "0A". ParseDontCare
					// relies on each digit sitting at a fixed position.
					data = data.PadLeft(m_hex_length, '0');
					break;
				case DataFormat.Decimal:
					if(data.Length > m_dec_length)
					{
						ErrorDetected();
						data = data.Substring(0,m_dec_length);
					}
					data = data.PadLeft(m_dec_length, '0');
					break;
				case DataFormat.Binary:
					if(data.Length > m_bin_length)
					{
						ErrorDetected();
						data = data.Substring(0,m_bin_length);
					}
					data = data.PadLeft(m_bin_length, '0');
					break;
			}
			// Uppercasing turns a typed lowercase x into X. This also makes the hex digits match
			// what uint.Parse accepts.
			data = data.ToUpper();

			if(data.IndexOf(DONT_CARE) != -1 && m_enable_dont_care == false)
			{
				data = data.Replace(DONT_CARE.ToString(), "0");
			}
			return data;
		}

		private uint ParseValueString(string data)
		{
			uint data_value = 0;
			try
			{
				if(m_enable_dont_care)
				{
					// Don't-care digits count as 0 in the numeric value; the mask records which
					// digits were X.
					data = data.Replace(DONT_CARE.ToString(), "0");				
				}
				switch(m_data_format)
				{
					case DataFormat.Hexadecimal:
						data_value = uint.Parse(data , System.Globalization.NumberStyles.HexNumber);
						break;
					case DataFormat.Decimal:
						data_value = uint.Parse(data);
						break;
					case DataFormat.Binary:
						data_value = Convert.ToUInt32(data, 2);
						break;
				}
			}
			catch(Exception)
			{
				// Any parse failure, such as a non-hex letter in decimal or binary text, or a
				// decimal value above uint range, yields 0 with an error flash.
				ErrorDetected();
				return 0;
			}
			return data_value;
		}

		private uint CheckDataValue(uint data_value, uint max_value)
		{
			// Values above the width are clamped to its maximum. For example, 8-bit decimal "300"
			// parses to 300 and is stored as 255.
			if(data_value > max_value)
			{
				ErrorDetected();
				data_value = max_value;
			}
			if(data_value < 0)
			{
				ErrorDetected();
				data_value = 0;
			}
			return data_value;
		}

		private void ParseDontCare(string data)
		{
			if(data.IndexOf(DONT_CARE) != -1 && m_enable_dont_care == false)
			{
				ErrorDetected();
			}
			// Without X characters, or with don't-care disabled, the whole value counts as known.
			if(data.IndexOf(DONT_CARE) == -1 || m_enable_dont_care == false)
			{
				switch(m_bit_width)
				{
					case DataBitWidth.BitWidth_8:
						m_dont_care_mask_byte = 0xFF;
						break;
					case DataBitWidth.BitWidth_16:
						m_dont_care_mask_ushort = 0xFFFF;
						break;
					default:
						m_dont_care_mask_uint = 0xFFFFFFFF;
						break;
				}
				return;
			}

			uint dont_care_mask = 0;
			switch(m_data_format)
			{
				case DataFormat.Hexadecimal:
					
					// Each X sets one nibble in a mask of X positions, most significant first. For
					// 8-bit "1X": the loop builds 0x0F, which is then inverted to a stored mask of
					// 0xF0.
					for(int i=0; i<m_hex_length; i++)
					{
						dont_care_mask = dont_care_mask << 4;
						if(data.Substring(i,1) == DONT_CARE.ToString())
						{
							dont_care_mask = dont_care_mask + 0xF;
						}
					}
					break;
				case DataFormat.Decimal:
					// Decimal digits do not map to bits, so only an all-X entry is a valid mask
					// there. Any mix of X and digits flashes an error and leaves every bit known.
					string dont_care_str = data.Replace(DONT_CARE.ToString(),"");
					if(dont_care_str.Length == 0)
					{
						dont_care_mask = 0xFFFFFFFF;
					}
					else
					{
						ErrorDetected();
					}
					break;
				case DataFormat.Binary:
					uint hex_bit = 0x01;
					for(int i=0; i<m_bin_length;i++)
					{
						// Characters are read from the right so that hex_bit matches bit position
						// i. For "0000001X", bit 0 is set, giving a stored mask of 0xFE.
						if(data.Substring(m_bin_length-1-i,1) == DONT_CARE.ToString())
						{
							dont_care_mask |= hex_bit;
						}
						hex_bit = hex_bit << 1;
					}	
					break;
			}

			switch(m_bit_width)
			{
				case DataBitWidth.BitWidth_8:
					// The X-position mask is inverted here, because the stored masks use 1 for a
					// known bit. The casts drop the bits above the active width.
					m_dont_care_mask_byte = (byte)(~dont_care_mask);
					break;
				case DataBitWidth.BitWidth_16:
					m_dont_care_mask_ushort = (ushort)(~dont_care_mask);
					break;
				default:
					m_dont_care_mask_uint = ~dont_care_mask;
					break;
			}
		}

		private void m_txt_data_TextChanged(object sender, System.EventArgs e)
		{
			if(m_lock_text_change) return;
			m_lock_text_change = true;

			try
			{
				string text = m_txt_data.Text;
				// Dashes left from the partial-mask rendering are removed as soon as the user
				// edits or pastes text. The caret position is restored because replacing Text
				// moves it.
				if(text.IndexOf(PART_DONT_CARE.ToString())!= -1)
				{
					int tmp_selection = m_txt_data.SelectionStart;
					m_txt_data.Text = text.Replace(PART_DONT_CARE.ToString(), "");
					m_txt_data.SelectionStart = tmp_selection;
				}
			}
			catch(Exception)
			{
				ErrorDetected();
			}
			if(DataInputChanged != null) DataInputChanged(this, null);
			m_lock_text_change = false;
		}

		private void DataByteInputControl_Enter(object sender, System.EventArgs e)
		{
			// Entering the control passes focus straight to the text box, so keyboard focus never
			// rests on the UserControl itself.
			m_txt_data.Focus();
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// While the text box is focused, navigation and editing keys are passed on; modifier
			// bits are masked off before the lookup.
			if(m_valid_modify_keys_list.Contains(keyData & Keys.KeyCode) && 
				m_txt_data.Focused)
			{
				if((keyData & Keys.KeyCode) == Keys.Delete || (keyData & Keys.KeyCode) == Keys.Back)
				{
					return base.ProcessCmdKey (ref msg, keyData);
				}
				return base.ProcessCmdKey (ref msg, keyData);
			}
			if(m_txt_data.Focused)
			{
				// Ctrl combinations pass through, so clipboard shortcuts still work; pasted dashes
				// are then stripped by TextChanged.
				if(((keyData & Keys.Modifiers) & Keys.Control) == Keys.Control)
				{
					return base.ProcessCmdKey (ref msg, keyData);
				}
				else if(!m_valid_keys_list.Contains(keyData & Keys.KeyCode))
				{
					// Returning true marks the key as handled, so characters outside the allowed
					// list never reach the text box. Shift+D3 (#) passes because only the key code
					// is checked.
					return true;
				}
			}
			return base.ProcessCmdKey (ref msg, keyData);
		}

		private void ErrorDetected()
		{
			// The pink background is cleared by ClearBackgroundColor on the timer's first tick,
			// 500 ms later. Repeated errors just restart the same cycle.
			m_txt_data.BackColor = m_error_color;
			m_error_timer.Start();
		}

		private void ClearBackgroundColor(object sender, System.EventArgs e)
		{			
			m_txt_data.BackColor = Color.White;
			// Stopping the timer makes it fire only once per error.
			m_error_timer.Stop();
		}
	}
}

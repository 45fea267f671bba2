/*
 * A popup editor for one byte with an optional per-bit don't-care mask, shown three ways at once:
 * a hex box, a decimal box and eight bit controls. m_byte and m_dont_care_mask are the shared
 * state. Each input path writes its edit into them and then calls UpdateDisplay for the other
 * views. The Value and DontCare setters also record a baseline, which Escape and the reset button
 * restore through ResetSettings. Escape and Enter hide the form rather than close it, so callers
 * set Value and DontCare before each showing and read them back afterwards.
 */
#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Collections.Generic;

#endregion

namespace brabevex.I2cStudio
{
	public class ByteInputForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TableLayoutPanel m_tlp_main;
		private System.Windows.Forms.GroupBox m_grp_bin;
		private System.Windows.Forms.GroupBox m_grp_hex;
		private System.Windows.Forms.TextBox m_txt_hex;
		private System.Windows.Forms.TableLayoutPanel m_tlp_bin;
		private System.Windows.Forms.Label m_lbl_bit;
		private System.Windows.Forms.Label m_lbl_7;
		private BitControl m_bit_7;
		private BitControl m_bit_6;
		private BitControl m_bit_5;
		private BitControl m_bit_4;
		private BitControl m_bit_3;
		private BitControl m_bit_2;
		private BitControl m_bit_1;
		private BitControl m_bit_0;
		private System.Windows.Forms.Label m_lbl_6;
		private System.Windows.Forms.Label m_lbl_5;
		private System.Windows.Forms.Label m_lbl_4;
		private System.Windows.Forms.Label m_lbl_3;
		private System.Windows.Forms.Label m_lbl_2;
		private System.Windows.Forms.Label m_lbl_1;
		private System.Windows.Forms.Label m_lbl_0;
		private System.Windows.Forms.Button m_btn_reset;
		private System.Windows.Forms.GroupBox m_grp_dec;
		private System.Windows.Forms.TextBox m_txt_dec;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Current value. A bit cleared in m_dont_care_mask keeps whatever value it last had here,
		/// but no view shows it.
		/// </summary>
		private byte 	m_byte;
		/// <summary>
		/// Bit set means the bit is significant; bit clear means "don't care". 0xFF means every bit
		/// is defined.
		/// </summary>
		private byte    m_dont_care_mask;
		/// <summary>
		/// Baseline restored by ResetSettings. Only the Value setter changes it.
		/// </summary>
		private byte 	m_byte_reset;
		/// <summary>
		/// Baseline mask restored by ResetSettings. Only the DontCare setter changes it.
		/// </summary>
		private byte    m_dont_care_mask_reset;
		/// <summary>
		/// Gates typing X in the hex box (see CheckHexInput) and is forwarded to each bit control.
		/// </summary>
		private bool	m_dont_care;
		/// <summary>
		/// The view that last had focus. It is set by the GotFocus handlers and the Format setter.
		/// </summary>
		private DataFormat m_format;
		/// <summary>
		/// The index equals the bit number. UpdateDisplay and m_BitStateChanged both derive bit
		/// masks from this order.
		/// </summary>
		private List<BitControl> m_bit_control_list;

		#region Constructor
		public ByteInputForm()
		{
			InitializeComponent();

			// These handlers keep m_format in step with whichever view the user moves into.
			m_txt_dec.GotFocus += new EventHandler(m_txt_dec_GotFocus);
			m_txt_hex.GotFocus += new EventHandler(m_txt_hex_GotFocus);
			m_bit_0.GotFocus   += new EventHandler(m_bit_cntrl_GotFocus);
			m_bit_1.GotFocus   += new EventHandler(m_bit_cntrl_GotFocus);
			m_bit_2.GotFocus   += new EventHandler(m_bit_cntrl_GotFocus);
			m_bit_3.GotFocus   += new EventHandler(m_bit_cntrl_GotFocus);
			m_bit_4.GotFocus   += new EventHandler(m_bit_cntrl_GotFocus);
			m_bit_5.GotFocus   += new EventHandler(m_bit_cntrl_GotFocus);
			m_bit_6.GotFocus   += new EventHandler(m_bit_cntrl_GotFocus);
			m_bit_7.GotFocus   += new EventHandler(m_bit_cntrl_GotFocus);

			// An empty menu replaces the default edit menu, so right-click paste cannot bypass the
			// KeyPress filtering.
			m_txt_hex.ContextMenu = new ContextMenu();
			m_txt_dec.ContextMenu = new ContextMenu();
		
			m_byte = 0;
			// All bits start significant with value 0.
			m_dont_care_mask = 0xFF;
			m_byte_reset = 0;
			m_dont_care_mask_reset = 0xFF;

			// The add order must stay bit 0 through bit 7, because positions in the list are used
			// as bit numbers.
			m_bit_control_list = new List<BitControl>();
			m_bit_control_list.Add(m_bit_0);
			m_bit_control_list.Add(m_bit_1);
			m_bit_control_list.Add(m_bit_2);
			m_bit_control_list.Add(m_bit_3);
			m_bit_control_list.Add(m_bit_4);
			m_bit_control_list.Add(m_bit_5);
			m_bit_control_list.Add(m_bit_6);
			m_bit_control_list.Add(m_bit_7);
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Opens below the control when it fits in the working area, otherwise above. The form's
		/// right edge aligns with the control's when the control's right edge lies past the form
		/// width. For example, a control at X=500, width 100, with a form width of 300 gives X=300.
		/// </summary>
		public void AlignToControl(Control ctl)
		{
			Point p;
			Point p_ctl;
			Size s;

			// The control's location is relative to its parent, so it is converted to screen
			// coordinates through the parent. The control must therefore have a Parent.
			p_ctl = ctl.Parent.PointToScreen(ctl.Location);
			s = Screen.FromControl(ctl).WorkingArea.Size;

			p = new Point();
			// Only the working area's size is compared, not its origin. For example, with a height
			// of 768, a control bottom at 700 and a form height of 100, 100 < 68 fails, so the
			// form goes above at the control's top minus 100.
			if(this.Height < (s.Height - (p_ctl.Y + ctl.Height)))
			{
				p.Y = p_ctl.Y + ctl.Height;
			}
			else
			{
				p.Y = p_ctl.Y - this.Height;
			}
			if(this.Width < p_ctl.X + ctl.Width)
			{
				p.X = p_ctl.X - this.Width + ctl.Width;
			}
			else
			{
				p.X = p_ctl.X;
			}
			this.Location = p;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Besides forwarding to each bit control, this flag decides whether CheckHexInput accepts
		/// X.
		/// </summary>
		public bool DontCareEnabled
		{
			get{ return m_dont_care; }
			set
			{
				m_dont_care = value;
				m_bit_0.DontCareEnabled = value;
				m_bit_1.DontCareEnabled = value;
				m_bit_2.DontCareEnabled = value;
				m_bit_3.DontCareEnabled = value;
				m_bit_4.DontCareEnabled = value;
				m_bit_5.DontCareEnabled = value;
				m_bit_6.DontCareEnabled = value;
				m_bit_7.DontCareEnabled = value;
			}
		}

		public byte DontCare
		{
			get{ return m_dont_care_mask; }
			set
			{
				m_dont_care_mask = value;
				// Also becomes the baseline for Escape and reset.
				m_dont_care_mask_reset = value;
				UpdateDisplay(DataFormat.Hexadecimal);
				UpdateDisplay(DataFormat.Decimal);
				UpdateDisplay(DataFormat.Binary);
			}
		}

		public byte Value
		{
			get{ return m_byte; }
			set
			{
				m_byte = value;
				// Also becomes the baseline that Escape and the reset button restore, so set this
				// before showing the popup.
				m_byte_reset = value;
				UpdateDisplay(DataFormat.Hexadecimal);
				UpdateDisplay(DataFormat.Decimal);
				UpdateDisplay(DataFormat.Binary);
			}
		}

		/// <summary>
		/// Setting this moves focus to the matching view. Binary focuses the group box rather than
		/// a single bit control.
		/// </summary>
		public DataFormat Format
		{
			get{ return m_format; }
			set
			{
				m_format = value;
				switch(m_format)
				{
				case DataFormat.Hexadecimal:
					m_txt_hex.Focus();
					break;
				case DataFormat.Decimal:
					m_txt_dec.Focus();
					break;
				case DataFormat.Binary:
					m_grp_bin.Focus();
					break;
				}
			}
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Only the given view is refreshed from m_byte and the mask. Callers refresh the other
		/// views themselves.
		/// </summary>
		private void UpdateDisplay(DataFormat format)
		{
			byte mask = 0x01;
			BitControl bit_cntrl;

			switch(format)
			{
			case DataFormat.Hexadecimal:
					// Each nibble shows its digit when fully significant, "X" when fully
					// don't-care, and "-" when mixed. For example, value 0x3A with mask 0xF0 shows
					// "3X".
					mask = (byte)(m_dont_care_mask & 0xF0);
					if(mask == 0xF0)
					{
						// "X2" always yields two uppercase digits, so characters 0 and 1 are the
						// high and low nibbles.
						m_txt_hex.Text = m_byte.ToString("X2").Substring(0,1);
					}
					else if(mask == 0x00)
					{
						m_txt_hex.Text = "X";
					}
					else
					{
						m_txt_hex.Text = "-";
					}
					mask = (byte)(m_dont_care_mask & 0x0F);
					if(mask == 0x0F)
					{
						m_txt_hex.Text += m_byte.ToString("X2").Substring(1,1);
					}
					else if(mask == 0x00)
					{
						m_txt_hex.Text += "X";
					}
					else
					{
						m_txt_hex.Text += "-";
					}
					break;
				case DataFormat.Decimal:
					// Decimal cannot show partial don't-care, so any mixed mask shows "---".
					if(m_dont_care_mask == 0xFF)
					{
						m_txt_dec.Text = m_byte.ToString();
					}
					else if(m_dont_care_mask == 0x00)
					{
						m_txt_dec.Text = "XXX";
					}
					else
					{
						m_txt_dec.Text = "---";
					}
					break;
				case DataFormat.Binary:
					// Starts at mask 0x01 because the list index equals the bit number.
					for(int i = 0; i < 8; i++)
					{
						bit_cntrl = m_bit_control_list[i];
						// The don't-care test comes first, so a cleared mask bit shows DONTCARE
						// whatever m_byte holds.
						if((m_dont_care_mask & mask) == 0)
						{
							bit_cntrl.Status = BitState.DONTCARE;
						}
						else if((m_byte & mask) != 0)
						{
							bit_cntrl.Status = BitState.HIGH;
						}
						else
						{
							bit_cntrl.Status = BitState.LOW;
						}
						mask <<= 1;
					}
					break;
			}
		}

		/// <summary>
		/// Writes m_byte and m_dont_care_mask from the hex box text but refreshes no view. Callers
		/// decide which views to redraw.
		/// </summary>
		private void ParseHexInput()
		{
			string str;
			string txt;

			txt = m_txt_hex.Text;

			// A "-" stands for a mixed nibble that text cannot express, so the current value and
			// mask are kept.
			if(txt.Contains("-"))
			{
				return;
			}

			// Don't-care digits count as 0 in the value. Overflow clamps to 0xFF; unparsable text,
			// including an empty box, gives 0.
			str = txt.Replace("X", "0");
			try
			{
				m_byte = byte.Parse(str, NumberStyles.HexNumber);
			}
			catch(OverflowException)
			{
				m_byte = 0xFF;
			}
			catch(FormatException)
			{
				m_byte = 0x00;
			}
			// Only uppercase X is searched for. The box's CharacterCasing.Upper setting stores a
			// typed x as X.
			if(txt.IndexOf("X") == -1)
			{
				m_dont_care_mask = 0xFF;
			}
			else
			{
				// Takes the first two characters of the padded text, high nibble first. For
				// example, "X5" gives mask 0x0F and value 0x05.
				txt = txt.PadLeft(m_txt_hex.MaxLength, '0');
				m_dont_care_mask = 0x00;
				for(int i = 0; i < 2; i++)
				{
					// The mask is built high nibble first. For "5X": the first pass adds 0x0F, the
					// shift makes it 0xF0, and the second pass adds nothing, giving 0xF0.
					m_dont_care_mask <<= 4;
					if(txt[i] != 'X')
					{
						m_dont_care_mask += 0x0F;
					}
				}
			}
		}

		/// <summary>
		/// Works like ParseHexInput for the decimal box, but this box can express only a fully
		/// significant or a fully don't-care byte.
		/// </summary>
		private void ParseDecInput()
		{
			string str;
			string txt;

			txt = m_txt_dec.Text;
			if(txt.Contains("-"))
			{
				return;
			}

			str = txt.Replace("X", "0");
			try
			{
				// For example, "300" overflows and is stored as 0xFF, while an empty box gives 0.
				m_byte = byte.Parse(str, NumberStyles.Integer);
			}
			catch(OverflowException)
			{
				m_byte = 0xFF;
			}
			catch(FormatException)
			{
				m_byte = 0x00;
			}
			if(txt.IndexOf("X") == -1)
			{
				m_dont_care_mask = 0xFF;
			}
			else
			{
				// Only an entry made entirely of X that fills the field clears the mask.
				// Zero-padding keeps shorter entries from counting. Any digit next to an X leaves
				// the mask as it was.
				txt = txt.PadLeft(m_txt_dec.MaxLength, '0');
				txt = txt.Replace("X", "");
				if(txt.Length == 0)
				{	
					m_dont_care_mask = 0x00;
				}
			}
		}

		/// <summary>
		/// The result is used as KeyPress Handled, so false means accept. Only backspace returns
		/// false.
		/// </summary>
		private bool CheckModifyKeys(char chr)
		{
			if(chr == (char)Keys.Back)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// True, meaning reject, for any character that is not a digit.
		/// </summary>
		private bool CheckDecInput(char chr)
		{
			return !char.IsDigit(chr);
		}

		/// <summary>
		/// Returns false (accept) for A-F in either case, and for X only when m_dont_care is set.
		/// Digits return true here; they are accepted through CheckDecInput in the caller's AND.
		/// </summary>
		private bool CheckHexInput(char chr)
		{
			switch(chr)
			{
			case 'A':
			case 'B':
			case 'C':
			case 'D':
			case 'E':
			case 'F':
			case 'a':
			case 'b':
			case 'c':
			case 'd':
			case 'e':
			case 'f':
				return false;
			case 'X':
			case 'x':
				// Entering X is allowed only when don't-care editing is enabled.
				if(m_dont_care)
				{
					return false;
				}
				return true;
			}
			return true;
		}

		/// <summary>
		/// Returns true so the caller skips key filtering. Escape restores the baseline captured by
		/// the Value and DontCare setters; Enter keeps the edits.
		/// </summary>
		private bool EscapeKeys(char chr)
		{
			if(chr == (char)Keys.Escape)
			{
				ResetSettings();
				this.Visible = false;
				return true;
			}
			else if(chr == (char)Keys.Enter) 
			{
				this.Visible = false;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Restores both baselines and redraws all three views. It does not hide the form.
		/// </summary>
		private void ResetSettings()
		{
			m_byte = m_byte_reset;
			m_dont_care_mask = m_dont_care_mask_reset;
			UpdateDisplay(DataFormat.Hexadecimal);
			UpdateDisplay(DataFormat.Decimal);
			UpdateDisplay(DataFormat.Binary);
		}
		#endregion

		#region BitControl EventHandlers
		private void m_BitStateChanged(object sender, BitControl.BitStateChangedEventArgs e)
		{
			// While a text box has focus its text wins. The event is answered by reparsing that
			// box instead of applying the bit.
			if(m_txt_hex.Focused)
			{
				ParseHexInput();
				UpdateDisplay(DataFormat.Decimal);
			}
			else if(m_txt_dec.Focused)
			{
				ParseDecInput();
				UpdateDisplay(DataFormat.Hexadecimal);
			}
			else
			{
				// The list index is the bit number, so the control's position gives the mask.
				int i = m_bit_control_list.IndexOf((BitControl)sender);
				int mask = 1 << i;
				
				switch(e.State)
				{
				case BitState.DONTCARE:
					// Marking a bit don't-care clears only its mask bit. The stored value bit is
					// left unchanged.
					m_dont_care_mask &= (byte)~mask;
					break;
				case BitState.HIGH:
					m_dont_care_mask |= (byte)mask;
					m_byte |= (byte)mask;
					break;
				case BitState.LOW:
					m_dont_care_mask |= (byte)mask;
					m_byte &= (byte)~mask;
					break;
				}
				UpdateDisplay(DataFormat.Hexadecimal);
				UpdateDisplay(DataFormat.Decimal);
			}
		}
		#endregion

		#region Control EventHandlers
		/// <summary>
		/// The hex box itself is not redrawn, so its text stays as typed until the next full
		/// refresh.
		/// </summary>
		private void m_txt_hex_Leave(object sender, System.EventArgs e)
		{
			ParseHexInput();
			UpdateDisplay(DataFormat.Decimal);
			UpdateDisplay(DataFormat.Binary);
		}

		private void m_txt_dec_Leave(object sender, System.EventArgs e)
		{
			ParseDecInput();
			UpdateDisplay(DataFormat.Hexadecimal);
			UpdateDisplay(DataFormat.Binary);
		}

		/// <summary>
		/// Parses the box but redraws no view.
		/// </summary>
		private void ByteInputForm_Deactivate(object sender, System.EventArgs e)
		{
			// Commits typed text when the popup loses activation while a box still has focus.
			if(m_txt_hex.Focused)
			{
				ParseHexInput();
			}
			else if(m_txt_dec.Focused)
			{
				ParseDecInput();
			}

		}

		private void m_btn_reset_Click(object sender, System.EventArgs e)
		{
			ResetSettings();
		}

		private void m_txt_hex_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(EscapeKeys(e.KeyChar))
			{
				return;
			}
			// Handled = true drops the key. A key is dropped only if every check rejects it. So
			// backspace, digits and A-F always pass, and X passes only when don't-care is enabled.
			e.Handled = CheckModifyKeys(e.KeyChar);
			e.Handled &= CheckDecInput(e.KeyChar);
			e.Handled &= CheckHexInput(e.KeyChar);
		}

		/// <summary>
		/// Backspace is always accepted. Digits are accepted only while the box holds no X.
		/// </summary>
		private void m_txt_dec_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(EscapeKeys(e.KeyChar))
			{
				return;
			}
			e.Handled = CheckModifyKeys(e.KeyChar);
			// While the box holds X (shown from a cleared mask), only backspace is accepted until
			// the X is removed.
			if(!m_txt_dec.Text.Contains("X"))
			{
				e.Handled &= CheckDecInput(e.KeyChar);
			}
		}

		/// <summary>
		/// Gives the bit controls and the reset button the same Escape and Enter behaviour as the
		/// text boxes. Other keys pass through untouched.
		/// </summary>
		private void m_KeyPress(object sender, KeyPressEventArgs e)
		{
			EscapeKeys(e.KeyChar);
		}

		/// <summary>
		/// Records Binary as the view the user is working in.
		/// </summary>
		private void m_bit_cntrl_GotFocus(object sender, EventArgs e)
		{
			m_format = DataFormat.Binary;
		}

		/// <summary>
		/// Records Hexadecimal as the view the user is working in.
		/// </summary>
		private void m_txt_hex_GotFocus(object sender, EventArgs e)
		{
			m_format = DataFormat.Hexadecimal;
		}

		/// <summary>
		/// Records Decimal as the view the user is working in.
		/// </summary>
		private void m_txt_dec_GotFocus(object sender, EventArgs e)
		{
			m_format = DataFormat.Decimal;
		}
		#endregion

		#region Windows Forms Designer generated code
		/// <summary>
		/// When disposing, releases the designer's components container before the base form cleans
		/// up.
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

		/// <summary>
		/// Sizes, texts and other layout values are applied from resources. Each bit control starts
		/// as HIGH until UpdateDisplay first runs. Both text boxes force uppercase, which the
		/// parsers depend on.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ByteInputForm));
			this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
			this.m_grp_hex = new System.Windows.Forms.GroupBox();
			this.m_txt_hex = new System.Windows.Forms.TextBox();
			this.m_grp_dec = new System.Windows.Forms.GroupBox();
			this.m_txt_dec = new System.Windows.Forms.TextBox();
			this.m_grp_bin = new System.Windows.Forms.GroupBox();
			this.m_tlp_bin = new System.Windows.Forms.TableLayoutPanel();
			this.m_lbl_bit = new System.Windows.Forms.Label();
			this.m_lbl_7 = new System.Windows.Forms.Label();
			this.m_bit_7 = new BitControl();
			this.m_bit_6 = new BitControl();
			this.m_bit_5 = new BitControl();
			this.m_bit_4 = new BitControl();
			this.m_bit_3 = new BitControl();
			this.m_bit_2 = new BitControl();
			this.m_bit_1 = new BitControl();
			this.m_bit_0 = new BitControl();
			this.m_lbl_6 = new System.Windows.Forms.Label();
			this.m_lbl_5 = new System.Windows.Forms.Label();
			this.m_lbl_4 = new System.Windows.Forms.Label();
			this.m_lbl_3 = new System.Windows.Forms.Label();
			this.m_lbl_2 = new System.Windows.Forms.Label();
			this.m_lbl_1 = new System.Windows.Forms.Label();
			this.m_lbl_0 = new System.Windows.Forms.Label();
			this.m_btn_reset = new System.Windows.Forms.Button();
			this.m_tlp_main.SuspendLayout();
			this.m_grp_hex.SuspendLayout();
			this.m_grp_dec.SuspendLayout();
			this.m_grp_bin.SuspendLayout();
			this.m_tlp_bin.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_tlp_main
			// 
			resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
			this.m_tlp_main.Controls.Add(this.m_grp_hex, 0, 0);
			this.m_tlp_main.Controls.Add(this.m_grp_dec, 1, 0);
			this.m_tlp_main.Controls.Add(this.m_grp_bin, 0, 1);
			this.m_tlp_main.Controls.Add(this.m_btn_reset, 0, 2);
			this.m_tlp_main.Name = "m_tlp_main";
			// 
			// m_grp_hex
			// 
			resources.ApplyResources(this.m_grp_hex, "m_grp_hex");
			this.m_grp_hex.Controls.Add(this.m_txt_hex);
			this.m_grp_hex.Name = "m_grp_hex";
			this.m_grp_hex.TabStop = false;
			// 
			// m_txt_hex
			// 
			resources.ApplyResources(this.m_txt_hex, "m_txt_hex");
			this.m_txt_hex.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.m_txt_hex.Name = "m_txt_hex";
			this.m_txt_hex.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txt_hex_KeyPress);
			this.m_txt_hex.Leave += new System.EventHandler(this.m_txt_hex_Leave);
			// 
			// m_grp_dec
			// 
			resources.ApplyResources(this.m_grp_dec, "m_grp_dec");
			this.m_grp_dec.Controls.Add(this.m_txt_dec);
			this.m_grp_dec.Name = "m_grp_dec";
			this.m_grp_dec.TabStop = false;
			// 
			// m_txt_dec
			// 
			resources.ApplyResources(this.m_txt_dec, "m_txt_dec");
			this.m_txt_dec.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.m_txt_dec.Name = "m_txt_dec";
			this.m_txt_dec.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txt_dec_KeyPress);
			this.m_txt_dec.Leave += new System.EventHandler(this.m_txt_dec_Leave);
			// 
			// m_grp_bin
			// 
			resources.ApplyResources(this.m_grp_bin, "m_grp_bin");
			this.m_tlp_main.SetColumnSpan(this.m_grp_bin, 2);
			this.m_grp_bin.Controls.Add(this.m_tlp_bin);
			this.m_grp_bin.Name = "m_grp_bin";
			this.m_grp_bin.TabStop = false;
			// 
			// m_tlp_bin
			// 
			resources.ApplyResources(this.m_tlp_bin, "m_tlp_bin");
			this.m_tlp_bin.Controls.Add(this.m_lbl_bit, 0, 0);
			this.m_tlp_bin.Controls.Add(this.m_lbl_7, 1, 0);
			this.m_tlp_bin.Controls.Add(this.m_bit_7, 1, 1);
			this.m_tlp_bin.Controls.Add(this.m_bit_6, 2, 1);
			this.m_tlp_bin.Controls.Add(this.m_bit_5, 3, 1);
			this.m_tlp_bin.Controls.Add(this.m_bit_4, 4, 1);
			this.m_tlp_bin.Controls.Add(this.m_bit_3, 5, 1);
			this.m_tlp_bin.Controls.Add(this.m_bit_2, 6, 1);
			this.m_tlp_bin.Controls.Add(this.m_bit_1, 7, 1);
			this.m_tlp_bin.Controls.Add(this.m_bit_0, 8, 1);
			this.m_tlp_bin.Controls.Add(this.m_lbl_6, 2, 0);
			this.m_tlp_bin.Controls.Add(this.m_lbl_5, 3, 0);
			this.m_tlp_bin.Controls.Add(this.m_lbl_4, 4, 0);
			this.m_tlp_bin.Controls.Add(this.m_lbl_3, 5, 0);
			this.m_tlp_bin.Controls.Add(this.m_lbl_2, 6, 0);
			this.m_tlp_bin.Controls.Add(this.m_lbl_1, 7, 0);
			this.m_tlp_bin.Controls.Add(this.m_lbl_0, 8, 0);
			this.m_tlp_bin.Name = "m_tlp_bin";
			// 
			// m_lbl_bit
			// 
			resources.ApplyResources(this.m_lbl_bit, "m_lbl_bit");
			this.m_lbl_bit.Name = "m_lbl_bit";
			// 
			// m_lbl_7
			// 
			resources.ApplyResources(this.m_lbl_7, "m_lbl_7");
			this.m_lbl_7.Name = "m_lbl_7";
			// 
			// m_bit_7
			// 
			resources.ApplyResources(this.m_bit_7, "m_bit_7");
			this.m_bit_7.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
			this.m_bit_7.DontCareEnabled = true;
			this.m_bit_7.Name = "m_bit_7";
			this.m_bit_7.Status = BitState.HIGH;
			this.m_bit_7.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
			this.m_bit_7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
			// 
			// m_bit_6
			// 
			resources.ApplyResources(this.m_bit_6, "m_bit_6");
			this.m_bit_6.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
			this.m_bit_6.DontCareEnabled = true;
			this.m_bit_6.Name = "m_bit_6";
			this.m_bit_6.Status = BitState.HIGH;
			this.m_bit_6.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
			this.m_bit_6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
			// 
			// m_bit_5
			// 
			resources.ApplyResources(this.m_bit_5, "m_bit_5");
			this.m_bit_5.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
			this.m_bit_5.DontCareEnabled = true;
			this.m_bit_5.Name = "m_bit_5";
			this.m_bit_5.Status = BitState.HIGH;
			this.m_bit_5.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
			this.m_bit_5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
			// 
			// m_bit_4
			// 
			resources.ApplyResources(this.m_bit_4, "m_bit_4");
			this.m_bit_4.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
			this.m_bit_4.DontCareEnabled = true;
			this.m_bit_4.Name = "m_bit_4";
			this.m_bit_4.Status = BitState.HIGH;
			this.m_bit_4.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
			this.m_bit_4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
			// 
			// m_bit_3
			// 
			resources.ApplyResources(this.m_bit_3, "m_bit_3");
			this.m_bit_3.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
			this.m_bit_3.DontCareEnabled = true;
			this.m_bit_3.Name = "m_bit_3";
			this.m_bit_3.Status = BitState.HIGH;
			this.m_bit_3.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
			this.m_bit_3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
			// 
			// m_bit_2
			// 
			resources.ApplyResources(this.m_bit_2, "m_bit_2");
			this.m_bit_2.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
			this.m_bit_2.DontCareEnabled = true;
			this.m_bit_2.Name = "m_bit_2";
			this.m_bit_2.Status = BitState.HIGH;
			this.m_bit_2.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
			this.m_bit_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
			// 
			// m_bit_1
			// 
			resources.ApplyResources(this.m_bit_1, "m_bit_1");
			this.m_bit_1.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
			this.m_bit_1.DontCareEnabled = true;
			this.m_bit_1.Name = "m_bit_1";
			this.m_bit_1.Status = BitState.HIGH;
			this.m_bit_1.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
			this.m_bit_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
			// 
			// m_bit_0
			// 
			resources.ApplyResources(this.m_bit_0, "m_bit_0");
			this.m_bit_0.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
			this.m_bit_0.DontCareEnabled = true;
			this.m_bit_0.Name = "m_bit_0";
			this.m_bit_0.Status = BitState.HIGH;
			this.m_bit_0.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
			this.m_bit_0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
			// 
			// m_lbl_6
			// 
			resources.ApplyResources(this.m_lbl_6, "m_lbl_6");
			this.m_lbl_6.Name = "m_lbl_6";
			// 
			// m_lbl_5
			// 
			resources.ApplyResources(this.m_lbl_5, "m_lbl_5");
			this.m_lbl_5.Name = "m_lbl_5";
			// 
			// m_lbl_4
			// 
			resources.ApplyResources(this.m_lbl_4, "m_lbl_4");
			this.m_lbl_4.Name = "m_lbl_4";
			// 
			// m_lbl_3
			// 
			resources.ApplyResources(this.m_lbl_3, "m_lbl_3");
			this.m_lbl_3.Name = "m_lbl_3";
			// 
			// m_lbl_2
			// 
			resources.ApplyResources(this.m_lbl_2, "m_lbl_2");
			this.m_lbl_2.Name = "m_lbl_2";
			// 
			// m_lbl_1
			// 
			resources.ApplyResources(this.m_lbl_1, "m_lbl_1");
			this.m_lbl_1.Name = "m_lbl_1";
			// 
			// m_lbl_0
			// 
			resources.ApplyResources(this.m_lbl_0, "m_lbl_0");
			this.m_lbl_0.Name = "m_lbl_0";
			// 
			// m_btn_reset
			// 
			resources.ApplyResources(this.m_btn_reset, "m_btn_reset");
			this.m_btn_reset.Name = "m_btn_reset";
			this.m_btn_reset.UseVisualStyleBackColor = true;
			this.m_btn_reset.Click += new System.EventHandler(this.m_btn_reset_Click);
			this.m_btn_reset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.ControlBox = false;
			this.Controls.Add(this.m_tlp_main);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ByteInputForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Deactivate += new System.EventHandler(this.ByteInputForm_Deactivate);
			this.m_tlp_main.ResumeLayout(false);
			this.m_tlp_main.PerformLayout();
			this.m_grp_hex.ResumeLayout(false);
			this.m_grp_hex.PerformLayout();
			this.m_grp_dec.ResumeLayout(false);
			this.m_grp_dec.PerformLayout();
			this.m_grp_bin.ResumeLayout(false);
			this.m_grp_bin.PerformLayout();
			this.m_tlp_bin.ResumeLayout(false);
			this.m_tlp_bin.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}

/*
 * A popup editor for a 16-bit word that shows it three ways: hex text, decimal text, and sixteen
 * bit controls. All three views share two fields, m_word and m_dont_care_mask; a clear mask bit
 * marks that bit as don't-care. The Value and DontCare setters store both the working field and
 * its reset copy, then redraw every view. An edit in one view is parsed back into the shared
 * fields and the other views are redrawn. Escape restores the reset copies and hides the form,
 * while Enter hides it and keeps the edits.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

namespace brabevex.I2cStudio {

	#region WordInputForm

public partial class WordInputForm : Form {

	/// <summary>
	/// Working value; a bit marked don't-care keeps whatever value it last had here.
	/// </summary>
	private ushort m_word;
	/// <summary>
	/// A 1 bit means the matching bit of m_word is significant and a 0 bit means don't-care, so
	/// 0xFFFF is a fully defined word.
	/// </summary>
	private ushort m_dont_care_mask;
	/// <summary>
	/// Reset copies are written only by the Value and DontCare setters and are restored by
	/// ResetSettings.
	/// </summary>
	private ushort m_word_reset;
	private ushort m_dont_care_mask_reset;
	private bool m_dont_care;
	private DataFormat m_format;

	private List<BitControl> m_bit_control_list;

	public WordInputForm() {

		InitializeComponent();

		// Focus handlers record in m_format which view the user last entered.
		m_txt_dec.GotFocus += new EventHandler(m_txt_dec_GotFocus);
		m_txt_hex.GotFocus += new EventHandler(m_txt_hex_GotFocus);
		m_bit_0.GotFocus += new EventHandler(m_bit_cntrl_GotFocus);
		m_bit_1.GotFocus += new EventHandler(m_bit_cntrl_GotFocus);
		m_bit_2.GotFocus += new EventHandler(m_bit_cntrl_GotFocus);
		m_bit_3.GotFocus += new EventHandler(m_bit_cntrl_GotFocus);
		m_bit_4.GotFocus += new EventHandler(m_bit_cntrl_GotFocus);
		m_bit_5.GotFocus += new EventHandler(m_bit_cntrl_GotFocus);
		m_bit_6.GotFocus += new EventHandler(m_bit_cntrl_GotFocus);
		m_bit_7.GotFocus += new EventHandler(m_bit_cntrl_GotFocus);
		m_bit_8.GotFocus += new EventHandler(m_bit_cntrl_GotFocus);
		m_bit_9.GotFocus += new EventHandler(m_bit_cntrl_GotFocus);
		m_bit_10.GotFocus += new EventHandler(m_bit_cntrl_GotFocus);
		m_bit_11.GotFocus += new EventHandler(m_bit_cntrl_GotFocus);
		m_bit_12.GotFocus += new EventHandler(m_bit_cntrl_GotFocus);
		m_bit_13.GotFocus += new EventHandler(m_bit_cntrl_GotFocus);
		m_bit_14.GotFocus += new EventHandler(m_bit_cntrl_GotFocus);
		m_bit_15.GotFocus += new EventHandler(m_bit_cntrl_GotFocus);

		// An empty context menu replaces the default edit menu of each text box.
		m_txt_hex.ContextMenu = new ContextMenu();
		m_txt_dec.ContextMenu = new ContextMenu();

		m_word = 0;
		m_dont_care_mask = 0xFFFF;
		m_word_reset = 0;
		m_dont_care_mask_reset = 0xFFFF;

		// The list index equals the bit number, so m_bit_control_list[i] is bit i; UpdateDisplay
		// and m_BitStateChanged both depend on this order.
		m_bit_control_list = new List<BitControl>();
		m_bit_control_list.Add(m_bit_0);
		m_bit_control_list.Add(m_bit_1);
		m_bit_control_list.Add(m_bit_2);
		m_bit_control_list.Add(m_bit_3);
		m_bit_control_list.Add(m_bit_4);
		m_bit_control_list.Add(m_bit_5);
		m_bit_control_list.Add(m_bit_6);
		m_bit_control_list.Add(m_bit_7);
		m_bit_control_list.Add(m_bit_8);
		m_bit_control_list.Add(m_bit_9);
		m_bit_control_list.Add(m_bit_10);
		m_bit_control_list.Add(m_bit_11);
		m_bit_control_list.Add(m_bit_12);
		m_bit_control_list.Add(m_bit_13);
		m_bit_control_list.Add(m_bit_14);
		m_bit_control_list.Add(m_bit_15);
	}

	/// <summary>
	/// Places the form below ctl when it fits in the working area, otherwise above. For example,
	/// with ctl at screen Y 500, height 20, a working area 768 high and a form 200 high, 200 &lt;
	/// 248, so Y becomes 520. The form is right-aligned to ctl when it is wider than ctl's right
	/// edge X.
	/// </summary>
	public void AlignToControl(Control ctl) {

		System.Drawing.Point ctl_pos = ctl.Parent.PointToScreen(ctl.Location);
		Size scr_size = Screen.FromControl(ctl).WorkingArea.Size;
		System.Drawing.Point loc;
		loc = new System.Drawing.Point();

		if(Height < scr_size.Height - ctl_pos.Y - ctl.Height)
			loc.Y = ctl_pos.Y + ctl.Height;
		else
			loc.Y = ctl_pos.Y - Height;

		if(Width < ctl_pos.X + ctl.Width)
			loc.X = ctl_pos.X - Width + ctl.Width;
		else
			loc.X = ctl_pos.X;

		Location = loc;
	}

	/// <summary>
	/// Pushes the flag to each bit control; CheckHexInput also reads it to decide whether 'X' may
	/// be typed.
	/// </summary>
	public bool DontCareEnabled {
		set {
			m_dont_care = value;

			m_bit_0.DontCareEnabled = value;
			m_bit_1.DontCareEnabled = value;
			m_bit_2.DontCareEnabled = value;
			m_bit_3.DontCareEnabled = value;
			m_bit_4.DontCareEnabled = value;
			m_bit_5.DontCareEnabled = value;
			m_bit_6.DontCareEnabled = value;
			m_bit_7.DontCareEnabled = value;
			m_bit_8.DontCareEnabled = value;
			m_bit_9.DontCareEnabled = value;
			m_bit_10.DontCareEnabled = value;
			m_bit_11.DontCareEnabled = value;
			m_bit_12.DontCareEnabled = value;
			m_bit_13.DontCareEnabled = value;
			m_bit_14.DontCareEnabled = value;
			m_bit_15.DontCareEnabled = value;
		}
		get { return m_dont_care; }
	}

	public ushort DontCare {
		set {
			m_dont_care_mask = value;
			m_dont_care_mask_reset = value;
			UpdateDisplay(DataFormat.Hexadecimal);
			UpdateDisplay(DataFormat.Decimal);
			UpdateDisplay(DataFormat.Binary);
		}
		get { return m_dont_care_mask; }
	}

	public ushort Value {
		set {
			m_word = value;
			m_word_reset = value;
			UpdateDisplay(DataFormat.Hexadecimal);
			UpdateDisplay(DataFormat.Decimal);
			UpdateDisplay(DataFormat.Binary);
		}
		get { return m_word; }
	}

	public DataFormat Format {
		set {
			m_format = value;
			switch(m_format) {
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
		get { return m_format; }
	}

	private void UpdateDisplay(DataFormat format) {

		int mask;
		ushort dc;

		switch(format) {
			case DataFormat.Hexadecimal:
				// Each nibble shows its hex digit when all four bits are defined, 'X' when all
				// four are don't-care, and '-' when they are mixed. For example, mask 0xF0FF with
				// word 0x1234 gives "1X34".
				dc = (ushort)((m_dont_care_mask) & 0xF000);
				if(dc == 0xF000)
					m_txt_hex.Text = m_word.ToString("X4").Substring(0,1);
				else if(dc == 0)
					m_txt_hex.Text = "X";
				else
					m_txt_hex.Text = "-";

				dc = (ushort)((m_dont_care_mask) & 0x0F00);
				if(dc == 0x0F00)
					m_txt_hex.Text += m_word.ToString("X4").Substring(1,1);
				else if(dc == 0)
					m_txt_hex.Text += "X";
				else
					m_txt_hex.Text += "-";

				dc = (ushort)((m_dont_care_mask) & 0xF0);
				if(dc == 0xF0)
					m_txt_hex.Text += m_word.ToString("X4").Substring(2,1);
				else if(dc == 0)
					m_txt_hex.Text += "X";
				else
					m_txt_hex.Text += "-";

				dc = (ushort)((m_dont_care_mask) & 0x0F);
				if(dc == 0x0F)
					m_txt_hex.Text += m_word.ToString("X4").Substring(3, 1);
				else if(dc == 0)
					m_txt_hex.Text += "X";
				else
					m_txt_hex.Text += "-";
				break;

			case DataFormat.Decimal:
				// Decimal shows a number only when all 16 bits are defined.
				if(m_dont_care_mask == 0xFFFF)
					m_txt_dec.Text = m_word.ToString();
				else if(m_dont_care_mask == 0)
					m_txt_dec.Text = "XXXXX";
				else
					m_txt_dec.Text = "-----";
				break;

			case DataFormat.Binary:
				mask = 0x0001;
				for(int i = 0; i < 16; i++) {
					BitControl temp = m_bit_control_list[i];

					// Don't-care is tested before the value bit, so m_word's bit is ignored for
					// don't-care positions.
					if((m_dont_care_mask & mask) == 0)
						temp.Status = BitState.DONTCARE;
					else if((m_word & mask) != 0)
						temp.Status = BitState.HIGH;
					else
						temp.Status = BitState.LOW;

					mask <<= 1;
				}
				break;
		}
	}

	private void ParseHexInput() {

		string new_text;
		string text = m_txt_hex.Text;

		// A '-' marks a mixed nibble that text cannot express, so the shared state is left
		// unchanged.
		if(text.Contains("-"))
			return;

		// Don't-care digits are parsed as 0, so those bits of m_word become 0.
		new_text = text.Replace("X", "0");

		// Overflow saturates to 0xFFFF, and unparsable text, such as an empty box, gives 0.
		try { m_word = ushort.Parse(new_text, System.Globalization.NumberStyles.HexNumber); }
		catch(OverflowException) { m_word = 0xFFFF; }
		catch(FormatException) { m_word = 0; }

		if(text.IndexOf("X") == -1) {
			m_dont_care_mask = 0xFFFF;

		} else {
			// The loop reads the first four characters, so short text is left-padded with defined
			// '0' digits. For example, with a length of 4, "X5" becomes "00X5" and the mask builds
			// 0xF, 0xFF, 0xFF0, then 0xFF0F.
			text = text.PadLeft(m_txt_hex.MaxLength, '0');
			m_dont_care_mask = 0;
			for(int i = 0; i < 4; i++) {
				m_dont_care_mask <<= 4;
				if(text[i] != 'X')
					m_dont_care_mask += 0x0F;
			}
		}
	}

	private void ParseDecInput() {

		string new_text;
		string text = m_txt_dec.Text;

		if(text.Contains("-"))
			return;

		new_text = text.Replace("X", "0");

		try { m_word = ushort.Parse(new_text, System.Globalization.NumberStyles.Integer); }
		catch(OverflowException) { m_word = 0xFFFF; }
		catch(FormatException) { m_word = 0; }

		if(text.IndexOf("X") == -1) {
			m_dont_care_mask = 0xFFFF;

		} else {
			// After padding and removing X's, the mask is cleared only if nothing remains;
			// otherwise it keeps its previous value.
			text = text.PadLeft(m_txt_dec.MaxLength, '0');
			text = text.Replace("X", "");

			if(text.Length == 0)
				m_dont_care_mask = 0;
		}
	}

	/// <summary>
	/// Each Check method returns true to reject a character; backspace is never rejected here.
	/// </summary>
	private bool CheckModifyKeys(char chr) {
		if(chr == 8) // Backspace
			return false;
		else
			return true;
	}

	private bool CheckDecInput(char chr) {
		if(char.IsDigit(chr))
			return false;
		else
			return true;
	}

	private bool CheckHexInput(char chr) {
		if(chr == 'A' || chr == 'B' || chr == 'C' || chr == 'D'
			|| chr == 'E' || chr == 'F' || chr == 'a' || chr == 'b'
			|| chr == 'c' || chr == 'd' || chr == 'e' || chr == 'f') {

			return false;
		} else if( chr == 'X' || chr == 'x') {
			if(m_dont_care)
				return false;
			else
				return true;
		} else
			return true;
	}

	/// <summary>
	/// Returns true when the key closed the form, so the caller skips character filtering.
	/// </summary>
	private bool EscapeKeys(char chr) {
		if(chr == '\x1B') {
			ResetSettings();
			Visible = false;
			return true;
		} else if(chr == '\r') {
			Visible = false;
			return true;
		} else
			return false;
	}

	private void ResetSettings() {
		m_word = m_word_reset;
		m_dont_care_mask = m_dont_care_mask_reset;

		UpdateDisplay(DataFormat.Hexadecimal);
		UpdateDisplay(DataFormat.Decimal);
		UpdateDisplay(DataFormat.Binary);
	}

	/// <summary>
	/// While a text box has focus, the event triggers a reparse of that box and a redraw of the
	/// other text view.
	/// </summary>
	private void m_BitStateChanged(object sender, BitControl.BitStateChangedEventArgs e) {

		int bit_index;
		int bit;

		// Text Box Events
		if(m_txt_hex.Focused) {
			ParseHexInput();
			UpdateDisplay(DataFormat.Decimal);
			return;
		}

		if(m_txt_dec.Focused) {
			ParseDecInput();
			UpdateDisplay(DataFormat.Hexadecimal);
			return;
		}

		// Bit Control Events
		bit_index = m_bit_control_list.IndexOf((BitControl)sender);
		// For example, a sender at index 5 gives bit 0x20.
		bit = 1 << bit_index;

		switch(e.State) {
			case BitState.DONTCARE:
				// Marking a bit don't-care clears only its mask bit; the value bit in m_word is
				// kept.
				m_dont_care_mask &= (ushort)~bit;
				break;
			case BitState.HIGH:
				m_dont_care_mask |= (ushort)bit;
				m_word |= (ushort)bit;
				break;
			case BitState.LOW:
				m_dont_care_mask |= (ushort)bit;
				m_word &= (ushort)~bit;
				break;
		}

		// The binary view is not redrawn, since the bit control already shows its own new state.
		UpdateDisplay(DataFormat.Hexadecimal);
		UpdateDisplay(DataFormat.Decimal);
	}

	private void m_txt_hex_Leave(object sender, EventArgs e) {
		ParseHexInput();
		UpdateDisplay(DataFormat.Decimal);
		UpdateDisplay(DataFormat.Binary);
	}

	private void m_txt_dec_Leave(object sender, EventArgs e) {
		ParseDecInput();
		UpdateDisplay(DataFormat.Hexadecimal);
		UpdateDisplay(DataFormat.Binary);
	}

	/// <summary>
	/// Parses the focused text box so Value and DontCare are current once the form loses
	/// activation; no view is redrawn.
	/// </summary>
	private void WordInputForm_Deactivate(object sender, EventArgs e) {
		if(m_txt_hex.Focused) {
			ParseHexInput();
			return;
		}
		if(m_txt_dec.Focused) {
			ParseDecInput();
			return;
		}
	}

	private void m_btn_reset_Click(object sender, EventArgs e) {
		ResetSettings();
	}

	private void m_txt_hex_KeyPress(object sender, KeyPressEventArgs e) {

		char chr = e.KeyChar;

		if(EscapeKeys(chr))
			return;

		// A character is suppressed only if every check rejects it. Digits, A–F and backspace
		// pass, and 'X' passes only when DontCareEnabled is set.
		e.Handled = CheckModifyKeys(chr);
		e.Handled &= CheckDecInput(chr);
		e.Handled &= CheckHexInput(chr);
	}

	private void m_txt_dec_KeyPress(object sender, KeyPressEventArgs e) {

		char chr = e.KeyChar;

		if(EscapeKeys(chr))
			return;

		e.Handled = CheckModifyKeys(chr);
		// Once the text holds an 'X', only backspace passes; 'X' itself is always rejected in this
		// box.
		if(!m_txt_dec.Text.Contains("X"))
			e.Handled &= CheckDecInput(chr);
	}

	/// <summary>
	/// Bit controls and the reset button only react to Escape and Enter.
	/// </summary>
	private void m_KeyPress(object sender, KeyPressEventArgs e) {
		char chr = e.KeyChar;
		EscapeKeys(chr);
	}

	private void m_bit_cntrl_GotFocus(object sender, EventArgs e) {
		m_format = DataFormat.Binary;
	}

	private void m_txt_hex_GotFocus(object sender, EventArgs e) {
		m_format = DataFormat.Hexadecimal;
	}

	private void m_txt_dec_GotFocus(object sender, EventArgs e) {
		m_format = DataFormat.Decimal;
	}
}

#endregion

}

/*
 * Shows a 16-bit word in a text box as hexadecimal, decimal or binary, where chosen digits or bits
 * can be marked with 'X' as don't care. The value and a mask (a set bit means the bit counts, a
 * clear bit means don't care) are the shared state. Setting a property or switching radix redraws
 * the text from that state through ChangeData and raises ValueChanged. Typed text goes the other
 * way: KeyPress filters characters, TextChanged parses into the temporary fields and copies them
 * in, and leaving the box parses again and redraws. A drop-down form edits the same state and
 * writes it back when it loses focus.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using System.Globalization;

namespace brabevex.I2cStudio
{
    public partial class WordInputControl : UserControl
    {
        /// <summary>
        /// Sent with ValueChanged; m_dont_care_mask holds TransactionEntry.DONT_CARE_ALL whenever
        /// don't care is turned off, not the stored mask.
        /// </summary>
        public class EventArgsWordInput : EventArgs { public ushort m_word; public ushort m_dont_care_mask; }
        public event EventHandler<EventArgsWordInput> ValueChanged;

        /// <summary>
        /// The character shown and accepted for a don't-care digit or bit; the text box upper-cases
        /// input, so a typed 'x' arrives as this.
        /// </summary>
        private const char DONT_CARE = 'X';
        private const char PART_DONT_CARE = '-';
        private const string HEX_PREFIX = "0x";
        private const string BIN_PREFIX = "#";

        //private variables
        private DataFormat m_format;
        private ushort m_word;
        /// <summary>
        /// m_temp_word and m_temp_dont_care_mask take the result of ParseTempWordInput, so a failed
        /// parse of half-typed text leaves the stored value untouched.
        /// </summary>
        private ushort m_temp_word;
        private ushort m_dont_care_mask;
        private ushort m_temp_dont_care_mask;

        //private objects
        private WordInputForm m_word_input_form;

        //private bool-variables
        private bool m_dont_care;
        /// <summary>
        /// Set when the drop-down form closes on losing focus; the next help-button click only
        /// clears it instead of opening the form again.
        /// </summary>
        private bool m_was_active;
        /// <summary>
        /// True while ChangeData writes the text box, so TextChanged does not parse the text it
        /// just produced.
        /// </summary>
        private bool m_redrawing;
        private bool m_hex_allowed;
        private bool m_dec_allowed;
        private bool m_bin_allowed;

        public WordInputControl()
        {
            InitializeComponent();

            // An empty context menu replaces the text box's own, so right-click offers no paste
            // and pasted text goes through the Ctrl+V check in KeyPress.
            m_txt_word.ContextMenu = new ContextMenu();

            // Each of these property setters calls ChangeData, so the text box is redrawn three
            // times here; the allow flags are set directly afterwards, without SetFormat.
            this.DontCareEnabled = true;
            this.DontCare = TransactionEntry.DONT_CARE_ALL;
            this.Value = 0;
            this.m_was_active = false;
            this.m_hex_allowed = true;
            this.m_dec_allowed = true;
            this.m_bin_allowed = true;
        }

        #region Property-Methods

        public bool AllowHexadecimal
        {
            get { return m_hex_allowed; }
            // When binary and decimal are both off, hexadecimal stays allowed even if false is
            // assigned, so at least one radix is always allowed after this setter.
            set { m_hex_allowed = value; if (!m_bin_allowed && !m_dec_allowed) m_hex_allowed = true; if (!m_bin_allowed && !m_dec_allowed) m_hex_allowed = true; SetFormat(); }
        }

        public bool AllowDecimal
        {
            get { return m_dec_allowed; }
            // If this leaves neither decimal nor binary, hexadecimal is forced on through its
            // property before SetFormat picks a valid current format.
            set { m_dec_allowed = value; if (!m_bin_allowed && !m_dec_allowed) AllowHexadecimal = true; SetFormat(); }
        }

        public bool AllowBinary
        {
            get { return m_bin_allowed; }
            set { m_bin_allowed = value; if (!m_bin_allowed && !m_dec_allowed) AllowHexadecimal = true; SetFormat(); }
        }

        public bool DontCareEnabled
        {
            get { return m_dont_care; }
            // The stored mask is kept when don't care is switched off; only the display and the
            // getter ignore it.
            set { m_dont_care = value; ChangeData(); }
        }

        public ushort DontCare
        {
            // Turning don't care off hides the mask without clearing it, so switching back on
            // restores the old don't-care digits.
            get { if (!m_dont_care) return TransactionEntry.DONT_CARE_ALL; else return m_dont_care_mask; }
            set { m_dont_care_mask = value; ChangeData(); }
        }

        public ushort Value
        {
            get { return m_word; }
            set { m_word = value; ChangeData(); }
        }

        public DataFormat Format
        {
            get { return m_format; }
            // A format that is not allowed is ignored without error; an accepted one updates the
            // radix button and MaxLength before the text is redrawn in it.
            set { if (value == DataFormat.Hexadecimal && AllowHexadecimal || value == DataFormat.Decimal && AllowDecimal || value == DataFormat.Binary && AllowBinary) {  m_format = value; UpdateFormat(); ChangeData(); } }
        }

        #endregion
        #region Private-Methods

        /// <summary>
        /// Keeps the current format valid after an allow flag changes: if exactly one radix is
        /// allowed it is selected, otherwise a disallowed current format moves to another allowed
        /// one, e.g. hex and decimal allowed while showing binary gives hexadecimal.
        /// </summary>
        private void SetFormat()
        {
            //check for exclusiveness
            if(m_bin_allowed && !m_dec_allowed && !m_hex_allowed)
                {if(Format != DataFormat.Binary) Format = DataFormat.Binary; return;}
            if(!m_bin_allowed && m_dec_allowed && !m_hex_allowed)
                {if(Format != DataFormat.Decimal) Format = DataFormat.Decimal; return;}
            if(!m_bin_allowed && !m_dec_allowed && m_hex_allowed)
                {if(Format != DataFormat.Hexadecimal) Format = DataFormat.Hexadecimal; return;}

            //check for no-more-needed states
            if(!m_bin_allowed && Format == DataFormat.Binary)
                {if(m_hex_allowed) Format = DataFormat.Hexadecimal; else Format = DataFormat.Decimal; return;}
            if(!m_dec_allowed && Format == DataFormat.Decimal)
                {if(m_hex_allowed) Format = DataFormat.Hexadecimal; else Format = DataFormat.Binary; return;}
            if(!m_hex_allowed && Format == DataFormat.Hexadecimal)
                {if(m_dec_allowed) Format = DataFormat.Decimal; else Format = DataFormat.Binary; return;}
        }

        /// <summary>
        /// Redraws the text box from the stored word and mask, then raises ValueChanged even if
        /// nothing changed.
        /// </summary>
        private void ChangeData()
        {
            // Setting Text also raises TextChanged. The redraw flag makes that handler skip the
            // parse, so the stored value and mask are kept as they are.
            m_redrawing = true;
            if (!m_dont_care)
                m_txt_word.Text = CalcWordOutput(m_format, TransactionEntry.DONT_CARE_ALL, m_word);
            else
                m_txt_word.Text = CalcWordOutput(m_format, m_dont_care_mask, m_word);
            m_redrawing = false;
            this.OnWordInputChanged();
        }

        /// <summary>
        /// Builds the display text; a clear mask bit becomes 'X'. Decimal cannot mark single
        /// digits, so any mask that is neither TransactionEntry.DONT_CARE_ALL nor zero shows five
        /// '-'.
        /// </summary>
        private string CalcWordOutput(DataFormat format, ushort dont_care, ushort data)
        {
            ushort i;
            ushort bit_mask;
            StringBuilder str;

            //erstelle String
            str = new StringBuilder();
            switch (format)
            {
                case DataFormat.Decimal:
                    // A '-' in the text makes both parse methods reject it, so a partial mask
                    // shown in decimal is never read back.
                    if (dont_care == TransactionEntry.DONT_CARE_ALL)
                        str.Append(data);
                    else if (dont_care == 0x0000)
                        str.Append('X', 5);
                    else
                        str.Append('-', 5);
                    break;
                case DataFormat.Binary:
                    // Walks the mask from bit 15 down to bit 0, giving 16 characters with the most
                    // significant bit first.
                    bit_mask = 0x8000;
                    for (i = 16; i > 0; i--)
                    {
                        if ((dont_care & bit_mask) == 0)
                            str.Append(DONT_CARE);
                        else if ((data & bit_mask) != 0)
                            str.Append('1');
                        else
                            str.Append('0');
                        bit_mask >>= 1;
                    }
                    break;
                // Hexadecimal shows one character per nibble: a fully set mask nibble shows the
                // digit, an empty one shows 'X', a partly set one '-'. Example: data 0x12AB with
                // mask 0xF0F3 gives "1XA-".
                default:
                    switch(dont_care & 0xF000)
                    {
                        case 0xF000: str.Append(data.ToString("X4")[0]); break;
                        case 0x0000: str.Append(DONT_CARE); break;
                        default: str.Append('-'); break;
                    }
                    switch (dont_care & 0x0F00)
                    {
                        case 0x0F00: str.Append(data.ToString("X4")[1]); break;
                        case 0x0000: str.Append(DONT_CARE); break;
                        default: str.Append('-'); break;
                    }
                    switch (dont_care & 0x00F0)
                    {
                        case 0x00F0: str.Append(data.ToString("X4")[2]); break;
                        case 0x0000: str.Append(DONT_CARE); break;
                        default: str.Append('-'); break;
                    }
                    switch (dont_care & 0x000F)
                    {
                        case 0x000F: str.Append(data.ToString("X4")[3]); break;
                        case 0x0000: str.Append(DONT_CARE); break;
                        default: str.Append('-'); break;
                    }
                    break;
            }

            return str.ToString();
        }

        private void UpdateFormat()
        {
            switch (m_format)
            {
                // MaxLength matches the longest text per radix: four hex digits, five decimal
                // digits (65535), sixteen bits.
                case DataFormat.Hexadecimal: m_btn_radix.Text = "Hex"; m_txt_word.MaxLength = 4; break;
                case DataFormat.Decimal: m_btn_radix.Text = "Dec"; m_txt_word.MaxLength = 5; break;
                default: m_btn_radix.Text = "Bin"; m_txt_word.MaxLength = 16; break;
            }
        }

        /// <summary>
        /// Parses the text into the stored word and mask, then redraws; returns false without
        /// changes when the text holds '-'. Each 'X' counts as 0 for the value; empty or malformed
        /// text gives 0 and a hex or decimal value above 65535 gives 0xFFFF.
        /// </summary>
        private bool ParseWordInput(string data_str)
        {
            uint h;

            h = 0x01;
            if (data_str.Contains("-"))
            {
                return false;
            }

            string strcopy = data_str.Replace("" + DONT_CARE, "" + '0');
            //convert string to value
            switch (m_format)
            {
                case DataFormat.Hexadecimal:
                    try { m_word = UInt16.Parse(strcopy, NumberStyles.HexNumber); }
                    catch (OverflowException) { m_word = 0xFFFF; }
                    catch (FormatException) { m_word = 0; }
                    break;
                case DataFormat.Decimal:
                    try { m_word = UInt16.Parse(strcopy, NumberStyles.Integer); }
                    catch (OverflowException) { m_word = 0xFFFF; }
                    catch (FormatException) { m_word = 0; }
                    break;
                case DataFormat.Binary:
                    //a number of less than 16 numbers (bytes) needs to be left-side padded to fit conversion
                    strcopy = strcopy.PadLeft(m_txt_word.MaxLength, '0');

                    try { m_word = Convert.ToUInt16(strcopy, 2); }
                    catch (FormatException) { m_word = 0; }
                    break;
            }
            // Text without 'X' means every bit counts.
            if (data_str.IndexOf(DONT_CARE) == -1)
                m_dont_care_mask = TransactionEntry.DONT_CARE_ALL;
            else
            {
                char eval_dont_care;

                // Padding with '0' aligns short input to the right, so missing leading digits
                // count as cared-for; e.g. hex "X1" becomes "00X1" and gives mask 0xFF0F.
                data_str = data_str.PadLeft(m_txt_word.MaxLength, '0');
                switch (m_format)
                {
                    case DataFormat.Hexadecimal:
                        m_dont_care_mask = 0;
                        for (int i = 0; i < 4; i++)
                        {
                            m_dont_care_mask <<= 4;
                            eval_dont_care = data_str[i];
                            if (eval_dont_care != DONT_CARE)
                                m_dont_care_mask += 0x0F;
                        }
                        break;
                    // Decimal only accepts all-'X' text as don't care, giving mask 0. Mixed digits
                    // and 'X' redraw the text and return false, but m_word already holds the
                    // parsed digits with each 'X' as 0, e.g. "1X" leaves 10.
                    case DataFormat.Decimal:
                        data_str = data_str.Replace("" + DONT_CARE, "");
                        if(data_str.Length == 0)
                        {
                            m_dont_care_mask = 0;
                        }
                        else
                        {
                            this.ChangeData();
                            return false;
                        }
                        break;
                    case DataFormat.Binary:
                        m_dont_care_mask = 0;
                        // Index 15 is the least significant bit; h moves one bit left for each
                        // character read towards the front.
                        for (int i = 15; i >= 0; i--)
                        {
                            eval_dont_care = data_str[i];
                            if (eval_dont_care != DONT_CARE)
                                m_dont_care_mask |= (ushort)h;
                            h <<= 1;
                        }
                        break;
                }
            }
            this.ChangeData();
            return true;
        }

        /// <summary>
        /// Same parsing rules as ParseWordInput, but the results go to the temporary fields and the
        /// text is never redrawn, so it can run on every keystroke; mixed decimal input just
        /// returns false.
        /// </summary>
        private bool ParseTempWordInput(string data_str)
        {
            uint h;

            h = 0x01;
            if (data_str.Contains("-")) return false;

            string strcopy = data_str.Replace("" + DONT_CARE, "" + '0');
            //convert string to value
            switch (m_format)
            {
                case DataFormat.Hexadecimal:
                    try { m_temp_word = UInt16.Parse(strcopy, NumberStyles.HexNumber); }
                    catch (OverflowException) { m_temp_word = 0xFFFF; }
                    catch (FormatException) { m_temp_word = 0; }
                    break;
                case DataFormat.Decimal:
                    try { m_temp_word = UInt16.Parse(strcopy, NumberStyles.Integer); }
                    catch (OverflowException) { m_temp_word = 0xFFFF; }
                    catch (FormatException) { m_temp_word = 0; }
                    break;
                case DataFormat.Binary:
                    //a number of less than 16 numbers (bytes) needs to be left-side padded to fit conversion
                    strcopy = strcopy.PadLeft(m_txt_word.MaxLength, '0');

                    try { m_temp_word = Convert.ToUInt16(strcopy, 2); }
                    catch (FormatException) { m_temp_word = 0; }
                    break;
            }
            if (data_str.IndexOf(DONT_CARE) == -1)
                m_temp_dont_care_mask = TransactionEntry.DONT_CARE_ALL;
            else
            {
                char eval_dont_care;

                data_str = data_str.PadLeft(m_txt_word.MaxLength, '0');
                switch (m_format)
                {
                    case DataFormat.Hexadecimal:
                        m_temp_dont_care_mask = 0;
                        for (int i = 0; i < 4; i++)
                        {
                            m_temp_dont_care_mask <<= 4;
                            eval_dont_care = data_str[i];
                            if (eval_dont_care != DONT_CARE)
                                m_temp_dont_care_mask += 0x0F;
                        }
                        break;
                    case DataFormat.Decimal:
                        data_str = data_str.Replace("" + DONT_CARE, "");
                        if (data_str.Length == 0)
                        {
                            m_temp_dont_care_mask = 0;
                        }
                        else
                        {
                            return false;
                        }
                        break;
                    case DataFormat.Binary:
                        m_temp_dont_care_mask = 0;
                        for (int i = 15; i >= 0; i--)
                        {
                            eval_dont_care = data_str[i];
                            if (eval_dont_care != DONT_CARE)
                                m_temp_dont_care_mask |= (ushort)h;
                            h <<= 1;
                        }
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true to block a Ctrl+V paste: the clipboard text is blocked when any of its
        /// first MaxLength characters would be refused by the KeyPress checks for the current
        /// radix.
        /// </summary>
        private bool CheckClipboard()
        {
            if(Clipboard.ContainsText() == true)
            {
                string str = Clipboard.GetText();  
                for(int i=0; i<str.Length; i++)
                {
                    // When the text runs past MaxLength with every character before it accepted,
                    // the result is false and the paste goes ahead.
                    if(i >= m_txt_word.MaxLength) return false;
                    char c = str[i];
                    switch(m_format)
                    {
                        case DataFormat.Hexadecimal:
                            if(CheckDecInput(c) && CheckHexInput(c)) return true;
                            break;
                        case DataFormat.Decimal:
                            if(CheckDecInput(c)) return true;
                            break;
                        case DataFormat.Binary:
                            if(CheckBinInput(c)) return true;
                            break;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Backspace returns false so KeyPress lets it through; every other key starts as blocked
        /// and needs a radix check to let it pass.
        /// </summary>
        private bool CheckModifyKeys(char chr)
        {
            if (chr == (char)ConsoleKey.Backspace)   // backspace
                return false;

            return true;
        }

        /// <summary>
        /// The Check*Input methods return true for a character they reject, matching
        /// KeyPressEventArgs.Handled, where true drops the key.
        /// </summary>
        private bool CheckDecInput(char chr)
        {   return !Char.IsDigit(chr);   }

        private bool CheckBinInput(char chr)
        {
            switch(chr)
            {
                case '0': return false;
                case '1': return false;
                case 'X':
                case 'x':
                    // 'X' is a valid bit only while don't care is enabled.
                    if(m_dont_care) return false; else return true;
                default: return true;
            }
        }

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
                    if(m_dont_care) return false; else return true;
                default: return true;
            }
        }

        /// <summary>
        /// Raises ValueChanged with the stored word, substituting TransactionEntry.DONT_CARE_ALL
        /// for the mask when don't care is off.
        /// </summary>
        private void OnWordInputChanged()
        {
            if (ValueChanged != null)
            {
                EventArgsWordInput args = new EventArgsWordInput();
                args.m_word = m_word;
                if (!m_dont_care) args.m_dont_care_mask = TransactionEntry.DONT_CARE_ALL;
                else args.m_dont_care_mask = m_dont_care_mask;
                ValueChanged(this, args);
            }
        }

        private void CorrectSize()
        {
            // GetPreferredSize keeps the current width, so this only brings the height to the
            // radix button's height.
            if (this.Size != this.GetPreferredSize(new Size()))
                this.Size = this.GetPreferredSize(new Size());
        }

        #endregion

        #region Event-Handlers

        protected override void OnResize(EventArgs e)
        {
            // After the base handler, the control is widened to at least the width of four 'X'
            // characters plus 4 pixels and both buttons, and its height is always set to the radix
            // button's height.
            Size size = this.Size;
            base.OnResize(e);
            Size prev_size = new Size();
            //calculate minimal width
            prev_size.Width = TextRenderer.MeasureText("XXXX", this.Font).Width;
            prev_size.Width += 4;
            prev_size.Width += m_btn_radix.Width;
            prev_size.Width += m_btn_help.Width;
            prev_size.Height = m_btn_radix.Height;
            if (this.Size.Width < prev_size.Width) this.Size = prev_size;
            this.Size = new Size(this.Size.Width, m_btn_radix.Height);
        }

        /// <summary>
        /// Width is never proposed by this control; only the height is fixed to the radix button.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            Size prev_size = this.Size;
            prev_size.Height = m_btn_radix.Height;
            return prev_size;
        }

        /// <summary>
        /// Cycles Hex, Dec, Bin, Hex, skipping radixes that are not allowed, and stays put when no
        /// other is allowed. The word is unchanged and redrawn, e.g. 0x00FF becomes "255".
        /// </summary>
        private void m_btn_radix_Click(object sender, EventArgs e)
        {
            switch (m_format)
            {
                case DataFormat.Hexadecimal:
                    if (m_dec_allowed) m_format = DataFormat.Decimal;
                    else if (m_bin_allowed) m_format = DataFormat.Binary;
                    break;
                case DataFormat.Decimal:
                    if (m_bin_allowed) m_format = DataFormat.Binary;
                    else if (m_hex_allowed) m_format = DataFormat.Hexadecimal;
                    break;
                default:
                    if (m_hex_allowed) m_format = DataFormat.Hexadecimal;
                    else if (m_dec_allowed) m_format = DataFormat.Decimal;
                    break;
            }
            UpdateFormat(); ChangeData();
        }
        
        /// <summary>
        /// If the form was just closed by losing focus to this click, the click only clears the
        /// flag, so clicking the button while the form is open closes it rather than opening it
        /// again.
        /// </summary>
        private void m_btn_help_Click(object sender, EventArgs e)
        {
            if (m_was_active)
            {
                m_was_active = false;
                return;
            }
            // A new non-modal form is created on each opening, filled from the current state, and
            // placed at the help button.
            m_word_input_form = new WordInputForm();
            m_word_input_form.AutoSize = true;
            m_word_input_form.Value = m_word;
            m_word_input_form.DontCare = m_dont_care_mask;
            m_word_input_form.DontCareEnabled = m_dont_care;
            m_word_input_form.Format = m_format;
            m_word_input_form.Deactivate += new EventHandler(word_input_form_Deactivate);
            m_word_input_form.AlignToControl(m_btn_help);
            m_word_input_form.Show();
        }

        /// <summary>
        /// Copying back through the properties redraws the text and raises ValueChanged after each
        /// of the three assignments; DontCareEnabled is not copied back.
        /// </summary>
        private void word_input_form_Deactivate(object sender, EventArgs e)
        {
            this.Value = m_word_input_form.Value;
            this.DontCare = m_word_input_form.DontCare;
            this.Format = m_word_input_form.Format;
            m_word_input_form.Close();
            m_was_active = true;
        }

        /// <summary>
        /// Leaving the box parses and redraws the final text even when no ValueChanged handler is
        /// attached, which TextChanged requires.
        /// </summary>
        private void m_txt_word_Leave(object sender, EventArgs e)
        {
            // With don't care disabled the stored mask is kept, as in TextChanged.
            ushort kept_mask = m_dont_care_mask;
            ParseWordInput(m_txt_word.Text);
            // ParseWordInput writes the mask from the text; with don't care off the earlier mask
            // is put back so it can be shown again later.
            if (!m_dont_care) m_dont_care_mask = kept_mask;
        }

        private void m_txt_word_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 0x16 is the character KeyPress reports for Ctrl+V; the paste is allowed or blocked
            // as a whole by CheckClipboard.
            if (e.KeyChar == 0x16)
            {
                e.Handled = CheckClipboard();
                return;
            }
            // Handled starts true for every key but backspace and stays true only if each check
            // for the radix rejects it; in hex, a key passes if it is a digit or a hex letter, or
            // 'X' while don't care is on.
            e.Handled = CheckModifyKeys(e.KeyChar);
            switch (m_format)
            {
                case DataFormat.Hexadecimal:
                    e.Handled &= CheckDecInput(e.KeyChar);
                    e.Handled &= CheckHexInput(e.KeyChar);
                    break;
                case DataFormat.Decimal:
                    e.Handled &= CheckDecInput(e.KeyChar);
                    break;
                case DataFormat.Binary:
                    e.Handled &= CheckBinInput(e.KeyChar);
                    break;
            }
        }

        private void m_txt_word_TextChanged(object sender, EventArgs e)
        {
            // With no subscriber nothing is parsed here, and the value is taken only when the box
            // is left. The event is raised directly instead of through ChangeData, so the text
            // being typed is not rewritten.
            if (ValueChanged != null && m_redrawing == false && ParseTempWordInput(m_txt_word.Text) == true)
            {
                m_word = m_temp_word;
                // With don't care off the parsed mask is dropped, keeping the stored one.
                if (m_dont_care) m_dont_care_mask = m_temp_dont_care_mask;
                EventArgsWordInput args = new EventArgsWordInput();
                args.m_word = m_word;
                if (!m_dont_care) args.m_dont_care_mask = TransactionEntry.DONT_CARE_ALL;
                else args.m_dont_care_mask = m_dont_care_mask;
                ValueChanged(this, args);
            }
        }

        private void WordInputControl_Enter(object sender, EventArgs e)
        {
            // Focus entering the control or the mouse entering the help button clears the close
            // flag, so the next click opens the form again.
            if (m_was_active) m_was_active = false;
        }

        #endregion
    }
}

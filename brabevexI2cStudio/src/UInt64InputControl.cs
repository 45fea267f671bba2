/*
 * A Windows Forms input box for one 64-bit unsigned value, shown and typed in hexadecimal, decimal
 * or binary, where digits may be marked 'X' to leave them out of comparison. The value and a mask
 * (1 bits evaluated, 0 bits ignored) are kept in fields; every property setter stores its part and
 * calls ChangeData, which re-renders the text while m_redrawing is set and raises ValueChanged.
 * Typed text goes the other way: KeyPress filters characters, TextChanged parses into temporary
 * fields and commits them when someone listens, and Leave parses and commits directly. The radix
 * button cycles through the allowed formats, and the drop-down button opens a UInt64InputForm that
 * is filled from the fields and read back when it deactivates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;


namespace brabevex.I2cStudio
{
    public class UInt64InputControl : UserControl
    {

        /// <summary>
        /// Marks a digit whose bits are all ignored, both in rendered text and in parsed input.
        /// </summary>
        private const char DONT_CARE = 'X';
        /// <summary>
        /// Shown when only some bits of a digit are ignored; text containing it is refused by both
        /// parsers, so such a mask is kept until the text is retyped.
        /// </summary>
        private const char PART_DONT_CARE = '-';

        private const string HEX_PREFIX = "0x";
        private const string BIN_PREFIX = "#";

        private DataFormat m_format = DataFormat.Hexadecimal;
        private UInt64 m_value;
        /// <summary>
        /// Parse target of ParseTempValueInput, copied into m_value only after a successful parse.
        /// </summary>
        private UInt64 m_temp_value;

        /// <summary>
        /// Bit set means the bit is evaluated; only used while m_dont_care is true, otherwise
        /// readers see all ones.
        /// </summary>
        private UInt64 m_dont_care_mask;
        private UInt64 m_temp_dont_care_mask;

        private bool m_dont_care;
        /// <summary>
        /// Set when the popup closes on deactivation, so the drop-down click that caused it does
        /// not open a new popup.
        /// </summary>
        private bool m_was_active;
        /// <summary>
        /// True only while ChangeData writes the text box, so m_txt_word_TextChanged can ignore
        /// that write.
        /// </summary>
        private bool m_redrawing;
        private bool m_hex_allowed;
        private bool m_dec_allowed;
        private bool m_bin_allowed;

        private UInt64InputForm m_uint64_input_form;

        private IContainer components = null;
        private TextBox m_txt_word;
        private Button m_btn_help;
        private TableLayoutPanel m_tlp_input_control;
        private Button m_btn_radix;

        /// <summary>
        /// Payload of ValueChanged; m_dont_care_mask is all ones whenever don't-care input is
        /// disabled.
        /// </summary>
        public class EventArgsValueInput : System.EventArgs
        {
            public UInt64 m_value;
            public UInt64 m_dont_care_mask;
        }

        public event EventHandler<EventArgsValueInput> ValueChanged;       

        /// <summary>
        /// Each setter below calls ChangeData and so rewrites the text and raises ValueChanged,
        /// though no handler can be attached yet.
        /// </summary>
        public UInt64InputControl()
        {
            InitializeComponent();
            
            // Disable context menu; else CTRL-V (and other standard control sequences)
            // are dismissed
            m_txt_word.ContextMenu = new ContextMenu();

            // The flag comes before the mask so the mask is rendered with don't-care active; an
            // all-ones mask means nothing is ignored.
            DontCareEnabled = true;
            DontCare = 0xFFFFFFFFFFFFFFFF;

            // Replaces the designer's placeholder text with sixteen '0' hex digits, since the mask
            // is all ones.
            Value = 0x0;

            m_was_active = false;

            // Written directly rather than through the Allow properties, so SetFormat does not run
            // during construction.
            m_hex_allowed = true;
            m_dec_allowed = true;
            m_bin_allowed = true;
        }

        /// <summary>
        /// At least one format stays allowed: disabling hex while decimal and binary are both off
        /// switches hex back on.
        /// </summary>
        public Boolean AllowHexadecimal
        {
            get
            {
                return m_hex_allowed;
            }
            set
            {
                m_hex_allowed = value;
            
                if (!m_bin_allowed && !m_dec_allowed)
                {
                    m_hex_allowed = true;
                }

                if (!m_bin_allowed && !m_dec_allowed)
                {
                    m_hex_allowed = true;
                }

                // force update of format
                SetFormat();
            }
        }

        /// <summary>
        /// Disabling decimal while binary is also off turns hex on through its property, which runs
        /// SetFormat once itself before the call below.
        /// </summary>
        public Boolean AllowDecimal
        {
            get
            {
                return m_dec_allowed;
            }
            set
            {
                m_dec_allowed = value;

                if (!m_bin_allowed && !m_dec_allowed)
                {
                    AllowHexadecimal = true;
                }

                // force update of format
                SetFormat();
            }
        }

        /// <summary>
        /// Mirrors AllowDecimal: with binary and decimal both off, hex is switched on.
        /// </summary>
        public Boolean AllowBinary
        {
            get
            {
                return m_bin_allowed;
            }
            set
            {
                m_bin_allowed = value;

                if (!m_bin_allowed && !m_dec_allowed)
                {
                    AllowHexadecimal = true;
                }

                // force update of format
                SetFormat();
            }
        }
      

        /// <summary>
        /// Re-renders at once, so ignored digits appear or vanish without changing the stored mask.
        /// </summary>
        public Boolean DontCareEnabled
        {
            get
            {
                return m_dont_care;
            }
            set
            {
                m_dont_care = value;
                ChangeData();
            }
        }

        public UInt64 DontCare
        {
            get
            {
                if (m_dont_care)
                {
                    // dont care mask is interpreted only as:
                    // 1 --> Evaluate
                    // 0 --> Do not evaluate
                    return m_dont_care_mask;
                }
                else
                {
                    // With don't-care disabled the stored mask is hidden and every bit counts.
                    return 0xFFFFFFFFFFFFFFFF;
                }
            }
            set
            {
                m_dont_care_mask = value;
                ChangeData();
            }
        }

        /// <summary>
        /// Setting the value always redraws the text and raises ValueChanged, even if the value is
        /// unchanged.
        /// </summary>
        public ulong Value
        {
            get
            {
                return m_value;
            }
            set
            {
                m_value = value;
                ChangeData();
            }
        }

        public DataFormat Format
        {
            get
            {
                return m_format;
            }
            set
            {

                // A format that is not allowed is ignored silently and the current format stays.
                if (value == DataFormat.Hexadecimal && AllowHexadecimal ||
                    value == DataFormat.Decimal && AllowDecimal ||
                    value == DataFormat.Binary && AllowBinary)
                {

                    m_format = value;
                    UpdateFormat();
                    ChangeData();

                    
                }
            }
        }

        /// <summary>
        /// Moves the current format off a format that is no longer allowed. If exactly one format
        /// is allowed, it is selected.
        /// </summary>
        private void SetFormat()
        {
            if (m_bin_allowed && !m_dec_allowed && !m_hex_allowed)
            {
                // only binary present
                if (Format != DataFormat.Binary)
                {
                    Format = DataFormat.Binary;
                }
            }
            else if (!m_bin_allowed && m_dec_allowed && !m_hex_allowed)
            {
                // only decimal present
                if (Format != DataFormat.Decimal)
                {
                    Format = DataFormat.Decimal;
                }
            }
            else if (!m_bin_allowed && !m_dec_allowed && m_hex_allowed)
            {
                // only hexadecimal present
                if (Format != DataFormat.Hexadecimal)
                {
                    Format = DataFormat.Hexadecimal;
                }
            }
            else
            {
                // Here at least two formats are allowed. Each check moves a disallowed current
                // format to the next allowed one, hex being preferred; e.g. binary off while
                // showing binary with hex allowed gives hex.
                if (!m_bin_allowed && Format == DataFormat.Binary)
                {
                    if (m_hex_allowed)
                    {
                        Format = DataFormat.Hexadecimal;
                    }
                    else
                    {
                        Format = DataFormat.Decimal;
                    }
                    
                }

                if (!m_dec_allowed && Format == DataFormat.Decimal)
                {
                    if (m_hex_allowed)
                    {
                        Format = DataFormat.Hexadecimal;
                    }
                    else
                    {
                        Format = DataFormat.Binary;
                    }

                }

                if (!m_hex_allowed && (Format == DataFormat.Hexadecimal))
                {
                    if (m_dec_allowed)
                    {
                        Format = DataFormat.Decimal;
                    }
                    else
                    {
                        Format = DataFormat.Binary;
                    }
                
                }
            }
        }

        /// <summary>
        /// Shows the value under the effective mask and then notifies listeners; the flag keeps
        /// TextChanged from parsing text this method writes.
        /// </summary>
        private void ChangeData()
        {
            m_redrawing = true;
            if (m_dont_care)
            {
                m_txt_word.Text = CalcValueOutput(m_format, m_dont_care_mask, m_value);
            }
            else
            {
                m_txt_word.Text = CalcValueOutput(m_format, 0xFFFFFFFFFFFFFFFF, m_value);
            }
            m_redrawing = false;

            OnValueChanged();
        }

        /// <summary>
        /// Renders data with the mask: a digit whose bits are all evaluated shows its value, one
        /// with none evaluated shows 'X', and a mixed one shows '-'. E.g. hex with mask
        /// 0xFFFFFFFFFFFFFF0C and value 0x12 gives "00000000000000X-".
        /// </summary>
        private string CalcValueOutput(DataFormat format, UInt64 dont_care, UInt64 data)
        {
            UInt64 wert, mask, cares;
            StringBuilder erg = new StringBuilder();

            if (format == DataFormat.Decimal)
            {
                // Decimal digits do not map to bit groups, so only an all-ones or all-zero mask
                // can be shown; every other mask fills all 20 places with '-'.
                if (dont_care == 0xFFFFFFFFFFFFFFFF)
                {
                    erg.Append(data);
                }
                else if (dont_care == 0x0000000000000000)
                {
                    erg.Append(new string(DONT_CARE, 20));
                }
                else
                {
                    erg.Append(new string(PART_DONT_CARE, 20));
                }
            }
            else if (format == DataFormat.Binary)
            {
                // Walks from bit 63 down to bit 0, one character per bit, so the text always has
                // 64 characters.
                mask = 0x8000000000000000;
                for (int i = 0; i < 64; i++)
                {
                    if ((dont_care & mask) == 0x0)
                    {
                        erg.Append(DONT_CARE);
                    }
                    else if ((data & mask) != 0x0)
                    {
                        erg.Append('1');
                    }
                    else
                    {
                        erg.Append('0');
                    }
                    mask = mask >> 1;
                }
            }
            else
            {
                // Sixteen nibbles from the most significant, always padded with leading zeros;
                // "{0:X}" yields a single upper-case digit because each nibble is at most 15.
                for (int i = 15; i >= 0; i--)
                {
                    wert = (data >> (i * 4)) & 0xF;
                    cares = (dont_care >> (i * 4)) & 0xF;

                    if (cares == 0xF)
                    {
                        erg.AppendFormat("{0:X}", wert);
                    }
                    else if (cares == 0x0)
                    {
                        erg.Append(DONT_CARE);
                    }
                    else
                    {
                        erg.Append(PART_DONT_CARE);
                    }
                }
            }


            return erg.ToString();

        }

        /// <summary>
        /// Sets the radix label and the input length: 16 hex digits and 64 bits span the full
        /// width, and 20 digits hold the largest decimal value 18446744073709551615.
        /// </summary>
        private void UpdateFormat()
        {
            switch (m_format)
            {
                case DataFormat.Hexadecimal:
                        m_btn_radix.Text = "Hex"; 
                        m_txt_word.MaxLength = 16;
                break;
                case DataFormat.Decimal:
                        m_btn_radix.Text = "Dec";
                        m_txt_word.MaxLength = 20;
                break;
                // Assume DataFormat.BINARY
                default:
                        m_btn_radix.Text = "Bin";
                        m_txt_word.MaxLength = 64;
                break;
            }
        }

        

        /// <summary>
        /// Parses text in the current format into m_value and m_dont_care_mask and redraws. It
        /// returns false without any change on '-', or after only a redraw for a decimal string
        /// that mixes digits and 'X'.
        /// </summary>
        private bool ParseValueInput(string data_str)
        {
            UInt64 mask = 0x1;

            if (data_str.Contains("-")) 
            {
                return false;
            }


            // Ignored digits count as zero in the value, so "1X" in hex gives 0x10.
            String parse_str = data_str.Replace(DONT_CARE, '0');
            switch (m_format)
            {
                case DataFormat.Hexadecimal:

                    try
                    {
                        m_value = UInt64.Parse(parse_str, System.Globalization.NumberStyles.HexNumber);
                    }
                    catch (System.OverflowException)
                    {
                        // A hex or decimal number too large for 64 bits saturates to all ones,
                        // while unparsable text such as an empty box gives zero.
                        m_value = 0xFFFFFFFFFFFFFFFF;
                    }
                    catch (System.FormatException)
                    {
                        m_value = 0x0;
                    }

                    break;
                case DataFormat.Decimal:

                    try
                    {
                        m_value = UInt64.Parse(parse_str, System.Globalization.NumberStyles.Integer);
                    }
                    catch (System.OverflowException)
                    {
                        m_value = 0xFFFFFFFFFFFFFFFF;
                    }
                    catch (System.FormatException)
                    {
                        m_value = 0x0;
                    }
                    break;

                case DataFormat.Binary:
                    // Padding to 64 places keeps the bit positions right for shorter input.
                    parse_str = parse_str.PadLeft(m_txt_word.MaxLength, '0');
                    try
                    {
                        m_value = Convert.ToUInt64(parse_str, 2);
                    }
                    catch (System.FormatException)
                    {
                        m_value = 0x0;
                    }
                    break;
            }


            // Text without 'X' clears every don't-care bit, even if the previous mask had some.
            if (data_str.IndexOf(DONT_CARE) == -1)
            {
                m_dont_care_mask = 0xFFFFFFFFFFFFFFFF;
            }
            else
            {
                // Left-padding with '0' lines each character up with its digit position, so the
                // padded digits count as evaluated.
                data_str = data_str.PadLeft(m_txt_word.MaxLength, '0');

                switch (m_format)
                {
                    case DataFormat.Hexadecimal:
                        m_dont_care_mask = 0x0;
                        // Shifts in one nibble per character from the left; e.g. "1X" padded to
                        // sixteen places gives 0xFFFFFFFFFFFFFFF0.
                        for (int i = 0; i < 16; ++i)
                        {
                            m_dont_care_mask = m_dont_care_mask << 4;

                            if (data_str[i] != DONT_CARE)
                            {
                                m_dont_care_mask += 0xF;
                            }
                        }
                        break;

                    case DataFormat.Decimal:
                        // Because of the padding above, only text with all 20 places as 'X' leaves
                        // nothing here; "XXX" keeps seventeen '0' characters and is refused.
                        data_str = data_str.Replace(DONT_CARE.ToString(), "");
                        if (data_str.Length == 0)
                        {
                            m_dont_care_mask = 0x0;
                        }
                        else
                        {
                            // The redraw replaces the refused text with the stored value and mask.
                            ChangeData();
                            return false;
                        }
                        break;

                    // Assume DataFormat.Binary
                    default:
                        m_dont_care_mask = 0x0;
                        // Reads characters from the right end, so index 63 sets bit 0 and index 0
                        // sets bit 63.
                        for (int i = 63; i >= 0; --i)
                        {
                            if (data_str[i] != DONT_CARE)
                            {
                                m_dont_care_mask |= mask;
                            }

                            mask = mask << 1;
                        }
                        break;
                }


            }

            ChangeData();
            return true;
        }

        /// <summary>
        /// Same parsing as ParseValueInput, but writes only the temporary fields and never touches
        /// the text box; a decimal string that mixes digits and 'X' returns false with nothing
        /// redrawn.
        /// </summary>
        private bool ParseTempValueInput(string data_str)
        {
            UInt64 mask = 0x1;

            if (data_str.Contains("-"))
            {
                return false;
            }


            String parse_str = data_str.Replace(DONT_CARE, '0');
            switch (m_format)
            {
                case DataFormat.Hexadecimal:

                    try
                    {
                        m_temp_value = UInt64.Parse(parse_str, System.Globalization.NumberStyles.HexNumber);
                    }
                    catch (System.OverflowException)
                    {
                        m_temp_value = 0xFFFFFFFFFFFFFFFF;
                    }
                    catch (System.FormatException)
                    {
                        m_temp_value = 0x0;
                    }

                    break;
                case DataFormat.Decimal:

                    try
                    {
                        m_temp_value = UInt64.Parse(parse_str, System.Globalization.NumberStyles.Integer);
                    }
                    catch (System.OverflowException)
                    {
                        m_temp_value = 0xFFFFFFFFFFFFFFFF;
                    }
                    catch (System.FormatException)
                    {
                        m_temp_value = 0x0;
                    }
                    break;

                case DataFormat.Binary:
                    parse_str = parse_str.PadLeft(m_txt_word.MaxLength, '0');
                    try
                    {
                        m_temp_value = Convert.ToUInt64(parse_str, 2);
                    }
                    catch (System.FormatException)
                    {
                        m_temp_value = 0x0;
                    }
                    break;
            }


            if (data_str.IndexOf(DONT_CARE) == -1)
            {
                m_temp_dont_care_mask = 0xFFFFFFFFFFFFFFFF;
            }
            else
            {
                data_str = data_str.PadLeft(m_txt_word.MaxLength, '0');

                switch (m_format)
                {
                    case DataFormat.Hexadecimal:
                        m_temp_dont_care_mask = 0x0;
                        for (int i = 0; i < 16; ++i)
                        {
                            m_temp_dont_care_mask = m_temp_dont_care_mask << 4;

                            if (data_str[i] != DONT_CARE)
                            {
                                m_temp_dont_care_mask += 0xF;
                            }
                        }
                        break;

                    case DataFormat.Decimal:
                        data_str = data_str.Replace(DONT_CARE.ToString(), "");
                        if (data_str.Length == 0)
                        {
                            m_temp_dont_care_mask = 0x0;
                        }
                        else
                        {
                            return false;
                        }
                        break;

                    // Assume DataFormat.Binary
                    default:
                        m_temp_dont_care_mask = 0x0;
                        for (int i = 63; i >= 0; --i)
                        {
                            if (data_str[i] != DONT_CARE)
                            {
                                m_temp_dont_care_mask |= mask;
                            }

                            mask = mask << 1;
                        }
                        break;
                }


            }

            return true;
        }

        

        /// <summary>
        /// Returns true when a character in the first MaxLength places of the clipboard text fails
        /// the current format's check. It returns false when there is no text, when every character
        /// passes, or when all characters up to MaxLength pass and the text is longer.
        /// </summary>
        private bool CheckClipboard()
        {
            if (Clipboard.ContainsText())
            {
                String cb_data = Clipboard.GetText();

                for (int i = 0; i < cb_data.Length; i++)
                {
                    if (i >= m_txt_word.MaxLength)
                    {
                        return false;
                    }

                    char data_char = cb_data[i];

                    switch (m_format)
                    {
                        case DataFormat.Hexadecimal:
                            // A character is rejected in hex only when it is neither a decimal
                            // digit nor accepted by the hex check.
                            if (CheckDecInput(data_char) && CheckHexInput(data_char))
                            {
                                return true;
                            }
                            break;
                        case DataFormat.Decimal:
                            if (CheckDecInput(data_char))
                            {
                                return true;
                            }
                            break;
                        case DataFormat.Binary:
                            if (CheckBinInput(data_char))
                            {
                                return true;
                            }
                            break;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true to reject, like the other checks; only Backspace gets false, so it survives
        /// the &amp;= chain in the KeyPress handler.
        /// </summary>
        private bool CheckModifyKeys(char chr)
        {
            switch (chr)
            {
                case (char)Keys.Back:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// True means reject: any character that is not a digit.
        /// </summary>
        private bool CheckDecInput(char chr)
        {
            return !char.IsDigit(chr);
        }

        /// <summary>
        /// Accepts '0' and '1', plus 'X' or 'x' only while don't-care input is enabled.
        /// </summary>
        private bool CheckBinInput(char chr)
        {
            switch (chr)
            {
                case '0':
                    return false;
                case '1':
                    return false;
                case 'X':
                case 'x':

                    if (m_dont_care)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                default:
                    return true;
            }
        }

        /// <summary>
        /// Accepts the letters A to F in either case, plus 'X' or 'x' only while don't-care input
        /// is enabled; digits are left to CheckDecInput.
        /// </summary>
        private bool CheckHexInput(char chr)
        {
            switch (chr)
            {
                case 'A':
                    return false;
                case 'B':
                    return false;
                case 'C':
                    return false;
                case 'D':
                    return false;
                case 'E':
                    return false;
                case 'F':
                    return false;
                case 'a':
                    return false;
                case 'b':
                    return false;
                case 'c':
                    return false;
                case 'd':
                    return false;
                case 'e':
                    return false;
                case 'f':
                    return false;
                case 'X':
                case 'x':

                    if (m_dont_care)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                default:
                    return true;
            }
        }


        /// <summary>
        /// Reports the same effective mask as the DontCare getter.
        /// </summary>
        private void OnValueChanged()
        {
            if (ValueChanged != null)
            {
                EventArgsValueInput arg = new EventArgsValueInput();

                arg.m_value = m_value;
                if (m_dont_care)
                {
                    arg.m_dont_care_mask = m_dont_care_mask;
                }
                else
                {
                    arg.m_dont_care_mask = 0xFFFFFFFFFFFFFFFF;
                }
                ValueChanged(this, arg);
            }           
        }

        /// <summary>
        /// Applies the preferred size, which keeps the width and takes the radix button's height.
        /// </summary>
        private void CorrectSize()
        {
            if (Size != GetPreferredSize(new Size()))
            {
                Size = GetPreferredSize(new Size());
            }
        }

        
        /// <summary>
        /// The width never drops below 16 'X' characters in the current font plus 4 pixels and both
        /// buttons. The height is always the radix button's height.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Correct size
            Size min_size = new Size();
            min_size.Width = TextRenderer.MeasureText("XXXXXXXXXXXXXXXX", Font).Width;
            min_size.Width += 4;
            min_size.Width += m_btn_radix.Width;
            min_size.Width += m_btn_help.Width;
            min_size.Height = m_btn_radix.Height;
            if (Size.Width < min_size.Width)
            {
                Size = min_size;
            }
            Size = new Size(Size.Width, m_btn_radix.Height);

            // Avoid recursive OnResize() calls; don't call CorrectSize()!
        }

        // Fix height of UInt64InputControl such that it aligns with
        // neighbooring controls
        public override Size GetPreferredSize(Size proposedSize)
        {
            // proposedSize is ignored: the current width is kept and only the height is fixed.
            Size prop_size = Size;
            prop_size.Height = m_btn_radix.Height;
            return prop_size;
        }

        
        /// <summary>
        /// Cycles Hex to Dec to Bin and back, skipping formats that are not allowed; if no other
        /// format is allowed the format stays.
        /// </summary>
        private void m_btn_radix_Click(object sender, EventArgs e)
        {
            switch (m_format)
            {
                case DataFormat.Hexadecimal:
                    if (m_dec_allowed)
                    {
                        m_format = DataFormat.Decimal;
                    }
                    else
                    {
                        if (m_bin_allowed)
                        {
                            m_format = DataFormat.Binary;
                        }
                    }
                    break;

                case DataFormat.Decimal:
                    if (m_bin_allowed)
                    {
                        m_format = DataFormat.Binary;
                    }
                    else
                    {
                        if (m_hex_allowed)
                        {
                            m_format = DataFormat.Hexadecimal;
                        }
                    }
                    break;

                // Assume DataFormat.Binary
                default:
                    if (m_hex_allowed)
                    {
                        m_format = DataFormat.Hexadecimal;
                    }
                    else
                    {
                        if (m_dec_allowed)
                        {
                            m_format = DataFormat.Decimal;
                        }
                    }
                    break;
            }

            UpdateFormat();
            ChangeData();
        }

        /// <summary>
        /// m_was_active is set by the popup's Deactivate; the next click only clears it, so a click
        /// that closes the popup does not reopen it at once.
        /// </summary>
        private void m_btn_help_Click(object sender, EventArgs e)
        {
            if (m_was_active)
            {
                m_was_active = false;
                return;
            }

            m_uint64_input_form = new UInt64InputForm();

            m_uint64_input_form.AutoSize = true;

            m_uint64_input_form.Value = m_value;

            // The raw mask and the flag are handed over separately, so the popup keeps the mask
            // even while don't-care input is off.
            m_uint64_input_form.DontCare = m_dont_care_mask;
            m_uint64_input_form.DontCareEnabled = m_dont_care;

            m_uint64_input_form.Format = m_format;

            m_uint64_input_form.Deactivate += new EventHandler(word_input_form_Deactivate);

            // Places the popup next to the drop-down button; it is shown modeless and closes
            // itself when it loses activation.
            m_uint64_input_form.AlignToControl(m_btn_help);
            
            
            m_uint64_input_form.Show();
            
        }

        /// <summary>
        /// Each setter redraws and raises ValueChanged, so one popup close fires three events. A
        /// format the control does not allow is dropped by the Format setter.
        /// </summary>
        private void word_input_form_Deactivate(object sender, EventArgs e)
        {
            Value = m_uint64_input_form.Value;
            DontCare = m_uint64_input_form.DontCare;
            Format = m_uint64_input_form.Format;

            m_uint64_input_form.Close();
            m_was_active = true;
        }

        /// <summary>
        /// Commits the typed text when focus leaves the text box, whether or not ValueChanged has
        /// subscribers.
        /// </summary>
        private void m_txt_word_Leave(object sender, EventArgs e)
        {
            // The result is ignored. Rejected text is either redrawn or left as typed. With
            // don't-care off the stored mask is kept, as in TextChanged.
            UInt64 kept_mask = m_dont_care_mask;
            ParseValueInput(m_txt_word.Text);
            if (!m_dont_care)
            {
                m_dont_care_mask = kept_mask;
            }
        }

        /// <summary>
        /// The handler sets e.Handled to true for a character that must not be entered. Ctrl+V
        /// arrives as character 22, that is 'V' 86 minus 'A' 65 plus 1, and the clipboard is
        /// checked instead of the key.
        /// </summary>
        private void m_txt_word_KeyPress(object sender, KeyPressEventArgs e)
        {
            // CTRL-V
            if (e.KeyChar == (char)Keys.V - (char)Keys.A + (char)1)
            {
                e.Handled = CheckClipboard();
                return;
            }
            else
            {
                // Starts as true for every key except Backspace; each &= below keeps the key
                // blocked only if the format check also rejects it.
                e.Handled = CheckModifyKeys(e.KeyChar);
            }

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

        /// <summary>
        /// Commits live while typing and raises ValueChanged directly rather than through
        /// ChangeData, which would rewrite the text being edited.
        /// </summary>
        private void m_txt_word_TextChanged(object sender, EventArgs e)
        {

            // ParseTempValueInput must not write the text, since that would raise TextChanged
            // again from inside this handler. When nobody subscribes, typed text is only taken
            // over on Leave. ChangeData's own redraw is skipped here, so value and mask stay as
            // they are.
            if (ValueChanged != null && m_redrawing == false && ParseTempValueInput(m_txt_word.Text))
            {

                m_value = m_temp_value;
                if (m_dont_care)
                {
                    m_dont_care_mask = m_temp_dont_care_mask;
                }

                EventArgsValueInput arg = new EventArgsValueInput();

                arg.m_value = m_value;
                if (m_dont_care)
                {
                    arg.m_dont_care_mask = m_dont_care_mask;
                }
                else
                {
                    arg.m_dont_care_mask = 0xFFFFFFFFFFFFFFFF;
                }
                ValueChanged(this, arg);
            }
        }

        /// <summary>
        /// Wired to the control's Enter and to the drop-down button's MouseEnter, so a stale popup
        /// guard is cleared before the next click.
        /// </summary>
        private void UInt64InputControl_Enter(object sender, EventArgs e)
        {
            if (m_was_active)
            {
                m_was_active = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Three-column layout: the text box takes the remaining width, followed by the radix
        /// button and the drop-down button. The text box upper-cases typed input, so 'x' and 'a' to
        /// 'f' reach the parsers as 'X' and 'A' to 'F'.
        /// </summary>
        private void InitializeComponent()
        {
            m_txt_word = new TextBox();
            m_btn_help = new Button();
            m_tlp_input_control = new TableLayoutPanel();
            m_btn_radix = new Button();
            m_tlp_input_control.SuspendLayout();
            SuspendLayout();

            // m_txt_word
            m_txt_word.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            m_txt_word.CharacterCasing = CharacterCasing.Upper;
            m_txt_word.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            m_txt_word.Location = new Point(0, 2);
            m_txt_word.Margin = new Padding(0);
            m_txt_word.MaxLength = 16;
            m_txt_word.Name = "m_txt_word";
            m_txt_word.Size = new Size(461, 20);
            m_txt_word.TabIndex = 0;
            m_txt_word.Text = "FFFF" + "FFFF" + "FFFF" + "FFFF";
            m_txt_word.TextChanged += new EventHandler(m_txt_word_TextChanged);
            m_txt_word.KeyPress += new KeyPressEventHandler(m_txt_word_KeyPress);
            m_txt_word.Leave += new EventHandler(m_txt_word_Leave);

            // m_btn_help
            m_btn_help.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            m_btn_help.FlatAppearance.BorderSize = 0;
            m_btn_help.FlatAppearance.MouseDownBackColor = SystemColors.Control;
            m_btn_help.FlatAppearance.MouseOverBackColor = SystemColors.Control;
            m_btn_help.FlatStyle = FlatStyle.Flat;
            m_btn_help.Image = Properties.Resources.common_control__drop_down;
            m_btn_help.Location = new Point(497, 1);
            m_btn_help.Margin = new Padding(0);
            m_btn_help.Name = "m_btn_help";
            m_btn_help.Size = new Size(23, 23);
            m_btn_help.TabIndex = 2;
            m_btn_help.UseVisualStyleBackColor = true;
            m_btn_help.Click += new EventHandler(m_btn_help_Click);
            m_btn_help.MouseEnter += new EventHandler(UInt64InputControl_Enter);

            // m_tlp_input_control
            m_tlp_input_control.AutoSize = true;
            m_tlp_input_control.ColumnCount = 3;
            m_tlp_input_control.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            m_tlp_input_control.ColumnStyles.Add(new ColumnStyle());
            m_tlp_input_control.ColumnStyles.Add(new ColumnStyle());
            m_tlp_input_control.Controls.Add(m_txt_word, 0, 0);
            m_tlp_input_control.Controls.Add(m_btn_help, 2, 0);
            m_tlp_input_control.Controls.Add(m_btn_radix, 1, 0);
            m_tlp_input_control.Dock = DockStyle.Fill;
            m_tlp_input_control.Location = new Point(0, 0);
            m_tlp_input_control.Margin = new Padding(0);
            m_tlp_input_control.Name = "m_tlp_input_control";
            m_tlp_input_control.RowCount = 1;
            m_tlp_input_control.RowStyles.Add(new RowStyle());
            m_tlp_input_control.Size = new Size(520, 25);
            m_tlp_input_control.TabIndex = 2;

            // m_btn_radix
            m_btn_radix.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            m_btn_radix.AutoSize = true;
            m_btn_radix.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            m_btn_radix.Location = new Point(461, 1);
            m_btn_radix.Margin = new Padding(0);
            m_btn_radix.Name = "m_btn_radix";
            m_btn_radix.Size = new Size(36, 23);
            m_btn_radix.TabIndex = 1;
            m_btn_radix.Text = "Hex";
            m_btn_radix.UseVisualStyleBackColor = true;
            m_btn_radix.Click += new EventHandler(m_btn_radix_Click);

            // UInt64InputControl
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(m_tlp_input_control);
            Name = "UInt64InputControl";
            Size = new Size(520, 25);
            Enter += new EventHandler(UInt64InputControl_Enter);
            m_tlp_input_control.ResumeLayout(false);
            m_tlp_input_control.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
      
    }

}

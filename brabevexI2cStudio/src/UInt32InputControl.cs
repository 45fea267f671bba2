/*
 * Edits a 32-bit value together with a don't-care mask and shows them in hexadecimal, decimal or
 * binary. In the mask a set bit is significant and a cleared bit is shown as X. Property setters,
 * the radix button and the popup form all store into m_value and m_dont_care_mask and then call
 * ChangeData, which rewrites the text under the m_redrawing guard and raises ValueChanged. Typed
 * text flows the other way: KeyPress filters characters for the current radix, TextChanged parses
 * into the temporary fields and commits them only if the parse succeeds, and Leave reparses
 * through ParseValueInput. The Allow flags always keep at least one radix allowed, and SetFormat
 * moves Format off any radix that becomes disallowed.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    public partial class UInt32InputControl : UserControl
    {
        /// <summary>
        /// X marks a fully ignored nibble, bit or decimal number. PART_DONT_CARE marks a hex nibble
        /// or decimal number whose mask is only partly cleared, and both parse methods refuse text
        /// containing it.
        /// </summary>
        const char DONT_CARE = 'X';
        const char PART_DONT_CARE = '-';
        const string HEX_PREFIX = "0x";
        const string BIN_PREFIX = "#";

        private DataFormat m_format;

        /// <summary>
        /// Holds the committed value. m_temp_value and m_temp_dont_care_mask hold
        /// ParseTempValueInput's result and are copied here only when that parse succeeds.
        /// </summary>
        private UInt32 m_value;
        private UInt32 m_temp_value;

        /// <summary>
        /// One bit per value bit: set means significant, cleared means don't care, so 0xFFFFFFFF
        /// means every bit counts.
        /// </summary>
        private UInt32 m_dont_care_mask;
        private UInt32 m_temp_dont_care_mask;

        private UInt32InputForm m_uint32_input_form;
        private bool m_dont_care;
        /// <summary>
        /// Set when the popup deactivates, so the next help-button click only clears it instead of
        /// reopening the popup. The flag is reset when the control is entered or the pointer enters
        /// the help button.
        /// </summary>
        private bool m_was_active;
        /// <summary>
        /// True while ChangeData writes the text, so TextChanged skips parsing its own output.
        /// </summary>
        private bool m_redrawing;

        private bool m_hex_allowed;
        private bool m_dec_allowed;
        private bool m_bin_allowed;

        public event EventHandler<EventArgsValueInput> ValueChanged;

        public UInt32InputControl()
        {
            InitializeComponent();
            // An empty context menu replaces the text box's default edit menu.
            this.m_txt_word.ContextMenu = new ContextMenu();

            // Each of these setters calls ChangeData. m_format still holds its default value here,
            // and the radix button text and MaxLength keep their designer values until
            // UpdateFormat runs.
            DontCareEnabled = true;
            DontCare = 0xFFFFFFFF;
            Value = 0;

            m_was_active = false;

            // These flags are set directly, bypassing SetFormat, so the format is not adjusted
            // here.
            m_hex_allowed = true;
            m_dec_allowed = true;
            m_bin_allowed = true;
        }

        public bool AllowHexadecimal
        {
            get { return m_hex_allowed; }
            set
            {
                m_hex_allowed = value;
                // If binary and decimal are both off, hexadecimal is forced back on, so turning it
                // off alone in that state has no effect.
                if (m_bin_allowed == false && m_dec_allowed == false) { m_hex_allowed = true; ; }
                if (m_bin_allowed == false && m_dec_allowed == false) { m_hex_allowed = true; }

                SetFormat();
            }
        }
        public bool AllowDecimal
        {
            get { return m_dec_allowed; }
            set
            {
                m_dec_allowed = value;

                // Turning off the last of decimal and binary turns hexadecimal on through its
                // setter, which runs SetFormat as well.
                if (m_bin_allowed == false && m_dec_allowed == false) { AllowHexadecimal = true; }

                SetFormat();
            }
        }
        public bool AllowBinary
        {
            get { return m_bin_allowed; }
            set
            {
                m_bin_allowed = value;

                if (m_bin_allowed == false && m_dec_allowed == false) { AllowHexadecimal = true; }

                SetFormat();
            }
        }

        public Boolean DontCareEnabled
        {
            get { return m_dont_care; }
            set
            {
                m_dont_care = value;
                // Redraws with the stored mask when don't-care is enabled, or as if every bit
                // counted when it is disabled; the mask itself is kept either way.
                ChangeData();
            }
        }

        public UInt32 DontCare
        {
            get
            {
                // When don't-care is disabled, callers see every bit as significant, while the
                // stored mask is kept for when it is re-enabled.
                if (m_dont_care)
                {
                    return m_dont_care_mask;
                }
                else
                {
                    return 0xFFFFFFFF;
                }
            }

            set
            {
                m_dont_care_mask = value;
                ChangeData();
            }
        }

        public UInt32 Value
        {
            get { return m_value; }
            set
            {
                m_value = value;
                ChangeData();
            }
        }

        public DataFormat Format
        {
            get { return m_format; }
            set
            {
                // A disallowed format is ignored without error, leaving m_format unchanged.
                if ((value == DataFormat.Hexadecimal && this.AllowHexadecimal == true) ||
                    (value == DataFormat.Decimal && this.AllowDecimal == true) ||
                    (value == DataFormat.Binary && this.AllowBinary == true)
                    )
                {
                    m_format = value;
                    // UpdateFormat relabels the button and sets MaxLength, which the parse methods
                    // also use as their padding width. ChangeData then redraws the same value and
                    // mask in the new radix.
                    UpdateFormat();
                    ChangeData();
                }
            }
        }

        /// <summary>
        /// If exactly one radix is allowed, it is selected. Otherwise a current format that has
        /// just been disallowed moves to hexadecimal if allowed, else to the remaining radix. For
        /// example, with decimal and binary allowed and Format hexadecimal, disallowing hex moves
        /// Format to decimal.
        /// </summary>
        private void SetFormat()
        {
            if (m_bin_allowed == true && m_dec_allowed == false && m_hex_allowed == false)
            {
                if (Format != DataFormat.Binary)
                {
                    Format = DataFormat.Binary;
                }
            }
            else if (m_bin_allowed == false && m_dec_allowed == true && m_hex_allowed == false)
            {
                if (Format != DataFormat.Decimal)
                {
                    Format = DataFormat.Decimal;
                }
            }
            else if (m_bin_allowed == false && m_dec_allowed == false && m_hex_allowed == true)
            {
                if (Format != DataFormat.Hexadecimal)
                {
                    Format = DataFormat.Hexadecimal;
                }
            }
            else if (m_bin_allowed == false && Format == DataFormat.Binary)
            {
                if (m_hex_allowed == true)
                {
                    Format = DataFormat.Hexadecimal;
                }
                else
                {
                    Format = DataFormat.Decimal;
                }
            }
            else if (m_dec_allowed == false && Format == DataFormat.Decimal)
            {
                if (m_hex_allowed == true)
                {
                    Format = DataFormat.Hexadecimal;
                }
                else
                {
                    Format = DataFormat.Binary;
                }
            }
            else if (m_hex_allowed == false && Format == DataFormat.Hexadecimal)
            {
                if (m_dec_allowed == true)
                {
                    Format = DataFormat.Decimal;
                }
                else
                {
                    Format = DataFormat.Binary;
                }
            }
        }
        /// <summary>
        /// Rewrites the text from m_value and the mask. The text change fires TextChanged, which
        /// skips its parse during the redraw, so value and mask are kept as they are.
        /// </summary>
        private void ChangeData()
        {
            m_redrawing = true;
            if (!m_dont_care)
            {
                this.m_txt_word.Text = CalcValueOutput(m_format, 0xFFFFFFFF, m_value);
            }
            else
            {
                this.m_txt_word.Text = CalcValueOutput(m_format, m_dont_care_mask, m_value);
            }
            m_redrawing = false;

            OnValueChanged();
        }

        private string CalcValueOutput(DataFormat format, UInt32 dont_care, UInt32 data)
        {
            StringBuilder value_output = new StringBuilder();

            switch (format)
            {
                // Also serves Hexadecimal. Each of the eight nibbles, most significant first,
                // shows a hex digit when its mask nibble is 0xF, X when it is 0, and - when it is
                // partly set. For example, data 0x12345678 with mask 0xFFFF00F0 gives 1234XX7X.
                default:
                    {
                        UInt32 data_nibble_tmp;
                        UInt32 dont_care_nibble_tmp;

                        for (int line_id = 7; line_id >= 0; line_id--)
                        {
                            data_nibble_tmp = (data >> (line_id * 4)) & 0x0F;
                            dont_care_nibble_tmp = (dont_care >> (line_id * 4)) & 0x0F;

                            if (dont_care_nibble_tmp == 0x0F)
                            {
                                value_output.AppendFormat("{0:X}", data_nibble_tmp);
                            }
                            else if (dont_care_nibble_tmp == 0x00)
                            {
                                value_output.Append(DONT_CARE);
                            }
                            else
                            {
                                value_output.Append(PART_DONT_CARE);
                            }
                        }
                        break;
                    }
                case DataFormat.Decimal:
                    {
                        // Decimal shows the whole number or nothing: a full mask prints the
                        // digits, an empty mask prints ten X, and any other mask prints ten -.
                        if (dont_care == 0xFFFFFFFF)
                        {
                            value_output.Append(data);
                        }
                        else if (dont_care == 0x00000000)
                        {
                            value_output.Append(new string(DONT_CARE, 10));
                        }
                        else
                        {
                            value_output.Append(new string(PART_DONT_CARE, 10));
                        }
                        break;
                    }
                case DataFormat.Binary:
                    {
                        // Walks from bit 31 down. A cleared mask bit prints X, otherwise the data
                        // bit is printed, so the output is always 32 characters and never contains
                        // -.
                        UInt32 mask = 0x80000000;

                        for (int bit_id = 0; bit_id < 32; bit_id++)
                        {
                            if ((dont_care & mask) == 0)
                            {
                                value_output.Append(DONT_CARE);
                            }
                            else
                            {
                                if ((data & mask) != 0)
                                {
                                    value_output.Append('1');
                                }
                                else
                                {
                                    value_output.Append('0');
                                }
                            }

                            mask = mask >> 1;
                        }
                        break;
                    }
            }

            return value_output.ToString();
        }

        private void UpdateFormat()
        {
            switch (m_format)
            {
                case DataFormat.Hexadecimal:
                    {
                        m_btn_radix.Text = "Hex";
                        // 8, 10 and 32 are the characters a 32-bit value needs in each radix:
                        // FFFFFFFF, 4294967295 and 32 binary digits.
                        m_txt_word.MaxLength = 8;

                        break;
                    }
                case DataFormat.Decimal:
                    {
                        m_btn_radix.Text = "Dec";
                        m_txt_word.MaxLength = 10;

                        break;
                    }
                default:
                    {
                        m_btn_radix.Text = "Bin";
                        m_txt_word.MaxLength = 32;

                        break;
                    }
            }
        }
        /// <summary>
        /// Parses text in the current radix into m_value and m_dont_care_mask, then redraws it
        /// canonically. Text containing - returns false before either field is touched.
        /// </summary>
        private bool ParseValueInput(string data_str)
        {
            UInt32 mask = 0x00000001;

            if (data_str.Contains(PART_DONT_CARE.ToString()))
            {
                return false;
            }

            //Parse the value
            string valuestring = data_str.Replace(DONT_CARE, char.Parse("0"));
            // X counts as 0 for the value, and the text box upper-cases input, so only X needs
            // replacing. Empty text raises FormatException and gives 0, and hex or decimal text
            // beyond 32 bits gives 0xFFFFFFFF.
            switch (m_format)
            {
                case DataFormat.Hexadecimal:
                    {
                        try { m_value = UInt32.Parse(valuestring, System.Globalization.NumberStyles.HexNumber); }
                        catch (OverflowException) { m_value = 0xFFFFFFFF; }
                        catch (FormatException) { m_value = 0x00000000; }
                        break;
                    }
                case DataFormat.Decimal:
                    {
                        try { m_value = UInt32.Parse(valuestring, System.Globalization.NumberStyles.Integer); }
                        catch (OverflowException) { m_value = 0xFFFFFFFF; }
                        catch (FormatException) { m_value = 0x00000000; }
                        break;
                    }
                case DataFormat.Binary:
                    {
                        valuestring = valuestring.PadLeft(m_txt_word.MaxLength, '0');
                        try { m_value = Convert.ToUInt32(valuestring, 2); }
                        catch (FormatException) { m_value = 0x00000000; }
                        break;
                    }
            }

            //Parse the dont care mask
            if (data_str.IndexOf(DONT_CARE) == -1)
            {
                m_dont_care_mask = 0xFFFFFFFF;
            }
            else
            {
                // Padding to MaxLength right-aligns the text so the fixed indexes below line up
                // with nibbles or bits, and padded positions count as significant. For example,
                // hex 12X4 becomes 000012X4 and yields mask 0xFFFFFF0F.
                data_str = data_str.PadLeft(m_txt_word.MaxLength, '0');
                switch (m_format)
                {
                    case DataFormat.Hexadecimal:
                        {
                            m_dont_care_mask = 0;
                            for (int nibble_id = 0; nibble_id < 8; nibble_id++)
                            {
                                m_dont_care_mask = m_dont_care_mask << 4;

                                if (data_str[nibble_id] != 'X')
                                {
                                    m_dont_care_mask += 0x0f;
                                }
                            }
                            break;
                        }
                    case DataFormat.Decimal:
                        {
                            // Decimal accepts X only as the whole entry, which means mask 0.
                            // Digits mixed with X are refused: the text is redrawn, false is
                            // returned, and the mask stays as it was.
                            data_str = data_str.Replace(DONT_CARE.ToString(), "");

                            if (data_str.Length == 0)
                            {
                                m_dont_care_mask = 0x00000000;
                            }
                            else
                            {
                                ChangeData();
                                return false;
                            }
                            break;
                        }
                    case DataFormat.Binary:
                        {
                            m_dont_care_mask = 0;

                            // bit_id indexes characters from the right end, so character 31 sets
                            // mask bit 0 and character 0 sets bit 31.
                            for (int bit_id = 31; bit_id >= 0; bit_id--)
                            {
                                if (data_str[bit_id] != 'X')
                                {
                                    m_dont_care_mask = m_dont_care_mask | mask;
                                }

                                mask = mask << 1;
                            }
                            break;
                        }
                }
            }

            // Redraws canonical text and raises ValueChanged; for example, hex input 1F is redrawn
            // as 0000001F.
            ChangeData();

            return true;
        }

        /// <summary>
        /// Same parse as ParseValueInput, but into the temporary fields and without redrawing, so
        /// TextChanged can follow typing without rewriting text under the caret. Mixed decimal
        /// input simply returns false.
        /// </summary>
        private bool ParseTempValueInput(string data_str)
        {
            UInt32 mask = 0x00000001;

            if (data_str.Contains(PART_DONT_CARE.ToString()))
            {
                return false;
            }

            //Parse the value
            string valuestring = data_str.Replace(DONT_CARE, char.Parse("0"));
            switch (m_format)
            {
                case DataFormat.Hexadecimal:
                    {
                        try { m_temp_value = UInt32.Parse(valuestring, System.Globalization.NumberStyles.HexNumber); }
                        catch (OverflowException) { m_temp_value = 0xFFFFFFFF; }
                        catch (FormatException) { m_temp_value = 0x00000000; }
                        break;
                    }
                case DataFormat.Decimal:
                    {
                        try { m_temp_value = UInt32.Parse(valuestring, System.Globalization.NumberStyles.Integer); }
                        catch (OverflowException) { m_temp_value = 0xFFFFFFFF; }
                        catch (FormatException) { m_temp_value = 0x00000000; }
                        break;
                    }
                case DataFormat.Binary:
                    {
                        valuestring = valuestring.PadLeft(m_txt_word.MaxLength, '0');
                        try { m_temp_value = Convert.ToUInt32(valuestring, 2); }
                        catch (FormatException) { m_temp_value = 0x00000000; }
                        break;
                    }
            }

            //Parse the dont care mask
            if (data_str.IndexOf(DONT_CARE) == -1)
            {
                m_temp_dont_care_mask = 0xFFFFFFFF;
            }
            else
            {
                data_str = data_str.PadLeft(m_txt_word.MaxLength, '0');
                switch (m_format)
                {
                    case DataFormat.Hexadecimal:
                        {
                            m_temp_dont_care_mask = 0;
                            for (int nibble_id = 0; nibble_id < 8; nibble_id++)
                            {
                                m_temp_dont_care_mask = m_temp_dont_care_mask << 4;

                                if (data_str[nibble_id] != 'X')
                                {
                                    m_temp_dont_care_mask += 0x0f;
                                }
                            }
                            break;
                        }
                    case DataFormat.Decimal:
                        {
                            data_str = data_str.Replace(DONT_CARE.ToString(), "");

                            if (data_str.Length == 0)
                            {
                                m_temp_dont_care_mask = 0x00000000;
                            }
                            else
                            {
                                return false;
                            }
                            break;
                        }
                    case DataFormat.Binary:
                        {
                            m_temp_dont_care_mask = 0;

                            for (int bit_id = 31; bit_id >= 0; bit_id--)
                            {
                                if (data_str[bit_id] != 'X')
                                {
                                    m_temp_dont_care_mask = m_temp_dont_care_mask | mask;
                                }

                                mask = mask << 1;
                            }
                            break;
                        }
                }
            }

            return true;
        }

        /// <summary>
        /// Returns true to block a Ctrl+V paste as soon as one of the first MaxLength characters is
        /// refused by the current radix. Returns false, letting the paste through, when the
        /// clipboard has no text or all those characters pass.
        /// </summary>
        private bool CheckClipboard()
        {
            if (Clipboard.ContainsText() == false)
            {
                return false;
            }

            String clip_text = Clipboard.GetText();

            for (int chr_id = 0; chr_id < clip_text.Length; chr_id++)
            {
                if (chr_id >= m_txt_word.MaxLength)
                {
                    return false;
                }

                char chr = clip_text[chr_id];

                switch (m_format)
                {
                    case DataFormat.Hexadecimal:
                        {
                            // Both checks return true only for a character that is neither a digit
                            // nor an accepted hex letter or X.
                            if (CheckDecInput(chr) == true && CheckHexInput(chr) == true)
                            {
                                return true;
                            }

                            break;
                        }
                    case DataFormat.Decimal:
                        {
                            if (CheckDecInput(chr) == true)
                            {
                                return true;
                            }

                            break;
                        }
                    case DataFormat.Binary:
                        {
                            if (CheckBinInput(chr) == true)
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
        /// The Check methods return true to reject a character. Backspace (8) is never rejected
        /// here; every other key starts out rejected, and the radix checks in KeyPress can clear
        /// that.
        /// </summary>
        private bool CheckModifyKeys(Char chr)
        {
            if (chr == 8)
            {
                return false;
            }

            return true;
        }
        private bool CheckDecInput(Char chr)
        {
            return Char.IsDigit(chr) == false;
        }
        private bool CheckBinInput(Char chr)
        {
            switch (chr)
            {
                case '0':
                case '1':
                    {
                        return false;
                    }
                case 'X':
                case 'x':
                    {
                        // X is accepted only while don't-care is enabled.
                        if (m_dont_care == true)
                        {
                            return false;
                        }

                        break;
                    }
            }

            return true;
        }
        private bool CheckHexInput(Char chr)
        {
            switch (chr)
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
                    {
                        return false;
                    }
                case 'X':
                case 'x':
                    {
                        if (m_dont_care == true)
                        {
                            return false;
                        }

                        break;
                    }
            }

            return true;
        }

        public class EventArgsValueInput : EventArgs
        {
            public UInt32 m_value;
            public UInt32 m_dont_care_mask;
        }

        private void OnValueChanged()
        {
            if (ValueChanged != null)
            {
                EventArgsValueInput value_changed_event_args = new EventArgsValueInput();

                value_changed_event_args.m_value = this.m_value;

                // With don't-care disabled, listeners always get a full mask, whatever mask is
                // stored.
                if (!m_dont_care)
                {
                    value_changed_event_args.m_dont_care_mask = 0xFFFFFFFF;
                }
                else
                {
                    value_changed_event_args.m_dont_care_mask = this.m_dont_care_mask;
                }

                ValueChanged(this, value_changed_event_args);
            }
        }

        /// <summary>
        /// Sets Size to GetPreferredSize, which keeps the current width and takes the radix
        /// button's height.
        /// </summary>
        private void CorrectSize()
        {
            if (Size != GetPreferredSize(new Size()))
            {
                Size = GetPreferredSize(new Size());
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Minimum width is eight X in the control font, plus 4 pixels, plus both buttons. The
            // height is always forced to the radix button's height. Setting Size raises Resize
            // again, and the nested call finds the width already met.
            Size goal_size = new Size();

            goal_size.Width = TextRenderer.MeasureText("XXXXXXXX", this.Font).Width;
            goal_size.Width = goal_size.Width + 4;
            goal_size.Width += this.m_btn_radix.Width;
            goal_size.Width += this.m_btn_help.Width;
            goal_size.Height = m_btn_radix.Height;

            if (Size.Width < goal_size.Width)
            {
                Size = goal_size;
            }

            Size = new Size(Size.Width, m_btn_radix.Height);
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            // proposedSize is ignored.
            Size preferredSize = Size;
            preferredSize.Height = m_btn_radix.Height;
            return preferredSize;
        }

        /// <summary>
        /// Cycles Hex, Dec, Bin and back to Hex, skipping disallowed radices and staying put if no
        /// other is allowed. m_format is written directly, bypassing the Format setter. For
        /// example, hex 1234XX7X switched to decimal shows ten -, and leaving the field then keeps
        /// value and mask because ParseValueInput refuses -.
        /// </summary>
        private void m_btn_radix_Click(object sender, EventArgs e)
        {
            switch (m_format)
            {
                case DataFormat.Hexadecimal:
                    {
                        if (m_dec_allowed == true)
                        {
                            m_format = DataFormat.Decimal;
                        }
                        else if (m_bin_allowed == true)
                        {
                            m_format = DataFormat.Binary;
                        }
                        break;
                    }
                case DataFormat.Decimal:
                    {
                        if (m_bin_allowed == true)
                        {
                            m_format = DataFormat.Binary;
                        }
                        else if (m_hex_allowed == true)
                        {
                            m_format = DataFormat.Hexadecimal;
                        }
                        break;
                    }
                default:
                    {
                        if (m_hex_allowed == true)
                        {
                            m_format = DataFormat.Hexadecimal;
                        }
                        else if (m_dec_allowed == true)
                        {
                            m_format = DataFormat.Decimal;
                        }
                        break;
                    }
            }

            UpdateFormat();
            ChangeData();
        }

        private void m_btn_help_Click(object sender, EventArgs e)
        {
            // A click that follows the popup's own deactivation only clears the flag, so clicking
            // the button while the popup is open closes it instead of reopening it.
            if (m_was_active == true)
            {
                m_was_active = false;
            }
            else
            {
                // A new form is created on each opening, and it receives the stored mask even when
                // don't-care is disabled.
                m_uint32_input_form = new UInt32InputForm();
                m_uint32_input_form.AutoSize = true;

                m_uint32_input_form.Value = m_value;
                m_uint32_input_form.DontCare = m_dont_care_mask;
                m_uint32_input_form.DontCareEnabled = m_dont_care;
                m_uint32_input_form.Format = m_format;

                m_uint32_input_form.Deactivate += word_input_form_Deactivate;
                m_uint32_input_form.AlignToControl(this.m_btn_help);
                m_uint32_input_form.Show();
            }
        }

        private void word_input_form_Deactivate(object sender, EventArgs e)
        {
            // Each setter below redraws and raises ValueChanged, so one close can raise it three
            // times. A format this control disallows is ignored by the Format setter.
            this.Value = m_uint32_input_form.Value;
            this.DontCare = m_uint32_input_form.DontCare;
            this.Format = m_uint32_input_form.Format;

            m_uint32_input_form.Close();

            m_was_active = true;
        }

        private void m_txt_word_Leave(object sender, EventArgs e)
        {
            // Commits the typed text and rewrites it in canonical form. With don't-care disabled
            // the stored mask is kept, as in TextChanged.
            UInt32 kept_mask = m_dont_care_mask;
            ParseValueInput(m_txt_word.Text);
            if (!m_dont_care)
            {
                m_dont_care_mask = kept_mask;
            }
        }

        private void m_txt_word_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 22 is what Ctrl+V produces, and CheckClipboard alone decides whether the
            // paste goes through.
            if (e.KeyChar == 22)
            {
                e.Handled = CheckClipboard();
                return;
            }

            // For example, in hex mode G is not backspace, not a digit and not a hex letter, so
            // Handled stays true and the key is dropped; 5 is a digit, so CheckDecInput clears
            // Handled.
            e.Handled = CheckModifyKeys(e.KeyChar);

            switch (m_format)
            {
                case DataFormat.Hexadecimal:
                    {
                        e.Handled &= CheckDecInput(e.KeyChar);
                        e.Handled &= CheckHexInput(e.KeyChar);
                        break;
                    }
                case DataFormat.Decimal:
                    {
                        // Decimal never accepts X from the keyboard.
                        e.Handled &= CheckDecInput(e.KeyChar);
                        break;
                    }
                case DataFormat.Binary:
                    {
                        e.Handled &= CheckBinInput(e.KeyChar);
                        break;
                    }
            }
        }

        private void m_txt_word_TextChanged(object sender, EventArgs e)
        {
            // Without a ValueChanged subscriber nothing is parsed here, and typed text is
            // committed only on Leave.
            if (ValueChanged != null && m_redrawing == false)
            {
                // Text that fails the parse, such as text containing -, leaves value and mask
                // unchanged. The mask is taken only while don't-care is enabled, so a disabled
                // control keeps its stored mask.
                if (ParseTempValueInput(m_txt_word.Text) == true)
                {
                    m_value = m_temp_value;
                    if (m_dont_care)
                    {
                        m_dont_care_mask = m_temp_dont_care_mask;
                    }

                    // Raises the event inline with the same arguments OnValueChanged builds, but
                    // without a redraw, so the caret is not moved.
                    EventArgsValueInput value_changed_event_args = new EventArgsValueInput();

                    value_changed_event_args.m_value = this.m_value;

                    if (!m_dont_care)
                    {
                        value_changed_event_args.m_dont_care_mask = 0xFFFFFFFF;
                    }
                    else
                    {
                        value_changed_event_args.m_dont_care_mask = this.m_dont_care_mask;
                    }

                    ValueChanged(this, value_changed_event_args);
                }
            }
        }

        /// <summary>
        /// Wired to the control's Enter event and the help button's MouseEnter, so entering again
        /// lets the next help click open the popup.
        /// </summary>
        private void UInt32InputControl_Enter(object sender, EventArgs e)
        {
            if (m_was_active == true)
            {
                m_was_active = false;
            }
        }
    }
}

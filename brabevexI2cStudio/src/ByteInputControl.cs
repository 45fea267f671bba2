/*
 * Lets the user enter one byte as hexadecimal, decimal or binary text, where some bits can be
 * marked 'X' to mean "don't care", and it reports the value and a care mask through ValueChanged.
 * The byte and mask are kept in fields, and ChangeData turns them into text with CalcByteOutput.
 * Text the user types goes the other way through ParseTempByteInput, called from TextChanged, or
 * through ParseByteInput, called when focus leaves the box. A redraw flag keeps the program's own
 * text writes from being parsed again. The radix button cycles through the allowed formats, and
 * the drop-down button opens a ByteInputForm whose values are copied back when it deactivates.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;


namespace brabevex.I2cStudio
{
    /// <summary>
    /// A text box, a radix button and a drop-down button in a one-row table. In every mask here a 1
    /// bit means the bit is cared about and a 0 bit means don't care, so 0xFF means the whole byte
    /// is fixed.
    /// </summary>
    public class ByteInputControl : UserControl
    {
        /// <summary>
        /// Shown for a fully masked hex nibble, a fully masked decimal value or a masked binary
        /// bit. It is also the only masking character that the parsers accept.
        /// </summary>
        private const Char DONT_CARE = 'X';
        /// <summary>
        /// Shown when a hex nibble or a decimal value is only partly masked. Both parsers reject
        /// text that contains it.
        /// </summary>
        private const Char PART_DONT_CARE = '-';
        private const String HEX_PREFIX = "0x";
        private const String BIN_PREFIX = "#";

        /// <summary>
        /// The radix used for both display and parsing. It also sets the text box MaxLength through
        /// UpdateFormat.
        /// </summary>
        private DataFormat m_format;
        private Byte m_byte;
        /// <summary>
        /// Candidate value and mask from ParseTempByteInput. TextChanged copies them into m_byte
        /// and m_dont_care_mask only when parsing succeeds.
        /// </summary>
        private Byte m_temp_byte;
        private Byte m_dont_care_mask;
        private Byte m_temp_dont_care_mask;
        private ByteInputForm m_byte_input_form;

        private Boolean m_dont_care;
        /// <summary>
        /// Set when the pop-up form deactivates, so the next click on the drop-down button only
        /// clears it and opens no new form. ByteInputControl_Enter also clears it.
        /// </summary>
        private Boolean m_was_active;
        /// <summary>
        /// True while ChangeData writes the text box, so that TextChanged ignores the program's own
        /// writes.
        /// </summary>
        private Boolean m_redrawing;
        private Boolean m_hex_allowed;
        private Boolean m_dec_allowed;
        private Boolean m_bin_allowed;

        private IContainer components;
        private TextBox m_txt_byte;
        private Button m_btn_help;
        private TableLayoutPanel m_tlp_input_control;
        private Button m_btn_radix;


        public event EventHandler<EventArgsByteInput> ValueChanged;

        public ByteInputControl()
        {
            InitializeComponent();
            // Gives the text box an empty context menu in place of its default one.
            m_txt_byte.ContextMenu = new ContextMenu();
            // DontCareEnabled, DontCare and Value each call ChangeData, so the text is redrawn
            // three times here.
            this.DontCareEnabled = true;
            this.DontCare = 0xFF;
            this.Value = 0x00;
            m_was_active = false;
            m_hex_allowed = true;
            m_dec_allowed = true;
            m_bin_allowed = true;
        }

        public Boolean AllowHexadecimal
        {
            get
            {
                return m_hex_allowed;
            }
            set
            {
                // Hexadecimal is forced back on whenever binary and decimal are both off. Through
                // these three setters at least one radix stays allowed.
                m_hex_allowed = value;
                if (m_bin_allowed == false && m_dec_allowed == false)
                    m_hex_allowed = true;
                if (m_bin_allowed == false && m_dec_allowed == false)
                {
                    m_hex_allowed = true;
                }
                SetFormat();
            }
        }

        public Boolean AllowDecimal
        {
            get
            {
                return m_dec_allowed;
            }
            set
            {
                m_dec_allowed = value;
                if (m_bin_allowed == false && m_dec_allowed == false)
                {
                    // Goes through the AllowHexadecimal setter, so hex is re-enabled and SetFormat
                    // runs once for it and once more below.
                    this.AllowHexadecimal = true;
                }
                SetFormat();
            }
        }

        public Boolean AllowBinary
        {
            get
            {
                return m_bin_allowed;
            }
            set
            {
                m_bin_allowed = value;
                if (m_bin_allowed == false && m_dec_allowed == false)
                {
                    this.AllowHexadecimal = true;
                }
                SetFormat();
            }
        }

        public Boolean DontCareEnabled
        {
            get
            {
                return m_dont_care;
            }
            set
            {
                // Only changes how the mask is shown and reported. The stored mask is kept, so
                // turning don't cares back on restores it.
                m_dont_care = value;
                this.ChangeData();
            }
        }

        public Byte DontCare
        {
            get
            {
                // With don't cares disabled, callers always see a fully cared mask of 0xFF,
                // whatever is stored.
                if (m_dont_care == false)
                {
                    return 0xFF;
                }
                else
                {
                    return m_dont_care_mask;
                }
            }
            set
            {
                // Stored even while don't cares are disabled. It then has no effect on display or
                // events until they are enabled again.
                m_dont_care_mask = value;
                this.ChangeData();
            }
        }

        public Byte Value
        {
            get
            {
                return m_byte;
            }
            set
            {
                // Raises ValueChanged through ChangeData even when the new value equals the old
                // one.
                m_byte = value;
                this.ChangeData();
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
                // A format that is not allowed is ignored without an error, and the current format
                // is kept.
                if ((value == DataFormat.Hexadecimal && this.AllowHexadecimal) ||
                    (value == DataFormat.Decimal && this.AllowDecimal) ||
                    (value == DataFormat.Binary && this.AllowBinary))
                {
                    m_format = value;
                    UpdateFormat();
                    ChangeData();
                }
            }
        }

        /// <summary>
        /// Called after an Allow flag changes. If exactly one radix is allowed, it switches to that
        /// one. Otherwise it moves away from the current format only if that format is now
        /// disallowed, preferring hex and then decimal. For example, with binary shown and binary
        /// disabled while hex stays on, the format becomes hexadecimal. Each switch goes through
        /// the Format setter, which redraws the text.
        /// </summary>
        private void SetFormat()
        {
            if (m_bin_allowed && !m_dec_allowed && !m_hex_allowed)
            {
                if (this.Format != DataFormat.Binary)
                    this.Format = DataFormat.Binary;
                return;
            }
            else if (!m_bin_allowed && m_dec_allowed && !m_hex_allowed)
            {
                if (this.Format != DataFormat.Decimal)
                    this.Format = DataFormat.Decimal;
                return;
            }
            else if (!m_bin_allowed && !m_dec_allowed && m_hex_allowed)
            {
                if (this.Format != DataFormat.Hexadecimal)
                    this.Format = DataFormat.Hexadecimal;
                return;
            }

            if (!m_bin_allowed && this.Format == DataFormat.Binary)
            {
                if (m_hex_allowed)
                {
                    this.Format = DataFormat.Hexadecimal;
                    return;
                }
                else
                {
                    this.Format = DataFormat.Decimal;
                    return;
                }
            }
            if (!m_dec_allowed && this.Format == DataFormat.Decimal)
            {
                if (m_hex_allowed)
                {
                    this.Format = DataFormat.Hexadecimal;
                    return;
                }
                else
                {
                    this.Format = DataFormat.Binary;
                    return;
                }
            }
            if (!m_hex_allowed && this.Format == DataFormat.Hexadecimal)
            {
                if (m_dec_allowed)
                {
                    this.Format = DataFormat.Decimal;
                    return;
                }
                else
                {
                    this.Format = DataFormat.Binary;
                    return;
                }
            }
        }

        
        /// <summary>
        /// Rebuilds the text box from the stored byte and mask, then raises ValueChanged. With
        /// don't cares disabled it draws the byte with a 0xFF mask, so the stored mask is hidden
        /// but kept.
        /// </summary>
        private void ChangeData()
        {
            m_redrawing = true;
            if (this.m_dont_care == false)
            {
                // Assigning Text raises TextChanged. The redraw flag makes that handler skip the
                // parse, so the stored value and mask are kept as they are.
                m_txt_byte.Text = CalcByteOutput(m_format, 0xFF, m_byte);
            }
            else
            {
                m_txt_byte.Text = CalcByteOutput(m_format, m_dont_care_mask, m_byte);
            }
            // Cleared before the event is raised, so text that a handler writes into the box
            // during ValueChanged is parsed normally.
            m_redrawing = false;

            OnByteInputChanged();
        }

        /// <summary>
        /// Formats a byte under a care mask. Hex judges each nibble as a whole: a mask of 0xF0 with
        /// data 0x3C gives "3X", and a mask of 0x30 gives "-X". Decimal shows digits only for mask
        /// 0xFF, "XXX" for 0x00, and "---" for anything else. Binary goes through the bits from the
        /// most significant one: a mask of 0xF0 with data 0xA5 gives "1010XXXX".
        /// </summary>
        private String CalcByteOutput(DataFormat format, Byte dont_care, Byte data)
        {
            Byte mask;
            Byte temp;
            StringBuilder sb = new StringBuilder();

            switch (format)
            {
                case DataFormat.Hexadecimal:
                    temp = (byte)(dont_care & 0xF0);
                    if (temp == 0xF0)
                    {
                        // "X2" always gives two upper-case digits, so index 0 is the high nibble
                        // and index 1 is the low nibble.
                        sb.Append(data.ToString("X2")[0]);
                    }
                    else if (temp == 0x00)
                    {
                        sb.Append(DONT_CARE);
                    }
                    else
                    {
                        sb.Append(PART_DONT_CARE);
                    }

                    temp = (byte)(dont_care & 0x0F);
                    if (temp == 0x0F)
                    {
                        sb.Append(data.ToString("X2")[1]);
                    }
                    else if (temp == 0x00)
                    {
                        sb.Append(DONT_CARE);
                    }
                    else
                    {
                        sb.Append(PART_DONT_CARE);
                    }
                    break;

                case DataFormat.Decimal:
                    if (dont_care == 0xFF)
                    {
                        // Written without padding, so 7 appears as "7", while a masked value takes
                        // three characters.
                        sb.Append(data);
                    }
                    else if (dont_care == 0x00)
                    {
                        sb.Append(new String(DONT_CARE, 3));
                    }
                    else
                    {
                        sb.Append(new String(PART_DONT_CARE, 3));
                    }
                    break;

                case DataFormat.Binary:
                    mask = 0x80;

                    for (Int32 i = 0; i < 8; i++)
                    {
                        if ((dont_care & mask) == 0x00)
                        {
                            sb.Append(DONT_CARE);
                        }
                        else if ((data & mask) != 0x00)
                        {
                            sb.Append('1');
                        }
                        else
                        {
                            sb.Append('0');
                        }
                        mask >>= 1;
                    }
                    break;

                default:
                    break;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Sets the button caption and the text box MaxLength. That length also limits typing,
        /// bounds the clipboard check and sets the pad width used when parsing. The default branch
        /// covers binary.
        /// </summary>
        private void UpdateFormat()
        {
            switch (m_format)
            {
                case DataFormat.Hexadecimal:
                    m_btn_radix.Text = "Hex";
                    m_txt_byte.MaxLength = 2;
                    break;
                case DataFormat.Decimal:
                    m_btn_radix.Text = "Dec";
                    m_txt_byte.MaxLength = 3;
                    break;
                default:
                    m_btn_radix.Text = "Bin";
                    m_txt_byte.MaxLength = 8;
                    break;
            }
            
        }


        /// <summary>
        /// Parses the text box into m_byte and m_dont_care_mask, then redraws and raises
        /// ValueChanged through ChangeData. Each 'X' is read as 0 for the value and as a cleared
        /// bit in the mask. Text containing '-' is rejected before anything changes.
        /// </summary>
        private Boolean ParseByteInput(String data_str)
        {
            UInt32 mask = 0x01;

            // Disable partial don't care masks:
            if (data_str.Contains("-") == true)
            {
                return false;
            }

            // Gives the numeric parsers digits only. For example, hex "3X" is read as "30", which
            // stores 0x30.
            String temp_str = data_str.Replace(DONT_CARE, '0');

            switch (m_format)
            {
                case DataFormat.Hexadecimal:
                    try
                    {
                        m_byte = Byte.Parse(temp_str, System.Globalization.NumberStyles.HexNumber);
                    }
                    catch (System.OverflowException)
                    {
                        // Only decimal text above 255 can overflow here, and hex text up to
                        // MaxLength 2 cannot. In both branches an overflow stores 0xFF and empty
                        // or malformed text stores 0.
                        m_byte = 0xFF;
                    }
                    catch (System.FormatException)
                    {
                        m_byte = 0;
                    }

                    // Do special hexadecimal treatment below:
                    break;

                case DataFormat.Decimal:
                    try
                    {
                        m_byte = Byte.Parse(temp_str, System.Globalization.NumberStyles.Integer);
                    }
                    catch (System.OverflowException)
                    {
                        m_byte = 0xFF;
                    }
                    catch (System.FormatException)
                    {
                        m_byte = 0;
                    }

                    break;

                case DataFormat.Binary:
                    // Convert string to binary:
                    temp_str = temp_str.PadLeft(m_txt_byte.MaxLength, '0');
                    try
                    {
                        m_byte = Convert.ToByte(temp_str, 2);
                    }
                    catch (System.FormatException)
                    {
                        m_byte = 0;
                    }
                    break;

                default:
                    break;
            }

            if (data_str.IndexOf(DONT_CARE) == -1)
            {
                m_dont_care_mask = 0xFF;
            }
            else
            {
                // The padding '0' characters count as cared positions. For example, hex "X"
                // becomes "0X", which gives the mask 0xF0.
                data_str = data_str.PadLeft(m_txt_byte.MaxLength, '0');

                switch (m_format)
                {
                    case DataFormat.Hexadecimal:
                        m_dont_care_mask = 0x00;

                        // Builds the mask one nibble per character, from left to right. Tracing
                        // "3X": '3' gives 0x0F, then the shift and the 'X' give 0xF0.
                        for (Int32 i = 0; i < 2; i++)
                        {
                            m_dont_care_mask <<= 4;
                            if (data_str[i] != DONT_CARE)
                            {
                                m_dont_care_mask += 0x0F;
                            }
                        }
                        break;

                    case DataFormat.Decimal:
                        // Decimal accepts only a fully masked value. "XXX" leaves nothing, so the
                        // mask is 0x00, while "1X" pads to "01X" and leaves "01".
                        data_str = data_str.Replace(DONT_CARE.ToString(), "");
                        // All 'dont cares', dont_care_mask should be 0x00
                        if (data_str.Length == 0)
                        {
                            m_dont_care_mask = 0x00;
                        }
                        else // Part masks unallowed, reload last values
                        {
                            // The byte parsed above stays stored. The mask stays as it was, and
                            // the text is redrawn from them, replacing the mixed input.
                            ChangeData();
                            return false;
                        }
                        break;

                    case DataFormat.Binary:
                        m_dont_care_mask = 0x00;
                        // Walks from the rightmost character. At each step, mask holds the bit for
                        // that position, from 0x01 up to 0x80. For example, "1X" pads to
                        // "0000001X", which gives the mask 0xFE.
                        for (Int32 i = 7; i >= 0; i--)
                        {
                            if (data_str[i] != DONT_CARE)
                            {
                                m_dont_care_mask |= (Byte)mask;
                            }
                            mask <<= 1;
                        }
                        break;

                    default:
                        break;
                }
            }

            ChangeData();
            return true;
        }

        /// <summary>
        /// Same parsing as ParseByteInput, but it writes only the temp fields and never redraws.
        /// The text being typed is therefore left as typed. The caller decides whether to use the
        /// result.
        /// </summary>
        private Boolean ParseTempByteInput(String data_str)
        {
            UInt32 mask = 0x01;

            // Disable partial don't care masks:
            if (data_str.Contains("-") == true)
            {
                return false;
            }

            String temp_str = data_str.Replace(DONT_CARE, '0');

            switch (m_format)
            {
                case DataFormat.Hexadecimal:
                    try
                    {
                        m_temp_byte = Byte.Parse(temp_str, System.Globalization.NumberStyles.HexNumber);
                    }
                    catch (System.OverflowException)
                    {
                        m_temp_byte = 0xFF;
                    }
                    catch (System.FormatException)
                    {
                        m_temp_byte = 0;
                    }

                    // Do special hexadecimal treatment below:

                    break;

                case DataFormat.Decimal:
                    try
                    {
                        m_temp_byte = Byte.Parse(temp_str, System.Globalization.NumberStyles.Integer);
                    }
                    catch (System.OverflowException)
                    {
                        m_temp_byte = 0xFF;
                    }
                    catch (System.FormatException)
                    {
                        m_temp_byte = 0;
                    }
                    break;

                case DataFormat.Binary:
                    // Convert string to binary:
                    temp_str = temp_str.PadLeft(m_txt_byte.MaxLength, '0');
                    try
                    {
                        m_temp_byte = Convert.ToByte(temp_str, 2);
                    }
                    catch (System.FormatException)
                    {
                        m_temp_byte = 0;
                    }
                    break;

                default:
                    break;
            }

            if (data_str.IndexOf(DONT_CARE) == -1)
            {
                m_temp_dont_care_mask = 0xFF;
            }
            else
            {
                data_str = data_str.PadLeft(m_txt_byte.MaxLength, '0');

                switch (m_format)
                {
                    case DataFormat.Hexadecimal:
                        m_temp_dont_care_mask = 0x00;

                        for (Int32 i = 0; i < 2; i++)
                        {
                            m_temp_dont_care_mask <<= 4;
                            if (data_str[i] != DONT_CARE)
                            {
                                m_temp_dont_care_mask += 0x0F;
                            }
                        }
                        break;

                    case DataFormat.Decimal:
                        data_str = data_str.Replace(DONT_CARE.ToString(), "");
                        // All 'dont cares', dont_care_mask should be 0x00
                        if (data_str.Length == 0)
                        {
                            m_temp_dont_care_mask = 0x00;
                        }
                        else // Part masks unallowed
                        {
                            // A partly masked decimal entry fails here without redrawing. The temp
                            // byte parsed above is not copied by the caller.
                            return false;
                        }
                        break;

                    case DataFormat.Binary:
                        m_temp_dont_care_mask = 0x00;
                        for (Int32 i = 7; i >= 0; i--)
                        {
                            if (data_str[i] != DONT_CARE)
                            {
                                m_temp_dont_care_mask |= (Byte)mask;
                            }

                            mask <<= 1;
                        }
                        break;

                    default:
                        break;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns true when one of the first MaxLength clipboard characters is not valid for the
        /// current format, using the same checks as KeyPress. It returns false when there is no
        /// text, when every character is valid, or once it reaches MaxLength before finding a bad
        /// character.
        /// </summary>
        private Boolean CheckClipboard()
        {
            if (Clipboard.ContainsText() == false)
            {
                return false;
            }

            String text = Clipboard.GetText();

            for (int i = 0; i < text.Length; i++)
            {
                if (i >= m_txt_byte.MaxLength)
                {
                    return false;
                }

                Char chr = text[i]; 
               
                switch (m_format)
                {
                    case DataFormat.Hexadecimal:
                        if ((CheckDecInput(chr) == true) && (CheckHexInput(chr) == true))
                        {
                            return true;
                        }
                        break;

                    case DataFormat.Decimal:
                        if (CheckDecInput(chr) == true)
                        {
                            return true;
                        }
                        break;

                    case DataFormat.Binary:
                        if (CheckBinInput(chr) == true)
                        {
                            return true;
                        }
                        break;

                    default:
                        break;
                }
            }

            return false;
        }

        /// <summary>
        /// Like the Check*Input methods, this returns true when the key should be blocked. Only
        /// backspace gets false.
        /// </summary>
        private Boolean CheckModifyKeys(Char chr)
        {
            if (chr == (Char)ConsoleKey.Backspace)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true, meaning reject, for anything that is not a digit.
        /// </summary>
        private Boolean CheckDecInput(Char chr)
        {
            return !Char.IsDigit(chr);
        }

        private Boolean CheckBinInput(Char chr)
        {
            switch (chr)
            {
                case '0':
                case '1':
                    return false;

                case 'X':
                case 'x':
                    // 'X' is accepted only while don't cares are enabled.
                    if (m_dont_care == true)
                    {
                        return false;
                    }
                    break;

                default:
                    break;
            }

            return true;
        }

        /// <summary>
        /// Returns false, meaning accept, for A–F in either case, and for 'X' when don't cares are
        /// enabled. Digits are judged by CheckDecInput.
        /// </summary>
        private Boolean CheckHexInput(Char chr)
        {
            switch (chr) 
            {
                case 'A': case 'B': case 'C':
                case 'D': case 'E': case 'F':
                case 'a': case 'b': case 'c':
                case 'd': case 'e': case 'f':
                    return false;

                case 'X':
                case 'x':
                    if (m_dont_care == true)
                    {
                        return false;
                    }
                    break;

                default:
                    break;
            }

            return true;
        }

        /// <summary>
        /// Builds the event arguments from the stored fields. A mask of 0xFF is reported when don't
        /// cares are disabled, matching what the DontCare getter returns.
        /// </summary>
        private void OnByteInputChanged()
        {
            if (this.ValueChanged != null)
            {
                EventArgsByteInput e = new EventArgsByteInput();

                e.m_byte = this.m_byte;

                if (this.m_dont_care == false)
                {
                    e.m_dont_care_mask = 0xFF;
                }
                else
                {
                    e.m_dont_care_mask = this.m_dont_care_mask;
                }

                this.ValueChanged(this, e);
            }
        }

        /// <summary>
        /// Resizes only when the preferred size differs, which here means only the height can
        /// change.
        /// </summary>
        private void CorrectSize()
        {
            if (this.Size != this.GetPreferredSize(new Size()))
            {
                this.Size = this.GetPreferredSize(new Size());
            }
        }

        /// <summary>
        /// Keeps the control at least as wide as two characters of the current font plus 4 pixels
        /// and both buttons. The height is always forced to the radix button height. Each Size
        /// assignment raises a resize again, which then finds nothing left to change.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            Size original_size = this.Size;
            base.OnResize(e);

            // Min size is based on:
            // (1) Minimum button size
            Size min_size = new Size();
            
            // Calculate minimum size:
            min_size.Width = TextRenderer.MeasureText("XX", this.Font).Width;
            min_size.Width += 4;
            min_size.Width += m_btn_radix.Width;
            min_size.Width += m_btn_help.Width;
            min_size.Height = m_btn_radix.Height;

            // Sanity check min. width
            if (this.Size.Width < min_size.Width)
            {
                this.Size = min_size;
            }

            // Apply correct heights
            this.Size = new Size(this.Size.Width, m_btn_radix.Height);
        }

        /// <summary>
        /// Ignores the proposed size and returns the current width with the radix button height.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            Size pref_size = this.Size;
            pref_size.Height = m_btn_radix.Height;
            return pref_size;
        }


        /// <summary>
        /// Cycles Hex, then Dec, then Bin, then back to Hex, skipping any format that is not
        /// allowed. If neither other format is allowed, the format stays. It sets m_format directly
        /// instead of using the Format setter, then redraws.
        /// </summary>
        private void m_btn_radix_Click(object sender, EventArgs e)
        {
            switch (m_format)
            {
                case DataFormat.Hexadecimal:
                    if (this.AllowDecimal)
                    {
                        m_format = DataFormat.Decimal;
                    }
                    else if (this.AllowBinary)
                    {
                        m_format = DataFormat.Binary;
                    }
                    break;

                case DataFormat.Decimal:
                    if (this.AllowBinary)
                    {
                        m_format = DataFormat.Binary;
                    }
                    else if (this.AllowHexadecimal)
                    {
                        m_format = DataFormat.Hexadecimal;
                    }
                    break;

                default:
                    if (this.AllowHexadecimal)
                    {
                        m_format = DataFormat.Hexadecimal;
                    }
                    else if (this.AllowDecimal)
                    {
                        m_format = DataFormat.Decimal;
                    }
                    break;
            }

            UpdateFormat();
            ChangeData();
        }

        private void m_btn_help_Click(object sender, EventArgs e)
        {
            // Swallows the first click after the pop-up deactivates, so the click that closed the
            // pop-up does not open it again at once.
            if (m_was_active == true)
            {
                m_was_active = false;
                return;
            }

            // A new form is created on each open and is seeded from the raw fields. It gets the
            // stored mask even when don't cares are disabled.
            m_byte_input_form = new ByteInputForm();
            m_byte_input_form.AutoSize = true;
            m_byte_input_form.Value = m_byte;
            m_byte_input_form.DontCare = m_dont_care_mask;
            m_byte_input_form.DontCareEnabled = m_dont_care;
            m_byte_input_form.Format = this.m_format;
            m_byte_input_form.Deactivate += new EventHandler(byte_input_form_Deactivate);
            m_byte_input_form.AlignToControl(this.m_btn_help);
            m_byte_input_form.Show();
        }

        /// <summary>
        /// Copies the form's value, mask and format back through the public setters. Each setter
        /// redraws and raises ValueChanged, and the format is applied only if it is allowed.
        /// </summary>
        private void byte_input_form_Deactivate(object sender, EventArgs e)
        {
            this.Value = m_byte_input_form.Value;
            this.DontCare = m_byte_input_form.DontCare;
            this.Format = m_byte_input_form.Format;
            m_byte_input_form.Close();

            m_was_active = true;
        }

        /// <summary>
        /// Commits the text as typed. ParseByteInput redraws and raises ValueChanged even if the
        /// text has not changed.
        /// </summary>
        private void m_txt_byte_Leave(object sender, EventArgs e)
        {
            // With don't cares disabled the stored mask is kept, as in TextChanged.
            Byte kept_mask = m_dont_care_mask;
            ParseByteInput(m_txt_byte.Text);
            if (this.m_dont_care == false)
            {
                m_dont_care_mask = kept_mask;
            }
        }

        private void m_txt_byte_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 0x16 is CTRL-V for Pasting... if it passes, let it pass.
            if (e.KeyChar == 0x16)
            {
                // Ctrl+V is judged on the whole clipboard text instead of on the key character.
                e.Handled = CheckClipboard();
                return;
            }
            // Check the following cases for letting key-presses pass:
            // 1) "BACKSPACE" Key
            // 2) "DONT CARE" when dont cares are enabled
            // 3) Primitive Hex letters (A - F) when format is Hexadecimal
            // 4) Any '1' or '0' when the format is Binary
            // 5) Any digit (0 - 9) when in the format is Decimal || Hexadecimal

            e.Handled = CheckModifyKeys(e.KeyChar);

            switch (m_format)
            {
                case DataFormat.Hexadecimal:
                    // e.Handled stays true, which blocks the key, only when every check rejects
                    // it. For hex this means the key is neither backspace, a digit, a hex letter,
                    // nor an allowed 'X'.
                    e.Handled &= CheckDecInput(e.KeyChar);
                    e.Handled &= CheckHexInput(e.KeyChar);
                    break;

                case DataFormat.Decimal:
                    e.Handled &= CheckDecInput(e.KeyChar);
                    break;

                case DataFormat.Binary:
                    e.Handled &= CheckBinInput(e.KeyChar);

                    break;

                default:
                    break;
            }
        }

        private void m_txt_byte_TextChanged(object sender, EventArgs e)
        {
            // Live parsing happens only while ValueChanged has a subscriber. Without one, typed
            // text is stored only when the box loses focus.
            if (ValueChanged != null && m_redrawing == false)
            {
                if (ParseTempByteInput(m_txt_byte.Text) == true)
                {
                    m_byte = m_temp_byte;
                    if (this.m_dont_care == true)
                    {
                        // With don't cares disabled, the stored mask is kept and 0xFF is reported
                        // below.
                        m_dont_care_mask = m_temp_dont_care_mask;
                    }

                    // FireEvent
                    EventArgsByteInput arg = new EventArgsByteInput();

                    arg.m_byte = this.m_byte;

                    if (this.m_dont_care == false)
                    {
                        arg.m_dont_care_mask = 0xFF;
                    }
                    else
                    {
                        arg.m_dont_care_mask = this.m_dont_care_mask;
                    }

                    // Raised directly instead of through ChangeData, so the text being typed is
                    // not rewritten.
                    ValueChanged(this, arg);
                }
            }
        }

        /// <summary>
        /// Handles both focus entering the control and the mouse entering the drop-down button.
        /// Either one clears the flag that swallows a click.
        /// </summary>
        private void ByteInputControl_Enter(object sender, EventArgs e)
        {
            if (m_was_active)
            {
                m_was_active = false;
            }
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The text box takes the stretching first column, the radix button the
        /// middle column and the drop-down button the right column.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_txt_byte = new TextBox();
            this.m_btn_help = new Button();
            this.m_tlp_input_control = new TableLayoutPanel();
            this.m_btn_radix = new Button();
            this.m_tlp_input_control.SuspendLayout();
            this.SuspendLayout();

            // m_txt_byte
            this.m_txt_byte.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.m_txt_byte.CharacterCasing = CharacterCasing.Upper;
            this.m_txt_byte.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this.m_txt_byte.Location = new Point(0, 2);
            this.m_txt_byte.Margin = new Padding(0);
            this.m_txt_byte.MaxLength = 2;
            this.m_txt_byte.Name = "m_txt_byte";
            this.m_txt_byte.Size = new Size(47, 20);
            this.m_txt_byte.TabIndex = 0;
            this.m_txt_byte.Text = "FF";
            this.m_txt_byte.Leave += new EventHandler(this.m_txt_byte_Leave);
            this.m_txt_byte.KeyPress += new KeyPressEventHandler(this.m_txt_byte_KeyPress);
            this.m_txt_byte.TextChanged += new EventHandler(this.m_txt_byte_TextChanged);

            // m_btn_help
            this.m_btn_help.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.m_btn_help.FlatAppearance.BorderSize = 0;
            this.m_btn_help.FlatAppearance.MouseDownBackColor = SystemColors.Control;
            this.m_btn_help.FlatAppearance.MouseOverBackColor = SystemColors.Control;
            this.m_btn_help.FlatStyle = FlatStyle.Flat;
            this.m_btn_help.Image = Properties.Resources.common_control__drop_down;
            this.m_btn_help.Location = new Point(83, 1);
            this.m_btn_help.Margin = new Padding(0);
            this.m_btn_help.Name = "m_btn_help";
            this.m_btn_help.Size = new Size(23, 23);
            this.m_btn_help.TabIndex = 2;
            this.m_btn_help.UseVisualStyleBackColor = true;
            this.m_btn_help.Click += new EventHandler(this.m_btn_help_Click);
            this.m_btn_help.MouseEnter += new EventHandler(this.ByteInputControl_Enter);

            // m_tlp_input_control
            this.m_tlp_input_control.AutoSize = true;
            this.m_tlp_input_control.ColumnCount = 3;
            this.m_tlp_input_control.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.m_tlp_input_control.ColumnStyles.Add(new ColumnStyle());
            this.m_tlp_input_control.ColumnStyles.Add(new ColumnStyle());
            this.m_tlp_input_control.Controls.Add(this.m_txt_byte, 0, 0);
            this.m_tlp_input_control.Controls.Add(this.m_btn_help, 2, 0);
            this.m_tlp_input_control.Controls.Add(this.m_btn_radix, 1, 0);
            this.m_tlp_input_control.Dock = DockStyle.Fill;
            this.m_tlp_input_control.Location = new Point(0, 0);
            this.m_tlp_input_control.Margin = new Padding(0);
            this.m_tlp_input_control.Name = "m_tlp_input_control";
            this.m_tlp_input_control.RowCount = 1;
            this.m_tlp_input_control.RowStyles.Add(new RowStyle());
            this.m_tlp_input_control.Size = new Size(106, 25);
            this.m_tlp_input_control.TabIndex = 2;

            // m_btn_radix
            this.m_btn_radix.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.m_btn_radix.AutoSize = true;
            this.m_btn_radix.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.m_btn_radix.Location = new Point(47, 1);
            this.m_btn_radix.Margin = new Padding(0);
            this.m_btn_radix.Name = "m_btn_radix";
            this.m_btn_radix.Size = new Size(36, 23);
            this.m_btn_radix.TabIndex = 1;
            this.m_btn_radix.Text = "Hex";
            this.m_btn_radix.UseVisualStyleBackColor = true;
            this.m_btn_radix.Click += new EventHandler(this.m_btn_radix_Click);

            // ByteInputControl
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_tlp_input_control);
            this.Name = "ByteInputControl";
            this.Size = new Size(106, 25);
            this.Enter += new EventHandler(this.ByteInputControl_Enter);
            this.m_tlp_input_control.ResumeLayout(false);
            this.m_tlp_input_control.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        // Extemded EventArguments
        public class EventArgsByteInput : EventArgs
        {
            /// <summary>
            /// The byte and its care mask. Bits that are 0 in m_dont_care_mask were entered as 'X'.
            /// </summary>
            public Byte m_byte;
            public Byte m_dont_care_mask;
        }
    }
}

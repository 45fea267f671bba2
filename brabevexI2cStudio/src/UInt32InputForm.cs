/*
 * Edits a 32-bit value together with a per-bit don't-care mask, shown at once as hexadecimal text,
 * decimal text and 32 three-state bit controls. The shared state is m_value plus m_dont_care_mask,
 * where a set mask bit means the bit is significant and a clear bit means don't care. Text boxes
 * are parsed into that state when they lose focus or the form deactivates, bit controls write into
 * it on BitStateChanged, and UpdateDisplay then redraws the other representations. Values given
 * through Value and DontCare are also kept as reset copies, which Escape and the reset button
 * restore.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    public partial class UInt32InputForm : Form
    {
        /// <summary>
        /// Current value; bits whose mask bit is clear are ignored when displayed.
        /// </summary>
        private UInt32 m_value;
        /// <summary>
        /// Bit n set means bit n of m_value is significant; cleared means don't care. All ones
        /// means a fully specified value.
        /// </summary>
        private UInt32 m_dont_care_mask;
        /// <summary>
        /// Copies taken whenever Value or DontCare is assigned from outside; ResetSettings restores
        /// from them.
        /// </summary>
        private UInt32 m_value_reset;
        private UInt32 m_dont_care_mask_reset;
        private Boolean m_dont_care;
        private DataFormat m_format;

        /// <summary>
        /// Index n holds the control for bit n, so IndexOf on a control gives its bit number and
        /// UpdateDisplay can walk the list with a shifting mask.
        /// </summary>
        private readonly List<BitControl> m_bit_control_list;

        public UInt32InputForm()
        {
            InitializeComponent();

            m_txt_dec.GotFocus += new System.EventHandler(this.m_txt_dec_GotFocus);
            m_txt_hex.GotFocus += new System.EventHandler(this.m_txt_hex_GotFocus);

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
            m_bit_16.GotFocus += new EventHandler(m_bit_cntrl_GotFocus);
            m_bit_17.GotFocus += new EventHandler(m_bit_cntrl_GotFocus);
            m_bit_18.GotFocus += new EventHandler(m_bit_cntrl_GotFocus);
            m_bit_19.GotFocus += new EventHandler(m_bit_cntrl_GotFocus);
            m_bit_20.GotFocus += new EventHandler(m_bit_cntrl_GotFocus);
            m_bit_21.GotFocus += new EventHandler(m_bit_cntrl_GotFocus);
            m_bit_22.GotFocus += new EventHandler(m_bit_cntrl_GotFocus);
            m_bit_23.GotFocus += new EventHandler(m_bit_cntrl_GotFocus);
            m_bit_24.GotFocus += new EventHandler(m_bit_cntrl_GotFocus);
            m_bit_25.GotFocus += new EventHandler(m_bit_cntrl_GotFocus);
            m_bit_26.GotFocus += new EventHandler(m_bit_cntrl_GotFocus);
            m_bit_27.GotFocus += new EventHandler(m_bit_cntrl_GotFocus);
            m_bit_28.GotFocus += new EventHandler(m_bit_cntrl_GotFocus);
            m_bit_29.GotFocus += new EventHandler(m_bit_cntrl_GotFocus);
            m_bit_30.GotFocus += new EventHandler(m_bit_cntrl_GotFocus);
            m_bit_31.GotFocus += new EventHandler(m_bit_cntrl_GotFocus);

            // An empty ContextMenu replaces the text boxes' built-in edit menu, so text pasted
            // from the right-click menu cannot bypass the KeyPress filtering.
            m_txt_hex.ContextMenu = new ContextMenu();
            m_txt_dec.ContextMenu = new ContextMenu();

            // Start as a fully specified zero: every mask bit set, so no bit is shown as don't
            // care.
            m_value = 0;
            m_dont_care_mask = UInt32.MaxValue;
            m_value_reset = 0;
            m_dont_care_mask_reset = UInt32.MaxValue;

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
            m_bit_control_list.Add(m_bit_16);
            m_bit_control_list.Add(m_bit_17);
            m_bit_control_list.Add(m_bit_18);
            m_bit_control_list.Add(m_bit_19);
            m_bit_control_list.Add(m_bit_20);
            m_bit_control_list.Add(m_bit_21);
            m_bit_control_list.Add(m_bit_22);
            m_bit_control_list.Add(m_bit_23);
            m_bit_control_list.Add(m_bit_24);
            m_bit_control_list.Add(m_bit_25);
            m_bit_control_list.Add(m_bit_26);
            m_bit_control_list.Add(m_bit_27);
            m_bit_control_list.Add(m_bit_28);
            m_bit_control_list.Add(m_bit_29);
            m_bit_control_list.Add(m_bit_30);
            m_bit_control_list.Add(m_bit_31);
        }

        /// <summary>
        /// Places the form directly below ctl if it fits above the bottom of the working area,
        /// otherwise directly above it. Example: ctl at screen Y 700 with height 20, working height
        /// 1040, form height 300: 1040 - 700 - 20 = 320 &gt; 300, so Y = 720.
        /// </summary>
        public void AlignToControl(Control ctl)
        {
            // Location is relative to the parent, so the parent converts it to screen coordinates.
            Point ptctl = ctl.Parent.PointToScreen(ctl.Location);
            Size szscreen = Screen.FromControl(ctl).WorkingArea.Size;
            Point ptpos = new Point();

            if (this.Height < (szscreen.Height - ptctl.Y - ctl.Height))
            {
                ptpos.Y = ptctl.Y + ctl.Height;
            }
            else
            {
                ptpos.Y = ptctl.Y - this.Height;
            }

            // If the form is wider than the distance from the screen's left edge to ctl's right
            // edge, the form's right edge is aligned with ctl's right edge. Example: form width
            // 250, ctl X 400 and width 80 gives X = 400 - 250 + 80 = 230.
            if (this.Width < ptctl.X + ctl.Width)
            {
                ptpos.X = ptctl.X - this.Width + ctl.Width;
            }
            else
            {
                ptpos.X = ptctl.X;
            }
            
            this.Location = ptpos;
        }

        /// <summary>
        /// Switches don't-care entry on or off for every bit control and gates typing X in the hex
        /// box.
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

                foreach (BitControl bit in m_bit_control_list)
                {
                    bit.DontCareEnabled = value;
                }
            }
        }

        public UInt32 DontCare
        {
            get
            {
                return m_dont_care_mask;
            }
            // Setting the mask also makes it the reset mask and redraws all three views.
            set
            {
                m_dont_care_mask = value;
                m_dont_care_mask_reset = value;

                this.UpdateDisplay(DataFormat.Hexadecimal);
                this.UpdateDisplay(DataFormat.Decimal);
                this.UpdateDisplay(DataFormat.Binary);
            }
        }

        public UInt32 Value
        {
            get
            {
                return m_value;
            }
            // Setting the value also makes it the reset value, so Escape or the reset button
            // return to it rather than to zero.
            set
            {
                m_value = value;
                m_value_reset = value;

                this.UpdateDisplay(DataFormat.Hexadecimal);
                this.UpdateDisplay(DataFormat.Decimal);
                this.UpdateDisplay(DataFormat.Binary);
            }
        }

        public DataFormat Format
        {
            get
            {
                return m_format;
            }
            // Stores the format and moves focus to the matching editor; the GotFocus handlers
            // later keep m_format in step as the user moves between views.
            set
            {
                m_format = value;

                switch (m_format)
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


        /// <summary>
        /// Redraws one view from m_value and m_dont_care_mask; callers pick which views to refresh
        /// so the view being edited is not overwritten.
        /// </summary>
        private void UpdateDisplay(DataFormat format)
        {
            StringBuilder builder;
            UInt32 mask = 1;

            switch (format)
            {
                case DataFormat.Hexadecimal:
                    builder = new StringBuilder();

                    // Walks nibbles from most to least significant. Each fully significant nibble
                    // prints its hex digit, a fully don't-care nibble prints X, and a partly
                    // masked nibble prints '-'. Example: value 0x12345678 with mask 0xFFFF0FF0
                    // gives "1234X67X".
                    for (int i = 7; i >= 0; i--)
                    {
                        UInt32 nibble = ((m_value >> (4 * i)) & 0x0F);
                        UInt32 nibble_mask = ((m_dont_care_mask >> (4 * i)) & 0x0F);

                        if (nibble_mask == 0x0F)
                        {
                            builder.AppendFormat("{0:X}", nibble);
                        }
                        else if (nibble_mask == 0x00)
                        {
                            builder.Append("X");
                        }
                        else
                        {
                            builder.Append("-");
                        }
                    }

                    m_txt_hex.Text = builder.ToString();
                    break;

                case DataFormat.Decimal:

                    // Decimal can show a mixed mask only as a whole, so a partial mask appears as
                    // ten dashes.
                    if (m_dont_care_mask == UInt32.MaxValue)
                    {
                        m_txt_dec.Text = m_value.ToString();
                    }
                    else if (m_dont_care_mask == UInt32.MinValue)
                    {
                        m_txt_dec.Text = "XXXXXXXXXX";
                    }
                    else
                    {
                        m_txt_dec.Text = "----------";
                    }
                    break;

                case DataFormat.Binary:

                    // The list is ordered bit 0 to bit 31, so mask starts at 1 and moves up one
                    // bit per control.
                    foreach (BitControl control in m_bit_control_list)
                    {
                        if ((m_dont_care_mask & mask) == 0)
                        {
                            control.Status = BitState.DONTCARE;
                        }
                        else if ((m_value & mask) != 0)
                        {
                            control.Status = BitState.HIGH;
                        }
                        else
                        {
                            control.Status = BitState.LOW;
                        }

                        mask = mask << 1;
                    }

                    break;
            }
        }

        /// <summary>
        /// Reads the hex text into m_value and the mask. Text containing '-' (a partly masked
        /// nibble) cannot be expressed, so parsing is skipped and state stays unchanged.
        /// </summary>
        private void ParseHexInput()
        {
            String input;
            String mask_input = m_txt_hex.Text;

            if (mask_input.Contains("-"))
            {
                return;
            }
            else
            {
                // The designer sets upper-case character casing, so a typed x already appears as
                // X. Each X parses as a zero digit.
                input = mask_input.Replace("X", "0");
            }

            try
            {
                m_value = UInt32.Parse(input, System.Globalization.NumberStyles.HexNumber);
            }
            catch (OverflowException)
            {
                // Out-of-range input clamps to all ones; unparsable text such as an empty box
                // becomes zero.
                m_value = UInt32.MaxValue;
            }
            catch (FormatException)
            {
                m_value = UInt32.MinValue;
            }

            if (mask_input.IndexOf("X") == -1)
            {
                m_dont_care_mask = UInt32.MaxValue;
                return;
            }

            // Left-padding with '0' right-aligns the digits so the loop's first eight characters
            // map to nibbles 7 down to 0. Example, if MaxLength is 8: "12X4" becomes "000012X4",
            // giving mask 0xFFFFFF0F.
            mask_input = mask_input.PadLeft(m_txt_hex.MaxLength, '0');
            m_dont_care_mask = 0;

            for (int i = 0; i < 8; i++)
            {
                m_dont_care_mask = m_dont_care_mask << 4;

                if (mask_input[i] != 'X')
                {
                    m_dont_care_mask = m_dont_care_mask + 0x0F;
                }
            }
        }

        /// <summary>
        /// Same flow as ParseHexInput, but decimal has no per-digit mapping: X only counts when the
        /// padded text is entirely X, which makes the whole value don't care.
        /// </summary>
        private void ParseDecInput()
        {
            String input;
            String mask_input = m_txt_dec.Text;

            if (mask_input.Contains("-"))
            {
                return;
            }
            else
            {
                input = mask_input.Replace("X", "0");
            }

            try
            {
                m_value = UInt32.Parse(input, System.Globalization.NumberStyles.Integer);
            }
            catch (OverflowException)
            {
                m_value = UInt32.MaxValue;
            }
            catch (FormatException)
            {
                m_value = UInt32.MinValue;
            }

            if (mask_input.IndexOf("X") == -1)
            {
                m_dont_care_mask = UInt32.MaxValue;
                return;
            }

            mask_input = mask_input.PadLeft(m_txt_dec.MaxLength, '0');
            // After the X characters are removed, an empty string means every position was X, as
            // in the "XXXXXXXXXX" display. In any other case the mask keeps its previous value.
            mask_input = mask_input.Replace("X", "");
            if (mask_input.Length == 0)
            {
                m_dont_care_mask = UInt32.MinValue;
            }
        }

        /// <summary>
        /// The Check methods return true when the key should be suppressed (KeyPress Handled).
        /// Backspace is always let through.
        /// </summary>
        private Boolean CheckModifyKeys(Char chr)
        {
            if (chr == (Char)Keys.Back)
            {
                return false;
            }

            return true;
        }

        private Boolean CheckDecInput(Char chr)
        {
            if (Char.IsDigit(chr) == false)
            {
                return true;
            }

            return false;
        }

        private Boolean CheckHexInput(Char chr)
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
                    return false;
                case 'X':
                case 'x':
                    // X is accepted only while don't-care entry is enabled.
                    if (m_dont_care == true)
                    {
                        return false;
                    }
                    return true;
                default:
                    return true;
            }

        }

        /// <summary>
        /// Return hides the form and keeps the edits; Escape first restores the reset value and
        /// mask. A true result tells the KeyPress handlers to skip their filtering.
        /// </summary>
        private Boolean EscapeKeys(Char chr)
        {
            if (chr == (Char)Keys.Escape)
            {
                this.ResetSettings();
                this.Visible = false;
                return true;
            }

            if (chr == (Char)Keys.Return)
            {
                this.Visible = false;
                return true;
            }

            return false;
        }

        private void ResetSettings()
        {
            m_value = m_value_reset;
            m_dont_care_mask = m_dont_care_mask_reset;

            this.UpdateDisplay(DataFormat.Hexadecimal);
            this.UpdateDisplay(DataFormat.Decimal);
            this.UpdateDisplay(DataFormat.Binary);
        }

        /// <summary>
        /// When a text box holds focus, the change is treated as coming from that box's text: it is
        /// reparsed and only the other text view is refreshed.
        /// </summary>
        private void m_BitStateChanged(Object sender, BitControl.BitStateChangedEventArgs e)
        {
            if (m_txt_hex.Focused == true)
            {
                this.ParseHexInput();
                this.UpdateDisplay(DataFormat.Decimal);
                return;
            }

            if (m_txt_dec.Focused == true)
            {
                this.ParseDecInput();
                this.UpdateDisplay(DataFormat.Hexadecimal);
                return;
            }

            // The list index is the bit number. 1 << 31 is negative as an int, and in the default
            // unchecked context casting it to UInt32 gives 0x80000000.
            int bit_no = m_bit_control_list.IndexOf((BitControl)sender);
            int exp = 1 << bit_no;

            switch (e.State)
            {
                case BitState.DONTCARE:
                    // DONTCARE only clears the mask bit, leaving the stored value bit as it was.
                    // HIGH and LOW both make the bit significant again. Example: bit 5, exp 32.
                    m_dont_care_mask &= ~((UInt32)exp);
                    break;
                case BitState.HIGH:
                    m_dont_care_mask |= (UInt32)exp;
                    m_value |= (UInt32)exp;
                    break;
                case BitState.LOW:
                    m_dont_care_mask |= (UInt32)exp;
                    m_value &= ~((UInt32)exp);
                    break;
            }

            // Binary is not redrawn here, because the bit controls already show the new state.
            this.UpdateDisplay(DataFormat.Hexadecimal);
            this.UpdateDisplay(DataFormat.Decimal);
        }

        private void m_txt_hex_Leave(Object sender, EventArgs e)
        {
            this.ParseHexInput();
            this.UpdateDisplay(DataFormat.Decimal);
            this.UpdateDisplay(DataFormat.Binary);
        }

        private void m_txt_dec_Leave(Object sender, EventArgs e)
        {
            this.ParseDecInput();
            this.UpdateDisplay(DataFormat.Hexadecimal);
            this.UpdateDisplay(DataFormat.Binary);
        }

        /// <summary>
        /// When the form is deactivated, the focused text box is parsed so its edits reach m_value,
        /// but no view is redrawn.
        /// </summary>
        private void WordInputForm_Deactivate(Object sender, EventArgs e)
        {
            if(m_txt_hex.Focused == true)
            {
                this.ParseHexInput();
                return;
            }

            if (m_txt_dec.Focused == true)
            {
                this.ParseDecInput();
                return;
            }
        }

        private void m_btn_reset_Click(Object sender, EventArgs e)
        {
            this.ResetSettings();
        }

        private void m_txt_hex_KeyPress(Object sender, KeyPressEventArgs e)
        {
            if (this.EscapeKeys(e.KeyChar))
            {
                return;
            }

            // A key is suppressed only if every check rejects it, so Backspace, digits, A–F and
            // (when enabled) X get through.
            e.Handled = this.CheckModifyKeys(e.KeyChar);
            e.Handled &= this.CheckDecInput(e.KeyChar);
            e.Handled &= this.CheckHexInput(e.KeyChar);
        }

        private void m_txt_dec_KeyPress(Object sender, KeyPressEventArgs e)
        {
            if (this.EscapeKeys(e.KeyChar))
            {
                return;
            }

            e.Handled = this.CheckModifyKeys(e.KeyChar);

            // Once the decimal text shows X's, only Backspace is accepted until they are gone. X
            // can never be typed here, only produced by UpdateDisplay.
            if (m_txt_dec.Text.Contains("X") == false)
            {
                e.Handled &= this.CheckDecInput(e.KeyChar);
            }
        }

        /// <summary>
        /// Bit controls and the reset button only react to Escape and Return.
        /// </summary>
        private void m_KeyPress(Object sender, KeyPressEventArgs e)
        {
            this.EscapeKeys(e.KeyChar);
        }

        /// <summary>
        /// These handlers only record which view was used last; they do not refresh anything.
        /// </summary>
        private void m_bit_cntrl_GotFocus(Object sender, EventArgs e)
        {
            m_format = DataFormat.Binary;
        }

        private void m_txt_hex_GotFocus(Object sender, EventArgs e)
        {
            m_format = DataFormat.Hexadecimal;
        }

        private void m_txt_dec_GotFocus(Object sender, EventArgs e)
        {
            m_format = DataFormat.Decimal;
        }
    }
}

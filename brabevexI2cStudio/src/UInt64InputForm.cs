/*
 * Runs a pop-up editor for one 64-bit unsigned value in which each bit can also be marked as
 * "don't care". The value appears in three synchronised views: a hexadecimal text box, a decimal
 * text box and a grid of 64 bit controls. All three read and write the shared fields m_value and
 * m_dont_care_mask. Each edit parses its source view into those fields, and UpdateDisplay then
 * rewrites the other views. A caller sets Value and DontCare, which also become the snapshot that
 * Escape or the reset button restore, then positions the form with AlignToControl. Enter hides the
 * form and keeps the edits.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;

namespace brabevex.I2cStudio
{
    public partial class UInt64InputForm : Form
    {
        #region Variables
        /// <summary>
        /// Current value; bits whose mask bit is 0 are kept but displayed as don't-care.
        /// </summary>
        ulong m_value;
        /// <summary>
        /// A 1 bit means that bit is defined and a 0 bit means don't-care, so UInt64.MaxValue means
        /// a fully specified value.
        /// </summary>
        ulong m_dont_care_mask;

        /// <summary>
        /// Snapshot that ResetSettings restores, written only by the Value setter.
        /// </summary>
        ulong m_value_reset;
        /// <summary>
        /// Mask snapshot that ResetSettings restores, written only by the DontCare setter.
        /// </summary>
        ulong m_dont_care_mask_reset;

        /// <summary>
        /// Besides being pushed to every bit control, this flag decides whether X may be typed into
        /// the hex box.
        /// </summary>
        bool m_dont_care;
        /// <summary>
        /// Tracks which view was focused last, updated by the GotFocus handlers and by the Format
        /// setter.
        /// </summary>
        DataFormat m_format;

        /// <summary>
        /// Index equals bit position: UpdateDisplay walks the list with a shifting single-bit mask,
        /// and m_BitStateChanged uses IndexOf to find the bit, so the add order below must stay 0
        /// through 63.
        /// </summary>
        readonly List<BitControl> m_bit_control_list;
        #endregion

        public UInt64InputForm()
        {
            InitializeComponent();

            // GotFocus handlers are wired here rather than in InitializeComponent, and they keep
            // m_format in step with the view the user entered.
            m_txt_dec.GotFocus += new System.EventHandler(this.m_txt_dec_GotFocus);
            m_txt_hex.GotFocus += new System.EventHandler(this.m_txt_hex_GotFocus);
            m_bit_0.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_1.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_2.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_3.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_4.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_5.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_6.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_7.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_8.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_9.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_10.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_11.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_12.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_13.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_14.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_15.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_16.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_17.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_18.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_19.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_20.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_21.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_22.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_23.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_24.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_25.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_26.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_27.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_28.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_29.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_30.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_31.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_32.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_33.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_34.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_35.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_36.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_37.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_38.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_39.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_40.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_41.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_42.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_43.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_44.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_45.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_46.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_47.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_48.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_49.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_50.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_51.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_52.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_53.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_54.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_55.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_56.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_57.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_58.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_59.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_60.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_61.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_62.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);
            m_bit_63.GotFocus += new System.EventHandler(this.m_bit_cntrl_GotFocus);

            // An empty ContextMenu replaces the text boxes' default edit menu, so right-click
            // offers no cut or paste; text can only arrive through the filtered KeyPress path.
            m_txt_hex.ContextMenu = new System.Windows.Forms.ContextMenu();
            m_txt_dec.ContextMenu = new System.Windows.Forms.ContextMenu();

            // Starts as 0 with every bit defined, and the reset snapshot matches until a caller
            // assigns Value or DontCare.
            m_value = 0;
            m_dont_care_mask = UInt64.MaxValue;

            m_value_reset = 0;
            m_dont_care_mask_reset = UInt64.MaxValue;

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
            m_bit_control_list.Add(m_bit_32);
            m_bit_control_list.Add(m_bit_33);
            m_bit_control_list.Add(m_bit_34);
            m_bit_control_list.Add(m_bit_35);
            m_bit_control_list.Add(m_bit_36);
            m_bit_control_list.Add(m_bit_37);
            m_bit_control_list.Add(m_bit_38);
            m_bit_control_list.Add(m_bit_39);
            m_bit_control_list.Add(m_bit_40);
            m_bit_control_list.Add(m_bit_41);
            m_bit_control_list.Add(m_bit_42);
            m_bit_control_list.Add(m_bit_43);
            m_bit_control_list.Add(m_bit_44);
            m_bit_control_list.Add(m_bit_45);
            m_bit_control_list.Add(m_bit_46);
            m_bit_control_list.Add(m_bit_47);
            m_bit_control_list.Add(m_bit_48);
            m_bit_control_list.Add(m_bit_49);
            m_bit_control_list.Add(m_bit_50);
            m_bit_control_list.Add(m_bit_51);
            m_bit_control_list.Add(m_bit_52);
            m_bit_control_list.Add(m_bit_53);
            m_bit_control_list.Add(m_bit_54);
            m_bit_control_list.Add(m_bit_55);
            m_bit_control_list.Add(m_bit_56);
            m_bit_control_list.Add(m_bit_57);
            m_bit_control_list.Add(m_bit_58);
            m_bit_control_list.Add(m_bit_59);
            m_bit_control_list.Add(m_bit_60);
            m_bit_control_list.Add(m_bit_61);
            m_bit_control_list.Add(m_bit_62);
            m_bit_control_list.Add(m_bit_63);
        }

        /// <summary>
        /// Places the form directly below ctl if it fits within the screen's working-area height,
        /// otherwise directly above it. Horizontally it left-aligns with ctl unless the form is
        /// wider than the space up to ctl's right edge.
        /// </summary>
        public void AlignToControl(Control ctl)
        {
            Point abs_loc;
            Size desktop_area;
            Point form_loc;

            abs_loc = ctl.Parent.PointToScreen(ctl.Location);
            desktop_area = Screen.FromControl(ctl).WorkingArea.Size;
            form_loc = new Point();

            // Example: ctl at screen Y 500 with height 20, working height 1000, form height 300:
            // 300 < 480, so the form goes at Y 520; with ctl at Y 800, 300 < 180 fails and the
            // form goes at Y 500, ending at the control's top.
            if (this.Height < (desktop_area.Height - abs_loc.Y - ctl.Height))
            {
                form_loc.Y = abs_loc.Y + ctl.Height;
            }
            else
            {
                form_loc.Y = abs_loc.Y - this.Height;
            }

            // Example: form width 400 and ctl at X 600 with width 50: 400 < 650, so X = 600 - 400
            // + 50 = 250 and the right edges line up; with ctl at X 100, 400 < 150 fails and X =
            // 100.
            if (this.Width < (abs_loc.X + ctl.Width))
            {
                form_loc.X = abs_loc.X - this.Width + ctl.Width;
            }
            else
            {
                form_loc.X = abs_loc.X;
            }

            this.Location = form_loc;
        }
        #region Properties
        /// <summary>
        /// Setting this pushes the flag to all 64 bit controls and also enables typing X in the hex
        /// box. It does not change the current mask.
        /// </summary>
        public bool DontCareEnabled
        {
            get { return m_dont_care; }
            set
            {
                m_dont_care = value;
                foreach (BitControl ctrl in m_bit_control_list)
                {
                    ctrl.DontCareEnabled = value;
                }
            }
        }
        /// <summary>
        /// Assigning this also overwrites the reset snapshot, so Escape and the reset button return
        /// to the mask the caller last set. All three views are redrawn.
        /// </summary>
        public ulong DontCare
        {
            get { return m_dont_care_mask; }
            set
            {
                m_dont_care_mask = value;
                m_dont_care_mask_reset = value;
                UpdateDisplay(DataFormat.Hexadecimal);
                UpdateDisplay(DataFormat.Decimal);
                UpdateDisplay(DataFormat.Binary);
            }
        }
        /// <summary>
        /// Like DontCare, this updates both the live value and the reset snapshot and then redraws
        /// every view.
        /// </summary>
        public ulong Value
        {
            get { return m_value; }
            set
            {
                m_value = value;
                m_value_reset = value;
                UpdateDisplay(DataFormat.Hexadecimal);
                UpdateDisplay(DataFormat.Decimal);
                UpdateDisplay(DataFormat.Binary);
            }
        }
        /// <summary>
        /// Moves keyboard focus to the matching view, and the GotFocus handlers then record the
        /// format again. Binary focuses the group box rather than a single bit.
        /// </summary>
        public DataFormat Format
        {
            get { return m_format; }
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
        #endregion

        #region Controller
        /// <summary>
        /// Rewrites one view from m_value and m_dont_care_mask. Callers refresh only the views
        /// other than the one being edited.
        /// </summary>
        private void UpdateDisplay(DataFormat format)
        {
            switch (format)
            {
                case DataFormat.Hexadecimal:
                    {
                        StringBuilder hex_string;
                        ulong value, mask;
                        hex_string = new StringBuilder();

                        // Walks the 16 nibbles from most significant to least, so the text always
                        // has 16 characters with leading zeros.
                        for (int i = 15; i >= 0; i--)
                        {
                            //Get nibble from long
                            value = (m_value >> (i * 4)) & 0x0F;
                            mask = (m_dont_care_mask >> (i * 4)) & 0x0F;

                            // A fully defined nibble shows its hex digit and a fully don't-care
                            // nibble shows X. A partly defined nibble, such as mask 0x3, shows
                            // '-'. ParseHexInput ignores text containing '-', so such per-bit
                            // masks are not overwritten when the box loses focus.
                            if (mask == 0x0F)
                            {
                                hex_string.AppendFormat("{0:X}", value);
                            }
                            else if (mask == 0x00)
                            {
                                hex_string.Append('X');
                            }
                            else
                            {
                                hex_string.Append('-');
                            }
                        }
                        m_txt_hex.Text = hex_string.ToString();
                        break;
                    }
                case DataFormat.Decimal:
                    // Decimal can only show a number when every bit is defined.
                    if (m_dont_care_mask == UInt64.MaxValue)
                    {
                        m_txt_dec.Text = m_value.ToString();
                    }
                    else if (m_dont_care_mask == 0)
                    {
                        // Twenty characters, the digit count of UInt64.MaxValue
                        // (18446744073709551615), so an all-don't-care value fills the same width
                        // as the longest number.
                        m_txt_dec.Text = "XXXXXXXXXXXXXXXXXXXX";
                    }
                    else
                    {
                        // A partly don't-care value has no decimal form, so it shows dashes, which
                        // ParseDecInput then ignores.
                        m_txt_dec.Text = "--------------------";
                    }
                    break;
                case DataFormat.Binary:
                    {
                        // val moves from bit 0 to bit 63 in step with the list index. A don't-care
                        // bit shows DONTCARE whatever m_value holds at that position.
                        UInt64 val = 1;
                        foreach (BitControl ctrl in m_bit_control_list)
                        {
                            if ((m_dont_care_mask & val) == 0)
                            {
                                ctrl.Status = BitState.DONTCARE;
                            }
                            else if ((m_value & val) != 0)
                            {
                                ctrl.Status = BitState.HIGH;
                            }
                            else
                            {
                                ctrl.Status = BitState.LOW;
                            }
                            val <<= 1;
                        }
                        break;
                    }

            }
        }

        /// <summary>
        /// Reads the hex box into m_value and m_dont_care_mask. Text containing '-' leaves both
        /// fields untouched, which keeps a mixed-nibble mask that the text cannot express.
        /// </summary>
        private void ParseHexInput()
        {
            String input = m_txt_hex.Text;
            String value;
            if (input.Contains("-"))
            {
                return;
            }

            // Don't-care digits are stored as 0 in the value. For example, "1X" parses as 0x10.
            value = input.Replace("X", "0");
            try
            {
                m_value = UInt64.Parse(value, NumberStyles.HexNumber);
            }
            catch(OverflowException)
            {
                // More than 16 significant hex digits clamps to the largest value instead of
                // failing.
                m_value = UInt64.MaxValue;
            }
            catch (FormatException)
            {
                // Text that does not parse, such as an empty box, becomes 0.
                m_value = 0;
            }

            // Without any X, every bit becomes defined again, even if the mask had don't-care bits
            // before the edit.
            if (input.IndexOf("X") == (-1))
            {
                m_dont_care_mask = UInt64.MaxValue;
            }
            else
            {
                // Left-padding makes the text line up with the 16 nibble positions read by the
                // loop. For a 16-character limit, "1X" gives a mask of 0xFFFFFFFFFFFFFFF0: each
                // non-X character shifts in a 0xF nibble and each X a zero nibble.
                input = input.PadLeft(m_txt_hex.MaxLength, '0');
                m_dont_care_mask = 0;
                for (int i = 0; i < 16; i++)
                {
                    m_dont_care_mask <<= 4;
                    if (input[i] != 'X')
                    {
                        m_dont_care_mask += 0x0F;
                    }
                }
            }
        }

        /// <summary>
        /// Parses the decimal box the same way as ParseHexInput but with decimal digits. Text
        /// containing '-' is ignored, and X is read as 0 in the value.
        /// </summary>
        private void ParseDecInput()
        {
            String input = m_txt_dec.Text;
            String value;
            if (input.Contains("-"))
            {
                return;
            }
            value = input.Replace("X", "0");
            
            try
            {
                m_value = UInt64.Parse(value, NumberStyles.Integer);
            }
            catch (OverflowException)
            {
                m_value = UInt64.MaxValue;
            }
            catch (FormatException)
            {
                m_value = 0;
            }

            // A text without X makes the whole value defined. With X present, the mask becomes 0
            // only when nothing but X characters remain after padding with '0'; otherwise the mask
            // is left as it was.
            if (input.IndexOf("X") == (-1))
            {
                m_dont_care_mask = UInt64.MaxValue;
            }
            else
            {
                input = input.PadLeft(m_txt_dec.MaxLength, '0');
                input = input.Replace("X", "");
                if (input.Length == 0)
                {
                    m_dont_care_mask = 0;
                }
            }
        }

        /// <summary>
        /// Function returns false when backspace pressed
        /// </summary>
        /// <param name="chr"></param>
        /// <returns></returns>
        private bool CheckModifyKeys(char chr)
        {
            // Backspace returns false, meaning "do not suppress". In the KeyPress handlers, a key
            // is suppressed only when every check in the &= chain returns true.
            if (chr == (char)Keys.Back)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Returns true, meaning suppress, for anything that is not a digit.
        /// </summary>
        private bool CheckDecInput(char chr)
        {
            return !Char.IsDigit(chr);
        }
        /// <summary>
        /// Returns false, meaning allow, for A to F in either case. Lowercase input is shown in
        /// upper case by the box's Upper character casing.
        /// </summary>
        private bool CheckHexInput(char chr)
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
                    // X is accepted only when DontCareEnabled has been set, so without it the hex
                    // box cannot produce don't-care nibbles.
                    if (m_dont_care)
                    {
                        return false;
                    }
                    return true;

                default:
                    return true;
            }
        }

        /// <summary>
        /// Check for escape Keys
        /// </summary>
        /// <param name="chr">Key</param>
        /// <returns>Returns true when escape or enter was pressed</returns>
        private bool EscapeKeys(char chr)
        {
            // Escape discards edits by restoring the snapshot before hiding. Enter hides and keeps
            // the current value and mask.
            if (chr == (char)Keys.Escape)
            {
                ResetSettings();
                this.Visible = false;
                return true;
            }
            if (chr == (char)Keys.Enter)
            {
                this.Visible = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Restores the value and mask last set through Value and DontCare, then redraws all three
        /// views.
        /// </summary>
        private void ResetSettings()
        {
            m_value = m_value_reset;
            m_dont_care_mask = m_dont_care_mask_reset;

            UpdateDisplay(DataFormat.Hexadecimal);
            UpdateDisplay(DataFormat.Decimal);
            UpdateDisplay(DataFormat.Binary);
        }

        #endregion
        #region Callbacks

        /// <summary>
        /// Applies a change from one bit control to the shared value and mask, then redraws the two
        /// text views.
        /// </summary>
        private void m_BitStateChanged(object sender, BitControl.BitStateChangedEventArgs e)
        {
            // While a text box holds focus, the event does not edit the bit. Instead the focused
            // text is parsed again and the other text view refreshed, and the bit grid is not
            // touched.
            if(m_txt_hex.Focused)
            {
                ParseHexInput();
                UpdateDisplay(DataFormat.Decimal);
                return;
            }
            if (m_txt_dec.Focused)
            {
                ParseDecInput();
                UpdateDisplay(DataFormat.Hexadecimal);
                return;
            }

            // The sender's position in m_bit_control_list is its bit number.
            int bitPos = m_bit_control_list.IndexOf((BitControl)sender);
            // For bit 63 the shift gives long.MinValue, and the unsigned casts below turn that
            // into the single top bit 0x8000000000000000.
            long mask = 1L << bitPos;

            switch (e.State)
            {
                // DONTCARE clears the mask bit and leaves the value bit as it was. HIGH and LOW
                // mark the bit defined and then set or clear it. For example, bit 5 set to
                // DONTCARE turns hex nibble 1 into '-' and the decimal box into dashes.
                case BitState.DONTCARE:
                    m_dont_care_mask &= (UInt64)~mask;
                    break;
                case BitState.HIGH:
                    m_dont_care_mask |= (UInt64)mask;
                    m_value |= (UInt64)mask;
                    break;
                case BitState.LOW:
                    m_dont_care_mask |= (UInt64)mask;
                    m_value &= (UInt64)~mask;
                    break;
                default:
                    break;
            }
            UpdateDisplay(DataFormat.Hexadecimal);
            UpdateDisplay(DataFormat.Decimal);
        }

        /// <summary>
        /// Leaving the hex box commits its text and propagates it to the decimal and bit views.
        /// </summary>
        private void m_txt_hex_Leave(object sender, EventArgs e)
        {
            ParseHexInput();
            UpdateDisplay(DataFormat.Decimal);
            UpdateDisplay(DataFormat.Binary);
        }

        /// <summary>
        /// Leaving the decimal box commits its text and propagates it to the hex and bit views.
        /// </summary>
        private void m_txt_dec_Leave(object sender, EventArgs e)
        {
            ParseDecInput();
            UpdateDisplay(DataFormat.Hexadecimal);
            UpdateDisplay(DataFormat.Binary);
        }

        /// <summary>
        /// When the form loses activation, the focused text box's content is parsed into the
        /// fields. The other views are not redrawn here.
        /// </summary>
        private void WordInputForm_Deactivate(object sender, EventArgs e)
        {
            if(m_txt_hex.Focused)
            {
                ParseHexInput();
                return;
            }
            if (m_txt_dec.Focused)
            {
               ParseDecInput();
            }
        }

        /// <summary>
        /// Restores the last caller-set value and mask, the same as Escape, but keeps the form
        /// visible.
        /// </summary>
        private void m_btn_reset_Click(object sender, EventArgs e)
        {
            ResetSettings();
        }

        /// <summary>
        /// Event handler for KeyPress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txt_hex_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape and Enter are handled by EscapeKeys and skip the character filter.
            if (EscapeKeys(e.KeyChar))
                return;

            // Suppression is the AND of three checks, so a key passes if any check allows it:
            // backspace, a digit, A to F, or X when don't-care is enabled.
            e.Handled = this.CheckModifyKeys(e.KeyChar);
            e.Handled &= this.CheckDecInput(e.KeyChar);
            e.Handled &= this.CheckHexInput(e.KeyChar);
        }
        /// <summary>
        /// In the decimal box X cannot be typed, because CheckDecInput rejects it. X only appears
        /// when UpdateDisplay writes it.
        /// </summary>
        private void m_txt_dec_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (EscapeKeys(e.KeyChar))
                return;

            e.Handled = this.CheckModifyKeys(e.KeyChar);

            // Once the text contains X, only the first check applies, so backspace is the only key
            // that gets through until those characters are removed.
            if(!m_txt_dec.Text.Contains("X"))
            {
                e.Handled &= this.CheckDecInput(e.KeyChar);
            }
        }
        /// <summary>
        /// Shared by the bit controls and the reset button, so Escape and Enter work from any
        /// focused control.
        /// </summary>
        private void m_KeyPress(object sender, KeyPressEventArgs e)
        {
            EscapeKeys(e.KeyChar);
        }
        /// <summary>
        /// These three GotFocus handlers record the view the user entered so Format reports it.
        /// </summary>
        private void m_bit_cntrl_GotFocus(object sender, System.EventArgs e)
        {
            m_format = DataFormat.Binary;
        }
        private void m_txt_hex_GotFocus(object sender, System.EventArgs e)
        {
            m_format = DataFormat.Hexadecimal;
        }
        private void m_txt_dec_GotFocus(object sender, System.EventArgs e)
        {
            m_format = DataFormat.Decimal;
        }

        #endregion
    }
}

/*
 * Lets the user edit a list of bytes in a tool window with three columns: a hex offset counter,
 * space-separated hex pairs and an ASCII rendering of the same bytes. m_byte_list is the one
 * shared state. An edit in the hex box rewrites that box's text and is parsed back into the list,
 * an edit in the ASCII box changes the list directly, and the other box is then rebuilt from the
 * list. MinimumBytes and MaximumBytes are kept by padding with zero bytes and cutting from the
 * end. SetPreferredSize must run before anything is drawn, because it sets the bytes-per-row count
 * that UpdateDisplay and UpdateScrollbar need and return early without. A polling timer mirrors
 * selections between the boxes, the scrollbar drives the first visible row of all three boxes, and
 * a one-step undo swaps the hex text with a saved snapshot.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Runtime.Serialization.Formatters.Soap;
using System.Text;
using System.Windows.Forms;
namespace brabevex.I2cStudio
{
    /// <summary>
    /// This is the HexInputForm, which is a custom form used to let the user input a series of bytes
    /// </summary>
    public partial class HexInputForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Live byte list the editor works on; Value returns this very object and the setter adopts
        /// the caller's object, so the caller sees edits as they happen.
        /// </summary>
        List<byte> m_byte_list;
        /// <summary>
        /// Copy taken each time Value is set; ResetSettings restores it when Escape cancels the
        /// edit.
        /// </summary>
        List<byte> m_old_byte_list;
        /// <summary>
        /// Lower bound kept by MakeByteListValid, UpdateHex and GenerateValidHexText, which pad
        /// with zero bytes (or '0' digits) up to it.
        /// </summary>
        int m_min_byte_length;
        /// <summary>
        /// Upper bound in bytes; the list is cut from the end and hex text is cut to twice this
        /// many digits.
        /// </summary>
        int m_max_byte_length;
        /// <summary>
        /// Characters accepted between bytes in pasted text; MakeStringValid splits on them.
        /// </summary>
        char[] m_supported_separators;
        /// <summary>
        /// Toggled by the Insert key; when false, typing and pasting first select the characters
        /// under the cursor so they get replaced.
        /// </summary>
        bool m_insert_mode;
        /// <summary>
        /// One-step undo snapshot of the hex text; Undo swaps it with the current text, so a second
        /// Undo reverts the first.
        /// </summary>
        string m_undo_saved_hex_string;
        /// <summary>
        /// Set by Undo and by Left/Right moves; the next typed key or delete stores a fresh
        /// snapshot before changing the text, then clears it.
        /// </summary>
        bool m_undo_need_save_string;
        /// <summary>
        /// True while the last key was Delete or Backspace, so a run of deletions keeps the
        /// snapshot taken before the first one.
        /// </summary>
        bool m_undo_last_key_del;
        /// <summary>
        /// Hex-text index saved with the snapshot; Undo passes it to UpdateAsciiSelection to mirror
        /// the restored span when the hex box lacks focus.
        /// </summary>
        int m_undo_saved_crs_start;
        /// <summary>
        /// Characters per hex row; the constructor's 8 is replaced by the box's own count in
        /// SetPreferredSize.
        /// </summary>
        int m_hex_chars_per_line;
        /// <summary>
        /// Characters, and so bytes, per ASCII row; it stays 0 until SetPreferredSize runs, which
        /// keeps UpdateDisplay and UpdateScrollbar from drawing.
        /// </summary>
        int m_ascii_chars_per_line;
        /// <summary>
        /// Set by the SelectionChanged handler of either box and cleared by the timer tick after it
        /// mirrors the selection.
        /// </summary>
        bool m_selection_changed;
        /// <summary>
        /// Builds the controls and sets defaults: no minimum, a maximum of int.MaxValue/3, insert
        /// mode on. It then starts the selection timer and focuses the hex box. Nothing is drawn
        /// yet, because bytes per row are unknown until SetPreferredSize.
        /// </summary>
        public HexInputForm()
        { //Initializes the member variables.
            InitializeComponent();
            m_txt_count.Font=new Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            m_txt_hex.Font=new Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            m_txt_ascii.Font=new Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            m_selection_changed=false;
            m_hex_chars_per_line=8;
            m_byte_list=new List<byte>();
            m_old_byte_list=new List<byte>();
            m_undo_saved_hex_string="";
            m_undo_need_save_string=false;
            m_undo_last_key_del=false;
            m_min_byte_length=0;
            // 715827882 is the largest count whose three-character "XX " display still has an int
            // length: 715827882 × 3 = 2147483646.
            m_max_byte_length=715827882; // int max divided by 3
            m_insert_mode=true;
            m_supported_separators=new char[]{' ', ',', ';', '_', '.'};
            // The designer sets no interval, so the Windows Forms timer ticks at its 100 ms
            // default; each tick mirrors a pending selection change.
            m_timer_update.Start();
            m_txt_hex.Focus();
            m_txt_count.SelectNextControl(m_txt_hex, true, true, true, true);
        }
        /// <summary>
        /// The getter returns the live list, not a copy. The setter throws a plain Exception for a
        /// list outside MinimumBytes..MaximumBytes, keeps the given list object itself, snapshots a
        /// copy for Escape and redraws.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<byte> Value
        { // Returns the byte array in the textbox as a list
            get
            {
                return m_byte_list;
            }
            set
            {
                if(value.Count<MinimumBytes)
                { // Raises exception if byte list is too short.
                    throw new Exception("Byte list cannot be smaller than MinimumBytes.");
                }
                if(value.Count>MaximumBytes)
                { // Raises exception if byte list is too long.
                    throw new Exception("Byte list cannot be larger than MaximumBytes.");
                }
                m_byte_list=value;
                m_old_byte_list=new List<byte>(m_byte_list);
                UpdateDisplay();
            }
        }
        /// <summary>
        /// Reads or sets the selection start of whichever of the three boxes has focus; with none
        /// focused the getter gives 0 and the setter does nothing.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ActiveCursorStart
        { // Returns the activeTextbox.SelectionStart
            get
            {
                if(m_txt_count.Focused)
                {
                    return m_txt_count.SelectionStart;
                }
                else if(m_txt_hex.Focused)
                {
                    return m_txt_hex.SelectionStart;
                }
                else if(m_txt_ascii.Focused)
                {
                    return m_txt_ascii.SelectionStart;
                }
                else return 0;
            }
            set
            {
                if(m_txt_count.Focused)
                {
                    m_txt_count.SelectionStart=value;
                }
                else if(m_txt_hex.Focused)
                {
                    m_txt_hex.SelectionStart=value;
                }
                else if(m_txt_ascii.Focused)
                {
                    m_txt_ascii.SelectionStart=value;
                }
            }
        }
        /// <summary>
        /// Same focus dispatch for selection length; callers keep this value in variables named
        /// crs_end, but it is a length, not an end index.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ActiveSelectionLength
        { // Returns the activeTextbox.SelectionLength
            get
            {
                if(m_txt_count.Focused)
                {
                    return m_txt_count.SelectionLength;
                }
                else if(m_txt_hex.Focused)
                {
                    return m_txt_hex.SelectionLength;
                }
                else if(m_txt_ascii.Focused)
                {
                    return m_txt_ascii.SelectionLength;
                }
                else return 0;
            }
            set
            {
                if(m_txt_count.Focused)
                {
                    m_txt_count.SelectionLength=value;
                }
                else if(m_txt_hex.Focused)
                {
                    m_txt_hex.SelectionLength=value;
                }
                else if(m_txt_ascii.Focused)
                {
                    m_txt_ascii.SelectionLength=value;
                }
            }
        }
        /// <summary>
        /// Only a getter is overridden, returning the hex box's font, so measurements against the
        /// form's Font match the hex column.
        /// </summary>
        public override Font Font
        {
            get
            {
                return m_txt_hex.Font;
            }
        }
        /// <summary>
        /// Setting this pads the current list with zero bytes at once; it is not checked against
        /// MaximumBytes.
        /// </summary>
        public int MinimumBytes
        { // Return Minimum Bytes
            get
            {
                return m_min_byte_length;
            }
            set
            { // Can't have a negative length, abort if it is negative
                if(value<0)
                {
                    throw new ArgumentException();
                }
                m_min_byte_length=value;
                MakeByteListValid();
            }
        }
        /// <summary>
        /// Values above 715827882 are divided by 3 instead of being capped, e.g. 2147483647 becomes
        /// 715827882. Bytes beyond the new maximum are then dropped from the end of the list.
        /// </summary>
        public int MaximumBytes
        { // Return Maximum Bytes
            get
            {
                return m_max_byte_length;
            }
            set
            { // Can't have a negative length, abort if it is negative
                if(value<0)
                {
                    throw new ArgumentException();
                }
                if(value>715827882) // int max divided by 3
                { // Deals with display splitting into 3 characters per byte (AA ) when dealing with massive stuff.
                    m_max_byte_length=(value/3);
                }
                else
                {
                    m_max_byte_length=value;
                }
                MakeByteListValid();
            }
        }
        /// <summary>
        /// Places the form below an anchor of the given height when the form fits under location.Y
        /// in the working area, otherwise directly above it. Example: with location (500, 300),
        /// height 20, a 458×266 form and a 1080-pixel-high working area, 266 &lt; 780 gives y = 320
        /// and 458 &lt; 500 gives x = 42. The text is redrawn before the form is shown.
        /// </summary>
        public void Show(Point location, int height)
        { // Shows the form below or above the given location.
            // Check Starting Parameters
            Size screen_size=Screen.FromControl(this).WorkingArea.Size;
            int s_x, s_y;
            if(this.Height<screen_size.Height-location.Y)
            {
                s_y=location.Y+height;
            }
            else
            {
                s_y=location.Y-this.Height;
            }
            // The form's right edge goes to location.X when the form fits left of it; otherwise it
            // is pinned to x = 0.
            if(this.Width<location.X)
            {
                s_x=location.X-this.Width;
            }
            else
            {
                s_x=0;
            }
            this.Location=new Point(s_x, s_y);
            UpdateDisplay();
            base.Show();
        }
        /// <summary>
        /// Chooses how many eight-byte groups fit per row and sizes the counter, hex and ASCII
        /// columns to match. It then reads the resulting chars-per-row from the boxes and rebuilds
        /// the counter and scrollbar from them.
        /// </summary>
        public void SetPreferredSize(Size preferred_size)
        { // Changes the sub-textboxes to be correct widths for the preferred width (in pixels).
            //Suspend Layout
            m_tlp_main.SuspendLayout();
            this.SuspendLayout();
            int size;
            // Reference widths: the offset label, eight bytes as hex at three characters each (24)
            // and the same eight bytes as ASCII.
            Size layout_size=TextRenderer.MeasureText("0000:", m_txt_count.Font);
            Size single_layout_size=TextRenderer.MeasureText("XXXXXXXXXXXXXXXXXXXXXXXX", m_txt_hex.Font);
            Size ascii_layout_size=TextRenderer.MeasureText("XXXXXXXX", m_txt_ascii.Font);
            int key_copy=0;
            // Adds eight-byte groups until the row, plus the 17-pixel scrollbar column, reaches
            // the preferred width or 640 pixels. Example: counter 30, hex 150, ASCII 50 and
            // preferred 500 give 247, 447, then 647, which stops the loop.
            do
            {
                key_copy++;
                size=layout_size.Width+(single_layout_size.Width+ascii_layout_size.Width)*key_copy+17;
            } while(size<preferred_size.Width && size<640);
            // Steps back to the last group count that fit, 2 in the example (16 bytes per row); it
            // is 0 when even one group does not fit.
            key_copy--;
            // Measures the final text widths with one spare character so a full row is not broken
            // early.
            single_layout_size=TextRenderer.MeasureText(new string('X', key_copy*24+1), m_txt_hex.Font);
            ascii_layout_size=TextRenderer.MeasureText(new string('X', key_copy*8+1), m_txt_ascii.Font);
            m_tlp_main.ColumnStyles[0]=new ColumnStyle(SizeType.Absolute, layout_size.Width);
            m_tlp_main.ColumnStyles[1]=new ColumnStyle(SizeType.Absolute, single_layout_size.Width);
            m_tlp_main.ColumnStyles[2]=new ColumnStyle(SizeType.Absolute, ascii_layout_size.Width);
            m_tlp_main.ResumeLayout(false);
            m_tlp_main.PerformLayout();
            // Row lengths come from the laid-out boxes, not from key_copy, so every later index
            // calculation follows what the boxes report.
            m_hex_chars_per_line=m_txt_hex.CharsPerLine;
            m_ascii_chars_per_line=m_txt_ascii.CharsPerLine;
            //Resume Layout
            this.ResumeLayout(false);
            // Both rebuilds need the row lengths just read, so they must come after the layout.
            FillLineCounter();
            UpdateScrollbar();
        }
        /// <summary>
        /// Writes one offset label per row, as three hex digits with a colon, stepping by bytes per
        /// row. Example: 20 bytes at 8 per row give "000:", "008:", "010:". An empty list still
        /// gets "000:".
        /// </summary>
        void FillLineCounter()
        {
            int idx=0;
            m_txt_count.Clear();
            int ascii_scroll=m_byte_list.Count/m_ascii_chars_per_line;
            StringBuilder display_string=new StringBuilder();
            display_string.AppendFormat("{0:X3}:", idx);
            // A new label is added only while bytes remain past the current row; with 20 bytes, 8
            // < 12 adds "010:" and 16 < 12 stops.
            while(idx<m_byte_list.Count-m_ascii_chars_per_line)
            { // Fills in Line Counter
                display_string.Append("\n");
                idx+=m_ascii_chars_per_line;
                display_string.AppendFormat("{0:X3}:", idx);
            }
            m_txt_count.UpdateText(display_string.ToString());
        }
        /// <summary>
        /// Sets the range in rows, with one page equal to the hex box's visible rows. It disables
        /// the bar when the rows fit.
        /// </summary>
        void UpdateScrollbar()
        { // Updates scrollbar if number of lines has changed.
            // Without a bytes-per-row count the row total cannot be computed, so nothing changes
            // before SetPreferredSize.
            if(m_ascii_chars_per_line==0)
            {
                return;
            }
            m_v_scrollbar.LargeChange=m_txt_hex.VisibleLines;
            m_v_scrollbar.Minimum=0;
            // Highest first-row value: 20 bytes at 8 per row give 20/8 − 1 = 1.
            m_v_scrollbar.Maximum=(m_byte_list.Count/m_ascii_chars_per_line)-1;
            // Example: Maximum 5 with 10 visible rows disables the bar.
            if(m_v_scrollbar.Maximum<=m_v_scrollbar.LargeChange)
            { // This statement should work in theory, but the visible lines think there's one more line, thus the true.
                m_v_scrollbar.Enabled=false;
            }
            else
            {
                m_v_scrollbar.Enabled=true;
            }
        }
        /// <summary>
        /// Regenerates both text boxes from m_byte_list. Because each byte is rewritten as two
        /// digits, this is where a half-typed digit such as "A" turns into "0A".
        /// </summary>
        void UpdateDisplay()
        { // Sets the values in the TextBox
            if(m_ascii_chars_per_line==0)
            {
                return;
            }
            // An empty list blanks both boxes and leaves the scrollbar range as it was.
            if(m_byte_list.Count==0)
            {
                m_txt_hex.Clear();
                m_txt_ascii.Clear();
                return;
            }
            UpdateHex();
            m_txt_ascii.UpdateText(GetAsciiString());
            UpdateScrollbar();
        }
        /// <summary>
        /// Pads the list itself, not only the text, to MinimumBytes and writes each byte as two
        /// upper-case digits plus a space, e.g. {0x01, 0xAB} gives "01 AB ". The hex text holds no
        /// line breaks.
        /// </summary>
        void UpdateHex()
        { // This method updates the hex text.
            int missing_bytes=m_min_byte_length-m_byte_list.Count;
            for(int s=0;s<missing_bytes;s++)
            {
                m_byte_list.Add(0);
            }
            StringBuilder new_string=new StringBuilder();
            foreach(byte b in m_byte_list)
            {
                new_string.AppendFormat("{0:X2} ", b);
            }
            m_txt_hex.UpdateText(new_string.ToString());
        }
        /// <summary>
        /// Renders the list as one character per byte, cut to MaximumBytes, with a '\n' after every
        /// row of m_ascii_chars_per_line characters.
        /// </summary>
        private string GetAsciiString()
        {
            int idx;
            // ASCII decoding shows bytes above 0x7F as '?', so each byte still takes one display
            // character.
            StringBuilder ascii_string=new StringBuilder(Encoding.ASCII.GetString(m_byte_list.ToArray()));
            if(ascii_string.Length>m_max_byte_length)
            {
                ascii_string.Length=m_max_byte_length;
            }
            // Only these eight control characters become '.', which keeps them from breaking rows
            // while leaving one character per byte for index mapping.
            ascii_string.Replace('\0', '.');
            ascii_string.Replace('\a', '.');
            ascii_string.Replace('\b', '.');
            ascii_string.Replace('\t', '.');
            ascii_string.Replace('\n', '.');
            ascii_string.Replace('\r', '.');
            ascii_string.Replace('\f', '.');
            ascii_string.Replace('\v', '.');
            // Each inserted '\n' shifts later text by one, hence the step of per-row + 1. Example:
            // 20 characters at 8 per row get breaks at 8 and 17, giving rows of 8, 8 and 4.
            idx=m_ascii_chars_per_line;
            while(idx<ascii_string.Length)
            {
                ascii_string.Insert(idx, "\n");
                idx+=(m_ascii_chars_per_line+1);
            }
            return ascii_string.ToString();
        }
        /// <summary>
        /// Pads with zero bytes up to the minimum, then removes bytes from the end down to the
        /// maximum.
        /// </summary>
        private void MakeByteListValid()
        { // Checks the byte list, and makes values abide by conditions.
            for(int s=m_byte_list.Count;s<m_min_byte_length;s++)
            {
                m_byte_list.Add(0);
            }
            for(int s=m_byte_list.Count;s>m_max_byte_length;s--)
            {
                m_byte_list.RemoveAt(m_byte_list.Count-1);
            }
        }
        /// <summary>
        /// Rebuilds m_byte_list from hex text by dropping spaces and reading digit pairs; an odd
        /// last digit is read alone. Example: "01 AB F" gives {0x01, 0xAB, 0x0F}. Bounds are
        /// applied afterwards.
        /// </summary>
        private void ParseHexString(string hex_string)
        { // Takes the hex_string, removes all space chars, and then determines, byte by byte, values.
            hex_string=hex_string.Replace(" ", "");
            int idx;
            int old_bytelist_count=m_byte_list.Count;
            m_byte_list.Clear();
            for(idx=0;idx<hex_string.Length;idx+=2)
            {
                string one_hex;
                if((idx+2)<=hex_string.Length)
                {
                    one_hex=hex_string.Substring(idx, 2);
                }
                else
                {
                    one_hex=hex_string.Substring(idx, 1);
                }
                byte one_byte;
                // A pair that does not parse as hex is stored as 0x00 instead of stopping the
                // parse.
                try
                {
                    one_byte=Byte.Parse(one_hex, NumberStyles.HexNumber);
                }
                catch(OverflowException)
                {
                    one_byte=0xFF; // Should never happen, there is safeguards, aka single char parse is handled below.
                }
                catch(FormatException)
                {
                    one_byte=0x00; // If a "-" just input, this is what occurs.
                }
                m_byte_list.Add(one_byte);
            }
            MakeByteListValid();
            // When the byte count changed, the scrollbar range is reset from the hex box's line
            // count and the offset column is rebuilt.
            if(old_bytelist_count!=m_byte_list.Count && m_txt_hex.NumberOfLines!=m_v_scrollbar.Maximum)
            {
                m_v_scrollbar.Maximum=m_txt_hex.NumberOfLines;
                if(m_v_scrollbar.Maximum<=m_v_scrollbar.LargeChange)
                { // This statement should work in theory, but the visible lines think there's one more line, thus the true.
                    m_v_scrollbar.Enabled=false;
                }
                else
                {
                    m_v_scrollbar.Enabled=true;
                }
                FillLineCounter();
            }
        }
        /// <summary>
        /// Handles one typed character in the hex box. It checks the length limit or picks the
        /// characters to overwrite, rejects non-hex characters, saves an undo snapshot when one is
        /// pending, and inserts the key. It then parses the text into the list, rebuilds the ASCII
        /// text and syncs the scroll position. The only caller ignores the result; true marks a
        /// rejected non-hex key.
        /// </summary>
        private bool ProcessHexKeyInput(char chr)
        { // All input needs to be hex, and we're using space-delimited bytes.
            int crs_start=ActiveCursorStart;
            int crs_end=ActiveSelectionLength;
            m_undo_last_key_del=false;
            if(m_insert_mode)
            {
                // In insert mode, a full box takes a key only when a selection will be replaced.
                if(m_txt_hex.Text.Length==m_txt_hex.MaxLength && crs_end==0)
                { // Has exceeded the maxlength, should only for no selection
                    return false; // Don't let more in.
                }
            }
            else
            { // Overwrite mode
                // In overwrite mode the character under the cursor is selected so the insert
                // replaces it.
                if(m_txt_hex.SelectionStart>=(m_txt_hex.MaxLength-1))
                {
                    return false; // Don't let more in.
                }
                else if(m_txt_hex.SelectionStart<m_txt_hex.Text.Length && m_txt_hex.SelectedText=="")
                {
                    // On a space, the selection covers the space and the next digit, e.g. cursor 2
                    // in "01 AB " selects " A", so the key replaces the first digit of the next
                    // byte.
                    if(m_txt_hex.Text[m_txt_hex.SelectionStart]==' ')
                    {
                        m_txt_hex.SelectionLength=2;
                    }
                    else
                    {
                        m_txt_hex.SelectionLength=1;
                    }
                    crs_end=m_txt_hex.SelectionLength;
                }
            }
            // Both helpers return true only for a character that is neither a digit nor A–F/a–f.
            if(CheckDecInput(chr) && CheckHexInput(chr))
            {
                return true; // Non-hex input.
            }
            // The snapshot is taken before the edit, once per editing run.
            if(m_undo_need_save_string)
            {
                m_undo_saved_hex_string=m_txt_hex.Text;
                m_undo_saved_crs_start=m_txt_hex.SelectionStart;
                m_undo_need_save_string=false;
            }
            m_txt_hex.UpdateText(InsertHexKey(m_txt_hex.Text, ref crs_start, crs_end, chr), crs_start);
            ActiveSelectionLength=0;
            ParseHexString(m_txt_hex.Text); // Redraw as if valid.
            m_txt_ascii.UpdateText(GetAsciiString()); // Tack on TxtAscii
            // Keeps the scrollbar and the other boxes on the hex box's first visible row after a
            // change of text length.
            SetTextVisible(m_txt_hex);
            return false;
        }
        /// <summary>
        /// Sends a ThumbTrack to the scroll handler with the box's FirstLine; the two-argument
        /// ScrollEventArgs leaves OldValue at -1, so the handler's equal-value guard does not skip
        /// it. It then moves the scrollbar thumb to match when the bar is enabled.
        /// </summary>
        private void SetTextVisible(NavigatableTextBox txt_box)
        {
            ScrollEventArgs tmp_se=new ScrollEventArgs(ScrollEventType.ThumbTrack, txt_box.FirstLine);
            m_v_scrollbar_Scroll(this, tmp_se);
            if(m_v_scrollbar.Value!=txt_box.FirstLine && m_v_scrollbar.Enabled==true)
            {
                m_v_scrollbar.Value=txt_box.FirstLine;
            }
        }
        /// <summary>
        /// Handles one typed character in the ASCII box. It inserts the character's byte into the
        /// list at the cursor's row and column, then rebuilds the hex text from the list.
        /// </summary>
        private bool ProcessAsciiKeyInput(char chr)
        { // Four possible inputs, given that chr is printable, which is what this method is for. \r \n, return and delete, ignored.
            int crs_start=ActiveCursorStart;
            int crs_end=ActiveSelectionLength;
            if(m_insert_mode)
            {
                if(m_txt_ascii.Text.Length==m_txt_ascii.MaxLength && crs_end==0)
                { // Has exceeded the maxlength, should only for no selection
                    return false; // Don't let more in.
                }
            }
            else
            { // Overwrite mode
                if(m_txt_ascii.SelectionStart>=(m_txt_ascii.MaxLength-1))
                {
                    return false; // Don't let more in.
                }
                else if(m_txt_ascii.SelectionStart<m_txt_ascii.Text.Length && m_txt_ascii.SelectedText=="")
                {
                    // Overwrite selects the one character under the cursor.
                    m_txt_ascii.SelectionLength=1; // Select that character.
                    crs_end=m_txt_ascii.SelectionLength;
                }
            }
            // Codes above 128 are rejected before Convert.ToByte, which would throw for characters
            // above 255.
            if(chr>128)
            { // Char is not valid, return.
                return true;
            }
            byte input_byte=System.Convert.ToByte(chr);
            // The rejected control characters are the ones shown as '.' in the ASCII text.
            if(input_byte>128 || chr=='\0' || chr=='\a' || chr=='\b' || chr=='\t' || chr=='\n' || chr=='\r' || chr=='\v' || chr=='\f')
            { // Char is not valid, return.
                return true;
            }
            // Even for ASCII edits the hex text is saved, because Undo restores and compares hex
            // text.
            if(m_undo_need_save_string)
            {
                m_undo_saved_hex_string=m_txt_hex.Text;
                m_undo_saved_crs_start=m_txt_hex.SelectionStart;
                m_undo_need_save_string=false;
            }
            // The row and column, not the text index, locate the byte, since text indexes include
            // the '\n' row breaks.
            Point cur_location=m_txt_ascii.CursorLocation;
            m_txt_ascii.UpdateText(InsertAsciiKey(m_txt_ascii.Text, ref crs_start, ref crs_end, input_byte, cur_location), crs_start);
            ActiveSelectionLength=0;
            // Rebuilds the hex text and scrollbar from the changed list.
            UpdateFromAsciiChange();
            SetTextVisible(m_txt_ascii);
            return false;
        }
        /// <summary>
        /// Forward delete in hex text. Nothing changes at or past the end. A selection is removed
        /// whole; otherwise the digit at the cursor is removed. When the cursor is on a space, that
        /// space goes together with the digit before it. Example: "01 AB " with the cursor on the
        /// space at 2 loses "1 ", giving "0AB", regrouped as "0A B".
        /// </summary>
        private string DeleteHexPreText(string old_string, ref int crs_pos, int crs_end)
        { // Selected Delete.
            if(crs_pos>=old_string.Length)
            { // Don't want to remove anything at the end of a string.
                return old_string;
            }
            char pres_char=old_string[crs_pos];
            if(crs_end!=0)
            {
                old_string=old_string.Remove(crs_pos, crs_end);
            }
            else if(pres_char!=' ')
            {
                old_string=old_string.Remove(crs_pos, 1);
            }
            else
            {
                old_string=old_string.Remove(crs_pos-1, 2);
            }
            return GenerateValidHexText(old_string);
        }
        /// <summary>
        /// Backspace in hex text. One character before the cursor is removed, or a space together
        /// with the digit before it. The cursor moves back by the same amount. Example: "01 AB "
        /// with the cursor at 3 removes "1 " at 1, giving "0A B" with the cursor at 1.
        /// </summary>
        private string DeleteHexText(string old_string, ref int crs_pos, int crs_end)
        { // Backspace Delete.
            int remove_length=0;
            if(crs_pos==0)
            {
                return old_string;
            }
            // Below index 2 there is no digit pair before a space, so only one character is
            // removed.
            if(old_string[crs_pos-1]!=' ' || crs_pos<2)
            {
                remove_length=1;
            }
            else
            {
                remove_length=2;
            }
            crs_pos-=remove_length;
            old_string=old_string.Remove(crs_pos, remove_length);
            return GenerateValidHexText(old_string);
        }
        /// <summary>
        /// Backspace in ASCII text. It removes the byte before the cursor straight from m_byte_list
        /// and returns text rebuilt from the list; old_string is only read for the character before
        /// the cursor.
        /// </summary>
        private string DeleteAsciiText(string old_string, ref int crs_pos, Point cur_location)
        { // Backspace Delete.
            int crs_start;
            if(cur_location.Y==0 && cur_location.X==0)
            {
                crs_start=0;
            }
            else
            {
                // Byte index from row and column: at 8 bytes per row, row 1 column 3 gives 8 + 3 −
                // 1 = 10.
                crs_start=cur_location.Y*m_ascii_chars_per_line+cur_location.X-1;
            }
            if(crs_pos==0)
            {
                return old_string;
            }
            // When the character before the cursor is a row break, the cursor moves back 2 so it
            // skips the '\n' as well.
            char pres_char=old_string[crs_pos-1];
            m_byte_list.RemoveAt(crs_start);
            if(pres_char=='\n')
            { // If on a new line, make sure it skips the newline chars.
                crs_pos-=2;
            }
            else
            {
                crs_pos-=1;
            }
            return GetAsciiString();
        }
        /// <summary>
        /// Forward delete in ASCII text. Without a selection it removes the byte at the cursor's
        /// row and column; with one it removes as many bytes as the selection covers.
        /// </summary>
        private string DeleteAsciiPreText(string old_string, ref int crs_pos, ref int crs_end, Point cur_location)
        { // Selected Delete.
            if(crs_pos>=old_string.Length)
            { // Don't want to remove anything at the end of a string.
                return old_string;
            }
            int crs_start=cur_location.Y*m_ascii_chars_per_line+cur_location.X;
            if(crs_end!=0)
            {
                // The selection length counts '\n' characters, so one per row of per-row + 1
                // characters is subtracted: 12 characters at 8 per row give 12 − 12/9 = 11 bytes.
                int remove_range=crs_end-(crs_end/(m_ascii_chars_per_line+1));
                m_byte_list.RemoveRange(crs_start, remove_range);
                // Zeroing the caller's length lets callers restore a selection length of 0
                // afterwards.
                crs_end=0;
            }
            else
            {
                m_byte_list.RemoveAt(crs_start);
            }
            return GetAsciiString();
        }
        /// <summary>
        /// Inserts one hex digit into the text after removing any selection, regroups the text into
        /// pairs and moves the cursor past the digit. Example: "01 AB " with the cursor on the
        /// space at 2 becomes "01 FA B"; index 2 is a space, so the cursor moves to 4, just after
        /// 'F'.
        /// </summary>
        private string InsertHexKey(string old_string, ref int crs_pos, int old_crs_end, char chr)
        { // returns the key after it's been inserted. Simple stuff
            string new_string="";
            if(old_crs_end!=0)
            {
                old_string=GenerateValidHexText(old_string.Remove(crs_pos, old_crs_end));
            }
            old_string=old_string.Insert(crs_pos, chr.ToString());
            new_string=GenerateValidHexText(old_string);
            // Regrouping can shorten the text, e.g. when the maximum cuts the new digit, so the
            // index is clamped before it is read.
            if(crs_pos>new_string.Length-1)
            { // Used to verify crs_pos is within string at all times.
                crs_pos=new_string.Length-1;
            }
            if(new_string[crs_pos]==' ')
            { // Push the cursor through the space.
                crs_pos+=2;
            }
            else
            {
                crs_pos+=1;
            }
            if(crs_pos>new_string.Length)
            { // Used to verify crs_pos is within string.
                crs_pos=new_string.Length-1;
            }
            return new_string;
        }
        /// <summary>
        /// Inserts a byte at the cursor's row and column after deleting any selection, then returns
        /// the text rebuilt from the list.
        /// </summary>
        private string InsertAsciiKey(string old_string, ref int crs_pos, ref int old_crs_end, byte input_byte, Point cur_location)
        {
            if(old_crs_end!=0)
            { // Delete Section.
                // The returned text is not needed because the deletion changes m_byte_list in
                // place.
                DeleteAsciiPreText(old_string, ref crs_pos, ref old_crs_end, cur_location);
            }
            int crs_start=cur_location.Y*m_ascii_chars_per_line+cur_location.X;
            m_byte_list.Insert(crs_start, input_byte);
            // At MaximumBytes this drops the last byte of the list.
            MakeByteListValid();
            string new_string=GetAsciiString();
            crs_pos+=1;
            // Example at 8 per row: with the cursor at index 8, the end of row 0, the byte goes in
            // at list index 8. That byte now shows at text index 9, after the row break, so the
            // cursor moves 8 → 9 → 10 to sit after it.
            if(crs_pos<=new_string.Length-1 && new_string[crs_pos-1]=='\n')
            { // If on a new line, make sure it skips the newline chars.
                crs_pos+=1;
            }
            return new_string;
        }
        /// <summary>
        /// Inserts a run of digits from MakeStringValid, replacing any selection, and moves the
        /// cursor three text characters per byte, e.g. "AABB" moves it by 6.
        /// </summary>
        private string InsertHexString(string old_string, ref int crs_pos, int old_crs_end, string insert_string)
        { // Inserts the string spot; Assumes string is valid (from MakeStringValid).
            string new_string="";
            if(old_crs_end!=0)
            {
                old_string=GenerateValidHexText(old_string.Remove(crs_pos, old_crs_end));
            }
            old_string=old_string.Insert(crs_pos, insert_string);
            new_string=GenerateValidHexText(old_string);
            crs_pos+=(insert_string.Length/2)*3;
            if(crs_pos<(new_string.Length-1) && new_string[crs_pos]==' ')
            { // Push the cursor through the space.
                crs_pos+=1;
            }
            return new_string;
        }
        /// <summary>
        /// Normalizes hex text: strips spaces, cuts it to twice MaximumBytes digits or pads it with
        /// '0' to twice MinimumBytes, and regroups it into "XX " pairs. An odd last digit has no
        /// trailing space. Examples: "ABC" gives "AB C"; with a minimum of 2, "A" gives "A0 00 ".
        /// </summary>
        private string GenerateValidHexText(string old_string)
        { // Returns a valid string by checking all the spaces
            string new_string="";
            old_string=old_string.Replace(" ", "");
            if(old_string.Length > m_max_byte_length*2)
            {
                old_string=old_string.Substring(0, m_max_byte_length*2);
            }
            else if(old_string.Length < m_min_byte_length*2)
            {
                old_string+=new string('0', (m_min_byte_length*2-old_string.Length));
            }
            for(int idx=0;idx<old_string.Length;idx+=2)
            {
                if((idx+2)<=old_string.Length)
                {
                    new_string=new_string+old_string.Substring(idx, 2)+" ";
                }
                else
                {
                    new_string+=old_string.Substring(idx, 1);
                    break;
                }
            }
            return new_string;
        }
        /// <summary>
        /// True for a non-digit; combined with CheckHexInput, both true means the character is not
        /// hex.
        /// </summary>
        private bool CheckDecInput(char chr)
        {
            return !char.IsDigit(chr);
        }
        /// <summary>
        /// True for anything other than A–F or a–f.
        /// </summary>
        private bool CheckHexInput(char chr)
        { // Used in the inputting of a hex key.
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
                default:
                    return true;
            }
        }
        /// <summary>
        /// Turns pasted text into unbroken hex digit pairs. It splits on the separators, pads
        /// one-character tokens to two, and drops empty tokens. Example: "1, AB;7" gives "01AB07".
        /// Any token longer than two characters rejects the whole text with "". Digits are not
        /// checked here.
        /// </summary>
        private string MakeStringValid(string old_string)
        { // Makes a hex string valid; Occurs (current) following a paste incident.
            string[] split_string=old_string.Split(m_supported_separators);
            StringBuilder new_string=new StringBuilder();
            foreach(string s_string in split_string)
            {
                string one_string=s_string;
                if(one_string.Length>2)
                { // Bad string.
                    return "";
                }
                else
                {
                    if(one_string.Length==1)
                    { // Ex. -255 , 1
                        one_string=one_string.PadLeft(2, '0');
                    }
                    new_string.Append(one_string);
                }
            }
            return new_string.ToString();
        }
        /// <summary>
        /// Accepts clipboard text that normalizes to a non-empty digit string. Each character must
        /// be hex, but checking stops once the index reaches the hex box's MaxLength.
        /// </summary>
        private bool IsClipboardValid()
        {
            if(!Clipboard.ContainsText())
            {
                return false;
            }
            string paste_string=Clipboard.GetText();
            paste_string=MakeStringValid(paste_string);
            if(paste_string=="")
            { // Invalid, return false.
                return false;
            }
            for(int idx=0;idx<paste_string.Length;idx++)
            {
                if(idx>=m_txt_hex.MaxLength)
                {
                    return true;
                }
                char cur_chr=paste_string[idx];
                if(CheckHexInput(cur_chr) && CheckDecInput(cur_chr))
                { // Not a hex, not valid. 
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// One-step undo that swaps the current hex text with the snapshot. It selects the length
        /// of the text that came back, stores the replaced text as the new snapshot so a second
        /// undo reverts it, and reparses the list. It also sets the flag that makes the next edit
        /// take a fresh snapshot.
        /// </summary>
        private void Undo()
        { // Undo a section.
            // Generate Undo String
            m_undo_need_save_string=true;
            string curr_str=m_txt_hex.Text;
            m_txt_hex.UpdateText(m_undo_saved_hex_string);
            int undo_length;
            // Example: snapshot "01 AB 03 " (9) over current "01 AB " (6) selects 3 characters. A
            // trailing-space mismatch adjusts the count by one.
            if(m_undo_saved_hex_string.Length>curr_str.Length)
            {
                undo_length=(m_undo_saved_hex_string.Length-curr_str.Length);
                if(curr_str!="" && m_undo_saved_hex_string!="")
                {
                    if(m_undo_saved_hex_string[m_undo_saved_hex_string.Length-1]==' ' && curr_str[curr_str.Length-1]!=' ')
                    {
                        undo_length--;
                    }
                    else if(m_undo_saved_hex_string[m_undo_saved_hex_string.Length-1]!=' ' && curr_str[curr_str.Length-1]==' ')
                    {
                        undo_length++;
                    }
                }
            }
            else
            {
                undo_length=0;
            }
            if(m_txt_hex.Focused)
            {
                m_txt_hex.SelectionLength=undo_length;
            }
            else
            {
                // The timer is stopped so a tick cannot overwrite the ASCII selection set here.
                m_timer_update.Stop();
                m_txt_hex.SelectionLength=undo_length;
                UpdateAsciiSelection(m_undo_saved_crs_start, undo_length);
                m_timer_update.Start();
            }
            m_undo_saved_hex_string=curr_str;
            ParseHexString(m_txt_hex.Text); // Redraw as if valid.
            m_txt_ascii.UpdateText(GetAsciiString()); // Tack on TxtAscii
            SetTextVisible(m_txt_hex);
        }
        /// <summary>
        /// Selects only the hex text; a focused ASCII box gets the mirrored selection from the
        /// timer tick.
        /// </summary>
        private void SelectAll()
        { // Selects all the text.
            m_txt_hex.SelectAll();
        }
        /// <summary>
        /// Copies the hex box's selection with outer spaces trimmed, also when the ASCII box has
        /// focus; with no selection the clipboard is left alone.
        /// </summary>
        private void Copy()
        { // Copy Section. Ctrl+C
            if(m_txt_hex.SelectedText!="")
            {
                Clipboard.SetText(m_txt_hex.SelectedText.Trim());
            }
        }
        /// <summary>
        /// Copies the hex selection, saves an undo snapshot, and deletes the selection. With no
        /// selection it removes the character before the cursor as Backspace would. Example: "01 AB
        /// " with "AB " selected leaves "01 ". The list and ASCII text are then rebuilt.
        /// </summary>
        private void Cut()
        { // Cut Section. Ctrl+X
            // Save starting point
            int crs_start=m_txt_hex.SelectionStart;
            int crs_end=m_txt_hex.SelectionLength;
            Copy();
            m_undo_saved_hex_string=m_txt_hex.Text;
            m_undo_need_save_string=false;
            m_txt_hex.UpdateText(crs_end==0 ? DeleteHexText(m_txt_hex.Text, ref crs_start, crs_end) : DeleteHexPreText(m_txt_hex.Text, ref crs_start, crs_end), crs_start);
            m_undo_saved_crs_start=crs_start;
            UpdateFromHexChange();
        }
        /// <summary>
        /// Pastes normalized clipboard digits at the given hex row and column, in either insert or
        /// overwrite mode. It rebuilds the list and ASCII text, and places the ASCII cursor on the
        /// matching column. It returns the number of bytes pasted, or 0 when the paste is rejected.
        /// </summary>
        private int Paste(Point cursor_location)
        { // Paste Section. Ctrl+V
            // Save starting point
            int crs_start;
            int crs_end;
            string paste_string="";
            // The cursor is placed first, so SelectionStart below reflects the requested row and
            // column.
            m_txt_hex.CursorLocation=cursor_location;
            crs_start=m_txt_hex.SelectionStart;
            crs_end=m_txt_hex.SelectionLength;
            if(!IsClipboardValid())
            {
                return 0;
            }
            paste_string=MakeStringValid(Clipboard.GetText());
            if(m_insert_mode)
            {
                // A paste in insert mode is refused once the text is within one character of
                // MaxLength and nothing is selected.
                if(m_txt_hex.Text.Length>=m_txt_hex.MaxLength-1 && m_txt_hex.SelectionLength==0)
                { // Has exceeded the maxlength, should only for no selection
                    return 0;
                }
            }
            else
            { // Overwrite mode
                if(crs_start>=(m_txt_hex.MaxLength-1))
                {
                    return 0; // Don't let more in.
                }
                else if(crs_start<m_txt_hex.Text.Length && m_txt_hex.SelectedText=="")
                {
                    // Overwrite selects three characters per pasted byte, plus one when starting
                    // on a space. Example: "AABB" selects 6, or 7 on a space.
                    if(m_txt_hex.Text[crs_start]==' ')
                    {
                        m_txt_hex.SelectionLength=((paste_string.Length/2)*3)+1;
                    }
                    else
                    {
                        m_txt_hex.SelectionLength=((paste_string.Length/2)*3);
                    }
                    crs_end=m_txt_hex.SelectionLength;
                }
            }
            // Every paste takes its own snapshot, whatever the pending-save flag says.
            m_undo_saved_hex_string=m_txt_hex.Text;
            m_undo_saved_crs_start=m_txt_hex.SelectionStart;
            m_txt_hex.UpdateText(InsertHexString(m_txt_hex.Text, ref crs_start, crs_end, paste_string), crs_start);
            ParseHexString(m_txt_hex.Text); // Redraw as if valid.
            m_txt_ascii.UpdateText(GetAsciiString()); // Tack on TxtAscii
            SetTextVisible(m_txt_hex);
            ConvertCursorPosition(paste_string.Length);
            return paste_string.Length/2;
        }
        /// <summary>
        /// Puts the ASCII cursor on the same row as the hex cursor, at the hex column divided by 3
        /// because each byte takes three hex characters.
        /// </summary>
        private void ConvertCursorPosition(int sel_length)
        { // Move cursor from Hex Box to Ascii Box.
            Point crs_location=m_txt_hex.CursorLocation;
            crs_location.X=crs_location.X/3;
            m_txt_ascii.CursorLocation=crs_location;
        }
        /// <summary>
        /// Maps the given box's cursor to a text index in the other box on the same row. A hex
        /// column is divided by 3 and an ASCII column is multiplied by 3. Example: ASCII row 2
        /// column 5 gives the hex index of row 2's first character + 15. Any other box gives 0.
        /// </summary>
        private int ConvertCursorLocation(NavigatableTextBox txt_box)
        {
            Point crs_loc;
            int new_start=0;
            crs_loc=new Point();
            if(txt_box==m_txt_hex)
            { // Convert from Hex to other Ascii textbox.
                crs_loc=m_txt_hex.CursorLocation;
                crs_loc.X=crs_loc.X/3;
                new_start=m_txt_ascii.GetFirstCharIndexFromLine(crs_loc.Y)+crs_loc.X;
            }
            else if(txt_box==m_txt_ascii)
            {
                crs_loc=m_txt_ascii.CursorLocation;
                crs_loc.X=crs_loc.X*3;
                new_start=m_txt_hex.GetFirstCharIndexFromLine(crs_loc.Y)+crs_loc.X;
            }
            return new_start;
        }
        /// <summary>
        /// Forward delete in the focused box. The hex box removes text and reparses it; the ASCII
        /// box removes bytes from the list and rebuilds both texts. Either way the edit joins the
        /// current delete run for undo.
        /// </summary>
        private void Delete()
        { // Delete
            // Save starting point 
            int crs_start=ActiveCursorStart;
            int crs_end=ActiveSelectionLength;
            // The snapshot is taken at the start of a delete run, or when a save is pending.
            if(m_undo_need_save_string || !m_undo_last_key_del)
            {
                m_undo_saved_hex_string=m_txt_hex.Text;
                m_undo_need_save_string=false;
            }
            if(m_txt_hex.Focused)
            {
                m_undo_saved_crs_start=m_txt_hex.SelectionStart;
                m_txt_hex.UpdateText(DeleteHexPreText(m_txt_hex.Text, ref crs_start, crs_end), crs_start);
                UpdateFromHexChange();
                m_txt_hex.SelectionLength=0;
            }
            else if(m_txt_ascii.Focused)
            {
                Point cur_location=m_txt_ascii.CursorLocation;
                m_txt_ascii.UpdateText(DeleteAsciiPreText(m_txt_ascii.Text, ref crs_start, ref crs_end, cur_location), crs_start);
                // The saved undo start is stored as a hex index because Undo works on the hex
                // text.
                m_undo_saved_crs_start=ConvertCursorLocation(m_txt_ascii);
                UpdateFromAsciiChange();
                // After DeleteAsciiPreText this length is 0.
                m_txt_ascii.SelectionLength=crs_end;
            }
            m_undo_last_key_del=true;
        }
        /// <summary>
        /// Sets the first visible row of all three boxes so their rows stay aligned.
        /// </summary>
        private void UpdateTextBoxPositions(int first_txt_line)
        {
            m_txt_hex.FirstLine=first_txt_line;
            m_txt_ascii.FirstLine=first_txt_line;
            m_txt_count.FirstLine=first_txt_line;
        }
        /// <summary>
        /// Scrolls one row or page before a navigation key moves the cursor off the visible rows.
        /// It works on the focused box, or on the counter box when neither text box has focus.
        /// Arrow keys leave the cursor alone here, and base.ProcessCmdKey moves it afterwards. Page
        /// keys move the cursor row themselves.
        /// </summary>
        private void CursorScroll(Keys keyData)
        { // This method governs scrolling when the cursor leaves the visible scroll.
            Point next_location;
            NavigatableTextBox active_box=null;
            if(m_txt_hex.Focused)
            {
                active_box=m_txt_hex;
            }
            else if(m_txt_ascii.Focused)
            {
                active_box=m_txt_ascii;
            }
            else
            {
                active_box=m_txt_count;
            }
            next_location=active_box.CursorLocation;
            switch(keyData)
            {
                case Keys.Left:
                    // Left at column 0 of the top visible row scrolls up one row.
                    if(next_location.X==0 && next_location.Y==active_box.FirstLine)
                    {
                        ScrollEventArgs tmp1_se=new ScrollEventArgs(ScrollEventType.SmallDecrement, active_box.FirstLine);
                        m_v_scrollbar_Scroll(null, tmp1_se);
                        m_v_scrollbar.Value=active_box.FirstLine;
                    }
                    break;
                case Keys.Right:
                    // Scrolls down one row when the next character index falls on a row below the
                    // visible ones.
                    if(active_box.GetLineFromCharIndex(active_box.SelectionStart+1)>=active_box.FirstLine+active_box.VisibleLines)
                    {
                        ScrollEventArgs tmp2_se=new ScrollEventArgs(ScrollEventType.SmallIncrement, active_box.FirstLine);
                        m_v_scrollbar_Scroll(null, tmp2_se);
                        m_v_scrollbar.Value=active_box.FirstLine;
                    }
                    break;
                case Keys.Down:
                    if(next_location.Y+1>=active_box.FirstLine+active_box.VisibleLines)
                    {
                        ScrollEventArgs tmp3_se=new ScrollEventArgs(ScrollEventType.SmallIncrement, active_box.FirstLine);
                        m_v_scrollbar_Scroll(null, tmp3_se);
                        m_v_scrollbar.Value=active_box.FirstLine;
                    }
                    break;
                case Keys.Up:
                    if(next_location.Y-1<active_box.FirstLine)
                    {
                        ScrollEventArgs tmp4_se=new ScrollEventArgs(ScrollEventType.SmallDecrement, active_box.FirstLine);
                        m_v_scrollbar_Scroll(null, tmp4_se);
                        m_v_scrollbar.Value=active_box.FirstLine;
                    }
                    break;
                case Keys.PageDown:
                    // A page down when a full page remains below; otherwise the handler jumps to
                    // Maximum, clamped there to Maximum − LargeChange + 1, and the cursor goes to
                    // the last row.
                    if((active_box.FirstLine+active_box.VisibleLines)<=m_v_scrollbar.Maximum)
                    {
                        ScrollEventArgs tmp5_se=new ScrollEventArgs(ScrollEventType.LargeIncrement, active_box.FirstLine);
                        next_location.Y+=m_v_scrollbar.LargeChange;
                        m_v_scrollbar_Scroll(null, tmp5_se);
                        m_v_scrollbar.Value=active_box.FirstLine;
                    }
                    else
                    {
                        ScrollEventArgs tmp6_se=new ScrollEventArgs(ScrollEventType.ThumbTrack, m_v_scrollbar.Maximum);
                        next_location.Y=active_box.NumberOfLines;
                        m_v_scrollbar_Scroll(null, tmp6_se);
                        m_v_scrollbar.Value=active_box.FirstLine;
                    }
                    break;
                case Keys.PageUp:
                    // A page up when a full page remains above; otherwise it jumps to row 0 with
                    // the cursor on row 0.
                    if((active_box.FirstLine-active_box.VisibleLines)>=m_v_scrollbar.Minimum)
                    {
                        ScrollEventArgs tmp7_se=new ScrollEventArgs(ScrollEventType.LargeDecrement, active_box.FirstLine);
                        next_location.Y-=m_v_scrollbar.LargeChange;
                        m_v_scrollbar_Scroll(null, tmp7_se);
                        m_v_scrollbar.Value=active_box.FirstLine;
                    }
                    else
                    {
                        ScrollEventArgs tmp8_se=new ScrollEventArgs(ScrollEventType.ThumbTrack, m_v_scrollbar.Minimum);
                        next_location.Y=m_v_scrollbar.Minimum;
                        m_v_scrollbar_Scroll(null, tmp8_se);
                        m_v_scrollbar.Value=active_box.FirstLine;
                    }
                    break;
            }
            // The hex box gets the new location when focused; otherwise it goes to the ASCII box,
            // even when the counter box was the active one.
            if(m_txt_hex.Focused)
            {
                active_box.CursorLocation=next_location;
            }
            else
            {
                m_txt_ascii.CursorLocation=next_location;
            }
        }
        /// <summary>
        /// Scrolls down one row when the hex cursor sits below the visible rows, then puts the
        /// cursor back at its row and column.
        /// </summary>
        private void UpdateScrollPositions()
        { // Force the scroll to the correct section of the textbox.
            Point crs_loc=m_txt_hex.CursorLocation;
            if(crs_loc.Y>=m_txt_hex.FirstLine+m_txt_hex.VisibleLines)
            {
                ScrollEventArgs tmp_se=new ScrollEventArgs(ScrollEventType.SmallIncrement, m_txt_hex.FirstLine);
                m_v_scrollbar_Scroll(null, tmp_se);
                m_v_scrollbar.Value=m_txt_hex.FirstLine;
            }
            m_txt_hex.CursorLocation=crs_loc;
        }
        /// <summary>
        /// Mirrors a hex selection into the ASCII box. A leading space is skipped, and a selection
        /// ending mid-byte is extended by one. The start and end then map through their rows and
        /// (index mod hex chars per row) / 3. Example at 24 hex characters per row: "AB " at 27 is
        /// row 1, column 3 → ASCII 9 + 1 = 10, end 30 → 11, length 1.
        /// </summary>
        private void UpdateAsciiSelection(int cur_pos, int cur_len)
        { // This method determines from the values given (line, character count) what the ascii selection should be.
            if(cur_len==0 || m_txt_hex.SelectedText==" ")
            {
                m_txt_ascii.SelectionLength=0;
                return;
            }
            if(m_txt_hex.SelectedText[0]==' ')
            {
                cur_pos++;
                cur_len--;
            }
            if(m_txt_hex.SelectedText[m_txt_hex.SelectedText.Length-1]!=' ')
            {
                cur_len++;
            }
            int m_txt_line=m_txt_hex.GetLineFromCharIndex(cur_pos);
            int new_pos=m_txt_ascii.GetFirstCharIndexFromLine(m_txt_line);
            new_pos+=(cur_pos%m_hex_chars_per_line)/3;
            int new_end=m_txt_hex.GetLineFromCharIndex(cur_pos+cur_len);
            int new_end_pos=m_txt_ascii.GetFirstCharIndexFromLine(new_end);
            new_end_pos+=((cur_pos+cur_len)%m_hex_chars_per_line)/3;
            new_end_pos-=new_pos;
            m_txt_ascii.Select(new_pos, new_end_pos);
        }
        /// <summary>
        /// Mirrors an ASCII selection into the hex box; columns are the index mod (per-row + 1)
        /// because of the '\n' on each row, times 3. Example at 8 per row: index 10, length 2 is
        /// row 1, column 1 → hex 24 + 3 = 27, end 12 → 24 + 9 = 33, length 6.
        /// </summary>
        private void UpdateHexSelection(int cur_pos, int cur_len)
        { // This method determines from the values given (line, character count) what the hex selection should be.
            if(cur_len==0)
            {
                m_txt_hex.SelectionLength=0;
                return;
            }
            int m_txt_line=m_txt_ascii.GetLineFromCharIndex(cur_pos);
            int new_pos=m_txt_hex.GetFirstCharIndexFromLine(m_txt_line);
            new_pos+=(cur_pos%(m_ascii_chars_per_line+1))*3; // +1 because of \n at end of line.
            int new_end=m_txt_ascii.GetLineFromCharIndex(cur_pos+cur_len);
            int new_end_pos=m_txt_hex.GetFirstCharIndexFromLine(new_end);
            new_end_pos+=((cur_pos+cur_len)%(m_ascii_chars_per_line+1))*3;
            new_end_pos-=new_pos;
            m_txt_hex.Select(new_pos, new_end_pos);
        }
        /// <summary>
        /// Parses the hex text into the list, rebuilds the ASCII text and aligns all boxes to the
        /// hex box's first row.
        /// </summary>
        private void UpdateFromHexChange()
        {
            ParseHexString(m_txt_hex.Text);
            m_txt_ascii.UpdateText(GetAsciiString());
            UpdateTextBoxPositions(m_txt_hex.FirstLine);
        }
        /// <summary>
        /// The list was already changed directly, so UpdateDisplay regenerates both texts from it
        /// once the scrollbar and offset column match the new row count.
        /// </summary>
        private void UpdateFromAsciiChange()
        { // Following an Ascii change, this method updates the relevant controls, then Updates display.
            if(m_txt_ascii.NumberOfLines!=m_v_scrollbar.Maximum)
            {
                m_v_scrollbar.Maximum=m_txt_ascii.NumberOfLines;
                if(m_v_scrollbar.Maximum<=m_v_scrollbar.LargeChange)
                { // This statement should work in theory, but the visible lines think there's one more line, thus the true.
                    m_v_scrollbar.Enabled=false;
                }
                else
                {
                    m_v_scrollbar.Enabled=true;
                }
                FillLineCounter();
            }
            UpdateTextBoxPositions(m_txt_ascii.FirstLine);
            UpdateDisplay();
        }
        /// <summary>
        /// Restores a copy, so the snapshot survives for a later Escape.
        /// </summary>
        private void ResetSettings(){
            m_byte_list=new List<byte>(m_old_byte_list);
        }
        /// <summary>
        /// This method will detect escape and return, then set visible to false after resetting settings.
        /// </summary>
        /// <param name="chr">Current char.</param>
        /// <returns>True if escape or return pressed.</returns>
        private bool EscapeKeys(char chr)
        {
            // 27 is Escape: the list returns to its value when Value was last set, then the form
            // hides.
            if(chr==27)
            {
                ResetSettings();
                Visible=false;
                return true;
            }
            if(chr=='\r')
            { // Return key pressed.
                // Enter hides the form and keeps the edits in Value.
                Visible=false;
                return true;
            }
            return false;
        }
        /// <summary>
        /// The key press event for the Hex box. Filters special keys which are signified with chr 1,3,24,26.
        /// </summary>
        private void m_txt_hex_KeyPress(object sender, KeyPressEventArgs e)
        { // Key Filters; Either handled with ProcessCmdKey, or ProcessHexKeyInput.
            // Marking every key handled stops the box from inserting text itself; all text changes
            // go through the form's own rebuild.
            e.Handled=true;
            if(EscapeKeys(e.KeyChar))
            {
                return;
            }
            else if(e.KeyChar==26)
            { //Ctrl+Z
                Undo();
            }
            else if(e.KeyChar==24)
            { //Ctrl+X
                Cut();
            }
            else if(e.KeyChar==3)
            { //Ctrl+C
                Copy();
            }
            else if(e.KeyChar==1)
            { //Ctrl+A
                SelectAll();
            }
            else
            {
                // Any other character goes to hex input, where non-hex keys are ignored.
                ProcessHexKeyInput(e.KeyChar);
            }
        }
        /// <summary>
        /// The key press event for the Ascii box. Filters special keys which are signified with chr 1,3,26.
        /// </summary>
        private void m_txt_ascii_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filtering as the hex box; Ctrl+X arrives through the KeyDown handler.
            e.Handled=true;
            if(EscapeKeys(e.KeyChar))
            {
                return;
            }
            if(e.KeyChar==26)
            { //Ctrl+Z
                Undo();
            }
            else if(e.KeyChar==3)
            { //Ctrl+C
                Copy();
            }
            else if(e.KeyChar==1)
            { //Ctrl+A
                SelectAll();
            }
            else
            {
                ProcessAsciiKeyInput(e.KeyChar);
            }
        }
        /// <summary>
        /// Overriden ProcessCmdKey. Filters down to Delete, Backspace, Navigation keys.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Handles the keys the text boxes would otherwise act on: Return, Insert, Delete,
            // Backspace and navigation. Delete, Backspace, Return and the page keys are consumed;
            // all other keys, Insert included, go on to the base handler.
            int crs_start=ActiveCursorStart;
            int crs_end=ActiveSelectionLength;
            switch(keyData)
            {
                // Return with any single modifier is consumed here.
                case Keys.Return:
                case Keys.Control | Keys.Return:
                case Keys.Shift | Keys.Return:
                case Keys.Alt | Keys.Return:
                    return true;
                default:
                    break;
            }
            // Toggles overwrite mode and falls through, so the key still reaches the base handler.
            if(keyData==(Keys.Insert))
            {
                m_insert_mode=!m_insert_mode;
            }
            if(keyData==(Keys.Delete))
            { // Delete
                Delete();
                return true;
            }
            if(keyData==(Keys.Back))
            { // Backspace Delete Section.
                // Backspace shares Delete's undo run: the snapshot is taken only at the start of a
                // run or when a save is pending.
                if(m_undo_need_save_string || (!m_undo_last_key_del))
                {
                    m_undo_saved_hex_string=m_txt_hex.Text;
                    m_undo_need_save_string=false;
                }
                if(m_txt_hex.Focused)
                {
                    if(crs_end==0)
                    {
                        m_txt_hex.UpdateText(DeleteHexText(m_txt_hex.Text, ref crs_start, crs_end), crs_start); // Delete one space
                    }
                    else
                    {
                        m_txt_hex.UpdateText(DeleteHexPreText(m_txt_hex.Text, ref crs_start, crs_end), crs_start); // Selected text.
                    }
                    m_undo_saved_crs_start=crs_start;
                    UpdateFromHexChange();
                    m_txt_hex.SelectionLength=0;
                }
                else if(m_txt_ascii.Focused)
                {
                    Point cur_location=m_txt_ascii.CursorLocation;
                    if(crs_end==0)
                    {
                        m_txt_ascii.UpdateText(DeleteAsciiText(m_txt_ascii.Text, ref crs_start, cur_location), crs_start); // Delete one byte
                    }
                    else
                    {
                        m_txt_ascii.UpdateText(DeleteAsciiPreText(m_txt_ascii.Text, ref crs_start, ref crs_end, cur_location), crs_start); // Selected text.
                    }
                    // The saved undo start is stored as a hex index because Undo works on the hex
                    // text.
                    m_undo_saved_crs_start=ConvertCursorLocation(m_txt_ascii);
                    UpdateFromAsciiChange();
                    m_txt_ascii.SelectionLength=crs_end;
                }
                m_undo_last_key_del=true;
                return true;
            }
            // Any other key ends a delete run.
            m_undo_last_key_del=false;
            if((keyData==Keys.PageDown) || (keyData==Keys.PageUp) ||
                (keyData==Keys.Left) || (keyData==Keys.Right) || (keyData==Keys.Down) || (keyData==Keys.Up))
            { // Forces the proper scroll when going out of bounds.
                CursorScroll(keyData);
            }
            // After a Left or Right move, the next edit takes a new undo snapshot.
            if(keyData==Keys.Left || keyData==Keys.Right)
            { // Movement keys
                m_undo_need_save_string=true;
            }
            if((keyData==Keys.PageDown) || (keyData==Keys.PageUp))
            { // Prohibits the PageUp / PageDown from defaulting.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// This event governs the updating of the first line in the scroll.
        /// </summary>
        private void m_v_scrollbar_Scroll(object sender, ScrollEventArgs e)
        {
            // Moves the hex box's first row by the scroll type and clamps it to 0..Maximum −
            // LargeChange + 1, then aligns the other two boxes. Example: Maximum 20, LargeChange
            // 10 allows a top row of at most 11. An event whose new value equals its old value
            // changes nothing.
            if(e.NewValue==e.OldValue)
            {
                return;
            }
            switch(e.Type)
            {
                case ScrollEventType.LargeIncrement:
                    m_txt_hex.FirstLine+=m_v_scrollbar.LargeChange;
                    if(m_txt_hex.FirstLine>=m_v_scrollbar.Maximum-m_v_scrollbar.LargeChange+1)
                    {
                        m_txt_hex.FirstLine=m_v_scrollbar.Maximum-m_v_scrollbar.LargeChange+1;
                    }
                    break;
                case ScrollEventType.SmallIncrement:
                    m_txt_hex.FirstLine++;
                    if(m_txt_hex.FirstLine>m_v_scrollbar.Maximum-m_v_scrollbar.LargeChange+1)
                    {
                        m_txt_hex.FirstLine=m_v_scrollbar.Maximum-m_v_scrollbar.LargeChange+1;
                    }
                    break;
                case ScrollEventType.LargeDecrement:
                    m_txt_hex.FirstLine-=m_v_scrollbar.LargeChange;
                    if(m_txt_hex.FirstLine<0)
                    {
                        m_txt_hex.FirstLine=0;
                    }
                    break;
                case ScrollEventType.SmallDecrement:
                    m_txt_hex.FirstLine--;
                    if(m_txt_hex.FirstLine<0)
                    {
                        m_txt_hex.FirstLine=0;
                    }
                    break;
                case ScrollEventType.ThumbTrack:
                    m_txt_hex.FirstLine=e.NewValue;
                    if(m_txt_hex.FirstLine<0)
                    {
                        m_txt_hex.FirstLine=0;
                    }
                    if(m_txt_hex.FirstLine>m_v_scrollbar.Maximum-m_v_scrollbar.LargeChange+1)
                    {
                        m_txt_hex.FirstLine=(m_v_scrollbar.Maximum-m_v_scrollbar.LargeChange+1);
                    }
                    break;
                // Other scroll types, such as EndScroll, return without moving or aligning the
                // boxes.
                default:
                    return;
            }
            UpdateTextBoxPositions(m_txt_hex.FirstLine);
        }
        /// <summary>
        /// This timer tick handles the updating of properties following a user-change of TextBoxes.
        /// </summary>
        private void m_timer_update_Tick(object sender, EventArgs e)
        {
            // Polls the flag set by SelectionChanged. It mirrors the focused box's selection and
            // first row into the other box at most once per tick.
            if(m_selection_changed)
            {
                if(m_txt_hex.Focused)
                {
                    UpdateAsciiSelection(m_txt_hex.SelectionStart, m_txt_hex.SelectionLength);
                    m_txt_ascii.FirstLine=m_txt_hex.FirstLine;
                }
                else if(m_txt_ascii.Focused)
                {
                    UpdateHexSelection(m_txt_ascii.SelectionStart, m_txt_ascii.SelectionLength);
                    m_txt_hex.FirstLine=m_txt_ascii.FirstLine;
                }
                m_selection_changed=false;
            }
        }
        /// <summary>
        /// This event determines that a selection change has occured, which m_timer_update handles.
        /// </summary>
        private void m_txt_SelectionChanged(object sender, EventArgs e)
        {
            m_selection_changed=true;
        }
        /// <summary>
        /// Filters Ctrl+V , Ctrl+X for the Hex Box. Otherwise controls are handled in KeyPress Event.
        /// </summary>
        private void m_txt_hex_KeyDown(object sender, KeyEventArgs e)
        {
            // Paste and cut are caught on KeyDown, with the hex cursor's row and column as the
            // paste point.
            if(e.Control && e.KeyCode==Keys.V) // Ctrl+V
            { // Paste
                Paste(m_txt_hex.CursorLocation);
                m_txt_hex.SelectionLength=0;
                e.Handled=true;
            }
            else if(e.Control && e.KeyCode==Keys.X)
            { // Ctrl+X
                Cut();
                m_txt_hex.SelectionLength=0;
                e.Handled=true;
            }
        }
        /// <summary>
        /// Filters Ctrl+V , Ctrl+X for the Ascii Box. Otherwise controls are handled in KeyPress Event.
        /// </summary>
        private void m_txt_ascii_KeyDown(object sender, KeyEventArgs e)
        {
            // The ASCII column is converted to a hex column (× 3) on the same row before pasting.
            if(e.Control && e.KeyCode==Keys.V) // Ctrl+V
            { // Paste
                Point cursor_location=m_txt_ascii.CursorLocation;
                cursor_location.X=cursor_location.X*3;
                Paste(cursor_location);
                m_txt_ascii.SelectionLength=0;
                e.Handled=true;
            }
            else if(e.Control && e.KeyCode==Keys.X)
            { // Ctrl+X
                // Cut works on the hex selection, which the timer keeps mirrored from the ASCII
                // selection.
                Cut();
                m_txt_hex.SelectionLength=0;
                e.Handled=true;
            }
        }
        private void HexInputForm_Deactivate(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Leaving either box redraws both from the list, so any partly typed digit is shown in its
        /// two-digit form.
        /// </summary>
        private void m_txt_hex_Leave(object sender, EventArgs e)
        {
            UpdateDisplay();
        }
        private void m_txt_ascii_Leave(object sender, EventArgs e)
        {
            UpdateDisplay();
        }
    }
}

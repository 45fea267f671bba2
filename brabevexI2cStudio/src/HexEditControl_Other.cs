/*
 * Handles the remaining events. These are cursor blinking driven by the 250 ms timer, forwarding
 * of the view's width change, mouse-drag selection, and the context menu's copy, cut, paste and
 * select all. The keyboard handlers also call the menu actions directly. Paste reads the clipboard
 * as a byte array and is enabled in the menu only when such data is present.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace brabevex.I2cStudio
{
    public partial class HexEditControl : UserControl
    {
        /// <summary>
        /// m_blink_timer runs a five-tick cycle. At counts 0–2 the cursor is shown, at 3 it is
        /// hidden, and at 4 the count resets without changing visibility. At 250 ms per tick, the
        /// cursor is hidden about 0.5 s of every 1.25 s. Key handlers reset the count to 0.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (m_blink_timer < 3)
            {
                m_hex_view.SetCursorVisibility(true);
                m_blink_timer += 1;
            }
            else if (m_blink_timer < 4)
            {
                m_hex_view.SetCursorVisibility(false);
                m_blink_timer += 1;
            }
            else
            {
                m_blink_timer = 0;
            }
        }

        /// <summary>
        /// Re-raises the view's event to subscribers of this control, with this control as sender.
        /// </summary>
        private void customHexEditControl1_NeededWidthChanged(object sender, EventArgs e)
        {
            if (m_needed_width_changed != null)
                m_needed_width_changed(this, null);
        }

        /// <summary>
        /// While the left button is held, the cursor follows the pointer and the scrollbar follows
        /// the cursor. The selection stretches from the anchor set on MouseDown to the current
        /// byte.
        /// </summary>
        private void m_hex_view_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_hex_view.SetCursor(e.Location);

                Rectangle r = m_hex_view.GetVirtualDigitRectangle(m_hex_view.DigitCursorLocation);

                if (r.Top < m_scrollbar.Value)
                    m_scrollbar.Value = r.Top;

                if (r.Bottom > m_scrollbar.Value + m_panel.ClientRectangle.Height)
                    m_scrollbar.Value = r.Bottom - m_panel.ClientRectangle.Height;

                m_hex_view.SetSelection(m_hex_view.SelectionStart, m_hex_view.ByteCursorLocation - m_hex_view.SelectionStart);
            }
        }

        /// <summary>
        /// A negative length from a backward selection becomes a forward range. Example: start 10
        /// and length -4 give offset 6 and length 4. A zero length leaves the clipboard untouched.
        /// </summary>
        private void m_tt_copy_Click(object sender, EventArgs e)
        {
            int offset = m_hex_view.SelectionStart;
            int length = m_hex_view.SelectionLength;

            if (length == 0)
                return;
            else if (length < 0)
            {
                offset += length;
                length = -length;
            }

            Clipboard.SetDataObject(m_hex_view.CopyRange(offset, length));
        }

        private void m_tt_cut_Click(object sender, EventArgs e)
        {
            int offset = m_hex_view.SelectionStart;
            int length = m_hex_view.SelectionLength;

            if (length == 0)
                return;
            else if (length < 0)
            {
                offset += length;
                length = -length;
            }

            // A cursor at or after the end of the range moves back by the range length to stay on
            // the same byte. Example: range 6–9 (length 4) and cursor 12 give 8.
            if (m_hex_view.ByteCursorLocation >= (offset + length))
                m_hex_view.ByteCursorLocation -= length;

            Clipboard.SetDataObject(m_hex_view.CutRange(offset, length));

            m_hex_view.SetSelection(0, 0);
        }

        /// <summary>
        /// With no byte array on the clipboard, an empty array is inserted and the cursor does not
        /// move. The scrollbar maximum is recomputed because the content may have grown.
        /// </summary>
        private void m_tt_paste_Click(object sender, EventArgs e)
        {
            byte[] insert_array = new byte[0];

            if (Clipboard.GetDataObject().GetDataPresent(typeof(byte[])))
                insert_array = (byte[])Clipboard.GetDataObject().GetData(typeof(byte[]));

            m_hex_view.InsertRange(m_hex_view.ByteCursorLocation, insert_array);
            m_hex_view.ByteCursorLocation += insert_array.Length;

            m_scrollbar.Maximum = m_hex_view.GetHeightByContent(m_hex_view.GetArrayLength());

            // bringt Position in den sichtbaren Bereich
            Rectangle r = m_hex_view.GetVirtualDigitRectangle(m_hex_view.DigitCursorLocation);

            if (r.Top < m_scrollbar.Value)
                m_scrollbar.Value = r.Top;

            if (r.Bottom > m_scrollbar.Value + m_panel.ClientRectangle.Height)
                m_scrollbar.Value = r.Bottom - m_panel.ClientRectangle.Height;
        }

        private void m_tt_select_all_Click(object sender, EventArgs e)
        {
            m_hex_view.SetSelection(0, m_hex_view.GetArrayLength());
        }

        /// <summary>
        /// Paste is enabled only when the clipboard holds a byte array, the only format
        /// m_tt_paste_Click reads.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            m_tt_paste.Enabled = Clipboard.GetDataObject().GetDataPresent(typeof(byte[]));
        }
    }
}

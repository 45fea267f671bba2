/*
 * Wraps a hex view in a docked panel beside a vertical scrollbar and keeps the edited array
 * between a minimum and a maximum length. SetByteArray resets the cursor, selection and scroll
 * position, pads or trims the given list to the limits, hands it to the view and sizes the
 * scrollbar. After that, the view's TotalHeightChanged event keeps the scrollbar maximum in step
 * with the content height.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    public partial class HexEditControl : UserControl
    {
        public int NeededWidth
        {
            get { return (m_hex_view.NeededWidth + m_scrollbar.Width); }
        }

        public int NeededHeightMax
        {
            get { return (m_hex_view.GetHeightByContent(m_maximal_array_length)); }
        }

        EventHandler m_needed_width_changed;
        public event EventHandler NeededWidthChanged
        {
            add { m_needed_width_changed += value; }
            remove { m_needed_width_changed -= value; }
        }

        /// <summary>
        /// Scroll step size in pixels, set to five times the tallest screen working area.
        /// </summary>
        int m_virtual_location_steps;
        int m_minimal_array_length;
        int m_maximal_array_length;

        bool m_selection_update;

        public HexEditControl()
        {
            InitializeComponent();

            m_hex_view.TotalHeightChanged += new EventHandler(m_hex_view_TotalHeightChanged);

            // The view is made three steps tall. An offset of up to one step, plus a panel no
            // taller than a screen, then still falls inside the view.
            m_virtual_location_steps = GetMaximumScreenHeight() * 5;

            m_hex_view.Height = (m_virtual_location_steps * 3);
            m_hex_view.Width = m_panel.ClientRectangle.Width;
            m_hex_view.Location = new Point(0, 0);
            m_hex_view.BytesPerLine = 16;
        }

        private void m_hex_view_TotalHeightChanged(object sender, EventArgs e)
        {
            m_scrollbar.Maximum = (m_hex_view.GetHeightByContent(m_hex_view.GetArrayLength()));
        }

        public Byte[] GetByteArray()
        {
            return m_hex_view.ByteArray.ToArray();
        }

        /// <summary>
        /// The caller's list is padded or trimmed in place before it is passed on. Example: with
        /// min 4 and max 8, a 2-byte list gets 2 zero bytes appended, and a 10-byte list loses
        /// bytes 8 and 9.
        /// </summary>
        public void SetByteArray(List<byte> data, int min, int max, int bytes_per_line)
        {
            m_hex_view.DigitCursorLocation = 0;
            m_hex_view.SetSelection(0, 0);
            m_scrollbar.Value = 0;

            m_hex_view.BytesPerLine = bytes_per_line;

            m_minimal_array_length = min;
            m_maximal_array_length = max;

            // fill up to minimal length
            int length_delta_ext = m_minimal_array_length - data.Count;
            if (length_delta_ext > 0)
                data.AddRange(new byte[length_delta_ext]);

            // strip down to maximal length
            int length_delta_int = data.Count - max;
            if (length_delta_int > 0)
                data.RemoveRange(max, length_delta_int);

            m_hex_view.SetByteArray(data);

            m_scrollbar.Maximum = m_hex_view.VirtualLayoutHeight;
            m_scrollbar.LargeChange = m_panel.ClientRectangle.Height;
        }
    }
}

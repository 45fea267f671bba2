using System;
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    // What a view with its own vertical scroll bar (the statistic view) needs of the screen.
    public partial class MatrixScreen
    {
        private int m_width_scroll_bar;

        /// <summary>
        /// True: every column keeps the width of its widest cell. False: the last column takes the
        /// rest of the client width.
        /// </summary>
        public bool FixedSizeColoumn { get; set; }

        /// <summary>
        /// Width kept free at the right of the client area for the scroll bar (0 after ClientRect is set).
        /// </summary>
        public int WidthScrollBar
        {
            get { return m_width_scroll_bar; }
            set
            {
                m_client_rect_matrix_status.Width += m_width_scroll_bar - value;
                m_client_rect_matrix.Width = m_client_rect_matrix_status.Width;
                m_width_scroll_bar = value;
            }
        }

        /// <summary>
        /// Where the scroll bar goes: right of the lines (or in the free width), beside the data
        /// lines below the head line.
        /// </summary>
        public Rectangle ScrollBarRect
        {
            get
            {
                int width = (m_width_scroll_bar > 0) ? m_width_scroll_bar : SystemInformation.VerticalScrollBarWidth;
                int head = (m_addr_line.Count > 0) ? m_addr_line[0].GetHeight() : 0;
                int x = Math.Min(m_rect_matrix.Width, m_client_rect_matrix_status.Width + m_width_scroll_bar - width);
                return new Rectangle(m_client_rect_matrix_status.X + x, m_client_rect_matrix_status.Y + head,
                    width, Math.Max(0, m_client_rect_matrix_status.Height - head));
            }
        }

        /// <summary>
        /// Draws the lines from the first display line; new_size lays all lines out again.
        /// </summary>
        public bool Draw(Graphics grfx, bool new_size)
        {
            return Draw(grfx, new_size ? UpdateScreenFunction.ALL : UpdateScreenFunction.UPDATE, false);
        }
    }
}

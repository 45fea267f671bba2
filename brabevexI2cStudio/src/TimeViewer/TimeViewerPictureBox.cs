/*
 * A picture box that keeps each dimension at or above a stored minimum, or fixes it exactly at
 * that minimum when the axis's static flag is set. The rule is applied whenever the size changes.
 * Setting the minimum also shrinks the box to the new value on any axis where the box is currently
 * larger.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio.TimeViewer
{
	public class TimeViewerPictureBox : PictureBox
	{
        private int m_min_height = 0;
        private int m_min_width = 0;
        private bool m_static_height = false;
        private bool m_static_width = false;

		public TimeViewerPictureBox()
		{
			
		}

        public System.Drawing.Size MinimumSize
        {
            get
            {
                Size minsize = new Size(m_min_width, m_min_height);
                return minsize;
            }

            set
            {
                m_min_height = value.Height;
                m_min_width = value.Width;

                // Setting the minimum also caps the current size; for example, a box 500 wide
                // given a minimum width of 300 becomes 300 wide.
                if (m_min_height < this.Height)
                    this.Height = m_min_height;
                if (m_min_width < this.Width)
                    this.Width = m_min_width;
            }
        }

        public bool StaticHeight
        {
            get
            {
                return m_static_height;
            }

            set
            {
                m_static_height = value;
            }
        }

        public bool StaticWidth
        {
            get
            {
                return m_static_width;
            }

            set
            {
                m_static_width = value;
            }
        }

        /// <summary>
        /// Assigning Height or Width here raises this handler again, but by then the size already
        /// meets the rule, so the second pass changes nothing and the recursion ends.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            if (m_static_height)
                this.Height = m_min_height;
            else
            {
                if (this.Height < m_min_height)
                    this.Height = m_min_height;
            }

            if (m_static_width)
                this.Width = m_min_width;
            else
            {
                if (this.Width < m_min_width)
                    this.Width = m_min_width;
            }

            base.OnSizeChanged(e);
        }
	}
}

/*
 * Lays out a panel of picture boxes and buttons for an analog channel. When the panel resizes, it
 * keeps itself narrower than its parent, gives the flexible picture boxes the width left after the
 * fixed-width ones, and stretches every picture box to the panel's height. GetMinimumSize supplies
 * the height floor for that resize. Becoming visible makes the parent lay out again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio.TimeViewer
{
	public class TimeViewerAnalogChannelPanel : Panel
	{
        /// <summary>
        /// Reused result object; each GetMinimumSize call overwrites both fields.
        /// </summary>
        private Size m_min_size;
        /// <summary>
        /// Height is the largest MinimumSize.Height among picture boxes; an empty panel yields 0 by
        /// 0.
        /// </summary>
        public Size GetMinimumSize()
        {
            int width = 0;
            int height = 0;
            for (int i = 0; i < Controls.Count; i++)
            {
                TimeViewerPictureBox pictureBox = Controls[i] as TimeViewerPictureBox;
                if (pictureBox != null)
                {
                    width = pictureBox.MinimumSize.Width;
                    if (height < pictureBox.MinimumSize.Height)
                        height = pictureBox.MinimumSize.Height;
                }
                else
                {
                    Button button = Controls[i] as Button;
                    if (button != null)
                    {
                        width += button.Width;
                    }
                }
            }
            m_min_size.Height = height;
            m_min_size.Width = width;
            return m_min_size;
        }
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Parent == null)
                return;
            Size temp = Parent.Size;
            // Growing the parent by one pixel and restoring it makes the parent process two size
            // changes, so it re-runs its layout with this panel shown.
            Parent.Size = new Size(temp.Width, temp.Height + 1);
            Parent.Size = temp;
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnResize(e);
            // A panel as wide as its parent or wider is cut back to 96 pixels less than the
            // parent.
            if (Parent != null)
                if (this.Width >= Parent.Width)
                    this.Width = Parent.Width - 96;

            // Holds the right edge of the last static-width picture box in control order, not a
            // sum of widths.
            int staticTotalWidth = 0;
            for (int i = 0; i < Controls.Count; i++)
            {
                TimeViewerPictureBox pictureBox = Controls[i] as TimeViewerPictureBox;
                if(pictureBox != null)
                    if (pictureBox.StaticWidth) 
                        staticTotalWidth = pictureBox.Location.X + pictureBox.Width;
            }
            // For example, a 500-wide panel with a static box at X 0, width 120, gives each
            // flexible box width 380.
            for (int i = 0; i < Controls.Count; i++)
            {
                TimeViewerPictureBox pictureBox = Controls[i] as TimeViewerPictureBox;
                if(pictureBox != null)
                    if(!pictureBox.StaticWidth)
                        pictureBox.Width = this.Width - staticTotalWidth;
            }



            Size minimumSize = GetMinimumSize();
            // Setting Height raises a new size change that re-enters this method, so this pass
            // stops.
            if (Height < minimumSize.Height)
            {
                Height = minimumSize.Height;
                base.OnResize(e);
                return;
            }
            for (int i = 0; i < Controls.Count; i++)
            {
                TimeViewerPictureBox pictureBox = Controls[i] as TimeViewerPictureBox;
                if (pictureBox != null)
                {
                     if (Height < pictureBox.MinimumSize.Height)
                        Height = pictureBox.MinimumSize.Height;
                }
            }
            // Every picture box takes the panel's full height.
            for (int i = 0; i < Controls.Count; i++)
            {
                TimeViewerPictureBox pictureBox = Controls[i] as TimeViewerPictureBox;
                if (pictureBox != null)
                {
                   pictureBox.Height = Height;
                }
            }
        }
    }
}

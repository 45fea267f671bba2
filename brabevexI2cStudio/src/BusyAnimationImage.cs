/*
 * Cycles through eight busy bitmaps while Busy is true and returns an idle bitmap otherwise. Each
 * GetNextImage call reads DateTime.Now and advances at most one frame once the interval from
 * TimeSpanUntilNextUpdate has passed, so frames change only when a caller keeps calling it.
 */
using System;
using System.Drawing;
using brabevex.I2cStudio.Properties;

namespace brabevex.I2cStudio
{
    public class BusyAnimationImage
    {
        public BusyAnimationImage()
        {
            m_busy_img_index = 0;
            m_busy = false;
            m_next_update = DateTime.Now;
        }

        /// <summary>
        /// Setting the interval also restarts the countdown from now. Until it is set, the interval
        /// is zero.
        /// </summary>
        public TimeSpan TimeSpanUntilNextUpdate
        {
            get { return m_next_update_time_span; }
            set
            {
                m_next_update_time_span = value;
                m_next_update = DateTime.Now.Add(value);
            }
        }

        public bool Busy
        {
            get { return m_busy; }
            set
            {
                // An unchanged value returns early and keeps the frame position. A real change
                // restarts at index 0.
                if (value == m_busy)
                    return;

                m_busy = value;
                m_busy_img_index = 0;
            }
        }

        public Image GetNextImage()
        {
            if (!m_busy)
                return (BITMAP_IDLE);

            // Only one step is taken per call even if several intervals were missed, and the next
            // deadline counts from now.
            if (DateTime.Now >= m_next_update)
            {
                m_busy_img_index++;
                m_next_update = DateTime.Now.Add(m_next_update_time_span);
            }

            // Index N from 1 to 7 shows BITMAPS_BUSY[N-1]. Index 0, seen before the first advance,
            // falls to the default case and shows the last frame.
            switch (m_busy_img_index)
            {
                case 1:
                    return (BITMAPS_BUSY[0]);
                case 2:
                    return (BITMAPS_BUSY[1]);
                case 3:
                    return (BITMAPS_BUSY[2]);
                case 4:
                    return (BITMAPS_BUSY[3]);
                case 5:
                    return (BITMAPS_BUSY[4]);
                case 6:
                    return (BITMAPS_BUSY[5]);
                case 7:
                    return (BITMAPS_BUSY[6]);

                // Index 8 shows the last frame and wraps to 0, so the sequence goes 7, 8, 0, 1 and
                // the next advance returns to the first frame.
                case 8:
                default:
                    m_busy_img_index = 0;
                    return (BITMAPS_BUSY[7]);
            }
        }

        private int m_busy_img_index;
        private bool m_busy;

        private DateTime m_next_update;
        private TimeSpan m_next_update_time_span;

        private static readonly Bitmap BITMAP_IDLE = Resources.busy_animation__idle;
        /// <summary>
        /// Array order is the display order. The switch reads exactly these eight entries.
        /// </summary>
        private static readonly Bitmap[] BITMAPS_BUSY = new Bitmap[]
                                                            {
                                                                Resources.busy_animation__busy1,
                                                                Resources.busy_animation__busy2,
                                                                Resources.busy_animation__busy3,
                                                                Resources.busy_animation__busy4,
                                                                Resources.busy_animation__busy5,
                                                                Resources.busy_animation__busy6,
                                                                Resources.busy_animation__busy7,
                                                                Resources.busy_animation__busy8,
                                                            };
    }
}

/*
 * Draws a row of icons left to right as one box, sized to their summed width and the tallest
 * icon's height. For presentation output, a page break that would cut through the icons pushes
 * them down to the break. The same shift is added to the reported height, so layout and drawing
 * agree. With floating content on, the icons move down to the top of the visible clip while they
 * still fit inside the box.
 */
using System.Collections.Generic;
using System.Drawing;

namespace brabevex.I2cStudio
{
    public class MasterImageDrawingBox : MasterDrawingBox
    {
        /// <summary>
        /// Icon types in drawing order; duplicates are allowed and each one is drawn.
        /// </summary>
        private List<DrawingContext.EIconType> m_icons;
        public List<DrawingContext.EIconType> IconList
        {
            get
            {
                return m_icons;
            }
        }

        /// <summary>
        /// The icon list is copied, so changing the clone's icons leaves the original untouched.
        /// CellPadding is not carried over, so the clone starts with 0.
        /// </summary>
        public override MasterDrawingBox CreateDataClone()
        {
            MasterImageDrawingBox clone = new MasterImageDrawingBox(Name);
            clone.m_icons = new List<DrawingContext.EIconType>(m_icons.ToArray());

            return clone;
        }

        public MasterImageDrawingBox(string name)
            :base(name)
        {
            m_icons = new List<DrawingContext.EIconType>();
        }

        /// <summary>
        /// True only when the break falls strictly inside the icon height. With 16-pixel icons, a
        /// break at 10 returns true, while 0 or 16 returns false. An empty list has height 0 and
        /// always returns false.
        /// </summary>
        public override bool AnyContentBeforePageBreak(DrawingContext context, int page_break_location)
        {
            if (page_break_location > 0)
            {
                int h = GetMaxImageHeight(context);
                if (page_break_location < h)
                    return true;
            }
            return false;

        }

        /// <summary>
        /// The offset is the distance from top down to a break that lies strictly inside
        /// top..top+h, and is otherwise 0. For example, top 100, h 16 and a break at 108 give 8, so
        /// the icons start at 108. Non-presentation targets never shift.
        /// </summary>
        int PageBreakOffset(DrawingContext context, int top, int h)
        {
            int offset_y = 0;
            if (context.TargetDevice == DrawingContext.EDrawTarget.PRESENTATION)
            {
                int bottom = top + h;
                int page_break = context.Format.GetFirstPageBreak(top, h);
                if (page_break > top && page_break < bottom)
                    offset_y = page_break - top;
            }
            return offset_y;
        }

        protected override void Draw(DrawingContext context , Rectangle logical_area)
        {
            int cur_x = logical_area.X;
            int cur_y = logical_area.Y;

            int max_image_height = GetMaxImageHeight(context);
            // When the clip top is below the box top and the icons still end above the box bottom,
            // they are drawn at the clip top. For example, box y 50 with height 200, clip y 120
            // and 16-pixel icons: 136 < 250, so y becomes 120.
            if (context.Clip.Y > cur_y && context.Format.FloatingContent)
                if (context.Clip.Y + max_image_height < cur_y + logical_area.Height)
                    cur_y = context.Clip.Y;

            // Computed after the floating adjustment, so the page-break test uses the y actually
            // drawn at.
            int page_break_offset_y = PageBreakOffset(context, cur_y, max_image_height);

            for (int i = 0; i < m_icons.Count; i++)
            {
                context.DrawImage(m_icons[i], cur_x, cur_y + page_break_offset_y);
                // Each icon advances x by its own width with no gap, matching the sum in
                // GetMinWidth_BG.
                cur_x += context.GetImageSize(m_icons[i]).Width;
            }
        }

        private int GetMaxImageHeight(DrawingContext context)
        {
            int h = 0;
            for (int i = 0; i < m_icons.Count; i++)
            {
                int image_h = context.GetImageSize(m_icons[i]).Height;
                if (image_h > h)
                    h = image_h;
            }
            return h;
        }

        protected override int GetBoxHeight_BG(DrawingContext context, int width, int y)
        {
            // Includes the page-break shift, so content below is placed after the pushed-down
            // icons. In the example above, this is 16 + 8 = 24.
            int max_image_height = GetMaxImageHeight(context);
            int offset_y = PageBreakOffset(context, y, max_image_height);
            return max_image_height + offset_y;
        }

        protected override int GetMaxWidth_BG(DrawingContext context)
        {
            // Maximum equals minimum, so the box has a fixed width.
            return GetMinWidth_BG(context);
        }

        protected override int GetMinWidth_BG(DrawingContext context)
        {
            int w = 0;
            for (int i = 0; i < m_icons.Count; i++)
            {
                w += context.GetImageSize(m_icons[i]).Width;
            }
            return w;
        }

        protected override bool CanDraw(DrawingContext context, Rectangle logical_area)
        {
            // The icons are not drawn at all when the area is narrower than their total width.
            if (logical_area.Width < GetMinWidth_BG(context)) return false;
            return true;
        }


    }
}

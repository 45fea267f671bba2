/*
 * Base for boxes placed in master data block cells. The public size methods call the protected _BG
 * hooks and add CellPadding on every side. DrawBox removes that padding from the cell before
 * passing the inner area to CanDraw and then Draw. Subclasses therefore measure and draw only
 * their content, in unpadded coordinates.
 */
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    abstract public class MasterDrawingBox
    {
        string m_box_name;

        /// <summary>
        /// Pixels added on each of the four sides; it is 0 unless the caller sets it.
        /// </summary>
        public int CellPadding;

        public MasterDrawingBox(string name)
        {
            // A null name becomes empty, so Name never returns null.
            if (name != null)
                m_box_name = name;
            else
                m_box_name = "";
        }

        public abstract MasterDrawingBox CreateDataClone();
        
        /// <summary>
        /// For example, (10, 20, 100, 30) with padding 3 gives (13, 23, 94, 24). Width or height go
        /// negative when padding exceeds half the size.
        /// </summary>
        private Rectangle GetInnerCellBounds(Rectangle outher_cell_bounds)
        {
            int l_0 = outher_cell_bounds.X + CellPadding;
            int t_0 = outher_cell_bounds.Y + CellPadding;
            int h = outher_cell_bounds.Height - 2 * CellPadding;
            int w = outher_cell_bounds.Width - 2 * CellPadding;
            return new Rectangle(l_0, t_0, w, h);
        }

        public string Name
        {
            get { return m_box_name; }
        }


        public abstract bool AnyContentBeforePageBreak(DrawingContext context, int page_break_location);

        public int GetMinWidth(DrawingContext context)
        {
            return GetMinWidth_BG(context) + CellPadding * 2;
        }

        public int GetMaxWidth(DrawingContext context)
        {
            return GetMaxWidth_BG(context) + CellPadding * 2;
        }

        public int GetBoxHeight(DrawingContext context, int width, int y)
        {
            // Both width and y are moved to the inner area, so page-break checks in subclasses see
            // the content top.
            return GetBoxHeight_BG(context, width - CellPadding * 2, y + CellPadding) +CellPadding*2;
        }

        public void DrawBox(DrawingContext context, Rectangle logical_cell_area)
        {
            logical_cell_area = GetInnerCellBounds(logical_cell_area);
            if (CanDraw(context, logical_cell_area))
                Draw(context,logical_cell_area);
        }

        abstract protected int GetMinWidth_BG(DrawingContext context);
        abstract protected int GetMaxWidth_BG(DrawingContext context);

        abstract protected int GetBoxHeight_BG(DrawingContext context, int width, int y);


        abstract protected void Draw(DrawingContext context , Rectangle logical_area);

        abstract protected bool CanDraw(DrawingContext context, Rectangle logical_cell_area);
    }
}

/*
 * Keeps a column-major grid of cell painters for one result row, finds the bounding rectangle of
 * the visible cells, moves sub-rows vertically and draws the row's borders and cell contents.
 * WidthRange is a separate small value type that keeps a minimum width no larger than its maximum.
 * The grid's shared state is a cached layout rectangle and a flag that marks it stale. SetPainter
 * and each subscribed painter's PainterLayoutChanged event set that flag. GetRowLayout clears it
 * by recalculating. Draw reads the cached rectangle directly, so GetRowLayout has to run after any
 * change and before drawing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Holds the alloed width range for a column.
    /// </summary>
    public struct WidthRange
    {
        /// <summary>
        /// Maximum column width.
        /// </summary>
        public uint MaxWidth
        {
            set
            {
                this.m_max_width = value;
                // Each setter pulls the other bound along so that MinWidth never goes above
                // MaxWidth. For example, setting a max of 10 while the min is 15 lowers the min to
                // 10.
                if (this.m_min_width > this.m_max_width)
                    this.m_min_width = this.m_max_width;
            }
            get { return this.m_max_width; }
        }
        /// <summary>
        /// In a default struct value both bounds are 0, so the rule that the minimum is at most the
        /// maximum already holds before either setter is called.
        /// </summary>
        private uint m_max_width;

        /// <summary>
        /// Minimum column width.
        /// </summary>
        public uint MinWidth
        {
            set
            {
                this.m_min_width = value;
                if (this.m_min_width > this.m_max_width)
                    this.m_max_width = this.m_min_width;
            }
            get { return this.m_min_width; }
        }
        private uint m_min_width;
    }

    /// <summary>
    /// Acts as a femporary holder for the styled results.
    /// Styled results are strings which - beside the text - also hold information on
    /// which color and which font is to be used.
    /// </summary>
    public class MasterCellPainterGrid
    {
        /// <summary>
        /// Set by SetPainter, by painter_PainterLayoutChanged and in clones, and cleared only by
        /// RecalculateLayout. A new grid starts with it false and with an empty cached rectangle.
        /// </summary>
        private bool m_layout_invalid;
        /// <summary>
        /// The outer index is (int)MasterResultColumn.ColumnType and the inner index is the
        /// sub-row. Columns may differ in length and may hold null cells.
        /// </summary>
        private List<List<MasterCellPainter>> m_painter_matrix;
        /// <summary>
        /// Only RowWidth reads or writes this. Neither layout nor drawing uses it.
        /// </summary>
        private int m_row_width;

        /// <summary>
        /// The clone never subscribes to its painters' PainterLayoutChanged events, so later layout
        /// changes in the cloned painters do not mark it invalid. Its RowWidth is not copied and
        /// stays 0.
        /// </summary>
        public MasterCellPainterGrid CreateDataClone()
        {
            MasterCellPainterGrid new_grid = new MasterCellPainterGrid();
            new_grid.m_painter_matrix = new List<List<MasterCellPainter>>();
            for (int i = 0; i < this.m_painter_matrix.Count; ++i)
            {
                new_grid.m_painter_matrix.Add(new List<MasterCellPainter>());
                for (int j = 0; j < this.m_painter_matrix[i].Count; ++j)
                {
                    MasterCellPainter painter = this.m_painter_matrix[i][j];
                    // Each painter is cloned through CreateDataClone, and empty cells stay null.
                    // The clone's layout is marked invalid and m_column_visibility starts empty,
                    // so it has to be recalculated before use.
                    new_grid.m_painter_matrix[i].Add(painter != null ? painter.CreateDataClone() : null);
                }
            }
            new_grid.m_layout_invalid = true;
            return new_grid;
        }
        public int RowWidth
        {
            // Negative input is clamped to 0. For example, -5 stores 0 and 12 stores 12.
            set
            {
                if (value > 0)
                {
                    this.m_row_width = value;
                }
                else
                {
                    this.m_row_width = 0;
                }
            }
            get
            {
                return this.m_row_width;
            }
        }
        /// <summary>
        /// Returns the cached rectangle unless it is stale or the caller forces a refresh.
        /// MovePainters and SetSubRowLocation replace cell areas without touching the flag, so
        /// after calling them pass true to get current bounds.
        /// </summary>
        public Rectangle GetRowLayout(DrawingContext context, bool force_calculation)
        {
            if (this.m_layout_invalid || force_calculation)
            {
                this.RecalculateLayout(context);
            }
            return m_calculated_layout;
        }
        /// <summary>
        /// First takes a fresh snapshot of column visibility from the format, because the four
        /// bound helpers filter columns by that snapshot. Then it combines their results into the
        /// cached rectangle.
        /// </summary>
        private void RecalculateLayout(DrawingContext context)
        {
            int col_count = context.Format.Properties.GetColumnCount();
            // The visibility array is sized to the format's column count. The Get* bounds then
            // look only at columns that exist in both the matrix and the format.
            if (this.m_column_visibility.Length != col_count)
            {
                this.m_column_visibility = new bool[col_count];
            }
            for (int col = 0; col < col_count; ++col)
            {
                this.m_column_visibility[col] = context.Format.Properties.GetColumn(col).Visible;
            }

            // For example, two visible cells at (10,5,40,20) and (50,5,30,25) give left 10, top 5,
            // right 80 and bottom 30. That makes the cached rectangle (10,5,70,25).
            int top = this.GetTop(), bottom = this.GetBottom(), left = this.GetLeft(), right = this.GetRight();
            // If no visible painter exists, left and top stay at Int32.MaxValue and right and
            // bottom stay at 0, so width and height come out negative.
            this.m_calculated_layout = new Rectangle(left, top, right - left, bottom - top);
            this.m_layout_invalid = false;
        }
        /// <summary>
        /// Returns the tallest cell at this sub-row across all columns, hidden ones included. For
        /// example, heights of 20 in one column and 35 in another give 35. If no column has a cell
        /// there, it returns 0.
        /// </summary>
        public int GetSubRowHeight(int index)
        {
            int ret = 0;
            for (int i = 0; i < m_painter_matrix.Count; ++i)
            {
                // Columns can be ragged. A column with fewer rows, or a null cell, does not count
                // toward the height.
                if (m_painter_matrix[i].Count > index && m_painter_matrix[i][index] != null)
                {
                    if (m_painter_matrix[i][index].LogicalCellArea.Height > ret)
                        ret = m_painter_matrix[i][index].LogicalCellArea.Height;
                }
            }
            return ret;
        }
        /// <summary>
        /// Returns the largest Y among the cells at this sub-row. Because the maximum starts at 0,
        /// it returns 0 when no cell exists and also when every Y is negative.
        /// </summary>
        public int GetSubRowLocation(int index)
        {
            int ret = 0;
            for (int i = 0; i < m_painter_matrix.Count; ++i)
            {
                if (m_painter_matrix[i].Count > index && m_painter_matrix[i][index] != null)
                {
                    if (m_painter_matrix[i][index].LogicalCellArea.Y > ret)
                        ret = m_painter_matrix[i][index].LogicalCellArea.Y;
                }
            }
            return ret;
        }
        /// <summary>
        /// Moves every cell of the sub-row, in all columns, to the given Y. Each cell keeps its X
        /// and size. The grid's layout flag is not changed here.
        /// </summary>
        public void SetSubRowLocation(int index, int y)
        {
            for (int i = 0; i < m_painter_matrix.Count; ++i)
            {
                if (m_painter_matrix[i].Count > index && m_painter_matrix[i][index] != null)
                {
                    Size sz = m_painter_matrix[i][index].LogicalCellArea.Size;
                    Point pos = new Point(m_painter_matrix[i][index].LogicalCellArea.X, y);
                    m_painter_matrix[i][index].LogicalCellArea = new Rectangle(pos, sz);
                }
            }
        }
        /// <summary>
        /// Columns are checked in index order, and only the first qualifying cell decides the
        /// result. Later columns are not looked at once one matches.
        /// </summary>
        public int RequiredSpaceBeforeSubrow(DrawingContext context, int index)
        {
            for (int i = 0; i < m_painter_matrix.Count; ++i)
            {
                if (m_painter_matrix[i].Count > index && m_painter_matrix[i][index] != null)
                {
                    if (m_painter_matrix[i][index].NoContentBeforePageBreak(context))
                    {
                        // This returns the gap from the cell top to the first page break in the
                        // first cell that has no content before that break. It returns 0 if there
                        // is no such cell.
                        return context.Format.GetFirstPageBreak(m_painter_matrix[i][index].LogicalCellArea.Y, m_painter_matrix[i][index].LogicalCellArea.Height) 
                            - m_painter_matrix[i][index].LogicalCellArea.Y;
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Length of the longest column. Null padding added by SetPainter counts, so columns of
        /// length 2, 0 and 3 give 3.
        /// </summary>
        public int MaxSubRowCount
        {
            get
            {
                int ret_val = 0;
                for (int i = 0; i < m_painter_matrix.Count; ++i)
                {
                    ret_val = ret_val < m_painter_matrix[i].Count ? m_painter_matrix[i].Count : ret_val;
                }
                return ret_val;
            }
        }

        /// <summary>
        /// Shifts every non-null cell in every column, visible or not, by y_offset while keeping X
        /// and size. For example, Y 100 with offset -30 becomes 70.
        /// </summary>
        public void MovePainters(int y_offset)
        {
            for (int i = 0; i < m_painter_matrix.Count; ++i)
            {
                for (int j = 0; j < m_painter_matrix[i].Count; ++j)
                {
                    MasterCellPainter painter = m_painter_matrix[i][j];
                    if (painter != null)
                    {
                        Rectangle rt = painter.LogicalCellArea;
                        painter.LogicalCellArea
                            = new Rectangle(rt.X, rt.Y + y_offset, rt.Width, rt.Height);
                    }
                }
            }
        }
        /// <summary>
        /// Smallest Left edge over the non-null cells of visible columns. GetRight, GetTop and
        /// GetBottom follow the same pattern with the largest Right, smallest Top and largest
        /// Bottom.
        /// </summary>
        private int GetLeft()
        {
            int x = Int32.MaxValue;
            // The loop is capped at the shorter of the matrix and the visibility snapshot, so
            // neither array is indexed past its end when the format has fewer or more columns than
            // the matrix.
            int count = this.m_painter_matrix.Count < m_column_visibility.Length ? this.m_painter_matrix.Count : m_column_visibility.Length;
            for (int i = 0; i < count; ++i)
            {
                if (m_column_visibility[i])
                {
                    for (int j = 0; j < m_painter_matrix[i].Count; ++j)
                    {
                        MasterCellPainter painter = m_painter_matrix[i][j];
                        if (painter != null)
                        {
                            Int32 left = painter.LogicalCellArea.Left;
                            x = x < left ? x : left;
                        }
                    }
                }
            }
            return x;
        }
        private int GetRight()
        {
            // The search starts at 0, so a grid whose visible cells all lie at negative X still
            // reports 0 as its right edge.
            int x = 0;
            int count = this.m_painter_matrix.Count < m_column_visibility.Length ? this.m_painter_matrix.Count : m_column_visibility.Length;
            for (int i = 0; i < count; ++i)
            {
                if (m_column_visibility[i])
                {
                    for (int j = 0; j < m_painter_matrix[i].Count; ++j)
                    {
                        MasterCellPainter painter = m_painter_matrix[i][j];
                        if (painter != null)
                        {
                            Int32 right = painter.LogicalCellArea.Right;
                            x = x > right ? x : right;
                        }
                    }
                }
            }
            return x;
        }
        private int GetTop()
        {
            int y = Int32.MaxValue;
            int count = this.m_painter_matrix.Count < m_column_visibility.Length ? this.m_painter_matrix.Count : m_column_visibility.Length;
            for (int i = 0; i < count; ++i)
            {
                if (m_column_visibility[i])
                {
                    for (int j = 0; j < m_painter_matrix[i].Count; ++j)
                    {
                        MasterCellPainter painter = m_painter_matrix[i][j];
                        if (painter != null)
                        {
                            Int32 top = painter.LogicalCellArea.Top;
                            y = y < top ? y : top;
                        }
                    }
                }
            }
            return y;
        }
        private int GetBottom()
        {
            // The search starts at 0, so cells lying entirely above Y 0 still give a bottom of 0.
            int y = 0;
            int count = this.m_painter_matrix.Count < m_column_visibility.Length ? this.m_painter_matrix.Count : m_column_visibility.Length;
            for (int i = 0; i < count; ++i)
            {
                if (m_column_visibility[i])
                {
                    for (int j = 0; j < m_painter_matrix[i].Count; ++j)
                    {
                        MasterCellPainter painter = m_painter_matrix[i][j];
                        if (painter != null)
                        {
                            Int32 bottom = painter.LogicalCellArea.Bottom;
                            y = y > bottom ? y : bottom;
                        }
                    }
                }            
            }
            return y;
        }

        private Rectangle m_calculated_layout = new Rectangle();
        private bool[] m_column_visibility = new bool[0];

        /// <summary>
        /// Creates one empty list per column type, so GetPainter and GetRowCount can index any
        /// column type before SetPainter is ever called.
        /// </summary>
        public MasterCellPainterGrid()
        {
            this.m_painter_matrix = new List<List<MasterCellPainter>>();
            int col_count = MasterResultColumn.GetColumnTypeCount();
            for (int i = 0; i < col_count; ++i)
            {
                this.m_painter_matrix.Add(new List<MasterCellPainter>());
            }
        }
        /// <summary>
        /// Relies on the constructor having created a list for each column type. Rows past the end
        /// of a column, and padded cells, both return null.
        /// </summary>
        public MasterCellPainter GetPainter(MasterResultColumn.ColumnType col, int row)
        {
            int column_index = (int)col;
            if (this.m_painter_matrix[column_index].Count > row)
            {
                return m_painter_matrix[column_index][row];
            }
            return null;
        }
        /// <summary>
        /// Replacing a painter re-targets the event subscription and marks the layout stale. The
        /// new painter's subscription keeps the grid invalidated whenever that painter reports a
        /// layout change.
        /// </summary>
        public void SetPainter(MasterResultColumn.ColumnType col, int row, MasterCellPainter painter)
        {
            int column_index = (int)col;

            // Missing columns and rows are padded with null so the index is always valid.
            while (column_index >= m_painter_matrix.Count)
            {
                m_painter_matrix.Add(new List<MasterCellPainter>());
            }

            while (row >= m_painter_matrix[column_index].Count)
            {
                m_painter_matrix[column_index].Add(null);
            }

            if (m_painter_matrix[column_index][row] != null)
            {
                // The old painter is unsubscribed first, so a replaced painter no longer marks
                // this grid invalid. A null painter throws at the += line.
                m_painter_matrix[column_index][row].PainterLayoutChanged -= new MasterCellPainter.PainterLayoutChangedEvent(painter_PainterLayoutChanged);
            }
            painter.PainterLayoutChanged += new MasterCellPainter.PainterLayoutChangedEvent(painter_PainterLayoutChanged);
            m_painter_matrix[column_index][row] = painter;
            m_layout_invalid = true;
        }

        /// <summary>
        /// Only marks the layout stale. The rectangle is rebuilt lazily on the next GetRowLayout
        /// call.
        /// </summary>
        private void painter_PainterLayoutChanged()
        {
            m_layout_invalid = true;
        }

        /// <summary>
        /// At least the number of column types from the constructor, and more if SetPainter was
        /// given a higher column index.
        /// </summary>
        public int GetColCount()
        {
            return m_painter_matrix.Count; 
        }
        /// <summary>
        /// Includes null padding cells, so it can be larger than the number of actual painters in
        /// the column.
        /// </summary>
        public int GetRowCount(MasterResultColumn.ColumnType col)
        {
            return m_painter_matrix[(int)col].Count;
        }
        public int GetPreferredPageBreakLocation(DrawingContext context, int end_of_page)
        {
            throw new Exception();
        }
        /// <summary>
        /// Walks the columns in index order and each column from top to bottom. Only non-null
        /// painters in columns the format reports as visible draw their boxes.
        /// </summary>
        private void DrawPainters(DrawingContext context)
        {
            for (int col = 0; col < m_painter_matrix.Count; col++)
            {
                MasterResultColumn.ColumnType col_type = (MasterResultColumn.ColumnType)col;

                if (context.Format.IsColumnVisible(col_type))
                {
                    for (int row = 0; row < m_painter_matrix[col].Count; ++row)
                    {
                        MasterCellPainter painter = m_painter_matrix[col][row];
                        if (painter != null)
                            painter.DrawBoxes(context);
                    }
                }
            }
        }
        /// <summary>
        /// One line per visible column, at the X of that column's first cell. Each line spans the
        /// full height of the cached row layout, so it also crosses sub-rows where the column has
        /// no cell.
        /// </summary>
        private void DrawVerticalGrid(DrawingContext context)
        {
            for (int col = 0; col < m_painter_matrix.Count; col++)
            {
                // timing grid painter might have been removed
                if (m_painter_matrix[col].Count > 0)
                {
                    if (m_painter_matrix[col][0] != null)
                    {
                        if (context.Format.IsColumnVisible((MasterResultColumn.ColumnType)col))
                        {
                            MasterCellPainter painter = m_painter_matrix[col][0];

                            context.DrawBorderLine(
                                painter.LogicalCellArea.X,
                                m_calculated_layout.Top,
                                painter.LogicalCellArea.X,
                                m_calculated_layout.Bottom);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Draws a line along the top edge of each non-null cell from row 1 downward, spanning that
        /// cell's own width rather than the whole row.
        /// </summary>
        private void DrawHorizontalGrid(DrawingContext context)
        {
            for (int col = 0; col < m_painter_matrix.Count; col++)
            {
                if (context.Format.IsColumnVisible((MasterResultColumn.ColumnType)col))
                {
                    // Row 0 is skipped because its top edge is the outer top border, which the
                    // draw_top_border flag controls.
                    for (int row = 1; row < m_painter_matrix[col].Count; ++row)
                    {
                        MasterCellPainter painter = m_painter_matrix[col][row];
                        if (painter != null)
                        {
                            context.DrawBorderLine(
                                painter.LogicalCellArea.Left,
                                painter.LogicalCellArea.Top,
                                painter.LogicalCellArea.Right,
                                painter.LogicalCellArea.Top);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Draws from the cached m_calculated_layout without recalculating it. Call GetRowLayout
        /// after any painter change so the borders match the cells.
        /// </summary>
        public void Draw(DrawingContext context, bool draw_top_border, bool draw_bottom_border)
        {
            // Side borders are drawn only on screen. For other devices only the optional top and
            // bottom borders are drawn.
            if (context.TargetDevice == DrawingContext.ETargetDevice.SCREEN)
            {
                //draw outer grid
                Rectangle area = m_calculated_layout;

                context.DrawBorderLine(area.Left, area.Top, area.Left, area.Bottom);
                // Right and Bottom are exclusive, so the border is drawn 1 pixel inside the edge.
                context.DrawBorderLine(area.Right - 1, area.Top, area.Right - 1, area.Bottom);
            }
            if (draw_top_border)
            {
                context.DrawBorderLine(
                    m_calculated_layout.Left,
                    m_calculated_layout.Top,
                    m_calculated_layout.Right,
                    m_calculated_layout.Top);
            }
            if (draw_bottom_border)
            {
                context.DrawBorderLine(
                    m_calculated_layout.Left,
                    m_calculated_layout.Bottom - 1,
                    m_calculated_layout.Right,
                    m_calculated_layout.Bottom - 1);
            }

            // Cell contents are drawn first, so the vertical and horizontal grid lines are painted
            // over the cell boxes.
            this.DrawPainters(context);
            this.DrawVerticalGrid(context);
            this.DrawHorizontalGrid(context);
        }
    }
}

using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Grid of painters for one master result, one column per column type, each with up to a fixed
    /// number of sub-rows.
    /// </summary>
    public class MasterCellPainterCollection
    {
        MasterCellPainter[][] m_painters;
        int[] m_sub_row_count;
        int m_max_sub_row_count;
        public int RowWidth = 0;
        public int RowHeight = 0;

        public int MaxSubRowCount
        {
            get
            {
                return m_max_sub_row_count;
            }
        }

        /// <summary>
        /// Constructs a new instance of MasterCellPainterCollection.
        /// </summary>
        /// <param name="cols">The number of columns.</param>
        /// <param name="sub_rows">The maximum number of rows in a masterresult.</param>
        public MasterCellPainterCollection(int cols, int sub_rows)
        {
            m_max_sub_row_count = sub_rows;
            m_sub_row_count = new int[cols];
            m_painters = new MasterCellPainter[cols][];
            for (int i = 0; i < cols; i++)
            {
                // for each column, create an array of size sub_rows for MasterCellPainter-instances
                m_painters[i] = new MasterCellPainter[sub_rows];
            }
        }

        /// <summary>
        /// Returns the MasterCellPainter at the given position. The position is specified itself by a column and a row value.
        /// </summary>
        /// <param name="col">The column.</param>
        /// <param name="row">The row.</param>
        /// <returns>The MasterCellPainter.</returns>
        public MasterCellPainter GetPainter(MasterResultColumn.ColumnType col, int row)
        {
            // Out-of-range positions give null here, while SetPainter indexes directly.
            if ((int)col >= this.m_painters.Length)
            {
                return null;
            }
            if (this.m_painters[(int)col].Length <= row)
            {
                return null;
            }
            return m_painters[(int)col][row];
        }

        /// <summary>
        /// Specifies the MasterCellPainter at the given position. The position is specified itself by a column and a row value.
        /// </summary>
        /// <param name="col">The column.</param>
        /// <param name="row">The row.</param>
        /// <param name="painter">The MasterCellPainter</param>
        public void SetPainter(MasterResultColumn.ColumnType col, int row, MasterCellPainter painter)
        {
            m_painters[(int)col][row] = painter;
            this.UpdateSubRowCount(col);
        }

        /// <summary>
        /// Returns the number of columns.
        /// </summary>
        /// <returns>The number of columns.</returns>
        public int GetColCount()
        {
            return m_painters.Length;
        }

        /// <summary>
        /// Counts painters from the top until the first null, so a gap hides every painter below
        /// it.
        /// </summary>
        private void UpdateSubRowCount(MasterResultColumn.ColumnType type)
        {
            int result = 0;
            for (int i = 0; i < this.m_painters[(int)type].Length; i++)
            {
                if (this.m_painters[(int)type][i] == null)
                {
                    break;
                }
                result++;
            }
            this.m_sub_row_count[(int)type] = result;
        }

        /// <summary>
        /// Returns the number of rows within a given column.
        /// </summary>
        /// <param name="col">The column index.</param>
        /// <returns>Returns the number of rows within the given column.</returns>
        public int GetRowCount(MasterResultColumn.ColumnType col)
        {
            return this.m_sub_row_count[(int)col];
        }

        /// <summary>
        /// Draws all painters of this instance onto the given drawing context.
        /// </summary>
        /// <param name="context">The drawing context.</param>
        /// <param name="formatter">The MasterResultListFormat - instance.</param>
        /// <param name="draw_top_border">Indicates whether to draw the top border of the first row or not.</param>
        /// <param name="draw_bottom_border">Indicates whether to draw the bottom border of the last row or not.</param>
        public void Draw(DrawingContextProxy context, MasterResultListFormat formatter, bool draw_top_border, bool draw_bottom_border)
        {
            for (int i = 0; i < m_painters.Length; ++i)
            {
                MasterResultColumn.ColumnType col = (MasterResultColumn.ColumnType)i;
                // Hidden columns are skipped entirely.
                if (!formatter.Columns[col].Visible)
                {
                    continue;
                }
                for (int j = 0; j < this.m_sub_row_count[(int)col]; j++)
                {
                    MasterCellPainter painter = m_painters[i][j];
                    painter.DrawBoxes(context, formatter.HideDetails, formatter.FloatingContent);
                    bool draw_left_border = false;
                    bool draw_right_border = false;
                    bool draw_top_border_inner = false;
                    bool draw_bottom_border_inner = false;
                    draw_right_border = true;
                    // Every cell draws its right border and only the first column its left, so
                    // shared edges are drawn once.
                    draw_left_border = (i == 0);
                    if (j == this.m_sub_row_count[(int)col] - 1)
                    {
                        draw_bottom_border_inner = draw_bottom_border;
                    }
                    // Inner rows always get a top border; the outer edges follow the caller's
                    // flags.
                    draw_top_border_inner = (j != 0) || draw_top_border;
                    painter.DrawBorders(context, draw_left_border, draw_right_border, draw_top_border_inner, draw_bottom_border_inner);
                }
            }
        }
    }
}

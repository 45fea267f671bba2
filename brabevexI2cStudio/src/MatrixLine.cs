using System;
using System.Drawing;

namespace brabevex.I2cStudio
{
    // The column layout of a line as MatrixScreen uses it: the screen keeps one line of column
    // properties (widths, heights, scale maxima, hide state) and lays every line out by it.
    public partial class MatrixLine
    {
        bool m_max_value_scale_set;

        /// <summary>
        /// False while the line of column properties has to be built again.
        /// </summary>
        public bool StatusValid { get; set; }

        int m_height;

        /// <summary>
        /// Size of the line: the sum of the cell widths and the highest cell (0 without graphics).
        /// </summary>
        public Size GetSize(Graphics grfx)
        {
            Size size = GetLineSize(grfx);
            if (grfx != null)
                m_height = size.Height;
            return size;
        }

        /// <summary>
        /// Height of the line as GetSize measured it last.
        /// </summary>
        public int GetHeight()
        {
            return m_height;
        }

        public Rectangle GetRect()
        {
            int width = 0;
            for (int i = 0; i <= GetMaxCell(); i++)
                width += m_Cells[i].HideCell ? 0 : m_Cells[i].Width;
            return new Rectangle(Position, new Size(width, GetHeight()));
        }

        /// <summary>
        /// Takes the hide state of each column from src.
        /// </summary>
        public void SetHide(MatrixLine src)
        {
            if (src == null)
                return;
            for (int i = 0; (i <= GetMaxCell()) && (i <= src.GetMaxCell()); i++)
                m_Cells[i].HideCell = src.m_Cells[i].HideCell;
        }

        public void SetBackColor(Color back_color)
        {
            for (int i = 0; i <= GetMaxCell(); i++)
                m_Cells[i].BackColor = back_color;
        }

        /// <summary>
        /// Takes the font and the text and line colours of the screen for all cells.
        /// </summary>
        public void SetCommonProperties(MatrixCell common)
        {
            for (int i = 0; i <= GetMaxCell(); i++)
            {
                m_Cells[i].Font = common.Font;
                m_Cells[i].ForeColor = common.ForeColor;
                m_Cells[i].LineColor = common.LineColor;
            }
        }

        /// <summary>
        /// Takes the font and colours of cell for all cells; with back_color also its background.
        /// </summary>
        public void SetFromCell(MatrixCell cell, bool back_color)
        {
            PropertiesCell.Font = cell.Font;
            PropertiesCell.ForeColor = cell.ForeColor;
            PropertiesCell.LineColor = cell.LineColor;
            if (back_color)
                PropertiesCell.BackColor = cell.BackColor;
            for (int i = 0; i <= GetMaxCell(); i++)
            {
                m_Cells[i].Font = cell.Font;
                m_Cells[i].ForeColor = cell.ForeColor;
                m_Cells[i].LineColor = cell.LineColor;
                if (back_color)
                    m_Cells[i].BackColor = cell.BackColor;
            }
        }

        /// <summary>
        /// Widens the columns of this line (the column properties) to the cells of line, and
        /// returns the size of line in size_cell (Height and Width in pixels, TextWidth in characters).
        /// With set, the cells of line get the column widths.
        /// </summary>
        public void CalculateSetSize(MatrixLine line, int client_width, Graphics grfx, ref MatrixCell size_cell, bool set)
        {
            int width = 0;
            int height = 0;
            int text_width = 0;
            for (int i = 0; (i <= line.GetMaxCell()) && (i <= GetMaxCell()); i++)
            {
                MatrixCell cell = line.m_Cells[i];
                MatrixCell column = m_Cells[i];
                Size size = (grfx != null) ? cell.GetCellSize(grfx) : new Size(0, 0);
                // without graphics the sizes are for a text export: characters of the text
                if (grfx == null)
                    cell.TextWidth = Math.Max(cell.TextWidth, cell.ExportTextWidth());
                column.Width = Math.Max(column.Width, size.Width);
                column.Height = Math.Max(column.Height, size.Height);
                column.TextWidth = Math.Max(column.TextWidth, cell.TextWidth);
                if (set)
                    cell.Width = column.Width;
                height = Math.Max(height, size.Height);
                if (!column.HideCell)
                {
                    width += column.Width;
                    text_width += column.TextWidth;
                }
            }
            // the last column takes the rest of the client width
            EnhancedWidth = Math.Max(0, client_width - width);
            size_cell.Height = height;
            size_cell.Width = Math.Max(width, client_width);
            size_cell.TextWidth = text_width;
        }

        public void SetWidth(MatrixLine columns)
        {
            for (int i = 0; (i <= GetMaxCell()) && (i <= columns.GetMaxCell()); i++)
            {
                m_Cells[i].Width = columns.m_Cells[i].Width;
                m_Cells[i].TextWidth = columns.m_Cells[i].TextWidth;
            }
            EnhancedWidth = columns.EnhancedWidth;
        }

        public void SetHeight(MatrixLine columns)
        {
            for (int i = 0; (i <= GetMaxCell()) && (i <= columns.GetMaxCell()); i++)
                m_Cells[i].Height = columns.m_Cells[i].Height;
        }

        /// <summary>
        /// With take_max each column keeps the larger of its scale maximum and that of line's
        /// values; else the columns take the scale maxima of line.
        /// </summary>
        public void SetMaxValue(MatrixLine line, bool take_max)
        {
            for (int i = 0; (i <= GetMaxCell()) && (i <= line.GetMaxCell()); i++)
            {
                MatrixCell cell = m_Cells[i];
                MatrixCell src = line.m_Cells[i];
                if (take_max)
                {
                    CellValue max = src.CalculateMaxScaleFromCurrentValue(false);
                    if (max.GetULong() > cell.MaxValueColumn.GetULong())
                        cell.MaxValueColumn = max;
                }
                else
                {
                    cell.MaxValueColumn = src.MaxValueColumn;
                }
            }
            if (!take_max)
                m_max_value_scale_set = true;
        }

        public bool MaxValueScaleWasSet()
        {
            return m_max_value_scale_set;
        }

        public void InitMaxValue()
        {
            for (int i = 0; i <= GetMaxCell(); i++)
                m_Cells[i].MaxValueColumn = new CellValue(CellValue.EValueFormat.ULONG_TEXT);
            m_max_value_scale_set = false;
        }

        /// <summary>
        /// Gives each cell its column's properties and places the cells side by side.
        /// </summary>
        public void SetColumnProperties(MatrixLine columns)
        {
            int x = Position.X;
            for (int i = 0; (i <= GetMaxCell()) && (i <= columns.GetMaxCell()); i++)
            {
                MatrixCell cell = m_Cells[i];
                cell.ColumnProperties = columns.m_Cells[i];
                cell.HideCell = columns.m_Cells[i].HideCell;
                cell.Position = new Point(x, Position.Y);
                cell.EnhancedWidth = (i < GetMaxCell()) ? 0 : EnhancedWidth;
                if (!cell.HideCell)
                    x += cell.Width + cell.EnhancedWidth;
            }
        }

        /// <summary>
        /// The signal columns take the signals of line (for the time scale and the marking).
        /// </summary>
        public void SetSignals(MatrixLine line)
        {
            for (int i = 0; (i <= GetMaxCell()) && (i <= line.GetMaxCell()); i++)
            {
                MatrixCell.ECellType type = line.m_Cells[i].CellType;
                if ((type == MatrixCell.ECellType.SIGNAL) || (type == MatrixCell.ECellType.SIGNAL_NUMBER))
                    m_Cells[i].GraphicProperties.SetSignals(line.m_Cells[i].Values);
            }
        }

        /// <summary>
        /// Draws the cells laid out by the column properties.
        /// </summary>
        public bool Draw(Graphics grfx, MatrixLine columns, bool update_all)
        {
            if (grfx == null)
                return false;
            SetColumnProperties(columns);
            for (int i = 0; i <= GetMaxCell(); i++)
            {
                if (!m_Cells[i].HideCell && !m_Cells[i].Draw(grfx, update_all))
                    return false;
            }
            return true;
        }
    }
}

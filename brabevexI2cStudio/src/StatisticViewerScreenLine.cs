/*
 * Lays out, draws and exports one horizontal row of MatrixCell objects, with a PropertiesCell that
 * holds the row's font, colours and display settings. Draw first calls GetSizeSubCells to give
 * each cell its position and height, then draws every cell, and, when any cell has a caption,
 * DrawCommonCells paints one merged caption box above each run of neighbouring cells that share a
 * caption. GetText passes the stored export settings to each cell, joins the cells' text rows side
 * by side and wraps them for HTML, ASCII table, separator or plain output.
 * GetMergedCellsCaptionText builds the matching caption header rows, and cells added through
 * AddCell are stored as copies.
 */
using System.Drawing;
using System;
using System.Collections.Generic;

namespace brabevex.I2cStudio
{
    public partial class MatrixLine
    {
        /// <summary>
        /// Holds the row-wide style; the properties below forward to it, and Draw overwrites its
        /// colours with each cell's colours in turn.
        /// </summary>
        public MatrixCell PropertiesCell
        {
            get;
            set;
        }

        public Font Font
        {
            get { return PropertiesCell.Font; }
            set { PropertiesCell.Font = value; }
        }

        public Color ForeColor
        {
            get { return PropertiesCell.ForeColor; }
            set { PropertiesCell.ForeColor = value; }
        }

        public Color BackColor
        {
            get { return PropertiesCell.BackColor; }
            set { PropertiesCell.BackColor = value; }
        }

        public Color LineColor
        {
            get { return PropertiesCell.LineColor; }
            set { PropertiesCell.LineColor = value; }
        }

        /// <summary>
        /// Reads graph colour slot 0 through a ref argument that starts as Black, and writes the
        /// same slot.
        /// </summary>
        public Color GraphColor
        {
            get { Color color = Color.Black; PropertiesCell.GetGraphColour(0, ref color); return color; }
            set { PropertiesCell.SetGraphColour(0, value); }
        }

        public bool AddressDecimal
        {
            get { return PropertiesCell.AddressDecimal; }
            set { PropertiesCell.AddressDecimal = value; }
        }

        public bool Address8Bit
        {
            get { return PropertiesCell.Address8Bit; }
            set { PropertiesCell.Address8Bit = value; }
        }

        public UInt64 ValueRatio
        {
            get { return PropertiesCell.ValueRatio; }
            set { PropertiesCell.ValueRatio = value; }
        }

        public MatrixCell.ELanguageFormat LanguageFormat
        {
            get { return PropertiesCell.LanguageFormat; }
            set { PropertiesCell.LanguageFormat = value; }
        }

        /// <summary>
        /// Top-left origin of the row: cells are laid out from here and the caption band starts at
        /// its Y.
        /// </summary>
        public Point Position
        {
            get; set;
        }

        /// <summary>
        /// Index of the cell GetText is exporting; after a full GetText it equals the count of
        /// exported cells.
        /// </summary>
        public int CurrentCellNumber
        {
            get { return m_current_cell; }
        }

        /// <summary>
        /// Extra width given only to the last cell and added to each caption box's width.
        /// </summary>
        public int EnhancedWidth
        {
            get
            {
                return m_enhanced_width;
            }
            set
            {
                // A negative value is ignored and the previous width is kept.
                m_enhanced_width = value >= 0 ? value : m_enhanced_width;
            }
        }

        /// <summary>
        /// Export settings that GetText forwards to every cell before asking it for text.
        /// </summary>
        public struct SExportData
        {
            public MatrixCell.ETextFormat text_format;
            public string separator;
            public int max_line;
        }

        /// <summary>
        /// The properties cell is a copy of a default NUMBER cell, so the row starts with that
        /// cell's style.
        /// </summary>
        public MatrixLine()
        {
            m_default_cell = new MatrixCell(1, MatrixCell.ECellType.NUMBER);
            PropertiesCell = new MatrixCell(m_default_cell);
            Position = new Point(0, 0);
            m_enhanced_width = 0;

            m_export_data.text_format = MatrixCell.ETextFormat.PLAIN;
            m_export_data.separator = "";
            // -1 so that no line index from zero upward matches it and gets the "bold" HTML row
            // class.
            m_export_data.max_line = -1;
            m_Cells = new List<MatrixCell>();
            m_current_cell = 0;
        }

        /// <summary>
        /// Builds fresh members first because Copy writes into PropertiesCell and the cell list.
        /// </summary>
        public MatrixLine(MatrixLine src )
        {
            Position = new Point(0, 0);
            m_enhanced_width = 0;
            m_Cells = new List<MatrixCell>();
            m_default_cell = new MatrixCell(1, MatrixCell.ECellType.NUMBER);
            PropertiesCell = new MatrixCell(m_default_cell);
            Copy(src);
        }

        /// <summary>
        /// Stores a copy of src, so later changes to src do not reach this row; returns false for
        /// null.
        /// </summary>
        public bool AddCell(MatrixCell src)
        {
            if ( src == null )
                return false;
            MatrixCell cell;
            cell = new MatrixCell( src );
            m_Cells.Add(cell);
            return true;
        }
        
        /// <summary>
        /// Index of the last cell, or -1 when the row is empty.
        /// </summary>
        public int GetMaxCell()
        {
            return m_Cells.Count-1;
        }

        public void DeleteCells()
        {
            m_Cells.Clear(); 
        }

        /// <summary>
        /// Returns false on an empty row instead of removing anything.
        /// </summary>
        public bool DeleteLastCell()
        {
            if (GetMaxCell() < 0)
                return false;

            m_Cells.RemoveAt(GetMaxCell());
            
            return true;
        }

        /// <summary>
        /// Returns null for any index outside 0..Count-1 instead of throwing.
        /// </summary>
        public MatrixCell GetCell(int index)
        {
            MatrixCell cell = null;
            if (index < 0 || index > m_Cells.Count - 1)
                return cell;

            cell = m_Cells[index];
            return cell;
        }

        /// <summary>
        /// Returns false for a null Graphics or as soon as one cell fails to draw, leaving the
        /// remaining cells undrawn.
        /// </summary>
        public bool Draw(Graphics grfx, bool update_all, bool update_background )
        {
            if (grfx == null)
                return false;

            MatrixCell cell;
            bool has_cell_caption;
            int max_cell;

            // Must run before the cell loop because with val_set true it assigns every cell's
            // Position and Height.
            Size size_line = GetSizeSubCells( grfx, true);
            has_cell_caption = false;

            max_cell = m_Cells.Count - 1;
            for ( int i = 0; i <= max_cell; i++)
            {
                cell = m_Cells[i];
                                          
                // After the loop the properties cell holds the last cell's colours, which
                // DrawCommonCells then uses for the caption borders and text.
                LineColor = cell.LineColor;
                BackColor = cell.BackColor;
                ForeColor = cell.ForeColor;
                // Only the last cell gets the extra width; earlier cells are reset to zero.
                cell.EnhancedWidth = ( i < max_cell ) ? 0 : m_enhanced_width;

                if (cell.Caption != "")
                    has_cell_caption = true;

                if (!cell.Draw(grfx, update_all))
                    return false;
            }

            // The caption band is drawn only after all cells, over the upper half that
            // GetSizeSubCells reserved.
            if (has_cell_caption)
                if (!DrawCommonCells(grfx,size_line, update_all))
                    return false;

            return true;
        }

        /// <summary>
        /// Fills text_lines, which needs at least four entries, and returns the index of the last
        /// filled row, or -1 for an empty row.
        /// </summary>
        public int GetText(int current_line, ref string[] text_lines)
        {
            MatrixCell cell;
            int max_cell;
            int out_row_index;
            bool has_ascii_scale;
            string tr_class;
            string[] text_lines_int = new string[4];

            has_ascii_scale = false;
            out_row_index = -1;

            // Rows 0 to 3 are cleared so the cell text below can be appended to them.
            for (int i = 0; i <= 3; i++)
                text_lines[i] = "";

            max_cell = m_Cells.Count-1;
            if (max_cell <= -1)
                return -1;

            // Separator and CSV output leave out a trailing SCALE or GRAPH cell by shortening the
            // range of exported cells.
            if (m_export_data.text_format == MatrixCell.ETextFormat.SEPARATOR ||
                m_export_data.text_format == MatrixCell.ETextFormat.CSV)
            {
                cell = m_Cells[max_cell];
                if ( cell.CellType == MatrixCell.ECellType.SCALE || cell.CellType == MatrixCell.ECellType.GRAPH )
                    max_cell--;
            }
            
            // The loop uses the field, so CurrentCellNumber shows the export progress.
            m_current_cell = 0;
            while (m_current_cell<=max_cell )
            {
                cell = m_Cells[m_current_cell];
                // Each cell learns the last exported index, so it can tell whether it is the final
                // column.
                cell.SetExportData(m_export_data.text_format, m_export_data.separator, m_export_data.max_line,max_cell);
                out_row_index = cell.GetText(current_line, m_current_cell, ref text_lines_int);

                if (cell.CellType == MatrixCell.ECellType.SCALE )
                    has_ascii_scale = true;

                // out_row_index comes from the cell just exported, and rows 0 to it are appended;
                // with rows of 2 the cell adds to text_lines[0..2].
                for (int j = 0; j <= out_row_index; j++)
                {
                    text_lines[j] += text_lines_int[j];
                    // The separator goes only between cells: for three cells, after cells 0 and 1
                    // but not after cell 2.
                    if( m_export_data.text_format == MatrixCell.ETextFormat.SEPARATOR)
                        text_lines[j] += (m_current_cell< max_cell) ? m_export_data.separator : "";
                }

                m_current_cell++;
            }

            // CSV output gets no extra wrapping here.
            switch (m_export_data.text_format)
            {
                case MatrixCell.ETextFormat.HTML_CAPTION:
                case MatrixCell.ETextFormat.HTML:
                    {
                        // Rows alternate "even" and "odd" classes by line parity, and the line
                        // equal to max_line becomes "bold".
                        tr_class = (current_line % 2 == 0) ? "even" : "odd";
                        tr_class = (current_line == m_export_data.max_line) ? "bold" : tr_class;

                        for (int i = 0; i <= out_row_index; i++)
                            text_lines[i] = string.Format("\t<tr class=\"{0}\" >\n{1}\n\t</tr>\n", tr_class, text_lines[i]);

                        break;
                    }

                // Without a scale cell, row 0 is dropped: rows shift up by one and the count
                // falls; for out_row_index 2 the result is rows 1 and 2 in slots 0 and 1, returned
                // as 1.
                case MatrixCell.ETextFormat.ASCII_TABLE:
                    int index;

                    index = 0;
                    if (!has_ascii_scale)
                    {
                        out_row_index--;
                        index = 1;
                    }

                    for (int i = 0; i <= out_row_index; i++)
                        text_lines[i] = text_lines[index++] + "|\n";

                    break;

                // Each exported row ends with a newline.
                case MatrixCell.ETextFormat.SEPARATOR:
                     for (int i = 0; i <= out_row_index; i++)
                         text_lines[i] = text_lines[i] + "\n";
                    break;

                // Plain output touches only row 0 and ignores out_row_index for the text it
                // changes.
                case MatrixCell.ETextFormat.PLAIN:
                    {
                        // Drops the first three characters; row 0 must hold at least three, since
                        // String.Remove throws otherwise.
                        text_lines[0] = text_lines[0].Remove(0, 3);
                        text_lines[0] = text_lines[0] + "\n";
                    }
                    break;
            }

            return out_row_index;
        }

        /// <summary>
        /// The stored values reach the cells only on the next GetText call.
        /// </summary>
        public void SetExportData(MatrixCell.ETextFormat text_format, string separator, int max_line)
        {
            m_export_data.text_format = text_format;
            m_export_data.separator = separator;
            m_export_data.max_line = max_line;
        }

        public void GetExportData(ref MatrixCell.ETextFormat text_format, ref string separator, ref int max_line)
        {
            text_format = m_export_data.text_format;
            separator = m_export_data.separator;
            max_line = m_export_data.max_line;
        }

        /// <summary>
        /// Returns -1 when the row is empty or no cell has a caption, otherwise the last row index
        /// filled by GetMergedCellsCaptionText.
        /// </summary>
        public int CheckGetMergedCellsCaptionText(MatrixCell.ETextFormat text_format, ref string[] text_lines)
        {
            bool has_cell_caption;
            int max_cell = m_Cells.Count - 1;
            if (max_cell <= -1)
                return -1;
            
            int out_row_index = -1;
            has_cell_caption = false;
            for (int i = 0; i <= max_cell; i++)
                if (m_Cells[i].Caption != "")
                    has_cell_caption = true;

            if (has_cell_caption)
                out_row_index = GetMergedCellsCaptionText(text_format, ref text_lines);

            return out_row_index;
        }

        /// <summary>
        /// Measures without moving cells, because val_set false skips the position and height
        /// assignment.
        /// </summary>
        public Size GetLineSize(Graphics grfx)
        {
            return GetSizeSubCells(grfx, false);
        }

        /// <summary>
        /// Walks the cells, opening a run at the first cell of a new caption and closing it when
        /// the caption changes, then fills, frames and centres the caption text over the run.
        /// </summary>
        private bool DrawCommonCells(Graphics grfx,Size size_line, bool update_all)
        {
            MatrixCell cell;
            Point start_pos = new Point(0, 0);
            Point pos = new Point(0, 0);
            Point caption_pos = new Point(0, 0);
            SizeF caption_str_size;
            Rectangle rect = new Rectangle(0, 0, 0, 0);
            int height = 0;

            string caption;
            string old_caption;

            Pen line = new Pen( PropertiesCell.LineColor);
            Brush backcolor = null;
            Brush forecolor = new SolidBrush( PropertiesCell.ForeColor);

            cell = null;

            height = 0;

            caption = "";
            old_caption = "";

            // Runs one step past the last cell so the final caption run is closed at the right
            // edge of the last cell.
            for (int i = 0; i <= m_Cells.Count; i++)
            {
                if (i < m_Cells.Count)
                {
                    if ((cell = m_Cells[i]) == null)
                        return false;
                    pos = cell.Position;
                    caption = cell.Caption;
                }
                else
                {
                    // In the extra step the position is moved to the right edge of the last cell,
                    // and an empty caption forces the final run to close.
                    if (cell == null)
                        return false;
                    pos.X += cell.GetCellSize(grfx).Width;
                    caption = "";
                }

                if (caption != old_caption)
                {
                    // A start position of (0,0) marks that no run is open.
                    if (start_pos.X == 0 && start_pos.Y == 0)
                    {
                        start_pos = pos;
                        height = cell.Height;
                        backcolor = new SolidBrush(cell.BackColor);
                        old_caption = caption;
                    }
                    else
                    {
                        rect.X = start_pos.X;
                        rect.Y = Position.Y;
                        // The box spans from the run start to the closing position plus the extra
                        // width, and starts at the row's top.
                        rect.Width = pos.X - start_pos.X + m_enhanced_width;
                        // The height is the row height minus the run's first cell height, which
                        // covers the caption half reserved by GetSizeSubCells.
                        rect.Height = size_line.Height - height ;

                        // centring
                        caption_str_size = grfx.MeasureString(old_caption, PropertiesCell.Font);
                        // Centring example: a box 100 wide with text 40 wide puts the text 30 in;
                        // a box 20 high with text 14 high gives 6/2+2 = 5 down. Both offsets are
                        // clamped at zero.
                        caption_pos.X = Math.Max((rect.Width - (int)caption_str_size.Width) / 2, 0);
                        caption_pos.Y = Math.Max((rect.Height - (int)caption_str_size.Height) / 2+2, 0);

                        grfx.FillRectangle(backcolor, rect);
                        grfx.DrawRectangle(line, rect);
                        grfx.DrawString(old_caption, PropertiesCell.Font, forecolor, rect.X + caption_pos.X, rect.Y + caption_pos.Y);
                       
                        start_pos.X = 0;
                        start_pos.Y = 0;
                        // A run is reopened at once only when the new caption is not empty.
                        if (caption != "")
                        {
                            start_pos = pos;
                            height = cell.Height;
                            backcolor = new SolidBrush(cell.BackColor);
                            old_caption = caption;
                        }
                    }
                }
            }

            return true;
        }   
        
        /// <summary>
        /// Builds caption header rows: one &lt;tr&gt; row for HTML, or a border, caption and border
        /// row for ASCII_TABLE; any other format returns -1 and leaves text_lines unchanged.
        /// </summary>
        private int GetMergedCellsCaptionText(MatrixCell.ETextFormat text_format, ref string[] text_lines)
        {
            MatrixCell cell;
            int max_cell;
            int out_row_index = -1;
            int num_fixed;
            int num_ascii;
            string caption;
            string old_caption;

            string line = "";
            string line_ascii = "";
            
            max_cell = m_Cells.Count - 1;
            if (max_cell <= -1)
                return -1;
            
            if ((cell = m_Cells[max_cell]) == null)
                return -1;

            num_fixed = -1;
            num_ascii = 0;

            caption = "";
            old_caption = "";

            // The extra step past the last cell has no cell and keeps the last caption, so only
            // the i == max_cell+1 test closes the final run.
            for (int i = 0; i <= max_cell + 1; i++)
            {
                cell = null;
                if (i <= max_cell )
                {
                    if ((cell = m_Cells[i]) == null)
                        return -1;
                    caption = cell.Caption;
                }

                // At a run boundary num_fixed is the cell count of the run just ended; for
                // captions A, A, B it is 2 at i = 2 and 1 at the extra step.
                num_fixed++;
                                
                // At i = 0 a differing caption only opens the first run, since nothing precedes
                // it.
                if (caption != old_caption || i == max_cell+1)
                {
                    if (i == 0)
                    {
                        old_caption = caption;
                    }
                    else
                    {
                        switch (text_format)
                        {
                            case MatrixCell.ETextFormat.HTML:
                                line += string.Format("\t\t<th class=\"main\" colspan=\"{0}\">", num_fixed);
                                line += old_caption;
                                line += "</th>\n";
                                break;

                            case MatrixCell.ETextFormat.ASCII_TABLE:
                                // The run width is the sum of TextWidth+3 per cell minus one for
                                // the leading "|"; for widths 5 and 5 it is 16-1 = 15, and the
                                // caption plus a space is right-aligned in 15 characters.
                                num_ascii = Math.Max(num_ascii - 1, 0);
                                old_caption += " ";
                                line += "|" + old_caption.PadLeft(num_ascii);
                                line_ascii += "+" + "".PadLeft(num_ascii, '-');
                                break;
                        }
                        
                        old_caption = caption;
                        num_fixed = 0;
                        num_ascii = 0;
                    }
                }

                // Width is counted after the boundary test, so the cell that opens a new run is
                // counted in that new run.
                if (cell != null)
                    num_ascii += cell.TextWidth + 3;
            }
            
            // out_row_index is incremented before each write, so HTML returns 0 and ASCII_TABLE
            // returns 2.
            switch (text_format)
            {
                case MatrixCell.ETextFormat.HTML:
                    text_lines[++out_row_index] = string.Format("\t<tr>\n{0}\t</tr>\n", line);
                    break;
                case MatrixCell.ETextFormat.ASCII_TABLE:
                    text_lines[++out_row_index] = line_ascii + "+\n";
                    text_lines[++out_row_index] = line + "|\n";
                    text_lines[++out_row_index] = line_ascii + "+\n";
                    break;
            }

            return out_row_index;
        } 

        /// <summary>
        /// Returns false for a null source; otherwise replaces style, position, width and all cells
        /// with copies from src.
        /// </summary>
        private bool Copy(MatrixLine src)
        {
            if (src == null)
                return false;

            // Copies into the existing properties cell, so it keeps its own object.
            PropertiesCell.Copy(src.PropertiesCell);
            Position = src.Position;
            EnhancedWidth = src.EnhancedWidth;

            // Existing cells are cleared first, so the result holds only src's cells, each copied
            // by AddCell.
            DeleteCells();
            int max_cell;
            MatrixCell cell;
            max_cell = src.GetMaxCell();
            for (int i = 0; i <= max_cell; i++)
            {
                cell = src.m_Cells[i];
                AddCell(cell);
                cell.EnhancedWidth = (i < max_cell) ? 0 : EnhancedWidth;
            }

            return true;
        }

        /// <summary>
        /// Returns the summed width and largest height of the cells, doubled when any cell has a
        /// caption; with val_set true it also places the cells.
        /// </summary>
        private Size GetSizeSubCells(Graphics grfx, bool val_set)
        {
            Size size = new Size(0, 0);
            if (grfx == null)
                return size;

            Size str_size;
            MatrixCell cell;
            int width = 0;
            int height = 0;
            bool has_cell_caption= false;
            for (int i = 0; i <= m_Cells.Count - 1; i++)
            {
                if ((cell = m_Cells[i]) == null)
                    return size;

                cell.Height = 0;
                str_size = cell.GetCellSize(grfx);
                width += str_size.Width;
                height = Math.Max(str_size.Height, height);
                if (cell.Caption != "")
                    has_cell_caption = true;
            }

            // Doubling reserves an upper half for the caption band: cells 20 high give a row 40
            // high.
            if (has_cell_caption)
                height *= 2;


            size.Width = width;
            size.Height = height;

            // Cells are placed left to right from Position, each after the width of the ones
            // before it.
            if (val_set)
            {
                width = 0;
                for (int i = 0; i <= m_Cells.Count - 1; i++)
                {
                    cell = m_Cells[i];
                    // With a row 40 high, a captioned cell starts 20 down and is 20 high, while an
                    // uncaptioned cell starts at the top and is 40 high.
                    cell.Position = new Point(Position.X + width, (cell.Caption == "") ? Position.Y : Position.Y + height / 2);
                    cell.Height = (cell.Caption == "") ? height : height / 2;
                    width += cell.GetCellSize(grfx).Width;
                }
            }
            
            return size;
        }

        /// <summary>
        /// Used only to seed PropertiesCell in the constructors.
        /// </summary>
        MatrixCell m_default_cell;
        private List<MatrixCell> m_Cells;
        private int m_current_cell;
        SExportData m_export_data;
        int m_enhanced_width;
    }
}

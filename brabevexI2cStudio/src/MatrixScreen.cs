/*
 * Lays out and paints a scrollable grid of MatrixLine rows, where row 0 is a fixed header drawn on
 * every frame and rows 1 and up are data rows, of which only a window is shown. Draw first shrinks
 * the client area for an optional status cell, then runs CalculateSizeAllCells, which counts how
 * many rows fit, clamps the scroll window, measures rows against a shared column-properties line
 * and stacks the visible rows vertically. After that Draw paints the data rows, the header, the
 * grid lines and the status cell, in that order. The column-properties line from
 * GetCreateColumnsProperties is cached, rebuilt when the header's cell count changes, and written
 * to on every draw. Mouse positions are mapped back to row, column and value index by
 * FindCellFromCoordinates, which drives current-line selection and the time-scale cursor, while
 * GetText reuses the same rows for HTML, ASCII table or separator export.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;

using System.ComponentModel;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// calculates/draws an screen with lines and colums of MatrixCells
    /// calls at first time CalculateSizeMatrix for all Cells, because of required WindowSize
    /// calls after resizing CalculateSizeUpdateCells
    /// calls after insertion of new data CalculateSizeUpdateCells, because of new Window/MatixSize
    /// </summary>
    public partial class MatrixScreen
    {
        #region Properties

        /// <summary>
        /// Set by InitMaxValue and cleared by CalculateSizeAllCells once the column maximum values
        /// have been rebuilt from the data rows. While it is set, every size calculation treats the
        /// value grid as changed.
        /// </summary>
        private bool m_init_max_value;

        private int m_first_disp_line;   // first line that will be displayed
        private int m_last_disp_line;    // last line that will be displayed, depending of first_next_posseble_disp_line, and actual size
        private Rectangle m_rect_matrix; // graphic area, only used for scroll bars
        private Size m_text_size_matrix; // size of text area, only used for scroll bars
        private Rectangle m_client_rect_matrix_status; // total graphic area
        private Rectangle m_client_rect_matrix; // graphic matrix area without status line

        /// <summary>
        /// indicates, that remaining lines, should be filled with empty lines
        /// </summary>
        public bool FullFill { get; set; }
        /// <summary>
        /// screen will save space for an extra status line with StatusText as content
        /// </summary>
        public bool HasStatusLine { get; set; }
        public String StatusText { get; set; }

        /// <summary>
        /// Properties of complete screen, that can be changed by dialog
        /// properties will be copied to all cells
        /// </summary>
        public MatrixCell CommonProperties { get; set; }

        /// <summary>
        /// Properties of StatusText, are only used by DrawStatus
        /// values will be ignored
        /// </summary>
        public MatrixCell PropertiesStatusCell
        {
            get
            {
                return m_status_cell;
            }
            set
            {
                m_status_cell = value;
                m_status_cell.CellType = MatrixCell.ECellType.TEXT;
            }
        }

        private MatrixCell m_status_cell; // area x,y,w,h is ignored, line x,y sets coordinates line y is ignored
        /// <summary>
        /// Baseline cell built in Init. CommonProperties and the status cell start as copies of it,
        /// CreateMatrix applies it to the last row, and SetPropertiesColumn hands it to
        /// CopyChangedProperties.
        /// </summary>
        private MatrixCell m_default_cell;
        /// <summary>
        /// After each drawn row, Draw fills it with the time-scale start and end values of the last
        /// column. It is exposed read-only through GraphicProperties, and Draw reads its
        /// marked-signal indices for the current row.
        /// </summary>
        private CellValueSignals graphic_properties;

        /// <summary>
        /// All rows in display order: index 0 is the header that stays on top, and indexes 1 and up
        /// are data rows. AddLine stores the caller's instance, so layout changes made here are
        /// visible through any reference the caller keeps.
        /// </summary>
        private List<MatrixLine> m_addr_line;

        /// <summary>
        /// Font, the colours, the address flags, ValueRatio and LanguageFormat only forward to
        /// CommonProperties. CalculateSizeAllCells pushes CommonProperties into every row through
        /// SetCommonProperties, so changes reach the rows on the next layout pass.
        /// </summary>
        public Font Font
        {
            set
            {
                CommonProperties.Font = value;
            }
            get
            {
                return CommonProperties.Font;
            }
        }
        /// <summary>
        /// Forecolor for Text
        /// </summary>
        public Color ForeColor
        {
            set
            {
                CommonProperties.ForeColor = value;
            }
            get
            {
                return CommonProperties.ForeColor;
            }
        }
        /// <summary>
        /// Backcolor
        /// </summary>
        public Color BackColor
        {
            set
            {
                CommonProperties.BackColor = value;
            }
            get
            {
                return CommonProperties.BackColor;
            }
        }

        public Color LineColor
        {
            set
            {
                CommonProperties.LineColor = value;
            }
            get
            {
                return CommonProperties.LineColor;
            }
        }

        /// <summary>
        /// first color will used for all cells
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color GraphColor
        {
            set
            {
                CommonProperties.SetGraphColour(0, value);
            }
            // Starts from black so that a colour is returned even if GetGraphColour does not
            // assign the reference. Only graph colour index 0 is read or written through this
            // property.
            get
            {
                Color color = Color.Black;
                CommonProperties.GetGraphColour(0, ref color);
                return color;
            }
        }

        /// <summary>
        /// decimal formatting for adresses addr_line.type == HEADER
        /// </summary>
        public bool AddressDecimal
        {
            set
            {
                CommonProperties.AddressDecimal = value;
            }
            get
            {
                return CommonProperties.AddressDecimal;
            }
        }
        public bool Address8Bit
        {
            set
            {
                CommonProperties.Address8Bit = value;
            }
            get
            {
                return CommonProperties.Address8Bit;
            }
        }

        public UInt64 ValueRatio
        {
            set
            {
                CommonProperties.ValueRatio = value;
            }
            get
            {
                return CommonProperties.ValueRatio;
            }
        }

        public MatrixCell.ELanguageFormat LanguageFormat
        {
            set
            {
                CommonProperties.LanguageFormat = value;
            }
            get
            {
                return CommonProperties.LanguageFormat;
            }
        }

        /// <summary>
        /// Background of odd-indexed rows in Draw, while even-indexed rows use BackColor. Because
        /// the header is index 0, the first data row (index 1) gets this colour.
        /// </summary>
        public Color BackColorOddLine { get; set; }

        /// <summary>
        /// graphic area for all
        /// </summary>
        public Rectangle ClientRect
        {
            // Both the full area and the matrix area take the same rectangle. Draw later shrinks
            // the matrix part by the status cell height. m_width_scroll_bar is zeroed at the same
            // time.
            set
            {
                m_client_rect_matrix_status = value;
                m_client_rect_matrix = value;
                m_width_scroll_bar = 0;
            }
            get
            {
                return m_client_rect_matrix_status;
            }
        }

        /// <summary>
        /// matrix area only for scroll bar
        /// Map, only used to enable scrollbars
        /// </summary>
        public Rectangle MatrixRect
        {
            set
            {
                m_rect_matrix = value;
            }
            get
            {
                return m_rect_matrix;
            }
        }

        /// <summary>
        /// matrix area with marked signal lines only used for hterical and in progress scroll bar
        /// Map, only used to enable scrollbars
        /// 1 pixel == 1 line
        /// 2 pixel == 1 char
        /// </summary>
        public Size MatrixTextSize
        {
            set
            {
                m_text_size_matrix = value;
            }
            get
            {
                return m_text_size_matrix;
            }
        }

        /// <summary>
        /// set current scrolling position
        /// </summary>
        public int FirstDisplayLine
        {
            // Accepts only values from 0 to GetMaxScrollLine()+1 and ignores any other value
            // without signalling. Example: 12 rows (header plus 11 data) with window 0..4 give a
            // maximum of 12-2-4 = 6, so 0..7 is accepted.
            set
            {
                int value_max = GetMaxScrollLine();
                if (value >= 0 && value <= value_max + 1)
                {
                    m_first_disp_line = value;
                    m_update_all = true;
                }
            }
            get
            {
                return m_first_disp_line;
            }
        }

        private int m_current_line;   // index of line, that will be marked as current line
        /// <summary>
        /// Column of the last hit cell, set by SetCurrentLine.
        /// </summary>
        private int m_current_column;
        /// <summary>
        /// Set by Init and by the FirstDisplayLine setter, and cleared at the start of every Draw
        /// that has a graphics object.
        /// </summary>
        private bool m_update_all;

        public int CurrentLineIndex
        {
            // Clamps to 0..Count-1 in that order, so with no rows the stored value ends up as -1.
            // The index counts data rows: 0 refers to row 1 of m_addr_line.
            set
            {
                m_current_line = value;
                if (m_current_line < 0)
                {
                    m_current_line = 0;
                }
                if (m_current_line > m_addr_line.Count - 1)
                {
                    m_current_line = m_addr_line.Count - 1;
                }
            }
            get
            {
                return m_current_line;
            }
        }

        public int CurrentColumnIndex
        {
            set
            {
                m_current_column = value;
            }
            get
            {
                return m_current_column;
            }
        }

        /// <summary>
        /// Value index that Draw hands to every column cell as the marked byte on each drawn row.
        /// SetCurrentLine sets it from the hit position.
        /// </summary>
        public int MarkedByteIndex { get; set; }

        /// <summary>
        /// Passed unchanged to each column cell for every drawn row.
        /// </summary>
        public int StartByteIndex { get; set; }

        // Graphic output params
        public CellValueSignals GraphicProperties
        {
            get
            {
                return graphic_properties;
            }
        }

        // output of specific column values
        private MatrixLine m_columns_list;
        /// <summary>
        /// On a rebuild its hide settings are carried into the new column list through SetHide. It
        /// is then replaced by a new line built from that list.
        /// </summary>
        private MatrixLine m_column_properties;
        public MatrixLine ColumnProperties
        {
            get
            {
                return m_column_properties;
            }
            set
            {
                m_column_properties = value;
            }
        }

        #endregion

        /// <summary>
        /// Init must run first because it creates CommonProperties, the status cell and the row
        /// list that every other member dereferences.
        /// </summary>
        public MatrixScreen()
        {
            Init();
            BackColorOddLine = Color.White;
            FullFill = false;
            HasStatusLine = false;
            StatusText = "";
            m_init_max_value = false;

            m_client_rect_matrix_status = new Rectangle(0, 0, 0, 0);
        }
        /// <summary>
        /// Starts from the Init defaults and then takes only display settings from src. The rows of
        /// src are not taken over, so the new screen starts empty.
        /// </summary>
        public MatrixScreen(MatrixScreen src)
        {
            Init();
            Copy(src);
        }

        /// <summary>
        /// Draws the complete image
        /// </summary>
        public bool Draw(Graphics grfx, UpdateScreenFunction update_function, bool scroll_last_line)
        {
            Rectangle rect = new Rectangle();

            Brush brush = new SolidBrush(CommonProperties.BackColor);
            Pen pen = new Pen(CommonProperties.LineColor);

            bool new_size = false;

            // Fetching the column line here can rebuild it when the header's cell count changed,
            // before any row is measured or drawn.
            MatrixLine column_properties = GetCreateColumnsProperties();  // the columns may not exist

            if (grfx != null)  // could be NULL for calculations only
            {
                // create a client rect, for case that the complete rect will be smaller than calculated
                // this space can be used for statistics
                m_client_rect_matrix.X = m_client_rect_matrix_status.X;
                m_client_rect_matrix.Y = m_client_rect_matrix_status.Y;
                m_client_rect_matrix.Width = m_client_rect_matrix_status.Width;
                m_client_rect_matrix.Height = m_client_rect_matrix_status.Height;

                // values hast to be set before call of CalculateSizeMatrix for first size calculation
                // before the right graohic position will be found (the calac of hight is depending of this output)
                if (HasStatusLine)
                {
                    m_status_cell.Text = StatusText;

                    // Example: an area height of 300 and a status cell height of 18 leave 282
                    // pixels for the matrix and place the status cell at Y+282, spanning the full
                    // width.
                    m_client_rect_matrix.Height = m_client_rect_matrix_status.Height - m_status_cell.GetCellSize(grfx).Height;

                    m_status_cell.Position = new Point(m_client_rect_matrix.X, m_client_rect_matrix.Y + m_client_rect_matrix_status.Height - m_status_cell.GetCellSize(grfx).Height);
                    m_status_cell.Width = m_client_rect_matrix_status.Width;
                }

                bool values_rescaled = false;
                // Recalculates the scroll window, the row positions and the column sizes.
                // values_rescaled is only an output here and is not read afterwards.
                CalculateSizeAllCells(grfx, scroll_last_line, update_function, ref values_rescaled);

                // now draw the complete picture
                new_size = true;
                {
                    m_update_all = false;  // inactive all functions for next draw

                    // new_size is always true at this point, so with a graphics object the matrix
                    // background is filled and framed on every draw.
                    if (new_size)
                    {
                        // The offset by MatrixRect.X/Y lets the matrix be shifted inside the
                        // client area. DrawGridMatrix uses the same offset, so the background and
                        // the grid lines stay aligned.
                        rect.X = m_client_rect_matrix.X + MatrixRect.X;
                        rect.Y = m_client_rect_matrix.Y + MatrixRect.Y;
                        rect.Width = m_client_rect_matrix.Width;
                        rect.Height = m_client_rect_matrix.Height;
                        grfx.FillRectangle(brush, rect);
                        grfx.DrawRectangle(pen, rect);
                    }
                }
            }

            // Row 0 is the header, so window index n is drawn as row n+1. The window
            // m_first_disp_line..m_last_disp_line is therefore shifted by one and clipped to the
            // last row.
            int line_offset = 1;
            {

                // At least one data row is required besides the header. With only the header
                // present, this block draws nothing, not even the header.
                if (m_addr_line.Count > 1)
                {
                    if (m_current_line < 0)
                    {
                        m_current_line = 0;
                    }
                    {
                        MatrixCell dummy_cell = new MatrixCell(1, MatrixCell.ECellType.NUMBER);
                        // Example: window 3..8 with 20 rows draws rows 4 to 9, while with 7 rows
                        // drawing stops at row 6.
                        for (int i = m_first_disp_line + line_offset, imax = Math.Min(m_addr_line.Count - 1, m_last_disp_line + line_offset); i <= imax; i++)
                        {
                            // Even rows use BackColor and odd rows use BackColorOddLine. The
                            // current row overrides both with gray.
                            Color bkcolor = (i % 2 == 0) ? BackColor : BackColorOddLine;

                            int marked_byte = -1;
                            int graph_start_value_index = -1;
                            int graph_end_value_index = -1;

                            marked_byte = MarkedByteIndex;

                            // Only the current row receives the marked signal range; every other
                            // row gets -1 for start and end. The marked byte index is the same for
                            // all rows.
                            if ((i - line_offset == m_current_line))
                            {
                                bkcolor = Color.Gray;
                                marked_byte = MarkedByteIndex;
                                graph_start_value_index = GraphicProperties.MarkedSignalStartIndex;
                                graph_end_value_index = GraphicProperties.MarkedSignalEndIndex;
                            }

                            // The marking state is written into the shared column cells before
                            // each row is drawn, so the row's Draw call, which receives
                            // column_properties, gets the values for this row.
                            for (int ii = 0, iimax = column_properties.GetMaxCell(); ii <= iimax; ii++)
                            {
                                MatrixCell matrix_cell = column_properties.GetCell(ii);
                                matrix_cell.MarkedByteIndex = marked_byte;
                                matrix_cell.StartByteIndex = StartByteIndex;
                                matrix_cell.GraphicProperties.MarkedSignalStartIndex = graph_start_value_index;
                                matrix_cell.GraphicProperties.MarkedSignalEndIndex = graph_end_value_index;
                            }

                            m_addr_line[i].SetBackColor(bkcolor);
                            m_addr_line[i].Draw(grfx, column_properties, new_size);

                            // After each row the time-scale range of the last column is copied
                            // out. After the loop, graphic_properties therefore holds the values
                            // left by the last drawn row.
                            int i_last_col = column_properties.GetMaxCell();
                            if (i_last_col >= 0)
                            {
                                MatrixCell last_column_cell = column_properties.GetCell(i_last_col);

                                graphic_properties.StartTimeScale = last_column_cell.GraphicProperties.StartTimeScale;
                                graphic_properties.EndTimeScale = last_column_cell.GraphicProperties.EndTimeScale;
                                graphic_properties.StartTimeScaleIndex = last_column_cell.GraphicProperties.StartTimeScaleIndex;
                                graphic_properties.EndTimeScaleIndex = last_column_cell.GraphicProperties.EndTimeScaleIndex;
                            }

                            // column cells are only set for the first displayed line and the current line
                            if (i == (m_first_disp_line + line_offset) || (i - line_offset == m_current_line))
                            {
                                column_properties.SetSignals(m_addr_line[i]);
                            }
                        }
                    }

                    // this order is requiered for correct set of graphic params
                    m_addr_line[0].Draw(grfx, column_properties, true);
                }
            }

            // new_size is false only when grfx was null, and in that case the grid is skipped.
            if (new_size)
            {
                // matrix with saved size, because no calculation done
                DrawGridMatrix(grfx);
            }

            // Status text will be drawn on client
            if (HasStatusLine)
            {
                // Drawn last, so the status strip is painted over anything already drawn in the
                // full client area.
                m_status_cell.Draw(grfx, true);
            }

            return true;
        }

        /// <summary>
        /// draws a text with background at the top of the matrix area
        /// </summary>
        public void ShowStatusText(Graphics grfx, String text)
        {
            Brush brush_font = new SolidBrush(ForeColor);
            Brush brush_back = new SolidBrush(BackColor);

            Point org = new Point(0, 0);
            // The X term subtracts half the width from itself and always evaluates to 0. The text
            // therefore starts at (0,0) of the graphics surface, on a background sized to the
            // measured text.
            org = new Point((m_client_rect_matrix.Width / 2) - (m_client_rect_matrix.Width) / 2, 0);

            SizeF size = grfx.MeasureString(text, Font);
            Rectangle rect = new Rectangle(org, new Size((int)size.Width, (int)size.Height));

            grfx.FillRectangle(brush_back, rect);
            grfx.DrawString(text, Font, brush_font, org);
        }

        /// <summary>
        /// Sets m_init_max_value so that the next CalculateSizeAllCells rebuilds the column maximum
        /// values from the data rows. It then forwards InitMaxValue to the column line and to each
        /// row.
        /// </summary>
        public void InitMaxValue()
        {
            m_init_max_value = true;

            GetCreateColumnsProperties().InitMaxValue();

            int i_last = m_addr_line.Count - 1;
            for (int i = 0; i <= i_last; i++)
            {
                m_addr_line[i].InitMaxValue();
            }
        }

        /// <summary>
        /// Works on the last column cell in units of one hundredth of MaxValueColumn. max is
        /// (MaxValueColumnSignals - MaxValueColumn) / (MaxValueColumn/100), and the result is
        /// StartGraphValueColumn in the same unit. Example: signals max 5000 and column max 1000
        /// give a scale of 10 and max 400, and a start of 1500 gives position 150. With no rows,
        /// max is left untouched and 0 is returned.
        /// </summary>
        public int GetTimeScrollBarPosition(ref int max)
        {
            int result = 0;
            if (m_addr_line.Count > 0)
            {
                MatrixLine columns_properties = GetCreateColumnsProperties(); ;
                MatrixCell time_column_cell = columns_properties.GetCell(columns_properties.GetMaxCell());

                CellValue value = new CellValue(time_column_cell.MaxValueColumnSignals, CellValue.EValueFormat.ULONG_TEXT);
                CellValue value_scale = time_column_cell.MaxValueColumn;

                value.Sub(value_scale);
                value_scale.Div(100);
                value.Div(value_scale);

                max = Math.Min((int)value.GetULong(), int.MaxValue);

                CellValue value_first_displayed = time_column_cell.StartGraphValueColumn;
                value_first_displayed.Div(value_scale);

                result = Math.Min((int)value_first_displayed.GetULong(), int.MaxValue);
            }

            return result;
        }

        /// <summary>
        /// Inverse of GetTimeScrollBarPosition: the start value becomes pos times
        /// MaxValueColumn/100. Example: position 150 with a column max of 1000 sets the start to
        /// 1500. Nothing happens when there are no rows.
        /// </summary>
        public void SetTimeScrollBarPosition(int pos)
        {
            if (m_addr_line.Count > 0)
            {
                MatrixLine columns_properties = GetCreateColumnsProperties();
                MatrixCell time_column_cell = columns_properties.GetCell(columns_properties.GetMaxCell());

                CellValue value_max = time_column_cell.MaxValueColumn;
                CellValue value = time_column_cell.StartGraphValueColumn;

                value.Set(pos);

                CellValue value_scale = time_column_cell.MaxValueColumn;
                value_scale.Div(100);

                value.Mult(value_scale);
                time_column_cell.StartGraphValueColumn = value;
            }
        }

        /// <summary>
        /// sets on cell to all lines
        /// the cell can be set to CommonPropertiesColumn if not to set_changed_properties
        /// set_changed_properties will copy only changed parameters
        /// </summary>
        public bool SetPropertiesColumn(int column, MatrixCell properties_cell, bool set_changed_properties)
        {
            // Negative columns are rejected, and rows with fewer cells are skipped. A missing row
            // or cell stops the loop and returns false after earlier rows have already been
            // changed. The changed-properties path passes m_default_cell to CopyChangedProperties;
            // otherwise Copy takes over the given cell's properties.
            if (column < 0) return false;

            MatrixLine matrix_line;
            MatrixCell matrix_cell;

            int i_last = GetMaxLine();
            for (int i = 0; i <= i_last; i++)
            {
                if ((matrix_line = GetLine(i)) == null)
                {
                    return false;
                }

                if (column >= 0 && column <= matrix_line.GetMaxCell())
                {
                    if ((matrix_cell = matrix_line.GetCell(column)) == null)
                    {
                        return false;
                    }

                    if (set_changed_properties)
                    {
                        matrix_cell.CopyChangedProperties(properties_cell, m_default_cell, true);
                    }
                    else
                    {
                        matrix_cell.Copy(properties_cell);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Returns null instead of throwing for any out-of-range line or column, so callers must
        /// check the result.
        /// </summary>
        public MatrixCell GetCell(int line, int column)
        {
            if (line < 0 || line > GetMaxLine()) return null;
            MatrixLine matrix_line;
            if ((matrix_line = GetLine(line)) == null) return null;

            if (column < 0 || column > matrix_line.GetMaxCell()) return null;
            MatrixCell matrix_cell;
            if ((matrix_cell = matrix_line.GetCell(column)) == null) return null;

            return matrix_cell;
        }

        /// <summary>
        /// clones differnet parameters to own object, to be sure that all changes will be done on this object
        /// </summary>
        public void Copy(MatrixScreen src)
        {
            // Copies display settings only; rows, the scroll position and the current line stay as
            // they are. ClientRect goes through its setter, so the matrix area is reset to the
            // full area and m_width_scroll_bar is zeroed.
            if (src == null) return;

            FullFill = src.FullFill;
            CommonProperties.Copy(src.CommonProperties);
            m_status_cell.Copy(src.m_status_cell);

            BackColorOddLine = src.BackColorOddLine;
            ClientRect = src.ClientRect;
            MatrixRect = src.MatrixRect;
            MatrixTextSize = src.MatrixTextSize;
            HasStatusLine = src.HasStatusLine;
            StatusText = src.StatusText;
        }

        /// <summary>
        /// only copies adress, no own instance created
        /// </summary>
        public bool AddLine(MatrixLine src)
        {
            // Null is refused with false. There is no duplicate check, so the same instance can be
            // added more than once.
            if (src == null) return false;

            m_addr_line.Add(src);
            return true;
        }

        public MatrixLine GetLine(int index)
        {
            // Out-of-range indexes give null instead of an exception.
            if (index < 0 || index > m_addr_line.Count - 1) return null;
            return m_addr_line[index];
        }

        public int GetMaxLine()
        {
            // -1 when there are no rows, 0 when only the header exists.
            return m_addr_line.Count - 1;
        }
        public int GetMaxScrollLine()
        {
            // Example: 12 rows with window 0..4 give 6. When all rows fit the result can drop
            // below zero, e.g. 3 rows with window 0..2 give -1.
            return (m_addr_line.Count - 2 - (m_last_disp_line - m_first_disp_line));
        }
        public int GetLastDisplayLine()
        {
            // Window end as a data index; Draw shows rows up to this value plus one.
            return m_last_disp_line;
        }

        public void DeleteLines()
        {
            // Invalidating the column cache makes the next GetCreateColumnsProperties rebuild it
            // from whatever header row is added later.
            m_columns_list.StatusValid = false;
            m_addr_line.Clear();
        }

        public bool DeleteLastLine()
        {
            // Returns false on an empty list. When the header is the only row, this removes the
            // header.
            if (GetMaxLine() < 0) return false;
            m_addr_line.RemoveAt(GetMaxLine());

            return true;
        }

        // find cell (of column values) from column values and rewrite values of search signals
        public bool SetTimeScalePosition(Point pos, int index)
        {
            // Only a hit on the last cell of the header row counts, and then the hit point is
            // passed on; otherwise (0,0) is passed. The header's last cell receives a call
            // whenever a header with cells exists, and the return value tells whether the time
            // column was hit.
            bool found_time = false;
            int found_line = 0;
            int found_column = 0;
            int found_graph_value = 0;

            Point pos_graph = new Point(0, 0);

            MatrixLine matrix_line = GetLine(0);
            if (matrix_line != null)
            {
                int column = matrix_line.GetMaxCell();
                if (FindCellFromCoordinates(pos, ref found_line, ref found_column, ref found_graph_value)
                    && found_line == 0
                    && found_column == column
                    )
                {
                    pos_graph = pos;
                    found_time = true;
                }

                if (matrix_line != null)
                {
                    MatrixCell matrix_cell = matrix_line.GetCell(column);
                    if (matrix_cell != null)
                    {
                        matrix_cell.SetTimeScalePosition(pos_graph, index);
                    }
                }
            }

            return found_time;
        }

        ///<summery>
        /// changes(saves) current line position, to draw this in selected colour
        /// pos.Y is relative to complete screen
        ///</summery>
        public bool SetCurrentLine(Point pos)
        {
            bool found_line = false;
            int line = 0;
            int column = 0;
            int found_value = 0;

            if (FindCellFromCoordinates(pos, ref line, ref column, ref found_value))
            {
                if (line - 1 >= 0)
                {
                    m_current_line = (line - 1);
                    m_current_column = column;
                    MarkedByteIndex = found_value;
                    found_line = true;
                }
            }
            return found_line;
        }

        /// <summary>
        /// Checks the header first and then the displayed data rows, stopping at the first row
        /// whose vertical range contains pos.Y. Both edges count, so a point on a shared border
        /// goes to the upper row. Within that row, the first cell whose horizontal range contains
        /// pos.X gives the column. found_value is left unchanged when no value qualifies.
        /// </summary>
        private bool FindCellFromCoordinates(Point pos, ref int line, ref int column, ref int found_value)
        {
            bool found = false;

            line = 0;
            column = 0;
            if (m_addr_line.Count > 1)
            {
                // ii is the number of rows from the window start to the end. Offset 0 maps to the
                // header, so with 10 rows and window start 3 the rows checked are 0 and then 4 to
                // 9.
                for (int ii = m_addr_line.Count - m_first_disp_line - 1, iimax = m_addr_line.Count - 1, ii_offs = 0; ii_offs <= ii; ii_offs++)
                {
                    int i = (ii_offs == 0) ? 0 : m_first_disp_line + ii_offs;
                    {
                        // search line
                        Rectangle rect = m_addr_line[i].GetRect();
                        if (pos.Y >= rect.Y && pos.Y <= (rect.Y + rect.Height))
                        {
                            // repeat for each cell
                            for (int jj = m_addr_line[i].GetMaxCell(), jj_offs = 0; jj_offs <= jj; jj_offs++)
                            {
                                {
                                    MatrixCell matrix_cell = m_addr_line[i].GetCell(jj_offs);
                                    // search column
                                    rect = matrix_cell.GetRect();
                                    if (pos.X >= rect.X && pos.X <= (rect.X + rect.Width))
                                    {
                                        column = jj_offs;
                                        int i_last_value = matrix_cell.GetNumberValues() - 1;
                                        // Searching from the last value down picks the rightmost
                                        // value that starts at or left of the point with a
                                        // positive X. Setting j to 0 ends the search after the
                                        // first match.
                                        for (int j = i_last_value; j >= 0; j--)
                                        {
                                            int graphic_byte_offset = matrix_cell.GetValue(j).AreaGraphic.X;
                                            if (pos.X >= graphic_byte_offset && graphic_byte_offset > 0)  // when selecting first signal, wrap row
                                            {
                                                found_value = j;
                                                j = 0;
                                            }
                                        }
                                        // Setting the loop counters to their limits ends the
                                        // column scan here and the row scan below after the first
                                        // match.
                                        jj_offs = jj;
                                    }
                                }
                            }
                            line = i;
                            ii_offs = ii;
                            found = true;
                        }
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// returns internal structure that contains all column header definitions
        /// </summary>
        public MatrixLine GetColumnsProperties()
        {
            // Returns the cached shared instance, so changes the caller makes to it affect later
            // draws and calculations.
            return GetCreateColumnsProperties();
        }

        public bool GetText(MatrixCell.ETextFormat text_format, String separator, MatrixLine caption_line, ref String text_out)
        {
            int i, i_max;
            // Each row's GetText fills up to four pieces and returns the last filled index, so
            // only indexes 0..i_max are appended.
            String[] cell_text = new String[4];

            i_max = -1;
            text_out = "";

            i = GetMaxLine();

            MatrixLine matrix_line = GetLine(0);

            // The caption comes from caption_line, or from row 0 when none is given. Returns false
            // with empty text when neither exists.
            matrix_line = (caption_line == null) ? GetLine(0) : caption_line;

            if (matrix_line == null)
            {
                return false;
            }

            matrix_line.SetHide(caption_line);

            switch (text_format)
            {
                case MatrixCell.ETextFormat.HTML:
                    // HTML and ASCII_TABLE first run a layout pass without graphics, so
                    // m_text_size_matrix holds character sizes for the export. HTML also wraps
                    // everything in a table element that is closed at the end.
                    CalculateTextSizeMatrix();
                    text_out += "<table class=\"main\" >\n";
                    // Merged caption text is appended before the regular caption row.
                    i_max = matrix_line.CheckGetMergedCellsCaptionText(text_format, ref cell_text);
                    for (int j = 0; j <= i_max; j++)
                    {
                        text_out += cell_text[j];
                    }
                    matrix_line.SetExportData(MatrixCell.ETextFormat.HTML_CAPTION, "", i);
                    i_max = matrix_line.GetText(0, ref cell_text);
                    break;
                case MatrixCell.ETextFormat.ASCII_TABLE:
                    CalculateTextSizeMatrix();
                    i_max = matrix_line.CheckGetMergedCellsCaptionText(text_format, ref cell_text);
                    for (int j = 0; j <= i_max; j++)
                    {
                        text_out += cell_text[j];
                    }
                    matrix_line.SetExportData(MatrixCell.ETextFormat.ASCII_TABLE, "", i);
                    i_max = matrix_line.GetText(0, ref cell_text);
                    break;
                case MatrixCell.ETextFormat.SEPARATOR:
                    // The separator format writes only the plain caption row. Any other format
                    // skips the caption part and leaves i_max at -1.
                    matrix_line.SetExportData(text_format, separator, i);
                    i_max = matrix_line.GetText(0, ref cell_text);
                    break;
                default:
                    i_max = -1;
                    break;
            }
            for (int j = 0; j <= i_max; j++)
            {
                text_out += cell_text[j];
            }

            // Row 0 is not repeated here because the caption part already covered it. A missing
            // row returns false and leaves the text built so far in text_out.
            for (int line = 1; line <= i; line++)
            {
                if ((matrix_line = GetLine(line)) == null)
                {
                    return false;
                }
                if (caption_line != null)
                {
                    matrix_line.SetHide(caption_line);
                }
                matrix_line.SetExportData(text_format, separator, i);
                i_max = matrix_line.GetText(line, ref cell_text);
                // Hiding is reset to the header row's settings after each row, so the caption's
                // settings do not stay on the row after export.
                matrix_line.SetHide(this.GetLine(0));
                for (int j = 0; j <= i_max; j++)
                {
                    text_out += cell_text[j];
                }
            }

            if (text_format == MatrixCell.ETextFormat.HTML)
            {
                text_out += "</table>";
            }

            return true;
        }

        #region screen calculations

        // create complete screen image
        public Rectangle CalculateSizeMatrix(Graphics grfx, bool scroll_last_line)
        {
            // Runs a full pixel layout (ALL) and returns the matrix rectangle with the measured
            // width and height. The changed-size flag is discarded.
            bool new_size = false;
            CalculateSizeAllCells(grfx, scroll_last_line, UpdateScreenFunction.ALL, ref new_size);
            return m_rect_matrix;
        }

        // calculate the size in chars of all cells with data, no space required 
        public Size CalculateTextSizeMatrix()
        {
            // scroll_last_line is false, so an export does not move the window to the last row.
            bool values_rescaled = false;
            CalculateSizeAllCells(null, false, UpdateScreenFunction.ALL, ref values_rescaled);

            return m_text_size_matrix;
        }

        /// <summary>
        /// Resizes the grid to exactly number_lines rows with number_columns cells each, keeping
        /// existing rows and cells. Surplus rows and cells are removed first, then the last
        /// existing row is restyled and new rows are appended with one text cell. Finally every row
        /// is padded with cells copied from CommonProperties. Zero or negative counts return false
        /// without changes.
        /// </summary>
        public bool CreateMatrix(int number_lines, int number_columns)
        {
            MatrixCell matrix_cell;
            MatrixLine matrix_line;

            int last_line;

            if (number_lines <= 0) return false;
            if (number_columns <= 0) return false;

            // delete all lines and change only other line count
            while (m_addr_line.Count > number_lines)
            {
                DeleteLastLine();
            }
            // each line gets number of cells
            last_line = m_addr_line.Count - 1;
            for (int i = 0, imax = last_line; i <= imax; i++)
            {
                if ((matrix_line = GetLine(i)) == null)
                {
                    return false;
                }

                // GetMaxCell is the last index, so a row keeps cells 0..number_columns-1. With 3
                // columns, cells are removed while the last index is 3 or more.
                while (matrix_line.GetMaxCell() >= number_columns)
                {
                    matrix_line.DeleteLastCell();  // delete cells until the requested count is reached
                }
            }

            last_line = GetMaxLine();

            // With no rows, the new MatrixLine only receives properties and is never added.
            matrix_line = GetLine(last_line);
            if (matrix_line == null)
            {
                matrix_line = new MatrixLine();
            }

            matrix_line.SetFromCell(m_default_cell, false);
            matrix_line.SetFromCell(CommonProperties, true);
            // The last row gets the odd-line background when its index is even. With no rows,
            // last_line is -1 and -1 % 2 is -1 in C#, so this step is skipped.
            if ((last_line % 2) == 0)
            {
                matrix_cell = new MatrixCell(CommonProperties);
                matrix_cell.BackColor = BackColorOddLine;
                matrix_line.SetFromCell(matrix_cell, true);
            }

            // insert new lines, till last_line is reached, the row is inserted with number of columns that was set on creation
            // this allows differnet column - row layout combinations
            while (m_addr_line.Count < number_lines)
            {
                // Each new row gets CommonProperties as its PropertiesCell and starts with one
                // text cell as column 0.
                matrix_line = new MatrixLine();
                matrix_line.PropertiesCell = CommonProperties;

                // count of columns must by second for headertext
                MatrixCell matrix_data_cell = new MatrixCell(1, MatrixCell.ECellType.TEXT);
                matrix_line.AddCell(matrix_data_cell);
                AddLine(matrix_line);
            }

            // add column and remove real max value for reprocessing
            last_line = GetMaxLine();
            for (int i = 0, imax = last_line; i <= imax; i++)
            {
                if ((matrix_line = GetLine(i)) == null)
                {
                    return false;
                }
                // Cells are added only while the row already has a cell. If the first value of
                // cell 0 is odd, the added cells use BackColorOddLine. Example: a first value of 7
                // gives the odd colour, while 8 keeps the CommonProperties background.
                while (matrix_line.GetMaxCell() < (number_columns - 1))
                {
                    if (matrix_line.GetMaxCell() >= 0)
                    {
                        int value = 0;
                        matrix_line.GetCell(0).GetValue(0, ref value);

                        if (matrix_line.AddCell(CommonProperties))
                        {
                            matrix_cell = matrix_line.GetCell(matrix_line.GetMaxCell());

                            if ((value % 2) != 0)
                            {
                                matrix_cell.BackColor = BackColorOddLine;
                            }
                        }
                    }
                }
            }

            return true;
        }

        #endregion

        #region privates

        private void Init()
        {
            // The order matters: the default cell comes before the copies made from it, and the
            // row list must exist before GetCreateColumnsProperties. With no rows yet, that call
            // builds a one-cell text column list, and m_column_properties is then replaced with an
            // empty line.
            m_last_disp_line = 0;

            m_rect_matrix = new Rectangle(0, 0, 0, 0);
            m_default_cell = new MatrixCell(1, MatrixCell.ECellType.NUMBER);

            CommonProperties = new MatrixCell(m_default_cell);

            m_status_cell = new MatrixCell(m_default_cell);
            graphic_properties = new CellValueSignals();

            m_addr_line = new List<MatrixLine>();

            m_columns_list = GetCreateColumnsProperties();
            m_column_properties = new MatrixLine();
            m_update_all = true;

            m_current_line = 0;
            m_current_column = 0;
        }

        /// <summary>
        /// draws vertical lines, used when empty lines do exist(are calculated)
        /// </summary>
        private bool DrawGridMatrix(Graphics grfx)
        {
            MatrixLine next_displ_line;
            MatrixCell cell_line;

            int y, size_y;
            Point pos1;
            Point pos2;


            pos1 = new Point();
            pos2 = new Point();

            Brush brush = new SolidBrush(this.CommonProperties.BackColor);
            Pen pen = new Pen(CommonProperties.LineColor);

            if (grfx == null) return false;

            // Horizontal lines start at the top of the matrix area and advance by row height. The
            // first step uses the header height and later steps use each displayed row's height,
            // and with FullFill the last height repeats past the final row. Example: header 20,
            // rows 16 and a bottom of 100 give lines at 0, 20, 36, 52, 68, 84 and 100.
            y = 0;
            size_y = 1;

            int line_count = m_client_rect_matrix.Y + m_client_rect_matrix.Height;
            int last_index = m_addr_line.Count - 1;
            int first_line_y = 0;

            next_displ_line = null;
            for (int i = m_first_disp_line; y <= line_count && (i <= last_index || FullFill); i++)
            {
                pos1.X = m_client_rect_matrix.X + MatrixRect.X;
                pos1.Y = m_client_rect_matrix.Y + MatrixRect.Y + y;
                pos2.X = m_client_rect_matrix.X + MatrixRect.X + m_client_rect_matrix.Width;
                pos2.Y = pos1.Y;

                if (i >= 0 && i <= last_index)
                {
                    // The window's first step maps to row 0, so the top band has the header
                    // height. Indexes beyond the last row keep the previous size_y.
                    if ((next_displ_line = m_addr_line[(i == m_first_disp_line) ? 0 : i]) != null)
                    {
                        size_y = next_displ_line.GetSize(grfx).Height;
                    }
                }

                // first_line_y keeps the header height, so the vertical lines start below the
                // header.
                if (i == m_first_disp_line)
                {
                    first_line_y = size_y;
                }

                grfx.DrawLine(pen, pos1, pos2);
                y += size_y;
            }

            // Vertical separators sit at each cell's X in the last measured row and run from below
            // the header down to the last horizontal line.
            if (next_displ_line != null)
            {
                for (int i = 0, i_max = next_displ_line.GetMaxCell(); i <= i_max; i++)
                {
                    if ((cell_line = next_displ_line.GetCell(i)) != null)
                    {
                        pos1.X = m_client_rect_matrix.X + cell_line.Position.X;
                        pos1.Y = m_client_rect_matrix.Y + MatrixRect.Y + first_line_y;
                        pos2.X = pos1.X;
                        pos2.Y = m_client_rect_matrix.Y + MatrixRect.Y + y;

                        grfx.DrawLine(pen, pos1, pos2);
                    }
                }
            }

            return true;
        }


        /// <summary>
        /// Layout pass shared by Draw, CalculateSizeMatrix and CalculateTextSizeMatrix. It first
        /// fixes the scroll window, then, depending on update_functions, measures rows and columns,
        /// rebuilds maximum values and stacks row positions, or only reassigns column properties.
        /// new_size reports whether the matrix pixel size changed. Returns false only when no data
        /// row exists besides the header.
        /// </summary>
        private bool CalculateSizeAllCells(Graphics grfx, bool scroll_last_line, UpdateScreenFunction update_functions, ref bool new_size)
        {
            new_size = false;

            m_last_disp_line = 0;
            int last_index = GetMaxLine();
            if (last_index <= 0) return false;  // status line should exist
            m_last_disp_line = last_index;

            int lines;
            if (CalculateNumberOfDisplayLines(grfx, scroll_last_line, out lines))
            {
                // When the rows overflow the area, the window start is clamped so the last page
                // stays full. Example: last index 50 with 10 fitting rows limits the start to 41,
                // giving window 41..50.
                if (m_first_disp_line > (last_index - (lines - 1)))
                {
                    m_first_disp_line = (last_index - (lines - 1));
                }
                m_last_disp_line = m_first_disp_line + (lines - 1);
            }
            else
            {
                // Everything fits, so scrolling resets to the top and the window end stays at the
                // last row index.
                m_first_disp_line = 0;
            }

            int first_index = 0;
            // Following the end sets the window to last_index-lines..last_index and makes the last
            // data row current. Example: last index 50 and 10 rows give window 40..50 and current
            // index 49, so Draw paints rows 41 to 50 and highlights row 50.
            if (scroll_last_line && lines > 0)
            {
                m_first_disp_line = last_index - lines;
                m_last_disp_line = last_index;

                m_current_line = last_index - 1;
            }

            if (update_functions == UpdateScreenFunction.ALL_INPROGRESS)
            {
                // Only the last 101 rows are measured in this case. Example: 500 rows (last index
                // 499) give first_index 399.
                if (scroll_last_line)
                {
                    first_index = Math.Max(0, last_index - 100); // a 100 is enough, because lines are limited to screen height
                }
            }

            // calculate columns complete
            MatrixLine columns_properties = GetCreateColumnsProperties();

            bool value_grid_was_changed = false;
            // Column maxima are rebuilt when no scale has been set yet or InitMaxValue requested
            // it. Either case forces the measuring and positioning blocks below, whatever
            // update_functions is.
            if (!columns_properties.MaxValueScaleWasSet() || m_init_max_value)
            {
                value_grid_was_changed = true;
            }

            if (update_functions == UpdateScreenFunction.ALL ||
                update_functions == UpdateScreenFunction.ALL_INPROGRESS ||
                value_grid_was_changed)
            {
                // Rows are padded to the same cell count first, so every row can be measured
                // against the same column line.
                CheckValidLinesColumns();

                MatrixCell matrix_screen_cell = new MatrixCell(1, MatrixCell.ECellType.TEXT);
                MatrixCell matrix_cvalue_cell = new MatrixCell(1, MatrixCell.ECellType.TEXT);                // safes sizes

                // With FixedSizeColoumn, 0 is passed to the measurement instead of the client
                // width.
                int client_rect_width = FixedSizeColoumn ? 0 : ClientRect.Width;

                matrix_screen_cell.Height = 0; // == Highest Line
                matrix_screen_cell.Width = 0;   // == Widest Line, because all lines have same width

                // first match all colomn values, only when this is finished the values can be used
                // limits to the visible part, to avoid wrong calc of columns, this is explained later

                // get constants width and height calculated with visible cells only
                MatrixLine max_column = new MatrixLine(columns_properties);
                // Each row is measured against a copy of the column line. Heights are summed,
                // while widths and text widths keep the maximum. The copy's sizes are then written
                // back to the shared column line.
                for (int i = first_index; i <= last_index; i++)
                {
                    // must be done to calculate correct if colors changes after line changes
                    m_addr_line[i].SetCommonProperties(CommonProperties);
                    // calculate height of height as text array for export
                    max_column.CalculateSetSize(m_addr_line[i], client_rect_width, grfx, ref matrix_cvalue_cell, true);
                    matrix_screen_cell.Height += matrix_cvalue_cell.Height;
                    matrix_screen_cell.Width = Math.Max(matrix_cvalue_cell.Width, matrix_screen_cell.Width);

                    matrix_screen_cell.TextWidth = Math.Max(matrix_cvalue_cell.TextWidth, matrix_screen_cell.TextWidth);
                }

                columns_properties.SetHeight(max_column);
                columns_properties.SetWidth(max_column);

                // The pixel width is then taken from the last measured row alone, replacing the
                // maximum kept in the loop.
                matrix_screen_cell.Width = matrix_cvalue_cell.Width;

                // new_size only becomes true when the stored rectangle differs, so a pass over
                // unchanged content reports no change.
                if (m_rect_matrix.Width != matrix_screen_cell.Width)
                {
                    new_size = true;
                    m_rect_matrix.Width = matrix_screen_cell.Width;
                }

                if (m_rect_matrix.Height != matrix_screen_cell.Height)
                {
                    new_size = true;
                    m_rect_matrix.Height = matrix_screen_cell.Height;
                }
                // Example: a widest text of 40 and last index 9 give a text size of 41 by 21.
                m_text_size_matrix.Width = (matrix_screen_cell.TextWidth + 1); // +1 for WarningText
                m_text_size_matrix.Height = 2 * (last_index + 1) + 1; // one line for each data, one line for each space, and WarningText
            }

            // calculate size for all columns
            if (update_functions == UpdateScreenFunction.SCROLL_UPDATE ||
                    update_functions == UpdateScreenFunction.ALL ||
                    update_functions == UpdateScreenFunction.ALL_INPROGRESS ||
                    value_grid_was_changed)
            {
                int line_offset_y = 0;

                // calculate current width of columns
                // value changes must be acheef before load values
                if (value_grid_was_changed)
                {
                    // Maximum values are collected from data rows only, skipping the header, and
                    // set on the column line before any row takes them in the loop below.
                    MatrixLine colum_max_value = new MatrixLine(columns_properties);
                    for (int i = Math.Max(1, first_index); i <= last_index; i++)
                    {
                        colum_max_value.SetMaxValue(m_addr_line[i], true);
                    }
                    columns_properties.SetMaxValue(colum_max_value, false);

                    m_init_max_value = false;
                }
                // has to be called even if values are not changed, because of check of calculated width/height, because of changed client window

                columns_properties = GetCreateColumnsProperties();

                // there are static x,y offset values
                for (int i = 0; i <= last_index; i++)
                {
                    // reassign common properties because of changes before
                    MatrixLine matrix_line = m_addr_line[i];
                    matrix_line.SetMaxValue(columns_properties, false);

                    // assign properties_line and restore hight for cells with width 0
                    matrix_line.SetWidth(columns_properties);
                    // The header and the rows after the window start are stacked from y 0
                    // downward, while rows scrolled above the window are placed at (0,0). Example:
                    // window start 3 puts rows 0 to 3 at y 0 and row 4 at the header height.
                    if (i == 0 || i > m_first_disp_line)
                    {
                        matrix_line.Position = new Point(0, line_offset_y);
                        line_offset_y += matrix_line.GetSize(grfx).Height;
                    }
                    else
                    {
                        matrix_line.Position = new Point(0, 0);
                    }
                    matrix_line.SetColumnProperties(columns_properties);

                    // In the in-progress case the loop jumps from the header straight to
                    // first_index, so earlier rows keep their old positions and properties.
                    if (i == 0 && first_index > 0)
                    {
                        i = first_index - 1; // first line will be calculated outside loop (because of static header and columns)
                    }
                }

                first_index = 0;
            }

            // UPDATE hands the current column properties to each row. Measuring and positioning
            // run for UPDATE only when the value grid changed.
            if (update_functions == UpdateScreenFunction.UPDATE)
            {
                for (int i = first_index; i <= last_index; i++)
                {
                    m_addr_line[i].SetColumnProperties(columns_properties);
                }
            }

            return true;
        }

        /// <summary>
        /// returns count of lines that will be displayed
        /// </summary>
        private bool CalculateNumberOfDisplayLines(Graphics grfx, bool complete_lines, out int lines)
        {
            // Adds row heights from the header downward and counts data rows whose cumulative
            // bottom stays within the area's bottom coordinate. With complete_lines false, the
            // first row that crosses it is counted too. Stops at the first overflow and returns
            // true; returns false when every row fits. Example: header 20, rows 16 and bottom 100
            // give sums up to 116, so 5 rows (6 with partial rows) and true.
            MatrixLine next_displ_line;

            int sum_y, line_disp_count;

            bool screen_size = false;

            lines = 0;
            sum_y = 0;
            int line_count = m_client_rect_matrix.Y + m_client_rect_matrix.Height;

            if ((line_disp_count = GetMaxLine()) >= 0)
            {
                for (int i = 0; screen_size == false && i <= line_disp_count; i++)
                {
                    if ((next_displ_line = m_addr_line[i]) != null)
                    {
                        sum_y += next_displ_line.GetSize(grfx).Height;

                        if (i > 0)  // first line is static
                        {
                            if (sum_y <= line_count || complete_lines == false)
                            {
                                lines++;
                            }
                            // for last line
                            if (sum_y > line_count)
                            {
                                screen_size = true;
                            }
                        }
                    }
                }
            }

            return screen_size;
        }

        // check and align colums in the lines, 
        private int CheckValidLinesColumns()
        {
            // Two passes: the first finds the highest last-cell index over all rows, and the
            // second appends empty text cells to shorter rows until they match. Example: last
            // indexes 2, 4 and 3 all end at 4. Returns that index, or -1 when there are no rows or
            // a row is missing.
            int max_cols = -1;
            int count_cols;

            int last_index = GetMaxLine();

            MatrixLine matrix_line;
            MatrixCell matrix_cell;

            for (int i = 0; i <= last_index; i++)
            {
                if ((matrix_line = GetLine(i)) == null)
                {
                    return -1;
                }

                count_cols = matrix_line.GetMaxCell();
                max_cols = Math.Max(count_cols, max_cols);
            }

            for (int i = 0; i <= last_index; i++)
            {
                if ((matrix_line = GetLine(i)) == null)
                {
                    return -1;
                }
                count_cols = matrix_line.GetMaxCell();

                while (count_cols < max_cols)
                {
                    if ((matrix_cell = new MatrixCell(1, MatrixCell.ECellType.TEXT)) == null)
                    {
                        return -1;
                    }
                    matrix_line.AddCell(matrix_cell);

                    count_cols = matrix_line.GetMaxCell();
                }
            }

            return max_cols;
        }

        /// <summary>
        /// get properties of all columns, will be used during creation of line draw
        /// </summary>
        private MatrixLine GetCreateColumnsProperties()
        {
            // A new line is built on every call to hold the check. It replaces the cache only when
            // the cached list is missing, marked invalid, or has a different cell count than the
            // header. With no rows, the cache always counts as invalid and is rebuilt.
            MatrixLine results = new MatrixLine();
            if (m_columns_list != null)
            {
                results.StatusValid = m_columns_list.StatusValid;
                if (m_addr_line.Count > 0)
                {
                    if (m_addr_line[0].GetMaxCell() != m_columns_list.GetMaxCell())
                    {
                        results.StatusValid = false;
                    }
                }
                else
                {
                    results.StatusValid = false;
                }
            }
            else
            {
                results.StatusValid = false;
            }

            if (results.StatusValid == false)
            {
                int cell_count = -1;
                if (m_addr_line.Count > 0)
                {
                    cell_count = m_addr_line[0].GetMaxCell();
                    // set at least a second row
                    if (cell_count >= 0)
                    {
                        // The rebuilt list gets one new cell per header cell with the header
                        // cell's type. With no rows it gets a single text cell, and a header
                        // without cells gives an empty list.
                        for (int i = 0; i <= cell_count; i++)
                        {
                            // prepare properties from next column
                            MatrixCell next_properties_cell = new MatrixCell(1, m_addr_line[0].GetCell(i).CellType);
                            results.AddCell(next_properties_cell);
                        }
                    }
                }
                if (m_addr_line.Count <= 0)
                {
                    MatrixCell next_properties_cell = new MatrixCell(1, MatrixCell.ECellType.TEXT);
                    results.AddCell(next_properties_cell);
                }

                // last element will hide all lines
                results.StatusValid = true;

                // Hide settings carry over from the previous m_column_properties. Afterwards,
                // m_column_properties becomes a new MatrixLine built from the new list.
                results.SetHide(m_column_properties);
                m_columns_list = results;
                m_column_properties = new MatrixLine(m_columns_list);
            }

            return m_columns_list;
        }
        #endregion

        #region Enums
        /// <summary>
        /// ALL measures and positions everything. ALL_INPROGRESS does the same but, when following
        /// the end, measures only the last 101 rows. SCROLL_UPDATE only repositions rows and
        /// reapplies maxima, and UPDATE only reassigns column properties. A changed value grid
        /// forces measuring and positioning for any of them.
        /// </summary>
        public enum UpdateScreenFunction { ALL, ALL_INPROGRESS, SCROLL_UPDATE, UPDATE };
        #endregion

    }
}

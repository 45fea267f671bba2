/*
 * Lays out, draws and exports a grid of MatrixLine rows, where row 0 is a header that stays at the
 * top while the rows under it scroll. Style setters push their value into every stored line. Draw
 * first runs a layout pass: it pads lines to a common cell count, sizes each column, writes widths
 * and scale maxima back to every cell, and computes the scroll limit. It repaints everything only
 * when asked, after a scroll, or when a column width or graph scale changed. GetText instead runs
 * a character-based sizing pass and joins the header and row text in the chosen format.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
	public class Matrix
	{
		private Color m_fore_color;
		private Color m_back_color;
		private Color m_line_color;
		private Color m_graph_color;
		private bool m_addr_dec;
		private bool m_addr_8_bit;
		private Font m_font;
		private bool m_is_base_10;
		private bool m_full_fill;
		/// <summary>
		/// Scroll position: Draw starts at this value plus one, so -1 means no data row is skipped.
		/// </summary>
		private int m_first_scroll_line;

		private Rectangle m_rect_matrix;
		private Size m_text_size_matrix;
		private Rectangle m_client_rect_matrix;


		private ArrayList m_addr_line;
		/// <summary>
		/// Highest allowed scroll position; -1 when every row fits in the client height, set by
		/// CalculateMaxScollLine.
		/// </summary>
		private int m_max_scroll_line;
		/// <summary>
		/// Set by a scroll change and cleared at the end of each Draw, so the next Draw repaints
		/// everything once.
		/// </summary>
		private bool m_force_redraw;
		/// <summary>
		/// Position is relative to m_rect_matrix; ScrollBarRect adds the matrix origin to it.
		/// </summary>
		private Rectangle m_rect_scroll_bar;

		public bool GraphBase10 { get { return m_is_base_10; } set { m_is_base_10 = value; } }
		public bool FullFill { get { return m_full_fill; } set { m_full_fill= value; } }
		/// <summary>
		/// Each style setter below passes a numeric code to SetPropertiesLines so lines already
		/// added take the new value; GraphBase10 and FullFill are stored only here.
		/// </summary>
		public Font Font { get { return m_font; } set { m_font = value; this.SetPropertiesLines(0); } }
		public Color ForeColor { get { return m_fore_color; } set { m_fore_color = value; this.SetPropertiesLines(1); } }
		public Color BackColor { get { return m_back_color; } set { m_back_color = value; this.SetPropertiesLines(2); } }
		public Color LineColor { get { return m_line_color; } set { m_line_color = value; this.SetPropertiesLines(4); } }
		public Color GraphColor { get { return m_graph_color; } set { m_graph_color = value; this.SetPropertiesLines(3); } }
		public bool AddressDecimal { get { return m_addr_dec; } set { m_addr_dec = value; this.SetPropertiesLines(5); } }
		public bool Address8Bit { get { return m_addr_8_bit; } set { m_addr_8_bit = value; this.SetPropertiesLines(6); } }
		public Rectangle ClientRect { get { return m_client_rect_matrix; } set { m_client_rect_matrix = value; } }
		public Rectangle MatrixRect { get { return m_rect_matrix; } set { m_rect_matrix = value; } }
		public Size MatrixTextSize { get { return m_text_size_matrix; } set { m_text_size_matrix = value; } }
		public Rectangle ScrollBarRect
		{ 
			get 
			{ 
				return new Rectangle { X = m_rect_matrix.X + m_rect_scroll_bar.X,Y = m_rect_matrix.Y + m_rect_scroll_bar.Y, Width = m_rect_scroll_bar.Width, Height = m_rect_scroll_bar.Height }; 
			} 
		}
		public int FirstDisplayLine 
		{ 
			get 
			{ 
				return m_first_scroll_line; 
			} 
			set 
			{ 
				// Out-of-range values are ignored without error; with m_max_scroll_line at -1 only
				// -1 is accepted.
				if ((value >= -1) && (value <= m_max_scroll_line))
				{
					m_first_scroll_line = value;
					m_force_redraw = true;
				}
			} 
		}

		public Matrix()
		{
			m_fore_color = Color.Black;
			m_back_color = Color.White;
			m_line_color = Color.FromArgb(208,208,208);
			m_graph_color = Color.Black;
			m_addr_dec = false;
			m_addr_8_bit = false;
			m_font = new Font("Lucida Console", 9);
			m_is_base_10 = true;
			m_full_fill = false;
			m_client_rect_matrix = new Rectangle(0, 0, 0, 0);
			m_addr_line = new ArrayList();
			m_rect_matrix = new Rectangle(0, 0, 0, 0);
			m_rect_scroll_bar = new Rectangle(0, 0, 0, 0);
			m_max_scroll_line = -1;
			m_force_redraw = true;
			m_first_scroll_line = -1;
		}

		/// <summary>
		/// The line list is empty when Copy runs, so the setter propagation reaches no lines, and
		/// none of src's lines are taken over.
		/// </summary>
		public Matrix(Matrix src)
		{
			m_addr_line = new ArrayList();
			m_rect_matrix = new Rectangle(0, 0, 0, 0);
			m_rect_scroll_bar = new Rectangle(0, 0, 0, 0);
			m_max_scroll_line = -1;
			m_force_redraw = true;
			m_first_scroll_line = -1;
			Copy(src);
		}

		/// <summary>
		/// Assigns through the public setters, so this matrix's existing lines receive src's font,
		/// colours and address settings. Null src leaves everything unchanged.
		/// </summary>
		public void Copy(Matrix src)
		{
			if (src == null)
				return;
			GraphBase10=src.GraphBase10;
			FullFill=src.FullFill;
			Font=src.Font;
			ForeColor=src.ForeColor;
			BackColor=src.BackColor;
			LineColor = src.LineColor;
			GraphColor = src.GraphColor;
			AddressDecimal=src.AddressDecimal;
			Address8Bit = src.Address8Bit;
			ClientRect = src.ClientRect;
			MatrixRect = src.MatrixRect;
			MatrixTextSize = src.MatrixTextSize;
		}

		/// <summary>
		/// Stores a new MatrixLine constructed from src rather than the src object itself; returns
		/// false only for null.
		/// </summary>
		public bool AddLine(MatrixLine src)
		{
			if(src==null)
				return false;
			MatrixLine newLine=new MatrixLine(src);
			m_addr_line.Add(newLine);
			return true;
		}

		public MatrixLine GetLine(int index)
		{
			MatrixLine l_MatrixLine=null;
			if(index<0 || index>m_addr_line.Count-1)
				return null;
			l_MatrixLine=(MatrixLine)m_addr_line[index];
			return l_MatrixLine;
		}

		/// <summary>
		/// Returns the index of the last line, so an empty matrix gives -1.
		/// </summary>
		public int GetMaxLine()
		{
			return m_addr_line.Count-1;
		}

		public int GetMaxScrollLine()
		{
			return m_max_scroll_line;
		}

		public void DeleteLines()
		{
			m_addr_line.Clear();
		}

		/// <summary>
		/// Returns false on an empty matrix; otherwise removes the line at the highest index.
		/// </summary>
		public bool DeleteLastLine()
		{
			if(GetMaxLine()<0)
				return false;
			m_addr_line.RemoveAt(GetMaxLine());
			return true;
		}

		/// <summary>
		/// Returns false only for a null Graphics. The layout pass always runs first because its
		/// change flags decide whether a full repaint is needed.
		/// </summary>
		public bool Draw(Graphics grfx, bool update_all)
		{
			MatrixLine l_line=null;
			int curY,incY,e_Y_end,line_nummer,max_line;
			bool redraw=false;
			bool new_max_value_line_graph, new_width_col;
			Brush bkBrush = new SolidBrush(m_back_color);
			Pen m_pen = new Pen(m_line_color);
			Point sh;
			sh = new Point();
			Rectangle scroll_fill_rect = new Rectangle();

			if(grfx==null)
				return false;

			new_max_value_line_graph = false;
			new_width_col = false;
			this.CalculateSizeAllCells(grfx,ref new_max_value_line_graph,ref new_width_col);

			// Without a full repaint, rows are redrawn in their partial mode and the background
			// and grid are left as they are.
			if (update_all ||m_force_redraw ||
				new_max_value_line_graph == true || 
				new_width_col == true)
				redraw = true;

			incY=0;
			curY=1;
			e_Y_end=m_client_rect_matrix.Y+m_client_rect_matrix.Height;
			max_line=m_addr_line.Count-1;
			l_line=null;

			// Clamps a stored scroll position that the latest layout made too large, for example
			// after rows were deleted.
			if (m_first_scroll_line > m_max_scroll_line)
				m_first_scroll_line = m_max_scroll_line;

			// Stops once the accumulated offset passes the client bottom. With FullFill set it
			// keeps going past the last line, and curY keeps the last measured height, so empty
			// space is stepped in rows of that height.
			for(line_nummer=m_first_scroll_line+1;incY<=e_Y_end && (line_nummer<=max_line || m_full_fill);line_nummer++)
			{
				sh.X=m_client_rect_matrix.X+MatrixRect.X;
				sh.Y=m_client_rect_matrix.Y+MatrixRect.Y+incY;
				if (line_nummer == m_first_scroll_line+1)
				{
					if (max_line>=0)
					{
						if((l_line = (MatrixLine)m_addr_line[0]) != null)
						{
							l_line.Position=sh;
							l_line.Draw(grfx,redraw,true);
							curY=l_line.GetLineSize(grfx).Height;
						}
					}
					incY+=curY;
					// Clears the client area below the header before body rows are drawn, so old
					// content does not remain.
					if (redraw)
					{
						scroll_fill_rect.X=m_client_rect_matrix.X + MatrixRect.X;
						scroll_fill_rect.Y=m_client_rect_matrix.Y + MatrixRect.Y+incY;
						scroll_fill_rect.Width=m_client_rect_matrix.Width;
						scroll_fill_rect.Height=m_client_rect_matrix.Height-incY;
						grfx.FillRectangle(bkBrush,scroll_fill_rect);
						grfx.DrawRectangle(m_pen,scroll_fill_rect);
					}
				} 
				else
				{
					if (line_nummer>=0 && line_nummer<=max_line)
					{
						if((l_line = (MatrixLine)m_addr_line[line_nummer==m_first_scroll_line+1?0:line_nummer]) != null)
						{
							l_line.Position=sh;
							// The third argument is the inverse of redraw for body rows, while the
							// header is always drawn with true.
							l_line.Draw(grfx,redraw,redraw?false:true);
							curY=l_line.GetLineSize(grfx).Height;
						}
					}
					incY+=curY;
				}
			}

			// Grid lines are drawn after the rows so they stay visible over the cell backgrounds.
			if (redraw)
			{
				DrawGridMatrix(grfx);
			}

			m_force_redraw = false;

			return true;
		}

		public bool GetText(MatrixCell.ETextFormat text_format, string seperator, ref string text_out)
		{
		// Filled by the line methods; each returns the index of its last filled entry, and entries
		// 0 to that index are appended.
		string[] cap_text = new string[4];
		int max_cols, cap_num, i;
			cap_num = -1;
			text_out = "";

			MatrixLine cur_line;
			if ((cur_line = this.GetLine(0)) == null) return(false);

			switch (text_format)
			{
				case MatrixCell.ETextFormat.HTML :
					// Character widths must be set on every cell before table formats are
					// produced, because column alignment depends on them.
					CalculateTextSizeAllCells();
					text_out = text_out + "<table class=\"main\" >\n";
					// Merged-cell caption text comes before the normal caption row.
					cap_num = cur_line.CheckGetMergedCellsCaptionText(text_format, ref cap_text);
					for (i = 0; i <= cap_num; i++)
					{ 
						text_out = text_out + cap_text[i];
					}
					// The header is asked for HTML_CAPTION text here, while the body rows below
					// use plain HTML.
					cap_num = cur_line.GetText(MatrixCell.ETextFormat.HTML_CAPTION, "", ref cap_text);
					break;
					
				case MatrixCell.ETextFormat.ASCII_TABLE :
					CalculateTextSizeAllCells();
					cap_num = cur_line.CheckGetMergedCellsCaptionText(text_format, ref cap_text);
					for (i = 0; i <= cap_num; i++)
					{ 
						text_out = text_out + cap_text[i];
					}
					cap_num = cur_line.GetText(MatrixCell.ETextFormat.ASCII_TABLE, "", ref cap_text);
					break;

				case MatrixCell.ETextFormat.SEPERATOR :
				default:
					cap_num = cur_line.GetText(text_format, seperator, ref cap_text);
					break;
			}
			for (i = 0; i <= cap_num; i++)
			{ 
				text_out = text_out + cap_text[i];
			}

			max_cols = this.GetMaxLine();
			for(i = 1; i <= max_cols; i++)
			{
				if ((cur_line = this.GetLine(i)) == null) return(false);
				cap_num = cur_line.GetText(text_format, seperator, ref cap_text);
				for (int ii = 0; ii <= cap_num; ii++)
				{ 
					text_out = text_out + cap_text[ii];
				}
			}

			if (text_format == MatrixCell.ETextFormat.HTML)
			{
				text_out = text_out + "</table>";
			}
			return(true);
		}

		/// <summary>
		/// Runs the full layout and returns the matrix rectangle, whose width is the sum of column
		/// widths and whose height is the sum of line heights. Its X and Y are not changed here.
		/// </summary>
		public Rectangle CalculateSizeMatrix(Graphics grfx)
		{
			bool new_max_value_graph;
			bool new_width = false;
			new_max_value_graph = false;
			this.CalculateSizeAllCells(grfx,ref new_max_value_graph, ref new_width);
			return m_rect_matrix;
		}

		/// <summary>
		/// Returns a size counted in characters and rows, not pixels.
		/// </summary>
		public Size CalculateTextSizeMatrix()
		{
			CalculateTextSizeAllCells();
			return m_text_size_matrix;
		}

		/// <summary>
		/// Draws a horizontal rule at the top of each visible row across the client width. It then
		/// draws a vertical rule at each cell X of the last line visited, running from the header
		/// bottom to the last row reached.
		/// </summary>
		private bool DrawGridMatrix(Graphics grfx)
		{
			MatrixLine l_line=null;
			MatrixCell l_cell=null;
			int curY,incY,e_Y_end,line_nummer,max_line, max_width;
			Point sh,eh;
			sh = new Point();
			eh = new Point();
			Brush bkBrush = new SolidBrush(m_back_color);
			Pen m_pen = new Pen(m_line_color);
			if(grfx==null)
				return false;

			incY=0;
			curY=1;
			e_Y_end=m_client_rect_matrix.Y+m_client_rect_matrix.Height;
			max_line=m_addr_line.Count-1;
			max_width=0;
			l_line=null;

			for(line_nummer=m_first_scroll_line+1;incY<=e_Y_end && (line_nummer<=max_line || m_full_fill);line_nummer++)
			{
				sh.X=m_client_rect_matrix.X+MatrixRect.X;
				sh.Y=m_client_rect_matrix.Y+MatrixRect.Y + incY;
				eh.X=m_client_rect_matrix.X+MatrixRect.X+m_client_rect_matrix.Width;
				eh.Y=sh.Y;
				if(line_nummer>=0 && line_nummer<=max_line)
				{
					if((l_line = (MatrixLine)m_addr_line[line_nummer==m_first_scroll_line+1?0:line_nummer]) != null)
					{
						curY=l_line.GetLineSize(grfx).Height;
					}
				}
				// The first iteration measures the header, so this keeps the header height as the
				// start of the vertical rules.
				if (line_nummer == m_first_scroll_line + 1) max_width = curY;
				grfx.DrawLine(m_pen,sh,eh);
				incY+=curY;
			}

			if (l_line != null)
			{
				for(int col_line=0;col_line <= (int)l_line.GetMaxCell();col_line++)
				{
					if((l_cell = l_line.GetCell((int)col_line)) != null)
					{
						sh.X=m_client_rect_matrix.X+l_cell.Position.X;
						sh.Y=m_client_rect_matrix.Y+MatrixRect.Y + max_width;
						eh.X = sh.X;
						eh.Y=m_client_rect_matrix.Y+MatrixRect.Y + incY;
						grfx.DrawLine(m_pen,sh,eh);
					}
				}
			}

			return true;
		}

		/// <summary>
		/// The caller must initialise has_new_width to false, because this method only ever sets it
		/// to true. Columns are laid out left to right, each starting where the previous one ended.
		/// </summary>
		private bool CalculateSizeAllCells(Graphics grfx,ref bool has_new_max_value_graph, ref bool has_new_width)
		{
		int matrix_width;
		int cur_column, max_column;
		double max_scale_width;
		Rectangle column_rect;

			column_rect = new Rectangle();
			matrix_width = 0;
			has_new_max_value_graph = false;
			this.CalculateHeightMatrix(grfx);

			// Also pads shorter lines with extra cells, so every line has a cell for each column
			// before sizing.
			max_column = (int)this.CheckNumberColumns();
			for (cur_column = 0; cur_column <= max_column; cur_column++)
			{
				max_scale_width = 0;
				this.CalculateSizeOfColumn(grfx, cur_column, ref column_rect, ref max_scale_width, ref has_new_max_value_graph, ref has_new_width);
				// Moves the running X to the next column's start; CalculateSizeOfColumn reads it
				// as that column's left offset.
				column_rect.X = column_rect.X + column_rect.Width;
				matrix_width = matrix_width + column_rect.Width;
				this.SetWidthToColum(grfx, cur_column, column_rect.Width, max_scale_width);
			}
			this.CalculateMaxScollLine(grfx);

			m_rect_matrix.Width=matrix_width;
			// The scroll bar sits one pixel right of the last column and is 15 pixels wide.
			m_rect_scroll_bar.X=column_rect.X + 1;
			m_rect_scroll_bar.Width=15;

			return true;
		}

		/// <summary>
		/// Character-based layout for GetText: each column gets the longest text length, or 51 for
		/// graph columns, and each row counts as one text line.
		/// </summary>
		private bool CalculateTextSizeAllCells()
		{
		int col_max_width;
		int cur_column, max_column, max_line;
		int textHeight;

			textHeight = 0;
			max_column = (int)this.CheckNumberColumns();
			max_line = this.GetMaxLine();

			for (cur_column = 0; cur_column <= max_column; cur_column++)
			{
			double col_max_value = 0;

				col_max_width = 0;
				this.CalculateTextSizeOfColumn(cur_column, ref col_max_width, ref col_max_value);
				// The extra 1 per column leaves room for a separator. The width, for example with
				// two columns of 5 and 3 characters, is 6 + 4 + 1 = 11.
				textHeight += col_max_width + 1;
				for(int i = 0; i <= max_line; i++)
				{
				MatrixLine cur_line;
				MatrixCell cur_cell;
					if((cur_line = GetLine(i)) != null)
					{
						if((cur_cell = cur_line.GetCell(cur_column)) != null)
						{
							cur_cell.TextWidth = col_max_width;
							cur_cell.TextHeight = 1;
							cur_cell.MaxValueCol = col_max_value;
						}
					}
				}
			}
			this.m_text_size_matrix.Width = textHeight + 1;
			// Each row takes a text line plus a rule line, with one closing rule; three rows give
			// 2*3+1 = 7.
			this.m_text_size_matrix.Height = 2*(max_line+1) + 1;
			return true;
		}

		/// <summary>
		/// Returns false for a column outside the current range, with both outputs left at 0.
		/// </summary>
		private bool CalculateTextSizeOfColumn(int cur_column, ref int max_width, ref double max_scale)
		{
		int cell_len, max_column;
		int temp_max_line,row_cur_line;
		String curText;

			max_width =0;
			max_scale =0;

			max_column=(int) this.CheckNumberColumns();
			temp_max_line=GetMaxLine();
			if (cur_column < 0 || cur_column > max_column)
				return false;


			for(row_cur_line=0;row_cur_line<=temp_max_line;row_cur_line++)
			{
			MatrixLine cur_Line;
			MatrixCell cur_cell;
				if((cur_Line=GetLine(row_cur_line))!=null)
				{
					if((cur_cell=cur_Line.GetCell(cur_column))!=null)
					{
						switch(cur_cell.CellType)
						{
							case MatrixCell.ECellType.TEXT:	
							case MatrixCell.ECellType.NUMBER:
								curText=cur_cell.StringValue;
								cell_len = curText.Length;
								max_width=System.Math.Max(max_width,cell_len);
								break;
							case MatrixCell.ECellType.GRAPH:
							case MatrixCell.ECellType.SCALE:
								double tmp_scale_value = cur_cell.GetMaxScaleValue();
								// The scale maximum is rounded up to a power of ten only when a
								// cell raises it.
								if (tmp_scale_value > max_scale)
								{
									max_scale = tmp_scale_value;
									if (m_is_base_10)
									{
										max_scale = Get10BaseValue(max_scale);
									}
								}
								// A graph or scale cell sets the width to a fixed 51 rather than
								// taking a maximum, so text lengths seen in earlier rows of the
								// column are replaced; later text cells can still raise it.
								max_width = 51;
								break;
						}
					}
				}
			}

			return true;
	}

		/// <summary>
		/// Sums every line's height into the matrix height. It also sizes the scroll bar to start
		/// below the header. Returns false at the first null line, before the scroll bar is
		/// updated.
		/// </summary>
		private bool CalculateHeightMatrix(Graphics grfx)
		{
			MatrixLine l_MatrixLine;
			int lastLineHeight;

			m_rect_matrix.Height=0;
			int firstLineHeight = 0;
			for(int row=0;row<=this.GetMaxLine();row++)
			{
				if((l_MatrixLine=this.GetLine(row))==null)
					return false;

				lastLineHeight=l_MatrixLine.GetLineSize(grfx).Height;
				if (row == 0) firstLineHeight = lastLineHeight;
				m_rect_matrix.Height+=lastLineHeight;
			}
			if (m_rect_matrix.Height > 0)
			{
				m_rect_scroll_bar.Y = firstLineHeight;
				// With FullFill set, the bar spans the client height instead of the content
				// height.
				m_rect_scroll_bar.Height = (m_full_fill? this.ClientRect.Height: m_rect_matrix.Height);
				m_rect_scroll_bar.Height -= (firstLineHeight - 1);
				// Limits the bar to the client height minus the header. With header 20, content
				// 300 and client 200, the bar height 281 is reduced by 101 to 180.
				if (m_rect_scroll_bar.Height > (m_client_rect_matrix.Height - firstLineHeight))
				{
					m_rect_scroll_bar.Height -= (m_rect_scroll_bar.Height - m_client_rect_matrix.Height + firstLineHeight);
				}
			}
			return true;
		}

		/// <summary>
		/// Accumulates line heights until they pass the client height. For ten 20-pixel lines in a
		/// 100-pixel client, the sum first exceeds it at row 5, giving 9 - 5 = 4.
		/// </summary>
		private bool CalculateMaxScollLine(Graphics grfx)
		{
			int lastLineHeight;
			m_max_scroll_line = -1;
			int lineHeight=0;
			MatrixLine l_MatrixLine;
			for(int row=0;row<=this.GetMaxLine() && m_max_scroll_line == -1;row++)
			{
				if((l_MatrixLine=this.GetLine(row))==null)
					return false;

				lastLineHeight=l_MatrixLine.GetLineSize(grfx).Height;
				lineHeight += lastLineHeight;
				if (l_MatrixLine.GetCell(0) == null) return false;
				if(lineHeight > this.ClientRect.Height)
				{
					// If the header alone is taller than the client area, no scrolling is allowed
					// and the limit stays at -1.
					if (row == 0) return false;
					m_max_scroll_line = this.GetMaxLine() - row;
				}
			}
			return true;
		}

		/// <summary>
		/// Writes the pixel width and the scale maximum into every cell of the column, stopping
		/// with false at the first line or cell that is missing.
		/// </summary>
		private bool SetWidthToColum(Graphics grfx, int val_col, int val_width, double val_scale_max)
		{
			int max_line,row_cur_line;

			max_line=GetMaxLine();

			for(row_cur_line=0;row_cur_line<=max_line;row_cur_line++)
			{
				MatrixLine cur_Line;
				MatrixCell cur_cell;
				if((cur_Line=GetLine(row_cur_line))==null)
					return false;

				if((cur_cell=cur_Line.GetCell(val_col))==null)
					return false;

				cur_cell.Width = val_width;
				cur_cell.MaxValueCol = val_scale_max;
			}
			return true;
		}

		/// <summary>
		/// Measures every cell in the column: the widest element, the summed height, and the
		/// largest scale value. It sets the change flags by comparing them with the first cell's
		/// previous width and MaxValueCol.
		/// </summary>
		private bool CalculateSizeOfColumn(Graphics grfx, int val_col, ref Rectangle column_rect, ref double val_scale_max, ref bool has_new_max_value_graph, ref bool has_new_width)
		{
			MatrixLine cur_line;
			MatrixCell cur_cell;
			Size string_Size;
			int max_line;
			int row_cur_line;
			int maxWidth;
			int totalHeight = 0;
			double tmpScaleMax;
			double oldScaleMax = -1;
			double oldMaxValueCol = -1;
			int offsetX;
	
			offsetX = column_rect.X;
			maxWidth= 0;
			max_line=GetMaxLine();

			for(row_cur_line=0;row_cur_line<=max_line;row_cur_line++)
			{
				if((cur_line=GetLine(row_cur_line))==null)
					continue;
				if((cur_cell=cur_line.GetCell(val_col))==null)
					continue;
				// Despite its name, this records the previous width of the first cell found, which
				// is compared with the new width at the end.
				if (oldMaxValueCol == -1) oldMaxValueCol = cur_cell.Width;
				string_Size = cur_cell.GetElementSize(grfx);
				maxWidth=System.Math.Max(string_Size.Width,maxWidth);
				totalHeight+=string_Size.Height;
				// A graph or scale cell in the last column is stretched to fill the client width
				// remaining from the column's left offset.
				if (val_col == cur_line.GetMaxCell() && (cur_cell.CellType == MatrixCell.ECellType.GRAPH || cur_cell.CellType == MatrixCell.ECellType.SCALE))
				{
					if ((this.ClientRect.Width - offsetX) > maxWidth) maxWidth = (this.ClientRect.Width - offsetX);
				}
				if (oldScaleMax == -1) oldScaleMax = cur_cell.MaxValueCol;
				// The cell's stored column maximum is cleared before GetMaxScaleValue is read.
				cur_cell.MaxValueCol = 0;
				tmpScaleMax = cur_cell.GetMaxScaleValue();
				if (tmpScaleMax > val_scale_max)
				{
					if (m_is_base_10) tmpScaleMax = Get10BaseValue(tmpScaleMax);
				}
				val_scale_max = System.Math.Max(tmpScaleMax, val_scale_max);
				// The graph flag is raised only for graph or scale cells whose running maximum
				// exceeds the first cell's previous maximum.
				if (val_scale_max > oldScaleMax)
				{
					if (cur_cell.CellType == MatrixCell.ECellType.GRAPH || cur_cell.CellType == MatrixCell.ECellType.SCALE)
					{
						has_new_max_value_graph = true;
					}
				}
        	}
			if (maxWidth != oldMaxValueCol)
			{
				has_new_width = true;
			}

			column_rect.Width = maxWidth;
			column_rect.Height = totalHeight;
			return true;
		}

		/// <summary>
		/// Returns the highest cell index found in any line, or -1 if there are no lines or a null
		/// line. Shorter lines get one-unit TEXT cells appended until they reach it.
		/// </summary>
		private int CheckNumberColumns()
		{
			MatrixLine cur_line;
			MatrixCell temp_cell;
			int max_Cells = -1;

			int max_line=this.GetMaxLine();
			for(int i=0;i<=max_line;i++)
			{
				if((cur_line=this.GetLine(i))==null)
					return -1;
				max_Cells=System.Math.Max(cur_line.GetMaxCell(),max_Cells);
			}

			for(int i=0;i<=max_line;i++)
			{
				if((cur_line=this.GetLine(i))==null)
					return -1;
				while(cur_line.GetMaxCell()<max_Cells)
				{
					if((temp_cell=new MatrixCell(1,MatrixCell.ECellType.TEXT))==null)
						return -1;
					cur_line.AddCell(temp_cell);
				}
			}

			return max_Cells;
		}

		/// <summary>
		/// Returns the smallest power of ten at or above the value, and 0 for zero or negative
		/// input. For example, 250 gives 1000, 100 gives 100, and 0.03 gives 0.1.
		/// </summary>
		private double Get10BaseValue(double val_Current)
		{
			if (val_Current <= 0) return(0);
			double retValue;
			double tmpValue = val_Current;
			retValue=1;

			if (val_Current <= 1)
			{
				// For values up to 1, this scales up until the value is at least 1, then steps
				// back one power if it overshot past 1.
				while(tmpValue<1)
				{
					retValue /= 10;
					tmpValue *= 10;
				}
				if(tmpValue>1)
					retValue *= 10;
			} 
			else
			{
				// For values above 1, each division by ten adds a power until the remainder is 1
				// or less.
				while(tmpValue>1)
				{
					retValue *= 10;
					tmpValue /= 10;
				}
			}
			return retValue;
		}

		/// <summary>
		/// The codes are 0 font, 1 fore colour, 2 back colour, 3 graph colour, 4 line colour, 5
		/// decimal address and 6 8-bit address. Any other code changes nothing.
		/// </summary>
		private void SetPropertiesLines(int Property)
		{
			MatrixLine l_line;
			for(int it=0;it<=m_addr_line.Count-1;it++)
			{
				l_line=(MatrixLine)m_addr_line[it];
				switch(Property)
				{
					case 0:	// Font
						l_line.Font=Font;
						break;
					case 1: // fore color
						l_line.ForeColor=ForeColor;
						break;
					case 2: // back color
						l_line.BackColor=BackColor;
						break;
					case 3: // graph color
						l_line.GraphColor = GraphColor;
						break;
					case 4: // line color
						l_line.LineColor = LineColor;
						break;
					case 5: // Address::decimal
						l_line.AddressDecimal=AddressDecimal;
						break;
					case 6: // Address::8-Bit
						l_line.Address8Bit=Address8Bit;
						break;
				}
			}
		}
	}
}

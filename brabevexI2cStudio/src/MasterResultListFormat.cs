/*
 * Holds the shared layout and styling of a master result list: columns with visibility and width,
 * colors, pens, brushes, font and the selected row. VisualProperties is the serializable part, and
 * it remembers its loaded state so changes can be detected. CalculateColumnFormat sets column
 * widths from subclass recommendations and widens them to fit cell content. It then stretches DATA
 * to fill RowWidth and applies a 20-pixel floor. CalculateRowLayout then assigns each cell painter
 * its rectangle, sub-row by sub-row. Subclasses supply row width, padding, page breaks and
 * recommended widths.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization;

namespace brabevex.I2cStudio
{
    public abstract class MasterResultListFormat
    {
        [Serializable()]
        public class VisualProperties : ISerializable
        {
            /// <summary>
            /// Snapshot taken at construction or deserialization; IsModified compares the current
            /// values against it.
            /// </summary>
            private bool m_original_hide_details;
            private bool m_original_floating_content;
            private bool m_original_max_bytes_per_line;
            private bool[] m_original_column_visibility;

            private bool m_hide_details;
            private bool m_floating_content;
            private bool m_max_bytes_per_line;
            private MasterResultColumn[] m_columns;

            public VisualProperties()
		    {
                // One column per column type, stored at the position equal to the type's numeric
                // value. GetColumn(int) and the header labels rely on that order.
                m_columns = new MasterResultColumn[MasterResultColumn.GetColumnTypeCount()];
                m_original_column_visibility = new bool[m_columns.Length];
                for (int i = 0; i < MasterResultColumn.GetColumnTypeCount(); i++)
			    {
                    m_columns[i] = new MasterResultColumn((MasterResultColumn.ColumnType)i);
                    // Originals start equal to the current visibility, so a new instance is not
                    // modified.
                    m_original_column_visibility[i] = m_columns[i].Visible;

			    }

		    }

            public MasterResultColumn GetColumn(MasterResultColumn.ColumnType type)
            {
                for (int i = 0; i < m_columns.Length; i++)
			    {
                    if (m_columns[i].Type == type)
                        return m_columns[i];
			    }
                // Null when no column has that type; IsColumnVisible and GetColumnWidth treat that
                // as hidden and width 0.
                return null;
            }

            public MasterResultColumn GetColumn(int index)
            {
                return m_columns[index];
            }

            public int GetColumnCount()
            {
                return m_columns.Length;
            }

            public bool HideDetails
            {
                get
                {
                    return m_hide_details;
                }
                set
                {
                    m_hide_details = value;
                }
            }

            public bool FloatingContent
            {
                get
                {
                    return m_floating_content;
                }
                set
                {
                    m_floating_content = value;
                }
            }

            public bool MaxBytesPerLine
            {
                get
                {
                    return m_max_bytes_per_line;
                }
                set
                {
                    m_max_bytes_per_line = value;
                }
            }
            public bool IsModified
            {
                // Returns on the first difference found. Only flags and column visibility count,
                // not column widths.
                get
                {
                    if (m_hide_details != m_original_hide_details)
                        return true;
                    if (m_max_bytes_per_line != m_original_max_bytes_per_line)
                        return true;
                    if (m_floating_content != m_original_floating_content)
                        return true;
                    for (int i = 0; i < m_original_column_visibility.Length; i++)
                    {
                        if (m_original_column_visibility[i] != m_columns[i].Visible)
                            return true;
                    }
                    return false;
                }
            }


            #region Serialization

            /// <summary>
            /// this() first builds the default columns, then stored visibility overwrites them. If
            /// the stored array length differs from the current column count, a fresh all-false
            /// array replaces it. In that case every column ends up hidden.
            /// </summary>
            public VisualProperties(SerializationInfo info, StreamingContext context)
                :this()
            {
                m_original_column_visibility = (bool[])info.GetValue("column_visibility", typeof(bool[]));
                m_floating_content = info.GetBoolean("m_floating_content");
                m_hide_details = info.GetBoolean("m_hide_details");
                m_max_bytes_per_line = info.GetBoolean("m_max_bytes_per_line");
                if (m_original_column_visibility.Length != m_columns.Length)
                    m_original_column_visibility = new bool[m_columns.Length];
                for (int i = 0; i < m_original_column_visibility.Length; i++)
                {
                    m_columns[i].Visible = m_original_column_visibility[i];
                }
                // Originals are set to the loaded values, so a freshly loaded object reports
                // IsModified false.
                m_original_floating_content = m_floating_content;
                m_original_hide_details = m_hide_details;
                m_original_max_bytes_per_line = m_max_bytes_per_line;
            }

            /// <summary>
            /// The keys must match those read by the deserializing constructor. Current visibility
            /// is written, not the originals.
            /// </summary>
            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {
                bool[] column_visibility = new bool[m_columns.Length];
                for (int i = 0; i < column_visibility.Length; i++)
                {
                    column_visibility[i] = m_columns[i].Visible;
                }
 
                info.AddValue("m_max_bytes_per_line", m_max_bytes_per_line);
                info.AddValue("m_floating_content", m_floating_content);
                info.AddValue("m_hide_details", m_hide_details);
                info.AddValue("column_visibility", column_visibility);
            }

            #endregion
        }


        /// <summary>
        /// Replaced wholesale through Properties; HideDetails and FloatingContent read through
        /// whichever object is current.
        /// </summary>
        VisualProperties m_properties;

	    public abstract int RowWidth
	    {
		    get;
	    }

	    public abstract int CellPadding
	    {
		    get;
	    }

        public abstract int GetFirstPageBreak(int y, int height);

	    protected abstract int RecommendedColumnWidth(int index);

	    Pen m_ContentPen;
        Pen m_BorderPen;
        Pen m_SelectPen;
        SolidBrush m_NormalBrush;
        SolidBrush m_SelectBrush;
        Font m_TextFont;
	    SolidBrush m_float_brush;

	    Color m_NormalForegroundColor;
        Color m_NormalBackgroungColorEven;
        Color m_NormalBackgroungColorOdd;
        
	    Color m_SelectForegroundColor;
        Color m_SelectBackgroundColor;


        /// <summary>
        /// -1 matches no row index, since row indices start at 0, so nothing is drawn as selected.
        /// </summary>
        int m_SelectedIndex = -1;

	    public bool HideDetails
	    {
		    get
		    {
			    return m_properties.HideDetails;
		    }
	    }
	    public bool FloatingContent
	    {
		    get
		    {
			    return m_properties.FloatingContent;
		    }
	    }

        public MasterResultListFormat()
        {
            m_NormalForegroundColor = SystemColors.WindowText;
            m_NormalBackgroungColorEven = SystemColors.Window;
            // Odd-numbered rows get this tint in GetBackgroundColor; even rows use the window
            // color.
            m_NormalBackgroungColorOdd = Color.FromArgb(216, 228, 248);

            m_SelectForegroundColor = Color.White;
            m_SelectBackgroundColor = SystemColors.Highlight;

            m_NormalBrush = new SolidBrush(m_NormalForegroundColor);
            m_SelectBrush = new SolidBrush(m_SelectForegroundColor);
            m_ContentPen = new Pen(m_NormalBrush, 1.0f);
            m_BorderPen = new Pen((Brush)(new SolidBrush(SystemColors.InactiveBorder)), 1.0f);
            m_SelectPen = new Pen(m_SelectBrush, 1.0f);
            m_TextFont = new Font("Lucida Console", 8);
	        m_float_brush = new SolidBrush(Color.Gray);

	        m_properties = new VisualProperties();
        }

        public VisualProperties Properties
        {
            get
            {
                return m_properties;
            }
            set
            {
                m_properties = value;
            }
        }

        public void SetProperties(VisualProperties properties)
        {
            
        }
        public bool IsColumnVisible(MasterResultColumn.ColumnType type)
        {
            MasterResultColumn col = m_properties.GetColumn(type);
            return (col != null) && (col.Visible);
        }

        /// <summary>
        /// A static cache keyed by Font reference and shared by all instances. A repeated call with
        /// the same Font object returns the cached size, whatever Graphics is passed. An equal but
        /// distinct Font is measured again.
        /// </summary>
        static private Font last_reference_font = null;
        static private Size last_character_size = new Size(0, 0);
        static public Size CalculateCharacterSize(Font font, Graphics g)
        {
	        if(font == last_reference_font)
		        return last_character_size;
	        last_reference_font = font;
	
            // Builds 100 lines of 100 'X' each, with CRLF between the lines. The whole block is
            // measured and divided by 100 to get an averaged cell size, then 1 is added to each
            // dimension. For example, a measured 700x1200 gives 7x12, returned as 8x13.
            string format_string = "";
	        int width = 100;
	        int height = 100;
	        int i,j;
	        for(i = 0; i < height -1 ; i++)
	        {
		        for(j = 0; j < width; j++)
			        format_string += "X";
		        format_string += "\r\n";
	        }
	        for(i = 0; i < width; i++)
		        format_string += "X";
	
	        SizeF size;
	        // Without a Graphics the GDI TextRenderer measures with no padding; otherwise
	        // Graphics.MeasureString with typographic format.
	        if(g == null)
		        size = TextRenderer.MeasureText(format_string, font,new Size(),TextFormatFlags.NoPadding);
	        else
		        size = g.MeasureString(format_string, font,new SizeF(),StringFormat.GenericTypographic);

	        int w = (int)(size.Width/width);
            int h = (int)(size.Height / height);

	        last_character_size = new Size(w+1,h+1);
	        return last_character_size;
        }


	    public int GetColumnWidth(MasterResultColumn.ColumnType index)
	    {
            MasterResultColumn col = m_properties.GetColumn(index);
		    if(col != null)
                return col.Width;
		    // Returns 0 when no column of that type exists.
		    return 0;
	    }

        public virtual void CalculateColumnFormat(DrawingContext context,List<MasterCellPainterGrid> items)
        {
	        for (int i = 0; i < m_properties.GetColumnCount(); i++)
	        {
                // Every column starts at 10, and the listed types then take the subclass
                // recommendation. RecommendedColumnWidth gets the position, which equals the type
                // value.
                m_properties.GetColumn(i).Width = 10;
                switch (m_properties.GetColumn(i).Type)
                {
                    case MasterResultColumn.ColumnType.DATA:
                        m_properties.GetColumn(i).Width = RecommendedColumnWidth(i);
                        break;
                    case MasterResultColumn.ColumnType.EXECUTION_COUNT:
                        m_properties.GetColumn(i).Width = RecommendedColumnWidth(i);
                        break;
                    case MasterResultColumn.ColumnType.COMMAND_NAME:
                        m_properties.GetColumn(i).Width = RecommendedColumnWidth(i);
                        break;
                    case MasterResultColumn.ColumnType.MESSAGE_TYPE:
                        m_properties.GetColumn(i).Width = RecommendedColumnWidth(i);
                        break;
                    case MasterResultColumn.ColumnType.STATUS:
                        m_properties.GetColumn(i).Width = RecommendedColumnWidth(i);
                        break;
                    case MasterResultColumn.ColumnType.FLAGS:
                        m_properties.GetColumn(i).Width = RecommendedColumnWidth(i);
                        break;
                    case MasterResultColumn.ColumnType.ADDRESS:
                        m_properties.GetColumn(i).Width = RecommendedColumnWidth(i);
                        break;
                    default:
                        break;
                }
	        }

	        // Each visible column widens to the largest minimal cell width across all items and
	        // their sub-rows, never narrower than its recommendation. COMMAND_NAME is capped at
	        // 140 afterwards, even when content or recommendation is wider.
	        for(int i=0;i<items.Count;i++)
	        {
		        MasterCellPainterGrid item = items[i];
		        for(int j=0;j<m_properties.GetColumnCount();j++)
		        {
			        if(m_properties.GetColumn(j).Visible)
			        {
                        int w = m_properties.GetColumn(j).Width;
				        MasterResultColumn.ColumnType type = m_properties.GetColumn(j).Type;
				        int max_rw = 0;
				        for(int k=0;k<item.GetRowCount(type);k++)
				        {
					        int rw = item.GetPainter(type,k).GetMinimalCellWidth(context);
					        if(rw > max_rw)
						        max_rw = rw;
				        }

                        if (w > max_rw)
                            m_properties.GetColumn(j).Width = w;
                        else
                            m_properties.GetColumn(j).Width = max_rw;

                        if (m_properties.GetColumn(j).Width > 140 && m_properties.GetColumn(j).Type == MasterResultColumn.ColumnType.COMMAND_NAME)
                            m_properties.GetColumn(j).Width = 140;
			        }
			
		        }
	        }

            // DATA absorbs the space left over. For example, RowWidth 600 with visible widths
            // summing to 450 adds 150. The adjustment is negative when content exceeds RowWidth.
            StretchColumn(MasterResultColumn.ColumnType.DATA);

	        // The floor is applied after stretching, so no column ends below 20. A negative
	        // stretch can then leave the total wider than RowWidth.
	        for(int i=0;i<m_properties.GetColumnCount();i++)
	        {
		        if(m_properties.GetColumn(i).Width < 20)
			        m_properties.GetColumn(i).Width = 20;
	        }
            for (int i = 0; i < items.Count; i++)
            {
                items[i].RowWidth = 0;
            }
        }

        void StretchColumn(MasterResultColumn.ColumnType type)
        {
            // Only visible widths are subtracted, but the leftover is added to the target column
            // whether visible or not. If no column has the type, data_col stays 0 and the first
            // column is adjusted.
            int w = RowWidth;
            int data_col = 0;
            for (int i = 0; i < m_properties.GetColumnCount(); i++)
            {
                if(m_properties.GetColumn(i).Visible)
                    w -= m_properties.GetColumn(i).Width;
                if (m_properties.GetColumn(i).Type == type)
                    data_col = i;
            }
            if (m_properties.GetColumn(data_col).Visible)
                m_properties.GetColumn(data_col).Width += w;
            else
                m_properties.GetColumn(data_col).Width += w;
        }

        /// <summary>
        /// The sub-row height is the tallest needed height among visible columns that have a
        /// painter at that sub-row, given each column's width. It is 0 when none do.
        /// </summary>
        int CalculateSubRowHeight(DrawingContext context, MasterCellPainterGrid painters, int row)
        {
            int h = 0;
            for (int i = 0; i < m_properties.GetColumnCount(); i++)
            {
                if (m_properties.GetColumn(i).Visible)
                {
                    MasterResultColumn.ColumnType type = m_properties.GetColumn(i).Type;
                    int width = m_properties.GetColumn(i).Width;
                    if (painters.GetRowCount(type) > row)
                    {
                        int new_h = painters.GetPainter(type, row).GetNeededCellHeight(context, width);
                        if (new_h > h)
                            h = new_h;
                    }
                }
            }
            return h;
        }

	     /// <summary>
	     /// Sub-rows stack downward from the top returned by GetRowLayout, and x restarts at 0 for
	     /// each sub-row. Returns true when any painter's rectangle changed. The else-if chain
	     /// assigns new bounds once when X, Y, width or height differ.
	     /// </summary>
	     public bool CalculateRowLayout(DrawingContext context , MasterCellPainterGrid painters)
	    {
		    bool change = false;

	        Rectangle cell_bounds = painters.GetRowLayout(context, false);

            int row_top = cell_bounds.Y;
            int total_height = 0;
            for (int j = 0; j < painters.MaxSubRowCount;j++)
            {
                int row_height = CalculateSubRowHeight(context, painters, j);
                int left = 0;
                for (int i = 0; i < m_properties.GetColumnCount(); i++)
                {
                    MasterResultColumn col = m_properties.GetColumn(i);
                    if (col.Visible)
		            {
                        MasterResultColumn.ColumnType type = col.Type;
			            MasterCellPainter painter = painters.GetPainter(type,j);
                        if (painter != null)
			            {
                            Rectangle bounds = new Rectangle(left, total_height + row_top, col.Width, row_height);

                            if (painter.LogicalCellArea.X != bounds.X)
				            {
					            change = true;
					            painter.LogicalCellArea = bounds;
				            }
				            else if(painter.LogicalCellArea.Y != bounds.Y)
				            {
					            change = true;
					            painter.LogicalCellArea = bounds;
				            }
                            else if (painter.LogicalCellArea.Width != bounds.Width)
				            {
					            change = true;
					            painter.LogicalCellArea = bounds;
				            }
                            else if (painter.LogicalCellArea.Height != bounds.Height)
				            {
					            change = true;
					            painter.LogicalCellArea = bounds;
				            }
			            }
                        // The column width is added even when the painter is null, so later
                        // columns stay aligned across sub-rows.
                        left += col.Width;
		            }
                }
                total_height += row_height;
            }
		    return change;
	    }

        public Pen GetContentPen(int index)
	    {
		    // Only the row whose index equals SelectedIndex gets the select pen. The brush and
		    // color getters follow the same rule.
		    if(m_SelectedIndex == index)
			    return m_SelectPen;
		    return m_ContentPen;
	    }

	    public Pen GetBorderPen(int index)
	    {
		    return m_BorderPen;
	    }

	    public SolidBrush GetFloatBrush(int index)
	    {
		    return m_float_brush;
	    }
	
	
	    public SolidBrush GetBrush(int index)
	    {
		    if(m_SelectedIndex == index)
			    return m_SelectBrush;
		    return m_NormalBrush;
	    }

	    public Font TextFont
	    {
		    get
		    {
			    return m_TextFont;
		    }
	    }

	    public int SelectedIndex
	    {
		    get
		    {
			    return m_SelectedIndex;
		    }
		    set
		    {
			    m_SelectedIndex = value;
		    }
	    }

	    public Color GetForegroundColor(int index)
	    {
		    if(m_SelectedIndex == index)
			    return m_SelectForegroundColor;
		    return m_NormalForegroundColor;
	    }

	    public Color GetBackgroundColor(int index)
	    {
		    // For example, unselected row 4 gets the window color and row 3 the blue tint.
		    if(m_SelectedIndex == index)
			    return m_SelectBackgroundColor;
		    if(index % 2 == 0)
			    return m_NormalBackgroungColorEven;
		    return m_NormalBackgroungColorOdd;
	    }

    }
}

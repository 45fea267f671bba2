// Stands in for the XPTable library (a list/table control with cells that hold text and images),
// which no package serves here. Only the members the studio's live viewer calls: a table control
// that draws a header and rows of text/image cells, selects a row on click and raises SelectionChanged.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace XPTable.Models
{
	public enum GridLines { None, Columns, Rows, Both }

	public enum SelectionStyle { ListView, Grid }

	/// <summary>Kept for the designer code; the stand-in binds no data source.</summary>
	public class DataSourceColumnBinder { }

	public class Cell
	{
		public Cell() : this("") { }
		public Cell(string text) : this(text, null) { }
		public Cell(string text, Image image)
		{
			Text = text;
			Image = image;
			Editable = true;
		}

		string m_text;
		Image m_image;
		Font m_font;
		internal Row Row;

		/// <summary>A change of text, image or font redraws the table that shows the cell.</summary>
		public string Text { get { return m_text; } set { m_text = value; Changed(); } }
		public Image Image { get { return m_image; } set { m_image = value; Changed(); } }
		public Font Font { get { return m_font; } set { m_font = value; Changed(); } }
		public string ToolTipText { get; set; }
		/// <summary>
		/// ToolTipText and Editable are only stored. This stub shows no tooltip and opens no cell
		/// editor, unlike XPTable, which shows cell tooltips and edits cells in place.
		/// </summary>
		public bool Editable { get; set; }

		void Changed()
		{
			if (Row != null && Row.Owner != null)
				Row.Owner.Changed();
		}
	}

	public class Row
	{
		public Row(Cell[] cells)
		{
			Cells = new List<Cell>(cells);
			foreach (Cell cell in cells)
				cell.Row = this;
			Index = -1;
		}

		internal TableModel Owner;

		public List<Cell> Cells { get; private set; }
		public int Index { get; internal set; }
		public object Tag { get; set; }
		public bool Editable { get; set; }
		/// <summary>Background of the row; Empty: the table's colours.</summary>
		public Color BackColor { get; set; }
	}

	public class RowCollection : List<Row>
	{
		internal TableModel Owner;

		public new void Add(Row row)
		{
			row.Index = Count;
			row.Owner = Owner;
			base.Add(row);
			Owner.Changed();
		}

		public new void Clear()
		{
			base.Clear();
			Owner.Changed();
		}
	}

	public class TableModel : Component
	{
		internal Table Owner;

		public TableModel()
		{
			Rows = new RowCollection { Owner = this };
		}

		public RowCollection Rows { get; private set; }

		internal void Changed()
		{
			if (Owner != null)
				Owner.ModelChanged();
		}
	}

	public abstract class Column : Component
	{
		protected Column() : this("", 75) { }
		protected Column(string text, int width)
		{
			Text = text;
			Width = width;
		}

		public string Text { get; set; }
		public int Width { get; set; }
		public bool IsTextTrimmed { get; set; }
	}

	public class TextColumn : Column
	{
		public TextColumn() { }
		public TextColumn(string text) : base(text, 75) { }
	}

	public class ImageColumn : Column
	{
		public ImageColumn() { }
		public ImageColumn(string text, int width) : base(text, width) { }
	}

	public class ColumnModel : Component
	{
		public ColumnModel()
		{
			Columns = new List<Column>();
		}

		public ColumnModel(Column[] columns) : this()
		{
			Columns.AddRange(columns);
		}

		public List<Column> Columns { get; private set; }
	}

	/// <summary>
	/// The table control: a header line with the column texts, then one line a row.
	/// </summary>
	public class Table : Control, ISupportInitialize
	{
		TableModel m_table_model;
		int m_update_count;
		int m_selected = -1;
		int m_top_row;

		public Table()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
				ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
			ColumnModel = new ColumnModel();
			TableModel = new TableModel();
			HeaderFont = Font;
			GridLines = GridLines.None;
		}

		public Color AlternatingRowColor { get; set; }
		public Color BorderColor { get; set; }
		public Color UnfocusedBorderColor { get; set; }
		public string DataMember { get; set; }
		public DataSourceColumnBinder DataSourceColumnBinder { get; set; }
		public XPTable.Renderers.DragDropRenderer DragDropRenderer { get; set; }
		public bool FullRowSelect { get; set; }
		public GridLines GridLines { get; set; }
		public bool GridLinesContrainedToData { get; set; }
		public Font HeaderFont { get; set; }
		public ColumnHeaderStyle HeaderStyle { get; set; }
		public SelectionStyle SelectionStyle { get; set; }
		public bool ToolTipShowAlways { get; set; }
		public ColumnModel ColumnModel { get; set; }

		public TableModel TableModel
		{
			get { return m_table_model; }
			set
			{
				m_table_model = value;
				m_table_model.Owner = this;
				ModelChanged();
			}
		}

		public event XPTable.Events.SelectionEventHandler SelectionChanged;

		public void BeginInit() { }
		public void EndInit() { }

		public void BeginUpdate() { m_update_count++; }

		public void EndUpdate()
		{
			if (m_update_count > 0)
				m_update_count--;
			if (m_update_count == 0)
				Invalidate();
		}

		/// <summary>The client area less the border.</summary>
		public Rectangle PseudoClientRect
		{
			get { return Rectangle.Inflate(ClientRectangle, -1, -1); }
		}

		public Row[] SelectedItems
		{
			get
			{
				if (m_selected < 0 || m_selected >= m_table_model.Rows.Count)
					return new Row[0];
				return new Row[] { m_table_model.Rows[m_selected] };
			}
		}

		int RowHeight { get { return Font.Height + 4; } }
		int HeaderHeight { get { return HeaderFont.Height + 6; } }

		internal void ModelChanged()
		{
			if (m_selected >= m_table_model.Rows.Count)
				Select(-1);
			if (m_update_count == 0)
				Invalidate();
		}

		void Select(int row)
		{
			if (row == m_selected)
				return;
			m_selected = row;
			Invalidate();
			if (SelectionChanged != null)
				SelectionChanged(this, new XPTable.Events.SelectionEventArgs(this));
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			int row = (e.Y - HeaderHeight) / RowHeight + m_top_row;
			if (e.Y < HeaderHeight || row >= m_table_model.Rows.Count)
				row = -1;
			Select(row);
		}

		/// <summary>
		/// This stub scrolls only by the mouse wheel, 40 delta units a row, and shows no scroll
		/// bar, unlike XPTable, which has scroll bars. The top row is kept between 0 and the row
		/// count less the visible rows.
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			int visible = Math.Max(1, (ClientSize.Height - HeaderHeight) / RowHeight);
			m_top_row = Math.Max(0, Math.Min(m_table_model.Rows.Count - visible, m_top_row - e.Delta / 40));
			Invalidate();
		}

		/// <summary>
		/// HeaderStyle, SelectionStyle, FullRowSelect and Column.IsTextTrimmed do not change what
		/// this stub draws; XPTable uses them for the header and the selection.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			int x, y = 0;

			// header
			x = 0;
			g.FillRectangle(SystemBrushes.Control, 0, 0, ClientSize.Width, HeaderHeight);
			foreach (Column column in ColumnModel.Columns)
			{
				g.DrawString(column.Text, HeaderFont, SystemBrushes.ControlText, new RectangleF(x + 2, 3, column.Width - 4, HeaderHeight));
				g.DrawLine(SystemPens.ControlDark, x + column.Width - 1, 0, x + column.Width - 1, HeaderHeight);
				x += column.Width;
			}
			y = HeaderHeight;

			// rows
			for (int r = m_top_row; r < m_table_model.Rows.Count && y < ClientSize.Height; r++)
			{
				Row row = m_table_model.Rows[r];
				Rectangle line = new Rectangle(0, y, ClientSize.Width, RowHeight);
				if (r == m_selected)
					g.FillRectangle(SystemBrushes.Highlight, line);
				else if (!row.BackColor.IsEmpty)
					using (var brush = new SolidBrush(row.BackColor))
						g.FillRectangle(brush, line);
				else if ((r % 2) == 1)
					using (var brush = new SolidBrush(AlternatingRowColor))
						g.FillRectangle(brush, line);

				x = 0;
				for (int c = 0; c < ColumnModel.Columns.Count && c < row.Cells.Count; c++)
				{
					Cell cell = row.Cells[c];
					int width = ColumnModel.Columns[c].Width;
					int text_x = x + 2;
					if (cell.Image != null)
					{
						g.DrawImage(cell.Image, x + 2, y + (RowHeight - cell.Image.Height) / 2, cell.Image.Width, cell.Image.Height);
						text_x += cell.Image.Width + 2;
					}
					if (!string.IsNullOrEmpty(cell.Text))
						g.DrawString(cell.Text, cell.Font ?? Font, (r == m_selected) ? SystemBrushes.HighlightText : SystemBrushes.WindowText,
							new RectangleF(text_x, y + 2, Math.Max(0, width - (text_x - x) - 2), RowHeight));
					if (GridLines == GridLines.Both || GridLines == GridLines.Columns)
						g.DrawLine(SystemPens.ControlLight, x + width - 1, y, x + width - 1, y + RowHeight);
					x += width;
				}
				if (GridLines == GridLines.Both || GridLines == GridLines.Rows)
					g.DrawLine(SystemPens.ControlLight, 0, y + RowHeight - 1, ClientSize.Width, y + RowHeight - 1);
				y += RowHeight;
			}

			using (var pen = new Pen(Focused ? BorderColor : UnfocusedBorderColor))
				g.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
		}
	}
}

namespace XPTable.Renderers
{
	/// <summary>Kept for the designer code; the stand-in has no drag and drop.</summary>
	public class DragDropRenderer
	{
		public System.Drawing.Color ForeColor { get; set; }
	}
}

namespace XPTable.Events
{
	public delegate void SelectionEventHandler(object sender, SelectionEventArgs e);

	public class SelectionEventArgs : EventArgs
	{
		public SelectionEventArgs(XPTable.Models.Table table)
		{
			Table = table;
		}

		public XPTable.Models.Table Table { get; private set; }
	}
}

using System;
using System.Collections.Generic;
using System.Drawing;

namespace brabevex.I2cStudio
{
   /// <summary>
   /// An image item of a lister row: a bitmap for the screen and, where given, a GDI drawing of
   /// the same icon for the printer.
   /// </summary>
   public class ListerImageItem
   {
      /// <summary>
      /// Draws an icon with GDI calls at x, y (see IconGdiCollection).
      /// </summary>
      public delegate void DrawGdiImage(Graphics g, float x, float y);

      public ListerImageItem(Image image, float x, float y, DrawGdiImage gdi_image)
      {
         Image = image;
         X = x;
         Y = y;
         GdiImage = gdi_image;
      }

      public Image Image { get; private set; }
      public float X { get; private set; }
      public float Y { get; private set; }
      public DrawGdiImage GdiImage { get; private set; }
   }

   /// <summary>
   /// One row of the AdvancedLister. A RowNeeded handler fills it with texts, images and lines,
   /// each placed in a column (x relative to the column's left edge, y relative to the row's top);
   /// the renderer then draws the row as often as needed. The row's height follows its content,
   /// and is at least MinimumHeight.
   /// </summary>
   public class AdvListerRow
   {
      private class Item
      {
         public int Column;               // -1: x is relative to the row
         public int ColumnEnd;
         public RectangleF Bounds;
         public string Text;
         public Font Font;
         public Brush Brush;
         public ListerImageItem Image;
         public Pen Pen;
         public PointF End;
         public bool ClipToColumn;
      }

      private static readonly StringFormat m_format = CreateFormat();

      private readonly List<Item> m_items;
      private readonly int[] m_column_x;
      private readonly Graphics m_graph;
      private float m_content_height;

      public AdvListerRow(int width, long index, int[] column_settings, Graphics graph)
      {
         Width = width;
         Index = index;
         Columns = column_settings;
         m_graph = graph;
         m_items = new List<Item>();

         m_column_x = new int[column_settings.Length + 1];
         for (int i = 0; i < column_settings.Length; i++)
            m_column_x[i + 1] = m_column_x[i] + Math.Max(0, column_settings[i]);

         EnableColumnSeparator = new bool[column_settings.Length];
         for (int i = 0; i < EnableColumnSeparator.Length; i++)
            EnableColumnSeparator[i] = true;

         SeparatorColor = SystemColors.Control;
      }

      #region properties

      public long Index { get; private set; }
      public int Width { get; private set; }

      /// <summary>
      /// The width of each column in pixels; a hidden column has width 0.
      /// </summary>
      public int[] Columns { get; private set; }

      public bool[] EnableColumnSeparator { get; private set; }
      public Color SeparatorColor { get; set; }
      public int MinimumHeight { get; set; }

      public int Height
      {
         get { return Math.Max(MinimumHeight, (int)Math.Ceiling(m_content_height)); }
      }

      /// <summary>
      /// Start of the line below the text drawn last (x = 0).
      /// </summary>
      public PointF NextTextLinePosition { get; private set; }

      /// <summary>
      /// Start of the line below the item (text, image or line) drawn last (x = 0).
      /// </summary>
      public PointF NextLinePosition { get; private set; }

      /// <summary>
      /// Position right after the last character drawn, on the same line.
      /// </summary>
      public PointF NextCharPosition { get; private set; }

      #endregion

      #region filling

      public void DrawString(int column, string text, Font font, Brush brush, StringAlignment alignment)
      {
         DrawString(column, text, font, brush, alignment, 0);
      }

      /// <summary>
      /// One line of text in a column at y, aligned to the column's left edge, right edge or centre.
      /// </summary>
      public void DrawString(int column, string text, Font font, Brush brush, StringAlignment alignment, float y)
      {
         SizeF size = Measure(text, font);
         float x = 0;
         if (alignment == StringAlignment.Far)
            x = Columns[column] - size.Width - 2;
         else if (alignment == StringAlignment.Center)
            x = (Columns[column] - size.Width) / 2;
         x = Math.Max(x, 0);

         AddText(column, column, text, font, brush, new RectangleF(x, y, size.Width, size.Height));
         NextCharPosition = new PointF(x + size.Width, y);
         SetNextText(y + size.Height);
      }

      public void DrawTextBlock(int column_start, int column_end, string text, Font font, Brush brush,
         float line_height, float x, float y)
      {
         DrawTextBlock(column_start, column_end, text, font, brush, StringAlignment.Near, line_height, x, y);
      }

      /// <summary>
      /// Text over the columns column_start to column_end, starting at x, y and wrapped at word
      /// boundaries onto further lines of line_height (at least the font's height).
      /// </summary>
      public void DrawTextBlock(int column_start, int column_end, string text, Font font, Brush brush,
         StringAlignment alignment, float line_height, float x, float y)
      {
         float width = m_column_x[column_end + 1] - m_column_x[column_start];
         float advance = Math.Max(line_height, font.GetHeight(m_graph));
         float line_x = x;
         string line = "";

         foreach (string word in SplitWords(text))
         {
            string candidate = line + word;
            if ((line.Length > 0) && (line_x + Measure(candidate.TrimEnd(), font).Width > width))
            {
               FlushLine(column_start, column_end, line, font, brush, alignment, width, line_x, y);
               y += advance;
               line_x = 0;
               candidate = word.TrimStart();
            }
            // a word wider than the block is broken by characters
            while ((candidate.Length > 1) && (line_x + Measure(candidate.TrimEnd(), font).Width > width))
            {
               int n = candidate.Length - 1;
               while ((n > 1) && (line_x + Measure(candidate.Substring(0, n), font).Width > width))
                  n--;
               FlushLine(column_start, column_end, candidate.Substring(0, n), font, brush, alignment, width, line_x, y);
               y += advance;
               line_x = 0;
               candidate = candidate.Substring(n);
            }
            line = candidate;
         }
         float end_x = FlushLine(column_start, column_end, line, font, brush, alignment, width, line_x, y);

         NextCharPosition = new PointF(end_x, y);
         SetNextText(y + advance);
      }

      public void DrawImage(Image image, float x, float y)
      {
         AddImage(-1, new ListerImageItem(image, x, y, null));
      }

      public void DrawImage(int column, Image image, float x, float y)
      {
         AddImage(column, new ListerImageItem(image, x, y, null));
      }

      public void DrawImage(int column, Image image, float x, float y, ListerImageItem.DrawGdiImage gdi_image)
      {
         AddImage(column, new ListerImageItem(image, x, y, gdi_image));
      }

      public void DrawLine(int column, Pen pen, float x1, float y1, float x2, float y2)
      {
         DrawLine(column, pen, x1, y1, x2, y2, true);
      }

      /// <summary>
      /// A line in a column, clipped to the column if clip_to_column is set.
      /// </summary>
      public void DrawLine(int column, Pen pen, float x1, float y1, float x2, float y2, bool clip_to_column)
      {
         Item item = new Item();
         item.Column = column;
         item.ColumnEnd = column;
         item.Pen = pen;
         item.Bounds = RectangleF.FromLTRB(x1, y1, x2, y2);
         item.End = new PointF(x2, y2);
         item.ClipToColumn = clip_to_column;
         m_items.Add(item);

         float bottom = Math.Max(y1, y2) + pen.Width;
         m_content_height = Math.Max(m_content_height, bottom);
         NextLinePosition = new PointF(0, bottom);
      }

      #endregion

      #region drawing

      /// <summary>
      /// Draws the row with the given background in the clip rectangle (row coordinates).
      /// </summary>
      public void DrawRow(Graphics graph, RectangleF clip, Color back_color, bool selected)
      {
         using (SolidBrush back = new SolidBrush(back_color))
            graph.FillRectangle(back, 0, clip.Y, Width, clip.Height);
         Paint(graph, clip, false);
      }

      /// <summary>
      /// Draws the row for the printer, icons as GDI drawings where they have one. With split
      /// set the row does not fit on the page: only the items that end inside the clip rectangle
      /// are printed. Returns the height printed.
      /// </summary>
      public int PrintRow(Graphics graph, RectangleF clip, bool split)
      {
         float printed = split ? 0 : Height;
         if (split)
         {
            foreach (Item item in m_items)
               if (item.Bounds.Bottom <= clip.Bottom)
                  printed = Math.Max(printed, item.Bounds.Bottom);
            clip = new RectangleF(clip.X, clip.Y, clip.Width, printed - clip.Y);
         }
         Paint(graph, clip, true);
         return (int)Math.Ceiling(printed);
      }

      private void Paint(Graphics graph, RectangleF clip, bool print)
      {
         Region old_clip = graph.Clip;
         try
         {
            foreach (Item item in m_items)
            {
               float left = (item.Column < 0) ? 0 : m_column_x[item.Column];
               RectangleF area = (item.Column < 0) ? clip :
                  RectangleF.Intersect(clip, new RectangleF(left, clip.Y, m_column_x[item.ColumnEnd + 1] - left, clip.Height));
               if ((area.Width <= 0) || (area.Height <= 0))
                  continue;
               graph.SetClip(area);

               if (item.Text != null)
               {
                  graph.DrawString(item.Text, item.Font, item.Brush, left + item.Bounds.X, item.Bounds.Y, m_format);
               }
               else if (item.Image != null)
               {
                  if (print && (item.Image.GdiImage != null))
                     item.Image.GdiImage(graph, left + item.Image.X, item.Image.Y);
                  else if (item.Image.Image != null)
                     graph.DrawImage(item.Image.Image, left + item.Image.X, item.Image.Y, item.Image.Image.Width, item.Image.Image.Height);
               }
               else if (item.Pen != null)
               {
                  if (!item.ClipToColumn)
                     graph.SetClip(clip);
                  graph.DrawLine(item.Pen, left + item.Bounds.X, item.Bounds.Y, left + item.End.X, item.End.Y);
               }
            }
         }
         finally
         {
            graph.Clip = old_clip;
         }
      }

      #endregion

      #region helpers

      private static StringFormat CreateFormat()
      {
         StringFormat format = (StringFormat)StringFormat.GenericTypographic.Clone();
         format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap;
         return format;
      }

      private SizeF Measure(string text, Font font)
      {
         return m_graph.MeasureString(text, font, PointF.Empty, m_format);
      }

      private static IEnumerable<string> SplitWords(string text)
      {
         // each word keeps its trailing blanks
         int start = 0;
         for (int i = 1; i <= text.Length; i++)
         {
            if ((i == text.Length) || ((text[i] != ' ') && (text[i - 1] == ' ')))
            {
               yield return text.Substring(start, i - start);
               start = i;
            }
         }
      }

      private float FlushLine(int column_start, int column_end, string line, Font font, Brush brush,
         StringAlignment alignment, float width, float x, float y)
      {
         SizeF size = Measure(line, font);
         if (alignment == StringAlignment.Far)
            x = Math.Max(x, width - size.Width - 2);
         else if (alignment == StringAlignment.Center)
            x = Math.Max(x, (width - size.Width) / 2);
         if (line.Length > 0)
            AddText(column_start, column_end, line, font, brush, new RectangleF(x, y, size.Width, size.Height));
         return x + size.Width;
      }

      private void AddText(int column_start, int column_end, string text, Font font, Brush brush, RectangleF bounds)
      {
         Item item = new Item();
         item.Column = column_start;
         item.ColumnEnd = column_end;
         item.Text = text;
         item.Font = font;
         item.Brush = brush;
         item.Bounds = bounds;
         m_items.Add(item);
         m_content_height = Math.Max(m_content_height, bounds.Bottom);
      }

      private void AddImage(int column, ListerImageItem image)
      {
         Item item = new Item();
         item.Column = column;
         item.ColumnEnd = column;
         item.Image = image;
         SizeF size = (image.Image != null) ? image.Image.Size : SizeF.Empty;
         item.Bounds = new RectangleF(image.X, image.Y, size.Width, size.Height);
         m_items.Add(item);
         m_content_height = Math.Max(m_content_height, item.Bounds.Bottom);
         NextLinePosition = new PointF(0, item.Bounds.Bottom);
      }

      private void SetNextText(float bottom)
      {
         NextTextLinePosition = new PointF(0, bottom);
         NextLinePosition = NextTextLinePosition;
      }

      #endregion
   }
}

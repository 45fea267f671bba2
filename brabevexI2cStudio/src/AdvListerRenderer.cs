/*
 * Implements a scrolling WinForms list control that draws rows of varying height, which the client
 * supplies on demand through RowNeeded and which are cached by index. The scroll state is
 * TopRowIndex plus a pixel offset into that row, stored negated in m_y_location.
 * CalculateLastTopPosition works out the furthest allowed top position by walking back from the
 * last row, and scrolling, selection and resizing all clamp against it. Column widths are computed
 * once per renderer width and passed to every new row. PaintOnGraphics serves both OnPaint and
 * paged printing, where BeginPrint is called first and then Print repeatedly while it returns
 * true.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
   public class AdvListerRenderer : Control
   {
      // events
      public class RowNeededEventArgs : EventArgs
      {
         /// <summary>
         /// The handler fills in this row, which the renderer has already created with the current
         /// width and column widths.
         /// </summary>
         public AdvListerRow Row { get; set;  }
      }

      public class RowSelectedEventArgs : EventArgs
      {
         public long Index { get; set;  }
      }

      public class RowSynchronizeEventArgs : EventArgs
      {
         public long Index { get; set;  }
      }

      public class ColumnSettingsChangedEventArgs : EventArgs
      {
         /// <summary>
         /// Final pixel width per column, in Columns order; hidden columns get 0.
         /// </summary>
         public int[] ColumnSettings { get; set;  }
      }

      public class LockNeededEventArgs : EventArgs
      {
         /// <summary>
         /// True while a paint is in progress and false after it, so a client can guard the data
         /// that RowNeeded reads.
         /// </summary>
         public bool LockNeeded { get; set; }
      }

      public class ManualScrollEventArgs : EventArgs
      {
         /// <summary>
         /// Raised with true after a user click or wheel scroll.
         /// </summary>
         public bool ManualScrollEnabled { get; set; }
      }

      public event EventHandler RendererChanged;
      public event EventHandler<RowNeededEventArgs> RowNeeded;
      public event EventHandler<RowSelectedEventArgs> RowSelected;
      public event EventHandler<RowSynchronizeEventArgs> RowSynchronize;
      public event EventHandler<ColumnSettingsChangedEventArgs> ColumnSettingsChanged;
      public event EventHandler<LockNeededEventArgs> LockNeeded;
      public event EventHandler<ManualScrollEventArgs> ManualScroll;

      public AdvListerRenderer()
      {
         m_index = 0;
         m_y_location = 0;
         m_selected_index = -1;
         m_screen_full = false;
         m_scrollable = false;
         PrintMode = false;
         m_clear_row_cache = true;

         this.NewCalculationNeeded = true;

         // Pen shared by the row and column separator lines; SeparatorColor changes its colour in
         // place.
         m_separator_pen = new Pen(SystemColors.Control);
         EnableRowSeparator = true;

         // Background for rows with odd indices; even rows are painted white.
         m_alternating_color = Color.FromArgb(216, 228, 248);// lighLlightBlue
         m_bg_brush = new SolidBrush(Color.White);
         InitializeComponent();
         m_renderer_size = new Size(m_renderer_size.Width, m_renderer_size.Height);
         // Opaque plus double buffering: PaintOnGraphics paints every pixel itself, including the
         // empty space below the last row.
         this.SetStyle(ControlStyles.UserPaint
            | ControlStyles.Opaque
            | ControlStyles.AllPaintingInWmPaint
            | ControlStyles.DoubleBuffer, true);
         // Holds up to 500 built rows keyed by row index, so repaints do not raise RowNeeded again
         // for unchanged rows.
         m_row_cache = new CacheGeneric<long, AdvListerRow>();
         m_row_cache.Limit = 500;
         m_enable_row_cache = true;
         m_columns = new List<AdvListerColumn>();
         // Graphics kept for the control's lifetime and handed to each new AdvListerRow.
         m_graph = this.CreateGraphics();
         LastVisibleRowIndex = 0;
         LastVisibleRowEndPosition = 0;
      }

      /// <summary>
      /// Refreshes one row after its data changed and repaints only if that row is currently on
      /// screen.
      /// </summary>
      public void UpdateRow(long index)
      {
         AdvListerRow row = null;

         if (index < 0)
         {
            throw new Exception("Invalid TopRowIndex");
         }

         // When the cache already holds the row, a fresh row is requested from the client and
         // overwrites the cached entry.
         if (m_enable_row_cache)
         {
            row = m_row_cache[index];
            if (row != null)
            {
               // delegate row request to client (if enabled)
               int[] column_settings = CalculateCurrentColumnSettings();
               row = new AdvListerRow(m_renderer_size.Width, index, column_settings, m_graph);
               RowNeeded(this, new AdvListerRenderer.RowNeededEventArgs { Row = row });
               m_row_cache.AddOrOverwrite(index, row);
            }

            if ((index >= TopRowIndex) && (index <= LastVisibleRowIndex))
            {
               // only if row is visible invalidate lister required
               Invalidate();
            }
         }
         else
         {
            // Without the cache every paint asks the client again, so invalidating is enough.
            if ((index >= TopRowIndex) && (index <= LastVisibleRowIndex))
            {
               // only if row is visible invalidate lister required
               Invalidate();
            }
         }
      }


      /// <summary>
      /// Resets all scroll, selection and cached state, as for a new empty list; the next paint
      /// starts at row 0.
      /// </summary>
      public void Clear()
      {
         m_row_cache.Clear();

         RowCount = 0;
         TopRowPosition = 0;
         TopRowIndex = 0;
         LastTopRowIndex = 0;
         LastTopRowPosition = 0;
         m_screen_full = false;
         NewCalculationNeeded = true;
         m_selected_index = -1;
      }

      /// <summary>
      /// Print mode bypasses the cache, so every printed row is built fresh for the printer's
      /// width, and it fixes the range of rows to print, from the current top row to the last one.
      /// </summary>
      public void BeginPrint()
      {
         m_enable_row_cache = false;

         m_start_message_index = TopRowIndex;
         m_end_message_index = RowCount - 1;
      }

      /// <summary>
      /// Prints one page into margin and returns true while more pages follow; between calls
      /// TopRowIndex and TopRowPosition carry the page break.
      /// </summary>
      public bool Print(Graphics graph, Rectangle margin)
      {
         int rest = 0;

         // calculate printable width
         m_renderer_size = new Size(margin.Width, margin.Height);

         // PaintOnGraphics translates and clips per row, so the caller's clip and vertical offset
         // are restored after each page.
         RectangleF savedClip = graph.ClipBounds;
         float to_save = graph.Transform.OffsetY;
         rest = PaintOnGraphics(graph, margin);
         graph.TranslateTransform(0, -(graph.Transform.OffsetY - to_save));
         graph.SetClip(savedClip);

         // Done when the last visible row is past the end, or is the final row and PrintRow
         // reported no leftover height.
         if (LastVisibleRowIndex > m_end_message_index ||
            (LastVisibleRowIndex == m_end_message_index && rest <= 0))
         {
            // print completed
            return false;
         }

         // The next page starts with the row that was cut off; rest is the height of it already
         // printed, so printing resumes inside that row.
         TopRowIndex = LastVisibleRowIndex;
         if (rest != -1)
         {
            TopRowPosition = rest;
         }
         else
         {
            TopRowPosition = 0;
         }

         return true;
      }


      /// <summary>
      /// True when LastTopRowIndex and LastTopRowPosition are stale; CalculateLastTopPosition does
      /// nothing while it is false.
      /// </summary>
      public bool NewCalculationNeeded
      { get; private set; }

      public bool PrintMode
      { get; set; }


      public bool EnableRowSeparator
      { get; set; }

      public Color SeparatorColor
      {
         get { return m_separator_pen.Color; }
         set { m_separator_pen.Color = value; }
      }

      /// <summary>
      /// Changing the count marks the end position stale; a hidden control only records it.
      /// </summary>
      public long RowCount
      {
         get { return m_row_count; }
         set
         {
            if (m_row_count != value)
            {
               NewCalculationNeeded = true;
               m_row_count = value;
               if (!this.Visible)
               {
                  return;
               }

               // recalculate last TopRowPosition
               if (!m_scrollable)
               {
                  // Recalculated here only while not scrollable; otherwise it waits for the next
                  // scroll or paint.
                  CalculateLastTopPosition();
               }

               // When the screen is full, new rows below do not change the visible image, so only
               // RendererChanged is raised.
               if (false == m_screen_full)
               {
                  // only redraw if screen is not full
                  this.Invalidate();
               }
               else
               {
                  // just change lister width, without redraw lister
                  // e.g.: hide scrollbar
                  if (RendererChanged != null)
                  {
                     RendererChanged(this, EventArgs.Empty);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Scrolls by a pixel delta: positive moves toward the first row, negative toward the end. It
      /// is ignored until the list is scrollable.
      /// </summary>
      public int ScrollOffset
      {
         set
         {
            if (!m_scrollable)
            {
               return;
            }

            CalculateLastTopPosition();

            CalculatePosition(value);
         }
      }

      /// <summary>
      /// Number of pixels of the top row hidden above the control, between 0 and that row's height.
      /// </summary>
      public int TopRowPosition
      {
         get { return -m_y_location; }
         set
         {
            if (value < 0)
            {
               throw new Exception("TopRowPosition should set between 0 and Height of current row (TopRowIndex)");
            }

            if ((RowCount > 0) && (value > GetRow(TopRowIndex).Height))
            {
               throw new Exception("TopRowPosition can not smaller then Height of current row (TopRowIndex).");
            }

            // The flag is cleared around Invalidate because OnInvalidated paints synchronously
            // through Update, so the cache survives this one scroll repaint.
            m_y_location = -value;
            m_clear_row_cache = false;
            this.Invalidate();
            m_clear_row_cache = true;
         }
      }

      /// <summary>
      /// Setting a value up to RowCount is accepted, and outside print mode CheckTopRowIndex then
      /// pulls it back so no empty space shows below the last row.
      /// </summary>
      public long TopRowIndex
      {
         get { return m_index; }
         set
         {
            if (value < 0)
            {
               throw new Exception("Lister row TopRowIndex can not be negative");
            }
            if (value > RowCount)
            {
               throw new Exception("Lister row out of RowCount range");
            }

            m_index = value;
            // In print mode Print moves the top row page by page, so no clamping or screen repaint
            // happens.
            if (!PrintMode)
            {
               CheckTopRowIndex();
               m_clear_row_cache = false;
               this.Invalidate();
               m_clear_row_cache = true;
            }
         }
      }

      #region misc properties

      /// <summary>
      /// Scroll state when scrolled fully to the end, stored in the same negated form as
      /// m_y_location (0 or negative).
      /// </summary>
      public int LastTopRowPosition
      { get; private set; }
      public long LastTopRowIndex
      { get; private set; }

      public int LastVisibleRowEndPosition
      { get; private set; }

      /// <summary>
      /// Index of the last row PaintOnGraphics drew, including a partly visible one.
      /// </summary>
      public long LastVisibleRowIndex
      { get; private set; }

      /// <summary>
      /// Selecting scrolls the row into view; a negative value passes the check and yields -1,
      /// meaning no selection.
      /// </summary>
      public long SelectRow
      {
         get { return m_selected_index; }
         set
         {
            if (value >= RowCount)
            {
               throw new Exception("Selected row TopRowIndex is out of range");
            }

            CalculateLastTopPosition();

            m_selected_index = CalculateNewPosition(value);

            m_clear_row_cache = false;
            this.Invalidate();
            m_clear_row_cache = true;
         }
      }

      #endregion misc properties

      #region backgroung colors

      public Color AlternatingColor
      {
         get { return m_alternating_color; }
         set
         {
            m_alternating_color = value;
            if (RendererChanged != null)
            {
               RendererChanged(this, EventArgs.Empty);
            }
         }
      }
      public Color Background
      {
         get { return m_bg_brush.Color; }
         set { m_bg_brush.Color = value; }
      }

      #endregion backgroung colors

      /// <summary>
      /// Hidden from the designer; assigning the list forces the widths to be recomputed on the
      /// next use.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public List<AdvListerColumn> Columns
      {
         get { return m_columns; }
         set
         {
            m_columns = value;

            // -1 never matches a real width, so CalculateCurrentColumnSettings cannot return its
            // cached array.
            m_renderer_width = -1;

            CalculateCurrentColumnSettings();
         }
      }


      /// <summary>
      /// Keeps m_index from scrolling past the end position computed by CalculateLastTopPosition.
      /// </summary>
      private void CheckTopRowIndex()
      {
         if (RowCount == 0)
         {
            return;
         }

         if (m_index < LastTopRowIndex)
         {
            // nothing to do
         }
         else if (m_index > LastTopRowIndex)
         {
            m_index = LastTopRowIndex;
            m_y_location = LastTopRowPosition;
         }
         else
         {
            // When the top row equals the last top row and it is shorter than the view, snapping
            // to the stored last position avoids a gap below the final row.
            if (m_index != 0)
            {
               if (GetRow(m_index).Height + 1 < m_renderer_size.Height)
               {
                  m_index = LastTopRowIndex;
                  m_y_location = LastTopRowPosition;
               }
            }
         }
      }

      /// <summary>
      /// Sets position with given row as last line
      /// </summary>
      /// <param name="row_index"></param>
      /// <returns>selected row index ar error -1</returns>
      private long CalculateNewPosition(long row_index)
      {
         if ((row_index < 0) || (row_index >= RowCount))
         {
            row_index = -1;
         }
         // row is the first row of the page
         else if (row_index == m_index)
         {
            m_y_location = 0;
         }
         // row is above page
         else if (row_index < m_index)
         {
            m_index = row_index;
            m_y_location = 0;
         }
         // row is already visible
         else if ((row_index < LastVisibleRowIndex) || (LastVisibleRowIndex == 0))
         {
         }
         else
         {
            AdvListerRow row = GetRow(row_index);
            if (row == null)
            {
               return row_index;
            }

            int height_left;
            // A row taller than the view (plus its separator line) is shown from its top instead.
            if (row.Height + 1 > m_renderer_size.Height)
            {
               m_index = row_index;
               m_y_location = 0;
            }
            else
            {
               long new_index = row_index;
               // Walks upward from the target, taking off each row's height plus one separator
               // pixel until the view is filled. Example: view 100, rows 29 high: 70, 40, 10, -20,
               // so the top row is row_index-3 and m_y_location is -21.
               height_left = m_renderer_size.Height - (row.Height + 1);
               do
               {
                  new_index--;
                  row = GetRow(new_index);
                  if (row == null)
                  {
                     break;
                  }
                  height_left -= row.Height + 1;
               } while ((height_left > 0) && (new_index > 0));

               m_index = new_index;
               if ((m_index == 0) && (height_left >= 0))
               {
                  m_y_location = 0;
               }
               else
               {
                  m_y_location = height_left - 1;
               }

               // prevent break by empty space
               if ((m_index == LastTopRowIndex) && (m_y_location < LastTopRowPosition))
               {
                  m_y_location = LastTopRowPosition;
               }
            }
         }

         return row_index;
      }

      /// <summary>
      /// calculates the new TopRowIndex and TopRowPosition
      /// -height until the new TopRowPosition <= 0 (negative)
      /// calulated by selecting a new Toprowindex and TopRowPosition
      /// called by MouseWheel, ScrollBar, OnResize
      /// </summary>
      /// <param name="offset"></param>
      private void CalculatePosition(int offset)
      {
         int local_offset;
         int new_position;

         local_offset = m_y_location;
         new_position = m_y_location + offset;

         // scroll down
         if (offset < 0)
         {
            // first row is the last row
            if ((TopRowIndex == LastTopRowIndex) &&
               (TopRowPosition == -LastTopRowPosition))
            {
               return;
            }

            // Skips rows that would be fully above the view. Example: m_y_location -10, offset
            // -40, rows 29 high: -50 becomes -20 at the next row, leaving 20 pixels of that row
            // hidden.
            while ((GetRow(TopRowIndex).Height + new_position <= 0) &&
               (TopRowIndex < LastTopRowIndex))
            {
               new_position += GetRow(TopRowIndex).Height + 1;
               m_index += 1;
            }

            local_offset = new_position;
         }
         else
         {
            // first row is the first row
            if ((TopRowIndex == 0) &&
               (TopRowPosition == 0))
            {
               return;
            }

            // scroll up
            if (new_position > 0)
            {
               if (TopRowIndex > 0)
               {
                  local_offset = new_position;
                  // Scrolling up pulls in earlier rows, taking off their height without the
                  // separator pixel until the offset is 0 or negative. Example: m_y_location -5,
                  // offset 20: 15-29 gives -14 on the previous row.
                  do
                  {
                     m_index -= 1;
                     local_offset -= GetRow(TopRowIndex).Height;

                     if (local_offset <= 0)
                     {
                        break;
                     }
                  } while (TopRowIndex > 0);
               }
               else
               {
                  local_offset = 0;
               }
            }
            else
            {
               local_offset = new_position;
            }
         }

         // show special case for rows contant to first and last
         if ((TopRowIndex == LastTopRowIndex) && (local_offset <= LastTopRowPosition))
         {
            local_offset = LastTopRowPosition;
         }
         if ((TopRowIndex == 0) && (local_offset > 0))
         {
            local_offset = 0;
         }

         // show first position always filled
         if (local_offset > 0)
         {
            local_offset = 0;
         }
         // show last position always filled
         int height = GetRow(TopRowIndex).Height;
         if (-local_offset > height)
         {
            local_offset = -height;
         }

         TopRowPosition = -local_offset;
      }

      /// <summary>
      /// calculates LastTopRowIndex and LastTopRowPosition
      /// </summary>
      private void CalculateLastTopPosition()
      {
         long index;
         int height;

         if (!NewCalculationNeeded)
         {
            return;
         }
         if (RowCount == 0)
         {
            return;
         }

         NewCalculationNeeded = false;

         height = m_renderer_size.Height;

         index = RowCount;
         do
         {
            index--;
            height -= GetRow(index).Height + 1;
         } while ((height > 0) && (index > 0));

         if (LastTopRowIndex > RowCount)
         {
            m_scrollable = false;
         }
         else
         {
            m_scrollable = true;
         }

         LastTopRowIndex = index;
         // When all rows fit, the remaining space is positive and the end position is the very
         // top.
         if (height > 0)
         {
            height = 0;
         }
         LastTopRowPosition = height;

         // prevent break by empty space
         if (LastTopRowIndex < m_index)
         {
            m_index = LastTopRowIndex;
         }
      }

      /// <summary>
      /// Hit test: turns a control y coordinate into a row index by adding each row's height plus
      /// separator, starting from the hidden offset. Returns -1 below the last row. Example:
      /// m_y_location -10, rows 29 high: the top row ends at 20, so y 25 hits the next row.
      /// </summary>
      private long GetRowIndex(int y_location)
      {
         AdvListerRow row;
         int height;

         long index = TopRowIndex;

         height = m_y_location;
         while (index < RowCount)
         {
            row = GetRow(index);
            if (row == null)
            {
               return -1;
            }

            height += row.Height + 1;
            if (y_location < height)
            {
               return index;
            }
            else
            {
               index++;
            }
         }

         return -1;
      }

      /// <summary>
      /// Returns the cached row or builds one and asks the client to fill it; throws when RowNeeded
      /// has no handler. Computing the column widths on each call is cheap because they are cached
      /// per width.
      /// </summary>
      private AdvListerRow GetRow(long index)
      {
         AdvListerRow row = null;
         int[] column_settings;

         if (index < 0)
         {
            throw new Exception("Invalid TopRowIndex");
         }

         // calculate current col width
         column_settings = CalculateCurrentColumnSettings();

         if (m_enable_row_cache)
         {
            row = m_row_cache[index];
         }
         if (row == null)
         {
            if (RowNeeded != null)
            {
               // get row from user
               row = new AdvListerRow(m_renderer_size.Width, index, column_settings, m_graph);
               RowNeeded(this, new AdvListerRenderer.RowNeededEventArgs { Row = row });
               if (m_enable_row_cache)
               {
                  m_row_cache.Add(index, row);
               }
            }
            else
            {
               throw new Exception("AdvListerRenderer: unhandled Event occurred.");
            }
         }

         return row;
      }


      /// <summary>
      /// Calculates vailable width of each row by column abs and percent settings
      /// </summary>
      /// <returns>adjusted width for each visible row</returns>
      private int[] CalculateCurrentColumnSettings()
      {
         int avaliable, calculated, share;
         AdvListerColumn column;

         if (m_renderer_size.Width == m_renderer_width)
         {
            return m_column_settings;
         }

         m_column_settings = new int[m_columns.Count];
         if (m_columns.Count == 0)
         {
            return m_column_settings;
         }

         // assign absolute sizes
         avaliable = m_renderer_size.Width;
         for (int i = 0; i < m_column_settings.Length; i++)
         {
            column = m_columns[i];
            // Columns with both a percent and an absolute value are skipped here; their absolute
            // value only acts as a minimum in the percent pass.
            if ((avaliable > 0) && column.Visible &&
               (column.Absolute != 0) && (column.Percent == 0))
            {
               if (column.Absolute < avaliable)
               {
                  m_column_settings[i] = column.Absolute;
                  avaliable -= m_column_settings[i];
               }
               else
               {
                  m_column_settings[i] = avaliable;
                  avaliable = 0;
                  break;
               }
            }
         }

         share = avaliable;
         int count = 0;

         // assign percents
         if (avaliable > 0)
         {
            for (int i = 0; i < m_column_settings.Length; i++)
            {
               column = m_columns[i];
               if ((column.Percent != 0) && column.Visible)
               {
                  count++;
                  if (avaliable > 0)
                  {
                     // Percent is taken of the space left after the absolute columns, not of the
                     // full width, and is capped by what is still unassigned.
                     calculated = (share * column.Percent) / 100;
                     if (column.Absolute < calculated)
                     {
                        if (calculated > avaliable)
                        {
                           calculated = avaliable;
                        }
                        m_column_settings[i] = calculated;
                     }
                     else
                     {
                        // If the minimum no longer fits, the column keeps width 0 and is then
                        // skipped by the spreading below.
                        if (column.Absolute < avaliable)
                        {
                           m_column_settings[i] = column.Absolute;
                        }
                     }
                     avaliable -= m_column_settings[i];
                  }
               }
            }
         }

         // spread remaining space
         if ((avaliable > 0) && (count > 0))
         {
            // Example: 201 pixels, two 50% columns get 100 each, 1 left. share is 0 for the
            // rightmost; when count drops to 1 the next column gets the whole remaining pixel.
            share = (avaliable / count);
            for (int i = m_column_settings.Length - 1; i >= 0; i--)
            {
               column = m_columns[i];
               if (column.Visible && (column.Percent != 0) && (m_column_settings[i] > 0))
               {
                  count--;
                  m_column_settings[i] += share;
                  avaliable -= share;
                  // last column gets rest
                  if (count == 1)
                  {
                     share = avaliable;
                  }
               }
            }
         }

         // assign remaining space to last visible column
         if (avaliable > 0)
         {
            for (int i = m_column_settings.Length - 1; i >= 0; i--)
            {
               column = m_columns[i];
               if (column.Visible && (m_column_settings[i] > 0))
               {
                  m_column_settings[i] += avaliable;
                  break;
               }
            }
         }


         // Raised only when widths really were recomputed, because the early return above skips
         // it.
         if (ColumnSettingsChanged != null)
         {
            ColumnSettingsChanged(this, new AdvListerRenderer.ColumnSettingsChangedEventArgs { ColumnSettings = m_column_settings });
         }

         m_renderer_width = m_renderer_size.Width;

         return m_column_settings;
      }

      /// <summary>
      /// Draws rows from TopRowIndex down until clip_rect's height is used up. Each row occupies
      /// its height plus one separator pixel. Returns the leftover height of a row cut at the page
      /// bottom in print mode, otherwise 0.
      /// </summary>
      private int PaintOnGraphics(Graphics graph, Rectangle clip_rect)
      {
         AdvListerRow row;
         RectangleF clip;
         float sep_y = 0;
         float sep_x = 0;
         int painted_height;
         int row_top;
         int avaliable_height;
         long index;
         int rest = 0;

         painted_height = 0;

         rest = 0;

         // row pos must be recalculated
         NewCalculationNeeded = true;
         CalculateLastTopPosition();

         row_top = TopRowPosition;
         avaliable_height = clip_rect.Height;

         index = TopRowIndex;
         // The origin moves up by the hidden part of the top row, and that row's clip starts at
         // row_top so only its visible part is drawn.
         graph.TranslateTransform(0, -TopRowPosition);
         while (index < RowCount)
         {
            row = GetRow(index);
            row.SeparatorColor = this.SeparatorColor;

            clip = new RectangleF(0, row_top,
               clip_rect.Width, Math.Min(row.Height - row_top, avaliable_height));

            graph.SetClip(clip);
            if (PrintMode)
            {
               // In print mode a row that does not fit is printed partially, and PrintRow's return
               // value marks where the next page continues.
               if (row.Height - clip.Y > avaliable_height)
               {
                  rest = row.PrintRow(graph, clip, true);
                  sep_y = rest + 0.5f;
               }
               else
               {
                  row.PrintRow(graph, clip, false);
                  sep_y = clip.Height + 0.5f;
               }
            }
            else
            {
               // default paint

               // row background
               if (index == m_selected_index)
               {
                  row.DrawRow(graph, clip, SystemColors.MenuHighlight, true);
               }
               else
               {
                  // Odd indices get the alternating colour, so stripes stay stable while
                  // scrolling.
                  if (0 != (index % 2))
                  {
                     row.DrawRow(graph, clip, m_alternating_color, false);
                  }
                  else
                  {
                     row.DrawRow(graph, clip, Color.White, false);
                  }
               }

               sep_y = clip.Bottom;
            }

            // row separator
            if (EnableRowSeparator)
            {
               if (PrintMode)
               {
                  // left
                  graph.DrawLine(m_separator_pen,
                     0, clip.Y,
                     0, clip.Y + sep_y);
                  // right
                  graph.DrawLine(m_separator_pen,
                     clip_rect.Width, clip.Y,
                     clip_rect.Width, clip.Y + sep_y);
               }
               // draw column separators
               if (m_columns.Count > 0)
               {
                  sep_x = 0;
                  // Column separator x positions are running sums of the row's own column widths.
                  for (int i = 0; i < row.EnableColumnSeparator.Length; i++)
                  {
                     sep_x += row.Columns[i];
                     if (row.EnableColumnSeparator[i])
                     {
                        graph.DrawLine(m_separator_pen, sep_x, clip.Y, sep_x, clip.Y + sep_y);
                     }
                  }
               }
               // The separator line lies in the pixel just below the row, so the clip is grown by
               // one pixel and that pixel counts as painted.
               if (sep_y > 0)
               {
                  clip.Height += 1;
                  painted_height++;
                  graph.SetClip(clip);
                  if (PrintMode)
                  {
                     graph.DrawLine(m_separator_pen,
                        0, clip.Y + sep_y,
                        m_renderer_size.Width, clip.Y + sep_y);
                  }
                  else
                  {
                     graph.DrawLine(m_separator_pen,
                        0, sep_y, m_renderer_size.Width, sep_y);
                  }
               }
            }

            // Moves the origin to the next row's top; later rows start unclipped at y 0.
            graph.TranslateTransform(0, row.Height + 1);
            painted_height += row.Height - row_top;
            row_top = 0;
            avaliable_height = clip_rect.Height - painted_height;


            LastVisibleRowIndex = index;
            if (avaliable_height <= 0)
            {
               break;
            }

            index++;
         }

         // current end position (+1 if separators are visible)
         LastVisibleRowEndPosition = clip_rect.Height - avaliable_height;


         // clear empty space at end
         if (avaliable_height > 0)
         {
            // Nothing was drawn, so the initial shift for the hidden offset is undone before the
            // empty area is filled.
            if (avaliable_height == clip_rect.Height)
            {
               graph.TranslateTransform(0, row_top);
            }
            graph.SetClip(new RectangleF(0, clip_rect.Y,
               clip_rect.Width, clip_rect.Height));
            if (!PrintMode)
            {
               graph.FillRectangle(m_bg_brush,
                  0, clip_rect.Y, clip_rect.Width, clip_rect.Height);
            }
            // Tells the RowCount setter whether new rows would be visible without scrolling.
            m_screen_full = false;
         }
         else
         {
            m_screen_full = true;
         }

         if (RendererChanged != null)
         {
            RendererChanged(this, EventArgs.Empty);
         }

         return rest;
      }

      private void NowLockNeeded(bool lock_needed)
      {
         if (LockNeeded != null)
         {
            LockNeeded(this, new LockNeededEventArgs
            {
               LockNeeded = lock_needed
            });
         }
      }

      protected override void OnPaint(PaintEventArgs pe)
      {
         // All scroll arithmetic is in pixels.
         pe.Graphics.PageUnit = GraphicsUnit.Pixel;

         // The finally block makes sure the client always gets the matching false event, even if a
         // RowNeeded handler throws.
         NowLockNeeded(true);
         try
         {
            CalculateLastTopPosition();

            PaintOnGraphics(pe.Graphics, new Rectangle(0, 0, 
               m_renderer_size.Width, m_renderer_size.Height));
         }
         finally
         {
            NowLockNeeded(false);
         }

         base.OnPaint(pe);
      }

      protected override void OnInvalidated(InvalidateEventArgs e)
      {
         // A plain Invalidate discards cached rows so the client is asked again; callers that only
         // scroll or select clear this flag first.
         if (m_clear_row_cache)
         {
            m_row_cache.Clear();
         }

         // Paints right away, so the flag that the caller changed for this repaint is still in
         // effect when rows are fetched.
         Update();

         base.OnInvalidated(e);
      }

      /// <summary>
      /// Allow single row selection
      /// </summary>
      /// <param name="e"></param>
      protected override void OnMouseClick(MouseEventArgs e)
      {
         base.OnMouseClick(e);
         if (e.Button == MouseButtons.None)
         {
            return;
         }

         if (e.Button == MouseButtons.Left)
         {
            this.Select();

            // select row
            this.m_selected_index = GetRowIndex(e.Location.Y);

            if (RowSelected != null)
            {
               RowSelected(this, new RowSelectedEventArgs { Index = m_selected_index });
            }

            // A selection change only repaints, keeping the cached rows.
            m_clear_row_cache = false;
            this.Invalidate();
            m_clear_row_cache = true;

            if (ManualScroll != null)
            {
               ManualScroll(this, new ManualScrollEventArgs { ManualScrollEnabled = true });
            }
         }
      }

      /// <summary>
      /// sends the SynchronizeRow-event that the client application thus can synchronize a
      /// second lister with the same rows (simulating an action of an "explorer" application)
      /// </summary>
      /// <param name="e"></param>
      protected override void OnMouseDoubleClick(MouseEventArgs e)
      {
         base.OnMouseDoubleClick(e);

         // error if selected row index is out of range
         if ((m_selected_index < 0) || (m_selected_index >= RowCount))
         {
            return;
         }

         // send event
         if (RowSynchronize != null)
         {
            RowSynchronize(this, new RowSynchronizeEventArgs { Index = m_selected_index });
         }
      }

      /// <summary>
      /// Called when the control is not the selected Control anymore
      /// </summary>
      /// <param name="e"></param>
      protected override void OnLeave(EventArgs e)
      {
         base.OnLeave(e);

         // reset selected item
         CalculateNewPosition(-1);
         // Focus loss repaints without discarding cached rows.
         m_clear_row_cache = false;
         Invalidate();
         m_clear_row_cache = true;
      }

      /// <summary>
      /// Allow scrolling by MouseWheel
      /// </summary>
      /// <param name="e"></param>
      protected override void OnMouseWheel(MouseEventArgs e)
      {
         base.OnMouseWheel(e);
         // Each standard wheel notch (delta 120) scrolls 20 pixels; wheel up gives a positive
         // offset toward the first row. Smaller deltas become 0 through integer division.
         ScrollOffset = 20 * (e.Delta / 120);
         if (ManualScroll != null)
         {
            ManualScroll(this, new ManualScrollEventArgs { ManualScrollEnabled = true });
         }
      }

      /// <summary>
      /// Control was resized, recalculate LastTopRowIndex and LastTopRowPosition.
      /// ReCalculate TopRowIndex and TopRowPosition by scrollig down
      /// with offset=0 if listener is scrolled to the end (don't move if scrolled upwards)
      /// </summary>
      /// <param name="e"></param>
      protected override void OnResize(EventArgs e)
      {
         long last_row_index_old;
         int last_position_old;
         long row_index_old;
         int row_position_old;

         // remember old last and current values
         last_row_index_old = LastTopRowIndex;
         last_position_old = LastTopRowPosition;
         row_index_old = m_index;
         row_position_old = m_y_location;

         base.OnResize(e);

         // update new size
         m_renderer_size = new Size(Width, Height);

         this.NewCalculationNeeded = true;

         // Rows are built for a given width, so all cached rows are dropped and the column widths
         // recomputed.
         m_row_cache.Clear();
         CalculateCurrentColumnSettings();

         CalculateLastTopPosition();

         // if was scrolled with mouse to last position keep this position (modify TopRowIndex/Position)
         if ((last_row_index_old == row_index_old) && (last_position_old == row_position_old))
         {
            m_index = LastTopRowIndex;
            m_y_location = LastTopRowPosition;
         }

         // An offset of 0 only applies the clamps, so a grown view does not show space past the
         // end.
         CalculatePosition(0);
         this.Invalidate();
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (m_row_cache != null)
            {
               m_row_cache.Dispose();
               m_row_cache = null;
            }

            if (m_columns != null)
            {
               m_columns.Clear();
               m_columns = null;
            }

            m_graph = null;

            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      #region private properties

      /// <summary>
      /// TopRowIndex, the first row drawn.
      /// </summary>
      private long m_index;
      /// <summary>
      /// Negated TopRowPosition: 0 or negative, the pixels of the top row hidden above the control.
      /// </summary>
      private int m_y_location;

      /// <summary>
      /// Selected row index, or -1 for none.
      /// </summary>
      private long m_selected_index;

      /// <summary>
      /// Decides whether ScrollOffset has any effect; set by CalculateLastTopPosition.
      /// </summary>
      private bool m_scrollable;

      private bool m_screen_full;

      private long m_row_count;

      private Color m_alternating_color;

      private SolidBrush m_bg_brush;

      private CacheGeneric<long, AdvListerRow> m_row_cache;

      private List<AdvListerColumn> m_columns;

      private Pen m_separator_pen;

      private Graphics m_graph;

      /// <summary>
      /// Width for which m_column_settings was computed; -1 forces recomputation.
      /// </summary>
      private int m_renderer_width;

      private bool m_enable_row_cache;

      private int[] m_column_settings;

      /// <summary>
      /// Drawing area: the control size on screen, the page margin size while printing.
      /// </summary>
      private Size m_renderer_size;


      /// <summary>
      /// print
      /// </summary>
      private long m_end_message_index;

      /// <summary>
      /// Set by BeginPrint to the top row when printing starts.
      /// </summary>
      private long m_start_message_index;

      /// <summary>
      /// Flag for controling row caching (calling OnInvalidate) while selecting a line
      /// </summary>
      private bool m_clear_row_cache;

      #endregion private properties

      private System.ComponentModel.IContainer components;

      private void InitializeComponent()
      {
         components = new System.ComponentModel.Container();
      }
   }
}

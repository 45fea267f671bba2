/*
 * Draws each trace row of the value view into an AdvListerRow, column by column, using the indices
 * defined by ValueModeManager. RowNeeded picks one of two fill paths from the row's first plug-in
 * entry. Both paths draw the row-level number and time columns once. They then walk the row's
 * sub-messages top to bottom, moving a running Y position down and drawing separator lines between
 * entries. The fill loops share m_last_address with DrawSubMessageAddress, so a run of
 * sub-messages to the same address shows that address only once. LockNeeded maps the lister's lock
 * requests onto the formatter's mutex.
 */
using System;
using System.Drawing;

using System.Threading;
using System.Globalization;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
  class ValueParser : MessageViewParser
  {
    //Bitmap's
    private static readonly Bitmap BITMAP_TRACER_OK = Properties.Resources.tracer__ok;
    private static readonly Bitmap BITMAP_TRACER_NACK = Properties.Resources.tracer__nack;
    private static readonly Bitmap BITMAP_TRACER_ERR = Properties.Resources.tracer__err;
    private static readonly Bitmap BITMAP_TRACER_TX = Properties.Resources.tracer__tx;
    private static readonly Bitmap BITMAP_TRACER_RX = Properties.Resources.tracer__rx;
    private static readonly Bitmap BITMAP_TRACER_ADDR7 = Properties.Resources.tracer__addr7;
    private static readonly Bitmap BITMAP_TRACER_ADDR8 = Properties.Resources.tracer__addr8;
    private static readonly Bitmap BITMAP_TRACER_ADDR10 = Properties.Resources.tracer__addr10;
    private static readonly Bitmap BITMAP_TRACER_PEC_OK = Properties.Resources.tracer__pec_ok;
    private static readonly Bitmap BITMAP_TRACER_PEC_ERR = Properties.Resources.tracer__pec_err;
    private static readonly Bitmap BITMAP_TRACER_RANGE_OK = Properties.Resources.tracer__range_ok;
    private static readonly Bitmap BITMAP_TRACER_RANGE_ERR = Properties.Resources.tracer__range_err;

    /// <summary>
    /// Markers inside a data value. DrawData splits on them to switch between normal and error
    /// colouring.
    /// </summary>
    private readonly string[] m_split_separator;
    /// <summary>
    /// Characters that start the fractional or minute part of a time string. CalcTimeStrings aligns
    /// on the first one it finds.
    /// </summary>
    private readonly char[] m_time_separator_list;
    /// <summary>
    /// Address text of the address block drawn most recently in the current row. Each fill method
    /// resets it at its start.
    /// </summary>
    private string m_last_address;

    private readonly System.Drawing.Size m_icon_size;

    public ValueParser(HardwareInfo hwinfo, DorlenexTraceValueList msgs, DorlenexMap dorlenex_map, DorlenexTraceFormatter dorlenex_formatter, Graphics graph)
      : base(hwinfo, msgs, dorlenex_map, dorlenex_formatter, graph)
    {
      m_icon_size = BITMAP_TRACER_OK.Size;
      NumberFormatInfo number_format = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat;
      // Takes the current culture's currency decimal separator as it is when the parser is
      // constructed.
      m_time_separator_list = new char[] { ':', number_format.CurrencyDecimalSeparator[0] };

      // Each marker is two characters, a backslash followed by a digit, not a control character.
      m_split_separator = new string[] { "\\2", "\\1" };
    }

    /// <summary>
    /// A true call enters the formatter mutex and a false call exits it, so the caller must pair
    /// them.
    /// </summary>
    public override void LockNeeded(AdvancedLister sender, bool lock_needed)
    {
      if (lock_needed)
      {
        DorlenexTraceFormatter.MutexEnter();
      }
      else
      {
        DorlenexTraceFormatter.MutexExit();
      }
    }

    public override void RowNeeded(AdvancedLister sender, AdvListerRow row)
    {
      // Rows past the formatter's current count collapse to zero height and stay empty.
      if (DorlenexTraceFormatter.Count <= row.Index)
      {
        row.MinimumHeight = 0;
        return;
      }

      // One icon row plus two pixels, matching the drawing start at Y = 1.
      row.MinimumHeight = m_icon_size.Height + 2;

      // The row uses value rendering only when the first plug-in entry is an error whose
      // description is exactly "Unknown IC". A non-error entry, or any other error text, keeps the
      // plug-in view.
      DorlenexTraceFormatter.PlugInMessageError test = DorlenexTraceFormatter.GetPlugInMsg((int)row.Index)[0] as DorlenexTraceFormatter.PlugInMessageError;
      if (test == null || (test != null && test.error_description != "Unknown IC"))
        FillPlugInsMessage(row);

      else
        FillValueMessage(row);

    }

    /// <summary>
    /// Draws a row built from value sub-messages, stacking each one below the previous one. pos
    /// holds the running top edge.
    /// </summary>
    private void FillValueMessage(AdvListerRow row)
    {
      // Cleared so that the first sub-message of the row always draws its address.
      m_last_address = "";
      DorlenexTraceFormatter.ValueMessage val_sub_msg;
      DorlenexTraceFormatter.ValueMessageBase val_msg_base;
      DorlenexTraceFormatter.ValueMessageBase[] val_msg;
      DorlenexTraceFormatter.ValueMessageError val_msg_err;
      System.Drawing.PointF pos, pos_temp, pos_data_temp, pos_value_regs, pos_data;
      int id;
      bool isNew = false;

      id = (int)row.Index;

      pos = new System.Drawing.PointF(2, 1);
      pos_value_regs = new PointF(0, 1);

      // Number and time columns describe the whole row, so they are drawn once, even when the row
      // has no sub-messages.
      DrawMessageNumber(row, id);
      DrawMsgTime(row, id);
      DrawAbsTime(row, id);
      DrawIdleTime(row, id);

      val_msg = DorlenexTraceFormatter.GetValueMsg(id).ToArray();



      if (val_msg.Length == 0)
      {
        return;
      }

      for (int i = 0; i < val_msg.Length; ++i)
      {
        val_msg_base = val_msg[i];

        DrawMessageStatus(row, val_msg_base.status, pos);

        isNew = DrawSubMessageAddress(row, val_msg_base.i2c_addr_type, val_msg_base.i2c_addr + " " + val_msg_base.i2c_addr_alias, pos);

        // Taken right after the address call, so it marks where text below the address block
        // starts.
        pos_temp = row.NextTextLinePosition;

        // ValueMessage
        if ((val_sub_msg = val_msg[i] as DorlenexTraceFormatter.ValueMessage) != null)
        {
          DrawSubMessageStatus(row, val_sub_msg, pos);
          DrawSubMessageDirection(row, val_sub_msg, pos);
          DrawValueName(row, val_sub_msg, pos);

          // pos_data_temp and pos_data record the bottom of the name text and of the data text.
          // The next sub-message can then start below the tallest of them.
          pos_data_temp = row.NextTextLinePosition;

          DrawData(row, val_sub_msg, pos);

          pos_data = row.NextTextLinePosition;

          pos_value_regs.X = pos.X;
          pos_value_regs.Y = pos.Y;

          // Each register string goes on its own line in column 9, starting where the previous one
          // ended.
          foreach (string regs in val_sub_msg.registers)
          {
            DrawRegisters(row, regs.ToString(), pos_value_regs);
            pos_value_regs.Y = row.NextTextLinePosition.Y;
          }

          // pos.Y becomes the lowest bottom edge among registers, name and data, but never less
          // than icon height plus two from the row top.
          pos.Y = Math.Max(row.NextTextLinePosition.Y, m_icon_size.Height + 2);
          pos.Y = Math.Max(pos.Y, pos_data_temp.Y);
          pos.Y = Math.Max(pos.Y, pos_data.Y);

          // If the address block reaches lower than this sub-message's content and the next
          // sub-message has a different address, the next one starts below the address block. With
          // the same address, pos.Y stays where it is. In every other case, including the last
          // sub-message, the row's current height becomes the next start.
          if (pos.Y < pos_temp.Y && i + 1 < val_msg.Length)
          {
            val_msg_base = val_msg[i + 1];
            if (m_last_address != val_msg_base.i2c_addr + " " + val_msg_base.i2c_addr_alias)
              pos.Y = (int)pos_temp.Y;
          }
          else
          {
            pos.Y = row.Height;
          }

          // Separators go only between sub-messages, never after the last one. They are drawn only
          // in columns holding per-sub-message content, since columns 0 and 3 to 5 are drawn once
          // per row. The address column gets a line only when this sub-message drew a new address
          // and is not the first in the row.
          if (i < val_msg.Length - 1)
          {
            if (isNew && (i > 0))
            {
              // All columns use the same y, so the separator reads as one line across the row.
              // Each line runs from 0 to that column's width.
              row.DrawLine(
                2,
                SeparatorLinePen,
                0,
                pos.Y + 0.5f,
                row.Columns[2],
                pos.Y + 0.5f);
            }
            row.DrawLine(
              1,
              SeparatorLinePen,
              0,
              pos.Y + 0.5f,
              row.Columns[1],
              pos.Y + 0.5f);

            row.DrawLine(
              6,
              SeparatorLinePen,
              0,
              pos.Y + 0.5f,
              row.Columns[6],
              pos.Y + 0.5f);

            row.DrawLine(
              7,
              SeparatorLinePen,
              0,
              pos.Y + 0.5f,
              row.Columns[7],
              pos.Y + 0.5f);

            row.DrawLine(
              8,
              SeparatorLinePen,
              0,
              pos.Y + 0.5f,
              row.Columns[8],
              pos.Y + 0.5f);

            row.DrawLine(
              9,
              SeparatorLinePen,
              0,
              pos.Y + 0.5f,
              row.Columns[9],
              pos.Y + 0.5f);
          }

          // Two-pixel gap before the next sub-message.
          pos.Y += 2;
        }
        else
        {
          // ValueMessageError
          if ((val_msg_err = val_msg[i] as DorlenexTraceFormatter.ValueMessageError) != null)
          {
            // An error sub-message puts one text block across columns 7 to 9 in place of the name,
            // data and register columns.
            DrawSubMessageError(row, val_msg_err.error_description, val_msg_err.status, pos);
            pos.Y = Math.Max(row.NextTextLinePosition.Y, m_icon_size.Height + 2);
          }
        }
      }
    }

    /// <summary>
    /// Uses the same stacking loop as FillValueMessage. Here each sub-message's text spans columns
    /// 7 to 9, and the next one simply starts below the taller of that text and the address block.
    /// </summary>
    private void FillPlugInsMessage(AdvListerRow row)
    {

      m_last_address = "";
      DorlenexTraceFormatter.PlugInMessageBase plug_msg_base;
      DorlenexTraceFormatter.PlugInMessage plug_msg;
      DorlenexTraceFormatter.PlugInMessageError plug_msg_err;
      DorlenexTraceFormatter.PlugInMessageBase[] plug_msg_n;
      System.Drawing.PointF pos, pos_temp;
      int id;
      bool isNew = false;


      id = (int)row.Index;

      pos = new System.Drawing.PointF(2, 1);

      DrawMessageNumber(row, id);
      DrawMsgTime(row, id);
      DrawAbsTime(row, id);
      DrawIdleTime(row, id);

      plug_msg_n = DorlenexTraceFormatter.GetPlugInMsg(id).ToArray();

      if (plug_msg_n.Length == 0)
      {
        return;
      }

      for (int i = 0; i < plug_msg_n.Length; ++i)
      {
        plug_msg_base = plug_msg_n[i];

        DrawMessageStatus(row, plug_msg_base.status, pos);

        isNew = DrawSubMessageAddress(row, plug_msg_base.i2c_addr_type, plug_msg_base.i2c_addr + " " + plug_msg_base.i2c_addr_alias, pos);

        pos_temp = row.NextTextLinePosition;

        // PlugInMessage
        if ((plug_msg = plug_msg_n[i] as DorlenexTraceFormatter.PlugInMessage) != null)
        {
          DrawPlugIns(row, plug_msg.value, pos);

          // The result is at least icon height plus two, and never above the bottom of the address
          // block.
          pos.Y = Math.Max(row.NextTextLinePosition.Y, m_icon_size.Height + 2);
          pos.Y = Math.Max(pos.Y, pos_temp.Y);

          if (i < plug_msg_n.Length - 1)
          {
            if (isNew && (i > 0))
            {
              row.DrawLine(
                2,
                SeparatorLinePen,
                0,
                pos.Y + 0.5f,
                row.Columns[2],
                pos.Y + 0.5f);
            }
            row.DrawLine(
              1,
              SeparatorLinePen,
              0,
              pos.Y + 0.5f,
              row.Columns[1],
              pos.Y + 0.5f);

            row.DrawLine(
              6,
              SeparatorLinePen,
              0,
              pos.Y + 0.5f,
              row.Columns[6],
              pos.Y + 0.5f);

            row.DrawLine(
              7,
              SeparatorLinePen,
              0,
              pos.Y + 0.5f,
              row.Columns[7],
              pos.Y + 0.5f);

            row.DrawLine(
              8,
              SeparatorLinePen,
              0,
              pos.Y + 0.5f,
              row.Columns[8],
              pos.Y + 0.5f);

            row.DrawLine(
              9,
              SeparatorLinePen,
              0,
              pos.Y + 0.5f,
              row.Columns[9],
              pos.Y + 0.5f);
          }

          pos.Y += 2;
        }
        else
        {
          // PlugInMessageError
          if ((plug_msg_err = plug_msg_n[i] as DorlenexTraceFormatter.PlugInMessageError) != null)
          {
            DrawSubMessageError(row, plug_msg_err.error_description, plug_msg_err.status, pos);
            pos.Y = Math.Max(row.NextTextLinePosition.Y, m_icon_size.Height + 2);
          }
        }
      }
    }



    /// <summary>
    /// Shows the row index unchanged. A column with width 0 or less counts as hidden and is
    /// skipped, as in every Draw method here.
    /// </summary>
    private void DrawMessageNumber(AdvListerRow row, int index)
    {
      if (row.Columns[0] <= 0) return;
      row.DrawString(0, index.ToString(), Font, Brush, StringAlignment.Near);
    }

    private void DrawMessageStatus(AdvListerRow row, string status, System.Drawing.PointF position)
    {
      if (row.Columns[1] <= 0) return;
      // Statuses other than OK, NACK and ERR draw no icon.
      switch (status)
      {
        case "OK":
          row.DrawImage(1, BITMAP_TRACER_OK, position.X, position.Y, GdiDrawingInstance.DrawOk);
          break;
        case "NACK":
          row.DrawImage(1, BITMAP_TRACER_NACK, position.X, position.Y, GdiDrawingInstance.DrawNack);
          break;
        case "ERR":
          row.DrawImage(1, BITMAP_TRACER_ERR, position.X, position.Y, GdiDrawingInstance.DrawErr);
          break;
      }
    }

    private void DrawSubMessageStatus(AdvListerRow row, DorlenexTraceFormatter.ValueMessage val_sub_msg, System.Drawing.PointF position)
    {
      if (row.Columns[1] <= 0) return;
      // PEC and range icons sit to the right of the status icon. With a 16-pixel icon and the
      // status icon at x = 2, PEC starts at 19 and range at 36, ending at 52. That fits inside the
      // 3*16+5 = 53 width ValueModeManager gives this column.
      float offset = 3 + m_icon_size.Width;

      switch (val_sub_msg.pec_status)
      {
        case "OK":
          row.DrawImage(1, BITMAP_TRACER_PEC_OK, offset, position.Y, GdiDrawingInstance.DrawPecOk);
          break;
        case "NACK":
        // NACK and ERR both show the PEC error icon, and any other value draws nothing.
        case "ERR":
          row.DrawImage(1, BITMAP_TRACER_PEC_ERR, offset, position.Y, GdiDrawingInstance.DrawPecError);
          break;
      }

      offset += 1 + m_icon_size.Width;

      switch (val_sub_msg.out_of_range)
      {
        case "OK":
          row.DrawImage(1, BITMAP_TRACER_RANGE_OK, offset, position.Y, GdiDrawingInstance.DrawRangeOk);
          break;
        case "RANGE":
          row.DrawImage(1, BITMAP_TRACER_RANGE_ERR, offset, position.Y, GdiDrawingInstance.DrawOutOfRange);
          break;
      }
    }

    private void DrawMsgTime(AdvListerRow row, int index)
    {
      if (row.Columns[3] <= 0) return;
      // Right-aligned after CalcTimeStrings pads the text, so separators and units line up down
      // the column.
      row.DrawString(3, CalcTimeStrings(DorlenexTraceFormatter.GetMsgTime(index)), Font, Brush, StringAlignment.Far);
    }

    private void DrawAbsTime(AdvListerRow row, int index)
    {
      if (row.Columns[4] <= 0) return;

      // Only short mode goes through CalcTimeStrings. Complete and relative modes draw the
      // formatter's full string, with relative mode counted from AbsTimeOffset. Any other mode
      // leaves the cell empty.
      switch (AbsTimeMode)
      {
        case MessageViewerControl.ABS_TIME_MODE.SHORT_MODE:
          row.DrawString(4, CalcTimeStrings(DorlenexTraceFormatter.GetAbsTime(index, 0)), Font, Brush, StringAlignment.Far, 1);
          break;

        case MessageViewerControl.ABS_TIME_MODE.COMPLETE_MODE:
          row.DrawString(4, DorlenexTraceFormatter.GetAbsTimeComplete(index, 0), Font, Brush, StringAlignment.Far, 1);
          break;


        case MessageViewerControl.ABS_TIME_MODE.RELATIVE_MODE:
          row.DrawString(4, DorlenexTraceFormatter.GetAbsTimeComplete(index, AbsTimeOffset), Font, Brush, StringAlignment.Far, 1);
          break;

        default:
          break;
      }
    }

    private void DrawIdleTime(AdvListerRow row, int index)
    {
      if (row.Columns[5] <= 0) return;
      // Time since the previous message, padded the same way as the message time.
      row.DrawString(5, CalcTimeStrings(DorlenexTraceFormatter.GetToPrevMsgTime(index)), Font, Brush, StringAlignment.Far);
    }

    private void DrawSubMessageDirection(AdvListerRow row, DorlenexTraceFormatter.ValueMessage val_sub_msg, System.Drawing.PointF position)
    {
      if (row.Columns[6] <= 0) return;

      switch (val_sub_msg.direction)
      {
        case "TX":
          row.DrawImage(6, BITMAP_TRACER_TX, position.X, position.Y, GdiDrawingInstance.DrawTx);
          break;
        case "RX":
          row.DrawImage(6, BITMAP_TRACER_RX, position.X, position.Y, GdiDrawingInstance.DrawRx);
          break;
        default:
          break;
      }
    }

    /// <summary>
    /// Returns true only when it actually drew the address. A hidden column, or the same address
    /// text as the previous draw, returns false without drawing or updating m_last_address. Types
    /// other than 7, 8 and 10 get no icon but still get the text.
    /// </summary>
    private bool DrawSubMessageAddress(AdvListerRow row, string type, string address, System.Drawing.PointF position)
    {
      if (row.Columns[2] <= 0) return false;
      if (address == m_last_address) return false;
      m_last_address = address;
      switch (type)
      {
        case "7":
          row.DrawImage(2, BITMAP_TRACER_ADDR7, position.X, position.Y, GdiDrawingInstance.Draw7Bit);
          break;
        case "8":
          row.DrawImage(2, BITMAP_TRACER_ADDR8, position.X, position.Y, GdiDrawingInstance.Draw8Bit);
          break;
        case "10":
          row.DrawImage(2, BITMAP_TRACER_ADDR10, position.X, position.Y, GdiDrawingInstance.Draw10Bit);
          break;
      }
      // The text starts one icon width plus 2 pixels in, matching the minimum width
      // ValueModeManager reserves for this column.
      row.DrawTextBlock(2, 2, address, Font, Brush, StringAlignment.Near, m_icon_size.Height + 1, m_icon_size.Width + 2, position.Y);
      
      return true;
    }
    private void DrawValueName(AdvListerRow row, DorlenexTraceFormatter.ValueMessage val_sub_msg, System.Drawing.PointF position)
    {
      if (row.Columns[7] <= 0) return;
      row.DrawTextBlock(7, 7, val_sub_msg.name, Font, Brush, m_icon_size.Height + 1, 0, position.Y);
    }

    /// <summary>
    /// Pieces alternate between Brush and ErrorBrush, starting with ErrorBrush only when the value
    /// begins with the \2 marker. For example, "12\2AB\1CD" draws 12 normal, AB as error and CD
    /// normal. The colour flips on every piece no matter which marker split it, and adjacent
    /// markers produce no piece and so no flip.
    /// </summary>
    private void DrawData(AdvListerRow row, DorlenexTraceFormatter.ValueMessage val_sub_msg, System.Drawing.PointF position)
    {
      if (row.Columns[8] <= 0) return;
      bool isGood = true;
      System.Drawing.PointF tempPosition = position;
      tempPosition.X = 0;
      if (val_sub_msg.value.Length > 1 && val_sub_msg.value[0] == '\\' && val_sub_msg.value[1] == '2') isGood = false;
      foreach (string val in val_sub_msg.value.Split(m_split_separator, System.StringSplitOptions.RemoveEmptyEntries))
      {
        if (isGood)
          row.DrawTextBlock(8, 8, val, Font, Brush, m_icon_size.Height + 1, tempPosition.X, tempPosition.Y);
        else
          row.DrawTextBlock(8, 8, val, Font, ErrorBrush, m_icon_size.Height + 1, tempPosition.X, tempPosition.Y);
        // Each piece continues at the row's next character position, so the pieces read as one run
        // of text.
        tempPosition = row.NextCharPosition;
        isGood = !isGood;
      }
    }

    private void DrawRegisters(AdvListerRow row, string value_registers, System.Drawing.PointF position)
    {
      if (row.Columns[9] <= 0) return;

      row.DrawTextBlock(9, 9, value_registers, Font, Brush, StringAlignment.Near, m_icon_size.Height + 1, 0, position.Y);
    }

    private void DrawPlugIns(AdvListerRow row, string plug_ins_value, System.Drawing.PointF position)
    {
      // This function combines the values and registers in one column
      if (row.Columns[9] + row.Columns[8] + row.Columns[7] <= 0) return;

      // Turning off the separators after columns 7 and 8 lets the text run as one block from
      // column 7 to 9. The block is skipped only when the three widths sum to zero or less.
      row.EnableColumnSeparator[7] = false;
      row.EnableColumnSeparator[8] = false;
      row.DrawTextBlock(7, 9, plug_ins_value, Font, Brush, StringAlignment.Near, m_icon_size.Height + 1, 0, position.Y);

    }

    private void DrawSubMessageError(AdvListerRow row, string description, string status, System.Drawing.PointF position)
    {

      // This function combines the values and registers in one column
      if (row.Columns[9] + row.Columns[8] + row.Columns[7] <= 0) return;

      row.EnableColumnSeparator[7] = false;
      row.EnableColumnSeparator[8] = false;
      // A non-empty status draws the description in ErrorBrush, and an empty one in the normal
      // brush.
      if (status != "")
        row.DrawTextBlock(7, 9, description, Font, ErrorBrush, StringAlignment.Near, m_icon_size.Height + 1, 0, position.Y);
      else
        row.DrawTextBlock(7, 9, description, Font, Brush, StringAlignment.Near, m_icon_size.Height + 1, 0, position.Y);

    }

    /// <summary>
    /// Pads a time string for a right-aligned column, so the integer part and the unit field are
    /// each three characters wide. Empty input is returned empty.
    /// </summary>
    private string CalcTimeStrings(string time)
    {
      int size;

      if (time.Length == 0) return "";

      size = time.IndexOfAny(m_time_separator_list);

      // When a separator is found within the first four characters, the string is left-padded so
      // the separator sits at index 3. For example, "1.234 ms" has its separator at 1 and becomes
      // "  1.234 ms".
      if (size != -1 && size <= 3)
      {
        time = new string(' ', 3 - size) + time;
      }
      else
      {
        // Otherwise, a value and unit separated by one space get the value padded to three
        // characters and four spaces before the unit, so "12 us" becomes " 12    us". A value
        // longer than three characters is returned unchanged, and any other shape goes straight to
        // the unit padding below.
        string[] time_split = time.Split(new char[]{' '});
        
        if (time_split.Length == 2)
        {

          if (time_split[0].Length > 3) return time;

          time = new string(' ', 3 - time_split[0].Length) + time_split[0] + "    " + time_split[1];
        }
      }

      // Looks for a space among the last three characters. A two-character unit (space at
      // Length-3) gets one trailing space and a one-character unit gets two, so "  1.234 ms"
      // (length 10, space at 7, size 3) gains one space. With no such space, IndexOf gives -1,
      // size exceeds 3 and nothing is added.
      size = time.Length - time.IndexOf(' ', time.Length - 3);

      if (size == 3)
      {
        time += " ";
      }
      else if (size == 2)
      {
        time += "  ";
      }

      return time;
    }
  }
}

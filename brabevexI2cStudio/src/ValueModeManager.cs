/*
 * Defines the ten-column layout of the value trace view and sets up its context menu and row
 * renderer. The constructor first works out which optional time columns the connected board
 * supports. It then creates a ValueParser from the same hardware info, message list, map,
 * formatter and graphics, and gives it the same font. The availability flags go to a
 * ValueModeContextMenue, and every column starts visible. GetColumnList turns the menu's
 * per-column visibility array into AdvListerColumn objects. Their widths are measured from sample
 * strings and the status icon size, so they fit what ValueParser draws at the same indices.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Schema;


using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
  class ValueModeManager : MessageViewModeManager
  {
    /// <summary>
    /// Column indices. GetColumnList adds columns in exactly this order and ValueParser draws into
    /// the same indices, so the constants, the list order and the parser must change together.
    /// </summary>
    public const int NUMBER = 0;
    public const int STATUS = 1;
    public const int ADDRESS = 2;
    public const int MESSAGE_TIME = 3;
    public const int ABSOLUTE_TIME = 4;
    public const int IDLE_TIME = 5;
    public const int DIRECTION = 6;
    public const int VALUE = 7;
    public const int DATA = 8;
    public const int REGISTERS = 9;

    /// <summary>
    /// Size of the status icon bitmap, used to size the status, address and direction columns.
    /// </summary>
    private readonly System.Drawing.Size m_icon_size;
    bool m_idle_time_available;
    bool m_message_time_available;

    public ValueModeManager(HardwareInfo hwinfo, DorlenexTraceValueList msgs, DorlenexMap dorlenex_map, DorlenexTraceFormatter dorlenex_formatter, Graphics graph)
      : base(hwinfo, msgs, dorlenex_map, dorlenex_formatter, graph)
    {
      // Must run before the context menu is built, because the menu is set up from the two flags
      // this call assigns.
      UpdateLicence(hwinfo);

      // The parser gets the manager's font, so the widths measured below match the text it draws.
      Parser = new ValueParser(hwinfo, msgs, dorlenex_map, dorlenex_formatter, graph);
      Parser.Font = Font;
      m_icon_size = Properties.Resources.tracer__ok.Size;
      ContextMenue = new ValueModeContextMenue();
      ContextMenue.IdleTimeEnable = m_idle_time_available;
      ContextMenue.MessageTimeEnable = m_message_time_available;
      (ContextMenue as ValueModeContextMenue).Init(m_idle_time_available, m_message_time_available);
      ContextMenue.ColumnsVisibleStatusEv += new EventHandler<MessageViewerBasicContextStrip.ColumnsVisibleStatusEventArgs>(m_context_menue_ColumnsVisibleStatus);
      bool[] temp = new bool[this.ContextMenue.ColumnsVisibleStatus.Length];
      for (int i = 0; i < temp.Length; ++i) temp[i] = true;
      // The array length comes from the menu, so it matches the number of column toggles the menu
      // offers.
      this.ContextMenue.ColumnsVisibleStatus = temp;
    }

    /// <summary>
    /// Both time columns are enabled by default. Both are switched off for the two MODStick board
    /// types tested here, and any other board keeps both.
    /// </summary>
    private void UpdateLicence(HardwareInfo hwinfo)
    {

      m_idle_time_available = true;
      m_message_time_available = true;

      if (hwinfo.BoardType == BoardType.eBoardType_MODStickVh4_5 || hwinfo.BoardType == BoardType.eBoardType_ModStickVh5)
      {
        m_idle_time_available = false;
      }

      if (hwinfo.BoardType == BoardType.eBoardType_MODStickVh4_5 || hwinfo.BoardType == BoardType.eBoardType_ModStickVh5)
      {
        m_message_time_available = false;
      }
    }

    public override List<AdvListerColumn> ColumnList
    {
      get
      {
        return GetColumnList(ContextMenue.ColumnsVisibleStatus);
      }
    }

    /// <summary>
    /// column_settings needs at least ten entries, one per index constant, and each entry is passed
    /// through as that column's visibility.
    /// </summary>
    public override List<AdvListerColumn> GetColumnList(bool[] column_settings)
    {
      AdvListerColumn curr_list_column;
      int tmp_int;

      string[] default_column_names = 
      {
        "No." , "Status" , "Address", "Msg. Time", "Abs. Time", "Idle Time",
        "Dir" , "Value", "Data", "Registers"
      };

      string[] german_column_names = 
      {
        "Nr.", "Status", "Adresse", "Nachr. Dauer", "Abs. Zeit", "Leerlaufzeit",
        "Richtung", "Wert", "Daten", "Register"
      };

      // Both name arrays have ten entries, so copying either one fills column_names completely.
      string[] column_names = new string[german_column_names.Length];

      if (Language.IsGerman)
      {
        Array.Copy(german_column_names, column_names, german_column_names.Length);
      }
      else
      {
        Array.Copy(default_column_names, column_names, default_column_names.Length);
      }

      List<AdvListerColumn> column_list = new List<AdvListerColumn>();

      //No
      tmp_int = FontWidthManager.GetStringWidth(DummyGraphics, Font, MessageCount.ToString());
      // The width fits the message count written out, so the longest row number fits. For example,
      // with 1234 messages the string "1234" is measured.
      curr_list_column = AdvListerColumn.CreateColumnAbsolute(column_names[0], tmp_int, column_settings[0]);
      column_list.Add(curr_list_column);

      //Ack
      curr_list_column = AdvListerColumn.CreateColumnAbsolute(column_names[1], m_icon_size.Width * 3 + 5, column_settings[1]);
      // The status column holds three icons side by side (status, PEC, range) with small gaps.
      // With 16-pixel icons this is 3*16+5 = 53 pixels.
      column_list.Add(curr_list_column);

      //Address
      tmp_int = FontWidthManager.GetStringWidth(DummyGraphics, Font, "0x000");
      // Address takes 20 percent of the space but never less than one icon, plus the 2-pixel gap
      // ValueParser leaves after it, plus a three-digit hex address.
      curr_list_column = AdvListerColumn.CreateColumnPercentWithAbsoluteMinimum(column_names[2], 20, m_icon_size.Width + 2 + tmp_int, column_settings[2]);
      column_list.Add(curr_list_column);

      //msg time
      tmp_int = FontWidthManager.GetStringWidth(DummyGraphics, Font, "XXXXXXXXXXX");
      // tmp_int keeps this eleven-character width, and both the short absolute-time mode and the
      // idle-time column below reuse it.
      curr_list_column = AdvListerColumn.CreateColumnAbsolute(column_names[3], tmp_int, column_settings[3]);
      column_list.Add(curr_list_column);

      //abs time
      if (AbsTimeMode == MessageViewerControl.ABS_TIME_MODE.COMPLETE_MODE || AbsTimeMode == MessageViewerControl.ABS_TIME_MODE.RELATIVE_MODE)
      {
        // Complete and relative modes show the formatter's full timestamp string, so they get a
        // twenty-character width.
        curr_list_column = AdvListerColumn.CreateColumnAbsolute(column_names[4], FontWidthManager.GetStringWidth(DummyGraphics, Font, "XXXXXXXXXXXXXXXXXXXX"), column_settings[4]);
      }
      else
      {
        curr_list_column = AdvListerColumn.CreateColumnAbsolute(column_names[4], tmp_int, column_settings[4]);
      }
      column_list.Add(curr_list_column);

      //idle time
      curr_list_column = AdvListerColumn.CreateColumnAbsolute(column_names[5], tmp_int, column_settings[5]);

      column_list.Add(curr_list_column);

      //direction
      tmp_int = Math.Max(m_icon_size.Width, FontWidthManager.GetStringWidth(DummyGraphics, Font, column_names[6]));
      // Direction shows only a TX or RX icon, but the column is never narrower than its own header
      // text.
      curr_list_column = AdvListerColumn.CreateColumnAbsolute(column_names[6], tmp_int, column_settings[6]);
      column_list.Add(curr_list_column);

      tmp_int = FontWidthManager.GetStringWidth(DummyGraphics, Font, "XXXXXX");
      // Value and Data each take 40 percent. Their minimums are six characters and one two-byte
      // hex sample respectively.
      curr_list_column = AdvListerColumn.CreateColumnPercentWithAbsoluteMinimum(column_names[7], 40, tmp_int, column_settings[7]);
      column_list.Add(curr_list_column);

      //i2c value
      tmp_int = FontWidthManager.GetStringWidth(DummyGraphics, Font, "00 00 ");

      curr_list_column = AdvListerColumn.CreateColumnPercentWithAbsoluteMinimum(column_names[8], 40, tmp_int, column_settings[8]);
      column_list.Add(curr_list_column);

      tmp_int = FontWidthManager.GetStringWidth(DummyGraphics, Font, "XXXXXXXXXXXXXXXX");

      // Registers get a fixed sixteen-character width and do not share spare space.
      curr_list_column = AdvListerColumn.CreateColumnAbsolute(column_names[9], tmp_int, column_settings[9]);
      column_list.Add(curr_list_column);

      return column_list;
    }
  }
}

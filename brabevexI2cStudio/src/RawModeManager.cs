/*
 * Supplies the column layout for the raw message view and wires up its parser and context menu.
 * The constructor first works out which time columns the board supports. It then hands the same
 * trace data, map, formatter and graphics to a new RawParser and builds a RawModeContextMenue from
 * those flags. Last, it marks every column visible. ColumnList rebuilds the nine columns on each
 * read from the menu's visibility array. The index constants tie that array, the header texts and
 * the parser's column numbers together.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    class RawModeManager : MessageViewModeManager
    {
        /// <summary>
        /// Column indices 0 to 8 in display order. They index the visibility array, the header text
        /// arrays and the built column list, so changing the order means changing all of them.
        /// </summary>
        public const int NUMBER = 0;
        public const int STATUS = NUMBER + 1;
        public const int ADDRESS = STATUS + 1;
        public const int MESSAGE_TIME = ADDRESS + 1;
        public const int ABSOLUTE_TIME = MESSAGE_TIME + 1;
        public const int IDLE_TIME = ABSOLUTE_TIME + 1;
        public const int DIRECTION = IDLE_TIME + 1;
        public const int LENGTH = DIRECTION + 1;
        public const int DATA = LENGTH + 1;

        /// <summary>
        /// Taken from the OK tracer bitmap and used to size the status, address and direction
        /// columns around their icons.
        /// </summary>
        private Size m_icon_size;

        /// <summary>
        /// Both flags are set by UpdateLicence and decide whether the matching context menu entries
        /// are enabled.
        /// </summary>
        private bool m_idle_time_available;
        private bool m_message_time_available;

        public RawModeManager(HardwareInfo hwinfo, DorlenexTraceValueList msgs,
            DorlenexMap dorlenex_map, DorlenexTraceFormatter dorlenex_formatter, 
            Graphics graph)
            : base(hwinfo, msgs, dorlenex_map, dorlenex_formatter, graph)
        {            
            // Must run before the context menu is built, because the menu setup below reads the
            // two flags.
            UpdateLicence(hwinfo);
            
            Parser = new RawParser(hwinfo, msgs, dorlenex_map, dorlenex_formatter, graph);
            // The parser draws with the same font that GetColumnList measures its widths with.
            Parser.Font = Font;
                       
            m_icon_size = Properties.Resources.tracer__ok.Size;

            ContextMenue = new RawModeContextMenue();
            ContextMenue.IdleTimeEnable = m_idle_time_available;
            ContextMenue.MessageTimeEnable = m_message_time_available;
            (ContextMenue as RawModeContextMenue).Init(m_idle_time_available, m_message_time_available);
            ContextMenue.ColumnsVisibleStatusEv += 
                new System.EventHandler<MessageViewerBasicContextStrip.ColumnsVisibleStatusEventArgs>(
                m_context_menue_ColumnsVisibleStatus);

            // Starts with every column visible. The array length comes from the menu, and
            // GetColumnList reads indices up to DATA, so it needs at least nine entries.
            bool[] temp = new bool[ContextMenue.ColumnsVisibleStatus.Length];
            for (int i = 0; i < temp.Length; i++)
            {
                temp[i] = true;
            }
            ContextMenue.ColumnsVisibleStatus = temp;
        }

        private void UpdateLicence(HardwareInfo hwinfo)
        {
            m_idle_time_available = true;
            m_message_time_available = true;
            // On the two multi-bus board types both idle time and message time are switched off;
            // every other board keeps both enabled.
            if(hwinfo.BoardType == BoardType.TBSI3C4_MULTI_BUS_BOARD
                || hwinfo.BoardType == BoardType.TBSIANY_MULTI_BUS_BOARD)
            {
            	m_idle_time_available = false;
            }            
            if(hwinfo.BoardType == BoardType.TBSI3C4_MULTI_BUS_BOARD
                || hwinfo.BoardType == BoardType.TBSIANY_MULTI_BUS_BOARD)
            {
            	m_message_time_available = false;
            }
        }

        public override System.Collections.Generic.List<AdvListerColumn> ColumnList
        {
            get
            {
                // Built fresh on every read, so changes to visibility, font, message count or
                // absolute time mode take effect at the next access.
                return GetColumnList(ContextMenue.ColumnsVisibleStatus);
            }
        }

        public override System.Collections.Generic.List<AdvListerColumn> GetColumnList(bool[] column_settings)
        {         
            AdvListerColumn column_tmp;
            int width;
            string[] en_text = { "No.", "Status", "Address",
                "Msg. Time", "Abs. Time", "Idle Time", 
                "Dir", "Length", "Data" };
            string[] de_text = { "Nr.", "Status", "Adresse", 
                "Nachr. Dauer", "Abs. Zeit", "Leerlaufzeit", 
                "Richtung", "Länge", "Daten"};
            // Header texts are picked by language, and both arrays follow the column constants.
            string[] text = new string[de_text.Length];
            if (Language.IsGerman)
            {
                Array.Copy(de_text, text, de_text.Length);
            }
            else
            {
                Array.Copy(en_text, text, en_text.Length);
            }
            List<AdvListerColumn> list = new List<AdvListerColumn>();
            // Width of the message count as text, e.g. 12345 messages size the column to the
            // string "12345".
            width = FontWidthManager.GetStringWidth(DummyGraphics, Font, MessageCount.ToString());
            column_tmp = AdvListerColumn.CreateColumnAbsolute(text[NUMBER], width, 
                column_settings[NUMBER]);
            list.Add(column_tmp);
            //Status
            column_tmp = AdvListerColumn.CreateColumnAbsolute(text[STATUS], 
                m_icon_size.Width * 3 + 5, column_settings[STATUS]);
            // The status column above holds three icons side by side (status, speed, start/stop)
            // plus five pixels of margin.
            list.Add(column_tmp);
            //Adresse
            width = FontWidthManager.GetStringWidth(DummyGraphics, Font, "0x000");
            // Takes 20 percent of the spare width, but never less than an address icon, a 2 pixel
            // gap and the text "0x000".
            column_tmp = AdvListerColumn.CreateColumnPercentWithAbsoluteMinimum(text[ADDRESS],
                20, m_icon_size.Width + 2 + width, column_settings[ADDRESS]);
            list.Add(column_tmp);
            //Nachrichtendauer
            width = FontWidthManager.GetStringWidth(DummyGraphics, Font, "XXXXXXXXXXX");
            // The width of eleven X characters stays in width and is reused by the short absolute
            // time and the idle time columns.
            column_tmp = AdvListerColumn.CreateColumnAbsolute(text[MESSAGE_TIME], 
                width, column_settings[MESSAGE_TIME]);
            list.Add(column_tmp);
            //Absolute Zeit
            if (AbsTimeMode == MessageViewerControl.ABS_TIME_MODE.COMPLETE_MODE ||
                AbsTimeMode == MessageViewerControl.ABS_TIME_MODE.RELATIVE_MODE)
            {
                // Complete and relative mode print full timestamps, so they get room for twenty
                // characters.
                column_tmp = AdvListerColumn.CreateColumnAbsolute(text[ABSOLUTE_TIME],
                    FontWidthManager.GetStringWidth(DummyGraphics, Font, "XXXXXXXXXXXXXXXXXXXX"), column_settings[ABSOLUTE_TIME]);
            }
            else
            {
                column_tmp = AdvListerColumn.CreateColumnAbsolute(text[ABSOLUTE_TIME],
                    width, column_settings[ABSOLUTE_TIME]);
            }
            list.Add(column_tmp);
            //Leerlaufzeit
            column_tmp = AdvListerColumn.CreateColumnAbsolute(text[IDLE_TIME],
                width, column_settings[IDLE_TIME]);
            list.Add(column_tmp);
            //Richtung
            width = Math.Max(m_icon_size.Width + 2, FontWidthManager.GetStringWidth(DummyGraphics, Font, text[DIRECTION]));
            // Wide enough for the direction icon or the header text, whichever is wider.
            column_tmp = AdvListerColumn.CreateColumnAbsolute(text[DIRECTION], 
                width, column_settings[DIRECTION]);
            list.Add(column_tmp);
            //Länge
            width = FontWidthManager.GetStringWidth(DummyGraphics, Font, "XXXXXX");
            column_tmp = AdvListerColumn.CreateColumnAbsolute(text[LENGTH], 
                width, column_settings[LENGTH]);
            list.Add(column_tmp);
            width = FontWidthManager.GetStringWidth(DummyGraphics, Font, "00 00 ");
            // Data takes 80 percent of the spare width, with at least the width of "00 00 ".
            column_tmp = AdvListerColumn.CreateColumnPercentWithAbsoluteMinimum(text[DATA], 80, 
                width, column_settings[DATA]);
            list.Add(column_tmp);
            return list;
        }
    }
}

/*
 * Implements the register view mode of the message viewer. It decides which optional time columns
 * the connected board supports, creates a RegisterParser to draw the rows, and creates a
 * RegisterModeContextMenue for showing or hiding columns. The constructor must run UpdateLicence
 * before it sets up the context menu, because the menu's enable flags are copied from the two
 * availability fields. GetColumnList turns the menu's per-column visibility flags into the column
 * layout, adding columns in the order given by the index constants.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    class RegisterModeManager : MessageViewModeManager
    {
        /// <summary>
        /// Column indices, numbered 0 to 8 in the order GetColumnList adds the columns. The
        /// visibility array passed to GetColumnList uses this numbering, and so do the literal
        /// column numbers RegisterParser checks in row.Columns.
        /// </summary>
        public const int NUMBER = 0;
        public const int STATUS = 1;
        public const int ADDRESS = 2;
        public const int MESSAGE_TIME = 3;
        public const int ABSOLUTE_TIME = 4;
        public const int IDLE_TIME = 5;
        public const int DIRECTION = 6;
        public const int REGISTER = 7;
        public const int DATA = 8;

        /// <summary>
        /// Size of the tracer OK bitmap, used as the icon size when column widths are computed.
        /// </summary>
        private Size m_icon_size;

        /// <summary>
        /// Whether the idle time and message time columns can be offered. UpdateLicence sets these,
        /// and the constructor passes them to the context menu.
        /// </summary>
        private bool m_idle_time_available;
        private bool m_message_time_available;

        public RegisterModeManager(HardwareInfo hwinfo, DorlenexTraceValueList msgs, DorlenexMap dorlenex_map, DorlenexTraceFormatter dorlenex_formatter, Graphics graph)
            : base(hwinfo, msgs, dorlenex_map, dorlenex_formatter, graph)
        {
            // Must run first, because the availability flags it sets are read further down when
            // the context menu is configured.
            UpdateLicence(hwinfo);

            // The parser gets the same trace list, map, formatter and graphics as this manager. It
            // is also handed the manager's font, so its drawn text matches the widths measured in
            // GetColumnList.
            Parser = new RegisterParser(hwinfo, msgs, dorlenex_map, dorlenex_formatter, graph);
            Parser.Font = Font;
            m_icon_size = Properties.Resources.tracer__ok.Size;

            ContextMenue = new RegisterModeContextMenue();
            ContextMenue.IdleTimeEnable = m_idle_time_available;
            ContextMenue.MessageTimeEnable = m_message_time_available;
            ((RegisterModeContextMenue)ContextMenue).Init(m_idle_time_available, m_message_time_available);
            ContextMenue.ColumnsVisibleStatusEv += new EventHandler<MessageViewerBasicContextStrip.ColumnsVisibleStatusEventArgs>(m_context_menue_ColumnsVisibleStatus);
            // Every column starts visible; the array length comes from the menu, so there is one
            // entry per menu column.
            bool[] definition = new bool[ContextMenue.ColumnsVisibleStatus.Length];
            for (int i = 0; i < definition.Length; ++i)
                definition[i] = true;
            ContextMenue.ColumnsVisibleStatus = definition;
        }

        /// <summary>
        /// Both time columns default to available and are switched off only for the two plug board
        /// types checked below; any other board keeps both.
        /// </summary>
        private void UpdateLicence(HardwareInfo hwinfo)
        {
            m_idle_time_available = true;
            m_message_time_available = true;
            if (hwinfo.BoardType == BoardType.I2C_V_LOGG_PLUG__BOARD || hwinfo.BoardType == BoardType.I2C_V_WIRE_PLUG__BOARD)
            {
                m_idle_time_available = false;
            }
            if (hwinfo.BoardType == BoardType.I2C_V_LOGG_PLUG__BOARD || hwinfo.BoardType == BoardType.I2C_V_WIRE_PLUG__BOARD)
            {
                m_message_time_available = false;
            }
        }

        public override List<AdvListerColumn> ColumnList
        {
            get 
            {
                // Rebuilt on every read from the menu's current visibility flags, so a change in
                // the menu shows up the next time the columns are requested.
                return GetColumnList(ContextMenue.ColumnsVisibleStatus);
            }
        }

        /// <summary>
        /// column_settings must hold at least nine entries, indexed by the constants above. A
        /// hidden column is still added, with its flag passed through. Widths are measured with the
        /// current Font on DummyGraphics, so they follow font changes.
        /// </summary>
        public override List<AdvListerColumn> GetColumnList(bool[] column_settings)
        {
            AdvListerColumn column;
            int width;
            string[] column_names_english = new string[] 
                                              { "No.", 
                                                "Status", 
                                                "Address", 
                                                "Msg. Time", 
                                                "Abs. Time",
                                                "Idle Time",
												"Dir", 
                                                "Register",
                                                "Data" };
            string[] column_names_german = new string[]
                                             {  "Nr.",
                                                "Status", 
                                                "Adresse", 
                                                "Nachr. Dauer",
                                                 "Abs. Zeit",
                                                "Leerlaufzeit",
                                                "Richtung", 
                                                "Register",
                                                "Daten" };
            // Both name arrays have nine entries in the order of the index constants; the copy
            // picks one set by the user interface language.
            string[] column_names = new string[column_names_german.Length];
            if (Language.IsGerman)
                Array.Copy(column_names_german, column_names, column_names_german.Length);
            else
                Array.Copy(column_names_english, column_names, column_names_english.Length);

            List<AdvListerColumn> columns = new List<AdvListerColumn>();
            // Sized to the digit count of the message total: with 12345 messages the column is as
            // wide as the text 12345.
            width = FontWidthManager.GetStringWidth(DummyGraphics, Font, MessageCount.ToString());
            column = AdvListerColumn.CreateColumnAbsolute(column_names[NUMBER], width, column_settings[NUMBER]);
            columns.Add(column);

            // Room for two icons side by side plus 3 pixels, because RegisterParser draws the PEC
            // icon at x = 3 + icon width next to the status icon. The header text width wins if it
            // is larger.
            width = Math.Max(m_icon_size.Width * 2 + 3, FontWidthManager.GetStringWidth(DummyGraphics, Font, "Status"));
            column = AdvListerColumn.CreateColumnAbsolute(column_names[STATUS], width, column_settings[STATUS]);
            columns.Add(column);

            width = FontWidthManager.GetStringWidth(DummyGraphics, Font, "0x000");
            // Takes 20 percent of the space, but never less than one icon, a 2 pixel gap and the
            // text 0x000, since the parser draws the address text at icon width + 2.
            column = AdvListerColumn.CreateColumnPercentWithAbsoluteMinimum(column_names[ADDRESS], 20, m_icon_size.Width + 2 + width, column_settings[ADDRESS]);
            columns.Add(column);

            width = FontWidthManager.GetStringWidth(DummyGraphics, Font, "XXXXXXXXXXX");
            column = AdvListerColumn.CreateColumnAbsolute(column_names[MESSAGE_TIME], width, column_settings[MESSAGE_TIME]);
            columns.Add(column);

            // Complete and relative modes show a full time string and get a wider column of twenty
            // X characters; other modes reuse the eleven X width measured for the message time.
            if (AbsTimeMode == MessageViewerControl.ABS_TIME_MODE.COMPLETE_MODE ||
                AbsTimeMode == MessageViewerControl.ABS_TIME_MODE.RELATIVE_MODE)
            {
                column = AdvListerColumn.CreateColumnAbsolute(column_names[ABSOLUTE_TIME],
                    FontWidthManager.GetStringWidth(DummyGraphics, Font, "XXXXXXXXXXXXXXXXXXXX"), column_settings[ABSOLUTE_TIME]);
            }
            else
            {
                column = AdvListerColumn.CreateColumnAbsolute(column_names[ABSOLUTE_TIME], width, column_settings[ABSOLUTE_TIME]);
            }
            columns.Add(column);

            // width still holds the eleven X measurement from the message time column.
            column = AdvListerColumn.CreateColumnAbsolute(column_names[IDLE_TIME], width, column_settings[IDLE_TIME]);
            columns.Add(column);

            width = Math.Max(m_icon_size.Width + 2, FontWidthManager.GetStringWidth(DummyGraphics, Font, column_names[DIRECTION]));
            column = AdvListerColumn.CreateColumnAbsolute(column_names[DIRECTION], width, column_settings[DIRECTION]);
            columns.Add(column);

            width = FontWidthManager.GetStringWidth(DummyGraphics, Font, "XXXXXX");
            // Register and data columns take 40 percent each, each with a minimum of six X
            // characters.
            column = AdvListerColumn.CreateColumnPercentWithAbsoluteMinimum(column_names[REGISTER], 40, width, column_settings[REGISTER]);
            columns.Add(column);

            width = FontWidthManager.GetStringWidth(DummyGraphics, Font, "XXXXXX");
            column = AdvListerColumn.CreateColumnPercentWithAbsoluteMinimum(column_names[DATA], 40, width, column_settings[DATA]);
            columns.Add(column);

            return columns;
        }
    }
}

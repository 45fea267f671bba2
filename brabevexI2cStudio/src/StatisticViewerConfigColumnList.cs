using System;
using System.Collections;
using XPTable.Models;

namespace brabevex.I2cStudio
{
    // Klasse, die alle Spalten angibt und verwaltet
    public class StatisticViewerConfigColumnList
    {

        /// <summary>
        /// Each list type stores visibility under its own key prefix: visible_, export_ or
        /// clipboard_.
        /// </summary>
        public enum EColumnListType
        {
            VISIBLE = 0,
            EXPORT = 1,
            EXPORT_CLIPBOARD = 2,
        }

        // Liefert den Typ der Liste
        public EColumnListType ListType { get; private set; }
        /// <summary>
        /// Selects which sublist an accessor works on; any other value falls back to all columns.
        /// </summary>
        public enum EGraphTextColumn
        {
            GRAPH_COLUMN = 0,
            TEXT_COLUMN = 1,
            ALL_COLUMNS = 2
        }

        // Member
        private ArrayList m_columns;           // Alle Spalten
        /// <summary>
        /// Text and chart sublists are filled once in AddColumn from the Graph flag; changing Graph
        /// afterwards does not move a column.
        /// </summary>
        private ArrayList m_text_columns;      // Textspalten
        private ArrayList m_graph_columns;     // Grafikspalten
        /// <summary>
        /// The visible lists are filled only by CreateVisibleColumnsList and are not updated when
        /// Visible changes.
        /// </summary>
        private ArrayList m_visible_columns;       // Alle visiblen Spalten
        private ArrayList m_visible_text_columns;   // Alle visiblen TEXT-spalten
        private ArrayList m_visible_graph_columns;  // Alle visiblen Graph-spalten



        // Konstruktor
        public StatisticViewerConfigColumnList(EColumnListType list_type)
        {
            // Member initialisieren
            m_columns = new ArrayList();
            m_text_columns = new ArrayList();
            m_graph_columns = new ArrayList();
            m_visible_columns = new ArrayList();
            m_visible_text_columns = new ArrayList();
            m_visible_graph_columns = new ArrayList();
            ListType = list_type;
        }


        // Copyierkonstruktor
        public StatisticViewerConfigColumnList(StatisticViewerConfigColumnList source)
        {
            // Member initialisieren
            m_columns = new ArrayList();
            // Copy below duplicates each column and clears the visible lists, so CreateColumnList
            // must run again before the visible accessors return any columns.
            m_text_columns = new ArrayList();
            m_graph_columns = new ArrayList();
            m_visible_columns = new ArrayList();
            m_visible_text_columns = new ArrayList();
            m_visible_graph_columns = new ArrayList();
            // Kopie anlegen
            Copy(source);
        }

        // Kopieren
        public bool Copy(StatisticViewerConfigColumnList source)
        {
            // Parameter prüfen
            if (source == null)
                return false;

            // Alle Spalten löschen
            DeleteColumns();
            // Spalten kopieren
            for (int i = source.m_columns.Count - 1, counter = 0; counter <= i; counter++)
            {
                // Eine Spalten kopieren und an Liste anhängen
                AddColumn(new StatisticViewerConfigColumn(source.GetColumn(counter, StatisticViewerConfigColumnList.EGraphTextColumn.ALL_COLUMNS)));
            }
            // Typ kopieren
            ListType = source.ListType;
            // Ok
            return true;
        }

        // Vergleicht zwei ListenObjekte
        public bool Compare(StatisticViewerConfigColumnList compare)
        {
            // Parameter prüfen
            if (compare == null)
                return false;

            // Vergleichen der Spalten im Detail
            // Alle Spalten
            int i = compare.m_columns.Count - 1;
            // Compares only the full column list, in order; ListType and the visible lists play no
            // part.
            if (i != m_columns.Count - 1)
                return false;

            for (int counter = 0; counter <= i; counter++)
            {
                if (!GetColumn(counter, EGraphTextColumn.ALL_COLUMNS).Compare(compare.GetColumn(counter, EGraphTextColumn.ALL_COLUMNS)))
                    return false;
            }
            // Ok 
            return true;
        }

        // Methode zum Hinzufuegen einer Spalte, und aktivieren
        public bool AddColumnVisible(StatisticViewerConfigColumn NewColumn)
        {
            // Spalte anzeigen
            NewColumn.Visible = true;

            // An Liste anhaengen
            return AddColumn(NewColumn);
        }

        // Methode zum Hinzufuegen einer Spalte, ohen zu aktivieren
        public bool AddColumn(StatisticViewerConfigColumn NewColumn)
        {
            // Parameter kontrollieren
            if (NewColumn == null)
                return false;
            // Spalte anfuegen
            m_columns.Add(NewColumn);

            // Art der Spalte, Darstellung Grafik, oder text
            if (NewColumn.Graph == false)
                m_text_columns.Add(NewColumn);
            else
                m_graph_columns.Add(NewColumn);
            // The list keeps the passed object, not a copy, so later changes by the caller show up
            // here. The visible lists are not updated.
            return true;
        }

        // Methode, die alle Spalten und ihren Speicher löscht
        public void DeleteColumns()
        {
            // Liste löschen
            m_columns.Clear();
            // The visible lists are cleared too, so they stay empty until they are rebuilt.
            m_text_columns.Clear();
            m_graph_columns.Clear();
            m_visible_columns.Clear();
            m_visible_text_columns.Clear();
            m_visible_graph_columns.Clear();
        }

        // Liefert maximale Anzahl an Spalten
        public int GetMaxColumn(EGraphTextColumn col_type)
        {
            // Gewünschte Spalte heraussuchen
            ArrayList list = m_columns;
            // Returns the last index, not the count: 4 columns give 3, an empty list gives -1;
            // callers loop with <=.
            switch (col_type)
            {
                case EGraphTextColumn.ALL_COLUMNS:
                    list = m_columns;
                    break;
                case EGraphTextColumn.TEXT_COLUMN:
                    list = this.m_text_columns;
                    break;
                case EGraphTextColumn.GRAPH_COLUMN:
                    list = this.m_graph_columns;
                    break;
                default:
                    break;
            }
            return list.Count - 1;
        }
        // Methode liefert die Anzahl der benutzten Spalten
        public int GetMaxUsedColumn(EGraphTextColumn col_type)
        {
            // Alle Spalten gehen
            int max_col = GetMaxColumn(col_type);
            // Counts used columns minus one, not the index of the last used one. Example: 5
            // columns of which 3 are used give 2; none used gives -1.
            int max_used_col = -1;
            for (int counter = 0; counter <= max_col; counter++)
            {
                if (GetColumn(counter, col_type).Used)
                    max_used_col++;
            }
            return max_used_col;

        }

        // Methode liefert eine Spalte zurück
        public StatisticViewerConfigColumn GetColumn(int index, EGraphTextColumn col_type)
        {
            // Gewünschte Spalte heraussuchen
            ArrayList list = m_columns;
            switch (col_type)
            {
                case EGraphTextColumn.ALL_COLUMNS:
                    list = m_columns;
                    break;
                case EGraphTextColumn.TEXT_COLUMN:
                    list = this.m_text_columns;
                    break;
                case EGraphTextColumn.GRAPH_COLUMN:
                    list = this.m_graph_columns;
                    break;
                default:
                    break;
            }
            // Parameter kontrollieren
            if (index < 0 || index > list.Count - 1)
                return null;

            // Als Spaltenobjekt umwandeln
            return (StatisticViewerConfigColumn)list[index];
        }

        /// <summary>
        /// Only clears the Visible flags; the visible lists keep their content until they are
        /// rebuilt.
        /// </summary>
        public void HideAllGraphColumns(EColumnListType column_type)
        {
            // Alle Spalten gehen
            int max_col = GetMaxColumn(EGraphTextColumn.GRAPH_COLUMN);
            for (int counter = 0; counter <= max_col; counter++)
            {
                // Spalten-Objekt
                StatisticViewerConfigColumn c_column = GetColumn(counter, EGraphTextColumn.GRAPH_COLUMN);
                if (c_column == null)
                    return;
                // Spalte ausblenden
                c_column.Visible = false;
            }
        }
        // Methode die eine Spalte zurückliefert, die per Name gesucht wird
        // Durchsucht alle Spalten
        public StatisticViewerConfigColumn GetColumn(string caption, bool config_column, EGraphTextColumn col_type)
        {
            // Gewünschte Spalte heraussuchen
            ArrayList list = m_columns;
            switch (col_type)
            {
                case EGraphTextColumn.ALL_COLUMNS:
                    list = m_columns;
                    break;
                case EGraphTextColumn.TEXT_COLUMN:
                    list = this.m_text_columns;
                    break;
                case EGraphTextColumn.GRAPH_COLUMN:
                    list = this.m_graph_columns;
                    break;
                default:
                    break;
            }
            // Variablen 
            StatisticViewerConfigColumn column;
            string string_compare;
            int found_index = -1;

            // Alle Spalten gehen
            for (int i = 0; i < list.Count && found_index == -1; i++)
            {
                // Spaltenobjekt und Stringname holen
                column = (StatisticViewerConfigColumn)list[i];
                // config_column selects matching on the settings key instead of the caption; the
                // first match wins, and null is returned when nothing matches.
                string_compare = config_column ? column.ConfigName : column.Caption;

                // Überschrift vergleichen
                if (caption == string_compare)
                    found_index = i;
            }
            // Bereich prüfen
            if (found_index < 0 || found_index > list.Count - 1)
                return null;

            // Als Spaltenobjekt umwandeln
            return (StatisticViewerConfigColumn)list[found_index];
        }

        // Methode liefert eine aktivierte Spalte zurück
        // Die Methode CreateColumnList muss vorher aufgerufen werden
        // um die Kennziffern für m_visible_columns, _m_visible_text_columns und _m_visible_graph_columns
        // anzulegen
        public int CreateColumnList()
        {
            // Ermitteln der maximalen Spalte, die Darstellt wird und zurückliefern
            return CreateVisibleColumnsList();
        }

        /// <summary>
        /// Reads the lists from the last rebuild; Visible changes made since then are not
        /// reflected.
        /// </summary>
        public StatisticViewerConfigColumn GetColumnCreatedList(int index, EGraphTextColumn col_type)
        {
            // Gewünschte Spalte heraussuchen
            ArrayList list = m_visible_columns;
            switch (col_type)
            {
                case EGraphTextColumn.ALL_COLUMNS:
                    list = m_visible_columns;
                    break;
                case EGraphTextColumn.TEXT_COLUMN:
                    list = this.m_visible_text_columns;
                    break;
                case EGraphTextColumn.GRAPH_COLUMN:
                    list = this.m_visible_graph_columns;
                    break;
                default:
                    break;
            }

            // Parameter kontrollieren
            if (index < 0 || index > list.Count - 1)
                return null;

            // Als Spaltenobjekt umwandeln
            return (StatisticViewerConfigColumn)list[index];
        }
        // Liefert maximale Anzahl an visiblen Spalten
        public int GetMaxCreatedColumnList(EGraphTextColumn col_type)
        {
            // Gewünschte Spalte heraussuchen
            ArrayList list = m_visible_columns;
            // Last index of the chosen visible list, -1 when it is empty.
            switch (col_type)
            {
                case EGraphTextColumn.ALL_COLUMNS:
                    list = m_visible_columns;
                    break;
                case EGraphTextColumn.TEXT_COLUMN:
                    list = this.m_visible_text_columns;
                    break;
                case EGraphTextColumn.GRAPH_COLUMN:
                    list = this.m_visible_graph_columns;
                    break;
                default:
                    break;
            }
            return list.Count - 1;
        }

        // Prüfen, ob die Spalte in der Graphikanzeige ist
        public bool CheckColumnTypeInGraph(StatisticViewerConfigColumn check_column)
        {
            // Methode prüft, ob gleiche Typen in der Graphik sind
            return CheckEnableGraphCol(check_column);
        }

        // Methode setzt die Sichtbarkeit bei allen Listen aus der angegebenen Liste
        // Wird zum Speichern der Datei ausgewertet
        public bool SetVisibleExportColumns(StatisticViewerConfigColumnList source)
        {
            // Alle Spalten durchgehen
            for (int counter = 0; counter < m_columns.Count; counter++)
            {
                // Spalte ermittlen
                StatisticViewerConfigColumn export_config_column = (StatisticViewerConfigColumn)m_columns[counter];
                // Referenz holen
                StatisticViewerConfigColumn visible_column = (StatisticViewerConfigColumn)(source.m_columns[counter]);
                // Spalten-zustand kopieren
                export_config_column.Visible = visible_column.Visible;
            }
            // Pairs columns by position, so the source must have at least as many columns in the
            // same order. The visible lists are not rebuilt here.
            return true;
        }

        // Konfigurationswerte speichern
        public bool WriteConfiguration(ConfigurationStorage config)
        {
            // Parameter prüfen
            if (config == null)
                return false;

            // Prefix je nach Kopiertyp
            string prefix = "visible_";
            // Example: in an export list a chart column captioned "Bytes" in English is stored as
            // "export_Graphic__Bytes", a text column as "export_Bytes".
            switch (this.ListType)
            {
                case EColumnListType.EXPORT:
                    prefix = "export_";
                    break;
                case EColumnListType.EXPORT_CLIPBOARD:
                    prefix = "clipboard_";
                    break;
            }

            // Alle Spalten listen
            int max_col = GetMaxColumn(EGraphTextColumn.ALL_COLUMNS);
            for (int counter = 0; counter <= max_col; counter++)
            {
                // Spaltenobjekt ermitteln
                StatisticViewerConfigColumn column = GetColumn(counter, EGraphTextColumn.ALL_COLUMNS);
                if (column != null)
                    column.WriteConfiguration(config, prefix);
            }

            // Ok
            return true;
        }

        // Konfigurationswerte laden
        public bool ReadConfiguration(ConfigurationStorage config)
        {
            // Parameter prüfen
            if (config == null)
                return false;
            // Prefix je nach Kopiertyp
            string prefix = "visible_";
            switch (this.ListType)
            {
                case EColumnListType.EXPORT:
                    prefix = "export_";
                    break;
                case EColumnListType.EXPORT_CLIPBOARD:
                    prefix = "clipboard_";
                    break;
            }

            // Unsichtbare Grafikspalten
            bool hide_graph_column = false;

            // Alle Spalten listen
            int max_col = GetMaxColumn(EGraphTextColumn.ALL_COLUMNS);
            // Every column is read; only the first chart column read as visible stays visible.
            for (int counter = 0; counter <= max_col; counter++)
            {
                // Spaltenobjekt ermitteln
                StatisticViewerConfigColumn column = GetColumn(counter, EGraphTextColumn.ALL_COLUMNS);
                if (column != null)
                {
                    // Spalten Daten laden
                    column.ReadConfiguration(config, prefix);

                    // Spezialbehandling für Spalten, die in der Graphik angezeigt werden sollen
                    // Hat eine Grafikspalte den Wert sichtbar, dann alle anderen Sichtbarkeiten löschen
                    // Wert auslesen 
                    if (column.Graph == true && hide_graph_column)
                        column.Visible = false;
                    else if (column.Graph == true && column.Visible)
                    {
                        // Anderer Grafischer Spalten
                        HideAllGraphColumns(EColumnListType.VISIBLE);
                        // Grafische Spalte anzeigen
                        column.Visible = true;
                        // Always true here. Only this chart column stays visible; later chart
                        // columns are hidden after being read.
                        hide_graph_column = column.Graph;
                    }
                }
                // Falls irgendwann Grafische Spalten unsichtbar gemacht worden sind, dann Liste neu erstellen
                this.CreateVisibleColumnsList();
            }
            // The visible lists are rebuilt after each processed column, so they match the state
            // after the last one read; with no columns they keep their old content.
            return true;
        }

        // Anlegen der Spaltenliste
        private int CreateVisibleColumnsList()
        {
            // Ermittelt alle visiblen Spalten und liefert Anzahl der Spalten zurück
            StatisticViewerConfigColumn column;
            // Returns the last index of the combined visible list, -1 when nothing is selected.
            // Example: 2 text and 1 chart column selected give 2.
            int column_index, last_index;
            int max_column = -1;

            // Listen holen
            ArrayList _visible_list = m_visible_columns;
            ArrayList _visible_text_list = m_visible_text_columns;
            ArrayList _visible_graph_list = m_visible_graph_columns;

            // Prüfung
            if (_visible_list == null)
                return -1;
            if (_visible_text_list == null)
                return -1;
            if (_visible_graph_list == null)
                return -1;
            // Alle Listen löschen
            _visible_list.Clear();
            _visible_text_list.Clear();
            _visible_graph_list.Clear();

            // Alle Spalten auflisten und in die richtige Liste einsortieren
            column = null;
            max_column = -1;
            for (last_index = m_columns.Count - 1, column_index = 0; column_index <= last_index; column_index++)
            {
                // Spalten holen
                column = (StatisticViewerConfigColumn)m_columns[column_index];

                // Prüfen, ob die Spalte übernommen wird
                bool edit_column = false;
                // VISIBLE takes every visible column; both export types also drop columns whose
                // first type is NONE. Used plays no part.
                switch (this.ListType)
                {
                    case EColumnListType.VISIBLE:
                        if (column.Visible == true)
                            edit_column = true;
                        break;
                    case EColumnListType.EXPORT:
                        // Hier wird die Spalte "Times" herausgeschmissen
                        if (column.Visible == true && column.ValueType[0] != StatisticViewerConfigColumn.EColumnType.NONE)
                            edit_column = true;
                        break;
                    case EColumnListType.EXPORT_CLIPBOARD:
                        // Hier wird die Spalte "Times" herausgeschmissen
                        if (column.Visible == true && column.ValueType[0] != StatisticViewerConfigColumn.EColumnType.NONE)
                            edit_column = true;
                        break;
                    default:
                        break;
                }

                // Falls die Spalte bearbeitet werden soll, dann den Spalteninhalt übernehmen
                if (edit_column)
                {
                    // Text oder Grafik
                    if (column.Graph == false)
                    {
                        // Text Graphic Zellen prüfen, und in die Suchliste einordnen
                        if (CheckEnableGraphCol(column) == false)
                        {
                            // A text column is taken only when no visible chart column shares any
                            // of its value types, so a figure is not shown both as text and as a
                            // chart.
                            _visible_list.Add(column);
                            _visible_text_list.Add(column);
                            max_column++;
                        }
                    }
                    else
                    {
                        // Grafische Darstellung
                        _visible_list.Add(column);
                        // A selected chart column is always taken.
                        _visible_graph_list.Add(column);
                        max_column++;
                    }
                }
            }
            return max_column;
        }

        // Methode prüft, ob der Spaltentyp für eine Spalte in der Graphik schon vorhanden ist
        private bool CheckEnableGraphCol(StatisticViewerConfigColumn check_column)
        {
            // Alle Grafischen Spalten prüfen, ob der Typ mit der Grafischen übereinstimmt
            StatisticViewerConfigColumn column;
            int column_index, last_index, type_index, check_type_index;
            // True when any visible chart column shares at least one value type with the checked
            // column. Example: a visible chart of MIN_TIME_BYTE and MAX_TIME_BYTE matches a text
            // column of MAX_TIME_BYTE.
            bool type_active = false;

            // Alle Spalten gehen und prüfen
            for (last_index = m_columns.Count - 1, column_index = 0; column_index <= last_index && type_active == false; column_index++)
            {
                // Spaltenelement ermitteln
                column = (StatisticViewerConfigColumn)m_columns[column_index];
                // Every column is checked whatever the list type, and a visible chart column
                // checked against itself always matches.
                if (column.Visible == true)
                {
                    // Prüfen, ob die Spalte in der Graphik ist und den gleichen Typen hat wie die Check-Spalte
                    if (column.Graph == true)
                    {
                        // Alle Feldin-Typen in der Graphik durchgehen
                        for (type_index = 0; (type_index < column.ValueType.Length) && (type_active == false); type_index++)
                        {
                            // Alle Feldtypen in der zu prüfenden Spalte durchgehen
                            for (check_type_index = 0; (check_type_index < check_column.ValueType.Length) && (type_active == false); check_type_index++)
                            {
                                if (column.ValueType[type_index] == check_column.ValueType[check_type_index])
                                    type_active = true;
                            }

                        }
                    }
                }
            }
            return type_active;
        }
    }
}

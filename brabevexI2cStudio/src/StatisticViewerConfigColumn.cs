/*
 * Describes one column of a statistics view. Each column holds one or more value types. Setting
 * the types also fills parallel arrays with a localized display name and a value format for each
 * slot, and the caption falls back to the first of those names. The caption, the graph flag and
 * the shared TEXT_GRAPH prefix together form ConfigName. That name is the key under which only the
 * Visible flag is written to and read from a ConfigurationStorage. Copy and Compare work field by
 * field and copy or compare the three arrays element by element.
 */
using System;

namespace brabevex.I2cStudio
{
    public class StatisticViewerConfigColumn
    {
        /// <summary>
        /// The numeric values matter: GetColumnNameFromType uses them as indexes into its 15-entry
        /// text tables, so renumbering or reordering members changes the labels.
        /// </summary>
        public enum EColumnType
        {
            NONE = 0,
            ADDRESS = 1,
            MESSAGES = 2,
            ERRORS = 3,
            BYTES = 4,
            BYTES_ALL = 5,
            MIN_LENGTH = 6,
            MAX_LENGTH = 7,
            AVG_LENGTH = 8,
            MIN_TIME_MESSAGE = 9,
            MAX_TIME_MESSAGE = 10,
            AVG_TIME_MESSAGE = 11,
            MIN_TIME_BYTE = 12,
            MAX_TIME_BYTE = 13,
            AVG_TIME_BYTE = 14
        }

        public enum EValueFormat
        {
            FLOAT = 0,
            ULONG = 1,
            INT = 2
        }

        /// <summary>
        /// Static, so every instance shares it. Each call to SetTextGraph overwrites it for all
        /// columns, based on the language active at that moment.
        /// </summary>
        public static string TEXT_GRAPH = string.Empty;

        /// <summary>
        /// Called only by the parameterized and copy constructors. A column built with the default
        /// constructor leaves TEXT_GRAPH as it was.
        /// </summary>
        private void SetTextGraph()
        {
            if (Language.IsGerman)
                TEXT_GRAPH = "Graphik: ";
            else
                TEXT_GRAPH = "Graphic: ";

        }
        public bool Visible { get; set; }    // Spalte sichtbar
        public bool Used { get; set; }       // Funktion benutzt
        public bool Graph { get; set; }             // Graphik
        public int MinGraphValue
        {
            get
            {
                return m_min_graph_value;
            }
            set
            {
                // Only positive values or -1 are stored; anything else is ignored. For example,
                // setting 0 or -5 keeps the previous value, while 10 or -1 replace it.
                m_min_graph_value = (value > 0 || value == -1) ? value : m_min_graph_value;
            }
        }
        private int m_min_graph_value;              // Min. Wert, der Aus der Graphik herausfällt
        private string[] m_names;                      // Name der Spalte im Fenster

        public string Caption
        {
            get
            {
                // An empty caption falls back to the first slot's generated type name, so an
                // unnamed ADDRESS column shows "Address" or "Adresse" depending on the language.
                if ("" != m_caption)
                    return m_caption;
                else
                    return this.m_names[0];
            }
            set { m_caption = value; }
        }
        private string m_caption = "";
        public string ConfigName
        {
            get
            {
                // Example with the English prefix: a graph column captioned "Max. Time" becomes
                // "Graphic: Max. Time", then "Graphic__Max._Time" after the replacements below.
                // Dots are kept here, unlike in GetCaptionOneString.
                string caption = this.Graph ? TEXT_GRAPH + Caption : Caption;
                caption = caption.Replace(" ", "_");
                caption = caption.Replace("/", "_");
                caption = caption.Replace(":", "_");
                return caption;
            }
        }

        public EColumnType[] ValueType
        {
            get
            {
                return m_column_val_type;
            }
            set
            {
                // An empty array is ignored, so the column keeps its previous types, names and
                // formats. Otherwise all three parallel arrays are rebuilt with the new length.
                if (value.Length > 0)
                {
                    m_column_val_type = new EColumnType[value.Length];
                    m_names = new string[value.Length];
                    m_value_format = new EValueFormat[value.Length];
                    // ValueType here already returns the freshly allocated array, so the loop
                    // bound equals value.Length.
                    for (int i = 0; i < ValueType.Length; i++)
                    {
                        this.m_column_val_type[i] = value[i];
                        this.m_names[i] = this.GetColumnNameFromType(value[i]);
                        this.m_value_format[i] = this.GetValueFormatFromType(value[i]);
                    }
                }
            }
        }
        private EColumnType[] m_column_val_type;           // Inhalt der Spalte 
        private EValueFormat[] m_value_format;              // Format des Anzeigewertes
        // Für die Rückgabe der Daten der Graphik
        public EValueFormat GetValueFormat(int index)
        {
            // Out-of-range indexes yield ULONG rather than throwing.
            if (index >= 0 && index < this.m_value_format.Length)
            {
                return this.m_value_format[index];
            }
            return EValueFormat.ULONG;
        }
        // Liefert den Namen der Spalte im Fenster
        public string GetName(int index)
        {
            // Out-of-range indexes yield an empty string rather than throwing.
            if (index >= 0 && index < this.m_names.Length)
            {
                return this.m_names[index];
            }
            return "";
        }
        public string Unit { get; set; }           // Einheit in der Graphik

        // Konstruktor
        public StatisticViewerConfigColumn()
        {
            // Sets up a single-slot column with empty caption, name and unit.
            this.InitVar();
        }

        public StatisticViewerConfigColumn(string caption, string unit, bool isGraph, EColumnType type)
        {
            this.InitVar();
            // InitVar has created one-element arrays, so only slot 0 is filled here. The caption
            // is assigned afterwards and takes precedence over this name whenever it is non-empty.
            this.m_names[0] = GetColumnNameFromType(type);
            this.m_value_format[0] = GetValueFormatFromType(type);
            this.Caption = caption;
            this.Unit = unit;
            this.Graph = isGraph;
            // Writes into the existing array element, so the setter's lookups do not run here; the
            // name and format are filled in above.
            this.ValueType[0] = type;
            this.SetTextGraph();
        }

        // Copys
        public StatisticViewerConfigColumn(StatisticViewerConfigColumn source)
        {
            // TEXT_GRAPH is refreshed before copying, so the copy's ConfigName uses the current
            // language's prefix.
            this.SetTextGraph();
            this.Copy(source);
        }

        // Kompletter Follbezeichner
        public string GetCaptionOneString(int current_value_index)
        {
            // Index fehlerhaft
            if (current_value_index < 0 || current_value_index >= this.m_names.Length)
                return "";
            // Feldname
            string t = Caption;
            // Fall mehrere Felder, dann Feldtyp anhängen
            if (this.m_names.Length > 1)
                t += m_names[current_value_index];
            // Ersetzen nicht erlaubter Zeichen im Dateinamen
            t = t.Replace(" ", "_");
            // Example: Caption "Time" with names "Min.", "Max.", "Avg." and index 1 gives
            // "TimeMax.", then "TimeMax_" and finally "timemax_". With a single slot only the
            // caption is used.
            t = t.Replace("/", "_");
            t = t.Replace(".", "_");
            t = t.ToLower();
            t = t.Trim();
            return t;
        }

        // Methode zum Kopieren
        public bool Copy(StatisticViewerConfigColumn source)
        {
            // Parameter prüfen
            if (source == null)
                return false;

            // Kopieren
            Visible = source.Visible;
            Used = source.Used;
            this.Graph = source.Graph;
            // The raw field is copied directly, so the MinGraphValue setter's range check is not
            // applied.
            this.m_min_graph_value = source.m_min_graph_value;

            // The raw caption is copied, not the Caption property, so an empty caption stays empty
            // and keeps falling back to the copy's own first name.
            this.m_caption = source.m_caption;
            this.Unit = source.Unit;

            // Spalteninhalt
            int last_index = source.m_names.Length - 1;
            // Fresh arrays are allocated, so later changes to the source's arrays do not affect
            // this column.
            this.m_names = new string[last_index + 1];
            for (int i = 0; i <= last_index; i++)
            {
                this.m_names[i] = source.m_names[i];
            }

            last_index = source.m_column_val_type.Length - 1;
            this.m_column_val_type = new EColumnType[last_index + 1];
            for (int i = 0; i <= last_index; i++)
            {
                this.m_column_val_type[i] = source.m_column_val_type[i];
            }

            // Falls Graphik, dann Formatdaten
            last_index = source.m_value_format.Length - 1;

            this.m_value_format = new EValueFormat[last_index + 1];
            for (int i = 0; i <= last_index; i++)
            {
                this.m_value_format[i] = source.m_value_format[i];
            }

            // Ok
            return true;
        }


        // Vergleicht zwei Spaltenkonfigurationen
        public bool Compare(StatisticViewerConfigColumn source)
        {
            // Parameter prüfen
            if (source == null)
                return false;

            // Vergleichen
            if (Visible != source.Visible)
                return false;
            if (Used != source.Used)
                return false;
            if (Graph != source.Graph)
                return false;

            // Raw fields are compared, so two columns whose captions differ but display the same
            // fallback name count as different.
            if (m_min_graph_value != source.m_min_graph_value)
                return false;

            if (m_caption != source.m_caption)
                return false;
            if (Unit!= source.Unit)
                return false;


            // Spalteninhalt
            int last_index = source.m_names.Length - 1;
            // Lengths are checked before the element loop, so the indexing below stays within both
            // arrays.
            if (last_index != m_names.Length - 1)
                return false;
            for (int i = 0; i <= last_index; i++)
            {
                if (this.m_names[i] != source.m_names[i])
                    return false;
            }

            last_index = source.m_column_val_type.Length - 1;
            if (last_index != m_column_val_type.Length - 1)
                return false;
            for (int i = 0; i <= last_index; i++)
            {
                if (m_column_val_type[i] != source.m_column_val_type[i])
                    return false;
            }

            // Falls Graphik, dann Formatdaten
            last_index = source.m_value_format.Length - 1;
            if (last_index != m_value_format.Length - 1)
                return false;
            for (int i = 0; i <= last_index; i++)
            {
                if (m_value_format[i] != source.m_value_format[i])
                    return false;
            }

            // Gleich
            return true;
        }

        // Methode zur Schreiben der Konfiguration
        public bool WriteConfiguration(ConfigurationStorage config, string prefix)
        {
            // Parameter prüfen
            if (config == null)
                return false;

            // Schluessel
            string key = prefix + ConfigName;

            // Eintrag vorhanden, dann aendern
            if (config.Values.ContainsKey(key))
                config.Values[key] = this.Visible;
            else
                config.Values.Add(key, this.Visible);
            // Only Visible is persisted. The key contains ConfigName, which includes the graph
            // prefix and possibly a localized type name, so it depends on the language active when
            // those strings were built.
            return true;
        }

        // Konfigurationswerte laden
        public bool ReadConfiguration(ConfigurationStorage config, string prefix)
        {
            // Parameter prüfen
            if (config == null)
                return false;

            // Schluessel
            string key = prefix + ConfigName;
                        // Einstellungen lesen, Standard immer dann, wenn Wert fehlt
            this.Visible = config.GetValueWithDefault<bool>(key, false);
            // Visible is the only value restored. Caption, types and graph flag come from how the
            // column was constructed.
            return true;
        }


        // Hilfsmethode, die Standardwerte setzt
        private void InitVar()
        {
            // Variablen vorbelegen
            this.m_column_val_type = new EColumnType[1];
            // The starting type is ADDRESS with an empty name and ULONG format; the type lookups
            // are not run here.
            this.m_column_val_type[0] = EColumnType.ADDRESS;
            this.Visible = false;
            this.Used = true;
            this.Graph = false;
            // -1 is one of the values the MinGraphValue setter also accepts.
            this.m_min_graph_value = -1;
            this.m_names = new string[1];
            this.m_caption = "";
            this.m_names[0] = "";
            this.m_value_format = new EValueFormat[1];
            this.m_value_format[0] = EValueFormat.ULONG;
            this.Unit = "";

        }

        private EValueFormat GetValueFormatFromType(EColumnType column_type)
        {
            // ULONG is the fallback, so NONE, BYTES_ALL and any unlisted value also return ULONG.
            EValueFormat t = EValueFormat.ULONG;
            switch (column_type)
            {
                case EColumnType.ADDRESS:
                    // ADDRESS is the only type formatted as INT.
                    t = EValueFormat.INT;
                    break;
                case EColumnType.MESSAGES:
                case EColumnType.ERRORS:
                case EColumnType.BYTES:
                case EColumnType.MIN_LENGTH:
                case EColumnType.MAX_LENGTH:
                case EColumnType.MIN_TIME_MESSAGE:
                case EColumnType.MAX_TIME_MESSAGE:
                case EColumnType.AVG_TIME_MESSAGE:
                case EColumnType.MIN_TIME_BYTE:
                case EColumnType.MAX_TIME_BYTE:
                case EColumnType.AVG_TIME_BYTE:
                    t = EValueFormat.ULONG;
                    break;
                case EColumnType.AVG_LENGTH:
                    // AVG_LENGTH is the only type formatted as FLOAT.
                    t = EValueFormat.FLOAT;
                    break;
                default:
                    break;
            }
            return t;
        }

        // Methode liefert den Typ einer Spalte als Beschreibung
        private string GetColumnNameFromType(EColumnType column_type)
        {
            const string NO_TYPE = "";
            const string ADDRESS = "Address";
            const string SUB_MESSAGES = "Sub Messages";
            const string ERRORS = "Errors";
            const string BYTES = "Bytes";
            const string MIN = "Min.";
            const string MAX = "Max.";
            const string AVG = "Avg.";

            const string NO_TYPE_DE = "";
            const string ADDRESS_DE = "Adresse";
            const string SUB_MESSAGES_DE = "Sub-Nachrichten";
            const string ERRORS_DE = "Fehler";
            const string BYTES_DE = "Bytes";
            const string MIN_DE = "Min.";
            const string MAX_DE = "Max.";
            const string AVG_DE = "Mittelw.";


            // Rückgabe
            string ret = "";

            // Position in each table equals the EColumnType number, 0 to 14. The three MIN/MAX/AVG
            // triples serve the length, per-message-time and per-byte-time types. Slot 5, for
            // BYTES_ALL, is empty.
            string[] text_en = 
                                    {
                                        NO_TYPE, ADDRESS, SUB_MESSAGES, ERRORS,BYTES, "", MIN, MAX,AVG,  MIN, MAX , AVG, MIN, MAX , AVG
                                    };
            string[] text_de = 
                                    {
                                        NO_TYPE_DE, ADDRESS_DE, SUB_MESSAGES_DE, ERRORS_DE,BYTES_DE, "", MIN_DE, MAX_DE,AVG_DE,  MIN_DE, MAX_DE , AVG_DE, MIN_DE, MAX_DE , AVG_DE
                                    };

            // Both tables have the same length, so copying either one fills texts exactly.
            string[] texts = new string[text_de.Length];
            if (Language.IsGerman)
                Array.Copy(text_de, texts, text_de.Length);
            else
                Array.Copy(text_en, texts, text_en.Length);

            // Example: MAX_TIME_BYTE has value 13, and texts[13] is "Max." in both languages. NONE
            // and BYTES_ALL have no case and return the empty string.
            switch (column_type)
            {
                case EColumnType.ADDRESS:
                    ret = texts[(int)EColumnType.ADDRESS];
                    break;
                case EColumnType.MESSAGES:
                    // MESSAGES is labelled "Sub Messages" or "Sub-Nachrichten".
                    ret = texts[(int) EColumnType.MESSAGES];
                    break;
                case EColumnType.ERRORS:
                    ret = texts[(int)EColumnType.ERRORS];
                    break;
                case EColumnType.BYTES:
                    ret = texts[(int)EColumnType.BYTES];
                    break;
                case EColumnType.MIN_LENGTH:
                    ret = texts[(int)EColumnType.MIN_LENGTH];
                    break;
                case EColumnType.MAX_LENGTH:
                    ret = texts[(int)EColumnType.MAX_LENGTH];
                    break;
                case EColumnType.AVG_LENGTH:
                    // AVG_LENGTH gives "Avg." in English and "Mittelw." in German.
                    ret = texts[(int)EColumnType.AVG_LENGTH];
                    break;
                case EColumnType.MIN_TIME_MESSAGE:
                    ret = texts[(int)EColumnType.MIN_TIME_MESSAGE];
                    break;
                case EColumnType.MAX_TIME_MESSAGE:
                    ret = texts[(int)EColumnType.MAX_TIME_MESSAGE];
                    break;
                case EColumnType.AVG_TIME_MESSAGE:
                    ret = texts[(int)EColumnType.AVG_TIME_MESSAGE];
                    break;
                case EColumnType.MIN_TIME_BYTE:
                    ret = texts[(int)EColumnType.MIN_TIME_BYTE];
                    break;
                case EColumnType.MAX_TIME_BYTE:
                    ret = texts[(int)EColumnType.MAX_TIME_BYTE];
                    break;
                case EColumnType.AVG_TIME_BYTE:
                    ret = texts[(int)EColumnType.AVG_TIME_BYTE];
                    break;
                default:
                    break;
            }
            // The result is the bare label with no unit or caption. GetCaptionOneString later
            // appends it to the caption when a column has several slots.
            return ret;
        }
    }
}

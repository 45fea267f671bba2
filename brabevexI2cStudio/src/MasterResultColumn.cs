using System;
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// One column of the master result list: its type, header name, width and visibility.
    /// </summary>
    [Serializable]
    public class MasterResultColumn
    {
        /// <summary>
        /// The columns in the order they are shown. EXECUTION_COUNT is the name the printed list
        /// uses for the LOOP column.
        /// </summary>
        public enum ColumnType
        {
            MESSAGE_TYPE,
            COMMAND_NAME,
            STATUS,
            ADDRESS,
            FLAGS,
            DATA,
            VALUES,
            LOOP,
            EXECUTION_COUNT = LOOP
        }

        private static readonly string[] m_names_e = new string[] { "Type", "Name", "Status", "Address", "Flags", "Data", "Values", "Loop" };
        private static readonly string[] m_names_g = new string[] { "Typ", "Name", "Status", "Adresse", "Flags", "Daten", "Werte", "Schleife" };

        public MasterResultColumn(ColumnType type)
        {
            Type = type;
            Name = GetDefaultColumnName(type);
            Width = 0;
            Visible = true;
        }

        public ColumnType Type { get; private set; }

        public string Name { get; private set; }

        public int Width { get; set; }

        public bool Visible { get; set; }

        public static int GetColumnTypeCount()
        {
            return m_names_e.Length;
        }

        public static string GetDefaultColumnName(ColumnType type)
        {
            return Language.IsGerman ? m_names_g[(int)type] : m_names_e[(int)type];
        }
    }

    /// <summary>
    /// The column widths of the master result lister, measured with the lister's graphics in the
    /// font the rows are drawn with.
    /// </summary>
    public class MasterResultColumns
    {
        private readonly Graphics m_graphics;
        private readonly Font m_font;
        private readonly int[] m_widths;

        public MasterResultColumns(Graphics graphics)
        {
            m_graphics = graphics;
            m_font = new Font("Lucida Console", 8);
            m_widths = new int[MasterResultColumn.GetColumnTypeCount()];
            for (int i = 0; i < m_widths.Length; i++)
            {
                m_widths[i] = GetStringWidth(MasterResultColumn.GetDefaultColumnName((MasterResultColumn.ColumnType)i)) + 4;
            }
            // minimum widths for the content the rows draw: a name, an address with alias, a
            // flag icon and the data titles
            SetColumnWidth(MasterResultColumn.ColumnType.COMMAND_NAME, GetStringWidth("I2C Message [00]"));
            SetColumnWidth(MasterResultColumn.ColumnType.ADDRESS, GetStringWidth("0x3FF"));
            SetColumnWidth(MasterResultColumn.ColumnType.FLAGS, Math.Max(m_widths[(int)MasterResultColumn.ColumnType.FLAGS], 20));
            SetColumnWidth(MasterResultColumn.ColumnType.DATA, GetStringWidth("Command ") + 4);
        }

        public static int GetColumnTypeCount()
        {
            return MasterResultColumn.GetColumnTypeCount();
        }

        public static string GetDefaultColumnName(MasterResultColumn.ColumnType type)
        {
            return MasterResultColumn.GetDefaultColumnName(type);
        }

        public int GetColumnWidth(MasterResultColumn.ColumnType type)
        {
            return m_widths[(int)type];
        }

        public void SetColumnWidth(MasterResultColumn.ColumnType type, int width)
        {
            m_widths[(int)type] = width;
        }

        public int GetStringWidth(string text)
        {
            if (m_graphics == null)
            {
                return TextRenderer.MeasureText(text, m_font).Width;
            }
            return (int)Math.Ceiling(m_graphics.MeasureString(text, m_font).Width);
        }
    }
}

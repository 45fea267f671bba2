/*
 * Lets the user choose the statistic view's export format, the CSV separator and which used
 * columns are exported, and records whether anything changed. Setting ColumnList takes a backup
 * and fills the checked list from the live column objects. Ticking an item writes the column's
 * Visible flag straight into those shared objects. Finish either restores the backup, undoing
 * those writes, or makes the current state the new backup, then refills the list.
 */
using System;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Export settings of the statistic view (file or clipboard): the format (HTML, ASCII table or
    /// CSV), the CSV separator and the columns to export. Set ColumnList (the export columns) and
    /// Configuration before use.
    /// </summary>
    public class StatisticsViewerExport : TracerExportConfigControl
    {
        private StatisticViewerConfigColumnList m_column_list;
        private StatisticViewerConfigColumnList m_column_list_backup;
        private ComboBox m_cmb_format;
        private TextBox m_txt_separator;
        private CheckedListBox m_lst_columns;
        private Button m_btn_visible;
        /// <summary>
        /// True while FillColumns rebuilds the list, so ItemCheck events raised by adding
        /// pre-checked items are not taken as user edits.
        /// </summary>
        private bool m_filling;

        public StatisticsViewerExport()
        {
            InitializeComponent();
            Name = Language.IsGerman ? "Statistik-Ansicht" : "Statistic View";
            m_cmb_format.Items.AddRange(new object[] { "HTML", "ASCII", "CSV" });
            // The combo items must stay in the enum's order (HTML, ASCII, CSV), because FileFormat
            // casts directly between SelectedIndex and the enum.
            m_cmb_format.SelectedIndex = (int)StatisticViewerData.EStatisticExportType.CSV;
            m_txt_separator.Text = ";";
            // Reset last because the SelectedIndex and Text assignments above raise
            // Settings_Changed, which would already have set NewData to true.
            NewData = false;
        }

        #region properties

        /// <summary>
        /// The columns to export; the dialog sets their Visible flags.
        /// </summary>
        public StatisticViewerConfigColumnList ColumnList
        {
            get { return m_column_list; }
            set
            {
                m_column_list = value;
                // The backup is a separate list built from value when ColumnList is assigned, so a
                // later discard returns to the state of that moment.
                m_column_list_backup = new StatisticViewerConfigColumnList(value);
                FillColumns();
            }
        }

        /// <summary>
        /// The columns shown in the view, taken over by "As displayed".
        /// </summary>
        public StatisticViewerConfigColumnList VisibleColumnList { get; set; }

        public string FileFullPath
        {
            // Without a Configuration the getter returns an empty string and the setter does
            // nothing.
            get { return (Configuration != null) ? Path : ""; }
            set { if (Configuration != null) Path = value; }
        }

        public StatisticViewerData.EStatisticExportType FileFormat
        {
            get { return (StatisticViewerData.EStatisticExportType)m_cmb_format.SelectedIndex; }
            set { m_cmb_format.SelectedIndex = (int)value; }
        }

        public string Separator
        {
            get { return m_txt_separator.Text; }
            // An empty separator falls back to ";".
            set { m_txt_separator.Text = (value == "") ? ";" : value; }
        }

        /// <summary>
        /// The user changed the settings since they were last saved.
        /// </summary>
        public bool NewData { get; set; }

        public override string SaveDialogFilter
        {
            get
            {
                switch (FileFormat)
                {
                    case StatisticViewerData.EStatisticExportType.HTML:
                        return "HTML (*.html)|*.html|All files (*.*)|*.*";
                    case StatisticViewerData.EStatisticExportType.ASCII:
                        return "Text (*.txt)|*.txt|All files (*.*)|*.*";
                    default:
                        return "CSV (*.csv)|*.csv|All files (*.*)|*.*";
                }
            }
        }

        #endregion

        /// <summary>
        /// Keeps the column choice, or restores the columns as they were when ColumnList was set.
        /// </summary>
        public override void Finish(AcceptDiscard config_changes)
        {
            if (m_column_list == null)
                return;
            // On discard, the backup overwrites the live columns and undoes every tick made since
            // ColumnList was set or last accepted; on accept, the live state becomes the new
            // backup.
            if (config_changes == AcceptDiscard.DISCARD_CONFIG_CHANGES)
                m_column_list.Copy(m_column_list_backup);
            else
                m_column_list_backup.Copy(m_column_list);
            FillColumns();
        }

        private void FillColumns()
        {
            m_filling = true;
            m_lst_columns.Items.Clear();
            if (m_column_list != null)
            {
                // The bound is inclusive, so GetMaxColumn is used as the highest column index;
                // null and unused columns are left out of the list.
                for (int i = 0; i <= m_column_list.GetMaxColumn(StatisticViewerConfigColumnList.EGraphTextColumn.ALL_COLUMNS); i++)
                {
                    StatisticViewerConfigColumn column = m_column_list.GetColumn(i, StatisticViewerConfigColumnList.EGraphTextColumn.ALL_COLUMNS);
                    if ((column != null) && column.Used)
                        m_lst_columns.Items.Add(new ColumnItem(column), column.Visible);
                }
            }
            m_filling = false;
        }

        private class ColumnItem
        {
            public ColumnItem(StatisticViewerConfigColumn column) { Column = column; }
            public StatisticViewerConfigColumn Column { get; private set; }
            public override string ToString()
            {
                string caption = Column.GetCaptionOneString(0);
                return Column.Graph ? StatisticViewerConfigColumn.TEXT_GRAPH + Column.Caption : caption;
            }
        }

        private void m_lst_columns_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (m_filling)
                return;
            ((ColumnItem)m_lst_columns.Items[e.Index]).Column.Visible = (e.NewValue == CheckState.Checked);
            NewData = true;
        }

        private void m_btn_visible_Click(object sender, EventArgs e)
        {
            if ((m_column_list == null) || (VisibleColumnList == null))
                return;
            // Takes visibility from the view's current columns, then refills so the check boxes
            // match the changed flags.
            m_column_list.SetVisibleExportColumns(VisibleColumnList);
            FillColumns();
            NewData = true;
        }

        private void Settings_Changed(object sender, EventArgs e)
        {
            NewData = true;
        }

        private void InitializeComponent()
        {
            bool german = Language.IsGerman;
            TableLayoutPanel layout = new TableLayoutPanel();
            m_cmb_format = new ComboBox();
            m_txt_separator = new TextBox();
            m_lst_columns = new CheckedListBox();
            m_btn_visible = new Button();

            layout.Dock = DockStyle.Fill;
            layout.ColumnCount = 2;
            layout.RowCount = 4;
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));

            m_cmb_format.DropDownStyle = ComboBoxStyle.DropDownList;
            m_cmb_format.SelectedIndexChanged += new EventHandler(Settings_Changed);
            m_txt_separator.TextChanged += new EventHandler(Settings_Changed);
            m_lst_columns.CheckOnClick = true;
            m_lst_columns.Dock = DockStyle.Fill;
            m_lst_columns.ItemCheck += new ItemCheckEventHandler(m_lst_columns_ItemCheck);
            m_btn_visible.AutoSize = true;
            m_btn_visible.Text = german ? "Wie angezeigt" : "As displayed";
            m_btn_visible.Click += new EventHandler(m_btn_visible_Click);

            layout.Controls.Add(new Label { Text = "Format:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            layout.Controls.Add(m_cmb_format, 1, 0);
            layout.Controls.Add(new Label { Text = german ? "Trennzeichen:" : "Separator:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            layout.Controls.Add(m_txt_separator, 1, 1);
            layout.Controls.Add(new Label { Text = german ? "Spalten:" : "Columns:", AutoSize = true, Anchor = AnchorStyles.Left | AnchorStyles.Top }, 0, 2);
            layout.Controls.Add(m_lst_columns, 1, 2);
            layout.Controls.Add(m_btn_visible, 1, 3);

            Controls.Add(layout);
            Size = new System.Drawing.Size(400, 300);
        }
    }
}

/*
 * A user control that edits a set of data find rules, each a byte value and a don't-care mask tied
 * to a whole-number position. The rules live as FindData objects in the Tag of each list view
 * item, with the position text in column 0 and hex text in the other two columns. A numeric
 * comparer keeps items sorted by position, and CheckPosition keeps positions unique among them.
 * The Configuration property converts between the list view and a ConfigurationStorage lazily: any
 * edit sets m_configuration_changed through OnConfigurationUpdate, and the next read rebuilds the
 * stored keys. After each change, CheckFindRules recomputes the button states and raises
 * FindRuleAvailableEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    public partial class FindRuleInputData : UserControl
    {
        /// <summary>
        /// True when the list view holds edits not yet written into m_configuration; reading
        /// Configuration rebuilds only while this is set.
        /// </summary>
        private bool m_configuration_changed;
        private ConfigurationStorage m_configuration;
        /// <summary>
        /// Rebuilt from the list view item Tags on every GetConfiguration, so between calls it can
        /// lag behind the list view.
        /// </summary>
        private List<FindData> m_find_data_rules;

        // Member only used for sorting entries in listview control
        private class ListViewItemComparer : System.Collections.IComparer
        {
            private int m_column;

            public ListViewItemComparer()
            {
                m_column = 0;
            }
            public ListViewItemComparer(int column)
            {
                m_column = column;
            }
            /// <summary>
            /// Compares the chosen column as Int32 rather than as text, so position "10" sorts
            /// after "9". Int32.Parse throws if the column text is not a number; column 0 always
            /// holds Position.ToString().
            /// </summary>
            public int Compare(object x, object y)
            {
                int result = -1;
                if ((x is ListViewItem) &&
                    (y is ListViewItem))
                {
                    int xint = Int32.Parse(((ListViewItem)x).SubItems[m_column].Text);
                    int yint = Int32.Parse(((ListViewItem)y).SubItems[m_column].Text);
                    if (xint == yint)
                    {
                        result = 0;
                    }
                    else if (xint > yint)
                    {
                        result = 1;
                    }
                    else if (xint < yint)
                    {
                        result = -1;
                    }

                }
                return result;
            }
        }


        /// <summary>
        /// Constructor
        /// </summary>
        public FindRuleInputData()
        {
            // fixed
            this.InitializeComponent();
            // A new control starts with an empty storage and a set change flag, so the first
            // Configuration read builds it from the empty list view.
            m_configuration = new ConfigurationStorage("FindRuleInputData",
                new Version(1, 0));
            m_configuration_changed = true;

            // generic
            this.RuleHeader = new FindRuleHeader();
            this.RuleType = FindRuleBase.FindRuleType.DATA;

            // specific
            m_find_data_rules = new List<FindData>();

            // Runs after InitializeComponent so that the list view and column widths from the
            // resources already exist.
            this.SetupListViewColumns();
        }

        #region class properties

        /// <summary>
        /// Access the configuration
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ConfigurationStorage Configuration
        {
            // The getter serializes the current list view only when an edit happened since the
            // last build or load; otherwise it returns the cached object unchanged.
            get
            {
                if (m_configuration_changed)
                {
                    this.GetConfiguration();
                }
                return m_configuration;
            }
            set
            {
                this.SetConfiguration(value);
            }
        }

        /// <summary>
        /// Access the find rule header
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FindRuleHeader RuleHeader
        {
            get;
            set;
        }

        /// <summary>
        /// Access the find rule type (byte)
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FindRuleBase.FindRuleType RuleType
        {
            get;
            set;
        }

        #endregion

        #region class feedback event handling

        /// <summary>
        /// A FindRuleChanged event is called when a configuration change has taken
        /// place and is requested by the parent control.
        /// </summary>
        public event EventHandler FindRuleChanged;
        

        /// <summary>
        /// A FindRuleAvailableEvent event is called when a configuration change has taken
        /// place and is configured to prevent executing applying a find rule.
        /// </summary>
        public event EventHandler<FindRuleInputDialog.FindRuleAvailableEventArgs> FindRuleAvailableEvent;
        #endregion

        #region private methods

        /// <summary>
        /// Add find rule to listview. This entry is overwritten if one is selected
        /// </summary>
        /// <param name="find_data_rule">A data find rule</param>
        private void AddFindRule2ListView(FindData find_data_rule)
        {
            // check listview
            if(m_lv_find_data_rules == null)
            {
                throw new NullReferenceException(
                    "FindRuleInputData::AddFindRule2ListView : GUI element listview control not instantiated");
            }

            // process find rule if available
            try
            {
                // A null rule leaves the list untouched. Only the finally block still runs, and it
                // calls Sort and EndUpdate.
                if (find_data_rule != null)
                {
                    m_lv_find_data_rules.BeginUpdate();
                    // if selected change or exit
                    if (m_lv_find_data_rules.SelectedItems.Count != 0)
                    {
                        if(this.CheckPosition(find_data_rule.Position))
                        {
                            m_lv_find_data_rules.SelectedItems[0].Remove();
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        // With nothing selected, a rule whose position is already listed is
                        // dropped without any message.
                        if(!this.CheckPosition(find_data_rule.Position))
                        {
                            return;
                        }
                    }

                    // Keeps the position in column 0 as plain decimal text, because CheckPosition
                    // and the comparer parse it back as an integer.
                    ListViewItem lvi = new ListViewItem(find_data_rule.Position.ToString());
                    // show as hex-code starting with 0x
                    lvi.SubItems.Add(String.Format("0x{0:X2}", find_data_rule.Data));
                    // Both bytes are shown as two hex digits with a prefix; a Data of 10 appears
                    // as "0x0A".
                    lvi.SubItems.Add(String.Format("0x{0:X2}", find_data_rule.DontCareMask));

                    // "attach" the associated data version for further modifications
                    lvi.Tag = find_data_rule;
                    // add item to listview
                    m_lv_find_data_rules.Items.Add(lvi);
                    m_lv_find_data_rules.EndUpdate();
                    // The comparer is installed after the item is added. Sorting here and again in
                    // finally keeps the items ordered by position, and GetConfiguration writes
                    // them in that order.
                    m_lv_find_data_rules.ListViewItemSorter = new ListViewItemComparer(0);
                    m_lv_find_data_rules.Sort();
                }
            }
            finally
            {
                m_lv_find_data_rules.Sort();
                m_lv_find_data_rules.EndUpdate();
            }
        }

        /// <summary>
        /// Check the control content
        /// </summary>
        private void CheckFindRules()
        {
            // Add/Change stays disabled while the position box is empty, so the Convert.ToInt32
            // call in the click handler never sees empty text.
            if (m_txt_position.Text == String.Empty)
                m_btn_add_change.Enabled = false;
            else
                m_btn_add_change.Enabled = true;

            // A rule is reported as available exactly when at least one item is listed. Remove
            // needs a selection, while Remove all only needs items.
            if (m_lv_find_data_rules.Items.Count > 0)
            {
                if (m_lv_find_data_rules.SelectedItems.Count == 0)
                {
                    m_btn_remove.Enabled = false;
                }
                else
                {
                    m_btn_remove.Enabled = true;
                }
                m_btn_remove_all.Enabled = true;
                this.OnFindRuleAvailable(true);
            }
            else
            {
                m_btn_remove.Enabled = false;
                m_btn_remove_all.Enabled = false;
                this.OnFindRuleAvailable(false);
            }
        }

        /// <summary>
        /// Manually check input as validation event is not supported from master
        /// </summary>
        private string Check4NumericInput(string input)
        {
            string possible = "0123456789";
            int i;

            // Removes every non-digit character. The i-- recheck at the same index is needed
            // because the next character shifts into the removed slot; for example, "a1b2" becomes
            // "12".
            for (i = 0; i < input.Length; i++)
            {
                if (possible.IndexOf(input[i]) == -1)
                {
                    input = input.Remove(i--, 1);
                }
            }
            if (input != String.Empty)
            {
                long value;
                // Digit strings above Int32.MaxValue, including those too long for Int64, are
                // clamped, so "99999999999" becomes "2147483647". An empty string is returned as
                // it is.
                if (!Int64.TryParse(input, out value) || value > Int32.MaxValue)
                {
                    input = Int32.MaxValue.ToString();
                }
            }

            return input;
        }

        /// <summary>
        /// Check for existing position parameter
        /// </summary>
        /// <param name="position">position to check</param>
        private bool CheckPosition(int position)
        {
            // Returns true when the position is free. The selected item is not counted, so a rule
            // being changed can keep its own position.
            bool found = true;
            // skip current entry if selected
            foreach (ListViewItem lvi in m_lv_find_data_rules.Items)
            {
                // Only SelectedItems[0] is looked at; the list view has MultiSelect set to false,
                // so at most one item is selected.
                if (m_lv_find_data_rules.SelectedItems.Count != 0)
                {
                    if (!lvi.Equals(m_lv_find_data_rules.SelectedItems[0]))
                    {
                        found = true;
                    }
                    else
                    {
                        found = false;
                    }
                }
                else
                {
                    found = true;
                }
                if (found)
                {
                    if (Convert.ToInt32(lvi.SubItems[0].Text) == position)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Create configuration from find rules
        /// </summary>
        private ConfigurationStorage GetConfiguration()
        {
            // Refreshes m_find_data_rules from the list view first, so the stored rules follow the
            // position-sorted item order rather than the order they were entered in.
            this.GetFindRulesFromListView();
            // general
            m_configuration.Values["rule_header"] = this.RuleHeader.Configuration;
            m_configuration.Values["rule_type"] = this.RuleType;
            // find rules
            m_configuration.Values["num_of_data_rules"] = m_find_data_rules.Count;
            for (int i = 0; i < m_find_data_rules.Count; i++)
            {
                // Keys run data_rule_0 to data_rule_(count-1) and must match the names
                // SetConfiguration reads back, along with num_of_data_rules.
                m_configuration.Values[string.Format("data_rule_{0}", i)] =
                    m_find_data_rules[i].Configuration;
            }
            m_configuration_changed = false;
            return m_configuration;
        }

        /// <summary>
        /// Get find rules from GUI
        /// </summary>
        private List<FindData> GetFindRulesFromListView()
        {
            if(m_lv_find_data_rules == null)
            {
                throw new NullReferenceException(
                    "GetFindRules: ListView control is null.");
            }
            // Clears and refills the shared list rather than creating a new one, so every caller
            // holding that list sees the refill.
            if (m_lv_find_data_rules.Items != null)
            {
                m_find_data_rules.Clear();
                foreach (ListViewItem lvi in m_lv_find_data_rules.Items)
                {
                    m_find_data_rules.Add((FindData)lvi.Tag);
                }
                return m_find_data_rules;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Set configuration and load content to GUI
        /// </summary>
        /// <param name="configuration">configuration</param>
        private void SetConfiguration(ConfigurationStorage configuration)
        {
            // A null configuration is ignored, and the current rules and cached storage stay as
            // they are.
            if (configuration == null)
                return;

            // set configuration
            this.RuleHeader.Configuration = configuration.GetValueWithDefault<ConfigurationStorage>(
                "rule_header", new ConfigurationStorage("FindRuleHeader", new Version(1, 0)));
            this.RuleType = configuration.GetValueWithDefault<FindRuleBase.FindRuleType>(
                "rule_type", FindRuleBase.FindRuleType.DATA);
            int num_find_data_rules = configuration.GetValueWithDefault<int>(
                "num_of_data_rules", 0);
            for (int i = 0; i < num_find_data_rules; i++)
            {
                FindData find_data_rule = new FindData();
                // A missing data_rule_i entry hands null to FindData.Configuration; what that does
                // depends on FindData.
                find_data_rule.Configuration = configuration.GetValueWithDefault<ConfigurationStorage>(
                    string.Format("data_rule_{0}", i), null);
                m_find_data_rules.Add(find_data_rule);
                // Rules are added through the same path as the Add button, so an entry whose
                // position duplicates an earlier one is not shown in the list view.
                this.AddFindRule2ListView(find_data_rule);
                // Setting the position text after each rule leaves the box at the lowest free
                // position once loading ends.
                this.SetNextFreePosition();
            }
            // check for valid configuration
            this.CheckFindRules();
            // cache configuration
            m_configuration = configuration;
            m_configuration_changed = false;
        }

        /// <summary>
        /// Set content to GUI controls
        /// </summary>
        /// <param name="find_data">find rule data</param>
        private void SetContent(FindData find_data)
        {
            // Called when an item is selected, so the editors show the rule that Add/Change will
            // replace.
            m_user_byte.Value = find_data.Data;
            m_user_byte.DontCare = find_data.DontCareMask;
            m_txt_position.Text = find_data.Position.ToString();
            // set cursor to end
            m_txt_position.SelectionStart = m_txt_position.Text.Length;
        }

        /// <summary>
        /// Setup columns of the listview
        /// </summary>
        private void SetupListViewColumns()
        {
            int width_overall = m_lv_find_data_rules.Width;
            //tricky: don't recalculate position width, set it to default after localization
            width_overall -= m_ch_position.Width;
            m_lv_find_data_rules.BeginUpdate();
            m_ch_byte.Width = (int)(width_overall * 0.32);
            m_ch_dont_care_byte.Width = (int)(width_overall * 0.64);
            m_lv_find_data_rules.EndUpdate();
        }

        /// <summary>
        /// Evaluate new position
        /// </summary>
        private void SetNextFreePosition()
        {
            // Searches upward from 0 for the lowest position not used by an unselected item; with
            // items at 0, 1 and 3 the box shows 2.
            int position = 0;
            while(this.CheckPosition(position) == false)
            {
                position++;
            }
            m_txt_position.Text = position.ToString();
        }

        #endregion

        #region class event handling

        protected void OnConfigurationUpdate()
        {
            // Marks the storage as out of date so that the next Configuration read rebuilds it,
            // and then notifies the parent.
            m_configuration_changed = true;
            if (FindRuleChanged != null)
            {
                FindRuleChanged(this, new EventArgs());
            }
        }

        protected void OnFindRuleAvailable(bool find_rule_available)
        {
            if (FindRuleAvailableEvent != null)
            {
                // Carries whether at least one rule exists, as computed by CheckFindRules.
                FindRuleInputDialog.FindRuleAvailableEventArgs fre_args =
                    new FindRuleInputDialog.FindRuleAvailableEventArgs();
                fre_args.FindRuleAvailable = find_rule_available;
                FindRuleAvailableEvent(this, fre_args);
            }
        }

        private void m_btn_add_change_Click(object sender, EventArgs e)
        {
            FindData find_data_rule = new FindData();
            find_data_rule.Data = m_user_byte.Value;
            find_data_rule.DontCareMask = m_user_byte.DontCare;
            // The text holds only digits clamped to Int32.MaxValue, and the button is disabled
            // while it is empty, so this conversion does not fail on typed input.
            find_data_rule.Position = Convert.ToInt32(m_txt_position.Text);
            this.AddFindRule2ListView(find_data_rule);
            this.SetNextFreePosition();
            this.CheckFindRules();
            // Runs even when AddFindRule2ListView dropped the rule for a duplicate position.
            this.OnConfigurationUpdate();
        }

        private void m_btn_remove_all_Click(object sender, EventArgs e)
        {
            // Clears only the list view. m_find_data_rules keeps its old entries until the next
            // GetConfiguration rebuilds it.
            m_lv_find_data_rules.Items.Clear();
            this.SetNextFreePosition();
            this.CheckFindRules();
            this.OnConfigurationUpdate();
        }

        private void m_btn_remove_Click(object sender, EventArgs e)
        {
            if (m_lv_find_data_rules.SelectedItems.Count > 0)
            {
                // Removing the selected item changes the selection, which also raises
                // SelectedIndexChanged.
                m_lv_find_data_rules.Items.Remove(m_lv_find_data_rules.SelectedItems[0]);
            }
            this.SetNextFreePosition();
            this.CheckFindRules();
            this.OnConfigurationUpdate();
        }

        private void m_lv_find_data_rules_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_lv_find_data_rules.SelectedItems.Count > 0)
            {
                // Selecting an item loads it into the editors and relabels the button, because
                // Add/Change will now replace that item.
                this.SetContent((FindData)m_lv_find_data_rules.SelectedItems[0].Tag);
                m_btn_add_change.Text = "Change";
            }
            else
            {
                // With no selection, the editors offer the lowest free position for a new rule.
                this.SetNextFreePosition();
                m_btn_add_change.Text = "Add";
            }
            this.CheckFindRules();
        }

        private void m_lv_find_data_rules_SizeChanged(object sender, EventArgs e)
        {
            this.SetupListViewColumns();
        }

        private void m_txt_position_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocks any typed character other than a digit or backspace. Pasted text bypasses
            // this and is cleaned in TextChanged.
            if ("0123456789".IndexOf(e.KeyChar) == -1)
            {
                if (e.KeyChar != '\b')
                {
                    e.Handled = true;
                }
            }
            // Runs before the key is applied, so the button state reflects the old text until
            // TextChanged fires.
            this.CheckFindRules();
        }

        private void m_txt_position_TextChanged(object sender, EventArgs e)
        {
            // Assigning a changed string raises TextChanged again. The second pass returns the
            // same string, so the handler stops there.
            m_txt_position.Text = this.Check4NumericInput(m_txt_position.Text);
            this.CheckFindRules();
        }
        #endregion

    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// The FindCaseStore class is the bundling of the FindControl
    /// and the CbxFindCases. It connects both controls together
    /// and encapsulates some default handling, if no case has been added
    /// by the user yet. 
    /// </summary>
    public partial class FindCaseStore : UserControl
    {
        /// <summary>
        /// constant for new case text in English
        /// </summary>
        private const string m_new_case_text_e = "Case ";
        /// <summary>
        /// constant for new case text in German
        /// </summary>
        private const string m_new_case_text_g = "Fall ";
        /// <summary>
        /// new_case_text depending on language selected
        /// </summary>
        private string NEW_FIND_CASE = "Case ";

        /// <summary>
        /// Signals if the configuration has already been changed
        /// </summary>
        bool m_configuration_changed;

        /// <summary>
        /// The currently active find cases, read from the combobox
        /// </summary>
        int m_active_find_case;

        /// <summary>
        /// The global configuration file
        /// </summary>
        ConfigurationStorage m_configuration;


        /// <summary>
        /// This is the storage for all existing find cases, which is
        /// used to hold them, when switching from case to case
        /// </summary>
        List<ConfigurationStorage> m_find_cases;

        /// <summary>
        /// Event for raising if the find case has not only been changed in list,
        /// but also when command buttons (add, delete) are used.
        /// </summary>
        public event EventHandler<FindControl.FindEventArgs> FindCaseChanged;

        /// <summary>
        /// Constructor for the FindCaseStore class
        /// </summary>
        public FindCaseStore()
        {
            this.InitializeComponent();
            if (Language.IsGerman)
            {
                // The prefix also serves as the fallback name for cases without
                // "configuration_name".
                NEW_FIND_CASE = m_new_case_text_g;
            }
            else
            {
                NEW_FIND_CASE = m_new_case_text_e;
            }
            this.m_configuration = new ConfigurationStorage("FindCaseStore", new Version(1, 0));
            // True so that the first read of Configuration builds it from the case list.
            this.m_configuration_changed = true;
            this.m_find_cases = new List<ConfigurationStorage>();
        }

        /// <summary>
        /// Get or Set the active configuration, which is the one currently selected in the
        /// combobox. To get the active one WITHOUT the configuration creation
        /// event, set and get from the active configuration file
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ConfigurationStorage ActiveConfiguration
        {
            get
            {
                // Needs at least one case and an active index in range. A clone is returned, so
                // changes to it take effect only when assigned back.
                return (ConfigurationStorage)this.m_find_cases[this.m_active_find_case].Clone();
            }
            set
            {
                this.UpdateActiveFindCase(value);
            }
        }

        /// <summary>
        /// Get or Set the main configuration file, which contains all find cases
        /// in sub-tags.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ConfigurationStorage Configuration
        {
            get
            {
                // The configuration is rebuilt only after a change, so repeated reads do not clone
                // every case again.
                if (this.m_configuration_changed)
                {
                    this.GetConfiguration();
                }
                return this.m_configuration;
            }
            set
            {
                this.SetConfiguration(value);
            }
        }

        /// <summary>
        /// Update the configuration with new settings, to call when the DataForm
        /// closes, as it does not raise events for this to decouple it.
        /// </summary>
        /// <param name="find_case">This is the find case to update the FindCaseStore with.</param>
        public void UpdateConfiguration(ConfigurationStorage find_case)
        {
            this.UpdateActiveFindCase(find_case);
        }

        /// <summary>
        /// Check the buttons, if the function is possible or not, and
        /// set the buttons accordingly
        /// </summary>
        private void CheckButtons()
        {
            if (this.m_cbx_find_cases.Items.Count > 0)
            {
                this.m_btn_delete.Enabled = true;
            }
            else
            {
                this.m_btn_delete.Enabled = false;
            }
        }

        /// <summary>
        /// Create a name for a new find case
        /// </summary>
        /// <returns>Name for the new find case.</returns>
        private string CreateNewFindCaseName()
        {
            // Tries the prefix plus 0 up to count-1 and returns the first name that is not already
            // an item. If all n candidates are taken, the n items are exactly those names, so the
            // prefix plus n is free. Example: "Case 0", "Case 2" give "Case 1"; "Case 0", "Case 1"
            // give "Case 2".
            int i = 0;
            for (; i < this.m_cbx_find_cases.Items.Count; i++)
            {
                bool found = false;
                string name = string.Format("{0}{1}", NEW_FIND_CASE, i);
                foreach (string stored in this.m_cbx_find_cases.Items)
                {
                    if (stored == name)
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    return name;
                }
            }
            return string.Format("{0}{1}", NEW_FIND_CASE, i);
        }

        /// <summary>
        /// Create a configuration from all find cases needed.
        /// Updates also the configuration.
        /// </summary>
        /// <returns>The updated configuration.</returns>
        private ConfigurationStorage GetConfiguration()
        {
            this.m_configuration.Values["no_of_find_cases"] = this.m_find_cases.Count;
            for (int i = 0; i < this.m_find_cases.Count; i++)
            {
                // Cases are stored as clones, so later edits in the list do not alter the saved
                // configuration. SetConfiguration reads only indices below no_of_find_cases, so
                // keys left over from an earlier, longer list are not read back.
                this.m_configuration.Values[string.Format("find_case_{0}", i)] = this.m_find_cases[i].Clone();
            }
            this.m_configuration.Values["active_find_case"] = this.m_active_find_case;
            this.m_configuration_changed = false;
            return this.m_configuration;
        }

        /// <summary>
        /// Set the configuration to a new one.
        /// </summary>
        /// <param name="configuration">New configuration to set as basis.</param>
        private void SetConfiguration(ConfigurationStorage configuration)
        {
            if (configuration == null)
            {
                return;
            }
            int case_count = configuration.GetValueWithDefault("no_of_find_cases", 0);
            this.m_find_cases.Clear();
            this.m_cbx_find_cases.Items.Clear();
            for (int i = 0; i < case_count; i++)
            {
                ConfigurationStorage find_case = configuration.GetValueWithDefault<ConfigurationStorage>(string.Format("find_case_{0}", i), null);

                // A missing entry is skipped, so the list may hold fewer cases than
                // no_of_find_cases. The list and the combobox are filled together and keep the
                // same indices.
                if (find_case != null)
                {
                    this.m_find_cases.Add((ConfigurationStorage)find_case.Clone());
                    this.m_cbx_find_cases.Items.Add(find_case.GetValueWithDefault("configuration_name", NEW_FIND_CASE));
                }
            }
            this.m_active_find_case = configuration.GetValueWithDefault("active_find_case", 0);
            if (this.m_cbx_find_cases.Items.Count > 0)
            {
                // The stored active index must be below the item count, or this assignment throws
                // ArgumentOutOfRangeException. The assignment runs the selection handler, which
                // raises CHANGE for the loaded case.
                this.m_cbx_find_cases.SelectedIndex = this.m_active_find_case;
                // The passed object is kept as the main configuration, so later rebuilds write
                // their keys into it.
                this.m_configuration = configuration;
                this.m_configuration_changed = false;
            }
            else
            {
                // With no stored case, subscribers are asked for a new one before the
                // configuration is rebuilt.
                this.OnFindCaseChanged(FindEventArgs.ChangeReason.NEW);
                this.GetConfiguration();
            }
        }

        /// <summary>
        /// Update the active find case from the incoming configuraiton
        /// </summary>
        /// <param name="find_case">The configuration with all parameters of an find case</param>
        private void UpdateActiveFindCase(ConfigurationStorage find_case)
        {
            if (find_case != null)
            {
                if (this.m_find_cases.Count > 0)
                {
                    this.m_find_cases[this.m_active_find_case] = (ConfigurationStorage)find_case.Clone();
                    // The handler is detached while the item text is replaced. Otherwise the
                    // rename would run the selection handler, which re-resolves the active index
                    // by name and raises CHANGE back to the subscribers.
                    this.m_cbx_find_cases.SelectedIndexChanged -= this.m_cbx_find_cases_SelectedIndexChanged;
                    this.m_cbx_find_cases.Items[this.m_active_find_case] = find_case.GetValueWithDefault("configuration_name", NEW_FIND_CASE);
                    this.m_cbx_find_cases.SelectedIndexChanged += new EventHandler(this.m_cbx_find_cases_SelectedIndexChanged);
                }
                else
                {
                    this.m_find_cases.Add((ConfigurationStorage)find_case.Clone());
                    this.m_cbx_find_cases.Items.Add(find_case.GetValueWithDefault("configuration_name", NEW_FIND_CASE));
                    // Setting SelectedIndex already runs the selection handler, which resolves the
                    // index by name and raises CHANGE. The index is then read back directly.
                    this.m_cbx_find_cases.SelectedIndex = 0;
                    this.m_active_find_case = this.m_cbx_find_cases.SelectedIndex;
                }
                this.m_configuration_changed = true;
            }
        }

        /// <summary>
        /// Update the incoming find case from the find case storage
        /// </summary>
        /// <param name="find_case">The configuration with all parameters of an find case</param>
        private void UpdateFindCase(ConfigurationStorage find_case)
        {
            if (find_case != null)
            {
                if (this.m_find_cases.Count > 0)
                {
                    for (int i = 0; i < this.m_find_cases.Count; i++)
                    {
                        if (this.m_find_cases[i].GetValueWithDefault("configuration_name", NEW_FIND_CASE) == (string)this.m_cbx_find_cases.SelectedItem)
                        {
                            this.m_find_cases[i] = find_case;
                            return;
                        }
                    }
                    this.m_find_cases.Add((ConfigurationStorage)find_case.Clone());
                    this.m_cbx_find_cases.Items.Add(find_case.GetValueWithDefault("configuration_name", NEW_FIND_CASE));
                }
                else
                {
                    this.m_find_cases.Add((ConfigurationStorage)find_case.Clone());
                    this.m_cbx_find_cases.Items.Add(find_case.GetValueWithDefault("configuration_name", NEW_FIND_CASE));
                }
            }
        }

        /// <summary>
        /// What to do when the find case changed event has been raised
        /// </summary>
        /// <param name="reason">Contains the reason for why the action has been taken</param>
        protected void OnFindCaseChanged(FindEventArgs.ChangeReason reason)
        {
            ConfigurationStorage config = null;
            // With no subscriber nothing happens, so NEW adds no case and the list can stay empty.
            if (this.FindCaseChanged != null)
            {
                FindEventArgs fea = new FindEventArgs();
                switch (reason)
                {
                    case FindEventArgs.ChangeReason.CHANGE:
                        fea.Change = reason;
                        fea.FindCaseName = this.m_find_cases[this.m_active_find_case].GetValueWithDefault("configuration_name", NEW_FIND_CASE);
                        fea.FindCase = (ConfigurationStorage)this.m_find_cases[this.m_active_find_case].Clone();
                        FindControl.FindEventArgs f = new FindControl.FindEventArgs();
                        f.Fea = fea;
                        this.FindCaseChanged(this, f);
                        config = f.Configuration;
                        this.m_configuration_changed = true;
                        return;
                    case FindEventArgs.ChangeReason.NEW:
                        fea.Change = reason;
                        fea.FindCaseName = this.CreateNewFindCaseName();
                        f = new FindControl.FindEventArgs();
                        f.Fea = fea;
                        this.FindCaseChanged(this, f);
                        config = f.Configuration;
                        // The subscriber supplies the new case through f.Configuration. Null means
                        // nothing is added and the active index is left as it was.
                        if (config != null)
                        {
                            this.m_find_cases.Add((ConfigurationStorage)config.Clone());
                            this.m_cbx_find_cases.Items.Add(config.GetValueWithDefault("configuration_name", NEW_FIND_CASE));
                            // Selecting by name runs the selection handler first. With duplicate
                            // names, the first matching item is selected.
                            this.m_cbx_find_cases.SelectedItem = config.GetValueWithDefault("configuration_name", NEW_FIND_CASE);
                            this.m_active_find_case = this.m_cbx_find_cases.SelectedIndex;
                            this.m_configuration_changed = true;
                            return;
                        }
                        break;
                    default:
                        return;
                }
            }
        }
        /// <summary>
        /// Call the base method, also try to get a configuration
        /// in the new Form
        /// </summary>
        /// <param name="e">arguments to send to parent handler</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // A new case is requested on load when none has been set. The configuration is then
            // rebuilt so that it includes that case.
            if (this.m_find_cases.Count <= 0)
            {
                this.OnFindCaseChanged(FindEventArgs.ChangeReason.NEW);
            }
            this.GetConfiguration();
        }

        /// <summary>
        /// Button to delete the active find case.
        /// </summary>
        /// <param name="sender">sender of the button event</param>
        /// <param name="e">arguments to send in the event</param>
        private void m_btn_delete_Click(object sender, EventArgs e)
        {
            // The case is found by the text shown in the combobox. Items.Remove removes the first
            // equal item, so with duplicate names the first one goes.
            string selected_name = this.m_cbx_find_cases.Text;
            for (int i = 0; i < this.m_find_cases.Count; i++)
            {
                if (this.m_find_cases[i].GetValueWithDefault("configuration_name", NEW_FIND_CASE) == selected_name)
                {
                    string case_name = this.m_find_cases[i].GetValueWithDefault("configuration_name", NEW_FIND_CASE);
                    if (this.m_cbx_find_cases.Items.Contains(case_name))
                    {
                        this.m_cbx_find_cases.Items.Remove(case_name);
                        this.m_find_cases.Remove(this.m_find_cases[i]);
                        this.m_configuration_changed = true;
                    }
                    if (this.m_find_cases.Count > 0)
                    {
                        // Selecting index 0 runs the selection handler, which raises CHANGE for
                        // the case now shown.
                        this.m_cbx_find_cases.SelectedIndex = 0;
                    }
                    else
                    {
                        this.OnFindCaseChanged(FindEventArgs.ChangeReason.NEW);
                    }
                    // This is -1 when the list stays empty because NEW added nothing.
                    this.m_active_find_case = this.m_cbx_find_cases.SelectedIndex;
                    return;
                }
            }
        }

        /// <summary>
        /// Button to create a new find case.
        /// </summary>
        /// <param name="sender">sender of the button event</param>
        /// <param name="e">arguments to send in the event</param>
        private void m_btn_new_Click(object sender, EventArgs e)
        {
            this.OnFindCaseChanged(FindEventArgs.ChangeReason.NEW);
        }

        /// <summary>
        /// When the selected index changed in the combobox, this will also read
        /// the correct index from the combobox after having seen which element
        /// was selected. Also fire, that the find case changed
        /// </summary>
        /// <param name="sender">sender of the button event</param>
        /// <param name="e">arguments to send in the event</param>
        private void m_cbx_find_cases_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_find_cases.Count > 0)
            {
                for (int i = 0; i < this.m_find_cases.Count; i++)
                {
                    // Cases are matched by name. If none matches, the previous active index is
                    // kept, but CHANGE is still raised for it.
                    if (this.m_find_cases[i].GetValueWithDefault("configuration_name", NEW_FIND_CASE) == (string)this.m_cbx_find_cases.SelectedItem)
                    {
                        this.m_active_find_case = i;
                        break;
                    }
                }
                this.OnFindCaseChanged(FindEventArgs.ChangeReason.CHANGE);
            }
            // Delete is enabled only while the combobox holds items. CheckButtons is called only
            // here, so the button state follows selection changes.
            this.CheckButtons();
        }
    }
}

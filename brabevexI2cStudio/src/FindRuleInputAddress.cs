/*
 * Lets the user build a list of I2C address find rules, each an I2cAddress plus a ByteStatus,
 * shown in a list view with address, alias and status columns and a 7- or 10-bit icon. The list
 * view itself is the working store: the add, add-all and remove handlers edit it, then call
 * CheckFindRuleExists, ChangeMode and CheckFindRules to resync selection, button text and button
 * enabling, and finally ConfigurationChanged to mark the stored configuration stale. Reading
 * Configuration rebuilds it from the list view only when stale, and assigning it refills the list
 * view. The m_suppress_status_update flag keeps selections made by code from overwriting the
 * status combo box.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    public class FindRuleInputAddress : UserControl
    {
        #region event definitions

        /// <summary>
        /// Raised by OnFindRuleAvailable from CheckFindRules, carrying whether the list holds at
        /// least one rule.
        /// </summary>
        public event EventHandler<FindRuleInputDialog.FindRuleAvailableEventArgs> FindRuleAvailableEvent;
        /// <summary>
        /// Raised by ConfigurationChanged after every add or remove.
        /// </summary>
        public event EventHandler FindRuleChanged;

        #endregion

        #region constants

        /// <summary>
        /// Image-list keys registered by InitImageList and looked up by AddFindRule2ListView to
        /// pick each row's icon.
        /// </summary>
        private const string SEVEN_BIT_ADDR = "tracer__addr7";
        private const string TEN_BIT_ADDR = "tracer__addr10";

        #endregion

        #region constructor

        /// <summary>
        /// InitializeComponent must run first because it creates the image list, list view and
        /// combo box used below. Setting the combo index to 0 raises its SelectedIndexChanged
        /// handler; with the list still empty this selects nothing and sets the button to its add
        /// text. The dirty flag starts true, so the first read of Configuration builds it from the
        /// list view.
        /// </summary>
        public FindRuleInputAddress()
        {
            InitializeComponent();

            // init image list entries for address type icons
            InitImageList();

            m_configuration = new ConfigurationStorage("FindRuleInputAddress", new Version(1, 0));
            m_configuration_changed = true;

            RuleHeader = new FindRuleHeader();
            RuleType = FindRuleBase.FindRuleType.ADDRESS;
            m_find_address_rule = new List<FindAddress>();
            m_lv_address_find_rules.ListViewItemSorter = new ListViewItemComparer();

            m_cbx_status.SelectedIndex = 0;

            m_suppress_status_update = false;

            SetupListViewColumns();
        }

        #endregion

        /// <summary>
        /// Orders list view rows by the I2cAddress in each row's Tag, using I2cAddress.CompareTo,
        /// so rows sort by address regardless of column text.
        /// </summary>
        private class ListViewItemComparer : IComparer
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

            public int Compare(object x, object y)
            {
                I2cAddress addr1 = ((FindAddress)((ListViewItem)x).Tag).Address;
                I2cAddress addr2 = ((FindAddress)((ListViewItem)y).Tag).Address;
                return addr1.CompareTo(addr2);
            }
        }

        #region properties

        /// <summary>
        /// The getter rebuilds the stored configuration only when an edit has marked it stale; the
        /// setter replaces the rules through SetConfiguration.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ConfigurationStorage Configuration
        {
            get
            {
                if (m_configuration_changed)
                    GetConfiguration();
                return m_configuration;
            }
            set
            {
                SetConfiguration(value);
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DorlenexMap DorlenexMap
        {
            get
            {
                return m_dorlenex_map;
            }
            // The map is also handed to the address input control; AddFindRule2ListView reads it
            // through GetDorlenexAlias for rows added after this point.
            set
            {
                m_dorlenex_map = value;
                m_user_address.DORLENEXMap = value;
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FindRuleHeader RuleHeader
        {
            get;
            set;
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FindRuleBase.FindRuleType RuleType
        {
            get;
            set;
        }

        #endregion

        #region methods

        /// <summary>
        /// With add_all false and one address, an existing entry may be merged or make the add a
        /// no-op; with add_all true every address is appended unchecked and unsorted. The merge
        /// check runs only when no row is selected; when a row is selected and one address is
        /// given, the selected row is removed and replaced instead, which is the change mode of the
        /// add/change button.
        /// </summary>
        private void AddFindRule2ListView(List<FindAddress> find_addresses, bool add_all)
        {
            if (m_lv_address_find_rules == null)
                throw new NullReferenceException("FindRuleInputAddress::AddFindRule2ListView : GUI element listview control not instantiated");

            if (find_addresses == null)
                return;

            bool add_address = false;
            if (!add_all && find_addresses.Count == 1 && m_lv_address_find_rules.SelectedItems.Count == 0)
            {
                // IsAddressPresent may rewrite the new rule's status to ACK_NACK and delete the
                // old row before returning false. Example: row 0x50 with ACK exists, user adds
                // 0x50 with NACK; the old row is removed and one 0x50 ACK_NACK row is added.
                add_address = IsAddressPresent(find_addresses[0]);
            }

            if (!add_address)
            {
                if (find_addresses.Count == 1 && m_lv_address_find_rules.SelectedItems.Count != 0)
                {
                    m_lv_address_find_rules.SelectedItems[0].Remove();
                }
                m_lv_address_find_rules.BeginUpdate();
                foreach (FindAddress a in find_addresses)
                {
                    // X2 pads to at least two hex digits: 0x5 shows as "0x05", a ten-bit 0x3FF as
                    // "0x3FF".
                    string addr = string.Format("0x{0:X2}", a.Address.Address);
                    ListViewItem item = new ListViewItem(addr);
                    item.SubItems.Add(GetDorlenexAlias(a.Address));
                    item.SubItems.Add(FormatStatusString(a.Status.ToString()));
                    item.Tag = a;
                    if (a.Address.IsTenBitAddress)
                    {
                        item.ImageIndex = m_image_list.Images.IndexOfKey(TEN_BIT_ADDR);
                    }
                    else
                    {
                        item.ImageIndex = m_image_list.Images.IndexOfKey(SEVEN_BIT_ADDR);
                    }
                    // add new list view items
                    m_lv_address_find_rules.Items.Add(item);
                }

                if (!add_all)
                {
                    m_lv_address_find_rules.Sort();
                }
                m_lv_address_find_rules.EndUpdate();
            }
        }
        /// <summary>
        /// The button reads Change while a row is selected, since an add then replaces that row,
        /// and Add otherwise; the language is checked on every call.
        /// </summary>
        private void ChangeMode()
        {
            // depending on selected rule status and list content, change mode of the "add/change" button
            if (Language.IsGerman)
            {
                m_btn_add_rule_text = m_btn_add_rule_text_g;
                m_btn_change_rule_text = m_btn_change_rule_text_g;
            }
            else
            {
                m_btn_add_rule_text = m_btn_add_rule_text_e;
                m_btn_change_rule_text = m_btn_change_rule_text_e;
            }
            if (m_lv_address_find_rules.SelectedItems.Count > 0)
                m_btn_add_change_rule.Text = m_btn_change_rule_text;
            else
                m_btn_add_change_rule.Text = m_btn_add_rule_text;
        }
        /// <summary>
        /// Scans every row for one whose address equals the address in the input control. A match
        /// is selected when its status is not NO_CONFIRMATION and the combo index is not 3, or its
        /// status is NO_CONFIRMATION and the index is 3; otherwise it is unselected. With no match
        /// all rows are unselected.
        /// </summary>
        private void CheckFindRuleExists()
        {
            int idx = 0;
            bool address_present = false;
            while (idx < m_lv_address_find_rules.Items.Count)
            {
                if (m_user_address.Address == ((FindAddress)m_lv_address_find_rules.Items[idx].Tag).Address)
                {
                    address_present = true;
                    FindAddress address = (FindAddress)m_lv_address_find_rules.Items[idx].Tag;
                    // don't change status combo box upon selection change of the list view
                    m_suppress_status_update = true;
                    if (address.Status != FindRuleBase.ByteStatus.NO_CONFIRMATION)
                    {
                        if (m_cbx_status.SelectedIndex != 3)
                        {
                            SelectListViewItem(idx);
                        }
                        else
                        {
                            UnselectListViewItem(idx);
                        }
                    }
                    else if (address.Status == FindRuleBase.ByteStatus.NO_CONFIRMATION)
                    {
                        if (m_cbx_status.SelectedIndex != 3)
                        {
                            UnselectListViewItem(idx);
                        }
                        else
                        {
                            SelectListViewItem(idx);
                        }
                    }
                    m_suppress_status_update = false;
                }
                ++idx;
            }
            if (!address_present)
            {
                foreach (ListViewItem item in m_lv_address_find_rules.Items)
                {
                    item.Selected = false;
                }
            }
            address_present = false;
        }
        /// <summary>
        /// Remove needs a selected row; Remove all and the availability event only need a non-empty
        /// list.
        /// </summary>
        private void CheckFindRules()
        {
            // if there are find rules, allow buttons to enable removal
            if (m_lv_address_find_rules.Items.Count > 0)
            {
                if (m_lv_address_find_rules.SelectedItems.Count > 0)
                    m_btn_remove.Enabled = true;
                else
                    m_btn_remove.Enabled = false;
                m_btn_remove_all.Enabled = true;
                OnFindRuleAvailable(true);
            }
            // if no find rule present, set button enable to false
            else
            {
                m_btn_remove.Enabled = false;
                m_btn_remove_all.Enabled = false;
                OnFindRuleAvailable(false);
            }
        }
        /// <summary>
        /// Marks the stored configuration stale so the next Configuration read rebuilds it, then
        /// notifies FindRuleChanged subscribers.
        /// </summary>
        private void ConfigurationChanged()
        {
            m_configuration_changed = true;
            if (FindRuleChanged != null)
                FindRuleChanged(this, new EventArgs());
        }
        /// <summary>
        /// Turns an enum name into display text. NO_CONFIRMATION becomes "No Confirmation" (words
        /// title-cased, joined by spaces); any other name with underscores has them replaced by
        /// slashes, so ACK_NACK becomes "ACK/NACK"; a name without underscores, such as ACK, is
        /// returned unchanged.
        /// </summary>
        private string FormatStatusString(string status)
        {
            if (status.Contains("_"))
            {
                string[] tmp;
                tmp = status.Split(new char[] { '_' });
                if (status == FindRuleBase.ByteStatus.NO_CONFIRMATION.ToString())
                {
                    status = String.Empty;
                    int i;
                    for (i = 0; i < tmp.Length - 1; i++)
                    {
                        status += tmp[i].Substring(0, 1).ToUpper() + tmp[i].Substring(1).ToLower() + " ";
                    }
                    status += tmp[i].Substring(0, 1).ToUpper() + tmp[i].Substring(1).ToLower();
                }
                else
                {
                    status = String.Empty;
                    int i;
                    for (i = 0; i < tmp.Length - 1; i++)
                    {
                        status += tmp[i] + "/";
                    }
                    status += tmp[i];
                }
            }
            return status;
        }
        /// <summary>
        /// Rules are written as num_of_address_rules plus one address_rule_i entry per rule, i from
        /// 0 to count minus 1, which is the layout SetConfiguration reads back.
        /// </summary>
        private ConfigurationStorage GetConfiguration()
        {
            // The list view is the live data, so the rule list is refreshed from it before
            // anything is written.
            GetFindRulesFromListView();

            m_configuration.Values["rule_header"] = RuleHeader.Configuration;
            m_configuration.Values["rule_type"] = RuleType;
            m_configuration.Values["num_of_address_rules"] = m_find_address_rule.Count;
            for (int i = 0; i < m_find_address_rule.Count; i++)
            {
                m_configuration.Values[String.Format("address_rule_{0}", i)] = m_find_address_rule[i].Configuration;
            }

            m_configuration_changed = false;
            return m_configuration;
        }
        /// <summary>
        /// Both branches clear first, so the rule list ends up holding exactly the Tag objects of
        /// the current rows, in row order.
        /// </summary>
        private void GetFindRulesFromListView()
        {
            if (m_lv_address_find_rules == null)
                throw new NullReferenceException("GetFindRules: ListView control is null.");

            if (m_lv_address_find_rules.Items.Count > 0)
            {
                m_find_address_rule.Clear();
                foreach (ListViewItem item in m_lv_address_find_rules.Items)
                {
                    m_find_address_rule.Add((FindAddress)item.Tag);
                }
            }
            else
            {
                m_find_address_rule.Clear();
            }
        }
        /// <summary>
        /// The alias of an address, "" without a map or for an address the map has no entry for.
        /// </summary>
        private string GetDorlenexAlias(I2cAddress i2cAddress)
        {
            try
            {
                return (m_dorlenex_map != null) ? m_dorlenex_map.GetAlias(i2cAddress) : "";
            }
            catch (ExceptionDorlenexMap)
            {
                return "";
            }
        }
        /// <summary>
        /// SetKeyName addresses images by position 0 and 1, so this assumes the image list is empty
        /// when called; the constructor calls it right after InitializeComponent.
        /// </summary>
        private void InitImageList()
        {
            m_image_list.Images.Add(Properties.Resources.tracer__addr7);
            m_image_list.Images.SetKeyName(0, SEVEN_BIT_ADDR);
            m_image_list.Images.Add(Properties.Resources.tracer__addr10);
            m_image_list.Images.SetKeyName(1, TEN_BIT_ADDR);
        }
        /// <summary>
        /// Returns true when the add should be skipped: an equal address exists with the same
        /// status, or the existing row is ACK_NACK and the new status is ACK or NACK. For ACK
        /// against NACK, or a new ACK_NACK against ACK or NACK, it sets the new rule to ACK_NACK,
        /// removes the old row and returns false. Any other status pair returns false and leaves
        /// the existing row in place.
        /// </summary>
        private bool IsAddressPresent(FindAddress find_address)
        {
            if (find_address == null)
                throw new NullReferenceException("IsRulePresent: Parameter 'find_address' is null.");

            bool is_present = false;
            int i = 0;

            // After this loop i is either the index of the first row with an equal address or
            // equal to the row count when there is none.
            for (; i < m_lv_address_find_rules.Items.Count; i++)
            {
                if (find_address.Address.Equals(((FindAddress)m_lv_address_find_rules.Items[i].Tag).Address))
                    break;
            }

            if (i < m_lv_address_find_rules.Items.Count)
            {
                ListViewItem item = m_lv_address_find_rules.Items[i];

                if (find_address.Status != ((FindAddress)m_lv_address_find_rules.Items[i].Tag).Status)
                {
                    if ((find_address.Status == FindRuleBase.ByteStatus.ACK &&
                        ((FindAddress)item.Tag).Status == FindRuleBase.ByteStatus.NACK) ||
                        (find_address.Status == FindRuleBase.ByteStatus.NACK &&
                        ((FindAddress)item.Tag).Status == FindRuleBase.ByteStatus.ACK) ||
                        (find_address.Status == FindRuleBase.ByteStatus.ACK_NACK &&
                        ((FindAddress)item.Tag).Status == FindRuleBase.ByteStatus.ACK) ||
                        (find_address.Status == FindRuleBase.ByteStatus.ACK_NACK &&
                        ((FindAddress)item.Tag).Status == FindRuleBase.ByteStatus.NACK))
                    {
                        find_address.Status = FindRuleBase.ByteStatus.ACK_NACK;
                        item.Remove();
                    }
                    else if ((find_address.Status == FindRuleBase.ByteStatus.ACK &&
                            ((FindAddress)item.Tag).Status == FindRuleBase.ByteStatus.ACK_NACK) ||
                            (find_address.Status == FindRuleBase.ByteStatus.NACK &&
                            ((FindAddress)item.Tag).Status == FindRuleBase.ByteStatus.ACK_NACK))
                    {
                        is_present = true;
                    }
                }
                else
                {
                    is_present = true;
                }
            }
            return is_present;
        }
        private void SelectListViewItem(int index)
        {
            if (index < m_lv_address_find_rules.Items.Count)
            {
                m_lv_address_find_rules.Items[index].Selected = true;
            }
        }
        /// <summary>
        /// A null configuration leaves everything unchanged. Each stored rule goes through
        /// AddFindRule2ListView one at a time with add_all false, so rules for the same address are
        /// merged and the list is sorted after each one.
        /// </summary>
        private void SetConfiguration(ConfigurationStorage configuration)
        {
            if (configuration == null)
                return;

            RuleHeader.Configuration = configuration.GetValueWithDefault<ConfigurationStorage>("rule_header", new ConfigurationStorage("FindRuleHeader", new Version(1, 0)));
            RuleType = configuration.GetValueWithDefault<FindRuleBase.FindRuleType>("rule_type", FindRuleBase.FindRuleType.ADDRESS);

            int num_of_rules;
            num_of_rules = configuration.GetValueWithDefault<int>("num_of_address_rules", 0);
            for (int i = 0; i < num_of_rules; i++)
            {
                FindAddress addr_rule = new FindAddress();
                addr_rule.Configuration = configuration.GetValueWithDefault<ConfigurationStorage>(string.Format("address_rule_{0}", i), null);
                m_find_address_rule.Add(addr_rule);
                List<FindAddress> addr_rules = new List<FindAddress>();
                addr_rules.Add(addr_rule);

                AddFindRule2ListView(addr_rules, false);
            }

            // allow "Remove" buttons if there are find rules
            CheckFindRules();

            // The passed object becomes the stored configuration, and the dirty flag is cleared
            // because the list view now matches it.
            m_configuration = configuration;
            m_configuration_changed = false;
        }
        /// <summary>
        /// The address column keeps its width and the other two share what remains. Example: list
        /// 400 wide, address column 100, leaves 300; status gets 135 and alias 150.
        /// </summary>
        private void SetupListViewColumns()
        {
            int avail_width = m_lv_address_find_rules.Width;
            avail_width -= m_ch_address.Width;
            m_lv_address_find_rules.BeginUpdate();
            m_ch_status.Width = (int)(avail_width * 0.45);
            m_ch_alias.Width = (int)(avail_width * 0.50);
            m_lv_address_find_rules.EndUpdate();
        }
        private void SortListViewItems()
        {
            m_lv_address_find_rules.Sort();
        }
        private void UnselectListViewItem(int index)
        {
            if (m_lv_address_find_rules.Items.Count > 0)
            {
                m_lv_address_find_rules.Items[index].Selected = false;
            }
        }

        #endregion

        #region event handling

        /// <summary>
        /// The event is raised only when at least one handler is attached.
        /// </summary>
        protected void OnFindRuleAvailable(bool find_rule_available)
        {
            if (FindRuleAvailableEvent != null)
            {
                FindRuleInputDialog.FindRuleAvailableEventArgs arg;
                arg = new FindRuleInputDialog.FindRuleAvailableEventArgs();
                arg.FindRuleAvailable = find_rule_available;
                FindRuleAvailableEvent(this, arg);
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
        private void m_btn_add_rule_Click(object sender, EventArgs e)
        {
            // The address is cloned so the stored rule does not share an object with the input
            // control.
            FindAddress addr_find_rule = new FindAddress();

            addr_find_rule.Address = (I2cAddress)m_user_address.Address.Clone();
            // The combo index is cast straight to ByteStatus, so the combo entries must stay in
            // enum order.
            addr_find_rule.Status = (FindRuleBase.ByteStatus)m_cbx_status.SelectedIndex;
            List<FindAddress> addresses = new List<FindAddress>();
            addresses.Add(addr_find_rule);
            AddFindRule2ListView(addresses, false);
            CheckFindRuleExists();
            ChangeMode();
            CheckFindRules();
            ConfigurationChanged();
        }
        private void m_btn_add_all_rule_Click(object sender, EventArgs e)
        {
            FindAddress find_addr = new FindAddress();
            List<FindAddress> addresses;

            FindRuleBase.ByteStatus status;
            status = (FindRuleBase.ByteStatus)m_cbx_status.SelectedIndex;
            // Before adding the full range, rows on the same side as the chosen status are
            // dropped: NO_CONFIRMATION rows when NO_CONFIRMATION is chosen, all other rows
            // otherwise.
            foreach (ListViewItem item in m_lv_address_find_rules.Items)
            {
                if (FindRuleBase.ByteStatus.NO_CONFIRMATION == status)
                {
                    if (FindRuleBase.ByteStatus.NO_CONFIRMATION == ((FindAddress)item.Tag).Status)
                    {
                        m_lv_address_find_rules.Items.Remove(item);
                    }
                }
                else if (FindRuleBase.ByteStatus.NO_CONFIRMATION != ((FindAddress)item.Tag).Status)
                {
                    m_lv_address_find_rules.Items.Remove(item);
                }
            }
            addresses = new List<FindAddress>();
            // Builds one rule per address from the 7-bit address 0 up to the 10-bit address 1023,
            // advancing with the ++ operator of I2cAddress; the loop stops before the end address,
            // which is added after it.
            I2cAddress addr = new I2cAddress(0, false);
            I2cAddress end_addr = new I2cAddress(1023, true);
            while (addr < end_addr)
            {
                find_addr.Address = addr;
                find_addr.Status = (FindRuleBase.ByteStatus)m_cbx_status.SelectedIndex;
                // The template rule is reused on each step, so each entry is a clone.
                addresses.Add((FindAddress)find_addr.Clone());
                ++addr;
            }
            find_addr.Address = addr;
            find_addr.Status = (FindRuleBase.ByteStatus)m_cbx_status.SelectedIndex;
            addresses.Add((FindAddress)find_addr.Clone());
            // add_all true skips the per-address merge check and the explicit sort.
            AddFindRule2ListView(addresses, true);
            ChangeMode();
            CheckFindRules();
            ConfigurationChanged();
        }
        private void m_btn_remove_rule_Click(object sender, EventArgs e)
        {
            if (m_lv_address_find_rules.SelectedItems.Count > 0)
            {
                // MultiSelect is off in the designer, so at most one row is selected.
                m_lv_address_find_rules.Items.Remove(m_lv_address_find_rules.SelectedItems[0]);
            }
            CheckFindRuleExists();
            ChangeMode();
            CheckFindRules();
            ConfigurationChanged();
        }
        private void m_btn_remove_all_list_Click(object sender, EventArgs e)
        {
            m_lv_address_find_rules.Items.Clear();
            ChangeMode();
            CheckFindRules();
            ConfigurationChanged();
        }
        private void m_cbx_status_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckFindRuleExists();
            ChangeMode();
        }
        /// <summary>
        /// Copies the selected rule's address into the input control and, unless code made the
        /// selection, its status into the combo box; the int cast relies on combo entries being in
        /// ByteStatus order.
        /// </summary>
        private void m_lv_address_find_rules_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_lv_address_find_rules.SelectedItems.Count > 0)
            {
                FindAddress address = (FindAddress)m_lv_address_find_rules.SelectedItems[0].Tag;
                m_user_address.Address = address.Address;
                if (!m_suppress_status_update)
                {
                    m_cbx_status.SelectedIndex = (int)address.Status;
                }
            }
            ChangeMode();
            CheckFindRules();
        }
        private void m_lv_address_find_rules_SizeChanged(object sender, EventArgs e)
        {
            SetupListViewColumns();
        }
        /// <summary>
        /// Ignored while m_suppress_status_update is set, so an address change caused by
        /// CheckFindRuleExists selecting a row does not start that check again.
        /// </summary>
        private void m_user_address_AddressInputChanged(object sender, AddressInputControl.EventArgsAddressInput e)
        {
            if (!m_suppress_status_update)
            {
                CheckFindRuleExists();
                ChangeMode();
            }
        }

        #endregion

        #region dispose methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region GUI elements

        private IContainer components;
        private ToolTip m_tool_tip;
        private TableLayoutPanel m_tlp_main;
        private GroupBox m_grp_address_find_rules;
        private ListView m_lv_address_find_rules;
        private ColumnHeader m_ch_address;
        private ColumnHeader m_ch_status;
        private TableLayoutPanel m_tlp_find_address;
        private GroupBox m_grp_status;
        private ComboBox m_cbx_status;
        private GroupBox m_grp_address;
        private AddressInputControl m_user_address;
        private TableLayoutPanel m_tlp_buttons;
        private Button m_btn_add_change_rule;
        private Button m_btn_add_all_rule;
        private Button m_btn_remove_all;
        private Button m_btn_remove;
        private ColumnHeader m_ch_alias;
        private ImageList m_image_list;

        #endregion

        #region fields

        /// <summary>
        /// True when list view edits have not yet been written to m_configuration.
        /// </summary>
        private bool m_configuration_changed;
        /// <summary>
        /// Set only while CheckFindRuleExists changes the selection.
        /// </summary>
        private bool m_suppress_status_update;
        private ConfigurationStorage m_configuration;
        private DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Snapshot of the list view rows, rebuilt by GetFindRulesFromListView before each save.
        /// </summary>
        private List<FindAddress> m_find_address_rule;

        #endregion

        #region button text management

        /// <summary>
        /// Filled by ChangeMode from the English or German constants below on each call.
        /// </summary>
        private string m_btn_add_rule_text;
        private string m_btn_change_rule_text;
        private const string m_btn_add_rule_text_e = "Add";
        private const string m_btn_add_rule_text_g = "Hinzufügen";
        private const string m_btn_change_rule_text_e = "Change";
        private const string m_btn_change_rule_text_g = "Ändern";

        #endregion

        #region GUI initialization

        /// <summary>
        /// Designer layout. The status combo box is a drop-down list of four resource strings, the
        /// list view allows a single selection in details view with ascending sorting, the
        /// add/change button is wired to m_btn_add_rule_Click, and the address input accepts 10-bit
        /// addresses.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindRuleInputAddress));
            this.m_tool_tip = new System.Windows.Forms.ToolTip(this.components);
            this.m_btn_add_change_rule = new System.Windows.Forms.Button();
            this.m_btn_add_all_rule = new System.Windows.Forms.Button();
            this.m_btn_remove_all = new System.Windows.Forms.Button();
            this.m_btn_remove = new System.Windows.Forms.Button();
            this.m_cbx_status = new System.Windows.Forms.ComboBox();
            this.m_lv_address_find_rules = new System.Windows.Forms.ListView();
            this.m_ch_address = new System.Windows.Forms.ColumnHeader();
            this.m_ch_alias = new System.Windows.Forms.ColumnHeader();
            this.m_ch_status = new System.Windows.Forms.ColumnHeader();
            this.m_image_list = new System.Windows.Forms.ImageList(this.components);
            this.m_grp_address = new System.Windows.Forms.GroupBox();
            this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.m_tlp_buttons = new System.Windows.Forms.TableLayoutPanel();
            this.m_tlp_find_address = new System.Windows.Forms.TableLayoutPanel();
            this.m_grp_status = new System.Windows.Forms.GroupBox();
            this.m_grp_address_find_rules = new System.Windows.Forms.GroupBox();
            this.m_user_address = new AddressInputControl();
            this.m_grp_address.SuspendLayout();
            this.m_tlp_main.SuspendLayout();
            this.m_tlp_buttons.SuspendLayout();
            this.m_tlp_find_address.SuspendLayout();
            this.m_grp_status.SuspendLayout();
            this.m_grp_address_find_rules.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tool_tip
            // 
            this.m_tool_tip.IsBalloon = true;
            this.m_tool_tip.ShowAlways = true;
            // 
            // m_btn_add_change_rule
            // 
            resources.ApplyResources(this.m_btn_add_change_rule, "m_btn_add_change_rule");
            this.m_btn_add_change_rule.Name = "m_btn_add_change_rule";
            this.m_tool_tip.SetToolTip(this.m_btn_add_change_rule, resources.GetString("m_btn_add_change_rule.ToolTip"));
            this.m_btn_add_change_rule.UseVisualStyleBackColor = true;
            this.m_btn_add_change_rule.Click += new System.EventHandler(this.m_btn_add_rule_Click);
            // 
            // m_btn_add_all_rule
            // 
            resources.ApplyResources(this.m_btn_add_all_rule, "m_btn_add_all_rule");
            this.m_btn_add_all_rule.Name = "m_btn_add_all_rule";
            this.m_tool_tip.SetToolTip(this.m_btn_add_all_rule, resources.GetString("m_btn_add_all_rule.ToolTip"));
            this.m_btn_add_all_rule.UseVisualStyleBackColor = true;
            this.m_btn_add_all_rule.Click += new System.EventHandler(this.m_btn_add_all_rule_Click);
            // 
            // m_btn_remove_all
            // 
            resources.ApplyResources(this.m_btn_remove_all, "m_btn_remove_all");
            this.m_btn_remove_all.Name = "m_btn_remove_all";
            this.m_tool_tip.SetToolTip(this.m_btn_remove_all, resources.GetString("m_btn_remove_all.ToolTip"));
            this.m_btn_remove_all.UseVisualStyleBackColor = true;
            this.m_btn_remove_all.Click += new System.EventHandler(this.m_btn_remove_all_list_Click);
            // 
            // m_btn_remove
            // 
            resources.ApplyResources(this.m_btn_remove, "m_btn_remove");
            this.m_btn_remove.Name = "m_btn_remove";
            this.m_tool_tip.SetToolTip(this.m_btn_remove, resources.GetString("m_btn_remove.ToolTip"));
            this.m_btn_remove.UseVisualStyleBackColor = true;
            this.m_btn_remove.Click += new System.EventHandler(this.m_btn_remove_rule_Click);
            // 
            // m_cbx_status
            // 
            resources.ApplyResources(this.m_cbx_status, "m_cbx_status");
            this.m_cbx_status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbx_status.FormattingEnabled = true;
            this.m_cbx_status.Items.AddRange(new object[] {
            resources.GetString("m_cbx_status.Items"),
            resources.GetString("m_cbx_status.Items1"),
            resources.GetString("m_cbx_status.Items2"),
            resources.GetString("m_cbx_status.Items3")});
            this.m_cbx_status.Name = "m_cbx_status";
            this.m_tool_tip.SetToolTip(this.m_cbx_status, resources.GetString("m_cbx_status.ToolTip"));
            this.m_cbx_status.SelectedIndexChanged += new System.EventHandler(this.m_cbx_status_SelectedIndexChanged);
            // 
            // m_lv_address_find_rules
            // 
            resources.ApplyResources(this.m_lv_address_find_rules, "m_lv_address_find_rules");
            this.m_lv_address_find_rules.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_ch_address,
            this.m_ch_alias,
            this.m_ch_status});
            this.m_lv_address_find_rules.FullRowSelect = true;
            this.m_lv_address_find_rules.GridLines = true;
            this.m_lv_address_find_rules.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_lv_address_find_rules.HideSelection = false;
            this.m_lv_address_find_rules.MultiSelect = false;
            this.m_lv_address_find_rules.Name = "m_lv_address_find_rules";
            this.m_lv_address_find_rules.SmallImageList = this.m_image_list;
            this.m_lv_address_find_rules.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.m_tool_tip.SetToolTip(this.m_lv_address_find_rules, resources.GetString("m_lv_address_find_rules.ToolTip"));
            this.m_lv_address_find_rules.UseCompatibleStateImageBehavior = false;
            this.m_lv_address_find_rules.View = System.Windows.Forms.View.Details;
            this.m_lv_address_find_rules.SelectedIndexChanged += new System.EventHandler(this.m_lv_address_find_rules_SelectedIndexChanged);
            this.m_lv_address_find_rules.SizeChanged += new System.EventHandler(this.m_lv_address_find_rules_SizeChanged);
            // 
            // m_ch_address
            // 
            resources.ApplyResources(this.m_ch_address, "m_ch_address");
            // 
            // m_ch_alias
            // 
            resources.ApplyResources(this.m_ch_alias, "m_ch_alias");
            // 
            // m_ch_status
            // 
            resources.ApplyResources(this.m_ch_status, "m_ch_status");
            // 
            // m_image_list
            // 
            this.m_image_list.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.m_image_list, "m_image_list");
            this.m_image_list.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // m_grp_address
            // 
            resources.ApplyResources(this.m_grp_address, "m_grp_address");
            this.m_grp_address.Controls.Add(this.m_user_address);
            this.m_grp_address.Name = "m_grp_address";
            this.m_grp_address.TabStop = false;
            this.m_tool_tip.SetToolTip(this.m_grp_address, resources.GetString("m_grp_address.ToolTip"));
            // 
            // m_tlp_main
            // 
            resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
            this.m_tlp_main.Controls.Add(this.m_tlp_buttons, 0, 0);
            this.m_tlp_main.Controls.Add(this.m_tlp_find_address, 0, 0);
            this.m_tlp_main.Controls.Add(this.m_grp_address_find_rules, 2, 0);
            this.m_tlp_main.Name = "m_tlp_main";
            this.m_tool_tip.SetToolTip(this.m_tlp_main, resources.GetString("m_tlp_main.ToolTip"));
            // 
            // m_tlp_buttons
            // 
            resources.ApplyResources(this.m_tlp_buttons, "m_tlp_buttons");
            this.m_tlp_buttons.Controls.Add(this.m_btn_add_change_rule, 0, 0);
            this.m_tlp_buttons.Controls.Add(this.m_btn_add_all_rule, 0, 1);
            this.m_tlp_buttons.Controls.Add(this.m_btn_remove_all, 0, 3);
            this.m_tlp_buttons.Controls.Add(this.m_btn_remove, 0, 2);
            this.m_tlp_buttons.Name = "m_tlp_buttons";
            this.m_tool_tip.SetToolTip(this.m_tlp_buttons, resources.GetString("m_tlp_buttons.ToolTip"));
            // 
            // m_tlp_find_address
            // 
            resources.ApplyResources(this.m_tlp_find_address, "m_tlp_find_address");
            this.m_tlp_find_address.Controls.Add(this.m_grp_status, 0, 1);
            this.m_tlp_find_address.Controls.Add(this.m_grp_address, 0, 0);
            this.m_tlp_find_address.Name = "m_tlp_find_address";
            this.m_tool_tip.SetToolTip(this.m_tlp_find_address, resources.GetString("m_tlp_find_address.ToolTip"));
            // 
            // m_grp_status
            // 
            resources.ApplyResources(this.m_grp_status, "m_grp_status");
            this.m_grp_status.Controls.Add(this.m_cbx_status);
            this.m_grp_status.Name = "m_grp_status";
            this.m_grp_status.TabStop = false;
            this.m_tool_tip.SetToolTip(this.m_grp_status, resources.GetString("m_grp_status.ToolTip"));
            // 
            // m_grp_address_find_rules
            // 
            resources.ApplyResources(this.m_grp_address_find_rules, "m_grp_address_find_rules");
            this.m_grp_address_find_rules.Controls.Add(this.m_lv_address_find_rules);
            this.m_grp_address_find_rules.Name = "m_grp_address_find_rules";
            this.m_grp_address_find_rules.TabStop = false;
            this.m_tool_tip.SetToolTip(this.m_grp_address_find_rules, resources.GetString("m_grp_address_find_rules.ToolTip"));
            // 
            // m_user_address
            // 
            resources.ApplyResources(this.m_user_address, "m_user_address");
            this.m_user_address.AddressType = brabevex.I2cStudio.AddressType.I2C_SMB;
            this.m_user_address.Name = "m_user_address";
            this.m_user_address.TenBitAddressEnabled = true;
            this.m_tool_tip.SetToolTip(this.m_user_address, resources.GetString("m_user_address.ToolTip"));
            this.m_user_address.AddressInputChanged += new System.EventHandler<AddressInputControl.EventArgsAddressInput>(this.m_user_address_AddressInputChanged);
            // 
            // FindRuleInputAddress
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_tlp_main);
            this.MinimumSize = new System.Drawing.Size(456, 125);
            this.Name = "FindRuleInputAddress";
            this.m_tool_tip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.m_grp_address.ResumeLayout(false);
            this.m_grp_address.PerformLayout();
            this.m_tlp_main.ResumeLayout(false);
            this.m_tlp_main.PerformLayout();
            this.m_tlp_buttons.ResumeLayout(false);
            this.m_tlp_buttons.PerformLayout();
            this.m_tlp_find_address.ResumeLayout(false);
            this.m_tlp_find_address.PerformLayout();
            this.m_grp_status.ResumeLayout(false);
            this.m_grp_address_find_rules.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

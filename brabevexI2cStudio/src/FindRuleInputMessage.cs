/*
 * Edits one message find rule, which can combine four sections: a list of submessage rules, a
 * message time rule, an idle time rule and a testpin rule, each switched on by its own checkbox.
 * The child controls report whether they hold a usable rule through FindRuleAvailableEvent; the
 * handlers store these flags, and CheckFindRules merges them with the checkbox states and raises
 * this control's own FindRuleAvailableEvent for the host. Every edit sets m_configuration_changed,
 * so the Configuration getter rebuilds the storage only when it is stale. Submessage rules are
 * created or edited in a modal FindRuleInputDialog and kept as cloned ConfigurationStorage objects
 * in the ListViewItem tags, with their position in the first column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
  public partial class FindRuleInputMessage : UserControl
  {
    /// <summary>
    /// Orders list items numerically by the text of one column, so position "10" sorts after "9"
    /// rather than before it; text that is not an integer makes int.Parse throw FormatException.
    /// </summary>
    private class ListViewItemComparer : System.Collections.IComparer
    {
      private int m_column;
      /// <summary>
      /// Column 0 is the position column, which is what the sorter installed in the constructor
      /// uses.
      /// </summary>
      public ListViewItemComparer()
      {
        m_column = 0;
      }
      public ListViewItemComparer(int column)
      {
        m_column = column;
      }
      /// <summary>
      /// Returns -1, 0 or 1; the initial -1 is always overwritten, because the three branches cover
      /// every ordering of two integers.
      /// </summary>
      public int Compare(object x, object y)
      {
        int return_value = -1;
        int x_num = int.Parse(((ListViewItem)x).SubItems[m_column].Text);
        int y_num = int.Parse(((ListViewItem)y).SubItems[m_column].Text);
        if (x_num == y_num)
        {
          return_value = 0;
        }
        else if (x_num > y_num)
        {
          return_value = 1;
        }
        else if (x_num < y_num)
        {
          return_value = -1;
        }
        return (return_value);
      }
    }

    /// <summary>
    /// Dirty flag: true means m_configuration no longer matches the controls and must be rebuilt by
    /// GetConfiguration before it is handed out.
    /// </summary>
    bool m_configuration_changed;
    ConfigurationStorage m_configuration;
    /// <summary>
    /// Latest availability reported by each child control; CheckFindRules reads the message time,
    /// idle time and testpin flags.
    /// </summary>
    bool m_find_rule_message_time_available;
    bool m_find_rule_idle_time_available;
    bool m_find_rule_event_available;
    bool m_find_rule_testpins_available;
    bool m_find_rule_dorlenex_register_available;
    bool m_find_rule_dorlenex_value_available;
    HardwareInfo m_hardware_info;

    /// <summary>
    /// Tells the host whether at least one checked section currently holds a usable rule.
    /// </summary>
    public event EventHandler<FindRuleInputDialog.FindRuleAvailableEventArgs> FindRuleAvailableEvent;

    public FindRuleInputMessage()
    {
      InitializeComponent();
      m_configuration = new ConfigurationStorage("FindRuleInputMessage", new Version(1, 0));
      // Starting dirty makes the first Configuration read build the storage from the controls.
      m_configuration_changed = true;
      RuleHeader = new FindRuleHeader();
      RuleType = FindRuleBase.FindRuleType.MESSAGE;
      // With this sorter, every Sort() call orders the list by numeric position.
      m_lv_submessages.ListViewItemSorter = new ListViewItemComparer();
      // Raises the upper limit so that any position an int can hold can be typed in and cast back
      // with (int) in m_btn_change_position_Click.
      m_num_position.Maximum = Int32.MaxValue;
      m_hardware_info = null;
      DorlenexMap = null;
    }

    /// <summary>
    /// Gets or sets the configuration of this input control
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ConfigurationStorage Configuration
    {
      // Rebuilds the storage only when an edit has marked it dirty; otherwise the cached object is
      // returned.
      get
      {
        if (m_configuration_changed)
        {
          GetConfiguration();
        }
        return m_configuration;
      }
      // SetConfiguration keeps the passed object as the cache, so later GetConfiguration calls
      // write into the caller's instance.
      set
      {
        SetConfiguration(value);
      }
    }

    /// <summary>
    /// Sets the hardware info used for time bases and testpins
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public HardwareInfo HardwareInfo
    {
      // Set-only: the timestamp time base goes to both time controls, and the whole info goes to
      // the testpin control; the stored copy is used by CheckBoardType and passed to the
      // submessage dialog.
      set
      {
        m_hardware_info = value;
        m_find_rule_idle_time.TimeBase = value.TimestampTimebase;
        m_find_rule_message_time.TimeBase = value.TimestampTimebase;
        m_find_rule_testpins.HardwareInfo = value;
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public DorlenexMap DorlenexMap
    {
      // Only read when it is passed on to the submessage dialog.
      private get;
      set;
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public FindRuleHeader RuleHeader
    {
      get;
      set;
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public FindRuleBase.FindRuleType RuleType
    {
      get;
      set;
    }

    /// <summary>
    /// Adds a submessage rule to the ListView or replaces the selected one.
    /// </summary>
    /// <param name="submessage_config">Configuration of the submessage rule</param>
    /// <param name="change_position">True if the position is taken from the configuration</param>
    private void AddSubmessageItem(ConfigurationStorage submessage_config, bool change_position)
    {
      // With change_position true, the position comes from the configuration's "position" key
      // (loading, moving); with false, a selected item keeps its own position, and otherwise the
      // lowest free position is taken and written back into the configuration.
      if (submessage_config == null)
      {
        return;
      }
      FindRuleHeader header = new FindRuleHeader();
      // The nested rule header is parsed only to show its Rulename in the second column.
      header.Configuration = submessage_config.GetValueWithDefault("rule_header", new ConfigurationStorage("FindRuleHeader", new Version(1, 0)));
      int position;
      if (change_position)
      {
        position = submessage_config.GetValueWithDefault("position", 0);
      }
      else
      {
        if (m_lv_submessages.SelectedItems.Count > 0)
        {
          position = int.Parse(m_lv_submessages.SelectedItems[0].Text);
        }
        else
        {
          position = GetNextFreePosition();
        }
        // Written before cloning so that the clone stored in the tag carries the chosen position.
        submessage_config.Values["position"] = position;
      }
      ListViewItem new_item = new ListViewItem(position.ToString());
      new_item.SubItems.Add(header.Rulename);
      // A clone is stored, so later changes to the passed configuration do not reach the listed
      // rule.
      new_item.Tag = submessage_config.Clone();
      m_lv_submessages.BeginUpdate();
      // With exactly one selected item the new item replaces it at the same index; otherwise it is
      // appended.
      if (m_lv_submessages.SelectedItems.Count == 1)
      {
        int index = m_lv_submessages.Items.IndexOf(m_lv_submessages.SelectedItems[0]);
        m_lv_submessages.SelectedItems[0].Remove();
        m_lv_submessages.Items.Insert(index, new_item);
      }
      else
      {
        m_lv_submessages.Items.Add(new_item);
      }
      // Sorting after the insert moves a replaced item whose position changed to its new place.
      m_lv_submessages.Sort();
      m_lv_submessages.EndUpdate();
    }

    /// <summary>
    /// Determines the BoardType of the current HardwareInfo and enables/disables
    /// the message and idle time checkboxes depending on this value.
    /// </summary>
    private void CheckBoardType()
    {
      // Only the two named board types disable the time checkboxes; for any other type they are
      // left as they are and never re-enabled here.
      if (m_hardware_info != null)
      {
        switch (m_hardware_info.BoardType)
        {
          case BoardType.DORLENEX_ANALYSIS_BOARD :
            m_chk_idle_time.Enabled = false;
            m_chk_message_time.Enabled = false;
            break;
          case BoardType.DORLENEX_SIMULATION_BOARD :
            m_chk_idle_time.Enabled = false;
            m_chk_message_time.Enabled = false;
            break;
        }
      }
    }

    /// <summary>
    /// Checks all active find rules in this input dialog and 
    /// enables/disables OK button for the whole dialog by
    /// means of an event.
    /// </summary>
    private void CheckFindRules()
    {
      // Starts false; each later section can only raise it to true, so the result is an OR over
      // the checked sections.
      bool find_rule_available = false;
      // While hidden, neither the button states nor the event are updated.
      if (!Visible)
      {
        return;
      }
      // The submessage section counts only when it is checked and its list is non-empty; in that
      // case the remove buttons are updated too, while an unchecked section leaves them unchanged.
      if (m_chk_submessages.Checked)
      {
        if (m_lv_submessages.Items.Count > 0)
        {
          if (m_lv_submessages.SelectedItems.Count > 0)
          {
            m_btn_submessage_remove.Enabled = true;
          }
          else
          {
            m_btn_submessage_remove.Enabled = false;
          }
          m_btn_submessages_remove_all.Enabled = true;
          find_rule_available = true;
        }
        else
        {
          m_btn_submessage_remove.Enabled = false;
          m_btn_submessages_remove_all.Enabled = false;
          find_rule_available = false;
        }
      }
      if (m_chk_idle_time.Checked &&
          m_find_rule_idle_time_available)
      {
        find_rule_available = true;
      }
      if (m_chk_message_time.Checked &&
          m_find_rule_message_time_available)
      {
        find_rule_available = true;
      }
      if (m_chk_testpins.Checked &&
          m_find_rule_testpins_available)
      {
        find_rule_available = true;
      }
      OnFindRuleAvailable(find_rule_available);
    }

    /// <summary>
    /// Checks whether the position is allowed (not dubplicate).
    /// </summary>
    /// <param name="position">Position to check</param>
    /// <returns>
    /// True if the position is available
    /// False if the position is not available
    /// </returns>
    private bool CheckPosition(int position)
    {
      // Returns false when any item other than the first selected one already uses the position,
      // so a selected item may keep its own. Example: positions 0, 1 and 2 with "1" selected give
      // true for 1 and false for 2.
      bool check_me = true;
      foreach (ListViewItem item in m_lv_submessages.Items)
      {
        if (m_lv_submessages.SelectedItems.Count != 0)
        {
          if (!item.Equals(m_lv_submessages.SelectedItems[0]))
          {
            check_me = true;
          }
          else
          {
            check_me = false;
          }
        }
        else
        {
          check_me = true;
        }
        if (check_me)
        {
          if (Convert.ToInt32(item.SubItems[0].Text) == position)
          {
            return false;
          }
        }
      }
      return true;
    }

    /// <summary>
    /// Gets the configuration of this special input dialog
    /// </summary>
    /// <returns>The configuration</returns>
    private ConfigurationStorage GetConfiguration()
    {
      // Writes every key that SetConfiguration reads back; the submessages are stored as
      // submessage_0 to submessage_(n-1) in list order, that is, sorted by position.
      m_configuration.Values["rule_header"] = RuleHeader.Configuration;
      m_configuration.Values["rule_type"] = RuleType;
      m_configuration.Values["use_idle_time"] = m_chk_idle_time.Checked;
      m_configuration.Values["use_message_time"] = m_chk_message_time.Checked;
      m_configuration.Values["use_submessage"] = m_chk_submessages.Checked;
      m_configuration.Values["use_testpins"] = m_chk_testpins.Checked;
      // SetConfiguration reads only this many submessage_i keys, so higher keys left over from a
      // longer list are ignored.
      m_configuration.Values["no_of_submessages"] = m_lv_submessages.Items.Count;
      for (int i = 0; i < m_lv_submessages.Items.Count; i++)
      {
        m_configuration.Values[String.Format("submessage_{0}",i)] = m_lv_submessages.Items[i].Tag;
      }
      m_configuration.Values["idle_time"] = m_find_rule_idle_time.Configuration;
      m_configuration.Values["message_time"] = m_find_rule_message_time.Configuration;
      m_configuration.Values["testpins"] = m_find_rule_testpins.Configuration;
      m_configuration_changed = false;
      return (m_configuration);
    }

    /// <summary>
    /// Generates an ascending position for the submessage ListView.
    /// </summary>
    /// <returns>The next available position</returns>
    private int GetNextFreePosition()
    {
      // Returns the lowest non-negative position that CheckPosition accepts. Example: positions 0,
      // 1 and 3 with no selection give 2.
      int next_free_position = 0;

      while (!CheckPosition(next_free_position))
      {
        next_free_position++;
      }
      return next_free_position;
    }

    /// <summary>
    /// The submessage rule index is found by checking the indices
    /// of the submessage rules already used and adding all indices
    /// together in a ascending 0..n index
    /// </summary>
    /// <returns>The free rule index</returns>
    private uint GetSubmessageRuleIndex()
    {
      // Takes the last space-separated word of each rule name; if it is all digits, it is
      // collected once into an ascending list. The result is the first gap counted from 0.
      // Example: "Rule 0", "Rule 1" and "Rule 3" give [0, 1, 3], and the result is 2.
      uint next_free_position = 0;
      uint current_pos = 0;
      System.Text.RegularExpressions.Regex pos_reg = new System.Text.RegularExpressions.Regex("^[0-9]+$");
      List<uint> indices = new List<uint>();
      if (m_lv_submessages.Items.Count == 0)
      {
        return 0;
      }
      foreach(ListViewItem item in m_lv_submessages.Items)
      {
        String[] texts = item.SubItems[1].Text.Split(new Char[]{' '});
        if (texts.Length == 0)
        {
          continue;
        }
        if (pos_reg.Match(texts[texts.Length - 1]).Success == false)
        {
          continue;
        }
        current_pos = Convert.ToUInt32(texts[texts.Length-1]);
        if (indices.Count == 0)
        {
          indices.Add(current_pos);
        }
        else
        {
          // Sorted insert: the value goes before the first larger entry or after the last one; a
          // value equal to an existing entry matches neither test and is not added.
          for (int back = 0; back < indices.Count; back++)
          {
            if (current_pos < indices[back])
            {
              indices.Insert(back, current_pos);
              break;
            }
            if (current_pos > indices[indices.Count - 1])
            {
              indices.Add(current_pos);
              break;
            }
          }
        }
      }
      // Counts the unbroken run 0, 1, 2, and so on; the first mismatch ends the run. For [0, 1,
      // 3], 0 and 1 match and 3 breaks, which leaves 2.
      foreach (uint index in indices)
      {
        if (index != next_free_position)
        {
          break;
        }
        next_free_position++;
      }
      return next_free_position;
    }

    /// <summary>
    /// Opens the submessage rule dialog for adding or changing
    /// a submessage rule. The corresponding Configuration data is then
    /// inserted via AddSubmessageItem.
    /// </summary>
    private void OpenSubmessageDialog()
    {
      ConfigurationStorage rule_config = null;
      string help_text = string.Empty;
      string dialog_title = string.Empty;
      //Build configuration storage...a new one for new rules, one from the ListView for existing rules
      if (m_lv_submessages.SelectedItems.Count > 0)
      {
        rule_config = (ConfigurationStorage)m_lv_submessages.SelectedItems[0].Tag;
        dialog_title = "Change Submessage Rules";
        help_text = "Change";
      }
      else
      {
        dialog_title = "Add Submessage Rules";
        help_text = "Add";
      }
      using (FindRuleInputDialog dialog = new FindRuleInputDialog())
      {
        dialog.FindRuleType = FindRuleBase.FindRuleType.SUBMESSAGE;
        dialog.DialogTitle = dialog_title;
        dialog.HardwareInfo = m_hardware_info;
        dialog.DorlenexMap = DorlenexMap;
        dialog.AddButtonText = help_text;
        dialog.FindRuleIndex = GetSubmessageRuleIndex();    //Get a free index for new rules
        if (rule_config != null)
        {
          // The stored rule configuration is passed through a FindRuleNode, and the dialog
          // receives the node's Configuration, not the stored object itself.
          FindRuleNode node = new FindRuleNode();
          node.FindRuleConfig = rule_config;
          dialog.FindRule = node.Configuration;
        }
        if (dialog.ShowDialog() == DialogResult.OK)
        {
          // Passing false keeps the position of a changed rule, or assigns the lowest free
          // position to a new one.
          AddSubmessageItem(dialog.FindRule, false);
        }
      }
      // Runs whatever the dialog result was, so availability and the dirty flag are refreshed even
      // after a cancel.
      CheckFindRules();
      m_configuration_changed = true;
    }

    /// <summary>
    /// Sets the configuration of this special input dialog
    /// </summary>
    /// <param name="configuration">The new configuration</param>
    private void SetConfiguration(ConfigurationStorage configuration)
    {
      // Every key is read with a default, so a missing key gives an unchecked section or an empty
      // child rule.
      RuleHeader.Configuration = configuration.GetValueWithDefault("rule_header", new ConfigurationStorage("FindRuleHeader", new Version(1, 0)));
      RuleType = configuration.GetValueWithDefault("rule_type", FindRuleBase.FindRuleType.MESSAGE);
      // Changing Checked fires the checkbox handlers, which call CheckFindRules and set the dirty
      // flag.
      m_chk_idle_time.Checked = configuration.GetValueWithDefault("use_idle_time", false);
      m_chk_message_time.Checked = configuration.GetValueWithDefault("use_message_time", false);
      m_chk_submessages.Checked = configuration.GetValueWithDefault("use_submessage", false);
      m_chk_testpins.Checked = configuration.GetValueWithDefault("use_testpins", false);
      int num_sm = configuration.GetValueWithDefault("no_of_submessages", 0);
      m_lv_submessages.BeginUpdate();
      // Clearing also removes the selection, so AddSubmessageItem appends every loaded rule at its
      // stored position.
      m_lv_submessages.Items.Clear();
      for (int i = 0; i < num_sm; i++)
      {
        ConfigurationStorage item = configuration.GetValueWithDefault<ConfigurationStorage>(String.Format("submessage_{0}", i), null);
        if (item != null)
        {
          AddSubmessageItem(item, true);
        }
      }
      m_lv_submessages.EndUpdate();
      m_find_rule_idle_time.Configuration = configuration.GetValueWithDefault("idle_time", new ConfigurationStorage("FindRuleTime", new Version(1, 0)));
      m_find_rule_message_time.Configuration = configuration.GetValueWithDefault("message_time", new ConfigurationStorage("FindRuleTime", new Version(1, 0)));
      m_find_rule_testpins.Configuration = configuration.GetValueWithDefault("testpins", new ConfigurationStorage("FindRuleInputTestpin", new Version(1, 0))); 
      CheckFindRules();
      // Must stay after all the setters above, whose handlers can set the dirty flag back to true.
      m_configuration = configuration;
      m_configuration_changed = false;
    }

    /// <summary>
    /// Raised only when there is a subscriber.
    /// </summary>
    protected void OnFindRuleAvailable(bool find_rule_available)
    {
      if (FindRuleAvailableEvent != null)
      {
        FindRuleInputDialog.FindRuleAvailableEventArgs args = new FindRuleInputDialog.FindRuleAvailableEventArgs();
        args.FindRuleAvailable = find_rule_available;
        FindRuleAvailableEvent(this, args);
      }
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      // CheckBoardType runs only here, so hardware info set after loading does not change the time
      // checkboxes.
      if (m_hardware_info != null)
      {
        CheckBoardType();
      }
    }

    /// <summary>
    /// Writes the spinner value into the selected item's stored configuration and re-adds it;
    /// because one item is selected, it is replaced and then re-sorted. The button is only enabled
    /// for unused positions, see m_num_position_ValueChanged.
    /// </summary>
    private void m_btn_change_position_Click(object sender, EventArgs e)
    {
      if (m_lv_submessages.SelectedItems.Count > 0)
      {
        ConfigurationStorage config = (ConfigurationStorage)m_lv_submessages.SelectedItems[0].Tag;
        config.Values["position"] = (int)m_num_position.Value;
        AddSubmessageItem(config, true);
        m_configuration_changed = true;
      }
    }

    private void m_btn_submessage_add_change_Click(object sender, EventArgs e)
    {
      OpenSubmessageDialog();
    }

    private void m_btn_submessage_remove_Click(object sender, EventArgs e)
    {
      // Removes every selected item, not only the first one.
      if (m_lv_submessages.SelectedItems.Count > 0)
      {
        foreach (ListViewItem item in m_lv_submessages.SelectedItems)
        {
          m_lv_submessages.Items.Remove(item);
        }
      }
      CheckFindRules();
      m_configuration_changed = true;
    }

    private void m_btn_submessages_remove_all_Click(object sender, EventArgs e)
    {
      m_lv_submessages.Items.Clear();
      CheckFindRules();
      m_configuration_changed = true;
    }

    /// <summary>
    /// Each section checkbox enables its child control, re-evaluates availability and marks the
    /// configuration dirty.
    /// </summary>
    private void m_chk_idle_time_CheckedChanged(object sender, EventArgs e)
    {
      if (m_chk_idle_time.Checked)
      {
        m_find_rule_idle_time.Enabled = true;
      }
      else
      {
        m_find_rule_idle_time.Enabled = false;
      }
      CheckFindRules();
      m_configuration_changed = true;
    }

    private void m_chk_message_time_CheckedChanged(object sender, EventArgs e)
    {
      if (m_chk_message_time.Checked)
      {
        m_find_rule_message_time.Enabled = true;
      }
      else
      {
        m_find_rule_message_time.Enabled = false;
      }
      CheckFindRules();
      m_configuration_changed = true;
    }

    private void m_chk_testpins_CheckedChanged(object sender, EventArgs e)
    {
      if (m_chk_testpins.Checked)
      {
        m_find_rule_testpins.Enabled = true;
      }
      else
      {
        m_find_rule_testpins.Enabled = false;
      }
      CheckFindRules();
      m_configuration_changed = true;
    }

    /// <summary>
    /// Enables or disables the whole submessage panel, which holds the list and its buttons.
    /// </summary>
    private void m_chk_submessage_CheckedChanged(object sender, EventArgs e)
    {
      if (m_chk_submessages.Checked)
      {
        m_tlp_submessage_input.Enabled = true;
      }
      else
      {
        m_tlp_submessage_input.Enabled = false;
      }
      CheckFindRules();
      m_configuration_changed = true;
    }

    /// <summary>
    /// Shared by all three child controls; a changed rule only marks the configuration dirty,
    /// because availability arrives through the separate events.
    /// </summary>
    private void m_find_rule_FindRuleChanged(object sender, EventArgs e)
    {
      m_configuration_changed = true;
    }

    private void m_find_rule_event_FindRuleAvailableEvent(object sender, FindRuleInputDialog.FindRuleAvailableEventArgs e)
    {
      m_find_rule_event_available = e.FindRuleAvailable;
      CheckFindRules();
    }

    /// <summary>
    /// Each availability handler records the child's latest report, then re-evaluates so the host
    /// sees the change at once.
    /// </summary>
    private void m_find_rule_idle_time_FindRuleAvailableEvent(object sender, FindRuleInputDialog.FindRuleAvailableEventArgs e)
    {
      m_find_rule_idle_time_available = e.FindRuleAvailable;
      CheckFindRules();
    }

    private void m_find_rule_dorlenex_register_FindRuleAvailableEvent(object sender, FindRuleInputDialog.FindRuleAvailableEventArgs e)
    {
      m_find_rule_dorlenex_register_available = e.FindRuleAvailable;
      CheckFindRules();
    }

    private void m_find_rule_dorlenex_value_FindRuleAvailableEvent(object sender, FindRuleInputDialog.FindRuleAvailableEventArgs e)
    {
      m_find_rule_dorlenex_value_available = e.FindRuleAvailable;
      CheckFindRules();
    }

    private void m_find_rule_testpins_FindRuleAvailableEvent(object sender, FindRuleInputDialog.FindRuleAvailableEventArgs e)
    {
      m_find_rule_testpins_available = e.FindRuleAvailable;
      CheckFindRules();
    }

    private void m_find_rule_message_time_FindRuleAvailableEvent(object sender, FindRuleInputDialog.FindRuleAvailableEventArgs e)
    {
      m_find_rule_message_time_available = e.FindRuleAvailable;
      CheckFindRules();
    }

    private void m_lv_submessages_DoubleClick(object sender, EventArgs e)
    {
      OpenSubmessageDialog();
    }

    private void m_lv_submessages_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (m_lv_submessages.SelectedItems.Count > 0)
      {
        m_grp_position.Enabled = true;
        // Setting Value fires ValueChanged only when the value actually changes.
        m_num_position.Value = int.Parse(m_lv_submessages.SelectedItems[0].Text);
        // Disabled explicitly because ValueChanged does not fire when the spinner already shows
        // this value; the item's own position is never a valid move.
        m_btn_change_position.Enabled = false;
      }
      else
      {
        m_grp_position.Enabled = false;
      }
      CheckFindRules();
    }

    private void m_lv_submessages_SizeChanged(object sender, EventArgs e)
    {
      // Example: a list 400 wide with a position column of 60 gives (400 − 60) × 0.95 = 323 for
      // the rule column, leaving 5% of the rest unused.
      int width = m_lv_submessages.Width;
      width -= m_ch_position.Width;
      m_lv_submessages.BeginUpdate();
      m_ch_submessages.Width = (int)(width * 0.95);
      m_lv_submessages.EndUpdate();
    }

    private void m_num_position_ValueChanged(object sender, EventArgs e)
    {
      // Enables the change button only if no item, including the selected one, uses the value.
      // Example: with positions 0, 2 and 5, the value 2 disables it and 3 enables it.
      foreach (ListViewItem item in m_lv_submessages.Items)
      {
        int pos = int.Parse(item.Text);
        if (m_num_position.Value == pos)
        {
          m_btn_change_position.Enabled = false;
          return;
        }
      }
      m_btn_change_position.Enabled = true;
    }
  }
}

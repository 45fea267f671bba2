/*
 * Builds a submessage find rule from a direction drop-down above one row per optional part. Each
 * row is a check box plus a child find-rule input whose Enabled state follows the tick. Each part
 * in m_parts has delegates that read and write the child's ConfigurationStorage under its own key,
 * plus a use flag under a second key. Children report through FindRuleAvailableEvent whether their
 * input is complete; PartAvailable records this per part, and CheckFindRules reports availability
 * when any ticked part is complete. SetConfiguration loads everything under m_setting, so the
 * change handlers stay quiet until one final check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
  /// <summary>
  /// This form is used to create a find rule on one submessage: its direction and any of the
  /// address, data, data at any position, data acknowledge, byte time, length and submessage
  /// time rules, each taken when its box is ticked.
  /// </summary>
  public class FindRuleInputSubmessage : UserControl
  {
    /// <summary>
    /// A part of the rule: its check box, its input control and the configuration keys.
    /// </summary>
    private class Part
    {
      public CheckBox Check;
      public Control Input;
      public string UseKey;
      public string Key;
      public Func<ConfigurationStorage> Get;
      public Action<ConfigurationStorage> Set;
      /// <summary>
      /// The last availability that the child input reported. It starts false, so a ticked part
      /// counts only after its input has raised FindRuleAvailableEvent.
      /// </summary>
      public bool Available;
    }

    private readonly List<Part> m_parts = new List<Part>();
    private ConfigurationStorage m_configuration;
    private ComboBox m_cbx_direction;
    private FindRuleInputAddress m_find_rule_address;
    private FindRuleInputData m_find_rule_data;
    private FindRuleInputDataAnyPos m_find_rule_data_any_pos;
    private FindRuleInputStatus m_find_rule_data_status;
    private FindRuleInputTime m_find_rule_byte_time;
    private FindRuleInputLength m_find_rule_length;
    private FindRuleInputTime m_find_rule_submessage_time;
    /// <summary>
    /// True while SetConfiguration loads values, so that RuleChanged does nothing and PartAvailable
    /// defers its check.
    /// </summary>
    private bool m_setting;

    public FindRuleInputSubmessage()
    {
      InitializeComponent();

      m_configuration = new ConfigurationStorage("FindRuleInputSubmessage", new Version(1, 0));
      RuleHeader = new FindRuleHeader();
      RuleType = FindRuleBase.FindRuleType.SUBMESSAGE;
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ConfigurationStorage Configuration
    {
      // Rebuilt on every read, since there is no change flag here.
      get { return GetConfiguration(); }
      set { SetConfiguration(value); }
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public HardwareInfo HardwareInfo
    {
      set
      {
        if (value == null)
          return;
        m_find_rule_byte_time.TimeBase = value.timestamp_timebase;
        m_find_rule_submessage_time.TimeBase = value.timestamp_timebase;
      }
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public DorlenexMap DorlenexMap
    {
      set { m_find_rule_address.DorlenexMap = value; }
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public FindRuleHeader RuleHeader { get; set; }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public FindRuleBase.FindRuleType RuleType { get; set; }

    public event EventHandler<FindRuleInputDialog.FindRuleAvailableEventArgs> FindRuleAvailableEvent;
    public event EventHandler FindRuleChanged;

    private ConfigurationStorage GetConfiguration()
    {
      m_configuration.Values["rule_header"] = RuleHeader.Configuration;
      m_configuration.Values["rule_type"] = RuleType;
      // The combo index is the SubMsgDirectionType value.
      m_configuration.Values["direction"] = (FindRuleBase.SubMsgDirectionType)m_cbx_direction.SelectedIndex;
      foreach (Part part in m_parts)
      {
        m_configuration.Values[part.UseKey] = part.Check.Checked;
        // Each part stores two entries. For example, the address part writes use_address for its
        // tick and addresses for its child's configuration.
        m_configuration.Values[part.Key] = part.Get();
      }
      return m_configuration;
    }

    private void SetConfiguration(ConfigurationStorage configuration)
    {
      if (configuration == null)
        return;
      m_setting = true;
      try
      {
        RuleHeader.Configuration = configuration.GetValueWithDefault<ConfigurationStorage>("rule_header", new ConfigurationStorage("FindRuleHeader", new Version(1, 0)));
        RuleType = configuration.GetValueWithDefault<FindRuleBase.FindRuleType>("rule_type", FindRuleBase.FindRuleType.SUBMESSAGE);
        m_cbx_direction.SelectedIndex = (int)configuration.GetValueWithDefault<FindRuleBase.SubMsgDirectionType>("direction", FindRuleBase.SubMsgDirectionType.TX_RX);
        foreach (Part part in m_parts)
        {
          // A missing part configuration leaves that child input with its current settings. The
          // tick is read with false as its default.
          ConfigurationStorage part_config = configuration.GetValueWithDefault<ConfigurationStorage>(part.Key, null);
          if (part_config != null)
            part.Set(part_config);
          part.Check.Checked = configuration.GetValueWithDefault<bool>(part.UseKey, false);
          // Enabled is set here directly because RuleChanged ignores the tick change just made
          // while m_setting is true.
          part.Input.Enabled = part.Check.Checked;
        }
      }
      finally
      {
        m_setting = false;
      }
      m_configuration = configuration;
      // One availability check runs after all children have reported during the load. A load
      // raises no FindRuleChanged.
      CheckFindRules();
    }

    /// <summary>
    /// The rule is available if at least one ticked part is complete.
    /// </summary>
    private void CheckFindRules()
    {
      bool available = false;
      foreach (Part part in m_parts)
        available |= part.Check.Checked && part.Available;
      if (FindRuleAvailableEvent != null)
        FindRuleAvailableEvent(this, new FindRuleInputDialog.FindRuleAvailableEventArgs { FindRuleAvailable = available });
    }

    private void RuleChanged(object sender, EventArgs e)
    {
      if (m_setting)
        return;
      foreach (Part part in m_parts)
        part.Input.Enabled = part.Check.Checked;
      CheckFindRules();
      if (FindRuleChanged != null)
        FindRuleChanged(this, EventArgs.Empty);
    }

    private void AddPart(TableLayoutPanel layout, string text, Control input, string use_key, string key,
      Func<ConfigurationStorage> get, Action<ConfigurationStorage> set)
    {
      Part part = new Part { Check = new CheckBox(), Input = input, UseKey = use_key, Key = key, Get = get, Set = set };
      part.Check.Text = text;
      part.Check.AutoSize = true;
      part.Check.CheckedChanged += new EventHandler(RuleChanged);
      input.Dock = DockStyle.Fill;
      input.Enabled = false;
      // Row 0 holds the direction, so the nth part added goes to row n. The first part, added
      // while m_parts is still empty, lands in row 1.
      layout.Controls.Add(part.Check, 0, m_parts.Count + 1);
      layout.Controls.Add(input, 1, m_parts.Count + 1);
      layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
      m_parts.Add(part);
    }

    private void PartAvailable(object sender, FindRuleInputDialog.FindRuleAvailableEventArgs e)
    {
      foreach (Part part in m_parts)
        if (part.Input == sender)
          part.Available = e.FindRuleAvailable;
      if (!m_setting)
        CheckFindRules();
    }

    private void InitializeComponent()
    {
      bool german = Language.IsGerman;
      TableLayoutPanel layout = new TableLayoutPanel();
      Label lbl_direction = new Label();
      m_cbx_direction = new ComboBox();
      m_find_rule_address = new FindRuleInputAddress();
      m_find_rule_data = new FindRuleInputData();
      m_find_rule_data_any_pos = new FindRuleInputDataAnyPos();
      m_find_rule_data_status = new FindRuleInputStatus();
      m_find_rule_byte_time = new FindRuleInputTime();
      m_find_rule_length = new FindRuleInputLength();
      m_find_rule_submessage_time = new FindRuleInputTime();

      layout.ColumnCount = 2;
      layout.Dock = DockStyle.Fill;
      layout.AutoScroll = true;
      layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
      layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));

      lbl_direction.AutoSize = true;
      lbl_direction.Anchor = AnchorStyles.Left;
      lbl_direction.Text = german ? "Richtung:" : "Direction:";
      // The combo index is the SubMsgDirectionType value.
      m_cbx_direction.DropDownStyle = ComboBoxStyle.DropDownList;
      m_cbx_direction.Items.AddRange(new object[] { "TX", "RX", "TX/RX" });
      m_cbx_direction.SelectedIndex = (int)FindRuleBase.SubMsgDirectionType.TX_RX;
      m_cbx_direction.SelectedIndexChanged += new EventHandler(RuleChanged);
      layout.Controls.Add(lbl_direction, 0, 0);
      layout.Controls.Add(m_cbx_direction, 1, 0);

      m_find_rule_byte_time.UseFrequencyMode = false;
      m_find_rule_submessage_time.UseFrequencyMode = false;

      m_find_rule_address.FindRuleAvailableEvent += PartAvailable;
      m_find_rule_data.FindRuleAvailableEvent += PartAvailable;
      m_find_rule_data_any_pos.FindRuleAvailableEvent += PartAvailable;
      m_find_rule_data_status.FindRuleAvailableEvent += PartAvailable;
      m_find_rule_byte_time.FindRuleAvailableEvent += PartAvailable;
      m_find_rule_length.FindRuleAvailableEvent += PartAvailable;
      m_find_rule_submessage_time.FindRuleAvailableEvent += PartAvailable;

      AddPart(layout, german ? "Adresse" : "Address", m_find_rule_address, "use_address", "addresses",
        () => m_find_rule_address.Configuration, c => m_find_rule_address.Configuration = c);
      AddPart(layout, german ? "Daten" : "Data", m_find_rule_data, "use_data", "data",
        () => m_find_rule_data.Configuration, c => m_find_rule_data.Configuration = c);
      AddPart(layout, german ? "Daten an beliebiger Position" : "Data at any position", m_find_rule_data_any_pos, "use_data_any_pos", "data_any_pos",
        () => m_find_rule_data_any_pos.Configuration, c => m_find_rule_data_any_pos.Configuration = c);
      AddPart(layout, german ? "Datenbestätigung" : "Data acknowledge", m_find_rule_data_status, "use_data_status", "data_status",
        () => m_find_rule_data_status.Configuration, c => m_find_rule_data_status.Configuration = c);
      AddPart(layout, german ? "Bytezeit" : "Byte time", m_find_rule_byte_time, "use_data_time", "byte_time",
        () => m_find_rule_byte_time.Configuration, c => m_find_rule_byte_time.Configuration = c);
      AddPart(layout, german ? "Länge" : "Length", m_find_rule_length, "use_length", "length",
        () => m_find_rule_length.Configuration, c => m_find_rule_length.Configuration = c);
      AddPart(layout, german ? "Zeit der Teilnachricht" : "Submessage time", m_find_rule_submessage_time, "use_time_freq", "submessage_time",
        () => m_find_rule_submessage_time.Configuration, c => m_find_rule_submessage_time.Configuration = c);

      this.Controls.Add(layout);
      this.MinimumSize = new System.Drawing.Size(300, 200);
      this.Name = "FindRuleInputSubmessage";
      this.Size = new System.Drawing.Size(480, 520);
    }
  }
}

/*
 * Builds a testpin find rule from two drop-downs: an input testpin and the state it must show. The
 * choice is stored with a FindRuleHeader and the rule type in a lazily rebuilt
 * ConfigurationStorage. The pin list is sized from the board's input testpin count and grows when
 * a loaded configuration names a higher pin. Any selection change sets m_configuration_changed,
 * reports the rule as available and raises FindRuleChanged. A configuration load clears the flag
 * last, after the selections it made.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
  /// <summary>
  /// This form is used to create a find rule on an input testpin: its level (high, low) or an
  /// edge (rising, falling) during a message.
  /// </summary>
  public class FindRuleInputTestpin : UserControl
  {
    private bool m_configuration_changed;
    private ConfigurationStorage m_configuration;
    private ComboBox m_cbx_testpin;
    private ComboBox m_cbx_state;
    private GroupBox m_grp_testpin;

    public FindRuleInputTestpin()
    {
      InitializeComponent();
      // The combo index is the TestpinStates value.
      foreach (FindRuleBase.TestpinStates state in Enum.GetValues(typeof(FindRuleBase.TestpinStates)))
        m_cbx_state.Items.Add(FormatEnumString(state.ToString()));
      m_cbx_state.SelectedIndex = (int)FindRuleBase.TestpinStates.RISING_EDGE;
      // Only one testpin is offered until HardwareInfo supplies the board's count.
      FillTestpins(1);

      m_configuration = new ConfigurationStorage("FindRuleInputTestpin", new Version(1, 0));
      m_configuration_changed = true;

      RuleHeader = new FindRuleHeader();
      RuleType = FindRuleBase.FindRuleType.TESTPIN;
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ConfigurationStorage Configuration
    {
      get
      {
        if (m_configuration_changed)
          GetConfiguration();
        return m_configuration;
      }
      set { SetConfiguration(value); }
    }

    /// <summary>
    /// The board's number of input testpins sets the testpins offered.
    /// </summary>
    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public HardwareInfo HardwareInfo
    {
      set
      {
        if (value != null)
          FillTestpins(value.testpins_in);
      }
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public FindRuleHeader RuleHeader { get; set; }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public FindRuleBase.FindRuleType RuleType { get; set; }

    public event EventHandler<FindRuleInputDialog.FindRuleAvailableEventArgs> FindRuleAvailableEvent;
    public event EventHandler FindRuleChanged;

    private void FillTestpins(int count)
    {
      // Clearing the list resets the selection, so the old index is saved first. An index of -1
      // for an empty list becomes 0.
      int selected = Math.Max(0, m_cbx_testpin.SelectedIndex);
      m_cbx_testpin.Items.Clear();
      // The list always has at least one entry, even for a count of 0.
      for (int i = 0; i < Math.Max(count, 1); i++)
        m_cbx_testpin.Items.Add(string.Format("Testpin {0}", i));
      // The old index is clamped into the new list. For example, with pin 3 selected, a count of 2
      // leaves pin 1 selected.
      m_cbx_testpin.SelectedIndex = Math.Min(selected, m_cbx_testpin.Items.Count - 1);
    }

    private static string FormatEnumString(string name)
    {
      string[] words = name.Split('_');
      for (int i = 0; i < words.Length; i++)
        words[i] = words[i].Substring(0, 1) + words[i].Substring(1).ToLower();
      return string.Join(" ", words);
    }

    private void GetConfiguration()
    {
      m_configuration.Values["rule_header"] = RuleHeader.Configuration;
      m_configuration.Values["rule_type"] = RuleType;
      // The pin is stored as its plain index, which matches the number in its entry's text.
      m_configuration.Values["testpin"] = m_cbx_testpin.SelectedIndex;
      m_configuration.Values["testpin_state"] = (FindRuleBase.TestpinStates)m_cbx_state.SelectedIndex;
      m_configuration_changed = false;
    }

    private void SetConfiguration(ConfigurationStorage configuration)
    {
      if (configuration == null)
        return;
      RuleHeader.Configuration = configuration.GetValueWithDefault<ConfigurationStorage>("rule_header", new ConfigurationStorage("FindRuleHeader", new Version(1, 0)));
      RuleType = configuration.GetValueWithDefault<FindRuleBase.FindRuleType>("rule_type", FindRuleBase.FindRuleType.TESTPIN);
      int testpin = configuration.GetValueWithDefault<int>("testpin", 0);
      // A saved pin beyond the list makes the list grow. For example, pin 5 with two entries
      // refills the list with six entries, so the pin can be selected.
      if (testpin >= m_cbx_testpin.Items.Count)
        FillTestpins(testpin + 1);
      m_cbx_testpin.SelectedIndex = testpin;
      m_cbx_state.SelectedIndex = (int)configuration.GetValueWithDefault<FindRuleBase.TestpinStates>("testpin_state", FindRuleBase.TestpinStates.RISING_EDGE);
      OnFindRuleAvailable(true);
      m_configuration = configuration;
      // Cleared last because the SelectedIndex changes above can run Selection_Changed, which sets
      // the flag again.
      m_configuration_changed = false;
    }

    protected void OnFindRuleAvailable(bool find_rule_available)
    {
      if (FindRuleAvailableEvent != null)
        FindRuleAvailableEvent(this, new FindRuleInputDialog.FindRuleAvailableEventArgs { FindRuleAvailable = find_rule_available });
    }

    private void Selection_Changed(object sender, EventArgs e)
    {
      OnFindRuleAvailable(true);
      m_configuration_changed = true;
      if (FindRuleChanged != null)
        FindRuleChanged(this, EventArgs.Empty);
    }

    private void FindRuleInputTestpin_Load(object sender, EventArgs e)
    {
      // Any selection forms a complete rule, so availability is reported as true whenever the
      // control loads.
      OnFindRuleAvailable(true);
    }

    private void InitializeComponent()
    {
      TableLayoutPanel layout = new TableLayoutPanel();
      m_cbx_testpin = new ComboBox();
      m_cbx_state = new ComboBox();
      m_grp_testpin = new GroupBox();

      layout.ColumnCount = 2;
      layout.RowCount = 1;
      layout.Dock = DockStyle.Top;
      layout.AutoSize = true;
      layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
      layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));

      m_cbx_testpin.Dock = DockStyle.Fill;
      m_cbx_testpin.DropDownStyle = ComboBoxStyle.DropDownList;
      m_cbx_testpin.Name = "m_cbx_testpin";
      m_cbx_testpin.SelectedIndexChanged += new EventHandler(Selection_Changed);
      m_cbx_state.Dock = DockStyle.Fill;
      m_cbx_state.DropDownStyle = ComboBoxStyle.DropDownList;
      m_cbx_state.Name = "m_cbx_state";
      m_cbx_state.SelectedIndexChanged += new EventHandler(Selection_Changed);
      layout.Controls.Add(m_cbx_testpin, 0, 0);
      layout.Controls.Add(m_cbx_state, 1, 0);

      m_grp_testpin.AutoSize = true;
      m_grp_testpin.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      m_grp_testpin.Controls.Add(layout);
      m_grp_testpin.Dock = DockStyle.Top;
      m_grp_testpin.Text = "Testpin";

      this.Controls.Add(m_grp_testpin);
      this.MinimumSize = new System.Drawing.Size(200, 45);
      this.Name = "FindRuleInputTestpin";
      this.Size = new System.Drawing.Size(240, 45);
      this.Load += new EventHandler(FindRuleInputTestpin_Load);
    }
  }
}

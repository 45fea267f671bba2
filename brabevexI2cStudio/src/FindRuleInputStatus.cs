/*
 * Lets the user pick whether a submessage's data bytes must show a NACK or must all be ACKed. The
 * choice is stored with a FindRuleHeader and the rule type in a ConfigurationStorage. The storage
 * is rebuilt lazily: the Configuration getter refills it only when m_configuration_changed is set.
 * Selection changes set that flag and a configuration load clears it. Every selection change,
 * configuration load or Load event reports the rule as available, since any selection forms a
 * complete rule.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
  /// <summary>
  /// This form is used to create a find rule on the acknowledge of the data bytes of a
  /// submessage: a data byte was not acknowledged (NACK), or all were (ACK).
  /// </summary>
  public class FindRuleInputStatus : UserControl
  {
    /// <summary>
    /// Set when the combo selection has changed since m_configuration was last filled or loaded. It
    /// starts true so that the first read fills the storage.
    /// </summary>
    private bool m_configuration_changed;
    private ConfigurationStorage m_configuration;
    private ComboBox m_cbx_status;
    private GroupBox m_grp_status;

    public FindRuleInputStatus()
    {
      InitializeComponent();
      m_cbx_status.Items.Add("NACK");
      m_cbx_status.Items.Add("ACK");
      // The item order NACK, ACK must match the DataStatus values, because index and enum value
      // are cast into each other in both directions.
      m_cbx_status.SelectedIndex = (int)FindRuleBase.DataStatus.NACK;

      m_configuration = new ConfigurationStorage("FindRuleInputStatus", new Version(1, 0));
      m_configuration_changed = true;

      RuleHeader = new FindRuleHeader();
      RuleType = FindRuleBase.FindRuleType.DATA_STATUS;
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

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public FindRuleHeader RuleHeader { get; set; }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public FindRuleBase.FindRuleType RuleType { get; set; }

    public event EventHandler<FindRuleInputDialog.FindRuleAvailableEventArgs> FindRuleAvailableEvent;
    public event EventHandler FindRuleChanged;

    private void GetConfiguration()
    {
      // After a set, the storage is the instance that was passed to SetConfiguration, so these
      // writes land in the caller's object.
      m_configuration.Values["rule_header"] = RuleHeader.Configuration;
      m_configuration.Values["rule_type"] = RuleType;
      // The combo index is the DataStatus value.
      m_configuration.Values["data_status"] = (FindRuleBase.DataStatus)m_cbx_status.SelectedIndex;
      m_configuration_changed = false;
    }

    private void SetConfiguration(ConfigurationStorage configuration)
    {
      if (configuration == null)
        return;
      RuleHeader.Configuration = configuration.GetValueWithDefault<ConfigurationStorage>("rule_header", new ConfigurationStorage("FindRuleHeader", new Version(1, 0)));
      RuleType = configuration.GetValueWithDefault<FindRuleBase.FindRuleType>("rule_type", FindRuleBase.FindRuleType.DATA_STATUS);
      m_cbx_status.SelectedIndex = (int)configuration.GetValueWithDefault<FindRuleBase.DataStatus>("data_status", FindRuleBase.DataStatus.NACK);
      OnFindRuleAvailable(true);
      // The flag is cleared last because setting SelectedIndex above can run
      // m_cbx_status_SelectedIndexChanged, which sets it again.
      m_configuration = configuration;
      m_configuration_changed = false;
    }

    protected void OnFindRuleAvailable(bool find_rule_available)
    {
      if (FindRuleAvailableEvent != null)
        FindRuleAvailableEvent(this, new FindRuleInputDialog.FindRuleAvailableEventArgs { FindRuleAvailable = find_rule_available });
    }

    private void m_cbx_status_SelectedIndexChanged(object sender, EventArgs e)
    {
      OnFindRuleAvailable(true);
      m_configuration_changed = true;
      if (FindRuleChanged != null)
        FindRuleChanged(this, EventArgs.Empty);
    }

    private void FindRuleInputStatus_Load(object sender, EventArgs e)
    {
      OnFindRuleAvailable(true);
    }

    private void InitializeComponent()
    {
      m_cbx_status = new ComboBox();
      m_grp_status = new GroupBox();

      m_cbx_status.Dock = DockStyle.Top;
      m_cbx_status.DropDownStyle = ComboBoxStyle.DropDownList;
      m_cbx_status.Name = "m_cbx_status";
      m_cbx_status.SelectedIndexChanged += new EventHandler(m_cbx_status_SelectedIndexChanged);

      m_grp_status.AutoSize = true;
      m_grp_status.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      m_grp_status.Controls.Add(m_cbx_status);
      m_grp_status.Dock = DockStyle.Top;
      m_grp_status.Text = Language.IsGerman ? "Datenbestätigung" : "Data Acknowledge";

      this.Controls.Add(m_grp_status);
      this.MinimumSize = new System.Drawing.Size(120, 41);
      this.Name = "FindRuleInputStatus";
      this.Size = new System.Drawing.Size(120, 41);
      this.Load += new EventHandler(FindRuleInputStatus_Load);
    }
  }
}

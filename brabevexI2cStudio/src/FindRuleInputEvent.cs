using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;

namespace brabevex.I2cStudio
{
  /// <summary>
  /// This form is used to create a find rule where the result is
  /// an event number or a bus condition.
  /// </summary>
  public class FindRuleInputEvent : UserControl
  {
    // Serializable information.
    private bool             m_configuration_changed;
    private ConfigurationStorage m_configuration;

    // Designer.
    private System.ComponentModel.IContainer components = null;
    private ToolTip        m_tool_tip;
    private System.Windows.Forms.ComboBox m_cbx_events;
    private GroupBox       m_grp_events;


    /// <summary>
    /// Initializes a new instance of the FindRuleInputEvent class.
    /// </summary>
    /// <returns>none</returns> 
    public FindRuleInputEvent()
    {
      // Must run before InitializeEventComboBox, which fills the combo box created here. Selecting
      // index 0 there already runs the change handler, before any listener can be attached.
      InitializeComponent();

      // Populate event drop down menu.
      InitializeEventComboBox();

      m_configuration = new ConfigurationStorage("FindRuleInputEvent", new Version(1, 0));
      // Starts dirty so the first read of Configuration copies the control values into storage.
      m_configuration_changed = true;

      // Store defaults.
      RuleHeader = new FindRuleHeader();
      RuleType = FindRuleBase.FindRuleType.EVENT;
    }

    /// <summary>
    /// Gets / sets the Find rule configuration.
    /// </summary>
    /// <returns>none</returns> 
    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ConfigurationStorage Configuration
    {
      get
      {
        // The storage is rebuilt lazily, only after a change has been flagged.
        if (m_configuration_changed)
        {
          GetConfiguration();
        }
        return (m_configuration);
      }
      set
      {
        SetConfiguration(value);
      }
    }

    /// <summary>
    /// Gets / sets the find rule header.
    /// </summary>
    /// <returns>none</returns> 
    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public FindRuleHeader RuleHeader { get; set; }

    /// <summary>
    /// Gets / sets the rule type.
    /// </summary>
    /// <returns>none</returns> 
    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public FindRuleBase.FindRuleType RuleType { get; set; }

    /// <summary>
    /// Event containing find rule that must be evaluated by
    /// the FindRuleInputDialog.
    /// </summary>
    public event System.EventHandler<FindRuleInputDialog.FindRuleAvailableEventArgs> FindRuleAvailableEvent;

    /// <summary>
    /// This event is fired when the FindRule has changed.
    /// </summary>
    public event System.EventHandler FindRuleChanged;

    /// <summary>
    /// This method is used to indicate that the rule's configuration was changed.
    /// </summary>
    /// <returns>none</returns> 
    private void ConfigurationChanged()
    {
      m_configuration_changed = true;

      // Signal that the find rule changed.
      if (FindRuleChanged != null)
      {
        // Raised after the flag is set, so a listener reading Configuration gets current values.
        FindRuleChanged(this, new System.EventArgs());
      }
    }

    /// <summary>
    /// This function converts the passed event enum type to string.
    /// </summary>
    /// <returns>Formatted string.</returns> 
    private string FormatEnumString(FindRuleBase.Events event_enum)
    {
      switch (event_enum)
      {
        case FindRuleBase.Events.I2C_PROTOCOL_ERROR:
          return ("I2C Protocol Error");

        case FindRuleBase.Events.SMBUS_POWER_UP:
          return ("SMBus Power Up");

        case FindRuleBase.Events.SMBUS_POWER_DOWN:
          return ("SMBus Power Down");

      }

      // All other strings follow a default algorithm.
      string[] words = event_enum.ToString().Split('_');
      string s = string.Empty;
      int i;

      // For all but the last word, format as Xxx.
      for (i = 0; i < words.Length - 1; i++)
      {
        s += words[i].Substring(0, 1).ToUpper() + words[i].Substring(1).ToLower() + " ";
      }

      // For last word, no trailing space
      s += words[i].Substring(0, 1).ToUpper() + words[i].Substring(1).ToLower();

      return (s);
    }

    /// <summary>
    /// This method is called to get the current configuration of the
    /// search criteria.
    /// </summary>
    /// <returns>Configuration information</returns>
    private ConfigurationStorage GetConfiguration()
    {
      m_configuration.Values["rule_header"] = RuleHeader.Configuration;
      m_configuration.Values["rule_type"] = RuleType;
      // The combo index is cast straight to the enum, so item N must hold enum value N, as filled
      // by InitializeEventComboBox.
      m_configuration.Values["event"] = (FindRuleBase.Events)m_cbx_events.SelectedIndex;

      // Clearing the flag lets repeated reads return the storage without rebuilding it.
      m_configuration_changed = false;

      return (m_configuration);
    }

    /// <summary>
    /// This method will initialize the Event combo box.
    /// </summary>
    /// <returns>none</returns>
    private void InitializeEventComboBox()
    {
      // Add events to combo box.
      for (int idx = (int)FindRuleBase.Events.I2C_PROTOCOL_ERROR; idx <= (int)FindRuleBase.Events.TRACER_RESTARTED; idx++)
      {
        m_cbx_events.Items.Add(FormatEnumString((FindRuleBase.Events)idx));
      }

      // Make the first rule current.
      m_cbx_events.SelectedIndex = 0;
    }

    /// <summary>
    /// This method assigns the Configuration property, updating the
    /// search criteria.
    /// </summary>
    /// <param name="configuration">Configuration information.</param>
    /// <returns>none</returns>
    private void SetConfiguration(ConfigurationStorage configuration)
    {
      // A null configuration leaves the current settings and storage unchanged.
      if (configuration == null)
      {
        return;
      }

      // Extract parameters.
      RuleHeader.Configuration = configuration.GetValueWithDefault<ConfigurationStorage>("rule_header", new ConfigurationStorage("FindRuleHeader", new Version(1, 0)));
      // Missing keys fall back to an EVENT rule with the first event selected.
      RuleType = configuration.GetValueWithDefault<FindRuleBase.FindRuleType>("rule_type", FindRuleBase.FindRuleType.EVENT);

      // Assigning SelectedIndex raises SelectedIndexChanged whenever the index differs, which sets
      // m_configuration_changed and fires FindRuleChanged. Stored values map to combo indexes the
      // same way GetConfiguration writes them.
      m_cbx_events.SelectedIndex = (int)configuration.GetValueWithDefault<FindRuleBase.Events>("event", FindRuleBase.Events.I2C_PROTOCOL_ERROR);

      // Signal that this find rule is available.
      OnFindRuleAvailable(true);

      // Save configuration information.
      m_configuration = configuration;
      // Must follow the SelectedIndex assignment so the dirty flag raised by that handler is
      // cleared, since the controls now match the stored values.
      m_configuration_changed = false;
    }

    /// <summary>
    /// This method is called to indicate that a find rule control is
    /// available.
    /// </summary>
    /// <param name="find_rule_available">True if find rule data is available.</param>
    /// <returns>none</returns>
    protected void OnFindRuleAvailable(bool find_rule_available)
    {
      // Nothing is raised while no listener is attached, as during construction.
      if (FindRuleAvailableEvent != null)
      {
        FindRuleInputDialog.FindRuleAvailableEventArgs e = new FindRuleInputDialog.FindRuleAvailableEventArgs();

        e.FindRuleAvailable = find_rule_available;
        FindRuleAvailableEvent(this, e);
      }
    }

    /// <summary>
    /// This is the main form load event.
    /// </summary>
    /// <param name="sender">Object triggering the event.</param>
    /// <param name="e">The event parameters.</param>
    /// <returns>None.</returns>
    private void FindRuleInputEvent_Load(object sender, System.EventArgs e)
    {
      // Signal that this find rule is available.
      OnFindRuleAvailable(true);
    }

    /// <summary>
    /// This event is called when the event selection changed.
    /// </summary>
    /// <returns>None.</returns>
    private void m_cbx_events_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Signal that this find rule is available.
      OnFindRuleAvailable(true);

      ConfigurationChanged();
    }

    /// <summary>
    /// This method is automatically added when Windows form designer modifies
    /// this file.  Do not modify contents!
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; false otherwise</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>   
    /// This method is automatically added when Windows form designer modifies
    /// this file.  Do not modify contents!
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      m_tool_tip = new ToolTip(components);

      // Form controls.
      m_cbx_events = new System.Windows.Forms.ComboBox();
      m_grp_events = new GroupBox();

      this.m_grp_events.SuspendLayout();
      this.SuspendLayout();

      // Tool tips.
      this.m_tool_tip.IsBalloon = true;
      this.m_tool_tip.ShowAlways = true;

      // Event.
      this.m_cbx_events.Dock = DockStyle.Top;
      this.m_cbx_events.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.m_cbx_events.FormattingEnabled = true;
      this.m_cbx_events.Location = new System.Drawing.Point(3, 16);
      this.m_cbx_events.MinimumSize = new System.Drawing.Size(100, 0);
      this.m_cbx_events.Name = "m_cbx_events";
      this.m_cbx_events.Size = new System.Drawing.Size(114, 21);
      this.m_cbx_events.TabIndex = 1;
      this.m_tool_tip.SetToolTip(this.m_cbx_events, "Select an event or error\r\ncondition to be found.");
      this.m_cbx_events.SelectedIndexChanged += new EventHandler(m_cbx_events_SelectedIndexChanged);

      // Events group box.
      this.m_grp_events.AutoSize = true;
      this.m_grp_events.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.m_grp_events.Controls.Add(this.m_cbx_events);
      this.m_grp_events.Dock = DockStyle.Top;
      this.m_grp_events.Location = new System.Drawing.Point(0, 0);
      this.m_grp_events.Margin = new System.Windows.Forms.Padding(0);
      this.m_grp_events.Name = "m_grp_events";
      this.m_grp_events.Size = new System.Drawing.Size(120, 40);
      this.m_grp_events.TabIndex = 0;
      this.m_grp_events.TabStop = false;

      // Main form.
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.m_grp_events);
      
      this.MinimumSize = new System.Drawing.Size(120, 41);
      this.Name = "FindRuleInputEvent";
      this.Size = new System.Drawing.Size(120, 41);
      this.Load += new System.EventHandler(this.FindRuleInputEvent_Load);
      this.m_grp_events.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}

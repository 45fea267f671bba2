/*
 * A user control that edits a byte pattern to be searched for at any position, entered through a
 * hex input control. Each entered byte becomes a FindDataAnyPos with DontCareMask 255, and these
 * are stored under num_of_data_bytes and data_byte_any_pos_i keys. The Configuration property
 * serializes lazily through m_configuration_changed, which the hex control's ValueChanged handler
 * sets. Assigning Configuration loads the stored bytes back into the hex control. Each value
 * change raises FindRuleChanged, and raises FindRuleAvailableEvent with true only when the pattern
 * is not empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.ComponentModel;

namespace brabevex.I2cStudio
{

    public partial class FindRuleInputDataAnyPos : UserControl
    {
        /// <summary>
        /// Set by OnConfigurationUpdate and cleared after a build or load; reading Configuration
        /// rebuilds only while it is set.
        /// </summary>
        private bool m_configuration_changed;
        private ConfigurationStorage m_configuration;
        /// <summary>
        /// Derived from the hex control on each GetConfiguration; the hex control, not this list,
        /// holds the edited pattern.
        /// </summary>
        private List<FindDataAnyPos> m_find_data_any_pos_pattern;

        /// <summary>
        /// Constructor
        /// </summary>
        public FindRuleInputDataAnyPos()
        {
            // fixed
            this.InitializeComponent();
            m_configuration = new ConfigurationStorage("FindRuleInputDataAnyPos",
                new Version(1, 0));
            // Starts as changed, so the first Configuration read builds the storage from the hex
            // control.
            m_configuration_changed = true;

            // generic
            this.RuleHeader = new FindRuleHeader();
            this.RuleType = FindRuleBase.FindRuleType.DATA_ANY_POS;

            // specific
            m_find_data_any_pos_pattern = new List<FindDataAnyPos>();
        }

        #region class properties

        /// <summary>
        /// Access the configuration
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ConfigurationStorage Configuration
        {
            get
            {
                // Returns the cached storage unless a value change happened since the last build
                // or load.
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
        #endregion

        #region class feedback event handling

        /// <summary>
        /// A FindRuleAvailableEvent event is called when a configuration change has taken
        /// place and is configured to prevent executing applying a find rule.
        /// </summary>
        public event EventHandler<FindRuleInputDialog.FindRuleAvailableEventArgs> FindRuleAvailableEvent;
        #endregion

        #region private methods
        /// <summary>
        /// Create configuration from find rule
        /// </summary>
        private ConfigurationStorage GetConfiguration()
        {
            // Empty hex input yields an empty pattern list, which is then written out.
            if (m_hex_input_byte_pattern == null)
            {
                throw new NullReferenceException("GetConfiguration: HexInputControl object is null.");
            }
            // Rebuilt from scratch on each call, so the stored count always matches the bytes
            // currently in the hex control.
            m_find_data_any_pos_pattern.Clear();
            if (m_hex_input_byte_pattern.ValueAsContainer.Count > 0)
            {
                foreach (Byte data_byte in m_hex_input_byte_pattern.ValueAsContainer)
                {
                    FindDataAnyPos any_pos_data_byte = new FindDataAnyPos();
                    any_pos_data_byte.Data = data_byte;
                    // Every byte gets mask 255, the same value the single-byte editor in
                    // FindRuleInputData starts with; this control offers no per-byte mask.
                    any_pos_data_byte.DontCareMask = 255;
                    m_find_data_any_pos_pattern.Add(any_pos_data_byte);
                }
            }
            // general
            m_configuration.Values["rule_header"] = this.RuleHeader.Configuration;
            m_configuration.Values["rule_type"] = this.RuleType;
            // find rules
            m_configuration.Values["num_of_data_bytes"] = m_find_data_any_pos_pattern.Count;
            for (int i = 0; i < m_find_data_any_pos_pattern.Count; i++)
            {
                m_configuration.Values[string.Format("data_byte_any_pos_{0}", i)] =
                    m_find_data_any_pos_pattern[i].Configuration;
            }
            m_configuration_changed = false;
            return m_configuration;
        }

        /// <summary>
        /// Get find rule for data search
        /// </summary>
        private List<FindDataAnyPos> GetFindRule()
        {
            if (m_hex_input_byte_pattern == null)
            {
                throw new NullReferenceException("GetFindRule: HexInputControl object is null.");
            }
            // An empty pattern returns null and leaves the list as it was. Otherwise, the list is
            // refilled from the hex control the same way GetConfiguration does.
            if (m_hex_input_byte_pattern.ValueAsContainer.Count > 0)
            {
                m_find_data_any_pos_pattern.Clear();
                foreach (Byte data_byte in m_hex_input_byte_pattern.ValueAsContainer)
                {
                    FindDataAnyPos any_pos_data_byte = new FindDataAnyPos();
                    any_pos_data_byte.Data = data_byte;
                    any_pos_data_byte.DontCareMask = 255;
                    m_find_data_any_pos_pattern.Add(any_pos_data_byte);
                }
                return m_find_data_any_pos_pattern;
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
            // A null configuration is ignored, and the hex control keeps its content.
            if (configuration == null)
                return;

            // set configuration
            this.RuleHeader.Configuration = configuration.GetValueWithDefault<ConfigurationStorage>(
                    "rule_header", new ConfigurationStorage("FindRuleHeader", new Version(1, 0)));
            // Missing keys fall back to defaults: a new header storage, DATA_ANY_POS as the type,
            // and zero bytes.
            this.RuleType = configuration.GetValueWithDefault<FindRuleBase.FindRuleType>(
                    "rule_type", FindRuleBase.FindRuleType.DATA_ANY_POS);

            int num_find_data_bytes = configuration.GetValueWithDefault<int>(
                "num_of_data_bytes", 0);
            m_find_data_any_pos_pattern.Clear();
            List<byte> loaded_data_byte = new List<byte>();
            for (int i = 0; i < num_find_data_bytes; i++)
            {
                FindDataAnyPos find_data_any_pos_byte = new FindDataAnyPos();
                // A missing entry hands null to FindDataAnyPos.Configuration; what that does
                // depends on FindDataAnyPos.
                find_data_any_pos_byte.Configuration = configuration.GetValueWithDefault<ConfigurationStorage>(
                    string.Format("data_byte_any_pos_{0}", i), null);
                if (find_data_any_pos_byte != null)
                {
                    m_find_data_any_pos_pattern.Add(find_data_any_pos_byte);
                    loaded_data_byte.Add(find_data_any_pos_byte.Data);
                }
            }

            // set GUI
            if (loaded_data_byte != null)
            {
                // Pushes the loaded bytes into the hex control so that the GUI shows the stored
                // pattern; zero stored bytes give an empty list.
                m_hex_input_byte_pattern.ValueAsContainer = loaded_data_byte;
            }
            // The passed object becomes the cache, and the cleared flag makes the next
            // Configuration read return it without a rebuild.
            m_configuration = configuration;
            m_configuration_changed = false;
        }


        #endregion

        #region class event handling

        protected void OnConfigurationUpdate()
        {
            // Only marks the storage as out of date. The pattern itself is read from the hex
            // control at the next Configuration read.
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
                FindRuleInputDialog.FindRuleAvailableEventArgs fre_args =
                    new FindRuleInputDialog.FindRuleAvailableEventArgs();
                fre_args.FindRuleAvailable = find_rule_available;
                FindRuleAvailableEvent(this, fre_args);
            }
        }

        private void m_hex_input_byte_pattern_ValueChanged(object sender,
            HexInputControl.EventArgsHexListInput e)
        {
            // Empty input reports the change and marks the rule as unavailable.
            if (e.m_byte_list.Count > 0)
            {
                // Any change with at least one byte reports that a rule is available.
                this.OnConfigurationUpdate();
                this.OnFindRuleAvailable(true);
            }
            else
            {
                this.OnConfigurationUpdate();
                this.OnFindRuleAvailable(false);
            }
        }
        #endregion
    }
}

/*
 * Provides an input panel for building a find rule that tests one value of a device reached
 * through an I2C address. The user picks an address (alias), one of that device's values, a
 * direction, a PEC condition, and minimum and maximum masks. Setting DorlenexMap builds an
 * address-to-device dictionary and the alias list. Selecting an alias sets
 * m_selected_dorlenex_device and refills the value and direction lists, and selecting a value
 * gives both masks their type. Reading Configuration copies the controls into m_configuration.
 * Assigning it restores them only when the stored file name still matches the file mapped to the
 * stored address.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Input panel for DORLENEX_VALUE find rules. DorlenexMap has to be set before Configuration is read, or
    /// written with a stored address, because both paths look up the device file through m_dorlenex_map.
    /// </summary>
    public class FindRuleInputDorlenexValue : UserControl
    {
        #region Events
        /// <summary>
        /// Raised through OnFindRuleAvailable each time FindRuleAvailable is assigned, which only
        /// the value combo's EnabledChanged handler does.
        /// </summary>
        public event EventHandler<FindRuleInputDialog.FindRuleAvailableEventArgs> FindRuleAvailableEvent;
        /// <summary>
        /// Carries no data, so a listener has to read Configuration to see what changed.
        /// </summary>
        public event EventHandler FindRuleChanged;
        #endregion

        #region Constructor and Destructor
        public FindRuleInputDorlenexValue()
        {
            // InitializeComponent has to run first because the next two calls work on the combo
            // boxes it creates.
            InitializeComponent();
            // No device is selected yet, so this returns at once; the value list is filled later,
            // when an alias is selected.
            InitializeComboBoxDorlenexValue();
            InitializeComboBoxPEC();

            // Written to the field rather than the property, so no FindRuleAvailableEvent is
            // raised during construction.
            m_find_rule_available = false;
            RuleHeader = new FindRuleHeader();
            RuleType = FindRuleBase.FindRuleType.DORLENEX_VALUE;
            m_version = new Version(1, 0);
            // SetConfiguration replaces this with a caller's storage once the mapping check
            // passes, and GetConfiguration then writes into that same object.
            m_configuration = new ConfigurationStorage("FindRuleInputDorlenexValue", new Version(1, 0));
            // Kept parallel to the alias combo items, so a combo index is also an index into this
            // list.
            m_i2c_address_list = new List<I2cAddress>();
        }
        #endregion Constructor and Destructor

        #region Member Variables
        /// <summary>
        /// Static, so all instances share it; each constructor replaces it with a fresh copy of one
        /// language table.
        /// </summary>
        private static string[] m_pec_strings;

        /// <summary>
        /// The PEC combo index is cast directly to PecType in GetConfiguration and back in
        /// SetConfiguration, so each entry's position is its enum value.
        /// </summary>
        private static readonly string[] m_pec_strings_e =
        {
            "PEC is ignored",
            "PEC not available",
            "PEC checksum error",
            "PEC ok",
        };

        /// <summary>
        /// Must keep the English table's order and length, because its length sizes m_pec_strings
        /// for both languages.
        /// </summary>
        private static readonly string[] m_pec_strings_g =
        {
            "PEC wird ignoriert",
            "PEC ist nicht verfügbar",
            "PEC Checksum Fehler",
            "PEC OK",
        };
        private bool m_find_rule_available;
        private ConfigurationStorage m_configuration;
        private Version m_version;
        /// <summary>
        /// Null until DorlenexMap is set; the alias handler, CheckDorlenexMapping and
        /// GetConfiguration (once an address is selected) all dereference it.
        /// </summary>
        private I2cApi.DotNet.DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Created on the first DorlenexMap assignment and cleared on each later one.
        /// </summary>
        Dictionary<I2cApi.DotNet.I2cAddress, I2cApi.DotNet.DorlenexDevice> m_dorlenex_addr_dict;
        private List<I2cApi.DotNet.I2cAddress> m_i2c_address_list;
        /// <summary>
        /// Null until an alias is selected, and the value and direction fill methods return early
        /// while it is null.
        /// </summary>
        private I2cApi.DotNet.DorlenexDevice m_selected_dorlenex_device;
        #endregion

        #region Controls
        #region Events -- section order should not changed. C# and VB order
        /// <summary>
        /// Handles the SelectedIndexChanged event of the m_cbx_direction
        /// control.
        /// </summary>
        private void m_cbx_direction_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitializeComboBoxDorlenexValue();
            ConfigurationChanged();
        }

        /// <summary>
        /// Handles the EnabledChanged event of the m_cbx_dorlenex_value control.
        /// Enables the value masks of the minimum/maximum control group and
        /// updates whether a rule can be created.
        /// </summary>
        private void m_cbx_dorlenex_value_EnabledChanged(object sender, EventArgs e)
        {
            // Runs only when Enabled actually changes. The masks and rule availability follow
            // whether the selected device offers any value, because InitializeComboBoxDorlenexValue
            // disables the box when Values is empty.
            m_ivim_value_raw_max.Enabled = this.m_cbx_dorlenex_value.Enabled;
            m_ivim_value_raw_min.Enabled = this.m_cbx_dorlenex_value.Enabled; 
            // The property setter raises FindRuleAvailableEvent with this same flag.
            FindRuleAvailable = this.m_cbx_dorlenex_value.Enabled;
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the m_cbx_dorlenex_value
        /// control.
        /// </summary>
        private void m_cbx_dorlenex_value_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Order matters: the masks get the new value's type first, then the direction list is
            // rebuilt for that value's read/write direction, and only then are listeners told.
            this.ConfigureInputControls();
            this.InitializeComboBoxDirection();
            this.ConfigurationChanged();
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the m_cbx_dorlenex_alias
        /// control.
        /// </summary>
        private void m_cbx_dorlenex_alias_SelectedIndexChanged(object sender, EventArgs e)
        {
            string s = m_cbx_dorlenex_alias.SelectedText;
            // The alias items and m_i2c_address_list are filled in step, so the selected index
            // picks the matching address.
            if (m_cbx_dorlenex_alias.SelectedIndex < m_i2c_address_list.Count)
            {
                I2cAddress i2c_address = m_i2c_address_list[m_cbx_dorlenex_alias.SelectedIndex];
                // The lookup uses the address and the manufacturer's hash code, the same key
                // InitializeDorlenexAddrDict uses.
                m_selected_dorlenex_device = m_dorlenex_map.GetDorlenexDevice(
                    i2c_address, m_dorlenex_map.GetDorlenexFileDescription(i2c_address).manufacturer.GetHashCode());
                // Refilling the value list selects its first entry, which runs the value handler;
                // the direction list is then rebuilt here against that selection.
                this.InitializeComboBoxDorlenexValue();
                this.InitializeComboBoxDirection();

                // A device without PEC support is forced to the first PEC entry and the combo is
                // locked; otherwise the combo is unlocked and keeps its current choice.
                if (!m_selected_dorlenex_device.PecSupport)
                {
                    m_cbx_pec.SelectedIndex = 0;
                    m_cbx_pec.Enabled = false;
                }
                else
                {
                    m_cbx_pec.Enabled = true;
                }

                this.ConfigurationChanged();
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the m_cbx_pec control.
        /// </summary>
        private void m_cbx_pec_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ConfigurationChanged();
        }
        #endregion
        #endregion

        #region Public Member Functions
        /// <summary>
        /// Checks whether the entered minimum and maximum values are valid.
        /// </summary>
        /// <returns>True if the input is valid.</returns>
        internal bool CheckInput()
        {
            bool ret = false;

            // Only integer types are compared, and only the max mask's type is checked; string,
            // array, ASCII or a null type pass at once.
            if (m_ivim_value_raw_max.DorlenexDeviceType is I2cApi.DotNet.DorlenexDevice.TypeInt)
            {
                decimal max = m_ivim_value_raw_max.ValueMaskInt;
                decimal min = m_ivim_value_raw_min.ValueMaskInt;

                // For example, a maximum of 5 with a minimum of 10 shows the warning, moves focus
                // to the minimum mask and returns false; equal values pass.
                if (max < min)
                {
                    MessageBox.Show(
                        Language.IsGerman ? "Maximalwert kann nicht kleiner sein als das Minimum." : "Maximum value cannot be smaller than minimum.",
                        Language.IsGerman ? "Warnung" : "Warning",
                        MessageBoxButtons.OK);
                    m_ivim_value_raw_min.SelectControl();
                    ret = false;
                }
                else
                {
                    ret = true;
                }
            }
            else
            {
                ret = true;
            }

            return ret;
        }
        #endregion

        #region Private Member Functions
        /// <summary>
        /// True only when the configuration holds an address and a file name, and the file
        /// currently mapped to that address has the same name. The directory part is ignored, so
        /// the same file in another directory still matches. A null configuration, a missing
        /// address or an empty file name give false. Requires m_dorlenex_map to be set.
        /// </summary>
        private bool CheckDorlenexMapping(ConfigurationStorage configuration)
        {
            bool ret = false;

            if (null == configuration)
            {
                return ret;
            }

            I2cAddress i2c_address_conf = configuration.GetValueWithDefault<I2cAddress>("i2c_address", null);
            string dorlenex_file_conf = configuration.GetValueWithDefault<string>("dorlenex_file", string.Empty);

            if ((null == i2c_address_conf || string.Empty == dorlenex_file_conf))
            {
                return ret;
            }

            // The comparison is ordinal and case-sensitive; a stored "a.dorlenex" against a mapped
            // "maps\b.dorlenex" reduces to "b.dorlenex" and gives false.
            string dorlenex_file = StripOffDirectoryInfo(m_dorlenex_map.GetDorlenexFile(i2c_address_conf));
            if (dorlenex_file_conf.Equals(dorlenex_file))
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Raises FindRuleChanged, but only when someone has subscribed.
        /// </summary>
        private void ConfigurationChanged()
        {
            if (null != FindRuleChanged)
            {
                FindRuleChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Configure the dorlenex_value group box.
        /// </summary>
        private void ConfigureInputControls()
        {
            int i = 0;

            // Walks the values for the first one whose Name equals the selected combo text, so
            // with duplicate names the first match wins.
            foreach (I2cApi.DotNet.DorlenexDevice.Value dorlenex_value in m_selected_dorlenex_device.Values)
            {
                // if selected value updated from combobox
                if (dorlenex_value.Name == m_cbx_dorlenex_value.SelectedItem.ToString())
                {
                    I2cApi.DotNet.DorlenexDevice.Type dorlenex_type;

                    // update min values
                    if (m_selected_dorlenex_device.Types.TryGetValue(dorlenex_value.TypeName, out dorlenex_type))
                    {
                        m_ivim_value_raw_min.DorlenexDeviceType = dorlenex_type;
                    }
                    else
                    {
                        m_ivim_value_raw_min.DorlenexDeviceType = null;
                    }

                    // update max values
                    if (m_selected_dorlenex_device.Types.TryGetValue(dorlenex_value.TypeName, out dorlenex_type))
                    {
                        m_ivim_value_raw_max.DorlenexDeviceType = dorlenex_type;
                    }
                    else
                    {
                        m_ivim_value_raw_max.DorlenexDeviceType = null;
                    }

                    // dorlenex_type is the out value of the lookup above; when it is null none of
                    // the branches match, and the labels and max visibility stay as they were.
                    if (dorlenex_type is DorlenexDevice.TypeString)
                    {
                        // String, array and ASCII types need one input, so only the min mask stays
                        // visible and its group is relabelled.
                        this.m_ivim_value_raw_max.Visible = false;
                        this.m_grp_value_raw_min.Text = "String";
                        this.m_grp_value_raw_max.Text = "";
                    }
                    else if (dorlenex_type is DorlenexDevice.TypeArray)
                    {
                        this.m_ivim_value_raw_max.Visible = false;
                        this.m_grp_value_raw_min.Text = "Pattern";
                        this.m_grp_value_raw_max.Text = "";
                    }
                    else if (dorlenex_type is DorlenexDevice.TypeAscii)
                    {
                        this.m_ivim_value_raw_max.Visible = false;
                        this.m_grp_value_raw_min.Text = "Character";
                        this.m_grp_value_raw_max.Text = "";
                    }
                    else if (dorlenex_type is DorlenexDevice.TypeInt)
                    {
                        this.m_ivim_value_raw_max.Visible = true;
                        this.m_grp_value_raw_min.Text = "Minimum";
                        this.m_grp_value_raw_max.Text = "Maximum";
                    }

                    // check if value contains a valid type
                    if (string.Empty == dorlenex_value.TypeName)
                    {
                        m_ivim_value_raw_max.Enabled = false;
                        m_ivim_value_raw_min.Enabled = false;
                    }
                    else
                    {
                        m_ivim_value_raw_max.Enabled = true;
                        m_ivim_value_raw_min.Enabled = true;
                    }

                    // Stops after the first matching value.
                    break;
                }
                i++;
            }
        }

        private string FormatDirectionString(string direction)
        {
            // Splits on underscores and rejoins with slashes; for example "TX_RX" becomes "TX/"
            // then "TX/RX", and "RX" stays "RX".
            string[] directions = direction.Split('_');

            direction = string.Empty;
            int i = 0;
            for (i = 0; i < directions.Length - 1; i++)
            {
                direction = direction + directions[i] + @"/";
            }
            // The loop leaves i at the last part, which is appended without a trailing slash.
            direction += directions[i];

            return direction;
        }

        private string GetComboBoxId()
        {
            // The value combo is filled in the order of Values, so the selected index maps
            // straight to a Values entry; with nothing selected the id is empty.
            if (m_cbx_dorlenex_value.SelectedIndex >= 0 && m_cbx_dorlenex_value.SelectedIndex < m_selected_dorlenex_device.Values.Count)
            {
                return m_selected_dorlenex_device.Values[m_cbx_dorlenex_value.SelectedIndex].Id;
            }

            return string.Empty;
        }

        /// <summary>
        /// Extracts the content of this control as a configuration storage
        /// class.
        /// </summary>
        /// <returns>Configuration data of this control.</returns>
        private ConfigurationStorage GetConfiguration()
        {
            // Writes into m_configuration in place, so a storage object handed in through
            // SetConfiguration is updated as well.
            m_configuration.Values["rule_header"] = RuleHeader.Configuration;
            m_configuration.Values["rule_type"] = RuleType;
            I2cAddress i2c_address = GetDorlenexAliasI2cAddress();
            m_configuration.Values["i2c_address"] = i2c_address;
            // Only the file name is stored, without its directory, so that CheckDorlenexMapping
            // can compare it later with the mapped file; with no address it is empty.
            m_configuration.Values["dorlenex_file"] = (null == i2c_address) ? string.Empty : StripOffDirectoryInfo(m_dorlenex_map.GetDorlenexFile(i2c_address));
            m_configuration.Values["value_raw_max"] = m_ivim_value_raw_max.Configuration;
            m_configuration.Values["value_raw_min"] = m_ivim_value_raw_min.Configuration;
            m_configuration.Values["direction"] = this.GetComboBoxDirection();
            // The combo index is cast straight to the enum, which relies on the order of the PEC
            // string tables.
            m_configuration.Values["pec"] = (I2cApi.DotNet.FindRuleDorlenexValue.PecType)m_cbx_pec.SelectedIndex;
            m_configuration.Values["id"] = GetComboBoxId();
            return m_configuration;
        }

        private I2cApi.DotNet.FindRuleDorlenexValue.TxRx GetComboBoxDirection()
        {
            // Any text other than the three known ones, including no selection at all, yields
            // TxRx.
            I2cApi.DotNet.FindRuleDorlenexValue.TxRx dir = I2cApi.DotNet.FindRuleDorlenexValue.TxRx.TxRx;

            // These strings match what FormatDirectionString produces from the SubMsgDirectionType
            // names, for example "TX_RX" shown as "TX/RX".
            if ("RX" == (string)m_cbx_direction.SelectedItem)
            {
                dir = I2cApi.DotNet.FindRuleDorlenexValue.TxRx.Rx;
            }
            else if ("TX" == (string)m_cbx_direction.SelectedItem)
            {
                dir = I2cApi.DotNet.FindRuleDorlenexValue.TxRx.Tx;
            }
            else if ("TX/RX" == (string)m_cbx_direction.SelectedItem)
            {
                dir = I2cApi.DotNet.FindRuleDorlenexValue.TxRx.TxRx;
            }

            return dir;
        }

        private I2cApi.DotNet.I2cAddress GetDorlenexAliasI2cAddress()
        {
            if (m_cbx_dorlenex_alias.SelectedIndex >= 0 && m_cbx_dorlenex_alias.SelectedIndex < m_i2c_address_list.Count)
            {
                return m_i2c_address_list[m_cbx_dorlenex_alias.SelectedIndex];
            }

            // A null address makes GetConfiguration store an empty file name.
            return null;
        }

        /// <summary>
        /// m_i2c_address_list and the alias combo items are appended in step, so a combo index is
        /// also a list index. Both are cleared first.
        /// </summary>
        private void InitializeComboBoxDorlenexAlias()
        {
            m_cbx_dorlenex_alias.Items.Clear();
            m_i2c_address_list.Clear();
            foreach (I2cApi.DotNet.I2cAddress i2c_address in m_dorlenex_addr_dict.Keys)
            {
                I2cApi.DotNet.DorlenexDevice dorlenex_device = m_dorlenex_addr_dict[i2c_address];

                m_i2c_address_list.Add(i2c_address);

                // Each item reads as the address followed by the device name.
                m_cbx_dorlenex_alias.Items.Add(
                    string.Format("{0} {1}", i2c_address, dorlenex_device.Name));
            }

            // With no addresses nothing is selected, so the alias handler does not run.
            if (m_cbx_dorlenex_alias.Items.Count > 0)
            {
                m_cbx_dorlenex_alias.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Addresses without a file description are skipped and never reach the alias list. The
        /// dictionary is cleared before it is filled from the given map.
        /// </summary>
        private void InitializeDorlenexAddrDict(I2cApi.DotNet.DorlenexMap dorlenex_map)
        {
            // internal dorlenex device list from all dorlenex device aliases
            if (m_dorlenex_addr_dict == null)
            {
                m_dorlenex_addr_dict = new Dictionary<I2cApi.DotNet.I2cAddress, I2cApi.DotNet.DorlenexDevice>();
            }
            m_dorlenex_addr_dict.Clear();

            // The setter passes m_dorlenex_map itself, so the loop and the lookups use the same
            // map.
            foreach (I2cApi.DotNet.I2cAddress i2c_address in m_dorlenex_map.I2cAddresses)
            {
                I2cApi.DotNet.DorlenexMap.Device dorlenex_file_map_description = dorlenex_map.GetDorlenexFileDescription(i2c_address);
                if (null != dorlenex_file_map_description)
                {
                    // get device information from dorlenex file
                    I2cApi.DotNet.DorlenexDevice dorlenex_device = dorlenex_map.GetDorlenexDevice(
                        i2c_address, dorlenex_map.GetDorlenexFileDescription(i2c_address).manufacturer.GetHashCode());

                    // Dictionary.Add throws if I2cAddresses yields the same address twice.
                    m_dorlenex_addr_dict.Add(i2c_address, dorlenex_device);
                }
            }
        }

        private void InitializeComboBoxDirection()
        {
            if (null == m_selected_dorlenex_device)
            {
                return;
            }

            // With no values, the direction box is locked and its old items stay.
            if (m_selected_dorlenex_device.Values.Count <= 0)
            {
                m_cbx_direction.Enabled = false;
                return;
            }

            m_cbx_direction.Enabled = true;
            m_cbx_direction.Items.Clear();
            for (int i = 0; i < m_selected_dorlenex_device.Values.Count; i++)
            {
                I2cApi.DotNet.DorlenexDevice.Value current_value = m_selected_dorlenex_device.Values[i];
                // The index test runs first, so SelectedItem is only read when that value is
                // actually selected.
                if (m_cbx_dorlenex_value.SelectedIndex == i && current_value.Name == m_cbx_dorlenex_value.SelectedItem.ToString())
                {
                    // A read-only value offers only "RX" and a write-only value only "TX".
                    if (I2cApi.DotNet.DorlenexDevice.Value.Direction.READ_ONLY == current_value.DirectionOfValue)
                    {
                        m_cbx_direction.Items.Add(
                            FormatDirectionString(FindRuleBase.SubMsgDirectionType.RX.ToString()));
                    }
                    else if (I2cApi.DotNet.DorlenexDevice.Value.Direction.WRITE_ONLY == current_value.DirectionOfValue)
                    {
                        m_cbx_direction.Items.Add(
                            FormatDirectionString(FindRuleBase.SubMsgDirectionType.TX.ToString()));
                    }
                    else if (current_value.DirectionOfValue == I2cApi.DotNet.DorlenexDevice.Value.Direction.READ_WRITE)
                    {
                        // A read-write value offers every SubMsgDirectionType from 0 up to TX_RX
                        // in numeric order, each formatted with slashes.
                        for (int j = 0; j <= (int)FindRuleBase.SubMsgDirectionType.TX_RX; ++j)
                        {
                            m_cbx_direction.Items.Add(
                                FormatDirectionString(((FindRuleBase.SubMsgDirectionType)j).ToString()));
                        }
                    }
                }
            }

            m_cbx_direction.SelectedIndex = 0;
        }

        /// <summary>
        /// Fill the autodetect combobox with dorlenex values.
        /// </summary>
        private void InitializeComboBoxDorlenexValue()
        {
            if (null == m_selected_dorlenex_device)
            {
                return;
            }

            // Items are added in the order of Values, which GetComboBoxId and SetComboBoxId rely
            // on to map indexes to values.
            m_cbx_dorlenex_value.Items.Clear();

            foreach (I2cApi.DotNet.DorlenexDevice.Value dorlenex_value in m_selected_dorlenex_device.Values)
            {
                m_cbx_dorlenex_value.Items.Add(dorlenex_value.Name);
            }

            if (m_cbx_dorlenex_value.Items.Count > 0)
            {
                m_cbx_dorlenex_value.Enabled = true;
                // Setting the index raises SelectedIndexChanged, which types the masks and
                // rebuilds the direction list.
                m_cbx_dorlenex_value.SelectedIndex = 0;
            }
            else
            {
                // Toggling Enabled raises EnabledChanged only on a real change, and that handler
                // updates the masks and rule availability.
                m_cbx_dorlenex_value.Enabled = false;
                m_cbx_dorlenex_value.SelectedIndex = -1;
            }
        }

        private void InitializeComboBoxPEC()
        {
            // The language is chosen once per instance, at construction, and the PEC list is
            // filled only here.
            m_pec_strings = new string[m_pec_strings_g.Length];

            if (Language.IsGerman)
            {
                Array.Copy(m_pec_strings_g, m_pec_strings, m_pec_strings_g.Length);
            }
            else
            {
                Array.Copy(m_pec_strings_e, m_pec_strings, m_pec_strings_e.Length);
            }

            m_cbx_pec.Items.AddRange(m_pec_strings);
            m_cbx_pec.SelectedIndex = 0;
        }

        /// <summary>
        /// An empty or unknown id leaves the current selection, which after
        /// InitializeComboBoxDorlenexValue is the first value.
        /// </summary>
        private void SetComboBoxId(string id)
        {
            // Only the first value with a matching id is selected, and selecting it runs the value
            // handler.
            for (int i = 0; i < m_selected_dorlenex_device.Values.Count; ++i)
            {
                if (m_selected_dorlenex_device.Values[i].Id == id)
                {
                    m_cbx_dorlenex_value.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Applies a configuration storage class to the content of this
        /// control.
        /// </summary>
        /// <param name="configuration">Configuration data for this control.</param>
        private void SetConfiguration(ConfigurationStorage configuration)
        {
            if (null == configuration)
            {
                return;
            }

            // A missing header is replaced with a fresh, empty header storage.
            RuleHeader.Configuration = configuration.GetValueWithDefault<ConfigurationStorage>(
                "rule_header", new ConfigurationStorage("FindRuleHeader", new Version(1, 0)));
            // A configuration without "rule_type" sets DATA_ANY_POS, replacing the DORLENEX_VALUE set
            // in the constructor.
            RuleType = configuration.GetValueWithDefault<FindRuleBase.FindRuleType>(
                "rule_type", FindRuleBase.FindRuleType.DATA_ANY_POS);

            // check if configuration this device mapping fits to this configuration
            // to prevent unwanted configuration changes
            if (CheckDorlenexMapping(configuration))
            {
                // These reads repeat the values that CheckDorlenexMapping has just accepted.
                I2cAddress i2c_address_conf = configuration.GetValueWithDefault<I2cAddress>("i2c_address", null);
                string dorlenex_file_conf = configuration.GetValueWithDefault<string>("dorlenex_file", string.Empty);

                if (dorlenex_file_conf.Equals(StripOffDirectoryInfo(m_dorlenex_map.GetDorlenexFile(i2c_address_conf))))
                {
                    // Selecting the alias runs its handler, which loads the device; the value list
                    // is then refilled before the stored id is selected.
                    SetDorlenexAliasI2cAddress(i2c_address_conf);
                    this.InitializeComboBoxDorlenexValue();
                    SetComboBoxId(configuration.GetValueWithDefault<string>("id", string.Empty));
                    // A missing direction falls back to Tx.
                    I2cApi.DotNet.FindRuleDorlenexValue.TxRx stored_direction =
                        configuration.GetValueWithDefault<I2cApi.DotNet.FindRuleDorlenexValue.TxRx>("direction",
                            I2cApi.DotNet.FindRuleDorlenexValue.TxRx.Tx);
                    // The stored enum is turned back into combo text: Rx gives "RX", Tx gives
                    // "TX", and anything else gives "TX/RX".
                    string direction = this.FormatDirectionString(
                        I2cApi.DotNet.FindRuleDorlenexValue.TxRx.Rx == stored_direction ? "RX" :
                        I2cApi.DotNet.FindRuleDorlenexValue.TxRx.Tx == stored_direction ? "TX" : "TX_RX");

                    // The direction is restored after the value, because selecting a value
                    // rebuilds this list; a direction the value does not offer falls back to the
                    // first entry.
                    if (m_cbx_direction.Items.Contains(direction))
                    {
                        this.m_cbx_direction.SelectedIndex = m_cbx_direction.Items.IndexOf(direction);
                    }
                    else
                    {
                        this.m_cbx_direction.SelectedIndex = 0;
                    }

                    // The stored PecType is cast back to a combo index; a missing entry selects
                    // the PecIgnored position.
                    this.m_cbx_pec.SelectedIndex = (int)configuration.GetValueWithDefault<I2cApi.DotNet.FindRuleDorlenexValue.PecType>("pec",
                        I2cApi.DotNet.FindRuleDorlenexValue.PecType.PecIgnored);
                    // The masks are configured after the value selection has set their
                    // DorlenexDeviceType, so the stored values are applied to the matching type.
                    m_ivim_value_raw_max.Configuration = configuration.GetValueWithDefault<ConfigurationStorage>(
                        "value_raw_max", null);
                    m_ivim_value_raw_min.Configuration = configuration.GetValueWithDefault<ConfigurationStorage>(
                        "value_raw_min", null);
                }

                // A configuration that fails the mapping check is not kept, though the header and
                // rule type above have already been applied.
                m_configuration = configuration;
            }
        }

        private void SetDorlenexAliasI2cAddress(I2cAddress i2c_address)
        {
            // There is no break, so if the address appears twice the last match is selected; if
            // there is no match the selection stays unchanged.
            for (int i = 0; i < m_i2c_address_list.Count; ++i)
            {
                if (m_i2c_address_list[i] == i2c_address)
                {
                    m_cbx_dorlenex_alias.SelectedIndex = i;
                }
            }
        }

        /// <summary>
        /// Keeps only the text after the last backslash, e.g. "maps\dev\a.dorlenex" gives "a.dorlenex". A
        /// name without a backslash is returned as is.
        /// </summary>
        private string StripOffDirectoryInfo(string dorlenex_file)
        {
            // Only backslashes split the name; a trailing backslash, as in "dir\", leaves an empty
            // name.
            string[] split = dorlenex_file.Split('\\');

            // Split always returns at least one element, so the last one is always taken.
            if (split.GetLength(0) != 0)
            {
                dorlenex_file = split[split.GetLength(0) - 1];
            }

            return dorlenex_file;
        }
        #endregion


        #region Properties
        /// <summary>
        /// Gets or sets the overall configuration of this control.
        /// </summary>
        /// <value>The new configuration which should be displayed.</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ConfigurationStorage Configuration
        {
            get
            {
                // The getter returns the live storage object, so a later read overwrites what an
                // earlier caller received.
                GetConfiguration();
                return m_configuration;
            }
            set
            {
                SetConfiguration(value);
            }
        }
        /// <summary>
        /// Gets or sets whether the rule configuration entered in the dialog
        /// is ok for creating a rule.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private bool FindRuleAvailable
        {
            get
            {
                return m_find_rule_available;
            }
            set
            {
                // The event is raised on every assignment, even when the value does not change.
                m_find_rule_available = value;
                this.OnFindRuleAvailable();
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public I2cApi.DotNet.DorlenexMap DorlenexMap
        {
            get
            {
                return m_dorlenex_map;
            }
            set
            {
                // Assigned before InitializeDorlenexAddrDict, which reads the addresses from m_dorlenex_map.
                m_dorlenex_map = value;
                // Rebuilding the dictionary and then the alias list resets the selection to the
                // first mapped address.
                InitializeDorlenexAddrDict(m_dorlenex_map);
                InitializeComboBoxDorlenexAlias();
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool DorlenexMappingConflict
        {
            // Right after construction m_configuration holds no address, so this reports a
            // conflict; reading Configuration first stores the current selection and can change
            // the result.
            get
            {
                // A conflict is reported whenever CheckDorlenexMapping fails, including when the stored
                // configuration has no address or file name.
                if (true == CheckDorlenexMapping(m_configuration))
                {
                    return false;
                }

                return true;
            }
        }
        /// <summary>
        /// Gets or sets the rule header for this rule.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FindRuleHeader RuleHeader { get; set; }

        /// <summary>
        /// Gets or sets the rule type of this control.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FindRuleBase.FindRuleType RuleType
        {
            // Set to DORLENEX_VALUE by the constructor, overwritten by SetConfiguration and
            // written out by GetConfiguration.
            get;
            set;
        }
        #endregion

        /// <summary>
        /// Raises the find rule available event when a new check availability
        /// result is returned.
        /// </summary>
        protected void OnFindRuleAvailable()
        {
            if (null != FindRuleAvailableEvent)
            {
                // The args carry the current flag, so listeners need not query the control.
                FindRuleInputDialog.FindRuleAvailableEventArgs new_args = new FindRuleInputDialog.FindRuleAvailableEventArgs();

                new_args.FindRuleAvailable = FindRuleAvailable;
                FindRuleAvailableEvent(this, new_args);
            }
        }

        #region Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindRuleInputDorlenexValue));
            this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.m_grp_value_raw_max = new System.Windows.Forms.GroupBox();
            this.m_ivim_value_raw_max = new brabevex.I2cStudio.DorlenexValueInputMasks();
            this.m_grp_direction = new System.Windows.Forms.GroupBox();
            this.m_cbx_direction = new System.Windows.Forms.ComboBox();
            this.m_grp_pec = new System.Windows.Forms.GroupBox();
            this.m_cbx_pec = new System.Windows.Forms.ComboBox();
            this.m_grp_id = new System.Windows.Forms.GroupBox();
            this.m_cbx_dorlenex_value = new System.Windows.Forms.ComboBox();
            this.m_grp_value_raw_min = new System.Windows.Forms.GroupBox();
            this.m_ivim_value_raw_min = new brabevex.I2cStudio.DorlenexValueInputMasks();
            this.m_grp_dorlenex_alias = new System.Windows.Forms.GroupBox();
            this.m_cbx_dorlenex_alias = new System.Windows.Forms.ComboBox();
            this.m_tlp_main.SuspendLayout();
            this.m_grp_value_raw_max.SuspendLayout();
            this.m_grp_direction.SuspendLayout();
            this.m_grp_pec.SuspendLayout();
            this.m_grp_id.SuspendLayout();
            this.m_grp_value_raw_min.SuspendLayout();
            this.m_grp_dorlenex_alias.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tlp_main
            // 
            resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
            this.m_tlp_main.Controls.Add(this.m_grp_value_raw_max, 1, 1);
            this.m_tlp_main.Controls.Add(this.m_grp_direction, 1, 2);
            this.m_tlp_main.Controls.Add(this.m_grp_pec, 0, 2);
            this.m_tlp_main.Controls.Add(this.m_grp_id, 1, 0);
            this.m_tlp_main.Controls.Add(this.m_grp_value_raw_min, 0, 1);
            this.m_tlp_main.Controls.Add(this.m_grp_dorlenex_alias, 0, 0);
            this.m_tlp_main.Name = "m_tlp_main";
            // 
            // m_grp_value_raw_max
            // 
            resources.ApplyResources(this.m_grp_value_raw_max, "m_grp_value_raw_max");
            this.m_grp_value_raw_max.Controls.Add(this.m_ivim_value_raw_max);
            this.m_grp_value_raw_max.Name = "m_grp_value_raw_max";
            this.m_grp_value_raw_max.TabStop = false;
            // 
            // m_ivim_value_raw_max
            // 
            resources.ApplyResources(this.m_ivim_value_raw_max, "m_ivim_value_raw_max");
            this.m_ivim_value_raw_max.ActAsMax = true;
            this.m_ivim_value_raw_max.DorlenexDeviceType = null;
            this.m_ivim_value_raw_max.Name = "m_ivim_value_raw_max";
            // 
            // m_grp_direction
            // 
            resources.ApplyResources(this.m_grp_direction, "m_grp_direction");
            this.m_grp_direction.Controls.Add(this.m_cbx_direction);
            this.m_grp_direction.Name = "m_grp_direction";
            this.m_grp_direction.TabStop = false;
            // 
            // m_cbx_direction
            // 
            resources.ApplyResources(this.m_cbx_direction, "m_cbx_direction");
            this.m_cbx_direction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbx_direction.FormattingEnabled = true;
            this.m_cbx_direction.Name = "m_cbx_direction";
            // 
            // m_grp_pec
            // 
            resources.ApplyResources(this.m_grp_pec, "m_grp_pec");
            this.m_grp_pec.Controls.Add(this.m_cbx_pec);
            this.m_grp_pec.Name = "m_grp_pec";
            this.m_grp_pec.TabStop = false;
            // 
            // m_cbx_pec
            // 
            resources.ApplyResources(this.m_cbx_pec, "m_cbx_pec");
            this.m_cbx_pec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbx_pec.FormattingEnabled = true;
            this.m_cbx_pec.Name = "m_cbx_pec";
            this.m_cbx_pec.SelectedIndexChanged += new System.EventHandler(this.m_cbx_pec_SelectedIndexChanged);
            // 
            // m_grp_id
            // 
            resources.ApplyResources(this.m_grp_id, "m_grp_id");
            this.m_tlp_main.SetColumnSpan(this.m_grp_id, 2);
            this.m_grp_id.Controls.Add(this.m_cbx_dorlenex_value);
            this.m_grp_id.Name = "m_grp_id";
            this.m_grp_id.TabStop = false;
            // 
            // m_cbx_dorlenex_value
            // 
            resources.ApplyResources(this.m_cbx_dorlenex_value, "m_cbx_dorlenex_value");
            this.m_cbx_dorlenex_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbx_dorlenex_value.FormattingEnabled = true;
            this.m_cbx_dorlenex_value.Name = "m_cbx_dorlenex_value";
            this.m_cbx_dorlenex_value.SelectedIndexChanged += new System.EventHandler(this.m_cbx_dorlenex_value_SelectedIndexChanged);
            this.m_cbx_dorlenex_value.EnabledChanged += new System.EventHandler(this.m_cbx_dorlenex_value_EnabledChanged);
            // 
            // m_grp_value_raw_min
            // 
            resources.ApplyResources(this.m_grp_value_raw_min, "m_grp_value_raw_min");
            this.m_grp_value_raw_min.Controls.Add(this.m_ivim_value_raw_min);
            this.m_grp_value_raw_min.Name = "m_grp_value_raw_min";
            this.m_grp_value_raw_min.TabStop = false;
            // 
            // m_ivim_value_raw_min
            // 
            resources.ApplyResources(this.m_ivim_value_raw_min, "m_ivim_value_raw_min");
            this.m_ivim_value_raw_min.ActAsMax = false;
            this.m_ivim_value_raw_min.DorlenexDeviceType = null;
            this.m_ivim_value_raw_min.Name = "m_ivim_value_raw_min";
            // 
            // m_grp_dorlenex_alias
            // 
            resources.ApplyResources(this.m_grp_dorlenex_alias, "m_grp_dorlenex_alias");
            this.m_tlp_main.SetColumnSpan(this.m_grp_dorlenex_alias, 2);
            this.m_grp_dorlenex_alias.Controls.Add(this.m_cbx_dorlenex_alias);
            this.m_grp_dorlenex_alias.Name = "m_grp_dorlenex_alias";
            this.m_grp_dorlenex_alias.TabStop = false;
            // 
            // m_cbx_dorlenex_alias
            // 
            resources.ApplyResources(this.m_cbx_dorlenex_alias, "m_cbx_dorlenex_alias");
            this.m_cbx_dorlenex_alias.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbx_dorlenex_alias.FormattingEnabled = true;
            this.m_cbx_dorlenex_alias.Name = "m_cbx_dorlenex_alias";
            this.m_cbx_dorlenex_alias.SelectedIndexChanged += new System.EventHandler(this.m_cbx_dorlenex_alias_SelectedIndexChanged);
            // 
            // FindRuleInputDorlenexValue
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_tlp_main);
            this.Name = "FindRuleInputDorlenexValue";
            this.m_tlp_main.ResumeLayout(false);
            this.m_tlp_main.PerformLayout();
            this.m_grp_value_raw_max.ResumeLayout(false);
            this.m_grp_value_raw_max.PerformLayout();
            this.m_grp_direction.ResumeLayout(false);
            this.m_grp_pec.ResumeLayout(false);
            this.m_grp_id.ResumeLayout(false);
            this.m_grp_value_raw_min.ResumeLayout(false);
            this.m_grp_value_raw_min.PerformLayout();
            this.m_grp_dorlenex_alias.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel m_tlp_main;
        private System.Windows.Forms.GroupBox m_grp_value_raw_min;
        private System.Windows.Forms.GroupBox m_grp_id;
        private System.Windows.Forms.GroupBox m_grp_direction;
        private System.Windows.Forms.ComboBox m_cbx_direction;
        private System.Windows.Forms.GroupBox m_grp_pec;
        private System.Windows.Forms.ComboBox m_cbx_pec;
        private System.Windows.Forms.GroupBox m_grp_value_raw_max;
        private System.Windows.Forms.ComboBox m_cbx_dorlenex_value;
        private System.Windows.Forms.GroupBox m_grp_dorlenex_alias;
        private System.Windows.Forms.ComboBox m_cbx_dorlenex_alias;
        /// <summary>
        /// Both masks receive the same device type in ConfigureInputControls; only the max mask has
        /// ActAsMax set, and it is hidden for non-integer types.
        /// </summary>
        private DorlenexValueInputMasks m_ivim_value_raw_min;
        private DorlenexValueInputMasks m_ivim_value_raw_max;
        #endregion Designer generated code
    }
}

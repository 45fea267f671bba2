using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;
using System.ComponentModel;

namespace brabevex.I2cStudio
{
    /// @file FindRuleInputDorlenexRegister.cs
    /// @class FindRuleInputDorlenexRegister
    /// This class represents the custom control for finding a DorlenexRegister. 
    /// 
    
    public partial class FindRuleInputDorlenexRegister : UserControl
    {
        #region Private members

        #region variables        

        /// <summary>
        /// Filled by InitializeComboBoxPEC. The PEC combo index is cast straight to
        /// FindRuleDorlenexRegister.PecType when saving and back to an index when restoring, so entry
        /// order must follow that enum.
        /// </summary>
        private static string[] m_pec_strings = null; 
        
        /// <summary>
        /// Must have the same length and order as m_pec_strings_e. The copy allocates by this
        /// array's length and then copies by the English array's length, so a longer English list
        /// would throw.
        /// </summary>
        private static readonly string[] m_pec_strings_g =
        {"PEC wird ignoriert", "PEC nicht verfügbar", "PEC wurde nicht bestätigt",
           "PEC Checksummen-Fehler", "PEC OK" };
     
        private static readonly string[] m_pec_strings_e =
        {"PEC is ignored", "PEC not available", "PEC has not been acknowledged",
          "PEC checksum error", "PEC ok"};
        
        private bool m_configuration_changed;
        private ConfigurationStorage m_configuration;
        private Version m_version;
        
        private DorlenexMap m_dorlenex_map;
        private Dictionary<I2cAddress, DorlenexDevice> m_dorlenex_addr_dict;
        private List<I2cAddress> m_i2c_address_list;
        private DorlenexDevice m_selected_dorlenex_device;

        private List<DorlenexDevice.Register> m_selectable_registers;
        #endregion

        #endregion

        #region Events

        /// <summary>
        /// This event is raised when the check if the find rule is available has finished. 
        /// </summary>
        public event EventHandler<FindRuleInputDialog.FindRuleAvailableEventArgs> FindRuleAvailableEvent;
        public event EventHandler FindRuleChanged;

        #endregion

        #region Eventhandlers

        /// <summary>
        /// load event : initializes the possibility to create new rules after the find rule ui has finished. 
        ///  
        /// </summary>
        /// <param name="sender">
        /// A <see cref="System.Object"/> that contains the event sender.
        /// </param>
        /// <param name="e">
        /// A <see cref="System.EventArgs"/> that contains the event data.
        /// </param>        
        private void FindRuleInputDorlenexRegister_Load(object sender, System.EventArgs e)
        {
            // Reports availability only if the alias combo was filled, so DorlenexMap must be set
            // before the control loads.
            if (m_cbx_dorlenex_alias.Items.Count > 0)
            {
                OnFindRuleAvailable(true);
            }
            else
            {
                OnFindRuleAvailable(false);
            }
            
        }

        private void m_cbx_dorlenex_alias_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Relies on the lockstep filling of the alias combo and m_i2c_address_list.
            if (m_cbx_dorlenex_alias.SelectedIndex < m_i2c_address_list.Count)
            {
                brabevex.I2cApi.DotNet.I2cAddress i2c_addr = m_i2c_address_list[m_cbx_dorlenex_alias.SelectedIndex];
                // The selected device has to be set before the register list is rebuilt, because
                // that rebuild raises the register handler, which reads m_selected_dorlenex_device.
                m_selected_dorlenex_device = m_dorlenex_map.GetDorlenexDevice(i2c_addr, m_dorlenex_map.GetDorlenexFileDescription(i2c_addr).manufacturer.GetHashCode());
                InitializeComboBoxDorlenexRegister();               
                if (!m_selected_dorlenex_device.PecSupport)
                {
                    // Index 0 is the "ignored" entry. It is forced and the combo is locked for
                    // devices without PEC support.
                    m_cbx_pec.SelectedIndex = 0;
                    m_cbx_pec.Enabled = false;
                }
                else
                {
                    m_cbx_pec.Enabled = true;
                }
                ConfigurationChanged();            
            }
        }

        /// <summary>
        /// value changed event of the output field: requires to reset the configuration. 
        ///  
        /// </summary>
        /// <param name="sender">
        /// A <see cref="System.Object"/> that contains the event sender.
        /// </param>
        /// <param name="e">
        /// A <see cref="brabevex.I2cStudio.HexInputControl.EventArgsHexListInput"/> that contains the event data.
        /// </param>
        private void m_hic_data_ValueChanged(object sender, HexInputControl.EventArgsHexListInput e)
        {
            ConfigurationChanged();
        }

        /// <summary>
        /// value changed event of the input: requires to reset the configuration. 
        ///  
        /// </summary>
        /// <param name="sender">
        /// A <see cref="System.Object"/> that contains the event sender.
        /// </param>
        /// <param name="e">
        /// A <see cref="brabevex.I2cStudio.HexInputControl.EventArgsHexListInput"/> that contains the event data.
        /// </param>
        private void m_hic_data2nd_ValueChanged(object sender, HexInputControl.EventArgsHexListInput e)
        {
            ConfigurationChanged();
        }

        /// <summary>
        /// selectedindexchanged event of the direction control: requires to reset the configuration. 
        ///  
        /// </summary>
        /// <param name="sender">
        /// A <see cref="System.Object"/> that contains the event sender.
        /// </param>
        /// <param name="e">
        /// A <see cref="System.EventArgs"/> that contains the event data.
        /// </param>
        private void m_cbx_direction_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ConfigurationChanged();
        }

        /// <summary>
        /// selectedindexchanged event of the Dorlenex Register control: requires to reset the configuration. 
        ///  
        /// </summary>
        /// <param name="sender">
        /// A <see cref="System.Object"/> that contains the event sender.
        /// </param>
        /// <param name="e">
        /// A <see cref="System.EventArgs"/> that contains the event data.
        /// </param>
        private void m_cbx_dorlenex_register_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Both steps locate the selected register again: the direction list by name, the size
            // range by position in Registers.Values.
            InitializeComboBoxDirection();
            SetDorlenexRegisterSizeRange(m_selected_dorlenex_device);
            ConfigurationChanged();
        }

        /// <summary>
        /// selectedindexchanged event of the PEC control: requires to reset the configuration. 
        ///  
        /// </summary>
        /// <param name="sender">
        /// A <see cref="System.Object"/> that contains the event sender.
        /// </param>
        /// <param name="e">
        /// A <see cref="System.EventArgs"/> that contains the event data.
        /// </param>
        private void m_cbx_pec_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ConfigurationChanged();
        }
        #endregion

        #region Private methods

        #region Dorlenex Information dependent size restrictions

        /// <summary>
        /// Input restrictions for block registers.
        /// </summary>
        private void RegisterFormatBlock()
        {
            m_hic_data.MinimumBytes = 0;
            // Block registers have no upper byte limit.
            m_hic_data.MaximumBytes = Int32.MaxValue;
            m_hic_data.Enabled = true;
            m_hic_data2nd.Enabled = false;
        }

        /// <summary>
        /// Input restrictions for byte registers.
        /// </summary>
        private void RegisterFormatByte()
        {
            m_hic_data.MinimumBytes = 1;
            m_hic_data.MaximumBytes = 1;
            m_hic_data.Enabled = true;
            m_hic_data2nd.Enabled = false;
        }

        /// <summary>
        /// Input restrictions for dword registers.
        /// </summary>
        private void RegisterFormatDword()
        {
            m_hic_data.MinimumBytes = 4;
            m_hic_data.MaximumBytes = 4;
            m_hic_data.Enabled = true;
            m_hic_data2nd.Enabled = false;
        }

        /// <summary>
        /// Input restrictions for empty registers.
        /// </summary>
        private void RegisterFormatEmpty()
        {            
            // Only disables input. The byte limits keep whatever the previous register format set.
            m_hic_data.Enabled = false;
            m_hic_data2nd.Enabled = false;
        }

        /// <summary>
        /// Input restrictions for quick command registers.
        /// </summary>
        private void RegisterFormatQuickCmd()
        {
            m_hic_data.Enabled = false;
            m_hic_data2nd.Enabled = false;
        }

        /// <summary>
        /// Input restrictions for send-receive byte registers.
        /// </summary>
        private void RegisterFormatSendRecvByte()
        {
            m_hic_data.MaximumBytes = 1;
            m_hic_data.MinimumBytes = 1;
            m_hic_data.Enabled = true;
            m_hic_data2nd.Enabled = false;
        }

        /// <summary>
        /// Input restrictions for smb block registers.
        /// </summary>
        private void RegisterFormatSmbBlock()
        {
            m_hic_data.MaximumBytes = 32;
            m_hic_data.MinimumBytes = 1;
            m_hic_data.Enabled = true;
            m_hic_data2nd.Enabled = false;
        }

        /// <summary>
        /// Input restrictions for smb block-process call registers.
        /// </summary>
        private void RegisterFormatSmbBlockPc()
        {
            // Both data fields are active for this format, each taking 1 to 31 bytes.
            m_hic_data.MaximumBytes = 31;
            m_hic_data.MinimumBytes = 1;
            m_hic_data2nd.MaximumBytes = 31;
            m_hic_data2nd.MinimumBytes = 1;
            m_hic_data.Enabled = true;
            m_hic_data2nd.Enabled = true;
        }

        /// <summary>
        /// Input restrictions for smb process call registers.
        /// </summary>
        private void RegisterFormatSmbPc()
        {
            // Both data fields are active and each requires exactly 2 bytes.
            m_hic_data.MaximumBytes = 2;
            m_hic_data.MinimumBytes = 2;
            m_hic_data2nd.MaximumBytes = 2;
            m_hic_data2nd.MinimumBytes = 2;
            m_hic_data.Enabled = true;
            m_hic_data2nd.Enabled = true;
        }

        /// <summary>
        /// Input restrictions for word registers.
        /// </summary>
        private void RegisterFormatWord()
        {
            m_hic_data.MaximumBytes = 2;
            m_hic_data.MinimumBytes = 2;
            m_hic_data.Enabled = true;
            m_hic_data2nd.Enabled = false;
        }

        #endregion

        #region Class internals

        /// <summary>
        /// Compares the Dorlenex mapping of the configuration with the existing mapping within the I2cStudio.
        /// Returns true if the configuration may be restored, false if not.
        /// </summary>
        /// <param name="configuration"></param>
        /// <returns></returns>
        private bool CheckDorlenexMapping(ConfigurationStorage configuration)
        {
            // True only when the stored dorlenex file name equals the name currently mapped to the
            // stored address. It is false for a null configuration, a missing address or an empty
            // file name.
            bool bMappingConflict = false;
            
            if (null == configuration)
            {
                return bMappingConflict;
            }

            
            I2cAddress i2c_address = configuration.GetValueWithDefault<I2cAddress>("i2c_address", null);
            string dorlenex_file = configuration.GetValueWithDefault<string>("dorlenex_file", String.Empty);

            if (null == i2c_address || String.Empty == dorlenex_file)
            {
                return bMappingConflict;
            }

            // Only file names are compared, so the same file in another directory still matches.
            string strDorlenexFile = StripOffDirectoryInfo(m_dorlenex_map.GetDorlenexFile(i2c_address));

            if(dorlenex_file.Equals(strDorlenexFile))
            {
                bMappingConflict = true;
            }

            return bMappingConflict;
        }

        /// <summary>
        /// Invalidates the configuration.
        /// </summary>
        private void ConfigurationChanged()
        {
            m_configuration_changed = true;
            // Raised synchronously for every change, including programmatic ones during
            // initialisation and restore.
            if (FindRuleChanged != null)
            {
                FindRuleChanged.Invoke(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// formats the direction string
        /// </summary>
        /// <param name="direction"></param>
        /// <returns></returns>
        private string FormatDirectionString(string direction)
        {
            // Turns an underscore-separated name into display text. For example, "A_B_C" becomes
            // "A/B c": the first part is followed by "/", middle parts by a space, and the last
            // part is lowercased only when there are three or more parts. "A_B" becomes "A/B", and
            // a name without "_" is returned unchanged.
            string[] split_direction = direction.Split('_');
            direction = string.Empty;

            int i = 0;
            for (i = 0; i < split_direction.Length - 1; i++)
            {
                if (i == 0)
                {
                    direction += split_direction[i] + "/";
                }
                else
                {
                    direction += split_direction[i] + " ";
                }
            }

            if (i > 1)
            {
                direction += split_direction[i].ToLower();
            }
            else
            {
                direction += split_direction[i];
            }

            return direction;
        }

        /// <summary>
        /// Returns the id of the register selected in the dorlenex register combo box.
        /// </summary>
        /// <returns></returns>
        private string GetComboBoxId()
        {
            // The register combo and m_selectable_registers are filled together, so equal indices
            // refer to the same register. Returns an empty string when nothing is selected.
            int i = 0;
            if (m_cbx_dorlenex_register.SelectedIndex < 0 || m_cbx_dorlenex_register.SelectedIndex >= m_selectable_registers.Count)
            {
                return string.Empty;
            }
            foreach (DorlenexDevice.Register register in m_selectable_registers)
            {
                if (i == m_cbx_dorlenex_register.SelectedIndex)
                {
                    return register.Id;
                }
                i++;
            }
            
            return string.Empty;
        }


        /// <summary>
        /// Generates the configuration.
        /// </summary>
        /// <returns></returns>
        private ConfigurationStorage GetConfiguration()
        {

            m_configuration.Values["rule_header"] = RuleHeader.Configuration;
            m_configuration.Values["rule_type"] = RuleType;

			brabevex.I2cApi.DotNet.I2cAddress i2c_addr = GetDorlenexAliasI2cAddress();
            m_configuration.Values["i2c_address"] = i2c_addr;
            m_configuration.Values["dorlenex_file"] = (null == i2c_addr) ? string.Empty : StripOffDirectoryInfo(m_dorlenex_map.GetDorlenexFile(i2c_addr));
            
            m_configuration.Values["max_bytes_data"] = m_hic_data.MaximumBytes;
            m_configuration.Values["min_bytes_data"] = m_hic_data.MinimumBytes;
            // The count is written first and the bytes go under data_0 to data_{n-1}.
            // m_configuration is reused and keys are never removed, so bytes left from a longer
            // earlier value stay stored. Restore reads only up to the count.
            m_configuration.Values["num_byte_data"] = m_hic_data.ValueAsArray.Length;
            
            byte[] values = m_hic_data.ValueAsArray;
            for (int i = 0; i < m_hic_data.ValueAsArray.Length; i++)
            {
                m_configuration.Values[string.Format("data_{0}", i)] = values[i];
            }

            m_configuration.Values["max_bytes_data2nd"] = m_hic_data2nd.MaximumBytes;
            m_configuration.Values["min_bytes_data2nd"] = m_hic_data2nd.MinimumBytes;
            m_configuration.Values["num_byte_data2nd"] = m_hic_data2nd.ValueAsArray.Length;

            values = m_hic_data2nd.ValueAsArray;
            for (int i = 0; i < m_hic_data2nd.ValueAsArray.Length; i++)
            {
                m_configuration.Values[string.Format("data2nd_{0}", i)] = values[i];
            }

           
            // Stored as the TxRx value whose display text is selected. Restore looks that text up
            // in the direction list to find the index.
            m_configuration.Values["direction"] = GetSelectedDirection(); 
            m_configuration.Values["pec"] = (FindRuleDorlenexRegister.PecType)m_cbx_pec.SelectedIndex;
            m_configuration.Values["id"] = GetComboBoxId();

            // The getter returns this cached object until a control change sets the flag again.
            this.m_configuration_changed = false;
            return m_configuration;
        }

        /// <summary>
        /// Returns the TxRx value whose display text is selected in the direction combo box.
        /// </summary>
        private FindRuleDorlenexRegister.TxRx GetSelectedDirection()
        {
            foreach (FindRuleDorlenexRegister.TxRx direction in Enum.GetValues(typeof(FindRuleDorlenexRegister.TxRx)))
            {
                if (m_cbx_direction.SelectedItem != null && FormatDirectionString(direction.ToString()) == m_cbx_direction.SelectedItem.ToString())
                {
                    return direction;
                }
            }
            return FindRuleDorlenexRegister.TxRx.NotTransmissible;
        }

        /// <summary>
        /// Read and write gives Transmissible, read only gives ByteAllowedForRead, write only gives
        /// ByteAllowedForWrite, neither gives NotTransmissible.
        /// </summary>
        private FindRuleDorlenexRegister.TxRx GetRegisterDirection(DorlenexDevice.Register register)
        {
            FindRuleDorlenexRegister.TxRx dorlenex_register_direction = FindRuleDorlenexRegister.TxRx.NotTransmissible;
            if (true == register.SubAddrReadAvailable && true == register.SubAddrWriteAvailable)
            {
                dorlenex_register_direction = FindRuleDorlenexRegister.TxRx.Transmissible;
            }
            else if (true == register.SubAddrReadAvailable && false == register.SubAddrWriteAvailable)
            {
                dorlenex_register_direction = FindRuleDorlenexRegister.TxRx.ByteAllowedForRead;
            }
            else if (false == register.SubAddrReadAvailable && true == register.SubAddrWriteAvailable)
            {
                dorlenex_register_direction = FindRuleDorlenexRegister.TxRx.ByteAllowedForWrite;
            }
            return dorlenex_register_direction;
        }


        /// <summary>
        /// Gets the aliased i2c address in dependency of the Dorlenex. 
        /// </summary>
        /// <returns></returns>
        private I2cAddress GetDorlenexAliasI2cAddress()
        {
            if (m_cbx_dorlenex_alias.SelectedIndex >= 0 && m_cbx_dorlenex_alias.SelectedIndex < m_i2c_address_list.Count)
            {
                return m_i2c_address_list[m_cbx_dorlenex_alias.SelectedIndex];
            }
            // Null when no alias is selected or the index lies beyond the address list.
            return null;
        }

        
        /// <summary>
        /// initialize combobox direction in dependency on the dorlenex register
        /// </summary>
        private void InitializeComboBoxDirection()
        {
            m_cbx_direction.Items.Clear(); 
            foreach (KeyValuePair<string, DorlenexDevice.Register> entry in m_selected_dorlenex_device.Registers)
            {
                DorlenexDevice.Register register = entry.Value;
                // Matches by display name, and the first register with that name wins.
                if (register.Name == m_cbx_dorlenex_register.SelectedItem.ToString())
                {
                    FindRuleDorlenexRegister.TxRx register_direction = GetRegisterDirection(register);
                    switch (register_direction)
                    {
                        case FindRuleDorlenexRegister.TxRx.ByteAllowedForRead:
                            m_cbx_direction.Items.Add(FormatDirectionString(FindRuleDorlenexRegister.TxRx.ByteAllowedForRead.ToString()));
                            m_cbx_direction.Items.Add(FormatDirectionString(FindRuleDorlenexRegister.TxRx.NotTransmissible.ToString()));
                            break;
                        case FindRuleDorlenexRegister.TxRx.ByteAllowedForWrite:
                            m_cbx_direction.Items.Add(FormatDirectionString(FindRuleDorlenexRegister.TxRx.ByteAllowedForWrite.ToString()));
                            m_cbx_direction.Items.Add(FormatDirectionString(FindRuleDorlenexRegister.TxRx.NotTransmissible.ToString()));
                            break;
                        case FindRuleDorlenexRegister.TxRx.Transmissible:
                            m_cbx_direction.Items.Add(FormatDirectionString(FindRuleDorlenexRegister.TxRx.ByteAllowedForRead.ToString()));
                            m_cbx_direction.Items.Add(FormatDirectionString(FindRuleDorlenexRegister.TxRx.ByteAllowedForWrite.ToString()));
                            m_cbx_direction.Items.Add(FormatDirectionString(FindRuleDorlenexRegister.TxRx.NotTransmissible.ToString()));
                            break;
                        case FindRuleDorlenexRegister.TxRx.NotTransmissible:
                            m_cbx_direction.Items.Add(FormatDirectionString(FindRuleDorlenexRegister.TxRx.NotTransmissible.ToString()));
                            break;
                    }
                    break;
                }
            }
            // Raises the direction handler, which marks the configuration dirty.
            m_cbx_direction.SelectedIndex = 0;
        }

       

        /// <summary>
        /// Initializes the Dorlenex register combobox.
        /// </summary>
        private void InitializeComboBoxDorlenexRegister()
        {
            // Without a device there is nothing to list. The constructor relies on this return.
            if (null == m_selected_dorlenex_device)
            {
                return;
            }
            // Clearing resets SelectedIndex to -1, so setting 0 below always counts as a change.
            // That raises the register handler, which rebuilds the direction list and the byte
            // limits.
            m_cbx_dorlenex_register.Items.Clear();
            m_selectable_registers.Clear();
            foreach (KeyValuePair<string, DorlenexDevice.Register> entry in m_selected_dorlenex_device.Registers)
            {
                DorlenexDevice.Register register = entry.Value;
                m_cbx_dorlenex_register.Items.Add(register.Name);
                m_selectable_registers.Add(register);
            }
            if (m_cbx_dorlenex_register.Items.Count > 0)
            {
                m_cbx_dorlenex_register.Enabled = true;
                m_cbx_dorlenex_register.SelectedIndex = 0;
            }
            else
            {
                m_cbx_dorlenex_register.Enabled = false;
                // Already -1 after Clear, so no handler runs and the direction list and limits
                // keep their previous state.
                m_cbx_dorlenex_register.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Initializes the Dorlenex allias id combobox.
        /// </summary>
        private void InitializeComboBoxDorlenexAlias()
        {
            // The address list and the combo are appended in lockstep, so combo index i always
            // refers to m_i2c_address_list[i]. Both are cleared first.
            m_cbx_dorlenex_alias.Items.Clear();
            m_i2c_address_list.Clear();
            foreach (I2cAddress addr in m_dorlenex_addr_dict.Keys)
            {
                DorlenexDevice dorlenex = m_dorlenex_addr_dict[addr];
                m_i2c_address_list.Add(addr);
                m_cbx_dorlenex_alias.Items.Add(string.Format("{0} {1}", addr, dorlenex.Name));
            }
            if (m_cbx_dorlenex_alias.Items.Count > 0)
            {
                // Raises m_cbx_dorlenex_alias_SelectedIndexChanged, which builds the register,
                // direction and PEC state for this device.
                m_cbx_dorlenex_alias.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Initializes the lower input pec combobox
        /// </summary>
        private void InitializeComboBoxPEC()
        {
            m_pec_strings = new string[m_pec_strings_g.Length];
            if (Language.IsGerman)
            {
                Array.Copy(m_pec_strings_g, m_pec_strings, m_pec_strings_g.Length);
            }
            else
            {
                Array.Copy(m_pec_strings_e, m_pec_strings, m_pec_strings_e.Length);
            }
            
            for (int n_string = 0; n_string < m_pec_strings.Length; n_string++) 
            {
                m_cbx_pec.Items.Add(m_pec_strings[n_string]);
            }
            m_cbx_pec.SelectedIndex = 0;
        }

        /// <summary>
        /// The dictionary survives across calls and is cleared before it is filled from the given
        /// map.
        /// </summary>
        private void InitializeDorlenexAddrDict(DorlenexMap dorlenex_map)
        {
            if (m_dorlenex_addr_dict == null)
            {
                m_dorlenex_addr_dict = new Dictionary<I2cAddress, DorlenexDevice>();
            }
            m_dorlenex_addr_dict.Clear();

            // Addresses without a file description are skipped, so the alias list can be shorter
            // than the map's address list.
            foreach (I2cAddress addr in m_dorlenex_map.I2cAddresses)
            {
                DorlenexDevice dorlenex;

                DorlenexMap.Device dev = dorlenex_map.GetDorlenexFileDescription(addr);
                if (dev != null)
                {
                    dorlenex = dorlenex_map.GetDorlenexDevice(addr, dorlenex_map.GetDorlenexFileDescription(addr).manufacturer.GetHashCode());

                    m_dorlenex_addr_dict.Add(addr, dorlenex);
                }
            }
        }

        /// <summary>
        /// Selects the combobox item with the given id.
        /// </summary>
        /// <param name="id"></param>
        private void SetComboBoxId(string id)
        {
            // Without a matching id the selection stays at the first register set by
            // InitializeComboBoxDorlenexRegister.
            int i = 0;
            foreach (DorlenexDevice.Register register in m_selectable_registers)
            {
                if (register.Id == id)
                {
                    m_cbx_dorlenex_register.SelectedIndex = i;
                    return;
                }
                i++;
            }
        }


        /// <summary>
        /// Restores the configuration. 
        /// </summary>
        /// <param name="configuration"></param>
        private void SetConfiguration(ConfigurationStorage configuration)
        {
            if (null == configuration)
            {
                return;
            }
            // Header and rule type are restored even when the mapping check fails below.
            // Everything else is restored only on a match.
            RuleHeader.Configuration = configuration.GetValueWithDefault<ConfigurationStorage>("rule_header", new ConfigurationStorage("FindRuleHeader", new Version(1, 0)));
			RuleType = configuration.GetValueWithDefault<FindRuleBase.FindRuleType>("rule_type", FindRuleBase.FindRuleType.DATA_ANY_POS);

            if (CheckDorlenexMapping(configuration))
            {
                m_hic_data.MaximumBytes = configuration.GetValueWithDefault<Int32>("max_bytes_data", 0);
                m_hic_data.MinimumBytes = configuration.GetValueWithDefault<Int32>("min_bytes_data", 0);
                int num_byte = configuration.GetValueWithDefault<Int32>("num_byte_data", 0);
                List<byte> data = new List<byte>();
                for (int i = 0; i < num_byte; i++)
                {
                    data.Add(configuration.GetValueWithDefault<byte>(string.Format("data_{0}", i), 0));
                }
                m_hic_data.ValueAsArray = data.ToArray();

                m_hic_data2nd.MaximumBytes = configuration.GetValueWithDefault<Int32>("max_bytes_data2nd", 0);
                m_hic_data2nd.MinimumBytes = configuration.GetValueWithDefault<Int32>("min_bytes_data2nd", 0);
               
                data.Clear();
                
                num_byte = configuration.GetValueWithDefault<Int32>("num_byte_data2nd", 0);
                for (int i = 0; i < num_byte; i++)
                {
                    data.Add(configuration.GetValueWithDefault<byte>(string.Format("data2nd_{0}", i), 0));
                }
                m_hic_data2nd.ValueAsArray = data.ToArray();


                I2cAddress i2c_addr = configuration.GetValueWithDefault<I2cAddress>("i2c_address", null);
                string dorlenex_file = configuration.GetValueWithDefault<string>("dorlenex_file", String.Empty);
                // Sets the alias first, then rebuilds the register list. The explicit rebuild
                // covers the case where the alias index does not change and so raises no event.
                if (dorlenex_file.Equals(StripOffDirectoryInfo(m_dorlenex_map.GetDorlenexFile(i2c_addr))))
                {
                    SetDorlenexAliasI2cAddress(i2c_addr);
                    // Selecting a register reruns SetDorlenexRegisterSizeRange, which replaces the byte
                    // limits restored above with those of the register format.
                    InitializeComboBoxDorlenexRegister();
                    SetComboBoxId(configuration.GetValueWithDefault<string>("id", string.Empty));
                }


                // Must come after the register selection. Rebuilding the register list recreates
                // the direction items and resets their index to 0, which would overwrite an
                // earlier value.
                m_cbx_direction.SelectedIndex = m_cbx_direction.Items.IndexOf(FormatDirectionString(configuration.GetValueWithDefault<FindRuleDorlenexRegister.TxRx>("direction", FindRuleDorlenexRegister.TxRx.NotTransmissible).ToString()));
                m_cbx_pec.SelectedIndex = (int)configuration.GetValueWithDefault<FindRuleDorlenexRegister.PecType>("pec", FindRuleDorlenexRegister.PecType.PecIgnored);
               
                
                // Keeps the caller's object, so later GetConfiguration calls write into it.
                m_configuration = configuration;
                m_configuration_changed = false;
            }
        }

        /// <summary>
        /// Sets the combobox index with the given i2c address.
        /// </summary>
		/// <param name="i2c_addr">A valid I2cAddress object.</param>
        private void SetDorlenexAliasI2cAddress(I2cAddress i2c_addr)
        {
            // Without a match the alias selection stays unchanged.
            for (int i = 0; i < m_i2c_address_list.Count; i++)
            {
                if (m_i2c_address_list[i] == i2c_addr)
                {
                    m_cbx_dorlenex_alias.SelectedIndex = i;
                }
            }
        }

        /// <summary>
        /// set size range of the hex input control for selected dorlenex register
        /// </summary>
        /// <param name="selected_dorlenex_device"></param>
        private void SetDorlenexRegisterSizeRange(DorlenexDevice selected_dorlenex_device)
        {
            int i = 0;
            // The combo was filled by enumerating Registers, so the combo index equals the
            // position in Registers.Values. With no selection (-1) the format stays BLOCK.
            int nSelectedIndex = m_cbx_dorlenex_register.SelectedIndex;
            DorlenexDevice.Register.Format register_format = DorlenexDevice.Register.Format.BLOCK;
            
            foreach (DorlenexDevice.Register register in selected_dorlenex_device.Registers.Values)
            {
                if (i == nSelectedIndex)
                {
                    register_format = register.FormatOfRegister;
                    break;
                }
                i++;
            }

            switch (register_format)
            {
                case DorlenexDevice.Register.Format.BLOCK:
                    RegisterFormatBlock();
                    break;
                case DorlenexDevice.Register.Format.BYTE:
                    RegisterFormatByte();
                    break;
                case DorlenexDevice.Register.Format.DWORD:
                    RegisterFormatDword();
                    break;
                case DorlenexDevice.Register.Format.EMPTY:
                    RegisterFormatEmpty();
                    break;
                case DorlenexDevice.Register.Format.QUICK_CMD:
                    RegisterFormatQuickCmd();
                    break;
                case DorlenexDevice.Register.Format.SEND_RECV_BYTE:
                    RegisterFormatSendRecvByte();
                    break;
                case DorlenexDevice.Register.Format.SMB_BLOCK:
                    RegisterFormatSmbBlock();
                    break;
                case DorlenexDevice.Register.Format.WORD:
                    RegisterFormatWord();
                    break;
                default:
                    break;
            }
        
        }
        
        /// <summary>
        /// Strips off directory information and returns just the filename and extension of the dorlenex file.
        /// </summary>
        /// <param name="dorlenex_file"></param>
        /// <returns> filename and extension of the dorlenex file</returns>
        private string StripOffDirectoryInfo(string dorlenex_file)
        {
            // Splits on backslash only. For example, "dir\\sub\\dev.dorlenex" gives "dev.dorlenex". Split
            // always returns at least one element for a non-null string.
            string[] split_file_path = dorlenex_file.Split('\\');
            if (split_file_path.Length != 0)
            {
                dorlenex_file = split_file_path[split_file_path.Length-1];
            } 
            return dorlenex_file;
        }
        #endregion

        #endregion

        #region Public methods

        /// <summary>
        /// Constructor.
        /// </summary>
        public FindRuleInputDorlenexRegister()
        {
            InitializeComponent();
            
            // Does nothing here because no device is selected yet. That early return also keeps it
            // from touching m_selectable_registers, which is only created further down.
            InitializeComboBoxDorlenexRegister();
            InitializeComboBoxPEC();

            RuleHeader = new FindRuleHeader();
            RuleType = FindRuleBase.FindRuleType.DORLENEX_REGISTER;
            m_version = new Version(1, 0);
            m_configuration = new ConfigurationStorage("FindRuleInputDorlenexRegister", new Version(1, 0));
            // Starts out dirty, so the first Configuration get builds the storage from the
            // controls.
            m_configuration_changed = true;
            m_i2c_address_list = new List<brabevex.I2cApi.DotNet.I2cAddress>();
            m_selectable_registers = new List<DorlenexDevice.Register>();
        }

        /// <summary>
        /// Gets / Sets the configuration.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ConfigurationStorage Configuration
        {
            get
            {
                if (m_configuration_changed)
                {
                    GetConfiguration();
                }
                return m_configuration;
            }
            set
            {
                // SetConfiguration reads file names from the map, so the map must be set before a
                // configuration is restored.
                if (null == m_dorlenex_map)
                {
                    throw new NullReferenceException("DorlenexMap is null.\nSet DorlenexMap object before restoring the configuration.");
                }
                SetConfiguration(value);
            }
        }

        /// <summary>
        /// Gets / Sets a valid DorlenexMap. 
        /// 
        /// Setting the dorlenex map initializes all UI elements with the given parameters.
        /// Getting the dorlenex map returns the current valid dorlenex map.
        /// 
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DorlenexMap DorlenexMap
        {
            get
            {
                return m_dorlenex_map;
            }
            set
            {
                // Must be assigned before the alias combo is filled. Selecting the first alias
                // raises its SelectedIndexChanged handler, which reads m_dorlenex_map.
                m_dorlenex_map = value;
                InitializeDorlenexAddrDict(m_dorlenex_map);
                InitializeComboBoxDorlenexAlias();
            }
        }

		/// <summary>
		/// Checks for a dorlenex mapping conflict. Usefull when restoring configuration
		/// after changing the dorlenex mapping.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool DorlenexMappingConflict
		{
			get
			{
				// Inverts CheckDorlenexMapping. A configuration without a stored address or file,
				// including the one the constructor creates, reports a conflict.
				if (CheckDorlenexMapping(m_configuration))
				{
					return false;
				}
				return true;
			}
		}

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public FindRuleHeader RuleHeader { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public FindRuleBase.FindRuleType RuleType { get; set; }

        #endregion

        #region Protected methods

        /// <summary>
        /// raises the find rule is available event
        /// </summary>
        /// <param name="find_rule_available"></param>
        protected void OnFindRuleAvailable(bool find_rule_available)
        {
            // Does nothing when no one has subscribed.
            if (FindRuleAvailableEvent != null)
            {
                FindRuleInputDialog.FindRuleAvailableEventArgs e = new FindRuleInputDialog.FindRuleAvailableEventArgs();
                e.FindRuleAvailable = find_rule_available;
                FindRuleAvailableEvent(this, e);
            }
        }
        #endregion

       
    }
}

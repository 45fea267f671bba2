/*
 * Edits the mapping from I2C addresses to device description files (DORLENEX or plug-in) and
 * aliases held in a DorlenexMap. Setting DORLENEXMap, or loading the form, runs Init_DorlenexMap.
 * That call prunes map entries that have no file, points the map at the DORLENEX and plug-in
 * folders, and reads the device files found there. It then builds a DORLENEXList working copy and
 * redraws the list view from it. The Add, Change and Remove buttons edit only that working copy,
 * and Ok calls ApplyChanges on it. Addresses in the master-used list are drawn gray, and the
 * buttons and the mapping dialog are restricted for them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

using Framework = MagicAppLibrary.Framework;
using DorlenexMap = brabevex.I2cApi.DotNet.DorlenexMap;
using DEVICE_TYPE = brabevex.I2cStudio.DORLENEXList.DEVICE_TYPE;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    public partial class DORLENEXManagerDialog : System.Windows.Forms.Form
    {
        #region Members
        /// <summary>
        /// Set true by a completed Add or Change and by Remove, reset false on Load, and exposed
        /// through IsDirty; Ok does not clear it.
        /// </summary>
        private bool m_dirty;
        /// <summary>
        /// Only stored and returned through IsDummyDevice; nothing else in this class reads it.
        /// </summary>
        private bool m_dummy_device;
        /// <summary>
        /// When false, CheckLocalMapping returns without pruning the map; the value is also passed
        /// on to the mapping dialog.
        /// </summary>
        private bool m_dorlenex_available;
        /// <summary>
        /// Handed to the mapping dialog each time AddChangeMappingEntry opens it.
        /// </summary>
        private BoardType m_board_type;
        /// <summary>
        /// Addresses in use by an I2C master; null means no address is protected, as
        /// ProtectedMasterMappings then returns false.
        /// </summary>
        private List<I2cAddress> m_protected_master_mapping;
        /// <summary>
        /// Working copy of the mappings that the buttons edit; it is replaced on each
        /// Init_DorlenexMap, which discards edits not yet applied.
        /// </summary>
        private DORLENEXList m_dorlenex_list;
        private DorlenexMap m_dorlenex_map;
        /// <summary>
        /// One instance is reused for every Add and Change, so its settings carry over between
        /// openings; the finally blocks in the click handlers reset its flags for that reason.
        /// </summary>
        private DORLENEXMappingDialog m_dorlenex_input_dialog;
        /// <summary>
        /// DORLENEX entries come first, then plug-in entries; it stays null until Init_DorlenexMap
        /// runs, which the Add and Change handlers check.
        /// </summary>
        private List<DORLENEXDeviceEntry> m_device_list;
        /// <summary>
        /// Guards every access to m_dorlenex_map that a callback may run concurrently with.
        /// </summary>
        private object m_lock_dorlenex_map;
        /// <summary>
        /// Passed as a string to SetDirectories; when it is empty, a default folder is used there,
        /// but the field itself is not changed and is what the path label shows.
        /// </summary>
        private string m_dorlenex_path = "";
        private string m_plugin_path = "";
        /// <summary>
        /// Shows whatever list AddExceptionListEntry last assigned to it.
        /// </summary>
        private DORLENEXErrorLog m_dorlenex_error_log = new DORLENEXErrorLog();
        private List<string> m_dorlenex_errors = new List<string>();
        #endregion Members

        #region Properties
        /// <summary>
        /// Write-only; it is read only when the mapping dialog is opened.
        /// </summary>
        public BoardType TypeOfBoard
        {
            set
            {
                m_board_type = value;
            }
        }
        public bool DorlenexAvailable
        {
            get
            {
                return m_dorlenex_available;
            }
            set
            {
                m_dorlenex_available = value;
                // Keeps an already created mapping dialog in step; a dialog created later receives
                // the current value through its constructor.
                if (m_dorlenex_input_dialog != null)
                {
                    m_dorlenex_input_dialog.DorlenexAvailable = m_dorlenex_available;
                }
            }
        }
        private List<string> DorlenexErrors
        {
            get
            {
                // Recreated if it was set to null, so callers can always Add to the result.
                if (m_dorlenex_errors == null)
                {
                    m_dorlenex_errors = new List<string>();
                }
                return m_dorlenex_errors;
            }
            set
            {
                m_dorlenex_errors = value;
            }
        }
        /// <summary>
        /// A new value only takes effect at the next Init_DorlenexMap and appears in the label at
        /// the next Load.
        /// </summary>
        public string DorlenexDefaultPath
        {
            get
            {
                return m_dorlenex_path;
            }
            set
            {
                m_dorlenex_path = value;
            }
        }
        private DORLENEXMappingDialog DorlenexMappingDialog
        {
            get
            {
                // Created on first use with the map and availability flag current at that moment.
                if (m_dorlenex_input_dialog == null)
                {
                    m_dorlenex_input_dialog = new DORLENEXMappingDialog(DORLENEXMap, m_dorlenex_available);
                }
                return m_dorlenex_input_dialog;
            }
            set
            {
                m_dorlenex_input_dialog = value;
            }
        }
        public DORLENEXList DORLENEXList
        {
            get
            {
                // Lazily created, so Count and Remove work even before Init_DorlenexMap has built
                // the real list.
                if (m_dorlenex_list == null)
                {
                    m_dorlenex_list = new DORLENEXList();
                }
                return m_dorlenex_list;
            }
            set
            {
                m_dorlenex_list = value;
            }
        }
        public DorlenexMap DORLENEXMap
        {
            get
            {
                return m_dorlenex_map;
            }
            set
            {
                // Assigning runs the whole initialization, so a null value throws
                // ArgumentNullException and any valid value rebuilds the list and the view.
                Init_DorlenexMap(value);
            }
        }
        public bool IsDirty
        {
            get
            {
                return m_dirty;
            }
        }
        public bool IsDummyDevice
        {
            get
            {
                return m_dummy_device;
            }
            set
            {
                m_dummy_device = value;
            }
        }
        /// <summary>
        /// Write-only; InitListControl reads it while drawing, so a value set later only shows at
        /// the next redraw.
        /// </summary>
        public List<I2cAddress> MasterUsedDorlenexMappings
        {
            set
            {
                m_protected_master_mapping = value;
            }
        }
        public string PluginDefaultPath
        {
            get
            {
                return m_plugin_path;
            }
            set
            {
                m_plugin_path = value;
            }
        }
        #endregion Properties

        #region Constructor
        public DORLENEXManagerDialog(string dorlenex_path, string plugin_path)
        {
            // The map is not known here; the two paths are only stored until Init_DorlenexMap uses
            // them.
            InitializeComponent();
            m_dorlenex_path = dorlenex_path;
            m_plugin_path = plugin_path;
            // Must exist before any Init_DorlenexMap call, because every locked section uses it.
            m_lock_dorlenex_map = new object();
            // The Parse Errors button stays disabled until AddExceptionListEntry or
            // CreateDorlenexList enables it.
            m_button_file_errors.Enabled = false;
            m_dummy_device = false;
        }
        #endregion Constructor

        #region Private Methods

        #region Init
        /// <summary>
        /// May run twice for one dialog, once from the DORLENEXMap setter and again from Load on
        /// the same map, which reads the device files again.
        /// </summary>
        private void Init_DorlenexMap( DorlenexMap dorlenex_map )
        {
            // The cast makes this a reference comparison, so any == operator defined on
            // DorlenexMap is not used.
            if( (object)dorlenex_map == null )
            {
                throw new ArgumentNullException( "dorlenex_map", "Parameter dorlenex_map is null." );
            }
            // The order matters: file-less entries are dropped, directories are set, and the
            // device list is built before CreateDorlenexList and InitList use it.
            m_dorlenex_map = dorlenex_map;
            CheckLocalMapping();
            SetDirectories( m_dorlenex_path, m_plugin_path );
            // This must be assigned before CreateDorlenexList and InitList, since both read
            // m_device_list.
            m_device_list = GetListOfDevices();
            // Replaces the working list, so edits made before this call and not yet applied are
            // lost.
            DORLENEXList = CreateDorlenexList( m_dorlenex_map, m_device_list );
            InitList();
            InitListControl();
            // The dialog is built only once, so later calls leave an existing dialog with the map
            // it was first constructed with.
            if( m_dorlenex_input_dialog == null )
            {
                m_dorlenex_input_dialog = new DORLENEXMappingDialog( m_dorlenex_map, DorlenexAvailable );
            }
        }
        
        /// <summary>
        /// For each map address, reads its file (the DORLENEX file, or else the plug-in file) and
        /// its alias under the lock, then finds the device with the same file name in m_device_list
        /// and records address, device and alias in DORLENEXList.
        /// </summary>
        private void InitList()
        {
            try
            {
                for( int i = 0; i < m_dorlenex_map.I2cAddresses.Count; i++ )
                {
                    I2cAddress dorlenex_map_addr = null;
                    string dorlenex_map_file = null;
                    string dorlenex_map_alias = null;
                    
                    // Lock critical section so callback works on consistent map copy.
                    lock( m_lock_dorlenex_map )
                    {
                        dorlenex_map_addr = m_dorlenex_map.I2cAddresses[i];
                        dorlenex_map_file = m_dorlenex_map.GetDorlenexFile( dorlenex_map_addr );
                        if( dorlenex_map_file == "" )
                        {
                            dorlenex_map_file = m_dorlenex_map.GetPlugInFile( dorlenex_map_addr );
                        }
                        dorlenex_map_alias = m_dorlenex_map.GetAlias( dorlenex_map_addr );
                    }
                    
                    // With an empty device list this loop never runs, and DORLENEXList keeps
                    // whatever CreateDorlenexList put in it.
                    for( int j = 0; j < m_device_list.Count; j++ )
                    {
                        // An address with neither file nor alias is dropped from both the working
                        // list and the map; a failure while removing it is logged and ends the
                        // whole method.
                        if( dorlenex_map_file == "" && dorlenex_map_alias == "" )
                        {
                            this.DORLENEXList.Remove( dorlenex_map_addr );
                            try
                            {
                                // Lock critical section since m_dorlenex_map can be accessed concurrently by a callback.
                                lock( m_lock_dorlenex_map )
                                {
                                    m_dorlenex_map.Remove( dorlenex_map_addr );
                                }
                                break;
                            }
                            catch( brabevex.I2cApi.DotNet.Exception exc )
                            {
                                DorlenexErrors.Add( exc.Message );
                                AddExceptionListEntry( DorlenexErrors );
                                return;
                            }
                        }

                        if( dorlenex_map_file != "" )
                        {
                            // Only the part from the last backslash is compared, so "C:\a\dev.xml"
                            // and "D:\b\dev.xml" both yield "\dev.xml" and count as the same file.
                            string file_dotnet = m_device_list[j].Device.file.Substring(m_device_list[j].Device.file.LastIndexOf("\\"));
                            string file_dorlenex_map = dorlenex_map_file.Substring(dorlenex_map_file.LastIndexOf("\\"));
                            // No match: try the next device; if none matches, the address is not
                            // set here.
                            if( file_dotnet != file_dorlenex_map ) continue;
                            this.DORLENEXList.Set( dorlenex_map_addr, m_device_list[j], dorlenex_map_alias );
                            break;
                        }

                        // Reached only when the file is empty but the alias is not, giving an
                        // alias-only entry with no device.
                        this.DORLENEXList.Set( dorlenex_map_addr, null, dorlenex_map_alias );
                        break;
                    }
                }
            }
            catch( System.Exception exc ) 
            {
                // Any other exception is reported at low priority, and the remaining addresses are
                // not processed.
                Framework.ExceptionHandler( exc, "Initialize DORLENEX Filelist", "DORLENEXManagerDialog", "InitList", Framework.EExceptionPriority.LOW );
            }
        }

        private void InitListControl()
        {
            // The view is rebuilt from DORLENEXList every time, so list changes only show after this
            // call.
            m_listview_mapped_i2c_addresses.Items.Clear();

            for( int i = 0; i < DORLENEXList.Count; i++ )
            {
                // Subitems are added in header order: address text first, then File, Type and
                // Alias.
                ListViewItem item = new ListViewItem("");
                string tag = DORLENEXList.GetTagAt( i );
                DORLENEXDeviceEntry entry = DORLENEXList.GetDeviceAt( tag );
                I2cAddress address = DORLENEXList.GetAddressAt( tag );
                String alias = DORLENEXList.GetAliasAt( tag );

                // The address stored in Tag is cast back by the selection, tooltip, Change and
                // Remove handlers.
                item.Tag = address;
                if( !address.IsTenBitAddress )
                {
                    // A 7-bit address shows two hex digits, e.g. 0x50 gives "0x50"; a 10-bit one
                    // shows three digits and an asterisk, e.g. 0x1A3 gives "0x1A3*".
                    item.Text = "0x" + address.Address.ToString("X2");
                }
                else
                {
                    item.Text = "0x" + address.Address.ToString("X3") + "*";
                }
                if( entry.Device.name != null )
                {
                    item.SubItems.Add( entry.Device.name.ToString() );
                }
                else
                {
                    // A single space keeps the column filled when the device has no name.
                    item.SubItems.Add(" ");
                }
                if( ProtectedMasterMappings( address ) == true )
                {
                    // The gray color marks master-protected rows, and CheckForMasterMapping reads
                    // it back.
                    item.ForeColor = Color.Gray;
                }
                if( entry.Type != brabevex.I2cStudio.DORLENEXList.DEVICE_TYPE.UNDEFINED )
                {
                    switch( entry.Type )
                    {
                        case brabevex.I2cStudio.DORLENEXList.DEVICE_TYPE.DORLENEX:
                            item.SubItems.Add( "Dorlenex" );
                            break;
                        case brabevex.I2cStudio.DORLENEXList.DEVICE_TYPE.PLUGIN:
                            item.SubItems.Add( "Plug-In" );
                            break;
                        default:
                            item.SubItems.Add( "Undefined" );
                            break;
                    }
                }
                else
                {
                    item.SubItems.Add(" ");
                }
                // A null alias adds no subitem, leaving the Alias column empty.
                if( alias != null )
                {
                    item.SubItems.Add( alias );
                }
                m_listview_mapped_i2c_addresses.Items.Add( item );
            }
        }

        /// <summary>
        /// Assigns the list to the error log and enables the Parse Errors button, so the user can
        /// open the log.
        /// </summary>
        private void AddExceptionListEntry(List<string> dorlenex_errors)
        {
            m_dorlenex_error_log.ErrorMessage = dorlenex_errors;
            m_button_file_errors.Enabled = true;
        }

        /// <summary>
        /// Shows the mapping dialog modally and, on OK, writes the chosen address, device and alias
        /// into DORLENEXList. In change mode (change true) it first removes the entry being edited,
        /// local_i2c_address. In add mode it only checks the master lock.
        /// </summary>
        private void AddChangeMappingEntry( I2cAddress local_i2c_address, bool change )
        {
            DorlenexMappingDialog.StartPosition = FormStartPosition.CenterParent;
            DorlenexMappingDialog.TypeOfBoard = m_board_type;
            if( DorlenexMappingDialog.ShowDialog() == DialogResult.OK )
            {
                I2cAddress i2c_address = DorlenexMappingDialog.SelectedAddress;
                DORLENEXDeviceEntry dorlenex_device = DorlenexMappingDialog.SelectedDevice;
                string alias = DorlenexMappingDialog.SelectedAlias;

                // Nothing changes without an address, or when neither a device nor an alias (null)
                // was chosen; an empty alias string still passes.
                if( (object)i2c_address == null ) return;
                if( alias == null && dorlenex_device == null ) return;

                if( change == true )
                {
                    if( DORLENEXList.Contains( i2c_address ) )
                    {
                        // Moving an entry onto a different, already mapped address, e.g. editing
                        // 0x50 to 0x51: after confirmation, both 0x51 and 0x50 are removed before
                        // 0x51 is set below.
                        if( i2c_address != local_i2c_address )
                        {
                            if( CheckMasterMapping( i2c_address ) == true )
                            {
                                return;
                            }
                            DialogResult result = Framework.MessageBoxShow( "I2C address is already mapped.\n\nChange existing?", "DORLENEX Mapping", MessageBoxButtons.YesNo );
                            if( result == DialogResult.Yes )
                            {
                                DORLENEXList.Remove( i2c_address );
                                DORLENEXList.Remove( local_i2c_address );
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            // Same address as before: the old entry is removed and set again with
                            // the new device and alias.
                            DORLENEXList.Remove( i2c_address );
                        }
                    }
                    else
                    {
                        // The target address is free, so only the old entry needs to go.
                        DORLENEXList.Remove( local_i2c_address );
                    }
                }
                else
                {
                    // Add mode asks for no confirmation when the address is already listed; only a
                    // master-protected address stops it.
                    if( CheckMasterMapping( i2c_address ) == true )
                    {
                        return;
                    }
                }

                DORLENEXList.Set( i2c_address, dorlenex_device, alias );
                // An error message reported by the mapping dialog is added to the collected
                // errors, even though the mapping was set.
                if( DorlenexMappingDialog.DorlenexErrorMessage != "" )
                {
                    DorlenexErrors.Add( DorlenexMappingDialog.DorlenexErrorMessage );
                    AddExceptionListEntry( DorlenexErrors );
                }
                // Redraw after the change, since the view is not bound to DORLENEXList.
                InitListControl();
                m_dirty = true;
             }
        }
        #endregion Init

        #region Check Mapping
        /// <summary>
        /// Removes map entries that have no DORLENEX or plug-in file, keeping the alias of those
        /// that have one, so InitList sees only usable addresses.
        /// </summary>
        private void CheckLocalMapping()
        {
        	// Local cleanup runs only when DORLENEX support is available.
        	if (!this.m_dorlenex_available) {
        		return;
        	}

            for (int m_dorlenex_br_index = 0; m_dorlenex_br_index < this.m_dorlenex_map.I2cAddresses.Count; m_dorlenex_br_index++) {
                string m_local_dorlenex_file;
                string m_local_dorlenex_alias;

                // Lock critical section since m_dorlenex_map can be accessed concurrently by a callback.
                lock( this.m_lock_dorlenex_map )
                {
                    m_local_dorlenex_file = this.m_dorlenex_map.GetDorlenexFile( this.m_dorlenex_map.I2cAddresses[m_dorlenex_br_index] );
                    if( m_local_dorlenex_file == "" )
                    {
                        m_local_dorlenex_file = this.m_dorlenex_map.GetPlugInFile( this.m_dorlenex_map.I2cAddresses[m_dorlenex_br_index] );
                    }
                    m_local_dorlenex_alias = this.m_dorlenex_map.GetAlias( this.m_dorlenex_map.I2cAddresses[m_dorlenex_br_index] );
                    // An entry with no DORLENEX or plug-in file is removed. If it had an alias, the
                    // address is added back with just that alias.
                    if ( m_local_dorlenex_file == "" )
                    {
                        if ( m_local_dorlenex_alias == "" )
                        {
                            this.m_dorlenex_map.Remove( this.m_dorlenex_map.I2cAddresses[m_dorlenex_br_index] );
                            // Removal shifts the next address into this index, so stepping back
                            // makes the loop's increment revisit it.
                            m_dorlenex_br_index--;
                        }
                        else
                        {
                            // The address is taken before Remove, because the index may refer to a
                            // different entry afterwards.
                            I2cAddress address = this.m_dorlenex_map.I2cAddresses[m_dorlenex_br_index];
                            this.m_dorlenex_map.Remove( address );
                            this.m_dorlenex_map.SetAlias( address, m_local_dorlenex_alias );
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true, after warning the user, when the address is master-protected; callers then
        /// abandon the mapping.
        /// </summary>
        private bool CheckMasterMapping( I2cAddress i2c_address )
        {
        	if (!this.ProtectedMasterMappings( i2c_address )) {
        		return false;
        	}

            // "X" gives unpadded hex, so address 0x05 reads "0x5".
            String dorlenex_be_dialog_msg = "The I2C address 0x" + i2c_address.Address.ToString("X") + " can not be changed because it is in use by an I2C Master.\r\nTo change the address mapping either remove the DORLENEX master messages using this address mapping \r\nor create a new Master using a fresh DORLENEX map.";
            Framework.MessageBoxShow( dorlenex_be_dialog_msg, "I2C Address Locked By Master", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation );
            return true;
        }

        private bool CheckForMasterMapping( ListViewItem listview_item )
        {
            // Depends on InitListControl having colored protected rows gray.
            return( listview_item.ForeColor == Color.Gray );
        }

        private Boolean ProtectedMasterMappings( I2cAddress i2c_address )
        {
        	// A null protection list means nothing is protected.
        	return (this.m_protected_master_mapping != null && this.m_protected_master_mapping.Contains(i2c_address));
        }
        #endregion Check Mapping

        /// <summary>
        /// Each argument may be a list of folders, which is used as given, or a single path string,
        /// which is wrapped in a one-item list. Init_DorlenexMap passes the string fields, so the
        /// string branches are the ones it uses.
        /// </summary>
        private void SetDirectories(Object new_dorlenex_path, Object new_plugin_path)
        {
            List<string> directories = new_dorlenex_path as List<string>;
            List<string> plugins = new_plugin_path as List<string>;

            // Set DORLENEX path
            if( directories != null )
            {
                // Lock critical section since m_dorlenex_map can be accessed concurrently by a callback.
                lock( m_lock_dorlenex_map )
                {
                    m_dorlenex_map.DorlenexDirectories = directories;
                }
            }
            else
            {
                string dorlenex_path = new_dorlenex_path as string;

                // Null or empty falls back to the default folder next to the application.
                if( dorlenex_path == null || dorlenex_path == "" )
                {
                    // Use DORLENEX directory in same directory as application executable, create it if it does not exist.
                    dorlenex_path = GetDorlenexPath();
                }

                directories = new List<string>();
                directories.Add( dorlenex_path );
                try
                {
                    // Lock critical section since m_dorlenex_map can be accessed concurrently by a callback.
                    lock( m_lock_dorlenex_map )
                    {
                        m_dorlenex_map.DorlenexDirectories = directories;
                    }
                }
                catch( brabevex.I2cApi.DotNet.Exception )
                {
                    // Do nothing.
                }
            }

            // Set Plug-In path
            if( plugins != null )
            {
                // Lock critical section since m_dorlenex_map can be accessed concurrently by a callback.
                lock( m_dorlenex_map )
                {
                    m_dorlenex_map.PlugInDirectories = plugins;
                }
            }
            else
            {
                string plugin_path = new_plugin_path as string;

                // The same fallback as for the DORLENEX path, using the plug-in default folder.
                if( plugin_path == null || plugin_path == "" )
                {
                    // Use Plug-In directory in same directory as application executable, create it if it does not exist.
                    plugin_path = GetPluginPath();
                }

                plugins = new List<string>();
                plugins.Add( plugin_path );
                try
                {
                    // Lock critical section since m_dorlenex_map can be accessed concurrently by a callback.
                    lock( m_lock_dorlenex_map )
                    {
                        m_dorlenex_map.PlugInDirectories = plugins;
                    }
                }
                catch( brabevex.I2cApi.DotNet.Exception )
                {
                    // Do nothing.
                }
            }
        }

        /// <summary>
        /// Returns the "dorlenex" folder beside the startup folder, or "C:\" when the startup path
        /// has three characters or fewer, such as "C:\" itself.
        /// </summary>
        private String GetDorlenexPath()
        {
            string path = @"C:\";
            string application_path = Application.StartupPath;

            if( application_path.Length > 3 )
            {
                int index = -1;
                if( ( index = application_path.LastIndexOf('\\') ) != -1 )
                {
                    // The folder is a sibling of the startup folder, so "C:\Tools\Studio\bin"
                    // gives "C:\Tools\Studio\dorlenex". It is created if missing.
                    application_path = application_path.Substring(0, index + 1);
                    application_path += "dorlenex";

                    if( !Directory.Exists( application_path ) )
                    {
                        Directory.CreateDirectory( application_path );
                    }
                    path = application_path;
                }
            }
            return path;
        }

        /// <summary>
        /// Returns the "plugins" folder beside the startup folder, with the same "C:\" fallback for
        /// short paths.
        /// </summary>
        private String GetPluginPath()
        {
            string path = @"C:\";
            string application_path = Application.StartupPath;

            if( application_path.Length > 3 )
            {
                int index = -1;
                if( ( index = application_path.LastIndexOf('\\') ) != -1 )
                {
                    // Same rule as GetDorlenexPath, so "C:\Tools\Studio\bin" gives
                    // "C:\Tools\Studio\plugins".
                    application_path = application_path.Substring(0, index + 1);
                    application_path += "plugins";

                    if( !Directory.Exists( application_path ) )
                    {
                        Directory.CreateDirectory( application_path );
                    }
                    path = application_path;
                }
            }
            return path;
        }

        private List<DORLENEXDeviceEntry> GetListOfDevices()
        {
            // The type given to each entry is switched from DORLENEX to PLUGIN between the two
            // loops.
            DEVICE_TYPE type = brabevex.I2cStudio.DORLENEXList.DEVICE_TYPE.DORLENEX;
            List<DORLENEXDeviceEntry> dorlenex_entries = new List<DORLENEXDeviceEntry>();
            List<DorlenexMap.Device> dorlenex_files;

            // Lock critical section since m_dorlenex_map can be accessed concurrently by a callback.
            lock( m_lock_dorlenex_map )
            {
                type = brabevex.I2cStudio.DORLENEXList.DEVICE_TYPE.DORLENEX;
                // Load errors are added to DorlenexErrors by the map calls, not thrown.
                dorlenex_files = m_dorlenex_map.GetDorlenexFiles( DorlenexErrors );

                // DORLENEX devices are listed first and plug-ins after them, all under one lock.
                foreach( DorlenexMap.Device device in dorlenex_files )
                {
                    dorlenex_entries.Add( new DORLENEXDeviceEntry( device, type ) );
                }

                type = brabevex.I2cStudio.DORLENEXList.DEVICE_TYPE.PLUGIN;
                dorlenex_files.Clear();
                dorlenex_files = m_dorlenex_map.GetPlugInFiles( DorlenexErrors );

                foreach( DorlenexMap.Device device in dorlenex_files )
                {
                    dorlenex_entries.Add( new DORLENEXDeviceEntry( device, type ) );
                }
            }
            // Errors from either file list enable the Parse Errors button.
            if (DorlenexErrors.Count != 0)
            {
                AddExceptionListEntry( DorlenexErrors );
            }
            return dorlenex_entries;
        }
        
        /// <summary>
        /// This never returns null. On any failure it gives an empty DORLENEXList, and only DORLENEXException
        /// enables the error button.
        /// </summary>
        private DORLENEXList CreateDorlenexList( DorlenexMap dorlenex_map, List<DORLENEXDeviceEntry> device_list )
        {
            DORLENEXList dorlenex_list = null;
            try
            {
                dorlenex_list = new DORLENEXList( dorlenex_map, device_list );
            }
            catch( DORLENEXException )
            {
                // Only the button is enabled; no message is added to DorlenexErrors here.
                m_button_file_errors.Enabled = true;
            }
            catch( System.Exception )
            {
            }
            finally
            {
                if( dorlenex_list == null )
                {
                    dorlenex_list = new DORLENEXList();
                }
            }
            return dorlenex_list;
        }


        #endregion Private Methods

        #region Events
        
        /// <summary>
        /// Fills the mapping dialog with the device list and preselects 7-bit address 0x50 with an
        /// empty alias. A selected row that is not protected overrides that preselection. It then
        /// runs AddChangeMappingEntry in add mode.
        /// </summary>
        private void m_button_add_Click( object sender, System.EventArgs e )
        {
            try
            {
                if( m_device_list != null )
                {
                    DorlenexMappingDialog.DORLENEXDevices = m_device_list;
                }
                else
                {
                    // Thrown when Init_DorlenexMap has not run. There is no catch here, but finally
                    // still resets the dialog flags.
                    throw new NullReferenceException( "List of DORLENEX devices is empty." );
                }

                I2cAddress local_i2c_address = null;
                DorlenexMappingDialog.Preselection( new I2cAddress( 0x50, false ), "" );

                if( this.m_listview_mapped_i2c_addresses.SelectedItems.Count > 0 )
                {
                    ListViewItem item = this.m_listview_mapped_i2c_addresses.SelectedItems[0];
                    // Passed on, but add mode does not use local_i2c_address.
                    local_i2c_address = (I2cAddress)this.m_listview_mapped_i2c_addresses.SelectedItems[0].Tag;
                    if (!ProtectedMasterMappings(local_i2c_address))
                    {
                        DorlenexMappingDialog.Preselection(item);
                    }
                }
                AddChangeMappingEntry( local_i2c_address, false );
            }
            finally
            {
                // Restores the dialog's defaults, since the same instance is reused by the next
                // Add or Change.
                DorlenexMappingDialog.EnableAddressInput = true;
                DorlenexMappingDialog.EnableDorlenexFileList = true;
                DorlenexMappingDialog.ChangeMode = false;
            }
        }

        /// <summary>
        /// Edits the first selected row; with no selection nothing is shown, but the dialog flags
        /// are still reset.
        /// </summary>
        private void m_button_change_Click( object sender, EventArgs e )
        {
            try
            {
                if( m_device_list != null )
                {
                    DorlenexMappingDialog.DORLENEXDevices = m_device_list;
                }
                else
                {
                    throw new NullReferenceException( "List of DORLENEX devices is empty." );
                }

                if( this.m_listview_mapped_i2c_addresses.SelectedItems.Count > 0 )
                {
                    ListViewItem item = this.m_listview_mapped_i2c_addresses.SelectedItems[0];
                    I2cAddress local_i2c_address = (I2cAddress)m_listview_mapped_i2c_addresses.SelectedItems[0].Tag;
                    DorlenexMappingDialog.Preselection( item );
                    DorlenexMappingDialog.ChangeMode = true;

                    // For a protected address the address and file inputs are turned off, so only
                    // the alias can be edited.
                    if( ProtectedMasterMappings( local_i2c_address ) )
                    {
                        DorlenexMappingDialog.EnableAddressInput = false;
                        DorlenexMappingDialog.EnableDorlenexFileList = false;
                    }
                    AddChangeMappingEntry( local_i2c_address, true );
                }
            }
            finally
            {
                DorlenexMappingDialog.EnableAddressInput = true;
                DorlenexMappingDialog.EnableDorlenexFileList = true;
                DorlenexMappingDialog.ChangeMode = false;
            }
        }
        
        /// <summary>
        /// Writes the working list back through ApplyChanges. On an API exception the error log is
        /// shown, and the dialog still closes with OK. Any other exception is swallowed, and the
        /// dialog stays open with DialogResult unchanged.
        /// </summary>
        private void m_button_ok_Click( object sender,System.EventArgs e )
        {
            try
            {
                DORLENEXList.ApplyChanges();
                this.DialogResult = DialogResult.OK;
            }
            catch( brabevex.I2cApi.DotNet.Exception exc )
            {
                DorlenexErrors.Add( exc.Message );
                AddExceptionListEntry( DorlenexErrors );
                m_dorlenex_error_log.ShowDialog();
                this.DialogResult = DialogResult.OK;
            }
            catch( System.Exception )
            {
            }
        }

        /// <summary>
        /// Removes every selected row's address from the working list and redraws the view.
        /// </summary>
        private void m_button_remove_Click( object sender, EventArgs e )
        {
            if( m_listview_mapped_i2c_addresses.SelectedItems.Count == 0 ) return;
            
            for( int i = 0; i < m_listview_mapped_i2c_addresses.SelectedItems.Count; i++ )
            {
                // The removals go straight into DORLENEXList, and the view is rebuilt afterwards.
                m_dorlenex_list.Remove( (I2cAddress) m_listview_mapped_i2c_addresses.SelectedItems[i].Tag );
            }
            InitListControl();
            m_dirty = true;
        }

        private void m_button_dorlenex_errors_Click(object sender, EventArgs e)
        {
            m_dorlenex_error_log.StartPosition = FormStartPosition.CenterParent;
            // Errors are cleared, and the button disabled, only if the log closes with OK and asks
            // for clearing.
            if (m_dorlenex_error_log.ShowDialog() == DialogResult.OK)
            {
                if (m_dorlenex_error_log.ErrorMessageToBeCleared == true)
                {
                    m_button_file_errors.Enabled = false;
                    DorlenexErrors.Clear();
                }
            }
        }

        /// <summary>
        /// Add is always enabled; Change and Remove need a selection, and Remove is disabled when
        /// the first selected row is protected.
        /// </summary>
        private void m_listAddressesAttached_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (m_listview_mapped_i2c_addresses.SelectedItems.Count == 0)
            {
                m_button_add.Enabled = true;
                m_button_change.Enabled = false;
                m_button_remove.Enabled = false;
                return;
            }

            ListViewItem item = m_listview_mapped_i2c_addresses.SelectedItems[0];
            if( ProtectedMasterMappings( (I2cAddress)item.Tag ) == true )
            {
                m_button_add.Enabled = true;
                m_button_change.Enabled = true;
                m_button_remove.Enabled = false;
            }
            else
            {
                m_button_add.Enabled = true;
                m_button_change.Enabled = true;
                m_button_remove.Enabled = true;
            }
        }

        /// <summary>
        /// Sets the list's tooltip for the row under the mouse: a warning for a protected row and
        /// empty text for any other row.
        /// </summary>
        private void m_listview_mapped_i2c_addresses_MouseMove(object sender, MouseEventArgs e)
        {
            ListViewItem item = m_listview_mapped_i2c_addresses.GetItemAt(e.X, e.Y);

            if (item != null)
            {
                if( ProtectedMasterMappings( (I2cAddress)item.Tag ) == true )
                {
                    m_tooltip_dorlenex_manager.SetToolTip( m_listview_mapped_i2c_addresses, "Entry can not be removed.\r\nAddress is used by I2C Master for DORLENEX mapping." );
                }
                else
                {
                    m_tooltip_dorlenex_manager.SetToolTip( m_listview_mapped_i2c_addresses, "" );
                }
                m_tooltip_dorlenex_manager.Active = true;
            }
        }

        /// <summary>
        /// Resets the dirty flag and the error list, then initializes from the map set beforehand,
        /// or from a new empty map if none was set.
        /// </summary>
        private void DORLENEXManagerDialog_Load( object sender, System.EventArgs e )
        {
            m_button_remove.Enabled = false;
            m_dirty = false;
            // Cleared before initialization, so the error list holds only problems found by this
            // load.
            DorlenexErrors.Clear();
            if( (object)m_dorlenex_map != null )
            {
                // Map was set before loading.
                Init_DorlenexMap( m_dorlenex_map );
            }
            else
            {
                // No map was supplied before the dialog opened, so an empty one is created and
                // stored; Init_DorlenexMap would throw on null.
                Init_DorlenexMap( m_dorlenex_map = new DorlenexMap() );
            }
            // The labels show the stored path strings, which may be empty even when a default
            // folder was used.
            m_label_dorlenex_path.Text = m_dorlenex_path;
            m_label_plugin_path.Text = m_plugin_path;
        }
        #endregion Events

        #region User key events implementation
        // Process Return and Escape
        protected override bool ProcessCmdKey( ref Message msg, Keys keyData )
        {
            // Windows message codes for a key press and for a key press with Alt or F10.
            int WM_KEYDOWN = 0x0100;
            int WM_SYSKEYDOWN = 0x0104;

            if (msg.Msg == WM_KEYDOWN || msg.Msg == WM_SYSKEYDOWN)
            {
                switch (keyData)
                {
                    case Keys.Return:
                        // Enter applies the changes through the Ok handler and then closes,
                        // whether or not applying succeeded.
                        m_button_ok_Click(this, null);
                        Close();
                        break;

                    case Keys.Escape:
                        // Escape closes without applying the working list.
                        Close();
                        break;
                }

            }
            // The key is still passed to the base handler after being handled above.
            return base.ProcessCmdKey(ref msg, keyData);

        } // ProcessCmdKey
        #endregion user key events implementation
    } // end DORLENEXManagerDialog class
} // end brabevex.I2cStudio namespace

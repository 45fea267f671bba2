/*
 * Keeps a tree of master commands and nested folders, storing each folder's own settings and a
 * snapshot of its children in the key/value store it inherits from ConfigurationStorage. Every
 * insert or removal re-stores the child count and each child's stored configuration. Each child's
 * ConfigurationChanged is wired to its parent, so a change anywhere is raised again by every
 * folder up to the root. Bus type, hardware info and dorlenex info are read from the root folder,
 * found by walking ParentFolder links. Restoring through the Configuration setter rebuilds typed
 * children from the stored entries and holds back change events until it finishes.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Drawing.Design;
using System.Runtime.Serialization;
using System.Security.Permissions;
using brabevex.I2cApi.DotNet;
using BusTypes = brabevex.I2cApi.DotNet.Board.BusTypes;

namespace brabevex.I2cStudio
{
	//This class is used for folders under "Master Commands" as well as "Command sequences" (macros)
	[Serializable]
	public class MasterDataFolder : ConfigurationStorage, ISerializable, IMasterDocumentElement, ICloneable
	{
		/// <summary>
		/// Keys in Values; a child is stored under COMMAND plus its index, e.g. "Command_0",
		/// "Command_1".
		/// </summary>
		private const string BUS_TYPE = "BusType";
		private const string FOLDER_NAME = "FolderName";
		private const string ENABLED = "FolderEnabled";
		private const string FOLDER_CONTENT = "FolderContent";
		private const string FOLDER_EXPANDED = "FolderExpanded";
		private const string COMMAND = "Command_";
		private const string COMMAND_ELEMENTS_NUMBER = "CommandElementsNumber";
		/// <summary>
		/// True only while the Configuration setter is restoring; OnConfigurationChanged returns
		/// early while it is set.
		/// </summary>
		private bool m_config_restore;

		private List<IMasterDocumentElement> m_master_elements;
		private HardwareInfo m_hardware_info;
		private MasterDorlenexInfo m_master_dorlenex_info;
		/// <summary>
		/// Null for a root folder; RootFolder, BusType, HardwareInfo and DorlenexInfo all rely on
		/// this link.
		/// </summary>
		private MasterDataFolder m_parent_folder;

		//The following event will be fired when an object in this tree has been modified.
		//Since the modified object does not know anything about its parents, this means that all parents will fire the event too.
		public event EventHandler ConfigurationChanged;
		/// <summary>
		/// Unlike ConfigurationChanged, EnabledChanged and NameChanged are raised only by this
		/// folder, not passed up from children.
		/// </summary>
		public event EventHandler EnabledChanged;
		public event EventHandler NameChanged;

		public MasterDataFolder()
			: base( "MasterDataFolder", new Version( 1, 0 ) )
		{
			m_config_restore = false;
			m_hardware_info = null;
			m_master_dorlenex_info = null;
			m_master_elements = new List<IMasterDocumentElement>();
			m_parent_folder = null;

			// The root starts as an I2C folder named "/", enabled and expanded.
			Values[ BUS_TYPE ] = BusTypes.BUS_TYPE_I2C;
			Values[ FOLDER_EXPANDED ] = true;
			Values[ ENABLED ] = true;
			Values[ FOLDER_NAME ] = "/";
		}

		/// <summary>
		/// Turns each macro of the list into an enabled, expanded subfolder under a folder named
		/// "Imported Macros", keeping the list order.
		/// </summary>
		public MasterDataFolder( MasterDataMacroList data )
			: this()
		{
			Enabled = true;
			Name = "Imported Macros";
			Expanded = true;
			for( int i = 0; i < data.Count; i++ )
			{
				MasterDataFolder subfolder = new MasterDataFolder( data[ i ] );
				// Insert sets the parent again through SetParentElement, so this link is also made
				// there.
				subfolder.m_parent_folder = this;
				Insert( i, subfolder );
			}
		}

		/// <summary>
		/// Copies the macro's enabled flag and description, then inserts its commands in their
		/// original order.
		/// </summary>
		public MasterDataFolder( MasterDataMacro data )
			: this()
		{
			Expanded = true;
			Enabled = data.Enabled;
			Name = data.MacroDescription;
			for( int i = 0; i < data.Count; i++ )
			{
				Insert( i, data[ i ] );
			}
		}

		protected MasterDataFolder( SerializationInfo info, StreamingContext context )
			: base( info, context )
		{ }

		/// <summary>
		/// Walks the tree depth first and adds the address of each dorlenex command to the list if
		/// an equal address is not in it yet, so the caller gets each address once, in the order
		/// first met.
		/// </summary>
		public void GetDorlenexDeviceMappings( List<I2cAddress> list )
		{
			for( int i = 0; i < FolderContent.Count; i++ )
			{
				if( FolderContent[ i ] as IMasterDataCommand != null )
				{
					IMasterDataCommand cmd = FolderContent[ i ] as IMasterDataCommand;
					if( cmd is MasterDataCommandDorlenex )
					{
						MasterDataCommandDorlenex dorlenex_cmd = cmd as MasterDataCommandDorlenex;
						if( !list.Contains( dorlenex_cmd.Address ) )
						{
							list.Add( dorlenex_cmd.Address );
						}
					}
				}
				else if( FolderContent[ i ] as MasterDataFolder != null )
				{
					MasterDataFolder folder = FolderContent[ i ] as MasterDataFolder;
					folder.GetDorlenexDeviceMappings( list );
				}
			}
		}

		#region Events

		//Calls all event observers that have signed
		private void OnConfigurationChanged()
		{
			//If the properties are currently being restored, updates will not be send
			if( m_config_restore )
			{
				return;
			}

			if( ConfigurationChanged != null )
			{
				ConfigurationChanged( this, EventArgs.Empty );
			}
		}

		private void OnEnabledChanged()
		{
			if( EnabledChanged != null )
			{
				EnabledChanged( this, EventArgs.Empty );
			}
		}

		private void OnNameChanged()
		{
			if( NameChanged != null )
			{
				NameChanged( this, EventArgs.Empty );
			}
		}

		#endregion

		#region IMasterDataElement Interface

		/// <summary>
		/// Only the root's stored value counts; any other folder returns the root's value, and the
		/// setter compares against that value before writing.
		/// </summary>
		public BusTypes BusType
		{
			get
			{
				//only root object can have BusType attribute. all sub elements need to refer to root element for BusType
				if( RootFolder == this )
				{
					return GetValueWithDefault<BusTypes>( BUS_TYPE, BusTypes.BUS_TYPE_I2C );
				}
				else
				{
					return RootFolder.BusType;
				}
			}
			set
			{
				if( value != BusType )
				{
					Values[ BUS_TYPE ] = value;
					OnConfigurationChanged();
				}
			}
		}

		/*
            I N F O :
            Serialization compresses folder content. Some classes are objects without a strong type.
            When the MasterDataFolder class is deserilized, it is not clear which object is to attach where.

            The "Configuration" section stores an UNSPECIFIC type of deserialized object (ConfigurationStorage).
            So once restored, it is necessary to check the type of the deserialized object and restore it with its
            strong type.
        */
		public ConfigurationStorage Configuration
		{
			// Returns the folder itself, since its Values already hold the snapshot written by the
			// Count setter.
			get
			{
				return this;
			}
			set
			{
				// Suppresses ConfigurationChanged for the whole restore; without it each property
				// and each added child would raise the event.
				m_config_restore = true;

				BusType = value.GetValueWithDefault<BusTypes>( BUS_TYPE, BusTypes.BUS_TYPE_I2C );
				Expanded = value.GetValueWithDefault<bool>( FOLDER_EXPANDED, true );
				Enabled = value.GetValueWithDefault<bool>( ENABLED, true );
				Name = value.GetValueWithDefault<string>( FOLDER_NAME, String.Empty );

				// Only indices below the stored count are read, so entries with higher indices
				// left from an earlier, larger folder are ignored.
				int restore_value = value.GetValueWithDefault<int>( COMMAND_ELEMENTS_NUMBER, 0 );
				for( int i = 0; i < restore_value; i++ )
				{
					ConfigurationStorage element =
						value.GetValueWithDefault<ConfigurationStorage>( ( COMMAND + i.ToString() ), null );
					IMasterDataCommand command_element = null;
					MasterDataFolder folder_element = null;

					//search for the type that matches and handle it accordingly
					if( element is MasterDataCommandI2c )
					{
						command_element = new MasterDataCommandI2c();
						(command_element as MasterDataCommandI2c).Configuration = element;
					}
					else if( element is MasterDataCommandDorlenex )
					{
						command_element = new MasterDataCommandDorlenex( DorlenexInfo );
						command_element = element as MasterDataCommandDorlenex;
					}
					else if( element is MasterDataCommandOutputTestpins )
					{
						command_element = new MasterDataCommandOutputTestpins();
						command_element = element as MasterDataCommandOutputTestpins;
					}
					else if( element is MasterDataCommandPause )
					{
						command_element = new MasterDataCommandPause();
						command_element = element as MasterDataCommandPause;
					}
					else if( element is MasterDataCommandSmb )
					{
						command_element = new MasterDataCommandSmb();
						command_element = element as MasterDataCommandSmb;
					}
					else if( element is MasterDataCommandTestpinCondition )
					{
						command_element = new MasterDataCommandTestpinCondition();
						command_element = element as MasterDataCommandTestpinCondition;
					}
					else if( element is MasterDataFolder )
					{
						// The parent is set before restoring the child so that lookups inside it
						// reach this tree's root.
						folder_element = new MasterDataFolder();
						folder_element.SetParentElement( this );
						folder_element.Configuration = element;
					}

					//Attach command element to folder
					if( command_element != null )
					{
						command_element.SetParentElement( this );
						command_element.ConfigurationChanged += new EventHandler( element_ConfigurationChanged );
						FolderContent.Add( command_element );
						// Re-stores the count and the snapshot of all children added so far, after
						// each child added.
						Count = FolderContent.Count;
					}

					//Attach folder element to folder
					if( folder_element != null )
					{
						folder_element.SetParentElement( this );
						folder_element.ConfigurationChanged += new EventHandler( element_ConfigurationChanged );
						FolderContent.Add( folder_element );
						Count = FolderContent.Count;
					}
				}

				m_config_restore = false;
			}
		}

		/// <summary>
		/// The setter writes the count and re-stores the first value children; value must not
		/// exceed FolderContent.Count. With three children it fills "Command_0" to "Command_2".
		/// </summary>
		public int Count
		{
			get
			{
				return GetValueWithDefault<int>( COMMAND_ELEMENTS_NUMBER, 0 );
			}
			set
			{
				Values[ COMMAND_ELEMENTS_NUMBER ] = value;

				for( int i = 0; i < value; i++ )
				{
					if( FolderContent[ i ] as IMasterDataCommand != null )
					{
						//data is this special IMasterDataCommand, so use Configuration
						if( FolderContent[ i ] as MasterDataCommandI2c != null )
						{
							// An I2C command is stored through its Configuration property; every
							// other command is stored as the object itself, cast to
							// ConfigurationStorage.
							Values[ COMMAND + i.ToString() ] = ( FolderContent[ i ] as MasterDataCommandI2c ).Configuration;
						}
						else	//default for everything else
						{
							Values[ COMMAND + i.ToString() ] = FolderContent[ i ] as ConfigurationStorage;
						}
					}
					else if( FolderContent[ i ] as MasterDataFolder != null )
					{
						//data is a folder, so use its configuration
						Values[ COMMAND + i.ToString() ] = ( FolderContent[ i ] as MasterDataFolder ).Configuration;
					}
				}
			}
		}

		public bool Enabled
		{
			get
			{
				return GetValueWithDefault<bool>( ENABLED, true );
			}
			set
			{
				// Only a real change writes the value and raises ConfigurationChanged and then
				// EnabledChanged.
				if( Enabled != value )
				{
					Values[ ENABLED ] = value;
					OnConfigurationChanged();
					OnEnabledChanged();
				}
			}
		}

		public string ErrorMessage
		{
			get
			{
				throw new Exception( "The method or operation is not implemented." );
			}
		}

		public bool Expanded
		{
			get
			{
				return GetValueWithDefault<bool>( FOLDER_EXPANDED, true );
			}
			set
			{
				// Changing Expanded only writes the value; no event is raised.
				if( value != Expanded )
				{
					Values[ FOLDER_EXPANDED ] = value;
				}
			}
		}

		//Below members contain configuration that is restored, while the objects are regenerated in the "Configuration" section
		private List<IMasterDocumentElement> FolderContent
		{
			get
			{
				return m_master_elements;
			}
			set
			{
				//if the assigned list is the same, do not fire events
				bool changed = false;
				// The new list is taken only when its length differs or some element is not Equals
				// to the current one at the same index; an equal list keeps the old instance and
				// raises nothing.
				if( m_master_elements.Count == value.Count )
				{
					for( int i = 0; i < m_master_elements.Count; i++ )
					{
						if( !( m_master_elements[ i ] as ConfigurationStorage ).Equals( value[ i ] as ConfigurationStorage ) )
						{
							changed = true;
							break;
						}
					}
				}
				else
				{
					changed = true;
				}
				if( changed )
				{
					m_master_elements = value;
					OnConfigurationChanged();
				}
			}
		}

		/// <summary>
		/// Only the root's field is read; on any other folder the getter returns the root's value.
		/// </summary>
		public HardwareInfo HardwareInfo
		{
			get
			{
				if( RootFolder == this )
				{
					return m_hardware_info;
				}
				else
				{
					return RootFolder.HardwareInfo;
				}
			}
			set
			{
				m_hardware_info = value;
			}
		}

		public InputFileEntry[] InputFiles
		{
			get
			{
				return null;
			}
		}

		public MasterDorlenexInfo DorlenexInfo
		{
			get
			{
				if( RootFolder.Equals( this ) )
				{
					return m_master_dorlenex_info;
				}
				else
				{
					return RootFolder.DorlenexInfo;
				}
			}
			set
			{
				m_master_dorlenex_info = value;
			}
		}

		public bool IsExecutable
		{
			get
			{
				return Enabled;
			}
		}

		public string MessageTypeName
		{
			get
			{
				return "Folder";
			}
		}

		public string Name
		{
			get
			{
				// Defaults to "/" when no name is stored.
				return GetValueWithDefault<string>( FOLDER_NAME, "/" ); ;
			}
			set
			{
				// A null value always counts as a change and is stored as an empty string, so
				// setting null twice raises both events twice.
				if( ( value == null ) || !value.Equals( Name ) )
				{
					if( value != null )
					{
						Values[ FOLDER_NAME ] = value;
					}
					else
					{
						Values[ FOLDER_NAME ] = String.Empty;
					}
					OnConfigurationChanged();
					OnNameChanged();
				}
			}
		}

		public MasterDataFolder ParentFolder
		{
			get
			{
				return m_parent_folder;
			}
		}

		/// <summary>
		/// Follows ParentFolder until a folder has none; a folder without a parent is its own root.
		/// </summary>
		public MasterDataFolder RootFolder
		{
			get
			{
				MasterDataFolder executing_folder = this;
				while( executing_folder.ParentFolder != null )
				{
					executing_folder = executing_folder.ParentFolder;
				}
				return executing_folder;
			}
		}

		public IMasterDocumentElement this[ int index ]
		{
			get
			{
				return FolderContent[ index ];
			}
		}

		#endregion

		#region public methods

		/// <summary>
		/// Sets the parent and subscribes to the child's changes before adding it, then re-stores
		/// the count and snapshot and raises ConfigurationChanged.
		/// </summary>
		public void Add( IMasterDocumentElement element )
		{
			element.SetParentElement( this );
			element.ConfigurationChanged += new EventHandler( element_ConfigurationChanged );
			FolderContent.Add( element );
			Count = FolderContent.Count;
			OnConfigurationChanged();
		}

		/// <summary>
		/// A disabled folder returns false whatever its children hold. Otherwise returns true at
		/// the first executable command, or at an executable subfolder that itself reports an
		/// executable command; an empty folder returns false.
		/// </summary>
		public bool IsAnyCommandExecutable()
		{
			if( !Enabled )
			{
				return false;
			}

			for( int i = 0; i < FolderContent.Count; i++ )
			{
				if( FolderContent[ i ].IsExecutable )
				{
					if( FolderContent[ i ] is IMasterDataCommand )
					{
						return true;
					}
					else if( FolderContent[ i ] is MasterDataFolder )
					{
						if( ( FolderContent[ i ] as MasterDataFolder ).IsAnyCommandExecutable() )
						{
							return true;
						}
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Same steps as Add, but puts the element at index, moving later children up; the stored
		/// "Command_" entries are rewritten for all of them.
		/// </summary>
		public void Insert( int index, IMasterDocumentElement element )
		{
			element.SetParentElement( this );
			element.ConfigurationChanged += new EventHandler( element_ConfigurationChanged );
			FolderContent.Insert( index, element );
			Count = FolderContent.Count;
			OnConfigurationChanged();
		}

		/// <summary>
		/// Checks every ancestor, not only the direct parent; starting at element.ParentFolder
		/// means a folder is not its own parent.
		/// </summary>
		public bool IsParentOf( IMasterDocumentElement element )
		{
			MasterDataFolder parent = element.ParentFolder;
			while( parent != null )
			{
				if( parent == this )
				{
					return true;
				}
				parent = parent.ParentFolder;
			}
			return false;
		}

		public void RemoveAt( int index )
		{
			// Unsubscribes and clears the parent before removal so the detached element no longer
			// raises events through this folder.
			FolderContent[ index ].ConfigurationChanged -= element_ConfigurationChanged;
			FolderContent[ index ].SetParentElement( null );
			FolderContent.RemoveAt( index );
			Count = FolderContent.Count;
			OnConfigurationChanged();
		}

		/// <summary>
		/// Every child is given this folder as parent again, and each child folder does the same
		/// below it, so the whole subtree is linked again.
		/// </summary>
		public void SetParentElement( MasterDataFolder element )
		{
			m_parent_folder = element;
			if( FolderContent.Count != 0 )
			{
				for( int i = 0; i < FolderContent.Count; i++ )
				{
					FolderContent[ i ].SetParentElement( this );
				}
			}
		}

		/// <summary>
		/// Stores the info on the root, where DorlenexInfo is read from, and raises
		/// ConfigurationChanged there.
		/// </summary>
		public void SetRootDorlenexInfo( MasterDorlenexInfo dorlenex_info )
		{
			MasterDataFolder executing_folder = this;
			while( executing_folder.ParentFolder != null )
			{
				executing_folder = executing_folder.ParentFolder;
			}
			executing_folder.DorlenexInfo = dorlenex_info;
			executing_folder.OnConfigurationChanged();
		}

		public void SetRootHardwareInfo( HardwareInfo hardware_info )
		{
			MasterDataFolder executing_folder = this;
			while( executing_folder.ParentFolder != null )
			{
				executing_folder = executing_folder.ParentFolder;
			}
			// After storing on the root, the commands in this folder's subtree are told about the
			// new hardware.
			executing_folder.HardwareInfo = hardware_info;
			UpdateHwInFolderContent( FolderContent, hardware_info );
			executing_folder.OnConfigurationChanged();
		}

		/// <summary>
		/// Sets the bus type on the root, where BusType is read from; the BusType setter raises an
		/// event on a real change, and the event is raised again here.
		/// </summary>
		public void SetRootBusType( BusTypes bus_type )
		{
			MasterDataFolder executing_folder = this;
			while( executing_folder.ParentFolder != null )
			{
				executing_folder = executing_folder.ParentFolder;
			}
			executing_folder.BusType = bus_type;
			executing_folder.OnConfigurationChanged();
		}

		#endregion

		/// <summary>
		/// Depth first: each command gets UpdateHardware, each non-empty subfolder is walked in
		/// turn, and empty subfolders are skipped.
		/// </summary>
		void UpdateHwInFolderContent( List<IMasterDocumentElement> folder_content, HardwareInfo hardware_info )
		{
			foreach( object step in folder_content )
			{
				if( step is IMasterDataCommand )
				{
					(step as IMasterDataCommand).UpdateHardware( hardware_info );
				}
				else if( step is MasterDataFolder &&
						(step as MasterDataFolder).FolderContent.Count > 0 )
				{
					UpdateHwInFolderContent( (step as MasterDataFolder).FolderContent, hardware_info );
				}
			}
		}

		/// <summary>
		/// Passes a child's change on as a change of this folder, which in turn reaches its own
		/// parent.
		/// </summary>
		void element_ConfigurationChanged( object sender, EventArgs e )
		{
			OnConfigurationChanged();
		}
	}
}

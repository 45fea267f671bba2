/*
 * Holds the application's saved window and preference settings, plus small holder types for
 * per-window menus and devices. FrameworkData implements ISerializable. GetObjectData writes each
 * setting under a string key, and the matching constructor reads each key in its own try block, so
 * a missing key resets only that one setting to its default. Any other failure resets everything
 * through InitFrameworkData and reports the error at low priority. The path and option properties
 * forward to the PrefDialogData instance, so that instance must exist before they are read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;
using System.Drawing;
using brabevex.I2cApi.DotNet;
using System.Reflection;

namespace brabevex.I2cStudio
{
   /// <summary>
   /// Per-window menu state: the window number, the item status list, the click and popup handlers,
   /// and flags for popup need and visibility. The constructor starts with an empty list, both
   /// handlers null and both flags false.
   /// </summary>
   public class MenuManagerItemTable
   {
      private int                           m_window_number;
      private bool                          m_menu_item_popup_needed;
      private bool                          m_visible;
      private List< MenuManagerItemStatus > m_items;
      private MenuItemClickEvent            m_menu_item_click;
      private MenuItemPopupEvent            m_menu_item_popup;

      public List< MenuManagerItemStatus > Items
      {
         get { return m_items;                   }
         set { m_items = value;                  }
      }

      public MenuItemClickEvent MenuItemClick
      {
         get { return m_menu_item_click;         }
         set { m_menu_item_click = value;        }
      }

      public MenuItemPopupEvent MenuItemPopup
      {
         get { return m_menu_item_popup;         }
         set { m_menu_item_popup = value;        }
      }

      public bool MenuItemPopupNeeded
      {
         get { return m_menu_item_popup_needed;  }
         set { m_menu_item_popup_needed = value; } 
      }

      public bool Visible
      {
         get { return m_visible;                 }
         set { m_visible = value;                }
      }
      
      public int WindowNumber
      {
         get { return m_window_number;           }
         set { m_window_number = value;          }
      }

      public MenuManagerItemTable( int window_number )
      {
         Items = new List< MenuManagerItemStatus >();

         MenuItemClick = null;
         MenuItemPopup = null;

         MenuItemPopupNeeded = false;
         Visible = false;
         WindowNumber = window_number;
      }
   }


   /// <summary>
   /// Marked Serializable because a formatter calls the SerializationInfo constructor below.
   /// Deriving from SerializationBinder also lets the same type be given to a formatter as its
   /// Binder.
   /// </summary>
   [Serializable]
   public sealed class FrameworkData : SerializationBinder, ISerializable, IDisposable
   {
      private int                  m_height;
      private int                  m_width;
      private int                  m_workspace_width;
      private bool                 m_dorlenex_available;
      private bool                 m_statusbar_visible;
      private bool                 m_toolbar_visible;
      private bool                 m_workspace_visible;
      private string               m_workspace_path;
      private string               m_workspace_name;
      private List< HardwareInfo > m_list_of_boards;
      private List< string >       m_recent_files;
      private List< string >       m_recent_workspaces;
      private BoardRemote          m_board_remote;
      private FormWindowState      m_window_state;
      private Framework.ELptName   m_used_lpt_port;
      private Point                m_desktop_location;
      private PrefDialogData       m_pref_dialog_data_items;
      private Rectangle            m_desktop_bounds;

      public Rectangle DesktopBounds
      {
         get { return m_desktop_bounds; }
         set { m_desktop_bounds = value; }
      }
      public Point DesktopLocation
      {
         get { return m_desktop_location; }
         set { m_desktop_location = value; }
      }
      public int Height
      {
         get { return m_height; }
         set { m_height = value; }
      }
      public bool DorlenexAvailable
      {
         get { return m_dorlenex_available; }
         set { m_dorlenex_available = value; }
      }
      /// <summary>
      /// Read-only here; it is set only by the RemoteBoard setter, which shares the board's list
      /// reference instead of copying it. GetObjectData does not write it.
      /// </summary>
      public List< HardwareInfo > ListOfBoards
      {
         get { return m_list_of_boards; }
      }
      public PrefDialogData  PrefDialogDataItems
      {
         get { return m_pref_dialog_data_items; }
         set { m_pref_dialog_data_items = value; }
      }
      public List< string > RecentFiles
      {
         get { return m_recent_files; }
         set { m_recent_files = value; }
      }
      public List< string > RecentWorkspaces
      {
         get { return m_recent_workspaces; }
         set { m_recent_workspaces = value; }
      }
      public bool StatusBarVisible
      {
         get { return m_statusbar_visible; }
         set { m_statusbar_visible = value; }
      }
      public bool ToolBarVisible
      {
         get { return m_toolbar_visible; }
         set { m_toolbar_visible = value; }
      }
      public Framework.ELptName UsedLptPort
      {
         get { return m_used_lpt_port; }
         set { m_used_lpt_port = value; }
      }
      public FormWindowState WindowState
      {
         get { return m_window_state; }
         set { m_window_state = value; }
      }
      public bool WorkspaceVisible
      {
         get { return m_workspace_visible; }
         set { m_workspace_visible = value; }
      }
      public int Width
      {
         get { return m_width; }
         set { m_width = value; }
      }
      /// <summary>
      /// These forwarding properties dereference PrefDialogDataItems, so after the parameterless
      /// constructor they fail until PrefDialogDataItems is assigned.
      /// </summary>
      public string DefaultFilePath
      {
         get { return PrefDialogDataItems.DefaultFilePath; }
         set { PrefDialogDataItems.DefaultFilePath = value; }
      }
      public string DefaultDORLENEXPath
      {
         get { return PrefDialogDataItems.DefaultDORLENEXPath; }
         set { PrefDialogDataItems.DefaultDORLENEXPath = value; }
      }
      public string DefaultLogFilePath
      {
         get { return PrefDialogDataItems.DefaultLogFilePath; }
         set { PrefDialogDataItems.DefaultLogFilePath = value; }
      }
      public string DefaultPluginPath
      {
         get { return PrefDialogDataItems.DefaultPluginPath; }
         set { PrefDialogDataItems.DefaultPluginPath = value; }
      }
      public string DefaultWorkspacePath
      {
         get { return PrefDialogDataItems. DefaultWorkspacePath; }
         set { PrefDialogDataItems.DefaultWorkspacePath = value; }
      }
      public bool DisplayOnStartup
      {
         get { return PrefDialogDataItems.DisplayOnStartup; }
         set { PrefDialogDataItems.DisplayOnStartup = value; }
      }
      public string EMailAddress
      {
         get { return PrefDialogDataItems.EMailAddress; }
         set { PrefDialogDataItems.EMailAddress = value; }
      }
      public string I2cConfigPath
      {
         get { return PrefDialogDataItems.I2cConfigPath; }
         set { PrefDialogDataItems.I2cConfigPath = value; }
      }
      /// <summary>
      /// Static defaults used both by InitFrameworkData and by the deserialization fallbacks.
      /// InitDesktopBounds is built from InitWidth and InitHeight, giving a rectangle at 0,0 that
      /// is 640 wide and 480 high.
      /// </summary>
      public static string InitWorkspaceName
      {
         get { return "Workspace.i2cw"; }
      }
      public static int InitWidth
      { 
         get { return 640;} 
      }
      public static int InitHeight
      { 
         get { return 480;} 
      }
      public static Rectangle InitDesktopBounds
      {
         get { return new Rectangle( 0, 0, InitWidth, InitHeight ); }
      }
      public static Point InitDesktopLocation
      {
         get { return new Point( 0, 0 ); }
      }
      public static FormWindowState InitWindowState 
      {
         get { return FormWindowState.Normal; }
      }
      public static Framework.ELptName InitUsedLptPort
      { 
         get { return Framework.ELptName.NO_LPT; }
      }
      public string PreviousLogFile
      {
         get { return PrefDialogDataItems.PreviousLogFile; }
         set { PrefDialogDataItems.PreviousLogFile = value; }
      }
      public BoardRemote RemoteBoard
      {
         get { return m_board_remote; }
         // The value must not be null, because its ListOfBoards is read on the next line.
         set 
         {
            m_board_remote = value;
            m_list_of_boards = value.ListOfBoards;
         }
      }
      public BoardRemote.Schedulers SchedulerList
      {
         // Creates a BoardRemote on first access, so reading or assigning the scheduler list
         // always has a board to work on. The deserialization constructor relies on this when it
         // assigns SchedulerList.
         get
         {
            if ( m_board_remote == null )
            {
               m_board_remote = new BoardRemote();
            }
            return m_board_remote.SchedulerList;   
         }
         set
         {
            if ( m_board_remote == null )
            {
               m_board_remote = new BoardRemote();
            }
            m_board_remote.SchedulerList = value;
         }
      }
      public bool UseIEProxySettings
      {
         get { return PrefDialogDataItems.UseIEProxySettings; }
         set { PrefDialogDataItems.UseIEProxySettings = value; }
      }
      public string WorkspaceName
      {
         get { return m_workspace_name; }
         set { m_workspace_name = value; }
      }
      public string WorkspacePath
      {
         get { return m_workspace_path; }
         set { m_workspace_path = value; }
      }
      public int WorkspaceWidth
      {
         get { return m_workspace_width; }
         set { m_workspace_width = value; }
      }

      /// <summary>
      /// Leaves every field at its default, including a null PrefDialogDataItems;
      /// FrameworkData(true) fills in all defaults instead.
      /// </summary>
      public FrameworkData() {}
      public FrameworkData( bool init ) : this()
      {
         if ( init ) InitFrameworkData();
      }

      public FrameworkData( SerializationInfo info, StreamingContext context )
      {
         // Wraps info so that the typed reads below, including GetGenericArrayList and
         // GetSchedulersList, go through ExtendedSerializationInfo.
         ExtendedSerializationInfo my_info = new ExtendedSerializationInfo( GetType().ToString(), info, context );
         try
         {
            try
            {
               // The fields are assigned directly because Rectangle and Point are structs:
               // changing Width or X through the DesktopBounds or DesktopLocation property would
               // act on a returned copy.
               m_desktop_bounds.Width = my_info.GetInt32( "framework_desktop_bounds_width" );
            }
            catch ( SerializationException )
            {
               m_desktop_bounds.Width = InitDesktopBounds.Width;
            }
            try
            {

               m_desktop_bounds.Height = my_info.GetInt32( "framework_desktop_bounds_height" );
            }
            catch ( SerializationException )
            {
               m_desktop_bounds.Height = InitDesktopBounds.Height;
            }
            try
            {
               m_desktop_bounds.X = my_info.GetInt32( "framework_desktop_bounds_x" );
            }
            catch ( SerializationException )
            {
               m_desktop_bounds.X = InitDesktopBounds.X;
            }
            try
            {
               m_desktop_bounds.Y = my_info.GetInt32( "framework_desktop_bounds_y" );
            }
            catch ( SerializationException )
            {
               m_desktop_bounds.Y = InitDesktopBounds.Y;
            }
            try
            {
               m_desktop_location.X = my_info.GetInt32( "framework_desktop_location_x" );
            }
            catch ( SerializationException )
            {
               m_desktop_location.X = InitDesktopLocation.X;
            }
            try
            {
               m_desktop_location.Y = my_info.GetInt32( "framework_desktop_location_y" );
            }
            catch ( SerializationException )
            {
               m_desktop_location.Y = InitDesktopLocation.Y;
            }
            try
            {
               // Tries the stored Schedulers object first and then the list-based reader. If both
               // fail, the setter is never reached, so m_board_remote stays null.
               SchedulerList = ( BoardRemote.Schedulers )my_info.GetValue( "remote_scheduler_list", typeof( BoardRemote.Schedulers ) );
            }
            catch ( SerializationException )
            {
               try
               {
                  SchedulerList = my_info.GetSchedulersList( "remote_scheduler_list" );
               }
               catch ( SerializationException ){}
               catch ( Exception ){}
            }            
            try
            {
               // Must come before the WorkspacePath fallback, which reads DefaultWorkspacePath
               // from this object. A missing key yields a new PrefDialogData(true).
               PrefDialogDataItems = ( PrefDialogData )my_info.GetValue( "framework_preferences", typeof( PrefDialogData ) );
            }
            catch ( SerializationException )
            {
               PrefDialogDataItems = new PrefDialogData( true );
            }
            try
            {
               // GetObjectData stores this as a string[]. A missing key, or a read that throws
               // InvalidCastException, gives an empty list.
               RecentFiles = my_info.GetGenericArrayList<string>( "recent_file_list" );
            }
            catch ( SerializationException )
            {
               RecentFiles = new List< string >();
            }
            catch ( InvalidCastException )
            {
               RecentFiles = new List< string >();
            }
            try
            {
               RecentWorkspaces = my_info.GetGenericArrayList<string>( "recent_workspace_list" );
            }
            catch ( SerializationException )
            {
               RecentWorkspaces = new List< string >();
            }
            catch ( InvalidCastException )
            {
               RecentWorkspaces = new List< string >();
            }
            try
            {
               StatusBarVisible = my_info.GetBoolean( "statusbar_visible_flag" );
            }
            catch ( SerializationException )
            {
               StatusBarVisible = true;
            }
            try
            {
               ToolBarVisible = my_info.GetBoolean( "toolbar_visible_flag" );
            }
            catch ( SerializationException )
            {
               ToolBarVisible = true;
            }
            try
            {
               // Written as uint but read with GetInt32, which converts the stored value, and then
               // cast to ELptName. A missing key gives NO_LPT.
               UsedLptPort = ( Framework.ELptName )my_info.GetInt32( "used_lpt_port" );
            }
            catch ( SerializationException )
            {
               UsedLptPort = InitUsedLptPort;
            } 
            try
            {
               Width = my_info.GetInt32( "framework_width" );
            }
            catch ( SerializationException )
            {
               Width = InitWidth;
            }
            try
            {
               Height = my_info.GetInt32( "framework_height" );
            }
            catch ( SerializationException )
            {
               Height = InitHeight;
            }
            try
            {
               // Written and read as uint, then cast back to FormWindowState; a missing key gives
               // Normal.
               WindowState = ( FormWindowState )my_info.GetUInt32( "state_of_framework_window" );
            }
            catch ( SerializationException )
            {
               WindowState = InitWindowState;
            }
            try
            {
               WorkspaceName = my_info.GetString( "workspace_name" );
            }
            catch ( SerializationException )
            {
               WorkspaceName = InitWorkspaceName;
            }
            try
            {
               WorkspacePath = my_info.GetString( "workspace_path" );
            }
            catch ( SerializationException )
            {
               WorkspacePath = DefaultWorkspacePath;
            }

            try
            {
               WorkspaceVisible = my_info.GetBoolean( "workspace_visible" );
            }
            catch ( SerializationException )
            {
               WorkspaceVisible = true;
            }
            try
            {
               WorkspaceWidth = my_info.GetInt32( "workspace_width" );
            }
            catch ( SerializationException )
            {
               WorkspaceWidth = InitWidth;
            }
         }
         catch ( Exception e )
         {
            // Any exception not caught for a single key discards the values read so far and
            // restores all defaults before the error is reported.
            InitFrameworkData();
            Framework.ExceptionHandler( e, "Deserialization Failed", "FrameworkData", "LoadData", Framework.EExceptionPriority.LOW );
         }
      }

      /// <summary>
      /// Writes every saved setting. DorlenexAvailable and the board list are not written, so after
      /// loading, DorlenexAvailable keeps its default of false.
      /// </summary>
      public void GetObjectData( SerializationInfo info, StreamingContext context )
      {
         try
         {
            // Records I2cStudio as the assembly name of the serialized type. On load, BindToType
            // receives the stored assembly and type names and resolves them through ToolMethods.
            info.AssemblyName = "I2cStudio";
            info.AddValue( "framework_preferences", PrefDialogDataItems );
            info.AddValue( "workspace_path", WorkspacePath );
            info.AddValue( "workspace_name", WorkspaceName );
            info.AddValue( "framework_width", Width );
            info.AddValue( "framework_height", Height );
            info.AddValue( "framework_desktop_bounds_height", DesktopBounds.Height );
            info.AddValue( "framework_desktop_bounds_width", DesktopBounds.Width );
            info.AddValue( "framework_desktop_bounds_x", DesktopBounds.X );
            info.AddValue( "framework_desktop_bounds_y", DesktopBounds.Y );
            info.AddValue( "framework_desktop_location_x", DesktopLocation.X );
            info.AddValue( "framework_desktop_location_y", DesktopLocation.Y ); 
            info.AddValue( "state_of_framework_window", ( uint )WindowState );
            // Lists are stored as arrays so the formatter writes a plain string[]; the constructor
            // reads them back into List<string>.
            info.AddValue( "recent_file_list", RecentFiles.ToArray(), typeof( string[] ) );
            info.AddValue( "recent_workspace_list", RecentWorkspaces.ToArray(), typeof( string[] ) );
            info.AddValue( "used_lpt_port", ( uint )UsedLptPort );
            info.AddValue( "statusbar_visible_flag", StatusBarVisible );
            info.AddValue( "toolbar_visible_flag", ToolBarVisible );
            info.AddValue( "workspace_visible", WorkspaceVisible );
            info.AddValue( "workspace_width", WorkspaceWidth );
            info.AddValue( "remote_scheduler_list", m_board_remote.SchedulerList );
         }
         catch ( Exception e )
         {
            Framework.ExceptionHandler( e, "Deserialization Failed", "FrameworkData", "GetObjectData", Framework.EExceptionPriority.LOW );
         }
      }

      public override Type BindToType( string assembly_name, string type_name )
      {
         return ToolMethods.BindToType( assembly_name, type_name );
      }
  

      /// <summary>
      /// Restores every saved setting to its default. PrefDialogDataItems is assigned first because
      /// the next line reads DefaultWorkspacePath from it.
      /// </summary>
      private void InitFrameworkData()
      {
         PrefDialogDataItems     = new PrefDialogData( true );
         WorkspacePath           = DefaultWorkspacePath;
         WorkspaceName           = InitWorkspaceName;
         Width                   = InitWidth;
         Height                  = InitHeight;
         DesktopBounds           = InitDesktopBounds;
         DesktopLocation         = InitDesktopLocation;
         WindowState             = InitWindowState;
         RecentFiles             = new List< string >();
         RecentWorkspaces        = new List< string >();
         UsedLptPort             = InitUsedLptPort;
         StatusBarVisible        = true;
         ToolBarVisible          = true;
         WorkspaceVisible        = true;
         WorkspaceWidth          = 200;
         DorlenexAvailable            = false;
      }

      /// <summary>
      /// Disposes the board and clears the reference, so a second call does nothing. A later
      /// SchedulerList access would create a new BoardRemote.
      /// </summary>
      public void Dispose()
      {
         if ( m_board_remote != null )
         {
            m_board_remote.Dispose();
            m_board_remote = null;
         }
      }
   }

   /// <summary>
   /// Only a binder: a formatter given this instance resolves every type name through
   /// ToolMethods.BindToType, as FrameworkData does.
   /// </summary>
   public sealed class ScriptFunctionWindowTypeInfo : SerializationBinder
   {
      public override Type BindToType( string assembly_name, string type_name )
      {
         return ToolMethods.BindToType( assembly_name, type_name );
      }
   }

   /// <summary>
   /// Pairs a DorlenexMap device with its DORLENEXList device type. Type starts at the enum's zero
   /// value until it is set.
   /// </summary>
   public class DORLENEXDeviceEntry
   {
      private DorlenexMap.Device    m_device;
      private DORLENEXList.DEVICE_TYPE m_type;

      public DorlenexMap.Device Device
      {
         get { return m_device;           }
         set { m_device = value;          }
      }
      public DORLENEXList.DEVICE_TYPE Type
      {
         get { return m_type;           }
         set { m_type = value;          }
      }
      public DORLENEXDeviceEntry() 
      {
         m_device = new DorlenexMap.Device();
      }
      /// <summary>
      /// Chains to the parameterless constructor, then replaces its new Device with the argument as
      /// given.
      /// </summary>
      public DORLENEXDeviceEntry( DorlenexMap.Device device, DORLENEXList.DEVICE_TYPE type )
         : this()
      {
         m_device = device;
         m_type = type;
      }
   }
}

/*
 * Stores the I2C dialog settings through custom .NET serialization, and declares an abstract
 * tab-control base. I2cDialogData writes a VersionControl record and then each field under a key
 * prefixed with a name built by ToolMethods.BuildFullTypeName. When loading, it checks the stored
 * version, reads the fields for the stored revision, and if that throws, tries again with
 * unprefixed keys. Both writing and reading change info.FullTypeName for a while and put the old
 * value back afterwards. The static Init* properties give the default values.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Crownwood.Magic.Controls;
using Crownwood.Magic.Docking;

namespace brabevex.I2cStudio
{
	[Serializable]
	public class I2cDialogData : System.Runtime.Serialization.SerializationBinder, System.Runtime.Serialization.ISerializable
	{
		/// <summary>
		/// The assembly name is ignored, so which type is bound depends only on typeName and
		/// ToolMethods.BindToType.
		/// </summary>
		public override Type BindToType( string assemblyName, string typeName )
		{
			return ToolMethods.BindToType( typeName );
		}

		/// <summary>
		/// This revision is stamped into every new version record, so any re-save writes revision
		/// 3; loaders exist for revisions 1 to 3.
		/// </summary>
		private const int CurrentRevision = 3;

		/// <summary>
		/// Only the version record is set here; every setting field keeps its language default
		/// (false or null).
		/// </summary>
		public I2cDialogData()
			: base()
		{
			I2cDialogVersionInfo = new VersionControl( CurrentRevision );
		}

		/// <summary>
		/// With init false, the result is the same as the parameterless constructor.
		/// </summary>
		public I2cDialogData( bool init ) : this()
		{
			if( init )
			{
				// ----
				DisplayOnStartup = true;
				I2cConfigPath = InitI2cConfigPath;
				DefaultLogFilePath = InitLogFilePath;
				DefaultWorkspacePath = InitWorkspacePath;
				DefaultFilePath = InitFilePath;
				// Reading InitPluginPath may create a plugins folder on disk.
				DefaultPluginPath = InitPluginPath;
				EMailAddress = InitEMailAddress;
				UseIEProxySettings = true;
				PreviousLogFile = InitPreviousLogFile;
				// REV-2 //
				ShowI2cAddressDialog = true;
				// ----
			}
		}

		//Deserialization function. 
		protected I2cDialogData( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
		{
			// Failures are collected as a message and thrown only after the finally block has
			// restored FullTypeName.
			string StrException = null;
			string oldName = this.GetType().ToString();

			try
			{
				// oldName takes the stored name before anything can throw, so both the catch and
				// the finally restore what the formatter supplied.
				oldName = info.FullTypeName;
				// The rebuilt name must match what GetObjectData used, because every field key
				// starts with it.
				info.FullTypeName = ToolMethods.BuildFullTypeName( info.FullTypeName, this.GetType().FullName );

				I2cDialogVersionInfo = new VersionControl( CurrentRevision );
				VersionControl vci = new VersionControl( info, context );

				// No field is read unless CompareVersion accepts the stored record. A rejected
				// version sets a message and does not throw inside the try, so the unprefixed
				// fallback is not attempted.
				if( vci.CompareVersion( I2cDialogVersionInfo ) )
				{
					if( 1 == vci.Revision )
					{
						LoadRevision_1_Data( info, context );
					}
					else if( 2 == vci.Revision )
					{
						LoadRevision_2_Data( info, context );
					}
					else if( 3 == vci.Revision )
					{
						LoadRevision_3_Data( info, context );
					}
					else
					{
						// should not occure!!
					}
				}
				else
				{
					StrException = "Wrong version of I2C-Dialog data!";
				}
			}
			catch( Exception )
			{
				// Any exception from the prefixed path, such as a missing key, leads here. The
				// stored name is restored before the unprefixed layout is tried.
				info.FullTypeName = oldName;
				try
				{
					this.I2cDialogDataVersion_1_1( info, context );
				}
				catch( Exception exl )
				{
					StrException = exl.Message;
				}
			}
			finally
			{
				info.FullTypeName = oldName;
			}

			if( null != StrException )
			{
				// Rethrowing as a plain Exception keeps only the message; the original exception
				// type is not passed on.
				throw new Exception( StrException );
			}
		}

		/// <summary>
		/// Reads the layout whose keys are bare field names with no type prefix, and only for
		/// revision 1. Any other accepted revision leaves the fields unset without an error.
		/// </summary>
		private void I2cDialogDataVersion_1_1( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
		{
			string StrException = null;

			try
			{
				I2cDialogVersionInfo = new VersionControl( CurrentRevision );
				VersionControl vci = new VersionControl( info, context );

				if( vci.CompareVersion( I2cDialogVersionInfo ) )
				{
					if( vci.Revision == 1 )
					{
						DisplayOnStartup = info.GetBoolean( "DisplayOnStartup" );
						I2cConfigPath = info.GetString( "I2cConfigPath" );
						DefaultLogFilePath = info.GetString( "DefaultLogFilePath" );
						DefaultWorkspacePath = info.GetString( "DefaultWorkspacePath" );
						DefaultFilePath = info.GetString( "DefaultFilePath" );
						// No loader reads a stored plugin path. DefaultPluginPath is always
						// recomputed from the startup folder, so the value written by
						// GetObjectData has no effect on load.
						DefaultPluginPath = InitPluginPath;
						EMailAddress = info.GetString( "EMailAddress" );
						UseIEProxySettings = info.GetBoolean( "UseIEProxySettings" );
						// Revision-1 data has no ShowI2cAddressDialog entry, so it is forced to
						// true.
						PreviousLogFile = info.GetString( "PreviousLogFile" );
						// REV-2 //
						ShowI2cAddressDialog = true;
						// ----
					}
					else
					{
						// should not occure!!
					}
				}
				else
				{
					StrException = "Wrong version of I2C-Dialog data!";
				}
			}
			catch( Exception ex )
			{
				StrException = ex.Message;
			}

			if( null != StrException )
			{
				throw new Exception( StrException );
			}
		}

		/// <summary>
		/// Revision 1 with prefixed keys: the same fields as the unprefixed loader, read under
		/// "&lt;name&gt;.&lt;field&gt;".
		/// </summary>
		private void LoadRevision_1_Data( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
		{
			string StrException = null;

			try
			{
				DisplayOnStartup = info.GetBoolean( info.FullTypeName + ".DisplayOnStartup" );
				I2cConfigPath = info.GetString( info.FullTypeName + ".I2cConfigPath" );
				DefaultLogFilePath = info.GetString( info.FullTypeName + ".DefaultLogFilePath" );
				DefaultWorkspacePath = info.GetString( info.FullTypeName + ".DefaultWorkspacePath" );
				DefaultFilePath = info.GetString( info.FullTypeName + ".DefaultFilePath" );
				DefaultPluginPath = InitPluginPath;
				EMailAddress = info.GetString( info.FullTypeName + ".EMailAddress" );
				UseIEProxySettings = info.GetBoolean( info.FullTypeName + ".UseIEProxySettings" );
				PreviousLogFile = info.GetString( info.FullTypeName + ".PreviousLogFile" );
				// REV-2 //
				ShowI2cAddressDialog = true;
				// ----
			}
			catch( Exception ex )
			{
				StrException = ex.Message;
			}

			if( null != StrException )
			{
				throw new Exception( StrException );
			}
		}

		/// <summary>
		/// Revision 2 adds the ShowI2cAddressDialog key; everything else matches revision 1.
		/// </summary>
		private void LoadRevision_2_Data( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
		{
			string StrException = null;

			try
			{
				DisplayOnStartup = info.GetBoolean( info.FullTypeName + ".DisplayOnStartup" );
				I2cConfigPath = info.GetString( info.FullTypeName + ".I2cConfigPath" );
				DefaultLogFilePath = info.GetString( info.FullTypeName + ".DefaultLogFilePath" );
				DefaultWorkspacePath = info.GetString( info.FullTypeName + ".DefaultWorkspacePath" );
				DefaultFilePath = info.GetString( info.FullTypeName + ".DefaultFilePath" );
				DefaultPluginPath = InitPluginPath;
				EMailAddress = info.GetString( info.FullTypeName + ".EMailAddress" );
				UseIEProxySettings = info.GetBoolean( info.FullTypeName + ".UseIEProxySettings" );
				PreviousLogFile = info.GetString( info.FullTypeName + ".PreviousLogFile" );
				// REV-2 //
				ShowI2cAddressDialog = info.GetBoolean( info.FullTypeName + ".ShowI2cAddressDialog" );
				// ----
			}
			catch( Exception ex )
			{
				StrException = ex.Message;
			}

			if( null != StrException )
			{
				throw new Exception( StrException );
			}
		}

		/// <summary>
		/// Revision 3 reads exactly the same keys as revision 2.
		/// </summary>
		private void LoadRevision_3_Data( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
		{
			string StrException = null;

			try
			{
				DisplayOnStartup = info.GetBoolean( info.FullTypeName + ".DisplayOnStartup" );
				I2cConfigPath = info.GetString( info.FullTypeName + ".I2cConfigPath" );
				DefaultLogFilePath = info.GetString( info.FullTypeName + ".DefaultLogFilePath" );
				DefaultWorkspacePath = info.GetString( info.FullTypeName + ".DefaultWorkspacePath" );
				DefaultFilePath = info.GetString( info.FullTypeName + ".DefaultFilePath" );
				DefaultPluginPath = InitPluginPath;
				EMailAddress = info.GetString( info.FullTypeName + ".EMailAddress" );
				UseIEProxySettings = info.GetBoolean( info.FullTypeName + ".UseIEProxySettings" );
				PreviousLogFile = info.GetString( info.FullTypeName + ".PreviousLogFile" );
				// REV-2 //
				ShowI2cAddressDialog = info.GetBoolean( info.FullTypeName + ".ShowI2cAddressDialog" );
				// ----
			}
			catch( Exception ex )
			{
				StrException = ex.Message;
			}

			if( null != StrException )
			{
				throw new Exception( StrException );
			}
		}

		//This is the custom serialization function
		void System.Runtime.Serialization.ISerializable.GetObjectData( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
		{
			string StrException = null;
			string oldName = info.FullTypeName;

			try
			{
				// For example, if the built name were "X", DisplayOnStartup would be stored under
				// "X.DisplayOnStartup".
				info.FullTypeName = ToolMethods.BuildFullTypeName( info.FullTypeName, this.GetType().FullName );

				// The version record goes in first, matching the loader, which builds its
				// VersionControl from info before reading any field.
				I2cDialogVersionInfo.GetObjectData( info, context );

				info.AddValue( info.FullTypeName + ".DisplayOnStartup",				DisplayOnStartup );
				info.AddValue( info.FullTypeName + ".I2cConfigPath",				I2cConfigPath );
				info.AddValue( info.FullTypeName + ".DefaultLogFilePath",			DefaultLogFilePath );
				info.AddValue( info.FullTypeName + ".DefaultWorkspacePath",			DefaultWorkspacePath );
				info.AddValue( info.FullTypeName + ".DefaultFilePath",				DefaultFilePath );
				info.AddValue( info.FullTypeName + ".DefaultPluginPath",			DefaultPluginPath );
				// EMailAddress and PreviousLogFile default to null, and AddValue stores that null
				// as it is.
				info.AddValue( info.FullTypeName + ".EMailAddress",					EMailAddress );
				info.AddValue( info.FullTypeName + ".UseIEProxySettings",			UseIEProxySettings );
				info.AddValue( info.FullTypeName + ".PreviousLogFile",				PreviousLogFile );
				// REV-2 //
				info.AddValue( info.FullTypeName + ".ShowI2cAddressDialog",			ShowI2cAddressDialog );
				// ----
			}
			catch( Exception ex )
			{
				StrException = ex.Message;
			}
			finally
			{
				// Restored in every case, so the formatter still sees the type name it supplied.
				info.FullTypeName = oldName;
			}

			if( null != StrException )
			{
				throw new Exception( StrException );
			}
		}

		// routines for Static Member Initialization
		public static string InitI2cConfigPath
		{
			get
			{
				// The config path lives under the local (non-roaming) application data folder and
				// has no trailing separator. The workspace and file defaults below do end with
				// one.
				return( Environment.GetFolderPath( Environment.SpecialFolder.LocalApplicationData ) + "\\" + Application.CompanyName + "\\" + Application.ProductName );
			}
		}

		public static string InitLogFilePath
		{
			get
			{
				return System.IO.Path.GetTempPath();
			}
		}

		public static string InitWorkspacePath
		{
			get
			{
				// The workspace and file defaults are built the same way: the roaming application
				// data folder, then company and product names, then a trailing backslash.
				return( Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ) + "\\" + Application.CompanyName + "\\" + Application.ProductName + "\\" );
			}
		}

		public static string InitFilePath
		{
			get
			{
				return( Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ) + "\\" + Application.CompanyName + "\\" + Application.ProductName + "\\" );
			}
		}

		public static string InitPluginPath
		{
			get
			{
				// "C:\" is returned if the startup path is short or any step throws, including a
				// failed CreateDirectory.
				string str = @"C:\";
				try
				{
					string tmpDir = Application.StartupPath;
					// A startup path of "C:\" has length 3 and keeps the fallback. A path of
					// "C:\Apps\Studio\bin" has length 18, so the code goes on.
					if( tmpDir.Length > 3 ) // below is a trick to analyse the location of the plugins-directory
					{
						int idx = -1;
						if( ( idx = tmpDir.LastIndexOf( '\\' ) ) != -1 )
						{
							// The last segment is cut off and "plugins" added, so
							// "C:\Apps\Studio\bin" becomes "C:\Apps\Studio\plugins", a sibling of
							// the startup folder.
							tmpDir = tmpDir.Substring( 0, idx + 1 ) + "plugins";
							if( !System.IO.Directory.Exists( @tmpDir ) )
							{
								System.IO.Directory.CreateDirectory( @tmpDir );
							}
							str = tmpDir;
						}
					}
				}
				catch( Exception )
				{
				}
				return str;
			}
		}
		/// <summary>
		/// Neither the e-mail address nor the previous log file has a default value.
		/// </summary>
		public static string InitEMailAddress { get { return( null ); } }
		public static string InitPreviousLogFile { get { return( null ); } }


		/// <summary>
		/// The deserialization constructor replaces this with a fresh current-revision record, so
		/// the stored revision is not kept on the object.
		/// </summary>
		public VersionControl I2cDialogVersionInfo;
		public bool DisplayOnStartup;
		public string I2cConfigPath;
		public string DefaultLogFilePath;
		public string DefaultWorkspacePath;
		public string DefaultFilePath;
		public string DefaultPluginPath;
		public string EMailAddress;
		/// <summary>
		/// Set to true by the init constructor; each loader reads it from stored data.
		/// </summary>
		public bool UseIEProxySettings;
		public string PreviousLogFile;
		// revision 2 //
		public bool ShowI2cAddressDialog;
		// ----
	}

	/// <summary>
	/// An abstract tab control base: subclasses clear the form, move data between a TreeNode and
	/// the form, and expose the composer and viewer panel state.
	/// </summary>
	public abstract class MasterDataTabControl : Crownwood.Magic.Controls.TabControl
	{
		// Member variables
		protected MyTreeView m_tvCommand = null;
		protected MasterDataControl m_masterDataControl;

		/// <summary>
		/// None of these flags is read or changed in this class; they only start at the values
		/// shown.
		/// </summary>
		protected bool bDataChanged = true; // initial Value = true
		protected bool bMsgCompFormChanged = true; // initial Value = true
		protected bool bFormDataValid = false; // initial Value = false;
		protected bool bMsgInvalidData = true; // initial Value = true
		/// <summary>
		/// Starts true, as ShowI2cAddressDialog does in I2cDialogData(true) and when loading
		/// revision-1 data.
		/// </summary>
		protected bool bShowI2cAddressDialog = true; // initial Value = true

		public MasterDataTabControl()
		{
			// InitializeComponent is empty, so construction adds no child controls here.
			InitializeComponent();
		}

		public abstract void Clear();
		public abstract bool GetForm( TreeNode node );
		public abstract void FillForm( TreeNode node );

		public abstract uint MessageRxMax { get; set; }
		public abstract bool ComposerTabSelected { get; }
		public abstract bool ComposerPanelEnabled { get; set; }
		public abstract bool ViewerPanelEnabled { get; set; }
		public abstract string MessageName { get; set; }

		#region Component Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion Component Designer generated code
	}

}

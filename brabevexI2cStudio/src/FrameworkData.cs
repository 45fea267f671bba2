namespace brabevex.I2cStudio
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Text;
	using System.Xml.Serialization;
	using System.Windows.Forms;

	#region StorageFrameworkData
	/// <summary>
	/// Summary description for StorageFrameworkData.
	/// </summary>
	public class  StorageFrameworkData
	{
		/// <summary>
		/// Shared by load and store so that reading and writing the settings file never overlap,
		/// even across instances.
		/// </summary>
		public  static object m_lock_framework_data = new object();

		public StorageFrameworkData()
		{
		}

		/// <summary>
		/// Never returns null: a missing, unreadable or undeserializable file yields default data
		/// from FrameworkData(true), and the user is shown an error dialog for the last two.
		/// </summary>
		public FrameworkData LoadFrameworkData()
		{
			// take the lock to framework data
			lock(m_lock_framework_data)
			{
			// no framework data loaded yet
			FrameworkData framework_data=null;
			// open the file, as stream
			MemoryStream memorystream_data=null;
			try
			{
				// read framework_data into framework_data
				if ((memorystream_data=ToolMethods.StreamFileIntoMemory(BuildFileName(true)))!=null)
				{
					// Loaded data only reaches the caller after CheckLoadedData has repaired
					// paths, size and lists, so callers can rely on non-null paths that end in a
					// backslash.
					if ((framework_data=(FrameworkData)ToolMethods.SoapDeSerialization(memorystream_data, new FrameworkData()))==null)	
					{
						// DeSerialization not successfull
						Framework.ExceptionHandler(new Exception("DeSerialize FrameworkData"), null, "StorageFrameworkData", "LoadFrameworkData", Framework.EExceptionPriority.LOW);

						// create error dialog
						DisplayErrorMessage displayErrorMessage=new DisplayErrorMessage("Not able to load configuration from file '"+BuildFileName(true)+"'.\n\rLoad default configuration instead.", "Load I2C Studio configuraton from file");
						
						// inform the user about the error
						displayErrorMessage.Show();
					}
					else				
					{
						// check content of loaded framework data
						CheckLoadedData(framework_data);
					}
				}
			}
			catch(Exception e)
			{
				// Any exception while reading is logged at low priority and reported to the user,
				// then the defaults below are used.
				Framework.ExceptionHandler(e, null, "StorageFrameworkData", "LoadFrameworkData", Framework.EExceptionPriority.LOW);

				// create error dialog
				DisplayErrorMessage displayErrorMessage=new DisplayErrorMessage("Not able to load configuration from file '"+BuildFileName(true)+"'.\n\rLoad default configuration instead.", "Load I2C Studio configuraton from file");
						
				// inform the user about the error
				displayErrorMessage.Show();
			}
			finally
			{
				// close the stream
				if (memorystream_data != null) memorystream_data.Close ();
			}
 
			// no framework_data loaded 
			// initialize at first
			if (framework_data == null) framework_data=new FrameworkData(true);

			return framework_data;
			}

		}

		/// <summary>
		/// StoreFrameworkData
		/// </summary>
		public bool StoreFrameworkData(brabevex.I2cStudio.FrameworkData framework_data)
		{
			// take the lock to framework data
			lock(m_lock_framework_data)
			{
				// stream for the output file
				MemoryStream memory_stream=null;

				// try to open file for framework writing
				try
				{
					// Returns true only when both serialization and the file write succeed; every
					// failure is logged and yields false.
					if ((memory_stream=ToolMethods.SoapSerialization(framework_data, new FrameworkData()))!=null)
					{
						// now save stream into file
						if ( ToolMethods.StreamMemoryIntoFile(memory_stream, BuildFileName(false)) == true)
						{
							return true;
						}
						else
						{
							// problem with output stream writing
							Framework.ExceptionHandler(new Exception("Stream memory into file"), null, "StorageFrameworkData", "StoreFrameworkData", Framework.EExceptionPriority.LOW);
						}
					}
					else
					{
						// problem with serialization
						Framework.ExceptionHandler(new Exception("Use of SOAP serialization"), null, "StorageFrameworkData", "StoreFrameworkData", Framework.EExceptionPriority.NORMAL);
					}
				}
				catch(Exception e)
				{
					// The stream is still closed by the finally block before this return takes
					// effect.
					Framework.ExceptionHandler(e, null, "StorageFrameworkData", "StoreFrameworkData", Framework.EExceptionPriority.LOW);
					return false;
				}
				finally
				{
					if (memory_stream!=null) memory_stream.Close();
				}

				// default false
				return false;
			}
		}

		/// <summary>
		/// Settings live under local application data, company name, then product name; if that
		/// folder cannot be created the temp folder is used instead, so settings may not persist.
		/// </summary>
		private string BuildFileName(bool load)
		{
			// file in users profile application data
			string  path  = Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData) + @"\" + Application.CompanyName + @"\" + Application.ProductName;

			// check for directory existance
			if (Directory.Exists(path)==false)
			{
				// create new path and in case of error use temp path
				try
				{
					Directory.CreateDirectory(path);
				}
				catch(Exception)
				{
					// catch exception
					path=System.IO.Path.GetTempPath();
				}
			}

			// check for trailing backslash
			if ((path.LastIndexOf('\\') != path.Length -1))
				path+=@"\";

			// file 'I2cStudio.i2cf' or old naming 'I2C Studio.i2cf'
			if (load==true)
			{
				// Loading prefers 'I2cStudio.i2cf' and falls back to 'I2C Studio.i2cf' when it is
				// absent, while storing always writes 'I2cStudio.i2cf', so the next save moves
				// data to the new name.
				if (File.Exists(path+"I2cStudio.i2cf")==true)
					return (path+"I2cStudio.i2cf");
				else
					return (path+"I2C Studio.i2cf");
			}
			else
				return (path+"I2cStudio.i2cf");
		}

		/// <summary>
		/// Each path that fails CheckPath (non-null result) is reset to its default, then a
		/// trailing backslash is added, so callers can append file names directly. Window size is
		/// raised to at least the initial size, a minimized state is replaced, and null lists
		/// become empty.
		/// </summary>
		private void CheckLoadedData(FrameworkData framework_data)
		{
			#region content checks
			// I2cConfigPath contains valid path
			if (ToolMethods.CheckPath(framework_data.I2cConfigPath) != null)
				framework_data.I2cConfigPath=ToolMethods.InitI2cConfigPath;
				
			// I2cConfigPath contains backslash at end
			if (framework_data.I2cConfigPath.LastIndexOf('\\') != framework_data.I2cConfigPath.Length -1)
				framework_data.I2cConfigPath+=@"\";

			// DefaultLogFilePath contains valid path
			if (ToolMethods.CheckPath(framework_data.DefaultLogFilePath) != null)
				framework_data.DefaultLogFilePath=ToolMethods.InitLogFilePath;
				
			// LogFilePath contains backslash at end
			if (framework_data.DefaultLogFilePath.LastIndexOf('\\') != framework_data.DefaultLogFilePath.Length -1)
				framework_data.DefaultLogFilePath+=@"\";

			// WorkspacePath contains valid path
			if (ToolMethods.CheckPath(framework_data.WorkspacePath) != null)
				framework_data.WorkspacePath=ToolMethods.InitWorkspacePath;
				
			// WorkspacePath contains backslash at end
			if (framework_data.WorkspacePath.LastIndexOf('\\') != framework_data.WorkspacePath.Length -1)
				framework_data.WorkspacePath+=@"\";

			// WorkspaceName is not null
			if (framework_data.WorkspaceName == null)
				framework_data.WorkspaceName=FrameworkData.InitWorkspaceName;

			// DefaultFilePath contains valid path
			if (ToolMethods.CheckPath(framework_data.DefaultFilePath) != null)
				framework_data.DefaultFilePath=ToolMethods.InitFilePath;
				
			// DefaultFilePath contains backslash at end
			if (framework_data.DefaultFilePath.LastIndexOf('\\') != framework_data.DefaultFilePath.Length -1)
				framework_data.DefaultFilePath+=@"\";

			// DefaultPluginPath contains valid path
			if (ToolMethods.CheckPath(framework_data.DefaultPluginPath) != null)
				framework_data.DefaultPluginPath=ToolMethods.InitPluginPath;
				
			// DefaultPluginPath contains backslash at end
			if (framework_data.DefaultPluginPath.LastIndexOf('\\') != framework_data.DefaultPluginPath.Length -1)
				framework_data.DefaultPluginPath+=@"\";

			// DefaultDORLENEXPath contains valid path
			if (ToolMethods.CheckPath(framework_data.DefaultDORLENEXPath) != null)
				framework_data.DefaultDORLENEXPath=ToolMethods.InitDORLENEXPath;
				
			// DefaultDORLENEXPath contains backslash at end
			if (framework_data.DefaultDORLENEXPath.LastIndexOf('\\') != framework_data.DefaultDORLENEXPath.Length -1)
				framework_data.DefaultDORLENEXPath+=@"\";


			// Width
			if (framework_data.Width < FrameworkData.InitWidth)
				framework_data.Width = FrameworkData.InitWidth;

			// Height
			if (framework_data.Height < FrameworkData.InitHeight)
				framework_data.Height = FrameworkData.InitHeight;

			// dont open main window minimized per default
			if (framework_data.WindowState == System.Windows.Forms.FormWindowState.Minimized)
				framework_data.WindowState = FrameworkData.InitWindowState;

			// RecentFiles 
			if (framework_data.RecentFiles == null)
				framework_data.RecentFiles=new System.Collections.Generic.List<string>();

			// RecentWorkspaces
			if (framework_data.RecentWorkspaces == null)
				framework_data.RecentWorkspaces=new System.Collections.Generic.List<string>();
			#endregion
		}
	}
	#endregion

	#region WorkspaceData
	/// <summary>
	/// Fields are written and read by name through ISerializable, so renaming a key in
	/// GetObjectData breaks loading of older workspace files.
	/// </summary>
	[Serializable]
	public sealed class WorkspaceData : System.Runtime.Serialization.SerializationBinder, System.Runtime.Serialization.ISerializable	
	{
		#region members
		// temporary data
		private string m_last_opendialog_path;
		private string m_last_savedialog_path;

		// storage of added path's
		private string m_workspace_path;

		// workspace filename
		private string m_workspace_filename;

		// array containing loaded documents
		private System.Collections.ArrayList m_document_list;
		
		/// <summary>
		/// Access to document list
		/// </summary>
		public System.Collections.ArrayList DocumentList
		{
			get
			{
				return m_document_list;
			}
			set
			{
				m_document_list=value;
			}
		}

		/// <summary>
		/// Access to last time used open dialog path
		/// </summary>
		public string LastOpenDialogPath
		{
			get
			{
				return m_last_opendialog_path;
			}
			set
			{
				m_last_opendialog_path=value;
			}
		}

		/// <summary>
		/// Access to last time used save dialog path
		/// </summary>
		public string LastSaveDialogPath
		{
			get
			{
				return m_last_savedialog_path;
			}
			set
			{
				m_last_savedialog_path=value;
			}
		}

		/// <summary>
		/// Access to workspace path
		/// </summary>
		public string WorkspacePath
		{
			get
			{
				return m_workspace_path;
			}
			set
			{
				m_workspace_path=value;
			}
		}

		/// <summary>
		/// Access to workspace filename
		/// </summary>
		public string WorkspaceFilename
		{
			get
			{
				return m_workspace_filename;
			}
			set
			{
				m_workspace_filename=value;
			}
		}
		#endregion

		#region constructor / deconstructor
		/// <summary>
		/// Constructor
		/// </summary>
		public WorkspaceData() 
		{
			// initialize basic data
			m_last_opendialog_path="";
			m_last_savedialog_path="";
			m_workspace_filename="";
			m_workspace_path="";
		}

		/// <summary>
		/// Constructor initializing member
		/// </summary>
		public WorkspaceData(bool init) : this()
		{
			if (init)
				InitWorkspaceData();
		}

		/// <summary>
		/// Serialization Lib support
		/// </summary>
		public WorkspaceData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// Each member is read in its own try, so a missing key falls back to its default
			// without losing the others; the outer catch resets every field if anything else
			// fails.
			ExtendedSerializationInfo extInfo=new ExtendedSerializationInfo(this.GetType().ToString(), info, context);

			try
			{
				// Deserialize members

				#region workspace_filename
				try{WorkspaceFilename = extInfo.GetString ("workspace_filename");}
				catch(System.Runtime.Serialization.SerializationException){WorkspaceFilename = "";}
				#endregion

				#region workspace_path
				try{WorkspacePath = extInfo.GetString ("workspace_path");}
				catch(System.Runtime.Serialization.SerializationException){WorkspacePath = ToolMethods.InitWorkspacePath;}
				#endregion

				#region i2c_document_list
				// A missing list gives an empty ArrayList rather than null.
				try{DocumentList = (System.Collections.ArrayList)extInfo.GetArrayList ("i2c_document_list");}
				catch(System.Runtime.Serialization.SerializationException){DocumentList = new System.Collections.ArrayList();}
				#endregion

				#region last_opendialog_path
				try{LastOpenDialogPath = extInfo.GetString ("last_opendialog_path");}
				catch(System.Runtime.Serialization.SerializationException){LastOpenDialogPath = "";}
				#endregion

				#region last_savedialog_path
				try{LastSaveDialogPath = extInfo.GetString ("last_savedialog_path");}
				catch(System.Runtime.Serialization.SerializationException){LastSaveDialogPath = "";}
				#endregion
			}
			catch(Exception e)
			{
				// Restore to defaults
				InitWorkspaceData();            
			
				Framework.ExceptionHandler(e, "Deserialization Failed", "WorspaceData", "LoadData", Framework.EExceptionPriority.NORMAL);
			}
		}
		#endregion

		#region IDispose
		/// <summary>
		/// IDispose
		/// </summary>
		public void Dispose (bool disposing)
		{
			try
			{
			}
			catch (Exception)
			{
				// ignore error
			}
		}
		#endregion

		#region IStetSerializable
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// Fixes the recorded assembly name so that files still bind when the assembly identity
			// changes; BindToType resolves names on load.
			info.AssemblyName = @"I2cStudio";

			info.AddValue("workspace_filename", WorkspaceFilename);
			info.AddValue("workspace_path", WorkspacePath);
			info.AddValue("i2c_document_list", DocumentList);
			info.AddValue("last_opendialog_path", LastOpenDialogPath);
			info.AddValue("last_savedialog_path", LastSaveDialogPath);
		}
		#endregion

		#region ISerializationBinder
		public override System.Type BindToType(string assembly_name, string type_name)
		{
			return ToolMethods.BindToType(assembly_name, type_name);
		}
		#endregion

		#region local functions
		/// <summary>
		/// Unlike the parameterless constructor, this also creates an empty document list.
		/// </summary>
		private void InitWorkspaceData()
		{
			// initialize 
			m_last_opendialog_path="";
			m_last_savedialog_path="";
			m_workspace_filename="";
			m_workspace_path="";
			m_document_list=new System.Collections.ArrayList();
		}
		#endregion
	}
	#endregion
}

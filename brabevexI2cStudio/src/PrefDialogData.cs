using System;
using System.IO;
using System.Security.Permissions;
using System.Runtime.Serialization;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Object class that is serialized to maintain the state of the program.
	/// Parameters that should be remembered between program sessions are stored here.
	/// The class also acts as serialization binder to deal with instances where the
	/// class we store may have to change or move to a different assembly.
	/// </summary>
	[Serializable()]
	public class PrefDialogData : System.Runtime.Serialization.SerializationBinder, System.Runtime.Serialization.ISerializable
	{
        /// <summary>
        /// All fields below are written by GetObjectData and read back in the serialization
        /// constructor, except the plugin and DORLENEX paths.
        /// </summary>
        bool             m_display_on_startup;

        string           m_email_address;

        // default file paths
        string m_default_logfile_path;
        string m_default_workspace_path;
        string m_default_file_path;
        string m_default_plugin_path;
        string m_default_dorlenex_path;

        //path of the active i2c config
        string m_i2c_config_path;

		bool m_use_ie_proxy_settings;
        
        // PrgressLog
        string m_previous_logfile;

        #region Properties

        /// <summary>
        /// display the GettingStarted document at program start
        /// </summary>
        public bool DisplayOnStartup
		{
			get{return m_display_on_startup;}
			set{m_display_on_startup = value;}
		}

        /// <summary>
        /// path of updated i2c config definition
        /// </summary>
        public string I2cConfigPath
        {
            get { return m_i2c_config_path; }
            set { m_i2c_config_path = value; }
        }

        /// <summary>
        /// default path for log files
        /// </summary>
        public string DefaultLogFilePath
        {
            get { return m_default_logfile_path; }
            set { m_default_logfile_path = value; }
        }

        /// <summary>
        /// default path for workspace files
        /// </summary>
        public string DefaultWorkspacePath
        {
            get { return m_default_workspace_path; }
            set { m_default_workspace_path = value; }
        }

        /// <summary>
        /// default path for I2cStudio files
        /// </summary>
        public string DefaultFilePath
        {
            get { return m_default_file_path; }
            set { m_default_file_path = value; }
        }

        /// <summary>
        /// default path for plugin dlls
        /// </summary>
        public string DefaultPluginPath
        {
            get { return m_default_plugin_path; }
            set { m_default_plugin_path = value; }
        }

        /// <summary>
        /// default path for DORLENEX files
        /// </summary>
        public string DefaultDORLENEXPath
        {
            get { return m_default_dorlenex_path; }
            set { m_default_dorlenex_path = value; }
        }

        /// <summary>
        /// E-Mail address of the current user
        /// </summary>
        public string EMailAddress
        {
            get{return m_email_address;}
            set{m_email_address = value;}
        }

		public bool UseIEProxySettings
		{
			get{return m_use_ie_proxy_settings;}
			set{m_use_ie_proxy_settings = value;}
		}

        public string PreviousLogFile
        {
            get { return m_previous_logfile; }
            set { m_previous_logfile = value; }
        }
        #endregion

		/// <summary>
		/// class constructor - intitialize everything to default values
		/// the default values are located in a seperate class
		/// </summary>
		public PrefDialogData()
		{
		}

		public PrefDialogData(bool init) : this()
		{
			if(init)
			{
				this.DisplayOnStartup = true;

				this.UseIEProxySettings = true;
				this.EMailAddress = ToolMethods.InitEMailAddress;

				this.DefaultLogFilePath = ToolMethods.InitLogFilePath;
				this.DefaultWorkspacePath = ToolMethods.InitWorkspacePath;
				this.DefaultFilePath = ToolMethods.InitFilePath;
                this.DefaultPluginPath = ToolMethods.InitPluginPath;
                this.DefaultDORLENEXPath = ToolMethods.InitDORLENEXPath;

                this.I2cConfigPath = ToolMethods.InitI2cConfigPath;

                PreviousLogFile = ToolMethods.InitPreviousLogFile;
			}
		}

        /// <summary>
        /// Each value is read on its own, so a missing or unreadable entry falls back to its
        /// default without losing the others.
        /// </summary>
        protected PrefDialogData(SerializationInfo info, StreamingContext context)
        {
            ExtendedSerializationInfo extendedSerializationInfo =
                new ExtendedSerializationInfo(this.GetType().ToString(), info, context);
            try
            {
                DefaultFilePath = extendedSerializationInfo.GetString("DefaultFilePath");
                // A stored path that no longer exists on disk is replaced by the default.
                if (!Directory.Exists(DefaultFilePath))									{	DefaultFilePath = ToolMethods.InitFilePath;	}
            }
            catch (SerializationException)	{	DefaultFilePath = ToolMethods.InitFilePath;	}
            try
            {
                // The DORLENEX and plugin paths are never read from the stream; every load resets them
                // to the defaults.
                DefaultDORLENEXPath = ToolMethods.InitDORLENEXPath;
            }
            catch (Exception)               { DefaultDORLENEXPath = ToolMethods.InitDORLENEXPath; }

            try
            {
                DefaultLogFilePath = extendedSerializationInfo.GetString("DefaultLogFilePath");
                // This block catches every exception, while the others catch only
                // SerializationException.
                if (!Directory.Exists(DefaultLogFilePath))								{	DefaultLogFilePath = ToolMethods.InitLogFilePath;	}
            }
            catch (Exception)								{	DefaultLogFilePath = ToolMethods.InitLogFilePath;	}

            try
            {
                DefaultPluginPath = ToolMethods.InitPluginPath;
            }
            catch (Exception)               { DefaultPluginPath = ToolMethods.InitPluginPath; }

            try
            {
                DefaultWorkspacePath = extendedSerializationInfo.GetString("DefaultWorkspacePath");
                if (!Directory.Exists(DefaultWorkspacePath))							{	DefaultWorkspacePath = ToolMethods.InitWorkspacePath;	}
            }
            catch (SerializationException)	{	DefaultWorkspacePath = ToolMethods.InitWorkspacePath;	}
            
            try
            {
                // A missing entry means true, the same as a fresh PrefDialogData(true).
                DisplayOnStartup = extendedSerializationInfo.GetBoolean("DisplayOnStartup");
            }
            catch (SerializationException)	{	DisplayOnStartup = true; }

            try
            {
                EMailAddress = extendedSerializationInfo.GetString("EMailAddress");
            }
            catch (SerializationException)	{	EMailAddress = ToolMethods.InitEMailAddress; }

            try
            {
                I2cConfigPath = extendedSerializationInfo.GetString("I2cConfigPath");
            }
            catch (SerializationException)	{	I2cConfigPath = ToolMethods.InitI2cConfigPath; }

            try
            {
                PreviousLogFile = extendedSerializationInfo.GetString("PreviousLogFile");
            }
            catch (SerializationException)	{	PreviousLogFile = ToolMethods.InitPreviousLogFile; }

            try
            {
                UseIEProxySettings = extendedSerializationInfo.GetBoolean("UseIEProxySettings");
            }
            catch (SerializationException)	{	UseIEProxySettings = true; }
        }

        /// <summary>
        /// Keys written here must match the names the serialization constructor reads, or those
        /// values fall back to defaults on the next load.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The fixed assembly name lets stored data load even if the assembly is renamed;
            // BindToType resolves the type.
            info.AssemblyName = "I2cStudio";

            info.AddValue("DisplayOnStartup", DisplayOnStartup );
            info.AddValue("I2cConfigPath", I2cConfigPath );

            info.AddValue("DefaultLogFilePath", DefaultLogFilePath );
            info.AddValue("DefaultWorkspacePath", DefaultWorkspacePath );
            info.AddValue("DefaultFilePath", DefaultFilePath );
            info.AddValue("EMailAddress", EMailAddress );

            info.AddValue("UseIEProxySettings", UseIEProxySettings);
            info.AddValue("PreviousLogFile", PreviousLogFile);
        }

        /// <summary>
        /// Type resolution is delegated to ToolMethods.BindToType so stored preferences can still
        /// load if the class moves.
        /// </summary>
        public override Type BindToType(string assembly_name, string type_name)
        {
            return ToolMethods.BindToType( assembly_name, type_name );
        }
    }
}

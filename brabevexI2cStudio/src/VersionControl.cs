using System;
using System.Runtime.Serialization;
using System.Web;
using System.Windows.Forms;
using System.Reflection;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Checksums;

using Brabevex.I2cApi;


namespace brabevex.I2cStudio
{
    /// <summary>
    /// Class for I2C Studio Version control
    /// </summary>
    [Serializable()]
    public class VersionControl : SerializationBinder, ISerializable
    {
        #region members
        private int m_revision_info;
        private Version m_version_info;
        #endregion

        // Properties
        public int Revision
        {
            get
            {
                // Throws when VersionInfo is null; m_revision_info is not consulted here.
                return VersionInfo.Revision;
            }
        }

        public Version VersionInfo
        {
            get
            {
                return m_version_info;
            }
            set
            {
                m_version_info = value;
            }
        }

        #region constructors
        /// <summary>
        /// Construct VersionControl information
        /// </summary>
        public VersionControl()
        {
            // Takes the full version of the running tool, revision included.
            VersionInfo = ToolMethods.GetVersion();
        }

        /// <summary>
        /// Construct VersionControl information with specified revision number
        /// </summary>
        /// <param name="revision_info"></param>
        public VersionControl(int revision_info)
        {
            // Any revision value is used as is, including zero or a negative number.
            m_revision_info = revision_info;

            // Get Version with the given revision number
            VersionInfo = GetFreshVersionInfo(m_revision_info);
        }

        /// <summary>
        /// De-serialize VersionControl Class
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public VersionControl(SerializationInfo info, StreamingContext context)
        {
            ExtendedSerializationInfo esInfo = new ExtendedSerializationInfo(this.GetType().ToString(), info, context);
            try
            {
                // Files saved without this entry throw SerializationException, which is caught
                // below.
                VersionInfo = (System.Version)esInfo.GetValue("i2cstudio_version", typeof(System.Version));
            }
            catch (SerializationException)
            {
                /// In case of older I2CStudio Version.
                VersionInfo = GetFreshVersionInfo(m_revision_info);
            }
        }
        #endregion

        /// <summary>
        /// Serialization Functions
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Fixes the assembly name written into the stream so saved projects record the same
            // name whatever assembly performs the save.
            info.AssemblyName = "I2cStudio";
            info.AddValue("i2cstudio_version", VersionInfo);
        }

        /// <summary>
        /// To Compare the Versions
        /// </summary>
        /// <param name="testVersion"></param>
        /// <returns></returns>
        /// versionCompare < 0 => this version < current version
        /// versionCompare = 0 => this version == current version
        /// versionCompare > 0 => this version > current version
        public bool CompareVersion(VersionControl testVersion)
        {
            // A null testVersion or null VersionInfo lands in the catch and yields false.
            try
            {
                int versionCompare = VersionInfo.CompareTo(testVersion.VersionInfo);

                if (versionCompare <= 0)
                    return true;
                else
                    return false;
            }
            catch (Exception) 
            {
                
            }
            return false;
        }

        /// <summary>
        /// Missing Assemblies/Types bound to this function
        /// </summary>
        /// <param name="assembly_name">Assembly Name</param>
        /// <param name="type_name">Type Name</param>
        /// <returns></returns>
        public override Type BindToType(string assembly_name, string type_name)
        {
            // Serialization types are resolved through ToolMethods so streams naming missing
            // assemblies or types can still bind.
            return ToolMethods.BindToType(assembly_name, type_name);
        }

        /// <summary>
        /// To get the fresh Version Info
        /// </summary>
        /// <returns>Version</returns>
        /// Needed for handling backward compatibility
        private Version GetFreshVersionInfo(int revision_info)
        {
            Version myVersion = ToolMethods.GetVersion();
            return new Version( myVersion.Major, myVersion.Minor, myVersion.Build, revision_info);
        }
    }
}

/*
 * Loads the top-level serialized window record and turns it into a ConfigurationStorage holding
 * the hardware values, the master values, the stored map data and the converted document tree. The
 * constructor tries two keys for the document body. If neither exists it returns early and leaves
 * m_master_data null, and GetConfigAsNewFormat then throws, saying this file format version is not
 * supported. The DorlenexMap used for conversion gets two search directories and the stored
 * serialization data before the tree is converted.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace brabevex.I2cStudio.FunctionWindows.Master.OldFileFormatParser
{
    [Serializable()]
    public class MasterFunctionWindow : ISerializable
    {
        private MasterDataControl2 m_master_data;
        private HardwareValues m_hardware_config;
        private MasterValues m_master_config;
        private brabevex.I2cApi.DotNet.DorlenexMap.SerializationData m_init_dorlenex_map;

        // The special constructor is used to deserialize values.
        protected MasterFunctionWindow(SerializationInfo info, StreamingContext context)
        {
            // Reset the property value using the GetValue method.
            try { m_master_data = (MasterDataControl2)info.GetValue("m_master_data_control", typeof(MasterDataControl2)); }
            catch (SerializationException) 
            {
                // The second lookup uses a key prefixed with the class name, so records written
                // under either key load.
                try
                {
                    m_master_data = (MasterDataControl2)info.GetValue("MasterFunctionWindow.m_master_data_control", typeof(MasterDataControl2));
                }
                catch (SerializationException) 
                {
                    // Returning here also leaves the remaining fields unset. They are never read,
                    // because GetConfigAsNewFormat throws first when m_master_data is null.
                    return;
                }
            }
            try { m_hardware_config = (HardwareValues)info.GetValue("HardwareValues", typeof(HardwareValues)); } catch (SerializationException) { m_hardware_config = new HardwareValues(); }
            try { m_master_config = (MasterValues)info.GetValue("MasterValues", typeof(MasterValues)); } catch (SerializationException) { m_master_config = new MasterValues(); }
            try { m_init_dorlenex_map = (brabevex.I2cApi.DotNet.DorlenexMap.SerializationData)info.GetValue("m_init_dorlenex_map", typeof(brabevex.I2cApi.DotNet.DorlenexMap.SerializationData)); } catch (SerializationException) { m_init_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap.SerializationData(); }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            throw new System.Exception("Not supported.");
        }

        public ConfigurationStorage GetConfigAsNewFormat(brabevex.I2cApi.DotNet.HardwareInfo hwinfo)
        {
            if (m_master_data == null)
            {
                throw new Exception("This version of the I2CM file format is no longer supported. Please use I2C Studio 3.0.x to convert your I2CM files to a supported version.");
            }
            brabevex.I2cApi.DotNet.DorlenexMap irdmap = new brabevex.I2cApi.DotNet.DorlenexMap();
            // The first directory is "dorlenex" inside the parent of Application.StartupPath, so a
            // startup path X\bin gives X\dorlenex. The second is "dorlenex" under
            // I2cStudioFiles.DocumentFolder.
            irdmap.DorlenexDirectories.Add(System.IO.Path.Combine(System.IO.Directory.GetParent(Application.StartupPath).FullName, "dorlenex"));
            irdmap.DorlenexDirectories.Add(System.IO.Path.Combine(I2cStudioFiles.DocumentFolder, "dorlenex"));
            irdmap.Serialization = this.m_init_dorlenex_map;
            ConfigurationStorage curconfig = new ConfigurationStorage(this, new Version("1.0"));
            curconfig.Values["HardwareValues"] = this.m_hardware_config;
            curconfig.Values["MasterValues"] = this.m_master_config;
            curconfig.Values["DorlenexMap"] = this.m_init_dorlenex_map;
            // The bus type comes from the stored hardware values and is passed down the whole
            // tree, so every folder and command converts against the same map and bus type.
            curconfig.Values["MasterControl"] = this.m_master_data.GetConfigAsNewFormat(hwinfo, irdmap, this.m_hardware_config.BusType);
            return curconfig;
        }
    }
}

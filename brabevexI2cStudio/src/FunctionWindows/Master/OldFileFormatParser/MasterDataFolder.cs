/*
 * Reads a folder of the old master file format through binary serialization and turns it into the
 * current MasterDataFolder. The deserialization constructor reads each field on its own and falls
 * back to that field's default when the field is missing. GetObjectData throws, so this type is
 * only read and never written back. GetConfigAsNewFormat copies the name and flags, gives the new
 * folder the board, DORLENEX map and bus type, and converts each child through the same interface.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace brabevex.I2cStudio.FunctionWindows.Master.OldFileFormatParser
{
    [Serializable]
    public class MasterDataFolder : IMasterDocumentElement, ISerializable
    {
        private String m_name;
        private bool m_enabled;
        private IMasterDocumentElement[] m_folder_content;
        private bool m_expanded;
        
        public MasterDataFolder() 
        {
            m_name = "Unknown";
            m_enabled = false;
            m_folder_content = new MasterDataCommandI2c[0];
            m_expanded = true;
        }
        
        // The special constructor is used to deserialize values.
        protected MasterDataFolder(SerializationInfo info, StreamingContext context)
        {
            // Reset the property value using the GetValue method.
            try { m_name = info.GetString("m_name"); } catch (SerializationException) { m_name = "Unknown"; }
            try { m_enabled = info.GetBoolean("m_enabled"); } catch (SerializationException) { m_enabled = false; }
            // If the content entry is missing, the folder is empty and the conversion loop adds no
            // children.
            try { m_folder_content = (IMasterDocumentElement[])info.GetValue("m_folder_content", typeof(IMasterDocumentElement[])); } catch (SerializationException) { m_folder_content = new MasterDataCommandI2c[0]; }
            try { m_expanded = info.GetBoolean("m_expanded"); } catch (SerializationException) { m_expanded = true; }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            throw new System.Exception("Not supported.");
        }

        public brabevex.I2cStudio.IMasterDocumentElement GetConfigAsNewFormat(brabevex.I2cApi.DotNet.HardwareInfo hwinfo, brabevex.I2cApi.DotNet.DorlenexMap dorlenex_map, brabevex.I2cApi.DotNet.Board.BusTypes bus_type)
        {
            brabevex.I2cStudio.MasterDataFolder newfolder = new brabevex.I2cStudio.MasterDataFolder();
            newfolder.Enabled = this.m_enabled;
            newfolder.Expanded = this.m_expanded;
            newfolder.Name = this.m_name;
            MasterDorlenexInfo irdinfo = new MasterDorlenexInfo(null);
            irdinfo.SetDorlenexMap(dorlenex_map);
            newfolder.SetRootBusType(bus_type);
            newfolder.SetRootHardwareInfo(hwinfo);
            newfolder.SetRootDorlenexInfo(irdinfo);
            // Each child converts itself with the same board, map and bus type, so nested folders
            // are converted recursively.
            foreach (IMasterDocumentElement child in m_folder_content)
            {
                newfolder.Add(child.GetConfigAsNewFormat(hwinfo, dorlenex_map, bus_type));
            }
            // Configuration is read only for its side effect, and the value is discarded.
            _ = newfolder.Configuration;
            return newfolder;
        }
    }
}

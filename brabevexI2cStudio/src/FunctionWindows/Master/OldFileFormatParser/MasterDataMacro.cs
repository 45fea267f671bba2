/*
 * Loads a serialized named group of commands and converts it into an I2cStudio.MasterDataFolder.
 * Each stored command is converted through IMasterDocumentElement.GetConfigAsNewFormat, and the
 * results are added in stored order.
 */
using System;
using System.Runtime.Serialization;
using System.Collections;

namespace brabevex.I2cStudio.FunctionWindows.Master.OldFileFormatParser
{
    [Serializable()]
    public class MasterDataMacro : ISerializable
    {
        private String m_macro_description;
        private bool m_enabled;
        /// <summary>
        /// This is an untyped list. The conversion loop casts each element to
        /// IMasterDocumentElement, so each element must implement that interface.
        /// </summary>
        private ArrayList m_commands;

        // The special constructor is used to deserialize values.
        protected MasterDataMacro(SerializationInfo info, StreamingContext context)
        {
            // Reset the property value using the GetValue method.
            try { m_macro_description = info.GetString("MacroDescription"); } catch (SerializationException) { m_macro_description = "Unknown"; }
            try { m_enabled = info.GetBoolean("Enabled"); } catch (SerializationException) { m_enabled = false; }
            try { m_commands = (ArrayList)info.GetValue("Commands", typeof(ArrayList)); } catch (SerializationException) { m_commands = new ArrayList(); }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            throw new System.Exception("Not supported.");
        }

        public brabevex.I2cStudio.MasterDataFolder GetConfigAsNewFormat(brabevex.I2cApi.DotNet.HardwareInfo hwinfo, brabevex.I2cApi.DotNet.DorlenexMap dorlenex_map, brabevex.I2cApi.DotNet.Board.BusTypes bus_type)
        {
            brabevex.I2cStudio.MasterDataFolder newfolder = new brabevex.I2cStudio.MasterDataFolder();
            newfolder.Enabled = this.m_enabled;
            newfolder.Expanded = true;
            newfolder.Name = this.m_macro_description;
            // The root bus type, the hardware info and a MasterDorlenexInfo wrapping the map are
            // all set on the folder before any child is added.
            MasterDorlenexInfo irdinfo = new MasterDorlenexInfo(null);
            irdinfo.SetDorlenexMap(dorlenex_map);
            newfolder.SetRootBusType(bus_type);
            newfolder.SetRootHardwareInfo(hwinfo);
            newfolder.SetRootDorlenexInfo(irdinfo);
            
            foreach (IMasterDocumentElement child in m_commands)
            {
                newfolder.Add(child.GetConfigAsNewFormat(hwinfo, dorlenex_map, bus_type));
            }
            // Reads Configuration and discards the result. The getter is evaluated once the folder
            // holds all its children.
            _ = newfolder.Configuration;
            return newfolder;
        }
    }
}

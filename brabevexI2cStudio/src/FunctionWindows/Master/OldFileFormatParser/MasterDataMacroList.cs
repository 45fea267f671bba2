/*
 * Loads a serialized list of macros and converts it into one root I2cStudio.MasterDataFolder named
 * "/", which is enabled and expanded and holds one subfolder per macro in stored order. Each macro
 * is converted by MasterDataMacro.GetConfigAsNewFormat with the same hardware info, map and bus
 * type.
 */
using System;
using System.Runtime.Serialization;
using System.Collections;

namespace brabevex.I2cStudio.FunctionWindows.Master.OldFileFormatParser
{
    [Serializable()]
    public class MasterDataMacroList : ISerializable
    {
        private System.Collections.ArrayList m_macros;

        // The special constructor is used to deserialize values.
        protected MasterDataMacroList(SerializationInfo info, StreamingContext context)
        {
            // If the "Macros" entry is missing, the list is empty, and conversion produces an
            // empty root folder.
            try { m_macros = (ArrayList)info.GetValue("Macros", typeof(ArrayList)); } catch (SerializationException) { m_macros = new System.Collections.ArrayList(); }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            throw new System.Exception("Not supported.");
        }

        public brabevex.I2cStudio.MasterDataFolder GetConfigAsNewFormat(brabevex.I2cApi.DotNet.HardwareInfo hwinfo, brabevex.I2cApi.DotNet.DorlenexMap dorlenex_map, brabevex.I2cApi.DotNet.Board.BusTypes bus_type)
        {
            brabevex.I2cStudio.MasterDataFolder newfolder = new brabevex.I2cStudio.MasterDataFolder();
            newfolder.Enabled = true;
            newfolder.Expanded = true;
            newfolder.Name = "/";
            // Performs the same root setup as MasterDataMacro, again before any child is added.
            MasterDorlenexInfo irdinfo = new MasterDorlenexInfo(null);
            irdinfo.SetDorlenexMap(dorlenex_map);
            newfolder.SetRootBusType(bus_type);
            newfolder.SetRootHardwareInfo(hwinfo);
            newfolder.SetRootDorlenexInfo(irdinfo);
            foreach (MasterDataMacro child in m_macros)
            {
                newfolder.Add(child.GetConfigAsNewFormat(hwinfo, dorlenex_map, bus_type));
            }
            _ = newfolder.Configuration;
            return newfolder;
        }
    }
}

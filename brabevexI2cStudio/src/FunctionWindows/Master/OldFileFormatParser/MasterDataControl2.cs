/*
 * Holds the top of a serialized document body, which is either a MasterDataFolder or a
 * MasterDataMacroList, and hands conversion to whichever one is present. The nested
 * VisualProperties type reads nothing from its data, so such entries load but carry nothing.
 * OnDeserialization runs after the constructor and creates a folder when neither entry was found,
 * so after the callback at least one of the two fields is set.
 */
using System;
using System.Runtime.Serialization;

namespace brabevex.I2cStudio.FunctionWindows.Master.OldFileFormatParser
{
    public class MasterResultListFormat
    {
        [Serializable()]
        public class VisualProperties : ISerializable
        {
            public VisualProperties() { }

            /// <summary>
            /// Reads no entries, so any stored visual properties are accepted and then discarded.
            /// </summary>
            protected VisualProperties(SerializationInfo info, StreamingContext context)
            {
            }

            public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
            {
                throw new System.Exception("Not supported.");
            }
        }
    }
    
    [Serializable()]
    public class MasterDataControl2 : ISerializable, IDeserializationCallback
    {
        private MasterDataFolder m_data_folder;
        private MasterDataMacroList m_data_macro_list;
        /// <summary>
        /// Only loaded. GetConfigAsNewFormat does not use this value.
        /// </summary>
        private MasterResultListFormat.VisualProperties m_visual_properties;
        
        /// <summary>
        /// Starts with an empty folder and no macro list, which matches the folder branch of
        /// GetConfigAsNewFormat.
        /// </summary>
        public MasterDataControl2()
        {
            m_data_folder = new MasterDataFolder();
            m_data_macro_list = null;
            m_visual_properties = new MasterResultListFormat.VisualProperties();
        }

        // The special constructor is used to deserialize values.
        protected MasterDataControl2(SerializationInfo info, StreamingContext context)
        {
            // Reset the property value using the GetValue method.
            try { m_data_folder = (MasterDataFolder)info.GetValue("MasterDataFolder", typeof(MasterDataFolder)); }
            catch (SerializationException) { m_data_folder = null; }
            try { m_data_macro_list = (MasterDataMacroList)info.GetValue("MasterDataMacroList", typeof(MasterDataMacroList)); }
            catch (SerializationException) { m_data_macro_list = null; }
            try { m_visual_properties = (MasterResultListFormat.VisualProperties)info.GetValue("m_visual_properties", typeof(MasterResultListFormat.VisualProperties)); }
            catch (SerializationException) { m_visual_properties = new MasterResultListFormat.VisualProperties(); }
        }

        /// <summary>
        /// For example, a record with neither entry gets an empty folder here, so conversion
        /// returns an empty folder instead of reaching the macro-list branch.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            if (m_data_folder == null && m_data_macro_list == null)
            {
                m_data_folder = new MasterDataFolder();
            }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            throw new System.Exception("Not supported.");
        }

        public brabevex.I2cStudio.MasterDataFolder GetConfigAsNewFormat(brabevex.I2cApi.DotNet.HardwareInfo hwinfo, brabevex.I2cApi.DotNet.DorlenexMap dorlenex_map, brabevex.I2cApi.DotNet.Board.BusTypes bus_type)
        {
            // The folder wins when both entries are present. Its result is cast to the
            // MasterDataFolder return type.
            if (m_data_folder != null)
                return (brabevex.I2cStudio.MasterDataFolder)(this.m_data_folder.GetConfigAsNewFormat(hwinfo, dorlenex_map, bus_type));
            else
                return this.m_data_macro_list.GetConfigAsNewFormat(hwinfo, dorlenex_map, bus_type);
        }
    }
}

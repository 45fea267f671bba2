/*
 * Reads a serialized command record field by field, putting a fixed default in place of any entry
 * that is missing, and then builds the matching I2cStudio.MasterDataCommandDorlenex from it. The
 * deserialization constructor fills the private fields, and GetConfigAsNewFormat reads them
 * afterwards. GetObjectData throws, so instances can be read from a stream but never written.
 */
using System;
using System.Runtime.Serialization;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio.FunctionWindows.Master.OldFileFormatParser
{
    [Serializable()]
    public class MasterDataCommandDorlenex : IMasterDocumentElement, ISerializable
    {
        private String m_cmd_description;
        private brabevex.I2cApi.DotNet.I2cAddress m_i2c_address;
        private bool m_direction_get;
        /// <summary>
        /// Pairs by index with m_value_contents, because conversion gives the ConfigAsNewFormat key
        /// of entry i the string at position i. m_selected_value chooses the entry used as the
        /// default path.
        /// </summary>
        private DorlenexValuePath[] m_selected_group;
        private int m_selected_value;
        private bool m_enabled;
        private string m_user_defined_name;
        private bool m_name_defined_by_user;
        private string[] m_value_contents;

        // The special constructor is used to deserialize values.
        protected MasterDataCommandDorlenex(SerializationInfo info, StreamingContext context)
        {
            // Reset the property value using the GetValue method.
            try { m_cmd_description = info.GetString("CommandDescription"); } catch (SerializationException) { m_cmd_description = "Unknown"; }
            // Each try catches only SerializationException, which SerializationInfo throws when a
            // key is absent. A record that lacks a field therefore still loads, with the value
            // from the catch block.
            try { m_i2c_address = (brabevex.I2cApi.DotNet.I2cAddress)info.GetValue("m_address", typeof(brabevex.I2cApi.DotNet.I2cAddress)); } catch (SerializationException) { m_i2c_address = new brabevex.I2cApi.DotNet.I2cAddress(); }
            try { m_direction_get = info.GetBoolean("m_direction_get"); } catch (SerializationException) { m_direction_get = false; }
            try { m_selected_group = (DorlenexValuePath[])info.GetValue("m_selected_group", typeof(DorlenexValuePath[])); } catch (SerializationException) { m_selected_group = new DorlenexValuePath[0]; }
            try { m_selected_value = info.GetInt32("m_selected_value"); } catch (SerializationException) { m_selected_value = 0; }
            try { m_enabled = info.GetBoolean("m_enabled"); } catch (SerializationException) { m_enabled = false; }
            try { m_user_defined_name = info.GetString("m_user_defined_name"); } catch (SerializationException) { m_user_defined_name = "Unknown"; }
            try { m_name_defined_by_user = info.GetBoolean("m_name_defined_by_user"); } catch (SerializationException) { m_name_defined_by_user = false; }
            try { m_value_contents = (string[])info.GetValue("m_value_contents", typeof(string[])); } catch (SerializationException) { m_value_contents = new string[0]; }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            throw new System.Exception("Not supported.");
        }

        public brabevex.I2cStudio.IMasterDocumentElement GetConfigAsNewFormat(HardwareInfo hwinfo, DorlenexMap dorlenex_map, Board.BusTypes bus_type)
        {
            brabevex.I2cStudio.MasterDataCommandDorlenex newformat;
            brabevex.I2cStudio.MasterDataCommandDorlenex.DIRECTION direction;
            // False maps to SET and true maps to GET. The field defaults to false, so a record
            // without it becomes a SET command.
            if (m_direction_get == false)
                direction = brabevex.I2cStudio.MasterDataCommandDorlenex.DIRECTION.SET;
            else
                direction = brabevex.I2cStudio.MasterDataCommandDorlenex.DIRECTION.GET;
            // A new MasterDorlenexInfo carrying the caller's map is made first, because both the
            // constructor and SetupDefaultValues take it.
            MasterDorlenexInfo irdinfo = new MasterDorlenexInfo(null);
            irdinfo.SetDorlenexMap(dorlenex_map);
            newformat = new brabevex.I2cStudio.MasterDataCommandDorlenex(irdinfo);
            // For example, with m_selected_value = 1 the default path is
            // m_selected_group[1].ConfigAsNewFormat. Enabled and Name are assigned after the
            // defaults are set up.
            newformat.SetupDefaultValues(irdinfo, this.m_i2c_address, this.m_selected_group[this.m_selected_value].ConfigAsNewFormat, direction);
            newformat.Enabled = this.m_enabled;
            newformat.Name = this.m_cmd_description;
            // For example, group [A, B] with contents ["1", "2"] sets this[A] = "1" and this[B] =
            // "2".
            for (int i = 0; i < m_selected_group.Length; i++)
            {
                newformat[this.m_selected_group[i].ConfigAsNewFormat] = this.m_value_contents[i];
            }
            return newformat;
        }
    }
}

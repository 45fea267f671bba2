/*
 * Loads a serialized bus command record with a default for each field, resolves its data bytes in
 * two stages, and converts it into an I2cStudio.MasterDataCommandSmb. The constructor only
 * captures the raw data entry in m_data_array_orig. OnDeserialization, which the formatter calls
 * after the object graph is rebuilt, turns that raw entry into m_data_array. GetConfigAsNewFormat
 * then copies m_data_array, so conversion relies on the callback having run.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace brabevex.I2cStudio.FunctionWindows.Master.OldFileFormatParser
{
    [Serializable()]
    public class MasterDataCommandSmb : IMasterDocumentElement, ISerializable, IDeserializationCallback
    {
        private String m_cmd_description;
        private byte m_cmd_code;
        private brabevex.I2cApi.DotNet.I2cAddress m_i2c_address;
        private bool m_pec;
        private bool m_rx;
        private string m_type_descriptor;
        private ushort m_word_data;
        private byte m_byte_data;
        private bool m_enabled;
        private Byte[] m_data_array;
        /// <summary>
        /// Holds a byte[] or a string, depending on which entry the record had, or null if it had
        /// neither. OnDeserialization resolves this value into m_data_array.
        /// </summary>
        private object m_data_array_orig;

        // The special constructor is used to deserialize values.
        protected MasterDataCommandSmb(SerializationInfo info, StreamingContext context)
        {
            // Reset the property value using the GetValue method.
            try { m_cmd_description = info.GetString("CommandDescription"); } catch (SerializationException) { m_cmd_description = "Unknown"; }
            try { m_cmd_code = info.GetByte("CommandCode"); } catch (SerializationException) { m_cmd_code = 0; }
            try { m_i2c_address = (brabevex.I2cApi.DotNet.I2cAddress)info.GetValue("I2cAddress", typeof(brabevex.I2cApi.DotNet.I2cAddress)); } catch (SerializationException) { m_i2c_address = new brabevex.I2cApi.DotNet.I2cAddress(); }
            try { m_pec = info.GetBoolean("PEC"); } catch (SerializationException) { m_pec = false; }
            try { m_rx = info.GetBoolean("RX"); } catch (SerializationException) { m_rx = false; }
            // Stores the descriptor as text. GetConfigAsNewFormat turns it into a descriptor
            // object with SmbMessageTypeDescriptor.GetDescriptorById.
            try { m_type_descriptor = info.GetString("TypeDescriptor"); } catch (SerializationException) { m_type_descriptor = "Send Byte"; }
            try { m_word_data = info.GetUInt16("WordData"); } catch (SerializationException) { m_word_data = 0; }
            try { m_byte_data = info.GetByte("ByteData"); } catch (SerializationException) { m_byte_data = 0; }
            // Unlike the other flags in this record, a missing enabled entry defaults to true.
            try { m_enabled = info.GetBoolean("m_enabled"); } catch(SerializationException) { m_enabled = true; }
            try { m_data_array_orig = info.GetValue("m_data_array", typeof(byte[])); }
            catch (SerializationException)
            {
            }
            // This entry is read after "m_data_array", so when a record has both, the "dataString"
            // text replaces the byte array. When a record has neither, the field stays null.
            try { m_data_array_orig = info.GetString("dataString"); }
            catch (SerializationException)
            {
            }
        }

        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // A record with no data entry gets an empty array instead of null, so conversion still
            // has an array to copy into its List.
            if (m_data_array_orig == null)
            {
                m_data_array = new byte[0];
                return;
            }
            // The as cast gives null for a string, which sends the value on to the text parser. A
            // stored byte[] is used directly.
            m_data_array = (m_data_array_orig as byte[]);
            if (m_data_array == null)
            {
                m_data_array = DataStringParser.DataStringToByteArray((string)m_data_array_orig);
            }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            throw new System.Exception("Not supported.");
        }

        public brabevex.I2cStudio.IMasterDocumentElement GetConfigAsNewFormat(brabevex.I2cApi.DotNet.HardwareInfo hwinfo, brabevex.I2cApi.DotNet.DorlenexMap dorlenex_map, brabevex.I2cApi.DotNet.Board.BusTypes bus_type)
        {
            // DataArray receives a new List copied from m_data_array, so the new command does not
            // share the array.
            return new brabevex.I2cStudio.MasterDataCommandSmb()
            {
                Address = this.m_i2c_address,
                ByteData = this.m_byte_data,
                CommandCode = this.m_cmd_code,
                DataArray = new List<byte>(this.m_data_array),
                Enabled = this.m_enabled,
                Name = this.m_cmd_description,
                Pec = this.m_pec,
                RxBit = this.m_rx,
                TypeDescriptor = SmbMessageTypeDescriptor.GetDescriptorById(this.m_type_descriptor),
                WordData = this.m_word_data
            };
        }
    }
}

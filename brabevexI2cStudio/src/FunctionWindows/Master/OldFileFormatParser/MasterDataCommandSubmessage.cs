/*
 * Loads one serialized transfer segment (address, byte count, transmit data and file settings),
 * using a default for each field, and exposes it as an I2cStudio.MasterDataCommandSubmessage
 * through the ConfigAsNewFormat property. Transmit data may be stored as bytes or as text. The
 * constructor keeps the raw value and OnDeserialization converts it, so the property is read after
 * deserialization completes. Unlike the command classes, this type does not implement
 * IMasterDocumentElement.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace brabevex.I2cStudio.FunctionWindows.Master.OldFileFormatParser
{
    [Serializable()]
    public class MasterDataCommandSubmessage : ISerializable, IDeserializationCallback
    {
        private brabevex.I2cApi.DotNet.I2cAddress m_address;
        private int m_num_bytes;
        private byte[] m_tx_data;
        /// <summary>
        /// Holds the raw stored transmit data as a byte[] or a string. It defaults to an empty byte
        /// array when the entry is missing.
        /// </summary>
        private object m_tx_data_orig;
        private bool m_is_receive_message;
        private string m_file_name;
        private bool m_is_binary_file;
        private bool m_is_asc_hex_file;
        private bool m_is_int_hex_file;

        protected MasterDataCommandSubmessage(SerializationInfo info, StreamingContext context)
        {
            try { m_address = (brabevex.I2cApi.DotNet.I2cAddress)info.GetValue("m_address", typeof(brabevex.I2cApi.DotNet.I2cAddress)); } catch (SerializationException) { m_address = new brabevex.I2cApi.DotNet.I2cAddress(); }
            // A missing byte count defaults to 1. The property later casts the count to uint.
            try { m_num_bytes = info.GetInt32("m_num_bytes"); } catch (SerializationException) { m_num_bytes = 1; }
            try { m_tx_data_orig = info.GetValue("m_tx_data", typeof(object)); } catch (SerializationException) { m_tx_data_orig = new byte[0]; }
            try { m_is_receive_message = info.GetBoolean("m_is_receive_message"); } catch (SerializationException) { m_is_receive_message = false; }
            try { m_file_name = info.GetString("m_file_name"); } catch (SerializationException) { m_file_name = ""; }
            try { m_is_binary_file = info.GetBoolean("m_is_binary_file"); } catch (SerializationException) { m_is_binary_file = false; }
            try { m_is_asc_hex_file = info.GetBoolean("m_is_asc_hex_file"); } catch (SerializationException) { m_is_asc_hex_file = false; }
            try { m_is_int_hex_file = info.GetBoolean("m_is_int_hex_file"); } catch (SerializationException) { m_is_int_hex_file = false; }
        }

        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // This is an exact type check. A byte[] is used as it is, and any other value is cast
            // to string and parsed by DataStringParser.DataStringToByteArray.
            if (m_tx_data_orig.GetType() == typeof(byte[]))
                m_tx_data = (byte[])m_tx_data_orig;
            else
                m_tx_data = DataStringParser.DataStringToByteArray((string)m_tx_data_orig);
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            throw new System.Exception("Not supported.");
        }


        /// <summary>
        /// Builds a new object on each read and copies Data into a new List, so callers never share
        /// m_tx_data. For example, m_num_bytes = 4 gives NumOfBytes = 4.
        /// </summary>
        public brabevex.I2cStudio.MasterDataCommandSubmessage ConfigAsNewFormat
        {
            get
            {
                return new brabevex.I2cStudio.MasterDataCommandSubmessage(m_is_receive_message, m_address)
                {
                    Data = new List<byte>(m_tx_data),
                    FileName = m_file_name,
                    IsBinaryFile = m_is_binary_file,
                    IsIntelHexFile = m_is_int_hex_file,
                    IsAsciiHexFile = m_is_asc_hex_file,
                    NumOfBytes = (uint)m_num_bytes
                };
            }
        }
    }
}

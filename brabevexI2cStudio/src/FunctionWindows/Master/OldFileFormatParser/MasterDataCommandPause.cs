/*
 * Loads a serialized pause command, using defaults for missing entries, and converts it into an
 * I2cStudio.MasterDataCommandPause that keeps the enabled flag, the name and the delay.
 */
using System;
using System.Runtime.Serialization;

namespace brabevex.I2cStudio.FunctionWindows.Master.OldFileFormatParser
{
    [Serializable()]
    public class MasterDataCommandPause : IMasterDocumentElement, ISerializable
    {
        private bool m_enabled;
        private string m_command_description;
        private decimal m_delay;

        // The special constructor is used to deserialize values.
        protected MasterDataCommandPause(SerializationInfo info, StreamingContext context)
        {
            // Reset the property value using the GetValue method.
            try { m_command_description = info.GetString("CommandDescription"); } catch (SerializationException) { m_command_description = "Unknown"; }
            // If the "Delay" entry is missing, the delay defaults to 1, and conversion passes that
            // value on unchanged.
            try { m_delay = info.GetDecimal("Delay"); } catch (SerializationException) { m_delay = 1; }
            try { m_enabled = info.GetBoolean("Enabled"); } catch (SerializationException) { m_enabled = false; }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            throw new System.Exception("Not supported.");
        }

        public brabevex.I2cStudio.IMasterDocumentElement GetConfigAsNewFormat(brabevex.I2cApi.DotNet.HardwareInfo hwinfo, brabevex.I2cApi.DotNet.DorlenexMap dorlenex_map, brabevex.I2cApi.DotNet.Board.BusTypes bus_type)
        {
            brabevex.I2cStudio.MasterDataCommandPause newformat = new brabevex.I2cStudio.MasterDataCommandPause();
            newformat.Enabled = this.m_enabled;
            // A delay of zero or less is replaced with 0.001, so the converted pause always has a
            // positive delay. For example, a stored 0 becomes 0.001 and a stored 2.5 stays 2.5.
            if (m_delay > 0)
                newformat.DelayAsDecimal = m_delay;
            else
                newformat.DelayAsDecimal = (decimal)0.001;
            newformat.Name = this.m_command_description;
            return newformat;
        }
    }
}

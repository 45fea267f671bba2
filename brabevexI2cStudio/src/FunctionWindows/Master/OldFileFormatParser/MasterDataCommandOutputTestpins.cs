/*
 * Loads a serialized test-pin output command, using defaults for absent entries, and converts it
 * into an I2cStudio.MasterDataCommandOutputTestpins. The pin outputs of the new command come from
 * the stored TestpinCondition, and GetObjectData refuses serialization in the other direction.
 */
using System;
using System.Runtime.Serialization;

namespace brabevex.I2cStudio.FunctionWindows.Master.OldFileFormatParser
{
    [Serializable()]
    public class MasterDataCommandOutputTestpins : IMasterDocumentElement, ISerializable
    {
        private bool m_enabled;
        private string m_command_description;
        /// <summary>
        /// Holds the output state of each pin. If the "BitstatesOutput" entry is missing, the
        /// condition is empty and conversion sets no pins.
        /// </summary>
        private TestpinCondition m_bitstates_output;

        // The special constructor is used to deserialize values.
        protected MasterDataCommandOutputTestpins(SerializationInfo info, StreamingContext context)
        {
            // Reset the property value using the GetValue method.
            try { m_command_description = info.GetString("CommandDescription"); } catch (SerializationException) { m_command_description = "Unknown"; }
            try { m_bitstates_output = (TestpinCondition)info.GetValue("BitstatesOutput", typeof(TestpinCondition)); } catch (SerializationException) { m_bitstates_output = new TestpinCondition(); }
            try { m_enabled = info.GetBoolean("Enabled"); } catch (SerializationException) { m_enabled = false; }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            throw new System.Exception("Not supported.");
        }

        public brabevex.I2cStudio.IMasterDocumentElement GetConfigAsNewFormat(brabevex.I2cApi.DotNet.HardwareInfo hwinfo, brabevex.I2cApi.DotNet.DorlenexMap dorlenex_map, brabevex.I2cApi.DotNet.Board.BusTypes bus_type)
        {
            brabevex.I2cStudio.MasterDataCommandOutputTestpins newformat = new brabevex.I2cStudio.MasterDataCommandOutputTestpins();
            newformat.Enabled = this.m_enabled;
            newformat.Name = this.m_command_description;
            // ConfigAsNewFormat builds a new list on every read, both for the bound check and for
            // each element. Pin i gets element i, so [HIGH, LOW] sets pin 0 HIGH and pin 1 LOW.
            for (int i = 0; i < m_bitstates_output.ConfigAsNewFormat.Count; i++)
            {
                newformat.SetTestpinOut(i,
                                        m_bitstates_output.ConfigAsNewFormat[i]);
            }
            return newformat;
        }
    }
}

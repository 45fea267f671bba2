/*
 * Loads a serialized test-pin input condition command, using defaults, and converts it into an
 * I2cStudio.MasterDataCommandTestpinCondition. Conversion gives each input pin one state, one
 * timeout and one timeout-enabled flag. The stored states come first, and DONTCARE entries then
 * pad the lists up to hwinfo.TestpinsIn, so the per-pin lists stay the same length.
 */
using System;
using System.Runtime.Serialization;

namespace brabevex.I2cStudio.FunctionWindows.Master.OldFileFormatParser
{
    [Serializable()]
    public class MasterDataCommandTestpinCondition : IMasterDocumentElement, ISerializable
    {
        private bool m_enabled;
        private string m_command_description;
        /// <summary>
        /// This single stored timeout is copied to every pin. It defaults to 1.0 when the entry is
        /// missing.
        /// </summary>
        private decimal m_timeout;
        private bool m_timeout_enabled;
        private TestpinCondition m_bitstates_input;

        protected MasterDataCommandTestpinCondition(SerializationInfo info, StreamingContext context)
        {
            // Reset the property value using the GetValue method.
            try { m_command_description = info.GetString("CommandDescription"); } catch (SerializationException) { m_command_description = "Unknown"; }
            try { m_bitstates_input = (TestpinCondition)info.GetValue("BitstatesInput", typeof(TestpinCondition)); } catch (SerializationException) { m_bitstates_input = new TestpinCondition(); }
            try { m_timeout = info.GetDecimal("Timeout"); } catch (SerializationException) { m_timeout = 1.0M; }
            try { m_timeout_enabled = info.GetBoolean("TimeoutEnabled"); } catch (SerializationException) { m_timeout_enabled = false; }
            try { m_enabled = info.GetBoolean("Enabled"); } catch (SerializationException) { m_enabled = false; }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            throw new System.Exception("Not supported.");
        }

        public brabevex.I2cStudio.IMasterDocumentElement GetConfigAsNewFormat(brabevex.I2cApi.DotNet.HardwareInfo hwinfo, brabevex.I2cApi.DotNet.DorlenexMap dorlenex_map, brabevex.I2cApi.DotNet.Board.BusTypes bus_type)
        {
            brabevex.I2cStudio.MasterDataCommandTestpinCondition newformat = new brabevex.I2cStudio.MasterDataCommandTestpinCondition();
            newformat.Enabled = this.m_enabled;
            newformat.Name = this.m_command_description;
            DecimalList timeoutlist = new DecimalList();
            BooleanList enabled_list = new BooleanList();
            // i is declared outside both loops, so the padding loop continues from the index where
            // the stored states ended.
            int i = 0;
            for (; i < m_bitstates_input.ConfigAsNewFormat.Count; i++)
            {
                newformat.SetTestpinIn(i, m_bitstates_input.ConfigAsNewFormat[i]);
                // A timeout of zero or less becomes 0.001 for that pin.
                if (this.m_timeout > 0)
                    timeoutlist.Add(this.m_timeout);
                else
                    timeoutlist.Add(0.001M);
                // The timeout flag follows the stored setting only on pins that test a level.
                // DONTCARE pins always get false.
                if(newformat.GetTestpinIn(i) != BitState.DONTCARE)
                    enabled_list.Add(this.m_timeout_enabled);
                else                    
                    enabled_list.Add(false);

            }
            // For example, two stored states with hwinfo.TestpinsIn = 4 add pins 2 and 3 as
            // DONTCARE with their timeout disabled. If the stored states already reach TestpinsIn,
            // this loop does not run.
            for (; i < hwinfo.TestpinsIn; i++)
            {
                newformat.SetTestpinIn(i, BitState.DONTCARE);
                if (this.m_timeout > 0)
                    timeoutlist.Add(this.m_timeout);
                else
                    timeoutlist.Add(0.001M);
                enabled_list.Add(false);
            }
            // Both lists are assigned whole after the loops, so each holds exactly one entry per
            // pin set above.
            newformat.TimeoutAsDecimal = timeoutlist;
            newformat.TimeoutEnabled = enabled_list;
            return newformat;
        }
    }
}

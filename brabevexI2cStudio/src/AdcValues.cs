using System;
using System.Runtime.Serialization;
using System.Collections;
using System.Collections.Generic;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Definition of the settings for the ADC that are automatically
    /// serializable to XML.
    /// </summary>
    [Serializable]
    public class AdcValues : ISerializable, ICloneable, IEquatable<AdcValues>
    {
        /// <summary>
        /// The sampling rate
        /// </summary>
        public int SamplingRate;

        /// <summary>
        /// the number of samples that are stored _before_ the trigger
        /// event happens.
        /// </summary>
        public int PreTrigger;

        /// <summary>
        /// Also react to a i2c start
        /// </summary>
        public bool UseStartAsTrigger;

        /// <summary>
        /// Also react to an i2c stop
        /// </summary>
        public bool UseStopAsTrigger;

        /// <summary>
        /// Also react to an acknowledge
        /// </summary>
        public bool UseAckAsTrigger;

        /// <summary>
        /// Also react to a none acknowledge
        /// </summary>
        public bool UseNackAsTrigger;

        /// <summary>
        /// Use an I2c error as trigger also.
        /// </summary>
        public bool UseErrorAsTrigger;

        /// <summary>
        /// Use Test pin 1 as trigger also.
        /// </summary>
        public bool UseTestpin1AsTrigger;

        /// <summary>
        /// Use Test pin 2 as trigger also.
        /// </summary>
        public bool UseTestpin2AsTrigger;

        /// <summary>
        /// the message count for message count trigger.
        /// </summary>
        public byte MessageCountTrigger;

        /// <summary>
        /// The data pattern to look for
        /// </summary>
        public ArrayListByte DataTrigger;

        /// <summary>
        /// The data pattern care bits
        /// </summary>
        public ArrayListByte DataTriggerDontCare;

        /// <summary>
        /// type of trigger to be used.
        /// </summary>
        public enum TriggerType
        {
            /// <summary>
            /// event trigger
            /// </summary>
            EVENT_TRIGGER = 0,
            /// <summary>
            /// trigger at the nth message
            /// </summary>
            MESSAGE_COUNT_TRIGGER = 1,
            /// <summary>
            /// Enhanced trigger
            /// </summary>
            ENHANCED_TRIGGER = 2
        }

        /// <summary>
        /// Type of trigger which is used.
        /// </summary>
        public TriggerType TypeOfTrigger;

        /// <summary>
        /// Restart the ADC automatically, after the sample data has beed
        /// sucessfully read from the ADC.
        /// </summary>
        public bool AutomaticRestart;

        /// <summary>
        /// Default Constructor for the settings to 
        /// initialize the object with sane values.
        /// </summary>
        public AdcValues()
        {
            // SamplingRate stays 0 here. MakeValidForHardware replaces it with a listed hardware
            // rate when the list is non-empty and does not contain 0.
            PreTrigger = 1000;
            UseStartAsTrigger = true;
            //By default we want the adc to use the data array as trigger,
            //otherwise it should always trigger.
            DataTrigger = new ArrayListByte();

            //The starttrigger was first added without default value in the configuration file, which generated an error
            //on loading.  (This gave the error for this case:
            //System.InvalidCastException: Unable to cast object of type 'System.TimeSpan' to type 'System.Boolean'.
            //at System.Xml.Serialization.ReflectionXmlSerializationReader.ToBoolean(Object value)
            //at SetTriggerStart(XmlSerializationReader1 , Object )
            //at System.Xml.Serialization.XmlSerializationReaderInterpreter.InvokeMemberBindings(WriteCallbackInfo callbackInfo, XmlSerializationReader reader)
            //at System.Xml.Serialization.XmlSerializationReaderInterpreter.Deserialize(XmlSerializationReader reader, String rootTag, String defaultNamespace)
            //at I2cStudio.I2cStudio.XmlSerializationReader1.Read6_SettingsAdc()
            //at System.Xml.Serialization.XmlSerializationReaderInterpreter.InvokeMemberBindings(WriteCallbackInfo callbackInfo, XmlSerializationReader reader)
            //at System.Xml.Serialization.XmlSerializationReaderInterpreter.Deserialize(XmlSerializationReader reader, String rootTag, String defaultNamespace)
            //at System.Xml.Serialization.XmlSerializer.Deserialize(XmlReader xmlReader, String encodingStyle)
            //at System.Xml.Serialization.XmlSerializer.Deserialize(XmlReader xmlReader)
            //)
            //
            //To help settings files for other files we now always use the same default setting as in the constructor.
            this.DataTriggerDontCare = new ArrayListByte();
        }

        //Create a new settings in the case of a new I2cStudio serialization version.

        protected AdcValues(SerializationInfo info, StreamingContext context)
        {
            // This constructor does not run AdcValues(), so a key missing from the stream leaves
            // its field at the type default (0, false), not at the constructor value. A missing
            // PreTrigger reads back as 0, not 1000. Each key has its own try, so one absent key
            // does not stop the others from loading.
            try
            {
                SamplingRate = info.GetInt32("SamplingRate");
            }
            catch (SerializationException)
            {
                //leave default, it will be deserialized anyway.
            }

            try
            {
                PreTrigger = info.GetInt32("PreTrigger");
            }
            catch (SerializationException)
            {
                //leave default, it will be deserialized anyway.
            }

            try
            {
                UseStartAsTrigger = info.GetBoolean("TriggerStart");
            }
            catch (SerializationException)
            {
                //leave default, it will be deserialized anyway.
            }

            try
            {
                UseStopAsTrigger = info.GetBoolean("TriggerStop");
            }
            catch (SerializationException)
            {
                //leave default, it will be deserialized anyway.
            }

            try
            {
                UseAckAsTrigger = info.GetBoolean("TriggerAck");
            }
            catch (SerializationException)
            {
                //leave default, it will be deserialized anyway.
            }

            try
            {
                UseNackAsTrigger = info.GetBoolean("TriggerNack");
            }
            catch (SerializationException)
            {
                //leave default, it will be deserialized anyway.
            }

            try
            {
                UseErrorAsTrigger = info.GetBoolean("TriggerError");
            }
            catch (SerializationException)
            {
                //leave default, it will be deserialized anyway.
            }

            try
            {
                UseTestpin1AsTrigger = info.GetBoolean("TriggerPin1");
            }
            catch (SerializationException)
            {
                //leave default, it will be deserialized anyway.
            }

            try
            {
                UseTestpin2AsTrigger = info.GetBoolean("TriggerPin2");
            }
            catch (SerializationException)
            {
                //leave default, it will be deserialized anyway.
            }

            try
            {
                MessageCountTrigger = info.GetByte("TriggerMessageCount");
            }
            catch (SerializationException)
            {
                //leave default, it will be deserialized anyway.
            }

            try
            {
                DataTrigger = (ArrayListByte)info.GetValue("TriggerData", typeof(ArrayListByte));
            }
            catch (SerializationException)
            {
                // Both pattern lists get an empty list instead of staying null, because Clone,
                // GetHashCode and MakeValidForHardware use them without a null check.
                DataTrigger = new ArrayListByte();
            }

            try
            {
                DataTriggerDontCare = (ArrayListByte)info.GetValue("TriggerDontCare", typeof(ArrayListByte));
            }
            catch (SerializationException)
            {
                DataTriggerDontCare = new ArrayListByte();
            }

            try
            {
                // The enum is read back by type because GetObjectData stores it as an object.
                TypeOfTrigger = (TriggerType)info.GetValue("TypeOfTrigger", typeof(TriggerType));
            }
            catch (SerializationException)
            {
                //leave default, it will be deserialized anyway.
            }

            try
            {
                AutomaticRestart = info.GetBoolean("AutomaticRestart");
            }
            catch (SerializationException)
            {
                //leave default, it will be deserialized anyway.
            }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // This name is written into the stream as the assembly in which the formatter looks up
            // the type when reading it back.
            info.AssemblyName = "I2cStudio";
            // Each key here must match the one read in the serialization constructor. Renaming
            // only one side loses that value on load without any error.
            info.AddValue("SamplingRate", SamplingRate);
            info.AddValue("PreTrigger", PreTrigger);
            info.AddValue("TriggerStart", UseStartAsTrigger);
            info.AddValue("TriggerStop", UseStopAsTrigger);
            info.AddValue("TriggerAck", UseAckAsTrigger);
            info.AddValue("TriggerNack", UseNackAsTrigger);
            info.AddValue("TriggerError", UseErrorAsTrigger);
            info.AddValue("TriggerPin1", UseTestpin1AsTrigger);
            info.AddValue("TriggerPin2", UseTestpin2AsTrigger);
            info.AddValue("TriggerMessageCount", MessageCountTrigger);
            info.AddValue("TriggerData", this.DataTrigger);
            info.AddValue("TriggerDontCare", this.DataTriggerDontCare);
            info.AddValue("TypeOfTrigger", this.TypeOfTrigger);
            info.AddValue("AutomaticRestart", this.AutomaticRestart);
        }

        /// <summary>
        /// This function compares if two instances of AdcValues are really equal in there contents.
        /// it is used whenever a settings is modified, to check if the user needs to be asked whether settings should be
        /// saved on closing of a settings file.
        /// </summary>
        /// <param name="v">Settings to compare with. (Another instance)</param>
        /// <returns>true when both values are equal, false when not.</returns>
        public bool Equals(AdcValues v)
        {
            if (v == null) //if not a v at all, they can't be equal I think...
                return false;


            //check if all members are equal.
            if (this.SamplingRate != v.SamplingRate || this.PreTrigger != v.PreTrigger)
            {
                return false;
            }

            if (this.UseStartAsTrigger != v.UseStartAsTrigger ||
                this.UseStopAsTrigger != v.UseStopAsTrigger ||
                this.UseAckAsTrigger != v.UseAckAsTrigger ||
                this.UseNackAsTrigger != v.UseNackAsTrigger ||
                this.UseErrorAsTrigger != v.UseErrorAsTrigger ||
                this.UseTestpin1AsTrigger != v.UseTestpin1AsTrigger ||
                this.UseTestpin2AsTrigger != v.UseTestpin2AsTrigger)
            {
                return false;
            }

            if (this.MessageCountTrigger != v.MessageCountTrigger)
            {
                return false;
            }

            if (!this.DataTrigger.Equals(v.DataTrigger))
            {
                return false;
            }

            if (!this.DataTriggerDontCare.Equals(v.DataTriggerDontCare))
            {
                return false;
            }

            if (this.TypeOfTrigger != v.TypeOfTrigger)
            {
                return false;
            }

            if (this.AutomaticRestart != v.AutomaticRestart)
            {
                return false;
            }
            //if we are here, everything has been equal.
            return true;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            // Objects of another type become null through the as cast, so they compare unequal.
            return Equals(obj as AdcValues);
        }

        /// <summary>
        /// Clone the ADC settings.
        /// </summary>
        /// <returns>new instance of the ADC settings.</returns>
        public object Clone()
        {
            // The clone starts from the default constructor and then has every field copied. A
            // field added to the class but not copied here keeps its constructor value in the
            // clone.
            AdcValues clone = new AdcValues();
            clone.SamplingRate = this.SamplingRate;
            clone.PreTrigger = this.PreTrigger;
            clone.UseStartAsTrigger = this.UseStartAsTrigger;
            clone.UseStopAsTrigger = this.UseStopAsTrigger;
            clone.UseAckAsTrigger = this.UseAckAsTrigger;
            clone.UseNackAsTrigger = this.UseNackAsTrigger;
            clone.UseErrorAsTrigger = this.UseErrorAsTrigger;
            clone.UseTestpin1AsTrigger = this.UseTestpin1AsTrigger;
            clone.UseTestpin2AsTrigger = this.UseTestpin2AsTrigger;
            clone.MessageCountTrigger = this.MessageCountTrigger;
            clone.DataTrigger = (ArrayListByte)this.DataTrigger.Clone();
            clone.DataTriggerDontCare = (ArrayListByte)this.DataTriggerDontCare.Clone();
            clone.TypeOfTrigger = this.TypeOfTrigger;
            clone.AutomaticRestart = this.AutomaticRestart;
            return clone;
        }

        /// <summary>
        /// Return the hashcode of this instance, teh hashcode is calculated with an xor
        /// of all member variables and this ensures that the hashcode is always the same
        /// for equal instances.
        /// </summary>
        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Every member compared in Equals is folded in here. A member added to one must be
            // added to the other, so that equal instances keep equal hashes.
            return this.SamplingRate.GetHashCode() ^
                    this.PreTrigger.GetHashCode() ^
                    this.UseStartAsTrigger.GetHashCode() ^
                    this.UseStopAsTrigger.GetHashCode() ^
                    this.UseAckAsTrigger.GetHashCode() ^
                    this.UseNackAsTrigger.GetHashCode() ^
                    this.UseErrorAsTrigger.GetHashCode() ^
                    this.UseTestpin1AsTrigger.GetHashCode() ^
                    this.UseTestpin2AsTrigger.GetHashCode() ^
                    this.MessageCountTrigger.GetHashCode() ^
                    this.DataTrigger.GetHashCode() ^
                    this.DataTriggerDontCare.GetHashCode() ^
                    this.TypeOfTrigger.GetHashCode() ^
                    this.AutomaticRestart.GetHashCode();
        }

        /// <summary>
        /// Make sure the settings are valid for a specific hardware connected.
        /// </summary>
        /// <param name="hwinfo">Hardware specific information to limit settings to.</param>
        public void MakeValidForHardware(HardwareInfo hwinfo)
        {
            // make sure the sampling rate is valid,
            // we don't use it at that rate then, using the highest available.
            if (!((ICollection<uint>)hwinfo.AdcSamplingrate).Contains((uint)this.SamplingRate))
            {
                // Get first sampling rate bigger or equal to 1M
                foreach (uint rate in hwinfo.AdcSamplingrate)
                {
                    // The list is walked in its own order, taking each rate in turn. The result is
                    // the first listed rate of at least 1000000, or the last listed rate if none
                    // reaches it. Example: {100000, 400000, 1000000, 3400000} gives 1000000, and
                    // {100000, 400000} gives 400000. An empty list leaves SamplingRate unchanged.
                    this.SamplingRate = (int)rate;
                    if (this.SamplingRate >= 1000000)
                        break;
                }
            }

            // If we can't do so much pretrigger, just use the maximum we can do.
            this.PreTrigger = (int)Math.Min((long)this.PreTrigger, (long)hwinfo.AdcMaxPretrigger);

            // turn off particular modes
            if (!hwinfo.AdcTriggerStart)
                this.UseStartAsTrigger = false;
            if (!hwinfo.AdcTriggerStop)
                this.UseStopAsTrigger = false;
            if (!hwinfo.AdcTriggerAck)
                this.UseAckAsTrigger = false;
            if (!hwinfo.AdcTriggerNack)
                this.UseNackAsTrigger = false;
            if (!hwinfo.AdcTriggerError)
                this.UseErrorAsTrigger = false;
            if (!hwinfo.AdcTriggerTestpin1)
                this.UseTestpin1AsTrigger = false;
            if (!hwinfo.AdcTriggerTestpin2)
                this.UseTestpin2AsTrigger = false;
            // Zero means no message count trigger. It is forced to 0 when the hardware lacks the
            // feature and raised to at least 1 when it has it, so a stored 0 becomes 1.
            if (!hwinfo.AdcTriggerMsgCnt)
                this.MessageCountTrigger = 0;
            else
                if (MessageCountTrigger < 1)
                    this.MessageCountTrigger = 1;


            // remove too long data
            while (this.DataTrigger.Count > hwinfo.AdcTriggerData)
            {
                // Bytes are dropped from the end, so the start of the pattern is kept: five bytes
                // with a limit of 3 keep the first three. The don't-care list is cut to the same
                // limit separately, so neither list ends up longer than the hardware allows.
                this.DataTrigger.RemoveAt(DataTrigger.Count - 1);
            }
            while (this.DataTriggerDontCare.Count > hwinfo.AdcTriggerData)
            {
                this.DataTriggerDontCare.RemoveAt(DataTriggerDontCare.Count - 1);
            }


        }
    }
}

/*
 * Holds the tracer settings: size limit, clear-at-start, input testpin tracing, auto-scroll, and
 * the I2C address filter list with its enable flag. It takes part in custom binary serialization.
 * The deserializing constructor reads each key on its own, falling back to a default when the key
 * is missing. The address list is read as an array and only turned into a List in
 * OnDeserialization, which must run after that constructor. Clone, Equals and GetHashCode cover
 * the same six settings, so copies compare equal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    [Serializable]
    public class TracerValues :
    ISerializable, IDeserializationCallback,
    ICloneable, IEquatable<TracerValues>
    {
        /// <summary>
        /// Defaults to int.MaxValue, which places no practical cap on the message list.
        /// </summary>
        public int TracerMessageListSizeLimit;
        public bool ClearDataListsAtStart;
        public bool TraceInputTestpins;
        public bool AutoScroll;
        public List<I2cAddress> I2cAddressesFilteredOut;
        /// <summary>
        /// Holds the deserialized address array only between the deserializing constructor and
        /// OnDeserialization; null at all other times.
        /// </summary>
        private I2cAddress[] m_loaded_i2c_address_filtered_out;
        public bool I2cAddressFilterEnabled;

        public TracerValues()
        {
            TracerMessageListSizeLimit = int.MaxValue;
            ClearDataListsAtStart = false;
            TraceInputTestpins = true;
            AutoScroll = false;
            I2cAddressesFilteredOut = new List<I2cAddress>();
            I2cAddressFilterEnabled = false;

            m_loaded_i2c_address_filtered_out = null;
        }

        /// <summary>
        /// Each key is read in its own try block, so a stream missing a key still loads, with the
        /// same default the parameterless constructor uses.
        /// </summary>
        protected TracerValues(SerializationInfo info, StreamingContext context)
        {
            # region load general settings
            try { TracerMessageListSizeLimit = info.GetInt32("TracerMessageListSizeLimit"); }
            catch (SerializationException) { TracerMessageListSizeLimit = int.MaxValue; }

            try { ClearDataListsAtStart = info.GetBoolean("ClearDataListsAtStart"); }
            catch (SerializationException) { ClearDataListsAtStart = false; }

            try { TraceInputTestpins = info.GetBoolean("TraceInputTestpins"); }
            catch (SerializationException) { TraceInputTestpins = true; }

            try { AutoScroll = info.GetBoolean("AutoScroll"); }
            catch (SerializationException) { AutoScroll = false; }

            // see https://msdn.microsoft.com/en-us/library/ms229752.aspx for explanation of this deserialization mechanism
            try { m_loaded_i2c_address_filtered_out = (I2cAddress[])info.GetValue("I2cAddressesFilteredOut", typeof(I2cAddress[])); }
            catch (SerializationException) { m_loaded_i2c_address_filtered_out = new I2cAddress[] { }; }

            try { I2cAddressFilterEnabled = info.GetBoolean("I2cAddressFilterEnabled"); }
            catch (SerializationException) { I2cAddressFilterEnabled = false; }
            # endregion
        }

        public void OnDeserialization(Object sender)
        {
            // Expects the array set by the deserializing constructor, then clears the field so
            // only the list stays live.
            I2cAddressesFilteredOut = new List<I2cAddress>(m_loaded_i2c_address_filtered_out);
            m_loaded_i2c_address_filtered_out = null;
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Records "I2cStudio" as the assembly name in the serialized type information.
            info.AssemblyName = "I2cStudio";

            # region write general settings
            info.AddValue("TracerMessageListSizeLimit", TracerMessageListSizeLimit);
            info.AddValue("ClearDataListsAtStart", ClearDataListsAtStart);
            info.AddValue("TraceInputTestpins", TraceInputTestpins);
            info.AddValue("AutoScroll", AutoScroll);
            // Written as an array, the same type the deserializing constructor asks for under this
            // key.
            info.AddValue("I2cAddressesFilteredOut", I2cAddressesFilteredOut.ToArray());
            info.AddValue("I2cAddressFilterEnabled", I2cAddressFilterEnabled);
            # endregion
        }

        /// <summary>
        /// All six settings are carried over; the address list is copied through
        /// GenericContainerClone.ListClone and is not shared by reference.
        /// </summary>
        public object Clone()
        {
            return new TracerValues
            {
                TracerMessageListSizeLimit = this.TracerMessageListSizeLimit,
                ClearDataListsAtStart = this.ClearDataListsAtStart,
                TraceInputTestpins = this.TraceInputTestpins,
                AutoScroll = this.AutoScroll,
                I2cAddressesFilteredOut = GenericContainerClone.ListClone<I2cAddress>(this.I2cAddressesFilteredOut),
                I2cAddressFilterEnabled = this.I2cAddressFilterEnabled
            };
        }

        public bool Equals(TracerValues obj)
        {
            if (obj == null) { return false; }

            # region compare
            if ((obj.TracerMessageListSizeLimit != TracerMessageListSizeLimit) ||
                (obj.ClearDataListsAtStart != ClearDataListsAtStart) ||
                (obj.TraceInputTestpins != TraceInputTestpins) ||
                (obj.AutoScroll != AutoScroll))
            {
                return false;
            }

            // The address lists are compared by count and then by membership, so the same
            // addresses in a different order still count as equal.
            if (obj.I2cAddressesFilteredOut.Count != I2cAddressesFilteredOut.Count) { return false; }
            foreach (var address in obj.I2cAddressesFilteredOut)
            {
                if (!I2cAddressesFilteredOut.Contains(address))
                {
                    return false;
                }
            }

            if (obj.I2cAddressFilterEnabled != I2cAddressFilterEnabled) { return false; }

            # endregion compare

            return true;
        }

        public override bool Equals(object obj) { return this.Equals(obj as TracerValues); }
        public override int GetHashCode()
        {
            // The address list adds only its Count, so settings that Equals treats as equal
            // despite a different address order still hash the same.
            return TracerMessageListSizeLimit.GetHashCode()
                    ^ ClearDataListsAtStart.GetHashCode()
                    ^ TraceInputTestpins.GetHashCode()
                    ^ AutoScroll.GetHashCode()
                    ^ I2cAddressesFilteredOut.Count.GetHashCode()
                    ^ I2cAddressFilterEnabled.GetHashCode();
        }
    }
}

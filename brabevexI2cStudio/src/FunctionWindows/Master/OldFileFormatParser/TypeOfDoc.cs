/*
 * Declares a serializable type with no fields. Its deserialization constructor reads nothing, so a
 * stored instance loads as an empty object, and GetObjectData throws on any attempt to write it.
 */
using System;
using System.Runtime.Serialization;

namespace brabevex.I2cStudio.FunctionWindows.Master.OldFileFormatParser
{
    [Serializable()]
    class TypeOfDoc : ISerializable
    {
        public TypeOfDoc()
        {
        }

        // The special constructor is used to deserialize values.
        protected TypeOfDoc(SerializationInfo info, StreamingContext context)
        {
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            throw new System.Exception("Not supported.");
        }
    }
}

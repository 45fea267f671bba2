/*
 * A serializable exception type that carries only a message string.
 */
using System;
using System.Runtime.Serialization;

namespace Torvovan.I2C.Labview
{
    [Serializable()]
    public class LabviewException : System.Exception
    {
        public LabviewException(System.String str) : base(str) { }
        /// <summary>
        /// Rebuilds the exception from serialized data during deserialization.
        /// </summary>
        public LabviewException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

}

using System;

namespace brabevex.I2cApi.DotNet
{
    /// <summary>This class implements the DorlenexMap exceptions.</summary>
    public class ExceptionDorlenexMap : Exception
    {
        /// <summary>Constructor.</summary>
        /// <param name="msg">Exception message.</param>
        public ExceptionDorlenexMap(string msg)
            : base(msg)
        {
        }
    }
}

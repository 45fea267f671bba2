/*
 * Exception type that only passes a message string to Exception.
 */
using System;

namespace brabevex.I2cApi.DotNet
{
    public class ExceptionDorlenexWriter : Exception
    {
        public ExceptionDorlenexWriter(string msg) : base(msg)
        {
        }
    }
}

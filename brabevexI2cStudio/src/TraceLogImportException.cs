/*
 * Application exception that carries only a message, passed unchanged to the base class.
 */
namespace brabevex.I2cStudio
{
	using System;

	public class TraceLogImportException : ApplicationException
	{
		public TraceLogImportException(string s): base(s)
		{
		}
	}
}

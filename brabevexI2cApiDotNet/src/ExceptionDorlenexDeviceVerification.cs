/*
 * Exception type carrying only a message, for failed device verification.
 */
using System;

namespace brabevex.I2cApi.DotNet
{
	public class ExceptionDorlenexDeviceVerification : Exception
	{
		public ExceptionDorlenexDeviceVerification(string msg) : base(msg)
		{
		}
	}
}

/*
 * Carries the I2C address object passed to handlers of the address input control's events.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio.CommonControls.I2cAddressInputControl
{
	public class EventArgsI2cAddressInputValue : System.EventArgs
	{
		#region member variables 

		public I2cAddress i2cAddress;

		#endregion		
	}//eof: Class EventArgsI2cAddressInputValue
}//eof: namespace brabevex.I2cStudio.CommonControls.I2cAddressInputControl

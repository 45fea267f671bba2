/*
 * Event arguments whose only payload is one public unsigned 64-bit timestamp field.
 */
using System;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;
namespace brabevex.I2cStudio.CommonControls
{
	public class EventArgsTimestampInputValue : EventArgs
	{
		public ulong timestamp;
	}
}

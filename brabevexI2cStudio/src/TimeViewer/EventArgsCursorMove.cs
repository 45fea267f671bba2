/*
 * Event arguments that carry a cursor number and an unsigned 64-bit timestamp.
 */
using System;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio.TimeViewer
{
	//------------------------------
	//

	public class EventArgsCursorMove : EventArgs
	{
		public int iCursorNumber;
		public UInt64 ulTimeStamp;
	};
}

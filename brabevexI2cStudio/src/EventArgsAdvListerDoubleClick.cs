/*
 * Event argument type that carries a single public integer Index field.
 */
using System;

namespace brabevex.I2cStudio
{
	public class EventArgsAdvListerDoubleClick: EventArgs
	{
		public int		Index;
	}
}

/*
 * Declares four event delegate types with an identical signature, so one handler method fits any
 * of them.
 */
namespace brabevex.I2cStudio
{
	public delegate void GetColumnHeaderEventHandler(object sender, EventArgsAdvLister e);
	public delegate void GetElementEventHandler(object sender, EventArgsAdvLister e);
	public delegate void RemoveElementEventHandler(object sender, EventArgsAdvLister e);
	public delegate void SelectElementEventHandler(object sender, EventArgsAdvLister e);
} // namespace brabevex.I2cStudio

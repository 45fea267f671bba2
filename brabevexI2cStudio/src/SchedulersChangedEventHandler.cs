/*
 * Delegate type for scheduler changes that carry EventArgsSchedulers.
 */
namespace brabevex.I2cStudio
{
    public delegate void SchedulersChangedEventHandler(object sender, EventArgsSchedulers e);
}

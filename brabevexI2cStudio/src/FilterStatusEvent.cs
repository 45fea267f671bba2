/*
 * Delegate type that reports a filter status as a single bool.
 */
namespace brabevex.I2cStudio
{
    public delegate void FilterStatusEvent(bool filter_status);
}

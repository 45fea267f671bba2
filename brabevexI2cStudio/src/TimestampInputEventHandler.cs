/*
 * Delegate type for handlers that receive an entered timestamp value.
 */
namespace brabevex.I2cStudio
{
    public delegate void TimestampInputEventHandler(object sender, EventArgsTimestampInputValue e);
}

/*
 * Delegate type for handlers that receive APIThreadEventArgs when the API state changes.
 */
namespace brabevex.I2cStudio
{
    public delegate void APIStateChangeEventHandler(object sender, APIThreadEventArgs ate);
}

/*
 * Delegate type for double clicks on an advanced lister element.
 */
namespace brabevex.I2cStudio
{
    public delegate void ElementDoubleClickEventHandler(object sender, EventArgsAdvListerDoubleClick e);
}

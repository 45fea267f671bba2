/*
 * Delegate type for toolbar changes that carry ToolbarChangeEventArgs.
 */
namespace brabevex.I2cStudio
{
    public delegate void ToolbarChangeEventHandler(object sender, ToolbarChangeEventArgs tce);
}

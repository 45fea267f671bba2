/*
 * Delegate type for menu item changes that carry MenuChangeEventArgs.
 */
namespace brabevex.I2cStudio
{
    public delegate void MenuItemChangeEventHandler(object sender, MenuChangeEventArgs mce);
}

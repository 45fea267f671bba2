/*
 * Delegate type for menu item clicks that carry MenuItemClickArgs.
 */
namespace brabevex.I2cStudio
{
    public delegate void MenuItemClickEvent(object sender, MenuItemClickArgs e);
}

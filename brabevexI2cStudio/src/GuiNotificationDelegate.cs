/*
 * Delegate type that receives the BasicApiCommand a GUI notification concerns.
 */
namespace brabevex.I2cStudio
{
    public delegate void GuiNotificationDelegate( BasicApiCommand command );
}

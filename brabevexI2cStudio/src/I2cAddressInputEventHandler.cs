/*
 * Delegate type for handlers that receive an entered I2C address value.
 */
namespace brabevex.I2cStudio
{
    public delegate void I2cAddressInputEventHandler(object sender, EventArgsI2cAddressInputValue e);
}

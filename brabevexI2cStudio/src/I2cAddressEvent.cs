/*
 * Declares two address-input events, both of delegate type I2cAddressInputEventHandler.
 */
namespace brabevex.I2cStudio
{
    public interface I2cAddressEvent
    {
        event I2cAddressInputEventHandler I2cAddressEntered;
        event I2cAddressInputEventHandler I2cAddressInputChanged;
    }
}

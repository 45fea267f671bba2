/*
 * Declares an interface with two events, address entered and input changed, whose handler delegate
 * receives an EventArgsI2cAddressInputValue argument.
 */
using brabevex.I2cStudio.CommonControls.DataInputControl;

namespace brabevex.I2cStudio.CommonControls.I2cAddressInputControl
{
	public interface I2cAddressEvent
	{
		event I2cAddressInputEventHandler I2cAddressEntered;
		event I2cAddressInputEventHandler I2cAddressInputChanged;
	}

	public delegate void I2cAddressInputEventHandler(object sender, EventArgsI2cAddressInputValue e);
}

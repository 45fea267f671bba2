/*
 * Lists two address formats: hexadecimal and decimal.
 */
namespace brabevex.I2cStudio.CommonControls.I2cAddressInputControl
{
	public enum AddressFormat
	{
		Hexadecimal,
		Decimal
	}
}

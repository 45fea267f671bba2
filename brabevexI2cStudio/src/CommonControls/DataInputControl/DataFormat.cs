/*
 * Lists three number formats: hexadecimal, decimal and binary.
 */
namespace brabevex.I2cStudio.CommonControls.DataInputControl
{
	public enum DataFormat
	{
		Hexadecimal,
		Decimal,
		Binary
	}
}

/*
 * Lists three data widths: 8, 16 and 32 bits.
 */
namespace brabevex.I2cStudio.CommonControls.DataInputControl
{
	public enum DataBitWidth
	{
		BitWidth_8,
		BitWidth_16,
		BitWidth_32
	}
}

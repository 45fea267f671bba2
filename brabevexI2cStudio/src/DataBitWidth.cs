/*
 * Data word widths of 8, 16 or 32 bits.
 */
namespace brabevex.I2cStudio
{
    public enum DataBitWidth
    {
        BitWidth_8,
        BitWidth_16,
        BitWidth_32
    }
}

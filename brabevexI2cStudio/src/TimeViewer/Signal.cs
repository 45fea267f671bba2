/*
 * Two-value enum with Drawable as 0 and NotDrawable as 1.
 */
namespace brabevex.I2cStudio.TimeViewer
{
    public enum Signal
    {
        Drawable,
        NotDrawable
    }
}

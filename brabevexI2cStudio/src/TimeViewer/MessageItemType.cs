/*
 * Eight item kinds, each followed by its int-prefixed twin; values run 0 to 7.
 */
namespace brabevex.I2cStudio.TimeViewer
{
    public enum MessageItemType
    {
        Rect,
        intRect,
        Line,
        intLine,
        Area,
        intArea,
        NotDrawable,
        intNotDrawable
    }
}

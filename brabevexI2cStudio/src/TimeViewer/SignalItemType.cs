/*
 * Six item kinds; only Line and Rect have int-prefixed twins.
 */
namespace brabevex.I2cStudio.TimeViewer
{
    public enum SignalItemType
    {
        Line,
        intLine,
        Rect,
        intRect,
        SamplePoint,
        Pretrigger
    }
}

/*
 * Seven test pin item kinds, each followed by its int-prefixed twin, so values run from 0 through
 * 13.
 */
namespace brabevex.I2cStudio.TimeViewer
{
    public enum TestPinItemType
    {
        StartHigh,
        intStartHigh,
        StartLow,
        intStartLow,
        Stop,
        intStop,
        LowHigh,
        intLowHigh,
        HighLow,
        intHighLow,
        Area,
        intArea,
        NotDrawable,
        intNotDrawable
    }
}

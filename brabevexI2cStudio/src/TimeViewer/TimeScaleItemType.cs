/*
 * Two time scale item kinds, TimeScale as 0 and Scale as 1.
 */
namespace brabevex.I2cStudio.TimeViewer
{
    public enum TimeScaleItemType
    {
        TimeScale,
        Scale
    }
}

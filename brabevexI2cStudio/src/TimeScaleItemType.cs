/*
 * Two time scale item kinds, TimeScale and Scale, numbered 0 and 1.
 */
namespace brabevex.I2cStudio
{
  public enum TimeScaleItemType
  {
    TimeScale, Scale
  }
}

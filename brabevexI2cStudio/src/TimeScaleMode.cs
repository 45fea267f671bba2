/*
 * Time scale modes: Classic is 0, the default, and NewMode is 1.
 */
namespace brabevex.I2cStudio
{
  public enum TimeScaleMode
  {
    Classic, NewMode
  }
}

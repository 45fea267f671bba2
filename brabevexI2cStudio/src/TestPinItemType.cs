/*
 * Test pin drawing items in seven pairs, each kind followed by its int-prefixed variant.
 */
namespace brabevex.I2cStudio
{
  public enum TestPinItemType
  {
    StartHigh, intStartHigh,
    StartLow, intStartLow,
    Stop, intStop,
    LowHigh, intLowHigh,
    HighLow, intHighLow,
    Area, intArea,
    NotDrawable, intNotDrawable
  }
}

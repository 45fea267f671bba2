/*
 * Signal marks drawable or not; SignalItemType lists six signal drawing item kinds.
 */
namespace brabevex.I2cStudio
{
  public enum Signal
  {
    Drawable, NotDrawable
  }
  
  public enum SignalItemType
  {
    Line, intLine, Rect, intRect, SamplePoint, Pretrigger
  }
}

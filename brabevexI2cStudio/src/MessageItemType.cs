/*
 * Message item kinds, each shape paired with its int-prefixed variant.
 */
namespace brabevex.I2cStudio
{
  public enum MessageItemType
  {
    Rect, intRect,
    Line, intLine,
    Area, intArea,
    NotDrawable, intNotDrawable
  }
}

/*
 * Lists the three drawable item kinds: text, line and image.
 */
namespace brabevex.I2cStudio
{
  public enum AdvListerDrawableItemType
  {
    Text, Line, Image
  }
}

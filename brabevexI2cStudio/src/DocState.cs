/*
 * Two document states: CLOSED is 0, which is also the default, and OPEN is 1.
 */
namespace brabevex.I2cStudio
{
  public enum DocState
  {
    CLOSED, OPEN
  }
}

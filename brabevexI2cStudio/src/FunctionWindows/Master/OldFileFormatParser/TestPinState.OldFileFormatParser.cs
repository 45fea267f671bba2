/*
 * Old-format pin states HIGH, LOW and DONTCARE, numbered 0 to 2, kept apart from
 * brabevex.I2cStudio.TestPinState.
 */
namespace brabevex.I2cStudio.FunctionWindows.Master.OldFileFormatParser
{
  public enum TestPinState
  {
    HIGH, LOW, DONTCARE
  }
}

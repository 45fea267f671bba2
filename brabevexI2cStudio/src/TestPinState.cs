/*
 * Test pin states HIGH, LOW and DONTCARE, numbered 0 to 2 like BitState.
 */
namespace brabevex.I2cStudio
{
  public enum TestPinState
  {
    HIGH, LOW, DONTCARE
  }
}

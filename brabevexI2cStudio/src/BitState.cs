/*
 * Three bit states with explicit values: HIGH 0, LOW 1, DONTCARE 2.
 */
namespace brabevex.I2cStudio
{
  public enum BitState
  {
    HIGH = 0,
    LOW = 1,
    DONTCARE = 2
  }
}

/*
 * Three I2C input kinds, ADD, RX and TX, numbered 0 to 2.
 */
namespace brabevex.I2cStudio
{
  public enum I2cInputType
  {
    ADD, RX, TX
  }
}

/*
 * Names the two I2C lines, SDA and SCL, as analog types.
 */
namespace brabevex.I2cStudio
{
  public enum AnalogType
  {
    SDA, SCL
  }
}

/*
 * Five document kinds, with UNDEFINED as the last value, 4, not the default.
 */
namespace brabevex.I2cStudio
{
  public enum DocType
  {
    MASTER, NEGATIVE_TESTER, SCRIPT, TRACER, UNDEFINED
  }
}

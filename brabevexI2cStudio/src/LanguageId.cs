/*
 * Supported languages: ENGLISH is 0, the default, and GERMAN is 1.
 */
namespace brabevex.I2cStudio
{
  public enum LanguageId
  {
    ENGLISH, GERMAN
  }
}

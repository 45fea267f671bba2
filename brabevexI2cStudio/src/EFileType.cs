/*
 * File types, UNDEFINED first at 0, then binary, decimal, hexadecimal and Intel HEX.
 */
namespace brabevex.I2cStudio
{
  public enum EFileType
  { 
    UNDEFINED, BINARY, DECIMAL, HEXADECIMAL, INTEL_HEX
  }
}

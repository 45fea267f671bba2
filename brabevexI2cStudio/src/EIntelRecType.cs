/*
 * Intel HEX record types, numbered 0 to 5 as in that format; UNKNOWN is 255.
 */
namespace brabevex.I2cStudio
{
  public enum EIntelRecType
  {
    DATA, END_OF_FILE, EXT_SEG_ADDR, START_SEG_ADDR, EXT_LIN_ADDR, START_LIN_ADDR, 
    UNKNOWN = 255
  }
}

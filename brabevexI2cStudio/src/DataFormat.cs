/*
 * Selects among hexadecimal, decimal and binary number formats, numbered from zero.
 */
using System;

namespace brabevex.I2cStudio
{
  public enum DataFormat
  {
    Hexadecimal, Decimal, Binary
  }
}

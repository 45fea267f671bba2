/*
 * The two ways an address can be shown: hexadecimal or decimal.
 */
using System;

namespace brabevex.I2cStudio
{
    public enum AddressFormat
    {
        Hexadecimal,
        Decimal
    }
}

/*
 * Explicit icon indexes. I2C_LEAF and SMB_LEAF share the value 3, so they select the same icon and
 * cannot be told apart by value.
 */
namespace brabevex.I2cStudio
{
    enum EIconIndex
    {
        DEFAULT             = 0,
	    SP                  = 1,
        SSP                 = 2,
        I2C_LEAF            = 3,
        SMB_LEAF            = 3,
        NOT_AVAIL           = 4,
        ERROR               = 5,
        RED                 = 6,
        YELLOW              = 7,
        GREEN               = 8
    }
}

/*
 * Access states: active, not active, or disabled.
 */
namespace brabevex.I2cStudio
{
    public enum EStartStop
    {
        ACCESS_ACTIVE,
        ACCESS_NOT_ACTIVE,
        ACCESS_DISABLED
    }
}

/*
 * Two execution states: still in progress, or finished.
 */
namespace brabevex.I2cStudio
{
    public enum ExecutionState
    {
        IN_PROGRESS,
        FINISHED
    }
}

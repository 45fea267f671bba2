/*
 * Four working states of a document, with IDLE at 0 as the default.
 */
namespace brabevex.I2cStudio
{
  public enum DocWorkingState
  {
    IDLE, STARTED, STOPPED, FAILED
  }
}

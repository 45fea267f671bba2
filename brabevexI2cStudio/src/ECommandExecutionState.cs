/*
 * States returned by IApiInstruction.ExecuteInstruction, from VOID through success, error or
 * interruption.
 */
namespace brabevex.I2cStudio
{
  public enum ECommandExecutionState
  {
    VOID, IN_PROGRESS, SUCCEEDED, FINISHED_WITH_ERROR, INTERRUPTED
  }
}

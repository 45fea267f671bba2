/*
 * Contract for an instruction run against a Board that can be reset and reports IsFinished.
 */
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
  public interface IApiInstruction
  {
    ECommandExecutionState ExecuteInstruction(Board board);
    void Reset();

    bool IsFinished
    {
      get;
    }
  }
}

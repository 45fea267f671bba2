/*
 * Blocks the calling thread for a set number of milliseconds, in slices of at most 100 ms. Each
 * ExecuteInstruction call returns IN_PROGRESS between slices so the caller can report progress in
 * between. Reset rewinds Timer so the same instruction can run again.
 */
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    public class PauseInstruction : IApiInstruction
    {
        private const ulong m_max_delay = 100;
        private bool m_interrupted;

        /// <summary>
        /// A zero length is raised to 1 ms, so the pause always takes at least one step.
        /// </summary>
        public PauseInstruction(ulong pause_ms)
        {
            if (pause_ms < 1)
            {
                PauseLength = 1;
            }
            else
            {
                PauseLength = pause_ms;
            }
            Reset();
        }
        public ulong PauseLength { get; private set; }
        public ulong Timer { get; private set; }

        public bool IsFinished { get; private set; }

        /// <summary>
        /// For a 250 ms pause, the first two calls sleep 100 ms each and return IN_PROGRESS with
        /// Timer at 100 and then 200. The third call sees 50 ms left, sleeps 50 ms, sets Timer to
        /// 250 and returns SUCCEEDED. Later calls return SUCCEEDED at once until Reset.
        /// </summary>
        public ECommandExecutionState ExecuteInstruction(Board board)
        {
            if (IsFinished)
            {
                return ECommandExecutionState.SUCCEEDED;
            }
            else
            {
                if (m_interrupted)
                {
                    return ECommandExecutionState.SUCCEEDED;
                }

                if (Timer == PauseLength)
                {
                    IsFinished = true;
                    return ECommandExecutionState.SUCCEEDED;
                }
                else
                {
                    if ((PauseLength - Timer) <= m_max_delay)
                    {
                        // last pause has to be stopped earlier
                        IsFinished = true;
                        System.Threading.Thread.Sleep((int)(PauseLength - Timer));
                        Timer = PauseLength;
                        return ECommandExecutionState.SUCCEEDED;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep((int)m_max_delay);
                        Timer += m_max_delay;
                    }
                }

                return ECommandExecutionState.IN_PROGRESS;
            }
        }

        public void Reset()
        {
            Timer = 0;
            m_interrupted = false;
            IsFinished = false;
        }
    }
}

/*
 * Adapts three document elements (a pause, a testpin output and a testpin wait) to the command
 * lifecycle of BasicApiCommand. The constructor asks the element to build its instruction and
 * pairs it with a matching result list item. PrepareForExecution resets that instruction before a
 * run. Each ProcessMasterMessage call advances the instruction by one step on the board and
 * reports progress through StatusUpdate. The masters passed in are not used here.
 */
using System;
using System.Collections.Generic;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    public class ApiCommandPause : BasicApiCommand
    {
        private readonly IApiInstruction m_command;
        private readonly IMasterDataCommand m_document_element;
        private readonly MasterResultListItem m_result_list_item;

        /// <summary>
        /// The branch is chosen by the runtime type of the element. Each cast of the created
        /// command to the expected instruction type throws InvalidCastException if
        /// CreateMasterCommand returns something else.
        /// </summary>
        public ApiCommandPause(IMasterDataCommand document_element, List<InputFileEntry> filelist)
        {
            m_document_element = document_element;

            if (m_document_element is MasterDataCommandPause)
            {
                m_command =
                    (PauseInstruction)
                    ((MasterDataCommandPause) m_document_element).CreateMasterCommand(filelist);

                m_result_list_item = new MasterResultListItemPause(this);
            }
            else if (m_document_element is MasterDataCommandOutputTestpins)
            {
                m_command =
                    (TestpinOutInstruction)
                    ((MasterDataCommandOutputTestpins)m_document_element).CreateMasterCommand(filelist);

                m_result_list_item = new MasterResultListItemOutputTestpins(this);
            }
            else if (m_document_element is MasterDataCommandTestpinCondition)
            {
                m_command =
                    (TestpinWaitInstruction)
                    ((MasterDataCommandTestpinCondition)m_document_element).CreateMasterCommand(filelist);

                m_result_list_item = new MasterResultListItemTestpinWait(this);
            }
        }

        public override Object ApiMessage
        {
            get { return m_command; }
        }

        public override IMasterDataCommand DocumentElement
        {
            get { return m_document_element; }
        }

        public override MasterResultListItem ResultListItem
        {
            get { return m_result_list_item; }
        }

        protected override void PrepareForExecution()
        {
            m_command.Reset();
        }

        protected override EProcessResult ProcessMasterMessage(Board board, Master i2c_master, DorlenexMaster dorlenex_master, SmbMaster smb_master)
        {
            EProcessResult result = EProcessResult.TO_BE_CONTINUED;

            // Only IN_PROGRESS keeps the command running; any other state ends it, and the base
            // class then records success. An exception from the instruction, such as a testpin
            // timeout, skips the status update below and is mapped to an error state by
            // ExecuteCommand.
            switch (m_command.ExecuteInstruction(board))
            {
                case ECommandExecutionState.IN_PROGRESS:
                    result = EProcessResult.TO_BE_CONTINUED;
                    break;
                default:
                    result = EProcessResult.FINISHED;
                    break;
            }

            OnStatusChanged(m_command);

            return result;
        }

        /// <summary>
        /// Maps the instruction's own counters onto CurrentPos and MaxPos. For example, a 250 ms
        /// pause after its first step reports 100 of 250. A testpin wait reports the elapsed time
        /// of its longest-timeout pin against that timeout. A testpin output, which finishes in one
        /// step, reports its pin count as both values.
        /// </summary>
        private void OnStatusChanged(IApiInstruction command)
        {
            StatusUpdateEventArgs suea = new StatusUpdateEventArgs();

            PauseInstruction p_command = command as PauseInstruction;
            TestpinWaitInstruction t_command = command as TestpinWaitInstruction;
            TestpinOutInstruction o_command = command as TestpinOutInstruction;

            if (p_command != null)
            {
                suea.CurrentPos = p_command.Timer;
                suea.MaxPos = p_command.PauseLength;
            }

            if (t_command != null)
            {
                suea.CurrentPos = t_command.TimeElapsed;
                suea.MaxPos = t_command.TimerOutActive;
            }

            if (o_command != null)
            {
                suea.CurrentPos = (ulong) o_command.TestpinDefinitions.Count;
                suea.MaxPos = (ulong) o_command.TestpinDefinitions.Count;
            }

            OnStatusChanged(suea);
        }
    }
}

/*
 * Base of the executable commands in a master sequence, holding each command's execution state,
 * result icon, error text and loop counter. A caller runs InitializeCommand first, which sets
 * IN_PROGRESS and calls the subclass's PrepareForExecution. It then calls ExecuteCommand
 * repeatedly while IsExecutionInProgress. Each call runs one ProcessMasterMessage step and turns
 * FINISHED into SUCCEEDED. It turns listed exceptions into FINISHED_WITH_ERROR with an icon, a
 * display target for the message and a stop or reconnect decision. After every step or
 * interruption the result list item is asked to refresh, and subclasses can report progress
 * through StatusUpdate.
 */
using System;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    public abstract class BasicApiCommand
    {
        /// <summary>
        /// ALL_ERRORS also stops on errors classed MAY_CONTINUE. SYSTEM_ERRORS stops only on those
        /// classed STOP_ALWAYS or RECONNECTION_REQUESTED.
        /// </summary>
        public enum EInterruptConditions
        {
            ALL_ERRORS,
            SYSTEM_ERRORS
        }

        /// <summary>
        /// STOP makes a lost arbitration a dialog error that ends the sequence; IGNORE lists it and
        /// lets the sequence continue. IGNORE is the property's default because it is the first
        /// member.
        /// </summary>
        public enum EArbitrationLostHandling
        {
            IGNORE,
            STOP
        }

        /// <summary>
        /// Returned by each ProcessMasterMessage step; TO_BE_CONTINUED keeps the command
        /// IN_PROGRESS for another ExecuteCommand call.
        /// </summary>
        protected enum EProcessResult
        {
            FINISHED,
            TO_BE_CONTINUED
        }

        /// <summary>
        /// ResultListErrorMessage returns the stored text for both SHOW_IN_RESULT_LIST and
        /// SHOW_IN_DIALOG, while DialogErrorMessage returns it only for SHOW_IN_DIALOG.
        /// </summary>
        private enum EErrorMessageHandling
        {
            SHOW_IN_DIALOG,
            SHOW_IN_RESULT_LIST,
            IGNORE
        }

        /// <summary>
        /// Translated into StopExecutionNow and ReconnectionRequested by SetCommandErrorState.
        /// </summary>
        private enum EReactionOnError
        {
            MAY_CONTINUE,
            STOP_ALWAYS,
            RECONNECTION_REQUESTED
        }

        #region class properties

        /// <summary>
        /// With the default SYSTEM_ERRORS, errors classed MAY_CONTINUE, such as an address NACK, do
        /// not stop the sequence; ALL_ERRORS makes them stop it.
        /// </summary>
        private EInterruptConditions m_stop_on_error = EInterruptConditions.SYSTEM_ERRORS;
        private EErrorMessageHandling m_error_message_handling;
        private string m_last_error_message;

        public event EventHandler<StatusUpdateEventArgs> StatusUpdate;

        public abstract Object ApiMessage { get; }
        public abstract IMasterDataCommand DocumentElement { get; }
        public abstract MasterResultListItem ResultListItem { get; }

        public EArbitrationLostHandling ArbitrationLostHandling { get; set; }

        /// <summary>
        /// Returns the element name and the message separated by a colon and a line break, or an
        /// empty string when the error is not meant for a dialog.
        /// </summary>
        public string DialogErrorMessage
        {
            get
            {
                var lastErrorMessage = (m_error_message_handling == EErrorMessageHandling.SHOW_IN_DIALOG)
                                           ? m_last_error_message : null;

                return lastErrorMessage == null
                           ? string.Empty
                           : string.Format("{0}:\r\n{1}", DocumentElement.Name, lastErrorMessage);
            }
        }

        public ECommandExecutionState ExecutionState { get; private set; }
        public bool HasNeverBeenExecuted
        {
            get { return ExecutionState == ECommandExecutionState.VOID; }
        }

        public bool IsExecutionInProgress
        {
            get { return ExecutionState == ECommandExecutionState.IN_PROGRESS; }
        }

        /// <summary>
        /// Counts only transitions from IN_PROGRESS to SUCCEEDED, so failed or interrupted runs do
        /// not add to it; nothing in this class resets it.
        /// </summary>
        public int LoopCount { get; private set; }

        /// <summary>
        /// Set only by the RECONNECTION_REQUESTED reaction, which is used for ExceptionHardwareIo.
        /// It is cleared by InitializeCommand and by the MAY_CONTINUE and STOP_ALWAYS reactions.
        /// </summary>
        public bool ReconnectionRequested { get; private set; }

        public MasterResultViewController.EIconType ResultIcon { get; private set; }

        public string ResultListErrorMessage
        {
            get
            {
                var lastErrorMessage = (m_error_message_handling == EErrorMessageHandling.SHOW_IN_RESULT_LIST ||
                                        m_error_message_handling == EErrorMessageHandling.SHOW_IN_DIALOG)
                                           ? m_last_error_message : null;
                return lastErrorMessage ?? string.Empty;
            }
        }

        public bool RetryOnAddressNack { get; set; }

        public bool RetryRequired
        {
            get { return false; }
        }

        /// <summary>
        /// Built in the constructor with a 100 ms tick interval.
        /// </summary>
        protected Timer StatusTimer { get; private set; }

        /// <summary>
        /// Set by SetCommandErrorState and cleared by InitializeCommand.
        /// </summary>
        public bool StopExecutionNow { get; private set; }

        public EInterruptConditions StopOnError
        {
            get { return m_stop_on_error; }
            set { m_stop_on_error = value; }
        }

        public bool WasExecutionSuccessful
        {
            get { return ExecutionState == ECommandExecutionState.SUCCEEDED; }
        }

        public bool WasInterrupted
        {
            get { return ExecutionState == ECommandExecutionState.INTERRUPTED; }
        }

        public virtual bool WeakTermination
        {
            get { return false; }
        }

        #endregion

        #region class initialization

        /// <summary>
        /// Starts in VOID with no icon, so HasNeverBeenExecuted stays true until InitializeCommand
        /// runs.
        /// </summary>
        protected BasicApiCommand()
        {
            LoopCount = 0;
            ExecutionState = ECommandExecutionState.VOID;
            ResultIcon = MasterResultViewController.EIconType.NONE;

            m_error_message_handling = EErrorMessageHandling.IGNORE;

            StatusTimer = new Timer();
            StatusTimer.Interval = 100;
        }

        #endregion

        #region class methods

        /// <summary>
        /// Does nothing unless the command is IN_PROGRESS, so calls after success, error or
        /// interruption are ignored until InitializeCommand runs again.
        /// </summary>
        public void ExecuteCommand(Board board, Master i2c_master, DorlenexMaster dorlenex_master, SmbMaster smb_master)
        {
            if (ExecutionState != ECommandExecutionState.IN_PROGRESS)
            {
                return;
            }

            // Catch clauses are tried top to bottom and the first matching one wins. The final
            // Exception clause turns anything not matched above into a dialog error that stops the
            // sequence.
            try
            {
                EProcessResult result = ProcessMasterMessage(board, i2c_master, dorlenex_master, smb_master);

                if (result == EProcessResult.FINISHED)
                {
                    SetCommandState(ECommandExecutionState.SUCCEEDED);
                }
            }
            catch (ExceptionMasterAddress ex)
            {
                SetCommandErrorState(
                    ex, MasterResultViewController.EIconType.ADR_NACK,
                    EErrorMessageHandling.SHOW_IN_RESULT_LIST,
                    EReactionOnError.MAY_CONTINUE);
            }
            catch (ExceptionMasterIncompleteRx ex)
            {
                SetCommandErrorState(
                    ex, MasterResultViewController.EIconType.DATA_NACK,
                    EErrorMessageHandling.SHOW_IN_RESULT_LIST,
                    EReactionOnError.MAY_CONTINUE);
            }
            catch (ExceptionMasterIncompleteTx)
            {
                // This exception is not captured, so null is passed and the stored message becomes
                // an empty string.
                SetCommandErrorState(
                    null, MasterResultViewController.EIconType.DATA_NACK,
                    EErrorMessageHandling.SHOW_IN_RESULT_LIST,
                    EReactionOnError.MAY_CONTINUE);
            }
            catch (ExceptionMasterInvalidTransfer ex)
            {
                SetCommandErrorState(
                    ex, MasterResultViewController.EIconType.ERR,
                    EErrorMessageHandling.SHOW_IN_DIALOG,
                    EReactionOnError.STOP_ALWAYS);
            }
            catch (TestpinWaitInstruction.TestpinTimeoutException ex)
            {
                SetCommandErrorState(
                    ex, MasterResultViewController.EIconType.TIMEOUT,
                    EErrorMessageHandling.SHOW_IN_RESULT_LIST,
                    EReactionOnError.MAY_CONTINUE);
            }
            catch (ExceptionMasterTimeout ex)
            {
                SetCommandErrorState(
                    ex, MasterResultViewController.EIconType.TIMEOUT,
                    EErrorMessageHandling.SHOW_IN_RESULT_LIST,
                    EReactionOnError.MAY_CONTINUE);
            }
            catch (ExceptionMasterI2cProtocol ex)
            {
                SetCommandErrorState(
                    ex, MasterResultViewController.EIconType.ERR,
                    EErrorMessageHandling.SHOW_IN_RESULT_LIST,
                    EReactionOnError.MAY_CONTINUE);
            }
            catch (ExceptionI2cVcc ex)
            {
                SetCommandErrorState(
                    ex, MasterResultViewController.EIconType.VCC_ERR,
                    EErrorMessageHandling.SHOW_IN_DIALOG,
                    EReactionOnError.STOP_ALWAYS);
            }
            catch (ExceptionMasterArbitration ex)
            {
                // With STOP the lost arbitration always ends the sequence with a dialog; otherwise
                // it is listed and stops only under ALL_ERRORS.
                if (ArbitrationLostHandling == EArbitrationLostHandling.STOP)
                {
                    SetCommandErrorState(
                        ex, MasterResultViewController.EIconType.ERR,
                        EErrorMessageHandling.SHOW_IN_DIALOG,
                        EReactionOnError.STOP_ALWAYS);
                }
                else
                {
                    SetCommandErrorState(
                        ex, MasterResultViewController.EIconType.ERR,
                        EErrorMessageHandling.SHOW_IN_RESULT_LIST,
                        EReactionOnError.MAY_CONTINUE);
                }
            }
            catch (ExceptionMasterSmbPecFailed ex)
            {
                SetCommandErrorState(ex,
                                     MasterResultViewController.EIconType.PEC_ERR,
                                     EErrorMessageHandling.SHOW_IN_RESULT_LIST,
                                     EReactionOnError.MAY_CONTINUE);
            }
            catch (ExceptionDeviceOpen ex)
            {
                SetCommandErrorState(
                    ex, MasterResultViewController.EIconType.ERR,
                    EErrorMessageHandling.SHOW_IN_DIALOG,
                    EReactionOnError.STOP_ALWAYS);
            }
            catch (ExceptionHardwareIo ex)
            {
                // The only reaction that asks for a reconnection, and it also stops the sequence.
                SetCommandErrorState(
                    ex, MasterResultViewController.EIconType.ERR,
                    EErrorMessageHandling.SHOW_IN_DIALOG,
                    EReactionOnError.RECONNECTION_REQUESTED);
            }
            catch (ExceptionIo ex)
            {
                SetCommandErrorState(
                    ex, MasterResultViewController.EIconType.ERR,
                    EErrorMessageHandling.SHOW_IN_RESULT_LIST,
                    EReactionOnError.STOP_ALWAYS);
            }
            catch (Exception ex)
            {
                SetCommandErrorState(
                    ex, MasterResultViewController.EIconType.ERR,
                    EErrorMessageHandling.SHOW_IN_DIALOG,
                    EReactionOnError.STOP_ALWAYS);
            }

            // Reached after success, error and TO_BE_CONTINUED steps alike, so the result list is
            // refreshed after every step.
            ResultListItem.PushNewInformationAsynchronous(this);
        }

        /// <summary>
        /// Must come before ExecuteCommand, which otherwise returns at once because the state is
        /// not IN_PROGRESS. The state and error fields are reset before PrepareForExecution runs.
        /// </summary>
        public void InitializeCommand()
        {
            ReconnectionRequested = false;
            StopExecutionNow = false;

            SetCommandState(ECommandExecutionState.IN_PROGRESS);
            PrepareForExecution();
        }

        /// <summary>
        /// Callable in any state. It overwrites an earlier success or error with INTERRUPTED, the
        /// ERR icon and the message "Execution interrupted.", shown in the result list.
        /// </summary>
        public void InterruptExecution()
        {
            SetCommandState(ECommandExecutionState.INTERRUPTED);
            ResultListItem.PushNewInformationAsynchronous(this);
        }

        /// <summary>
        /// Raises StatusUpdate synchronously on the calling thread and does nothing when there are
        /// no subscribers.
        /// </summary>
        public void OnStatusChanged(StatusUpdateEventArgs suea)
        {
            if (StatusUpdate != null)
            {
                StatusUpdate(this, suea);
            }
        }

        protected abstract void PrepareForExecution();
        protected abstract EProcessResult ProcessMasterMessage(
            Board board, Master i2c_master, DorlenexMaster dorlenex_master, SmbMaster smb_master);

        /// <summary>
        /// Stores message, icon and display target, then derives the stop and reconnect flags from
        /// the reaction. For example, an address NACK (MAY_CONTINUE) leaves StopExecutionNow false
        /// under SYSTEM_ERRORS and sets it true under ALL_ERRORS.
        /// </summary>
        private void SetCommandErrorState(Exception ex,
            MasterResultViewController.EIconType result_icon, EErrorMessageHandling error_handling,
            EReactionOnError reaction)
        {
            m_last_error_message = ex == null ? string.Empty : ex.Message;
            ResultIcon = result_icon;
            m_error_message_handling = error_handling;

            switch (reaction)
            {
                case EReactionOnError.MAY_CONTINUE:
                    ReconnectionRequested = false;
                    StopExecutionNow = m_stop_on_error == EInterruptConditions.ALL_ERRORS;
                    break;
                case EReactionOnError.STOP_ALWAYS:
                    ReconnectionRequested = false;
                    StopExecutionNow = true;
                    break;
                case EReactionOnError.RECONNECTION_REQUESTED:
                    StopExecutionNow = true;
                    ReconnectionRequested = true;
                    break;
                default:
                    StopExecutionNow = true;
                    break;
            }
            
            // FINISHED_WITH_ERROR has no case in SetCommandState, so the error details set above
            // survive the state change.
            SetCommandState(ECommandExecutionState.FINISHED_WITH_ERROR);
        }

        private void SetCommandState(ECommandExecutionState execution_state)
        {
            // Each listed state resets the message, its display target and the icon. States not
            // listed, such as FINISHED_WITH_ERROR, keep whatever was set before.
            switch (execution_state)
            {
                case ECommandExecutionState.IN_PROGRESS:
                    m_error_message_handling = EErrorMessageHandling.IGNORE;
                    m_last_error_message = string.Empty;
                    ResultIcon = MasterResultViewController.EIconType.NONE;
                    break;
                case ECommandExecutionState.SUCCEEDED:
                    m_error_message_handling = EErrorMessageHandling.IGNORE;
                    m_last_error_message = string.Empty;
                    ResultIcon = MasterResultViewController.EIconType.OK;
                    break;
                case ECommandExecutionState.INTERRUPTED:
                    m_error_message_handling = EErrorMessageHandling.SHOW_IN_RESULT_LIST;
                    m_last_error_message = "Execution interrupted.";
                    ResultIcon = MasterResultViewController.EIconType.ERR;
                    break;
                case ECommandExecutionState.VOID:
                    m_error_message_handling = EErrorMessageHandling.IGNORE;
                    m_last_error_message = string.Empty;
                    ResultIcon = MasterResultViewController.EIconType.NONE;
                    break;
            }

            // Reads the old ExecutionState before it is overwritten below, so the count rises once
            // per completed run even if SUCCEEDED were set twice.
            if (ExecutionState == ECommandExecutionState.IN_PROGRESS &&
                execution_state == ECommandExecutionState.SUCCEEDED)
            {
                LoopCount++;
            }

            ExecutionState = execution_state;
        }

        #endregion

        #region class helper classes

        /// <summary>
        /// Progress data for StatusUpdate subscribers. CurrentPos and MaxPos are counters whose
        /// unit depends on the command, such as milliseconds for a pause.
        /// </summary>
        public class StatusUpdateEventArgs : EventArgs
        {
            public StatusUpdateEventArgs()
            {
                CurrentIndex = 0;
                CurrentPos = 0;
                MaxPos = 0;
            }

            public StatusUpdateEventArgs(int current_index, ulong current_pos, ulong max_pos)
            {
                CurrentIndex = current_index;
                CurrentPos = current_pos;
                MaxPos = max_pos;
            }

            public int CurrentIndex { get; set; }

            public ulong CurrentPos { get; set; }

            public ulong MaxPos { get; set; }
        }

        #endregion
    }
}

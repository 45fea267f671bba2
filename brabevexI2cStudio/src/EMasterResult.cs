/*
 * Outcome codes for a master execution, ranging from success and in-progress through bus, timeout
 * and SMB errors to list and loop completion. Values are implicit from 0, so inserting a member
 * renumbers every member after it.
 */
namespace brabevex.I2cStudio
{
    // results that a master execution reports
    public enum EMasterResult
    {
        SUCCESS,
        EXECUTION_IN_PROGRESS,
        ARBITRATION_LOST,
        ADDRESS_NOT_ACKNOWLEDGED,
        INCOMPLETE_RX,
        INCOMPLETE_TX,
        INVALID_TRANSFER,

        ERROR,
        DATA_NOT_SENT,

        I2C_PROTOCOL_ERROR,
        BOARD_TIMEOUT,
        INSTRUCTION_TIMEOUT,
        TIMEOUT,
        COMMAND_INTERRUPTED,
        NO_I2C_VCC,

        //SMB specific results
        SMB_PACKET_ERROR,
        SMB_ADDRESS_ERROR,
        SMB_INVALID_SIZE,

        LIST_COMPLETED,
        FINISHED,

        LOOP_FINISHED,

        VOID
    }
}

/*
 * Turns one SMBus master message held by an API command into display strings and byte arrays for a
 * result list row. FetchDataFromApiCommand first copies the error text, loop count and result icon
 * from the command. If the message is an SmbMasterMessage, it then locks the message and picks one
 * per-type Fetch method by its runtime type. Each Fetch method stores the transfer label, the
 * command byte and fixed-size values as zero-padded hex, block payloads as copied arrays, and the
 * PEC flag as text. The public properties only return what the last fetch stored, and a fetch does
 * not touch any field its message type does not use.
 */
using System;
using brabevex.I2cApi.DotNet;


namespace brabevex.I2cStudio
{
    public class MasterResultListItemSmb : MasterResultListItem
    {
        /// <summary>
        /// Text stored in m_pec for a message whose WithPec is true or false, respectively.
        /// </summary>
        private const string PEC_ENABLED = "Enabled";
        private const string PEC_DISABLED = "Disabled";
        
        /// <summary>
        /// The status icon and the strings hold ready-to-show text taken from the command and its
        /// message.
        /// </summary>
        private MasterResultViewController.EIconType m_status_icon;
        private String m_type;
        private String m_command_byte;
        private String m_pec;
        /// <summary>
        /// Set only by the block transfers and the block process call; fixed-size reads and writes
        /// go to m_rx_value and m_tx_value instead.
        /// </summary>
        private byte[] m_rx_data;
        private byte[] m_tx_data;
        private String m_rx_value;
        private String m_tx_value;
        private String m_execution_counter;
        private String m_error_message;

        /// <summary>
        /// Starts every field as an empty string, an empty array or NONE, so each getter has a
        /// non-null value until a fetch overwrites it.
        /// </summary>
        public MasterResultListItemSmb(BasicApiCommand command)
            : base(command)
        {
            m_status_icon = MasterResultViewController.EIconType.NONE;
            m_type = String.Empty;
            m_command_byte = String.Empty;
            m_pec = String.Empty;
            m_rx_data = new byte[0];
            m_tx_data = new byte[0];
            m_rx_value = String.Empty;
            m_tx_value = String.Empty;
            m_execution_counter = String.Empty;
            m_error_message = String.Empty;
        }

        public String CommandByte
        {
            get { return m_command_byte; }
        }

        public String ErrorMessage
        {
            get { return m_error_message; }
        }

        public String ExecutionCounter
        {
            get { return m_execution_counter; }
        }

        public String PEC
        {
            get { return m_pec; }
        }

        /// <summary>
        /// Returns the stored array itself rather than a copy, so a caller that edits it changes
        /// this row's data.
        /// </summary>
        public byte[] RxData
        {
            get { return m_rx_data; }
        }

        public String RxValue
        {
            get { return m_rx_value; }
        }

        public MasterResultViewController.EIconType StatusIcon
        {
            get { return m_status_icon; }
        }

        public byte[] TxData
        {
            get { return m_tx_data; }
        }

        public String TxValue
        {
            get { return m_tx_value; }
        }

        public String Type
        {
            get { return m_type; }
        }

        /// <summary>
        /// A Quick Command carries no data, so only the label is set, and PEC, the command byte and
        /// the values keep whatever the constructor or an earlier fetch left.
        /// </summary>
        private void FetchQuickCommandFields(SmbMasterMessageQuickCommand cmd)
        {
            m_type = "Quick Command";
        }

        private void FetchSendByteFields(SmbMasterMessageSendByte cmd)
        {
            m_type = "Send Byte";
            // Format X2 gives two upper-case hex digits with a leading zero, e.g. data 10 becomes
            // "0A".
            m_tx_value = cmd.Data.ToString("X2");
            m_pec = cmd.WithPec ? PEC_ENABLED : PEC_DISABLED;
        }

        private void FetchReceiveByteFields(SmbMasterMessageReceiveByte cmd)
        {
            m_type = "Receive Byte";
            m_rx_value = cmd.Data.ToString("X2");
            m_pec = cmd.WithPec ? PEC_ENABLED : PEC_DISABLED;
        }

        private void FetchReadByteFields(SmbMasterMessageReadByte cmd)
        {
            m_type = "Read Byte";
            // The command byte is always shown as two hex digits, e.g. 0x05 becomes "05".
            m_command_byte = cmd.Command.ToString("X2");
            m_rx_value = cmd.Data.ToString("X2");
            m_pec = cmd.WithPec ? PEC_ENABLED : PEC_DISABLED;
        }

        private void FetchWriteByteFields(SmbMasterMessageWriteByte cmd)
        {
            m_type = "Write Byte";
            m_command_byte = cmd.Command.ToString("X2");
            m_tx_value = cmd.Data.ToString("X2");
            m_pec = cmd.WithPec ? PEC_ENABLED : PEC_DISABLED;
        }

        private void FetchReadWordFields(SmbMasterMessageReadWord cmd)
        {
            m_type = "Read Word";
            m_command_byte = cmd.Command.ToString("X2");
            // Format X4 pads a word to four digits, e.g. 0x1A becomes "001A".
            m_rx_value = cmd.Data.ToString("X4");
            m_pec = cmd.WithPec ? PEC_ENABLED : PEC_DISABLED;
        }

        private void FetchWriteWordFields(SmbMasterMessageWriteWord cmd)
        {
            m_type = "Write Word";
            m_command_byte = cmd.Command.ToString("X2");
            m_tx_value = cmd.Data.ToString("X4");
            m_pec = cmd.WithPec ? PEC_ENABLED : PEC_DISABLED;
        }

        /// <summary>
        /// This overload of FetchReadWordFields is chosen by its SmbMasterMessageRead32 parameter
        /// type; X8 pads the value to eight hex digits.
        /// </summary>
        private void FetchReadWordFields(SmbMasterMessageRead32 cmd)
        {
            m_type = "Read 32";
            m_command_byte = cmd.Command.ToString("X2");
            m_rx_value = cmd.Data.ToString("X8");
            m_pec = cmd.WithPec ? PEC_ENABLED : PEC_DISABLED;
        }

        /// <summary>
        /// Overload picked for SmbMasterMessageWrite32; the transmitted value is padded to eight
        /// hex digits.
        /// </summary>
        private void FetchWriteWordFields(SmbMasterMessageWrite32 cmd)
        {
            m_type = "Write 32";
            m_command_byte = cmd.Command.ToString("X2");
            m_tx_value = cmd.Data.ToString("X8");
            m_pec = cmd.WithPec ? PEC_ENABLED : PEC_DISABLED;
        }

        /// <summary>
        /// Overload for 64-bit reads; X16 pads to sixteen hex digits, e.g. 0xFF becomes
        /// "00000000000000FF".
        /// </summary>
        private void FetchReadWordFields(SmbMasterMessageRead64 cmd)
        {
            m_type = "Read 64";
            m_command_byte = cmd.Command.ToString("X2");
            m_rx_value = cmd.Data.ToString("X16");
            m_pec = cmd.WithPec ? PEC_ENABLED : PEC_DISABLED;
        }

        private void FetchWriteWordFields(SmbMasterMessageWrite64 cmd)
        {
            m_type = "Write 64";
            m_command_byte = cmd.Command.ToString("X2");
            m_tx_value = cmd.Data.ToString("X16");
            m_pec = cmd.WithPec ? PEC_ENABLED : PEC_DISABLED;
        }

        private void FetchBlockReadFields(SmbMasterMessageBlockRead cmd)
        {
            m_type = "Block Read";
            m_command_byte = cmd.Command.ToString("X2");
            // Clone copies the bytes, so later changes to the message's array do not alter what
            // this row shows.
            m_rx_data = (byte[])cmd.Data.ByteArray.Clone();
            m_pec = cmd.WithPec ? PEC_ENABLED : PEC_DISABLED;
        }

        private void FetchBlockWriteFields(SmbMasterMessageBlockWrite cmd)
        {
            m_type = "Block Write";
            m_command_byte = cmd.Command.ToString("X2");
            m_tx_data = (byte[])cmd.Data.ByteArray.Clone();
            m_pec = cmd.WithPec ? PEC_ENABLED : PEC_DISABLED;
        }

        private void FetchProcessCallFields(SmbMasterMessageCmdProcessCall cmd)
        {
            m_type = "Process Call";
            // A process call sends one 16-bit value and reads one back, so both directions are
            // set, each as four hex digits.
            m_tx_value = cmd.DataTx.ToString("X4");
            m_rx_value = cmd.DataRx.ToString("X4");
            m_pec = cmd.WithPec ? PEC_ENABLED : PEC_DISABLED;
            m_command_byte = cmd.Command.ToString("X2");
        }

        private void FetchBlockReadWriteFields(SmbMasterMessageBlockWriteRead cmd)
        {
            m_type = "Block Write - Block Read Process Call";
            // Both payloads are cloned independently, so the row keeps its own copy of the sent
            // and the received block.
            m_rx_data = (byte[])cmd.DataRx.ByteArray.Clone();
            m_tx_data = (byte[])cmd.DataTx.ByteArray.Clone();
            m_pec = cmd.WithPec ? PEC_ENABLED : PEC_DISABLED;
            m_command_byte = cmd.Command.ToString("X2");
        }

        protected override void FetchDataFromApiCommand(BasicApiCommand command)
        {
            // These three fields are updated for every command, even one whose message is not an
            // SMBus master message.
            m_error_message = command.ResultListErrorMessage;
            m_execution_counter = command.LoopCount.ToString();
            m_status_icon = command.ResultIcon;

            SmbMasterMessage cmd = command.ApiMessage as SmbMasterMessage;
            // For a message of another kind, every per-type field keeps its previous value.
            if (cmd == null)
                return;

            // Locking the message object keeps its fields consistent while they are read, provided
            // the code that writes them locks the same object.
            lock (cmd)
            {
                // The first matching type test wins, so if one message type derives from another,
                // the derived type has to be tested first; a type not listed here updates only the
                // common fields.
                if (cmd is SmbMasterMessageQuickCommand)
                    FetchQuickCommandFields((SmbMasterMessageQuickCommand)cmd);
                else if (cmd is SmbMasterMessageSendByte)
                    FetchSendByteFields((SmbMasterMessageSendByte)cmd);
                else if (cmd is SmbMasterMessageReceiveByte)
                    FetchReceiveByteFields((SmbMasterMessageReceiveByte)cmd);
                else if (cmd is SmbMasterMessageReadByte)
                    FetchReadByteFields((SmbMasterMessageReadByte)cmd);
                else if (cmd is SmbMasterMessageReadWord)
                    FetchReadWordFields((SmbMasterMessageReadWord)cmd);
                else if (cmd is SmbMasterMessageRead32)
                    FetchReadWordFields((SmbMasterMessageRead32)cmd);
                else if (cmd is SmbMasterMessageRead64)
                    FetchReadWordFields((SmbMasterMessageRead64)cmd);
                else if (cmd is SmbMasterMessageWriteByte)
                    FetchWriteByteFields((SmbMasterMessageWriteByte)cmd);
                else if (cmd is SmbMasterMessageWriteWord)
                    FetchWriteWordFields((SmbMasterMessageWriteWord)cmd);
                else if (cmd is SmbMasterMessageWrite32)
                    FetchWriteWordFields((SmbMasterMessageWrite32)cmd);
                else if (cmd is SmbMasterMessageWrite64)
                    FetchWriteWordFields((SmbMasterMessageWrite64)cmd);
                else if (cmd is SmbMasterMessageCmdProcessCall)
                    FetchProcessCallFields((SmbMasterMessageCmdProcessCall)cmd);
                else if (cmd is SmbMasterMessageBlockWrite)
                    FetchBlockWriteFields((SmbMasterMessageBlockWrite)cmd);
                else if (cmd is SmbMasterMessageBlockRead)
                    FetchBlockReadFields((SmbMasterMessageBlockRead)cmd);
                else if (cmd is SmbMasterMessageBlockWriteRead)
                    FetchBlockReadWriteFields((SmbMasterMessageBlockWriteRead)cmd);
            }
        }
    }
}

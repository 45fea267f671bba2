/*
 * Holds one result row per master command and keeps it up to date while the command runs. The base
 * class reads the DORLENEX mappings from the command's document root once, in its constructor.
 * PushNewInformationAsynchronous locks the row and calls the subclass's FetchDataFromApiCommand.
 * Each subclass copies the command's ResultIcon and reads its ApiMessage as the message type it
 * expects. Each subclass builds its new arrays in locals and only then assigns them to its fields,
 * so a property read between pushes returns either the old array or the new one, never one half
 * filled. Only the I2C row fetches in its constructor; the other rows start with a NONE icon and
 * empty or zero values until the first push.
 */
using System;
using System.Text;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// One row of the master result list. The worker thread pushes the state of its command into
    /// the row while the command runs; the result view reads the row when it draws.
    /// </summary>
    public abstract class MasterResultListItem
    {
        /// <summary>
        /// Set once in the constructor and readonly, so later pushes never change which mappings
        /// the row uses.
        /// </summary>
        private readonly MasterDorlenexInfo m_dorlenex_info;

        protected MasterResultListItem(BasicApiCommand command)
        {
            IMasterDataCommand element = command.DocumentElement;
            // A command with no document element, or one whose element has no root folder, leaves
            // the mappings null.
            if (element != null && element.RootFolder != null)
            {
                m_dorlenex_info = element.RootFolder.DorlenexInfo;
            }
        }

        /// <summary>
        /// The DORLENEX mappings of the document the command comes from; null if it has none.
        /// </summary>
        public MasterDorlenexInfo DorlenexInfo
        {
            get { return m_dorlenex_info; }
        }

        /// <summary>
        /// Takes over the current state of the command. Called by the worker thread, so the row
        /// is locked while it is filled.
        /// </summary>
        public void PushNewInformationAsynchronous(BasicApiCommand command)
        {
            // Serializes the worker's fill with any other code that locks the same row object, so
            // the icon and data fields are replaced as one step for code holding that lock.
            lock (this)
            {
                FetchDataFromApiCommand(command);
            }
        }

        /// <summary>
        /// Implementations read command.ResultIcon and command.ApiMessage; the I2C row also calls
        /// this from its constructor, outside the lock.
        /// </summary>
        protected abstract void FetchDataFromApiCommand(BasicApiCommand command);
    }

    /// <summary>
    /// Result row of an I2C command: per sub message the bytes sent or received and how many got
    /// across.
    /// </summary>
    public class MasterResultListItemI2c : MasterResultListItem
    {
        private MasterResultViewController.EIconType m_status_icon;
        private byte[][] m_tx_data_bytes;
        private uint[] m_tx_bytes_transferred;
        private byte[][] m_rx_data_bytes;
        private uint[] m_rx_number_of_bytes;
        private uint[] m_rx_bytes_transferred;

        public MasterResultListItemI2c(BasicApiCommand command)
            : base(command)
        {
            m_status_icon = MasterResultViewController.EIconType.NONE;
            // Fetching here means the I2C arrays are never null, even before the first push.
            FetchDataFromApiCommand(command);
        }

        public MasterResultViewController.EIconType StatusIcon
        {
            get { return m_status_icon; }
        }

        public byte[][] TxDataBytes
        {
            get { return m_tx_data_bytes; }
        }

        public uint[] TxBytesTransferred
        {
            get { return m_tx_bytes_transferred; }
        }

        public byte[][] RxDataBytes
        {
            get { return m_rx_data_bytes; }
        }

        public uint[] RxNumberOfBytes
        {
            get { return m_rx_number_of_bytes; }
        }

        public uint[] RxBytesTransferred
        {
            get { return m_rx_bytes_transferred; }
        }

        protected override void FetchDataFromApiCommand(BasicApiCommand command)
        {
            m_status_icon = command.ResultIcon;

            MasterMessageList list = command.ApiMessage as MasterMessageList;
            // Any ApiMessage that is not a MasterMessageList gives a count of 0, so all five
            // arrays are replaced by empty arrays rather than null.
            int count = (list == null) ? 0 : list.Count;
            byte[][] tx_data = new byte[count][];
            uint[] tx_transferred = new uint[count];
            byte[][] rx_data = new byte[count][];
            uint[] rx_number = new uint[count];
            uint[] rx_transferred = new uint[count];

            for (int i = 0; i < count; i++)
            {
                MasterMessage message = list.GetItemAsMasterMessage(i);
                // Both data slots start empty, so each sub message has a zero-length array on the
                // side it does not use; its transferred and number counts stay 0.
                tx_data[i] = new byte[0];
                rx_data[i] = new byte[0];
                // Example: a list of a Tx and then an Rx gives tx_data[0] with the sent bytes and
                // rx_data[0] empty. It gives rx_data[1] and rx_number[1] from the Rx message, with
                // tx_data[1] empty and tx_transferred[1] 0.
                if (message is MasterMessageTx)
                {
                    tx_data[i] = message.Data.ByteArray;
                    tx_transferred[i] = ((MasterMessageTx)message).BytesTransferred;
                }
                else if (message is MasterMessageRx)
                {
                    rx_data[i] = message.Data.ByteArray;
                    rx_number[i] = ((MasterMessageRx)message).NumberOfBytes;
                    rx_transferred[i] = ((MasterMessageRx)message).BytesTransferred;
                }
            }

            // All five fields are swapped in together after the loop, so their lengths match once
            // the assignments are done.
            m_tx_data_bytes = tx_data;
            m_tx_bytes_transferred = tx_transferred;
            m_rx_data_bytes = rx_data;
            m_rx_number_of_bytes = rx_number;
            m_rx_bytes_transferred = rx_transferred;
        }
    }

    /// <summary>
    /// Result row of a DORLENEX command: the values written or read, as text.
    /// </summary>
    public class MasterResultListItemDorlenex : MasterResultListItem
    {
        private MasterResultViewController.EIconType m_status_icon;
        private string[] m_values;

        public MasterResultListItemDorlenex(BasicApiCommand command)
            : base(command)
        {
            m_status_icon = MasterResultViewController.EIconType.NONE;
            m_values = new string[0];
        }

        public MasterResultViewController.EIconType StatusIcon
        {
            get { return m_status_icon; }
        }

        /// <summary>
        /// The value of the given field of the message; empty before the first run.
        /// </summary>
        public string ValueString(int index)
        {
            // Reading the field once into a local means the length check and the indexing use the
            // same array even if a push replaces m_values in between.
            string[] values = m_values;
            return (index < values.Length) ? values[index] : string.Empty;
        }

        protected override void FetchDataFromApiCommand(BasicApiCommand command)
        {
            m_status_icon = command.ResultIcon;

            DorlenexMasterMessage message = command.ApiMessage as DorlenexMasterMessage;
            // The icon is already updated, but a message of another type keeps the previous
            // values.
            if (message == null)
            {
                return;
            }

            // One text per data field of the message, indexed the same as the fields.
            string[] values = new string[message.DataCount];
            for (int i = 0; i < values.Length; i++)
            {
                try
                {
                    DorlenexDevice.Type type = message.get_Type(i);
                    if (type is DorlenexDevice.TypeString)
                    {
                        values[i] = message.get_DataAsString(i);
                    }
                    else if (type is DorlenexDevice.TypeArray)
                    {
                        StringBuilder text = new StringBuilder();
                        foreach (byte data in message.get_DataAsArray(i).ByteArray)
                        {
                            // Each byte becomes two uppercase hex digits and a space; TrimEnd then
                            // drops the last space, e.g. bytes 0x0A, 0xFF give "0A FF".
                            text.AppendFormat("{0:X2} ", data);
                        }
                        values[i] = text.ToString().TrimEnd();
                    }
                    else if (type is DorlenexDevice.TypeAscii)
                    {
                        values[i] = message.get_DataAsAscii(i).ToString();
                    }
                    else
                    {
                        // Every other type is cast to TypeInt, and a failed cast lands in the
                        // catch as an empty value. For a signed field the uint is reinterpreted as
                        // int in the default unchecked context, so 0xFFFFFFFF shows as -1 instead
                        // of 4294967295.
                        values[i] = ((DorlenexDevice.TypeInt)type).SignedValue ? ((int)message.get_DataAsUInt(i)).ToString() : message.get_DataAsUInt(i).ToString();
                    }
                }
                catch (Exception)
                {
                    // a field that holds no value yet (e.g. before a read) shows nothing
                    values[i] = string.Empty;
                }
            }
            // Assigned only after every field is formatted.
            m_values = values;
        }
    }

    /// <summary>
    /// Result row of a pause: how far the timer ran of the pause length (ms).
    /// </summary>
    public class MasterResultListItemPause : MasterResultListItem
    {
        private MasterResultViewController.EIconType m_status_icon;

        public MasterResultListItemPause(BasicApiCommand command)
            : base(command)
        {
            m_status_icon = MasterResultViewController.EIconType.NONE;
            TimerValue = 0;
            PauseLength = 0;
        }

        public MasterResultViewController.EIconType StatusIcon
        {
            get { return m_status_icon; }
        }

        public ulong TimerValue { get; private set; }

        public ulong PauseLength { get; private set; }

        protected override void FetchDataFromApiCommand(BasicApiCommand command)
        {
            m_status_icon = command.ResultIcon;

            PauseInstruction instruction = command.ApiMessage as PauseInstruction;
            // A message that is not a PauseInstruction leaves the timer and length at their
            // previous values, 0 before any pause data arrived.
            if (instruction != null)
            {
                TimerValue = instruction.Timer;
                PauseLength = instruction.PauseLength;
            }
        }
    }

    /// <summary>
    /// Result row of an output testpin command: the level each pin was set to.
    /// </summary>
    public class MasterResultListItemOutputTestpins : MasterResultListItem
    {
        private MasterResultViewController.EIconType m_status_icon;
        private MasterResultViewController.EIconType[] m_testpin_states;

        public MasterResultListItemOutputTestpins(BasicApiCommand command)
            : base(command)
        {
            m_status_icon = MasterResultViewController.EIconType.NONE;
            m_testpin_states = new MasterResultViewController.EIconType[0];
        }

        public MasterResultViewController.EIconType StatusIcon
        {
            get { return m_status_icon; }
        }

        public MasterResultViewController.EIconType[] TestpinStates
        {
            get { return m_testpin_states; }
        }

        protected override void FetchDataFromApiCommand(BasicApiCommand command)
        {
            m_status_icon = command.ResultIcon;

            TestpinOutInstruction instruction = command.ApiMessage as TestpinOutInstruction;
            // A message that is not a TestpinOutInstruction keeps the previous pin states, an
            // empty array before the first match.
            if (instruction == null)
            {
                return;
            }

            // Before the command ran the pins show nothing; afterwards the level each pin got.
            MasterResultViewController.EIconType[] states = new MasterResultViewController.EIconType[instruction.TestpinValues.Count];
            for (int i = 0; i < states.Length; i++)
            {
                if (!instruction.IsFinished)
                {
                    states[i] = MasterResultViewController.EIconType.NONE;
                }
                else if (instruction.TestpinValues[i] == BitState.HIGH)
                {
                    states[i] = MasterResultViewController.EIconType.HI_OK;
                }
                else
                {
                    states[i] = MasterResultViewController.EIconType.LO_OK;
                }
            }
            m_testpin_states = states;
        }
    }
}

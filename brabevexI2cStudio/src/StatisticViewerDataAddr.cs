/*
 * Keeps running statistics for one line of a bus statistic table: message and error counts, data
 * and total byte counts, minimum and maximum message length, and tick-based time values. Messages
 * enter through AddMessageData. When asked, that method first runs CheckLineValid, which accepts a
 * message only if its status, address type and device address fit the line. CheckUpdateMessageData
 * can instead rebuild a line as the sum of a list of lines, recomputing only after SetDataUpdate
 * has cleared the up-to-date flag. GetStatisticValue turns the counters into int, ulong and double
 * values per table column, dividing times by ValueRatio. A time of ulong.MaxValue marks "no
 * value", which CheckValueValid reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace brabevex.I2cStudio
{
    public class StatisticViewerDataAddr
    {
        #region Public Types
        
        /// <summary>
        /// The declaration order is also the sort order of table lines, because CheckAddressHigher
        /// compares these members by their integer values; reordering them reorders the table.
        /// </summary>
        public enum ELineType
        {
            PROT_ERROR,					// ignore Address
            SMB_POWER_ON,				// ignore Address
            SMB_POWER_OFF,				// ignore Address
            NO_ADDRESS,					// ignore Address
            ADDRESS_7_BIT,				// compare Address
            ADDRESS_10_BIT,				// compare Address
            ADDRESS_10_BIT_XX			// compare Address
        }

        /// <summary>
        /// Holds one statistic in three forms at once, so a column can be shown as an integer, a
        /// raw unsigned tick or count value, or a scaled floating value.
        /// </summary>
        public struct SStatisticValue
        {
            public int val_int;
            public ulong val_ulong;
            public double val_float;
        }

        #endregion

        #region Constants

        /// <summary>
        /// The largest value the DeviceAddr setter accepts; 1023 is the highest 10-bit address.
        /// </summary>
        public const int MAX_ADDRESS = 1023;

        #endregion

        #region Variables

        // device address
        private int m_val_address;
        // number messages
        private ulong m_number_messages;
        // number error messages
        private ulong m_number_error_messages;
        // bytes data
        private ulong m_bytes_data;
        // bytes all
        private ulong m_bytes_all;
        // min length message
        private ulong m_min_length_message;
        // max length message
        private ulong m_max_length_message;
        // transmit time
        private ulong m_transm_time;
        // min time of Byte (float in ns)
        private ulong m_min_time_byte;
        // max time of Byte (float in ns)
        private ulong m_max_time_byte;
        // min time of message
        private ulong m_min_time_message;
        // max time of message
        private ulong m_max_time_message;
        // are the data up to date
        bool m_up_to_date;
        // initialize message data
        bool m_init_message_data;

        #endregion

        #region Properties

        /// <summary>
        /// Values outside -1..MAX_ADDRESS are ignored and the previous address is kept, so setting
        /// 1024 leaves the address unchanged; -1 is the "no address" value that Init sets.
        /// </summary>
        public int DeviceAddr { get { return m_val_address; } set { m_val_address = ((value >= -1) && (value <= MAX_ADDRESS)) ? value : m_val_address; } }
        public StatisticViewerDataAddr.ELineType LineType { get; set; }
        /// <summary>
        /// Divisor that turns stored time ticks into the floating values returned by
        /// GetStatisticValue and GetFloatTime; Init sets it to 12000000, and a value of 0 skips the
        /// division where it is checked.
        /// </summary>
        public UInt64 ValueRatio { get; set; }
        public string DeviceName { get; set; }
        /// <summary>
        /// Non-OK messages such as protocol errors also raise the message counter in
        /// AddMessageData, so a line holding only those is not empty.
        /// </summary>
        public bool IsEmpty { get { return m_number_messages == 0; } }
        /// <summary>
        /// Lines with this flag cleared are left out of a CheckUpdateMessageData sum when that call
        /// is made with not_disp_messages set to true.
        /// </summary>
        public bool DisplayEnable { get; set; }
        
        #endregion

        #region Constructor

        public StatisticViewerDataAddr()
        {
            Init();
        }

        /// <summary>
        /// Init runs first so the copy starts with m_up_to_date false, because CopyData does not
        /// copy that flag.
        /// </summary>
        public StatisticViewerDataAddr(StatisticViewerDataAddr source)
        {
            Init();
            CopyData(source);
        }

        /// <summary>
        /// Derives the line identity from a first message but adds none of its data; the caller
        /// still has to pass the message to AddMessageData. An address outside the DeviceAddr range
        /// leaves the address at -1.
        /// </summary>
        public StatisticViewerDataAddr(StatisticViewerMessageList.ECurrentMessageData message, string sName)
        {
            Init();
            DeviceAddr = message.device_address;
            DeviceName = sName;

            // Only OK and NACK messages carry a usable address type; for any other status the line
            // type stays NO_ADDRESS, set by Init, unless the switch below changes it.
            if ((message.status == StatisticViewerMessageList.EMessageStatus.MESSAGE_OK) ||
                (message.status == StatisticViewerMessageList.EMessageStatus.NACK_ADDR) ||
                (message.status == StatisticViewerMessageList.EMessageStatus.NACK_DATA))
            {
                switch (message.address_type)
                {
                    case StatisticViewerMessageList.EAddressType.NO_ADDRESS:
                        LineType = ELineType.NO_ADDRESS;
                        break;
                    case StatisticViewerMessageList.EAddressType.IS_7_BIT:
                        LineType = ELineType.ADDRESS_7_BIT;
                        break;
                    case StatisticViewerMessageList.EAddressType.IS_10_BIT:
                        LineType = ELineType.ADDRESS_10_BIT;
                        break;
                    case StatisticViewerMessageList.EAddressType.IS_10_BIT_XX:
                        LineType = ELineType.ADDRESS_10_BIT_XX;
                        break;
                }
            }
            // This switch can only affect statuses that the branch above skipped, so it gives
            // protocol errors and SMBus power events their own line types.
            switch (message.status)
            {
                case StatisticViewerMessageList.EMessageStatus.PROT_ERROR:
                    LineType = ELineType.PROT_ERROR;
                    break;
                case StatisticViewerMessageList.EMessageStatus.SMB_POWER_ON:
                    LineType = ELineType.SMB_POWER_ON;
                    break;
                case StatisticViewerMessageList.EMessageStatus.SMB_POWER_OFF:
                    LineType = ELineType.SMB_POWER_OFF;
                    break;
            }
        }

        /// <summary>
        /// Builds an empty line with a given identity, with counters zeroed by Init.
        /// </summary>
        public StatisticViewerDataAddr(int nAddress, ELineType line_type, string sName)
        {
            Init();
            DeviceAddr = nAddress;
            DeviceName = sName;
            LineType = line_type;
        }

        #endregion
       
        #region Public Functions

        /// <summary>
        /// Init before CopyData resets the up-to-date flag, so the copied line is recomputed on its
        /// next CheckUpdateMessageData call.
        /// </summary>
        public void Copy(StatisticViewerDataAddr source)
        {
            Init();
            CopyData(source);
        }

        /// <summary>
        /// Clearing m_up_to_date forces the next CheckUpdateMessageData call to rebuild the sums
        /// instead of returning cached values.
        /// </summary>
        public void SetDataUpdate() { m_up_to_date = false; }
        public bool IsDataUpdate() { return m_up_to_date; }

        /// <summary>
        /// Rebuilds this line as the total of message_list. Counts and bytes are summed, lengths
        /// and times are combined by minimum or maximum, and the result is cached until
        /// SetDataUpdate. It returns false only for a null list. An empty list leaves every value
        /// at the zero set by InitStatValue.
        /// </summary>
        public bool CheckUpdateMessageData(List<StatisticViewerDataAddr> message_list, bool not_disp_messages)
        {
            if ((message_list == null))
                return false;

            if (m_up_to_date == false)
            {
                InitStatValue();
                int i;
                int last_index = message_list.Count - 1;
                if (last_index >= 0)
                {
                    // Minimum fields start at ulong.MaxValue so that the first contributing line
                    // sets them. A time minimum that no line supplies stays MaxValue, which
                    // CheckValueValid then reports as invalid.
                    m_min_length_message = ulong.MaxValue;
                    m_min_time_byte = ulong.MaxValue;
                    m_min_time_message = ulong.MaxValue;
                    for (i = 0; i <= last_index; ++i)
                    {
                        StatisticViewerDataAddr stat_data = message_list[i];
                        // Every line counts when not_disp_messages is false. Otherwise only lines
                        // with DisplayEnable set count.
                        if ((stat_data.DisplayEnable) || (not_disp_messages == false))
                        {
                            m_number_messages += stat_data.m_number_messages;
                            m_number_error_messages += stat_data.m_number_error_messages;
                            m_bytes_data += stat_data.m_bytes_data;
                            m_bytes_all += stat_data.m_bytes_all;
                            // Lengths are combined without the 0/MaxValue filter that the time
                            // fields below use.
                            m_min_length_message = Math.Min(m_min_length_message, stat_data.m_min_length_message);
                            m_max_length_message = Math.Max(m_max_length_message, stat_data.m_max_length_message);
                            m_transm_time += stat_data.m_transm_time;
                            // A time of 0 is the untouched value from InitStatValue and MaxValue
                            // marks an unknown time, so both are skipped. For example, minima of
                            // 5, 0 and MaxValue give 5.
                            if ((stat_data.m_min_time_byte != 0) && (stat_data.m_min_time_byte != ulong.MaxValue))
                                m_min_time_byte = Math.Min(m_min_time_byte, stat_data.m_min_time_byte);
                            if ((stat_data.m_max_time_byte != 0) && (stat_data.m_max_time_byte != ulong.MaxValue))
                                m_max_time_byte = Math.Max(m_max_time_byte, stat_data.m_max_time_byte);
                            if ((stat_data.m_min_time_message != 0) && (stat_data.m_min_time_message != ulong.MaxValue))
                                m_min_time_message = Math.Min(m_min_time_message, stat_data.m_min_time_message);
                            if ((stat_data.m_max_time_message != 0) && (stat_data.m_max_time_message != ulong.MaxValue))
                                m_max_time_message = Math.Max(m_max_time_message, stat_data.m_max_time_message);
                        }
                    }
                }
                // Marks the sums as current, so further calls return at once until SetDataUpdate
                // is called.
                m_up_to_date = true;
            }
            return true;
        }

        /// <summary>
        /// Adds one message to this line's counters. It returns false only when check_address is
        /// set and CheckLineValid rejects the message. OK and NACK messages update counts, bytes,
        /// lengths and times; any other status only raises the message count.
        /// </summary>
        public bool AddMessageData(StatisticViewerMessageList.ECurrentMessageData new_message, bool check_address)
        {
            if ((check_address) && (CheckLineValid(new_message) == false))
                return false;

            if ((new_message.status == StatisticViewerMessageList.EMessageStatus.MESSAGE_OK) ||
                (new_message.status == StatisticViewerMessageList.EMessageStatus.NACK_ADDR) ||
                (new_message.status == StatisticViewerMessageList.EMessageStatus.NACK_DATA))
            {

                // Set by InitStatValue. The first OK or NACK message after a reset seeds the
                // length minimum and maximum with its own length, so the Math.Min below does not
                // stay at the initial 0. This happens only if no other message was added first,
                // because the else branch also clears the flag.
                if (m_init_message_data)
                {
                    m_transm_time = 0;
                    m_min_length_message = new_message.bytes_data;
                    m_max_length_message = new_message.bytes_data;
                    m_number_messages = 0;
                    m_min_length_message = new_message.bytes_data;
                    m_max_length_message = new_message.bytes_data;
                    m_number_error_messages = 0;
                    m_init_message_data = false;
                }

                // The times are merged before the message counter rises, so GetValidTime sees a
                // count of 0 for the first message and takes its time directly. For example, a
                // first message with time 500 gives a minimum and a maximum of 500.
                m_min_time_message = GetValidTime(m_min_time_message, new_message.time_msg, true);
                m_max_time_message = GetValidTime(m_max_time_message, new_message.time_msg, false);
                // A time of ulong.MaxValue means no measurement and adds nothing to the total used
                // for the average times.
                m_transm_time += new_message.time_msg != ulong.MaxValue ? new_message.time_msg : 0;
                m_min_time_byte = GetValidTime(m_min_time_byte, new_message.min_time_byte, true);
                m_max_time_byte = GetValidTime(m_max_time_byte, new_message.max_time_byte, false);
                
                m_number_messages++;
                m_bytes_data += new_message.bytes_data;
                m_bytes_all += new_message.bytes_all;
                m_min_length_message = Math.Min(m_min_length_message, new_message.bytes_data);
                m_max_length_message = Math.Max(m_max_length_message, new_message.bytes_data);
                // NACK messages count as errors but still add to the message and byte totals
                // above.
                if ((new_message.status == StatisticViewerMessageList.EMessageStatus.NACK_DATA) ||
                    (new_message.status == StatisticViewerMessageList.EMessageStatus.NACK_ADDR))
                {
                     m_number_error_messages++;
                }
            }
            else
            {
                // Protocol errors and power events count as messages but carry no length or time
                // data.
                m_init_message_data = false;
                m_number_messages++;
            }
            return true;
        }

        /// <summary>
        /// Lines for protocol errors and SMBus power events accept only their own status. Address
        /// lines reject those statuses and require the message's address type to match the line
        /// type. For 7-bit and 10-bit lines the device address must also be equal, while a
        /// NO_ADDRESS line ignores the address.
        /// </summary>
        public bool CheckLineValid(StatisticViewerMessageList.ECurrentMessageData check_message)
        {
            // first decide line type
            // if error => wrong
            switch (LineType)
            {
                case ELineType.PROT_ERROR:				
                    if ((check_message.status == StatisticViewerMessageList.EMessageStatus.PROT_ERROR))
                        break;
                    return false;
                case ELineType.SMB_POWER_OFF:
                    if (check_message.status == StatisticViewerMessageList.EMessageStatus.SMB_POWER_OFF)
                        break;
                    return false;
                case ELineType.SMB_POWER_ON:
                    if (check_message.status == StatisticViewerMessageList.EMessageStatus.SMB_POWER_ON)
                        break;
                    return false;
                case ELineType.NO_ADDRESS:
                case ELineType.ADDRESS_7_BIT:
                case ELineType.ADDRESS_10_BIT:
                case ELineType.ADDRESS_10_BIT_XX:
                    if ((check_message.status == StatisticViewerMessageList.EMessageStatus.PROT_ERROR) ||
                        (check_message.status == StatisticViewerMessageList.EMessageStatus.SMB_POWER_OFF) ||
                        (check_message.status == StatisticViewerMessageList.EMessageStatus.SMB_POWER_ON))
                    {
                        return false;
                    }
                    // A break here means the message is accepted. Each case returns false as soon
                    // as the line type or the address differs.
                    switch (check_message.address_type)
                    {
                        case StatisticViewerMessageList.EAddressType.NO_ADDRESS:
                            if (LineType == ELineType.NO_ADDRESS)
                                break;
                            return false;
                        case StatisticViewerMessageList.EAddressType.IS_7_BIT:
                            if (LineType != ELineType.ADDRESS_7_BIT)
                                return false;
                            if (m_val_address == check_message.device_address)
                                break;
                            return false;
                        case StatisticViewerMessageList.EAddressType.IS_10_BIT:
                            if (LineType != ELineType.ADDRESS_10_BIT)
                                return false;
                            if (m_val_address == check_message.device_address)
                                break;
                            return false;
                        case StatisticViewerMessageList.EAddressType.IS_10_BIT_XX:
                            if (LineType != ELineType.ADDRESS_10_BIT_XX)
                                return false;
                            if (m_val_address == check_message.device_address)
                                break;
                            return false;
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// A time field equal to ulong.MaxValue holds no valid value. All three byte-time columns
        /// need both the byte minimum and the byte maximum, because the byte average uses both;
        /// columns not listed are always valid.
        /// </summary>
        public bool CheckValueValid(StatisticViewerConfigColumn.EColumnType column)
        {
            bool valid = true;
            switch (column)
            {
                case StatisticViewerConfigColumn.EColumnType.MIN_TIME_MESSAGE:
                    if (m_min_time_message == ulong.MaxValue)
                        valid = false;
                    break;
                case StatisticViewerConfigColumn.EColumnType.MAX_TIME_MESSAGE:
                    if (m_max_time_message == ulong.MaxValue)
                        valid = false;
                    break;
                case StatisticViewerConfigColumn.EColumnType.AVG_TIME_MESSAGE:
                    if (m_transm_time == ulong.MaxValue)
                        valid = false;
                    break;
                case StatisticViewerConfigColumn.EColumnType.MIN_TIME_BYTE:
                    if ((m_min_time_byte == ulong.MaxValue) || (m_max_time_byte == ulong.MaxValue))
                        valid = false;
                    break;
                case StatisticViewerConfigColumn.EColumnType.MAX_TIME_BYTE:
                    if ((m_min_time_byte == ulong.MaxValue) || (m_max_time_byte == ulong.MaxValue))
                        valid = false;
                    break;
                case StatisticViewerConfigColumn.EColumnType.AVG_TIME_BYTE:
                    if ((m_min_time_byte == ulong.MaxValue) || (m_max_time_byte == ulong.MaxValue))
                        valid = false;
                    break;
            }
            return valid;
        }

        /// <summary>
        /// Counters are copied into all three fields. The int and ulong casts follow the default
        /// unchecked conversion, so an address of -1 yields ulong.MaxValue in val_ulong. Averages
        /// and times are left to helpers that scale by ValueRatio.
        /// </summary>
        public StatisticViewerDataAddr.SStatisticValue GetStatisticValue(StatisticViewerConfigColumn.EColumnType column)
        {
            StatisticViewerDataAddr.SStatisticValue result_value;
            result_value.val_float = 0;
            result_value.val_int = 0;
            result_value.val_ulong = 0;

            switch (column)
            {
                case StatisticViewerConfigColumn.EColumnType.ADDRESS:
                    result_value.val_float = (float)m_val_address;
                    result_value.val_int = m_val_address;
                    result_value.val_ulong = (ulong)m_val_address;
                    break;
                case StatisticViewerConfigColumn.EColumnType.MESSAGES:
                    result_value.val_float = (float)m_number_messages;
                    result_value.val_ulong = m_number_messages;
                    result_value.val_int = (int)m_number_messages;
                    break;
                case StatisticViewerConfigColumn.EColumnType.ERRORS:
                    result_value.val_float = (float)m_number_error_messages;
                    result_value.val_ulong = m_number_error_messages;
                    result_value.val_int = (int)m_number_error_messages;
                    break;
                case StatisticViewerConfigColumn.EColumnType.BYTES:
                    result_value.val_float = (float)m_bytes_data;
                    result_value.val_ulong = m_bytes_data;
                    result_value.val_int = (int)m_bytes_data;
                    break;
                case StatisticViewerConfigColumn.EColumnType.BYTES_ALL:
                    result_value.val_float = (float)m_bytes_all;
                    result_value.val_ulong = m_bytes_all;
                    result_value.val_int = (int)m_bytes_all;
                    break;
                case StatisticViewerConfigColumn.EColumnType.MIN_LENGTH:
                    result_value.val_float = (float)m_min_length_message;
                    result_value.val_ulong = m_min_length_message;
                    result_value.val_int = (int)m_min_length_message;
                    break;
                case StatisticViewerConfigColumn.EColumnType.MAX_LENGTH:
                    result_value.val_float = (float)m_max_length_message;
                    result_value.val_ulong = m_max_length_message;
                    result_value.val_int = (int)m_max_length_message;
                    break;
                case StatisticViewerConfigColumn.EColumnType.AVG_LENGTH:
                case StatisticViewerConfigColumn.EColumnType.AVG_TIME_MESSAGE:
                case StatisticViewerConfigColumn.EColumnType.AVG_TIME_BYTE:
                    // The helper's result replaces the whole zeroed value, including val_int and
                    // val_ulong.
                    result_value = GetAverageValues(column);
                    break;

                case StatisticViewerConfigColumn.EColumnType.MIN_TIME_MESSAGE:
                case StatisticViewerConfigColumn.EColumnType.MAX_TIME_MESSAGE:
                case StatisticViewerConfigColumn.EColumnType.MIN_TIME_BYTE:
                case StatisticViewerConfigColumn.EColumnType.MAX_TIME_BYTE:
                    result_value = GetTimeValue(column);
                    break;
            }
            return result_value;
        }

        // Check line order in value table, for private function GetValueIndex
        public bool CheckAddressHigher(StatisticViewerDataAddr compare_addr_data)
        {
            // Returns true when compare_addr_data belongs after this line: a higher ELineType
            // value comes later, and within one type a higher address comes later. Equal type and
            // address give false. For example, a 7-bit line at 0x20 against a 7-bit line at 0x30
            // gives true, and against a PROT_ERROR line gives false.
            int my_type = (int)LineType;
            int compare_type = (int)compare_addr_data.LineType;
            // at first sort by line type
            if (compare_type > my_type)
                return true;
            if (compare_type < my_type)
                return false;
            if (compare_addr_data.DeviceAddr <= DeviceAddr)
                return false;
            return true;
        }

        #endregion

        #region Init Functions

        /// <summary>
        /// Resets identity, display setting and ratio to their defaults, then clears all counters
        /// through InitStatValue.
        /// </summary>
        public void Init()
        {
            m_val_address = -1;
            DisplayEnable = true;
            LineType = ELineType.NO_ADDRESS;
            DeviceName = "";
            m_init_message_data = false;
            ValueRatio = 12000000;
            InitStatValue();
        }

        /// <summary>
        /// Clears only the counters and time fields, marks the next OK or NACK message to seed the
        /// length limits, and marks the sums as stale. Address, type, name and ratio are kept.
        /// </summary>
        public void InitStatValue()
        {
            m_number_messages = 0;
            m_number_error_messages = 0;
            m_bytes_data = 0;
            m_bytes_all = 0;
            m_min_length_message = 0;
            m_max_length_message = 0;
            m_transm_time = 0;
            m_min_time_byte = 0;
            m_max_time_byte = 0;
            m_min_time_message = 0;
            m_max_time_message = 0;
            m_init_message_data = true;
            m_up_to_date = false;
        }

        #endregion Init Functions

        #region Private Functions

        /// <summary>
        /// Merges one new time into a running minimum or maximum. An unknown new time (MaxValue)
        /// keeps the current value, unless nothing is stored yet, in which case the result stays
        /// MaxValue. A known time replaces an unknown current value or the value seen before any
        /// message was counted; otherwise the minimum or maximum is kept. For example, current 300
        /// and new 200 give 200 for a minimum.
        /// </summary>
        private ulong GetValidTime(ulong current_time, ulong new_time, bool min_value)
        {
            ulong result_time = 0;
            if (new_time == ulong.MaxValue)
            {
                if ((current_time == ulong.MaxValue) || (m_number_messages == 0))
                    result_time = ulong.MaxValue;
                else
                    result_time = current_time;
            }
            else if ((current_time == ulong.MaxValue) || (m_number_messages == 0))
                result_time = new_time;
            else if (min_value)
                result_time = Math.Min(current_time, new_time);
            else
                result_time = Math.Max(current_time, new_time);
            return result_time;
        }

        /// <summary>
        /// Copies every statistic and setting except m_up_to_date, and writes the address field
        /// directly, so the DeviceAddr range check is not applied.
        /// </summary>
        private void CopyData(StatisticViewerDataAddr source)
        {
            this.m_val_address = source.m_val_address;
            this.LineType = source.LineType;
            this.ValueRatio = source.ValueRatio;
            this.DeviceName = source.DeviceName;
            this.DisplayEnable = source.DisplayEnable;
            this.m_number_messages = source.m_number_messages;
            this.m_number_error_messages = source.m_number_error_messages;
            this.m_bytes_data = source.m_bytes_data;
            this.m_bytes_all = source.m_bytes_all;
            this.m_min_length_message = source.m_min_length_message;
            this.m_max_length_message = source.m_max_length_message;
            this.m_transm_time = source.m_transm_time;
            this.m_min_time_byte = source.m_min_time_byte;
            this.m_max_time_byte = source.m_max_time_byte;
            this.m_min_time_message = source.m_min_time_message;
            this.m_max_time_message = source.m_max_time_message;
            this.m_init_message_data = source.m_init_message_data;
        }

        /// <summary>
        /// Computes the average columns in floating units and then derives val_ulong and val_int
        /// from that float. A column whose precondition fails, such as zero messages, returns
        /// zeros.
        /// </summary>
        private StatisticViewerDataAddr.SStatisticValue GetAverageValues(StatisticViewerConfigColumn.EColumnType column)
        {
            double time_result;
            StatisticViewerDataAddr.SStatisticValue result_value;
            result_value.val_float = 0;
            result_value.val_int = 0;
            result_value.val_ulong = 0;
            switch (column)
            {
                case StatisticViewerConfigColumn.EColumnType.AVG_LENGTH:
                    // Average length is data bytes per message. For example, 30 bytes over 4
                    // messages gives 7.5.
                    if (m_number_messages > 0)
                    {
                        result_value.val_ulong = m_bytes_data;
                        result_value.val_ulong *= ValueRatio;
                        result_value.val_ulong /= m_number_messages;
                        result_value.val_float = m_bytes_data;
                        result_value.val_float /= m_number_messages;
                    }
                    break;
                case StatisticViewerConfigColumn.EColumnType.AVG_TIME_MESSAGE:
                    // The summed transfer time divided by the message count, then scaled. For
                    // example, 2400000 ticks over 2 messages with a ratio of 12000000 gives 0.1.
                    if ((m_number_messages > 0) && (ValueRatio > 0))
                    {
                        time_result = m_transm_time;
                        time_result /= m_number_messages;
                        result_value.val_float = (double)time_result / (double)ValueRatio;
                    }
                    break;
                case StatisticViewerConfigColumn.EColumnType.AVG_TIME_BYTE:
                    if (ValueRatio > 0)
                    {
                        // An unknown minimum or maximum byte time counts as 0 here.
                        double nMinTimeByte = m_min_time_byte != ulong.MaxValue ? m_min_time_byte : 0;
                        double nMaxTimeByte = m_max_time_byte != ulong.MaxValue ? m_max_time_byte : 0;
                        nMinTimeByte /= ValueRatio;
                        nMaxTimeByte /= ValueRatio;

                        // With one byte in total, the larger stored byte time is the answer, and
                        // with two bytes it is the mean of the two. Otherwise the total time is
                        // divided by the byte count plus 0.23 per message.
                        switch (m_bytes_all)
                        {
                            case 1:
                                result_value.val_float = (float)(Math.Max(nMinTimeByte, nMaxTimeByte));
                                break;
                            case 2:
                                result_value.val_float = (float)((nMinTimeByte + nMaxTimeByte) / 2);
                                break;
                            default:
                                {
                                    double nAvgTime;
                                    double result;
                                    result = m_number_messages;
                                    result *= 0.23;
                                    result += m_bytes_all;
                                    nAvgTime = m_transm_time;
                                    // If both the byte count and the message count are 0, the
                                    // divisor is 0 and the undivided total is used.
                                    if (result > 0)
                                        nAvgTime /= result;
                                    time_result = nAvgTime / ValueRatio;
                                    // An estimate outside the measured byte-time range is pulled a
                                    // tenth of the range inside it. For example, with a minimum of
                                    // 10 and a maximum of 30, an estimate of 5 becomes 12 and an
                                    // estimate of 40 becomes 28.
                                    if ((time_result < nMinTimeByte) && (m_min_time_byte != ulong.MaxValue))
                                        time_result = nMinTimeByte + ((nMaxTimeByte - nMinTimeByte) / 10);
                                    if ((time_result > nMaxTimeByte) && (m_max_time_byte != ulong.MaxValue))
                                        time_result = nMaxTimeByte - ((nMaxTimeByte - nMinTimeByte) / 10);
                                    result_value.val_float = time_result;
                                    time_result *= ValueRatio;
                                    result_value.val_ulong = (ulong)time_result;
                                    break;
                                }
                        }
                    }
                    break;
            }
            // Every average leaves through this step. The float is rounded to 8 decimals,
            // val_ulong becomes the rounded float times ValueRatio, and val_int is the float
            // truncated. For example, 7.5 with a ratio of 12000000 gives 90000000 and 7.
            double float_result = result_value.val_float;
            double factor = ValueRatio;
            float_result = Math.Round(float_result, 8);
            result_value.val_float = float_result;
            double ulong_result;
            ulong_result = float_result * factor;
            result_value.val_ulong = (ulong)Math.Round(ulong_result);
            result_value.val_int = (int)result_value.val_float;
            return result_value;
        }

        /// <summary>
        /// Returns the stored minimum or maximum time as raw ticks in val_ulong and as ticks
        /// divided by ValueRatio in val_float, with val_int left at 0. An unknown time (MaxValue)
        /// yields an all-zero result, so callers check CheckValueValid to tell it apart from a real
        /// 0.
        /// </summary>
        private StatisticViewerDataAddr.SStatisticValue GetTimeValue(StatisticViewerConfigColumn.EColumnType column)
        {
            StatisticViewerDataAddr.SStatisticValue result_value;
            result_value.val_float = 0;
            result_value.val_int = 0;
            result_value.val_ulong = 0;
            ulong time_ulong = 0;
            switch (column)
            {
                case StatisticViewerConfigColumn.EColumnType.MIN_TIME_MESSAGE:
                    time_ulong = m_min_time_message;
                    break;
                case StatisticViewerConfigColumn.EColumnType.MAX_TIME_MESSAGE:
                    time_ulong = m_max_time_message;
                    break;
                case StatisticViewerConfigColumn.EColumnType.MIN_TIME_BYTE:
                    time_ulong = m_min_time_byte;
                    break;
                case StatisticViewerConfigColumn.EColumnType.MAX_TIME_BYTE:
                    time_ulong = m_max_time_byte;
                    break;
            }
            if ((result_value.val_float == 0) && (time_ulong != ulong.MaxValue))
            {
                result_value.val_ulong = time_ulong;
                result_value.val_float = time_ulong;
                if (ValueRatio > 0)
                {
                    result_value.val_float /= ValueRatio;
                }
            }
            return result_value;
        }
        private double GetAverageTimeByte()
        {
            double time_result = 0;

            double Time = 1;
            if (m_bytes_all > 0)
            {
                double nMinTimeByte;
                double nMaxTimeByte;

                switch (m_bytes_all)
                {
                    case 1:
                        time_result = Math.Max(m_min_time_byte, m_max_time_byte);
                        time_result = GetFloatTime(m_transm_time, false);
                        break;
                    case 2:
                        time_result = (m_min_time_byte + m_max_time_byte) / 2;
                        time_result = GetFloatTime(m_transm_time, false);
                        break;
                    default:
                        {
                            Time = m_bytes_all;
                            Time += 0.23 * m_number_messages;
                            time_result = GetFloatTime(m_transm_time, false);
                            time_result /= Time;
                            nMinTimeByte = GetFloatTime(m_min_time_byte, true);
                            nMaxTimeByte = GetFloatTime(m_max_time_byte, true);
                            if ((time_result < nMinTimeByte) && (nMinTimeByte != -1))
                                time_result = nMinTimeByte + ((nMaxTimeByte - nMinTimeByte) / 10);
                            if ((time_result > nMaxTimeByte) && (nMaxTimeByte != -1))
                                time_result = nMaxTimeByte - ((nMaxTimeByte - nMinTimeByte) / 10);
                            break;
                        }
                }
            }
            time_result = Math.Max(time_result, 0);
            return time_result;
        }

        /// <summary>
        /// Converts ticks to floating units by dividing by ValueRatio, or returns the raw ticks
        /// when the ratio is 0. For example, 6000000 ticks at a ratio of 12000000 give 0.5. An
        /// unknown time gives -1 when show_invalid_value is set, and 0 otherwise.
        /// </summary>
        public double GetFloatTime(ulong time_ulong, bool show_invalid_value)
        {
            double time_float;
            if (time_ulong != ulong.MaxValue)
            {
                time_float = time_ulong;
                if (ValueRatio > 0)
                    time_float /= ValueRatio;
            }
            else
                time_float = show_invalid_value ? -1 : 0;
            return time_float;
        }

        #endregion  Private Functions
    }
}

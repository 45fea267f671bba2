/*
 * Walks a parsed I2C tracer message list one entry at a time and turns each entry into an
 * ECurrentMessageData summary of address, direction, status, byte counts and timing.
 * GetNextMessage moves a cursor forward to the next valid entry and keeps the previous summary as
 * the last message. When the final entry had no stop condition yet, the next call steps back and
 * reads that entry again. CheckFirstEntryInList and CheckMessageListDeleted watch the list for
 * entries dropped from its front or for the list shrinking, and either relocate the cursor by
 * timestamp or reset it through Init. Only the protected virtual accessors read the list, so a
 * subclass can substitute its source.
 */
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    public class StatisticViewerMessageList
    {
        /// <summary>
        /// IS_10_BIT_XX is set by GetAddressType for a ten-bit address whose low byte is missing;
        /// NO_ADDRESS remains when there is no start condition or no address is available.
        /// </summary>
        public enum EAddressType
        {
            NO_ADDRESS          ,
            IS_7_BIT            ,
            IS_10_BIT_XX        ,
            IS_10_BIT           
        }
       /// <summary>
       /// Summary of one list entry. bytes_data counts payload bytes only, while bytes_all also
       /// counts the address bytes added by GetAddressType. valid_message false marks an entry
       /// GetNextMessage must skip, and last_message_update marks a re-read of the final entry
       /// whose data has grown.
       /// </summary>
       public struct ECurrentMessageData
       {
           public int device_address              ;
           public bool is_read_message            ;
           public bool has_stop_cond;
           public bool last_message_update        ;
           public EAddressType address_type;
           public EMessageStatus status;
           public ulong bytes_data;
           public ulong bytes_all;
           public ulong time_msg;
           public ulong min_time_byte;
           public ulong max_time_byte;
           public ulong timestamp;
           public bool valid_message;
        }

        /// <summary>
        /// NACK_DATA and NACK_ADDR come from parsed data entries; PROT_ERROR and the two SMB power
        /// values come from error entries.
        /// </summary>
        public enum EMessageStatus
        {
            MESSAGE_OK           ,
            NACK_ADDR            ,
            NACK_DATA            ,
            PROT_ERROR           ,
            SMB_POWER_ON         ,
            SMB_POWER_OFF        
        }

        private ParsedTracerMessageList m_msg_message;

        /// <summary>
        /// Index of the entry held in m_current_message_data; -1 before the first read.
        /// </summary>
        private int m_current_msg_position;
        /// <summary>
        /// Timestamp of entry 0 seen at the last CheckFirstEntryInList; 0 means none is recorded
        /// yet, which disables the front-change test.
        /// </summary>
        private ulong m_first_timestamp_list;
        /// <summary>
        /// Set when the final entry was read without a stop condition, so the next GetNextMessage
        /// steps back one position and reads it again.
        /// </summary>
        private bool m_recheck_last_message;
        /// <summary>
        /// Highest list index known after the last GetNextMessage; -1 after Init. Comparing it with
        /// the present maximum detects a shrinking list.
        /// </summary>
        private int m_max_message;
        private ECurrentMessageData m_current_message_data;
        private ECurrentMessageData m_last_message_data;

        /// <summary>
        /// Also true right after Init, when position and m_max_message are both -1.
        /// </summary>
        public bool LastMessage { get { return m_current_msg_position == m_max_message; } }
        public bool LostMessages { get; set; }
        /// <summary>
        /// When true, failing to relocate the cursor in CheckFirstEntryInList makes it return false
        /// instead of setting LostMessages.
        /// </summary>
        public bool ResetAfterLostMessages { get; set; }
        /// <summary>
        /// Makes the next GetNextMessage accept a re-read of the final entry even if its byte count
        /// has not grown; GetNextMessage clears it.
        /// </summary>
        public bool ReReadLastMessage { get; set; }

        public StatisticViewerMessageList(ParsedTracerMessageList msgs)
        {
            m_msg_message = msgs;
            ResetAfterLostMessages = false;
            Init();
        }

        public StatisticViewerMessageList()
        {
            m_msg_message = null;
            ResetAfterLostMessages = false;
            Init();
        }

        /// <summary>
        /// Rewinds the cursor so the next GetNextMessage starts at entry 0, and clears the flags;
        /// m_last_message_data is left as it is.
        /// </summary>
        public void Init()
        {
            m_max_message = -1;
            m_current_msg_position = -1;
            m_first_timestamp_list = 0;
            m_recheck_last_message = false;
            LostMessages = false;
            ReReadLastMessage = false;
            InitMessageData(ref m_current_message_data);
        }

        /// <summary>
        /// Check if a (new) list must be initialised
        /// </summary>
        public bool CheckMessageListDeleted()
        {
            try
            {
                // The list counts as deleted only when it is now shorter than before, and only
                // once something has been read (m_max_message >= 0).
                if (GetMaxIndexMessageList() < m_max_message && m_max_message >= 0)
                {
                    Init();
                    return true;
                }
            }
            catch (System.Exception ex)
            {
                // The exception is logged and shown, and the method returns false.
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
            }
            return false;
        }

        /// <summary>
        /// Check the first entry in general list
        /// </summary>
        public bool CheckFirstEntryInList(ref bool deleted)
        {
            // Returns false only when the cursor could not be relocated and ResetAfterLostMessages
            // is set; deleted reports a shrunk or emptied list.
            ECurrentMessageData tmp = new ECurrentMessageData();
            bool result = true;
            try
            {
                deleted = false;
                if (GetMaxIndexMessageList() >= 0)
                {
                    GetMessageListEntry(0, ref tmp);
                    // Example: entry 0 was remembered with timestamp 1000 and now reads 1500, so
                    // entries were removed from the front and the cursor index no longer points at
                    // the same message.
                    if (tmp.timestamp != m_first_timestamp_list && m_first_timestamp_list != 0)
                    {
                        // First message in general list has another timestamp
                        // try to find a correct message in list again
                        result = GetIndexByTimestamp(m_current_message_data.timestamp, ref m_current_msg_position);
                        // If the current message cannot be found, the cursor restarts at -1 while
                        // m_max_message is set to the present end of the list.
                        if (!result)
                        {
                            Init();
                            m_max_message = GetMaxIndexMessageList();
                            if (!ResetAfterLostMessages)
                            {
                                // The skipped messages cannot be recovered, so the status text
                                // reports them and the call still succeeds.
                                LostMessages = true;
                                result = true;
                            }
                        }
                    }
                    else if (GetMaxIndexMessageList() < m_max_message && m_max_message >= 0)
                    {
                        // Same shrinking test as CheckMessageListDeleted, reported through
                        // deleted.
                        deleted = true;
                        // Message list is deleted ...
                        Init();
                    }
                    // Stored on every pass, also after a relocation or reset, so the next call
                    // compares against the present front.
                    m_first_timestamp_list = tmp.timestamp;
                }
                else if (m_max_message >= 0)
                {
                    // The list became empty after entries had been read.
                    deleted = true;
                    Init();
                }
            }
            catch (System.Exception ex)
            {
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
            }
            return result;
        }

        /// <summary>
        /// Joins the lost flag with the count of unread entries. For example, maximum index 99 and
        /// position 39 give "Parsing messages in progress 60". An empty string means neither
        /// applies.
        /// </summary>
        public string GetStatusText()
        {
            string res = "";
            if (LostMessages)
            {
                res += "Message(s) lost";
            }

            int max = GetMaxIndexMessageList();
            if (m_current_msg_position < max)
            {
                max -= m_current_msg_position;
                if (res != "")
                {
                    res += " / ";
                }
                res += string.Format("Parsing messages in progress {0:N0}", max);
            }
            return res;
        }

        /// <summary>
        /// Returns true when it moved to a valid entry, which becomes the current message while the
        /// previous one becomes the last message. Returns false when no further valid entry exists
        /// or an exception occurred.
        /// </summary>
        public bool GetNextMessage()
        {
            int max;
            bool result;
            ECurrentMessageData tmp = new ECurrentMessageData();
            System.Exception exFromHandling = null;
            try
            {
                max = GetMaxIndexMessageList();
                // Stepping back one lets the loop read the final entry again to pick up bytes
                // added since it was first read.
                if (m_recheck_last_message)
                {
                    m_current_msg_position--;
                }

                // use a temporary message (on no possible message properties have to deleted)
                m_current_message_data.last_message_update = false;
                tmp.last_message_update = false;

                // Starting invalid means that, if the loop does not run, nothing is copied into
                // the current or last message.
                tmp.valid_message = false;
                result = false;
                while (m_current_msg_position < max && !result)
                {
                    m_current_msg_position++;
                    GetMessageListEntry(m_current_msg_position, ref tmp);
                    result = tmp.valid_message;

                    // Only the first iteration can be a re-read, because the flag is cleared at
                    // the end of each iteration. A re-read with no new data bytes does not count
                    // as a result, so the loop goes on to the next entry.
                    if (m_recheck_last_message && !ReReadLastMessage)
                    {
                        if (tmp.bytes_data > m_current_message_data.bytes_data)
                        {
                            tmp.last_message_update = true;
                        }
                        else
                        {
                            result = false;
                        }
                    }

                    // Any valid entry read, including a re-read without growth, shifts the current
                    // summary into m_last_message_data.
                    if (tmp.valid_message)
                    {
                        m_last_message_data = m_current_message_data;
                        m_current_message_data = tmp;
                    }
                    // Refreshed each iteration so entries appended during the loop are visited as
                    // well.
                    max = GetMaxIndexMessageList();
                    m_recheck_last_message = false;
                }
                m_max_message = max;

                if (tmp.valid_message)
                {
                    m_recheck_last_message = false;
                    // If data from last message has no stop cond, it must be re-read the next time
                    if (m_current_msg_position == max && !m_current_message_data.has_stop_cond)
                    {
                        m_recheck_last_message = true;
                    }
                }
                // One-shot request that applies to a single call.
                ReReadLastMessage = false;
            }
            catch(System.Exception ex)
            {
                result = false;
                // Handled in finally, so the method returns false instead of throwing.
                exFromHandling = ex;
            }
            finally
            {
                if (exFromHandling != null)
                {
                    ExceptionHandling.HandleException(exFromHandling, ExceptionHandling.OutputMode.LOG_AND_SHOW);
                }
            }
            return result;
        }

        /// <summary>
        /// The struct is a value type, so callers get a copy.
        /// </summary>
        public ECurrentMessageData GetCurrentMessageData()
        {
            return m_current_message_data;
        }

        public ECurrentMessageData GetLastMessageData()
        {
            return m_last_message_data;
        }

        /// <summary>
        /// Returns false only for a null entry. Data entries are summarised by
        /// GetCorrectMessageData; any other entry is treated as an error entry, whose type sets the
        /// status, or marks the summary invalid for TRACER_RESTARTED. Other error types leave the
        /// status at MESSAGE_OK from the earlier reset.
        /// </summary>
        private bool GetMessageData(ParsedTraceDataBase current_message, ref ECurrentMessageData current_message_data)
        {
            if (current_message == null)
            {
                return false;
            }

            ParsedTraceData msg_data_parsed = current_message as ParsedTraceData;
            if (msg_data_parsed != null)
            {
                GetCorrectMessageData(msg_data_parsed, ref current_message_data);
            }
            else
            {
                ParsedTraceDataError e = (current_message as ParsedTraceDataError);
                switch (e.error_type)
                {
                    case ParsedTraceDataError.ErrorType.I2C_PROTOCOL_ERROR:
                        current_message_data.status = EMessageStatus.PROT_ERROR;
                        break;
                    case ParsedTraceDataError.ErrorType.SMB_POWER_ON:
                        current_message_data.status = EMessageStatus.SMB_POWER_ON;
                        break;
                    case ParsedTraceDataError.ErrorType.SMB_POWER_OFF:
                        current_message_data.status = EMessageStatus.SMB_POWER_OFF;
                        break;
                    case ParsedTraceDataError.ErrorType.TRACER_RESTARTED:
                        current_message_data.valid_message = false;
                        break;
                }
                // Error entries set only a start timestamp; byte counts and times stay 0.
                current_message_data.timestamp = e.start_timestamp;
            }

            return true;
        }

        /// <summary>
        /// Fills the summary from a parsed data entry and always returns true. Example: a 7-bit
        /// read of 3 bytes gives bytes_data 3 and bytes_all 4.
        /// </summary>
        public bool GetCorrectMessageData(ParsedTraceData msg_parsed, ref ECurrentMessageData current_message_data)
        {
            InitMessageData(ref current_message_data);
            current_message_data.bytes_data = (ulong)msg_parsed.data.Count;
            current_message_data.bytes_all = current_message_data.bytes_data;
            if (msg_parsed.stop_cond)
            {
                current_message_data.has_stop_cond = true;
            }
            if (msg_parsed.start_cond)
            {
                switch (msg_parsed.i2c_address_status)
                {
                    case ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_OK:
                        current_message_data.device_address = msg_parsed.i2c_address.Address;
                        current_message_data.is_read_message = msg_parsed.data_direction == ParsedTraceData.DataDirection.DIRECTION_RX ? true : false;
                        GetAddressType(msg_parsed, ref current_message_data);
                        // A data NACK at any position marks the message NACK_DATA; otherwise the
                        // status stays MESSAGE_OK.
                        current_message_data.status = msg_parsed.nack_pos.Count != 0 ? EMessageStatus.NACK_DATA : current_message_data.status;
                        break;
                    case ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NACK:
                        GetAddressType(msg_parsed, ref current_message_data);
                        current_message_data.device_address = msg_parsed.i2c_address.Address;
                        current_message_data.is_read_message = msg_parsed.data_direction == ParsedTraceData.DataDirection.DIRECTION_RX ? true : false;
                        current_message_data.status = EMessageStatus.NACK_ADDR;
                        break;
                    // An invalid address still gets its address type and address byte count, but
                    // device address 0.
                    case ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_INVALID:
                        current_message_data.device_address = 0;
                        GetAddressType(msg_parsed, ref current_message_data);
                        break;
                    // Without an address the type stays NO_ADDRESS and bytes_all equals
                    // bytes_data.
                    case ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NOT_AVAILABLE:
                        current_message_data.device_address = 0;
                        break;
                }
            }
            else
            {
                // A message without a start condition has no address phase, so only data bytes are
                // counted.
                current_message_data.address_type = EAddressType.NO_ADDRESS;
                current_message_data.device_address = 0;
            }

            // Time
            ulong msg_time = msg_parsed.stop_timestamp - msg_parsed.start_timestamp;
            ulong min_time_byte = 0;
            // ulong.MaxValue in the parsed entry is reported as 0 for both byte gap times.
            if (msg_parsed.min_timestamp_diff != ulong.MaxValue)
            {
                min_time_byte = msg_parsed.min_timestamp_diff;
            }
            ulong max_time_byte = 0;
            if (msg_parsed.max_timestamp_diff != ulong.MaxValue)
            {
                max_time_byte = msg_parsed.max_timestamp_diff;
            }
            current_message_data.time_msg = msg_time;
            current_message_data.min_time_byte = min_time_byte;
            current_message_data.max_time_byte = max_time_byte;
            current_message_data.timestamp = msg_parsed.start_timestamp;
            return true;
        }

        /// <summary>
        /// Adds the address bytes to bytes_all: one for a 7-bit address, two for a complete 10-bit
        /// address and one when the 10-bit low byte is missing.
        /// </summary>
        private void GetAddressType(ParsedTraceData msg_parsed, ref ECurrentMessageData current_message_data)
        {
            if (msg_parsed.i2c_address.IsTenBitAddress)
            {
                if (msg_parsed.i2c_address_complete != ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_MISSING_10BIT_LSB)
                {
                    current_message_data.address_type = EAddressType.IS_10_BIT;
                    current_message_data.bytes_all += 2;
                }
                else
                {
                    current_message_data.address_type = EAddressType.IS_10_BIT_XX;
                    current_message_data.bytes_all += 1;
                }
            }
            else
            {
                current_message_data.address_type = EAddressType.IS_7_BIT;
                current_message_data.bytes_all += 1;
            }
        }

        /// <summary>
        /// Any exception from the lookup yields false and leaves index unchanged.
        /// </summary>
        protected virtual bool GetIndexByTimestamp(ulong timestamp, ref int index)
        {
            try
            {
                index = m_msg_message.GetIndexByTimestamp(timestamp, true);
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns -1 for an empty list, which GetNextMessage and CheckFirstEntryInList treat as
        /// nothing to read; without a list it returns 0.
        /// </summary>
        protected virtual int GetMaxIndexMessageList()
        {
            if (m_msg_message == null)
            {
                return 0;
            }
            return m_msg_message.Count - 1;
        }

        /// <summary>
        /// The summary is reset first, so on a false return it holds the reset values, with
        /// valid_message true.
        /// </summary>
        protected virtual bool GetMessageListEntry(int index, ref ECurrentMessageData current_message_data)
        {
            InitMessageData(ref current_message_data);
            if (m_msg_message == null)
            {
                return false;
            }
            if (index < 0 || index >= m_msg_message.Count)
            {
                return false;
            }

            ParsedTraceDataBase current_message = m_msg_message[index];
            return GetMessageData(current_message, ref current_message_data);
        }

        /// <summary>
        /// Defaults every field; valid_message starts true, and among entries read only a
        /// TRACER_RESTARTED entry clears it.
        /// </summary>
        private void InitMessageData(ref ECurrentMessageData src)
        {
            src.status = EMessageStatus.MESSAGE_OK;
            src.bytes_data = 0;
            src.bytes_all = 0;
            src.time_msg = 0;
            src.min_time_byte = 0;
            src.max_time_byte = 0;
            src.device_address = 0;
            src.is_read_message = false;
            src.has_stop_cond = false;
            src.last_message_update = false;
            src.address_type = EAddressType.NO_ADDRESS;
            src.timestamp = 0;
            src.valid_message = true;
        }
    }
}

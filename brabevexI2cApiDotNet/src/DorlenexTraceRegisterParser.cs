/*
 * Turns a combined trace message into register-level results for devices described in a
 * DorlenexMap. DorlenexTraceRegisterParser is the entry point. While holding the message list's
 * mutex, it checks a cache keyed by the message's start reference and turns bus error records
 * straight into error entries. Otherwise it picks the SMB or I2C parser, depending on whether any
 * addressed device is an SMB device, then fills in start and stop timestamps and caches the
 * result. A change to the map empties that cache. DorlenexTraceRegisterParserI2c checks that a
 * message is complete, recognizes quick commands, and decodes sub-addresses and data bytes using
 * each device's width and byte order; problems become DorlenexTraceRegisterError entries that are
 * thrown and then caught into the result list.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace brabevex.I2cApi.DotNet
{
    // The DorlenexTraceRegisterParser class parses trace data and results
    // in DORLENEX trace register information.
    internal sealed class DorlenexTraceRegisterParser
    {
        /// <summary>
        /// Parser used when no submessage addresses an SMB device; it is built from the same list,
        /// map and hardware info as m_smb.
        /// </summary>
        private DorlenexTraceRegisterParserI2c m_i2c;
        
        private DorlenexTraceRegisterParserSmb m_smb;
        
        /// <summary>
        /// Maps a boxed start reference to its parsed container; cleared by
        /// DorlenexMapChangedHandler, since every cached result depends on the device descriptions.
        /// </summary>
        private Cache m_cache;
        
        private DorlenexMap m_dorlenex_map;
        
        private ParsedTracerMessageList m_msgs;
        
        /// <summary>
        /// Both bus parsers share this list and map, and subscribing to OnMappingChanged means any
        /// later change to the map empties the cache.
        /// </summary>
        public DorlenexTraceRegisterParser(ParsedTracerMessageList msgs, DorlenexMap dorlenex_map, HardwareInfo hwinfo)
        {
            m_dorlenex_map = dorlenex_map;
            m_msgs = msgs;
            m_i2c = new DorlenexTraceRegisterParserI2c(msgs, dorlenex_map, hwinfo);
            m_smb = new DorlenexTraceRegisterParserSmb(msgs, dorlenex_map, hwinfo);
            m_cache = new Cache();
            m_dorlenex_map.OnMappingChanged += new DorlenexMap.EventHandler(DorlenexMapChangedHandler);
        }
        
        public DorlenexTraceRegisterDataContainer Parse(int combined_msg_index)
        {
            DorlenexTraceRegisterDataContainer result = null;
            // Every lookup below reads the shared message list, so the whole parse runs inside its
            // mutex; the finally block releases it even when a parser or the cache throws.
            this.m_msgs.MutexEnter();
            try
            {
                int i;
                TracerMessageList.StartReferencesList start_refs = this.m_msgs.GetTracerMessageList().CombinedStartReferences;
                // The cache key is the message's start reference rather than its combined index.
                int start_ref = start_refs[combined_msg_index];
                result = this.m_cache.GetItem(((object)(start_ref))) as DorlenexTraceRegisterDataContainer;
                if (result == null)
                {
                    // Error records take precedence: if any submessage is a ParsedTraceDataError,
                    // neither bus parser runs.
                    result = this.ParseErrorMessage(combined_msg_index);
                    if (result == null)
                    {
                        if (!this.IsSmbTransfer(combined_msg_index))
                        {
                            result = this.m_i2c.Parse(combined_msg_index);
                        }
                        else
                        {
                            result = this.m_smb.Parse(combined_msg_index);
                        }
                    }
                    // ParseTimestamps reads the first and last entry of parsed_msgs, so the chosen
                    // parser must return a container holding at least one parsed message.
                    this.ParseTimestamps(result);
                    // Every message except the last is cached unconditionally; with 5 start
                    // references, indexes 0 to 3 are cached here and index 4 takes the else
                    // branch.
                    if ((((combined_msg_index + 1)) < start_refs.Count))
                    {
                        this.m_cache.Add(((object)(start_ref)), result);
                    }
                    else
                    {
                        // The last message is cached only if every parsed entry is a
                        // DorlenexTraceRegisterData; a result holding any error entry is parsed
                        // again on the next call.
                        bool has_error = false;
                        i = 0;
                        while ((i < result.parsed_registers.Count))
                        {
                            if ((!((result.parsed_registers[i] is DorlenexTraceRegisterData))))
                            {
                                has_error = true;
                                break;
                            }
                            i = (i + 1);
                        }
                        if ((!(has_error)))
                        {
                            this.m_cache.Add(((object)(start_ref)), result);
                        }
                    }
                }
                else
                {
                    // On a cache hit the stored container is returned after its index is
                    // overwritten with the one requested now.
                    result.combined_msg_index = combined_msg_index;
                }
            }
            finally
            {
                this.m_msgs.MutexExit();
            }
            return result;
        }
        
        // returns:
        // past i2c and dorlenex error messages as DorlenexTraceRegisterDataContainers.
        // i2c protocol error,
        // Block Data Bus (SMB) power on error,
        // Block Data Bus (SMB) power off error.
        private DorlenexTraceRegisterDataContainer ParseErrorMessage(int combined_msg_index)
        {
            DorlenexTraceRegisterDataContainer result = null;
            // Every submessage is checked. The container is created lazily at the first
            // ParsedTraceDataError, so null comes back when there is none and Parse then falls
            // back to bus parsing.
            ArrayList msgs = this.m_msgs.GetCompleteMessage(combined_msg_index);
            int i = 0;
            if ((0 < msgs.Count))
            {
                do
                {
                    ParsedTraceDataError msg_error = msgs[i] as ParsedTraceDataError;
                    if ((msg_error != null))
                    {
                        if ((result == null))
                        {
                            result = new DorlenexTraceRegisterDataContainer();
                            result.combined_msg_index = combined_msg_index;
                            result.parsed_msgs = msgs;
                        }
                        // An error type outside these three cases still causes a container to be
                        // returned, but adds no entry to it.
                        switch (msg_error.error_type)
                        {
                            case ParsedTraceDataError.ErrorType.I2C_PROTOCOL_ERROR:
                            {
                                DorlenexTraceRegisterError tre_i2c = new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_I2C_PROTOCOL, null);
                                result.parsed_registers.Add(tre_i2c);
                                break;
                            }
                            case ParsedTraceDataError.ErrorType.SMB_POWER_ON:
                            {
                                DorlenexTraceRegisterError tre_smb_on = new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_SMB_POWER_ON, null);
                                result.parsed_registers.Add(tre_smb_on);
                                break;
                            }
                            case ParsedTraceDataError.ErrorType.SMB_POWER_OFF:
                            {
                                DorlenexTraceRegisterError tre_smb_off = new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_SMB_POWER_OFF, null);
                                result.parsed_registers.Add(tre_smb_off);
                                break;
                            }
                        }
                    }
                    i = (i + 1);
                }
                while ((i < msgs.Count));
            }
            return result;
        }
        
        /// <summary>
        /// Returns true when any submessage with a usable address maps to a device whose bus type
        /// is SMB, so a transfer touching both kinds of device goes to the SMB parser. The scan
        /// does not stop at the first hit, and an empty list gives false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool IsSmbTransfer(int combined_msg_index)
        {
            bool is_smb = false;
            ArrayList msgs = this.m_msgs.GetCompleteMessage(combined_msg_index);
            int i = 0;
            if ((0 < msgs.Count))
            {
                do
                {
                    ParsedTraceData msg = msgs[i] as ParsedTraceData;
                    // Contains is checked before GetDorlenexDevice, and a null device is still
                    // tolerated below.
                    if (((msg != null) 
                                && (msg.i2c_address_status != ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_INVALID) 
                                && this.m_dorlenex_map.Contains(msg.i2c_address)))
                    {
                        DorlenexDevice dev = this.m_dorlenex_map.GetDorlenexDevice(msg.i2c_address);
                        if (((dev != null) 
                                    && (dev.bus_type == DorlenexDevice.BusType.SMB)))
                        {
                            is_smb = true;
                        }
                    }
                    i = (i + 1);
                }
                while ((i < msgs.Count));
            }
            return is_smb;
        }
        
        /// <summary>
        /// Copies the start timestamp of the first submessage and the stop timestamp of the last;
        /// with a single submessage both come from it.
        /// </summary>
        private void ParseTimestamps(DorlenexTraceRegisterDataContainer result)
        {
            ParsedTraceDataBase msg_first = result.parsed_msgs[0] as ParsedTraceDataBase;
            int last_msg_idx = result.parsed_msgs.Count - 1;
            ParsedTraceDataBase msg_last = result.parsed_msgs[last_msg_idx] as ParsedTraceDataBase;
            result.start_timestamp = msg_first.start_timestamp;
            result.stop_timestamp = msg_last.stop_timestamp;
        }
        
        /// <summary>
        /// Runs on the map's OnMappingChanged event; dropping every entry forces later calls to
        /// parse again against the new descriptions.
        /// </summary>
        private void DorlenexMapChangedHandler()
        {
            this.m_cache.Clear();
        }
    }

    // The DorlenexTraceRegisterParserI2c class parses trace messages via I2C bus and results
    // in DORLENEX trace register information. Input for the parser is an complete
    // message list (ACK or NACK).
    //
    // Messages with missing start or stop condition are resulting in error messages.
    internal sealed partial class DorlenexTraceRegisterParserI2c
    {
        private ParsedTracerMessageList m_msgs;
        
        private DorlenexMap m_dorlenex_map;
        
        /// <summary>
        /// Working table that ParseBackend clears at the start of each call.
        /// </summary>
        private Hashtable m_current_reg;
        
        public DorlenexTraceRegisterParserI2c(ParsedTracerMessageList msgs, DorlenexMap dorlenex_map, HardwareInfo hwinfo)
        {
            bool dorlenex_license = true;
            this.m_msgs = msgs;
            this.m_current_reg = new Hashtable();
            // Without the DORLENEX license the parser works on an empty map, so every address is
            // reported as having no description.
            if ((hwinfo.software_licenses.dorlenex == dorlenex_license))
            {
                this.m_dorlenex_map = dorlenex_map;
            }
            else
            {
                this.m_dorlenex_map = new DorlenexMap();
            }
        }
        
        // the complete message at combined_msg_index will be parsed into a DorlenexTraceRegisterDataContainer.
        // result in an error message when the message is incomplete or a register error occours.
        private DorlenexTraceRegisterDataContainer ParseBackend(int combined_msg_index)
        {
            // ParseQuickCommand returns true only after adding a quick command entry, and in that
            // case parsing ends there.
            bool quick_cmd_done = true;
            // Reset on every call, so nothing from the previously parsed message carries over.
            this.m_current_reg.Clear();
            DorlenexTraceRegisterDataContainer result = new DorlenexTraceRegisterDataContainer();
            result.combined_msg_index = combined_msg_index;
            result.parsed_msgs = this.m_msgs.GetCompleteMessage(combined_msg_index);
            // An incomplete message yields a container with a single ERROR_MSG_INCOMPLETE entry
            // and no further parsing.
            if ((!(this.IsMessageComplete(result.parsed_msgs))))
            {
                DorlenexTraceRegisterError tre_incomplete = new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_MSG_INCOMPLETE, null);
                result.parsed_registers.Add(tre_incomplete);
                return result;
            }
            // An error thrown while checking for a quick command ends parsing, with that error as
            // the only entry.
            try
            {
                bool quick_cmd_reg = this.ParseQuickCommand(result.parsed_msgs, result.parsed_registers);
                if ((quick_cmd_reg == quick_cmd_done))
                {
                    return result;
                }
            }
            catch (DorlenexTraceRegisterError tre)
            {
                result.parsed_registers.Add(tre);
                return result;
            }
            int i = 0;
            // Each submessage is parsed according to its direction. An error thrown for one is
            // appended and the loop continues, so one result can hold register entries and errors
            // mixed in trace order.
            while ((i < result.parsed_msgs.Count))
            {
                // This direct cast requires every entry in a complete message to be a
                // ParsedTraceData.
                ParsedTraceData msg = ((ParsedTraceData)(result.parsed_msgs[i]));
                try
                {
                    switch (msg.data_direction)
                    {
                        case ParsedTraceData.DataDirection.DIRECTION_TX:
                        {
                            this.ParseTxSubmessage(msg, result.parsed_registers);
                            break;
                        }
                        case ParsedTraceData.DataDirection.DIRECTION_RX:
                        {
                            this.ParseRxSubmessage(msg, result.parsed_registers, combined_msg_index);
                            break;
                        }
                    }
                }
                catch (DorlenexTraceRegisterError tre)
                {
                    result.parsed_registers.Add(tre);
                }
                i = (i + 1);
            }
            return result;
        }
        
        /// <summary>
        /// Reads the sub-address from the first sub_addr_width data bytes, always starting at index
        /// 0, and advances the caller's position by that width. Fewer data bytes than the width
        /// throws ERROR_SUB_ADDR_INCOMPLETE; enough bytes but fewer acknowledged ones throws
        /// ERROR_SUB_ADDR_NACK.
        /// </summary>
        private unsafe uint ParseRegister(ParsedTraceData msg, DorlenexDevice dorlenex, int* current_msg_data_pos)
        {
            if (((uint)(msg.data.Count) < dorlenex.sub_addr_width))
            {
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_SUB_ADDR_INCOMPLETE, msg.i2c_address);
            }
            if (((uint)(msg.NumberOfAckDataBytes) < dorlenex.sub_addr_width))
            {
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_SUB_ADDR_NACK, msg.i2c_address);
            }
            // Widths 1, 2 and 4 are decoded; any other width returns 0 and leaves the position
            // unchanged.
            switch (dorlenex.sub_addr_width)
            {
                case 1:
                {
                    *current_msg_data_pos = (*current_msg_data_pos + 1);
                    return ((uint)(msg.data[0]));
                }
                case 2:
                {
                    *current_msg_data_pos = (*current_msg_data_pos + 2);
                    // For data bytes 0x12, 0x34 the little-endian branch gives 0x3412 and the
                    // other branch gives 0x1234.
                    if ((dorlenex.sub_addr_byte_ordering == DorlenexDevice.ByteOrdering.LITTLE_ENDIAN))
                    {
                        byte low;
                        byte high;
                        low = msg.data[0];
                        high = msg.data[1];
                        return ((uint)(((high << 8) | (low << 0))));
                    }
                    byte high_1;
                    byte low_1;
                    high_1 = msg.data[0];
                    low_1 = msg.data[1];
                    return ((uint)(((high_1 << 8) | (low_1 << 0))));
                }
                case 4:
                {
                    *current_msg_data_pos = (*current_msg_data_pos + 4);
                    // For data bytes 0x01, 0x02, 0x03, 0x04 the little-endian branch gives
                    // 0x04030201 and the other branch gives 0x01020304.
                    if ((dorlenex.sub_addr_byte_ordering == DorlenexDevice.ByteOrdering.LITTLE_ENDIAN))
                    {
                        byte low;
                        byte inter_high;
                        byte inter_low;
                        byte high;
                        low = msg.data[0];
                        inter_low = msg.data[1];
                        inter_high = msg.data[2];
                        high = msg.data[3];
                        return ((uint)(((high << 24) | ((inter_high << 16) | ((inter_low << 8) | (low << 0))))));
                    }
                    byte high_1;
                    byte inter_high_1;
                    byte inter_low_1;
                    byte low_1;
                    high_1 = msg.data[0];
                    inter_high_1 = msg.data[1];
                    inter_low_1 = msg.data[2];
                    low_1 = msg.data[3];
                    return ((uint)(((high_1 << 24) | ((inter_high_1 << 16) | ((inter_low_1 << 8) | (low_1 << 0))))));
                }
                default:
                {
                    return ((uint)(0));
                }
            }
        }
        
        /// <summary>
        /// Appends 1, 2 or 4 bytes from the current position for BYTE or SEND_RECV_BYTE, WORD or
        /// DWORD registers, and advances the position by the same count; other formats add nothing.
        /// If any of those bytes lies at or past the acknowledged count, data_ok is set false, but
        /// the bytes are still taken; data_ok is never set true here.
        /// </summary>
        private unsafe void ParseData(ParsedTraceData msg, DorlenexTraceRegisterData result, int* current_msg_data_pos)
        {
            try
            {
                switch (result.reg_dorlenex.format)
                {
                    case DorlenexDevice.Register.Format.BYTE:
                    case DorlenexDevice.Register.Format.SEND_RECV_BYTE:
                    {
                        if ((current_msg_data_pos[0] >= msg.NumberOfAckDataBytes))
                        {
                            result.data_ok = false;
                        }
                        result.data.Add(msg.data[current_msg_data_pos[0]]);
                        current_msg_data_pos[0] = (current_msg_data_pos[0] + 1);
                        break;
                    }
                    case DorlenexDevice.Register.Format.WORD:
                    {
                        // For a WORD at position 3 with 4 acknowledged bytes, 3 + 1 >= 4, so the
                        // second byte is unacknowledged and data_ok becomes false.
                        if (((current_msg_data_pos[0] + 1) >= msg.NumberOfAckDataBytes))
                        {
                            result.data_ok = false;
                        }
                        for (int i = 0; (i < 2); i = (i + 1))
                        {
                            result.data.Add(msg.data[current_msg_data_pos[0]]);
                            current_msg_data_pos[0] = (current_msg_data_pos[0] + 1);
                        }
                        break;
                    }
                    case DorlenexDevice.Register.Format.DWORD:
                    {
                        if (((current_msg_data_pos[0] + 3) >= msg.NumberOfAckDataBytes))
                        {
                            result.data_ok = false;
                        }
                        for (int i = 0; (i < 4); i = (i + 1))
                        {
                            result.data.Add(msg.data[current_msg_data_pos[0]]);
                            current_msg_data_pos[0] = (current_msg_data_pos[0] + 1);
                        }
                        break;
                    }
                }
            }
            catch (System.ArgumentOutOfRangeException)
            {
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_DATA_INCOMPLETE, msg.i2c_address);
            }
        }
        
        /// <summary>
        /// Walks backward from the message before combined_msg_index to the nearest one with a
        /// submessage for i2c_addr. It then replays matching submessages from there through
        /// ParseTxSubmessage and ParseRxSubmessage, passing a null result list and index -1.
        /// Nothing happens if no earlier message addresses the device.
        /// </summary>
        private void SearchAddrPointer(int combined_msg_index, I2cAddress i2c_addr)
        {
            bool address_match = true;
            int i = (combined_msg_index - 1);
            while ((i >= 0))
            {
                ArrayList msgs = this.m_msgs.GetCompleteMessage(i);
                bool found = false;
                int k = 0;
                while ((k < msgs.Count))
                {
                    ParsedTraceData next_msg = msgs[k] as ParsedTraceData;
                    // This compares (next_msg.i2c_address == i2c_addr) with address_match, which
                    // is true, so it is a plain address match.
                    if (((next_msg != null) && (next_msg.i2c_address == i2c_addr == address_match)))
                    {
                        found = true;
                        break;
                    }
                    k = (k + 1);
                }
                if (found)
                {
                    break;
                }
                i = (i - 1);
            }
            if ((i < 0))
            {
                return ;
            }
            // The backward search stopped at the nearest match, so messages after i hold no
            // submessage for this address and only message i actually gets replayed.
            int msg_idx = i;
            while ((msg_idx < combined_msg_index))
            {
                ArrayList msgs = this.m_msgs.GetCompleteMessage(msg_idx);
                int k = 0;
                while ((k < msgs.Count))
                {
                    ParsedTraceData next_msg = msgs[k] as ParsedTraceData;
                    if (((next_msg != null) && (next_msg.i2c_address == i2c_addr == address_match)))
                    {
                        try
                        {
                            switch (next_msg.data_direction)
                            {
                                case ParsedTraceData.DataDirection.DIRECTION_TX:
                                {
                                    this.ParseTxSubmessage(next_msg, null);
                                    break;
                                }
                                case ParsedTraceData.DataDirection.DIRECTION_RX:
                                {
                                    this.ParseRxSubmessage(next_msg, null, - 1);
                                    break;
                                }
                            }
                        }
                        catch (System.Exception)
                        {
                            return ;
                        }
                    }
                    k = (k + 1);
                }
                msg_idx = (msg_idx + 1);
            }
        }
        
        /// <summary>
        /// A quick command is a single submessage with start and stop conditions and no data bytes;
        /// anything else returns false and regular parsing follows.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool ParseQuickCommand(ArrayList msgs, ArrayList results)
        {
            if ((msgs.Count != 1))
            {
                return false;
            }
            ParsedTraceData msg = msgs[0] as ParsedTraceData;
            if ((!(msg.start_cond)))
            {
                return false;
            }
            if ((!(msg.stop_cond)))
            {
                return false;
            }
            if ((msg.data.Count > 0))
            {
                return false;
            }
            // An invalid address throws ERROR_I2C_ADDRESS without an address; any other status
            // except I2C_ADDRESS_OK throws it with the address attached.
            if ((msg.i2c_address_status == ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_INVALID))
            {
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_I2C_ADDRESS, null);
            }
            else
            {
                if ((msg.i2c_address_status != ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_OK))
                {
                    throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_I2C_ADDRESS, msg.i2c_address);
                }
            }
            // A missing device description is an error here, whereas a device without a quick
            // command register returns false so the message is parsed normally.
            if ((!(this.m_dorlenex_map.Contains(msg.i2c_address))))
            {
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_DORLENEX_DESCRIPTION_NA, msg.i2c_address);
            }
            DorlenexDevice dev = this.m_dorlenex_map.GetDorlenexDevice(msg.i2c_address);
            if ((dev == null))
            {
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_DORLENEX_DESCRIPTION_NA, msg.i2c_address);
            }
            DorlenexDevice.Register reg_quick = dev.GetQuickCommandRegister();
            if ((reg_quick == null))
            {
                return false;
            }
            DorlenexTraceRegisterData reg_data = new DorlenexTraceRegisterData();
            reg_data.i2c_address = msg.i2c_address;
            switch (msg.data_direction)
            {
                case ParsedTraceData.DataDirection.DIRECTION_TX:
                {
                    reg_data.direction = DorlenexTraceRegisterData.Direction.DIRECTION_TX;
                    break;
                }
                case ParsedTraceData.DataDirection.DIRECTION_RX:
                {
                    reg_data.direction = DorlenexTraceRegisterData.Direction.DIRECTION_RX;
                    break;
                }
            }
            // A quick command carries no sub-address, so the entry uses register 0 together with
            // the device's quick command register description.
            reg_data.reg = 0;
            reg_data.reg_dorlenex = reg_quick;
            results.Add(reg_data);
            return true;
        }
        
        /// <summary>
        /// True when the submessage opens with a start condition, holds exactly one data byte and
        /// the device defines a send/receive byte register.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool IsSendReceiveByte(ParsedTraceData msg, DorlenexDevice dorlenex_device)
        {
            if ((!(msg.start_cond)))
            {
                return false;
            }
            if ((msg.data.Count != 1))
            {
                return false;
            }
            DorlenexDevice.Register reg_sendreceivebyte = dorlenex_device.GetSendReceiveByteRegister();
            return (reg_sendreceivebyte != null);
        }
        
        /// <summary>
        /// A message is complete when it has at least one submessage, the first has a start
        /// condition and the last has a stop condition; a lone submessage must carry both.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool IsMessageComplete(ArrayList msgs)
        {
            if ((msgs.Count < 1))
            {
                return false;
            }
            ParsedTraceData first_msg = msgs[0] as ParsedTraceData;
            if ((!(first_msg.start_cond)))
            {
                return false;
            }
            ParsedTraceData last_msg = msgs[(msgs.Count - 1)] as ParsedTraceData;
            return last_msg.stop_cond;
        }
    }
}

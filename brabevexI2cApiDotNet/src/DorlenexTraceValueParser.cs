/*
 * Turns one combined trace message into named device values. Parse runs the register-level parser
 * on the message and copies its raw messages, registers and timestamps. ParseBackend then groups
 * the registers into Sources records, one per run of transfers that feed the same value, and
 * decodes each group according to the value's type. ParseSources walks the registers in trace
 * order and looks up, in the device map, the values each register feeds. AddRegisterToSourcesList
 * decides whether a register joins an existing group or starts a new one. Register errors pass
 * through the grouping unchanged and become value errors at the same position in the output.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Text;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cApi.DotNet
{
    internal sealed partial class DorlenexTraceValueParser
    {
        /// <summary>
        /// One value being rebuilt from register transfers. registers holds
        /// DorlenexTraceRegisterData entries in the order they were grouped, and the first entry
        /// decides the address and direction used for the whole group.
        /// </summary>
        private sealed class Sources
        {
            public DorlenexDevice.Value value;

            public DorlenexDevice.Type type;

            /// <summary>
            /// Set only when type is a string type: it is the device type named by that string
            /// type's allowed_ascii. Otherwise it is null.
            /// </summary>
            public DorlenexDevice.Type type_add;

            public ArrayList registers = new ArrayList();
        }

        private DorlenexTraceRegisterParser m_dorlenex_parser;

        private Cache m_cache;

        private DorlenexMap m_dorlenex_map;

        private CultureInfo m_culture = new CultureInfo("en-GB");

        public DorlenexTraceValueParser(ParsedTracerMessageList msgs, DorlenexMap dorlenex_map, HardwareInfo hwinfo)
        {
            m_dorlenex_map = dorlenex_map;
            // The register parser is given the same map and hardware info, so register decoding
            // there and value lookups here use the same device definitions.
            m_dorlenex_parser = new DorlenexTraceRegisterParser(msgs, dorlenex_map, hwinfo);
            m_cache = new Cache();
        }

        public DorlenexTraceValueDataContainer Parse(int combined_msg_index)
        {
            DorlenexTraceValueDataContainer dorlenexTraceValueDataContainer = new DorlenexTraceValueDataContainer();
            dorlenexTraceValueDataContainer.combined_msg_index = combined_msg_index;
            DorlenexTraceRegisterDataContainer dorlenexTraceRegisterDataContainer = m_dorlenex_parser.Parse(combined_msg_index);
            dorlenexTraceValueDataContainer.parsed_raw_msgs = dorlenexTraceRegisterDataContainer.parsed_msgs;
            dorlenexTraceValueDataContainer.parsed_registers = dorlenexTraceRegisterDataContainer.parsed_registers;
            dorlenexTraceValueDataContainer.start_timestamp = dorlenexTraceRegisterDataContainer.start_timestamp;
            dorlenexTraceValueDataContainer.stop_timestamp = dorlenexTraceRegisterDataContainer.stop_timestamp;
            // ParseBackend reads parsed_registers from the container, so the copy above must
            // happen first. ParseBackend appends its results to parsed_values.
            ParseBackend(dorlenexTraceValueDataContainer);
            return dorlenexTraceValueDataContainer;
        }

        /// <summary>
        /// Returns a mixed list. It holds a Sources object for each value, plus every entry that is
        /// not an DorlenexTraceRegisterData (such as register errors), passed through in place so the
        /// order of the trace is kept.
        /// </summary>
        private ArrayList ParseSources(ArrayList parsed_registers)
        {
            ArrayList entries = new ArrayList();
            for (int i = 0; i < parsed_registers.Count; i++)
            {
                DorlenexTraceRegisterData dorlenexTraceRegisterData = parsed_registers[i] as DorlenexTraceRegisterData;

                if (dorlenexTraceRegisterData == null)
                {
                    entries.Add(parsed_registers[i]);
                    continue;
                }

                // The device is found by I2C address and its values by register id. A register
                // that feeds several values is added to the group of each of them in turn.
                DorlenexDevice dorlenexDevice = m_dorlenex_map.GetDorlenexDevice(dorlenexTraceRegisterData.i2c_address);
                ArrayList valuesByRegister = dorlenexDevice.GetValuesByRegister(dorlenexTraceRegisterData.reg_dorlenex.id);
                for (int j = 0; j < valuesByRegister.Count; j++)
                {
                    DorlenexDevice.Value value = valuesByRegister[j] as DorlenexDevice.Value;
                    // Types are looked up by name in the device's types table. For a string type,
                    // the name in allowed_ascii is also resolved, giving type_add.
                    DorlenexDevice.Type type = dorlenexDevice.types[value.type_name] as DorlenexDevice.Type;
                    DorlenexDevice.Type type_add = null;
                    DorlenexDevice.TypeString typeString = type as DorlenexDevice.TypeString;

                    if (typeString != null)
                    {
                        type_add = (dorlenexDevice.types[typeString.allowed_ascii] as DorlenexDevice.Type);
                    }

                    AddRegisterToSourcesList(entries, value, type, type_add, dorlenexTraceRegisterData);
                }
            }

            return entries;
        }

        /// <summary>
        /// Searches backwards from the end of the list for a group of the same value on the same
        /// address, and appends reg to it when allowed. For example, a group for value V holding
        /// register A (RX) accepts a later B (RX). A later A, or any TX register, starts a fresh
        /// group instead.
        /// </summary>
        private void AddRegisterToSourcesList(ArrayList sources, DorlenexDevice.Value value, DorlenexDevice.Type type, DorlenexDevice.Type type_add, DorlenexTraceRegisterData reg)
        {
            Sources group = null;
            int index = sources.Count - 1;

            // Only the trailing run of Sources entries is searched, because the first non-Sources
            // entry (an error) ends the search. Registers never join a group across an error.
            while (index >= 0)
            {
                group = (sources[index] as Sources);

                if (group == null)
                {
                    break;
                }

                // A group of the same value but a different address does not end the search, so an
                // older group further back can still match.
                if (group.value == value)
                {
                    DorlenexTraceRegisterData first = group.registers[0] as DorlenexTraceRegisterData;

                    if (first.i2c_address.Equals(reg.i2c_address))
                    {
                        if (first.direction != reg.direction)
                        {
                            // A direction change always starts a new group, so reads and writes of
                            // one value are never merged.
                            group = null;
                        }
                        else
                        {
                            for (int i = 0; i < group.registers.Count; i++)
                            {
                                DorlenexTraceRegisterData member = group.registers[i] as DorlenexTraceRegisterData;

                                if (member.reg == reg.reg)
                                {
                                    // A register id already in the group means a new transfer of
                                    // the value has begun, so a new group is started rather than
                                    // mixing the two transfers.
                                    group = null;
                                    break;
                                }
                            }
                        }

                        // The first group with the same value and address ends the search, whether
                        // it was accepted or rejected.
                        break;
                    }
                }

                index--;
            }

            // index is -1 when the whole list was searched with no match; group is null when a
            // match was rejected or an error entry stopped the search.
            if (index == -1 || group == null)
            {
                group = new Sources();
                group.value = value;
                group.type = type;
                group.type_add = type_add;
                sources.Add(group);
            }

            group.registers.Add(reg);
        }

        /// <summary>
        /// Reads each of the eight 4-bit nibbles, lowest first, as a decimal digit. For example,
        /// 0x1234 gives 4*1 + 3*10 + 2*100 + 1*1000 = 1234.
        /// </summary>
        private uint DecodeBcd(uint val)
        {
            uint result = 0u;
            uint factor = 1u;
            uint shift = 0u;

            while (shift < 32u)
            {
                result += (val >> (int)shift & 15u) * factor;
                factor *= 10u;
                shift += 4u;
            }

            return result;
        }

        /// <summary>
        /// Builds a string from the value's sources in their defined order. Bits are taken lowest
        /// first from each byte range and packed into characters element_width bits wide, capped at
        /// 8. data_complete must point to writable storage. It is set false, with "" returned, when
        /// a source register is not in the group or a byte index is past the received data.
        /// </summary>
        private unsafe string InterpretRegistersAsString(Sources sources, bool* data_complete, ArrayList involved_registers)
        {
            uint stop_bit = 0u;
            StringBuilder stringBuilder = new StringBuilder();
            int bit_index = 0;
            byte character = 0;
            // last_bit_index is the index of the last bit in a character. A width of 7 gives 6, so
            // seven bits are collected before the character is emitted.
            int last_bit_index = Math.Min(sources.value.element_width - 1, 7);
            *data_complete = true;
            bool terminated = false;
            DorlenexTraceRegisterData reg_data = null;

            for (int i = 0; i < sources.value.sources.Count; i++)
            {
                DorlenexDevice.Value.Source source = sources.value.sources[i] as DorlenexDevice.Value.Source;
                int j;

                // A source is matched to the group's register by register id. If no register
                // matches, j ends equal to Count.
                for (j = 0; j < sources.registers.Count; j++)
                {
                    reg_data = (sources.registers[j] as DorlenexTraceRegisterData);

                    if (string.Compare(source.reg, reg_data.reg_dorlenex.id) == 0)
                    {
                        break;
                    }
                }

                if (j == sources.registers.Count)
                {
                    *data_complete = false;
                    return "";
                }

                uint stop_byte = source.stop_byte;

                // stop_byte is clamped to the register's size: 0 for BYTE, 1 for WORD, 3 for
                // DWORD, and the received length minus one for SMB_BLOCK.
                switch (reg_data.reg_dorlenex.format)
                {
                    case DorlenexDevice.Register.Format.QUICK_CMD:
                    case DorlenexDevice.Register.Format.EMPTY:
                        // Sources on QUICK_CMD or EMPTY registers carry no data. They are skipped
                        // without adding an involved-register entry.
                        continue;
                    case DorlenexDevice.Register.Format.BYTE:
                        stop_byte = Math.Min(stop_byte, 0u);
                        break;
                    case DorlenexDevice.Register.Format.WORD:
                        stop_byte = Math.Min(stop_byte, 1u);
                        break;
                    case DorlenexDevice.Register.Format.DWORD:
                        stop_byte = Math.Min(stop_byte, 3u);
                        break;
                    case DorlenexDevice.Register.Format.SMB_BLOCK:
                        // With an empty block, Count - 1 wraps to uint.MaxValue, so stop_byte
                        // stays as defined. The first data read then fails and the result is
                        // marked incomplete.
                        stop_byte = Math.Min(stop_byte, (uint)(reg_data.data.Count - 1));
                        break;
                }

                for (uint byte_index = source.start_byte; byte_index <= stop_byte; byte_index += 1u)
                {
                    uint start_bit;

                    if (byte_index > source.start_byte)
                    {
                        start_bit = 0u;
                    }
                    else
                    {
                        start_bit = source.start_bit;
                    }

                    // Every byte but the last is read up to bit 7. The last stops at the source's
                    // stop_bit, capped at 7.
                    if (byte_index < stop_byte)
                    {
                        stop_bit = 7u;
                    }
                    else
                    {
                        stop_bit = Math.Min(source.stop_bit, 7u);
                    }

                    byte data_byte;

                    try
                    {
                        data_byte = reg_data.data[(int)byte_index];
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        *data_complete = false;
                        return "";
                    }

                    for (uint bit = start_bit; bit <= stop_bit; bit += 1u)
                    {
                        // bit_index and character persist across bytes and sources, so one
                        // character can span a byte or register boundary.
                        character = (byte)(character | (data_byte >> (int)bit & 1) << bit_index);

                        if (bit_index < last_bit_index)
                        {
                            bit_index++;
                        }
                        else
                        {
                            // A completed character of zero ends the string. The zero is not
                            // appended and no further bits or sources are read.
                            if (character == 0)
                            {
                                terminated = true;
                                break;
                            }

                            // The value's offset is subtracted in byte arithmetic before
                            // conversion. For example, 0x71 with offset 0x30 yields 'A' (0x41).
                            character = (byte)(character - (byte)sources.value.offset);
                            stringBuilder.Append(Convert.ToChar(character));
                            bit_index = 0;
                            character = 0;
                        }
                    }

                    // Breaks out of the byte loop once the terminator is seen.
                    if (terminated)
                    {
                        break;
                    }
                }

                // The entry records the clamped stop_byte and the stop_bit of the last byte read,
                // which can be wider than where a terminator was found.
                involved_registers.Add(InvolvedRegister(reg_data.reg, source.start_byte, source.start_bit, stop_byte, stop_bit));

                if (terminated)
                {
                    break;
                }
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Packs bits the same way as InterpretRegistersAsString, but every completed element is
        /// kept, including zeros, and no terminator is used. A missing source register returns null
        /// with data_complete false. Running past the received data only stops the scan and keeps
        /// the elements already gathered. Trailing bits that never fill an element are dropped.
        /// </summary>
        private unsafe ArrayListByte InterpretRegistersAsArray(Sources sources, bool* data_complete, ArrayList involved_registers)
        {
            uint stop_bit = 0u;
            ArrayListByte elements = new ArrayListByte();
            DorlenexTraceRegisterData reg_data = null;
            int bit_index = 0;
            byte element = 0;
            int last_bit_index = Math.Min(sources.value.element_width - 1, 7);
            *data_complete = true;
            bool out_of_data = false;

            for (int i = 0; i < sources.value.sources.Count; i++)
            {
                DorlenexDevice.Value.Source source = sources.value.sources[i] as DorlenexDevice.Value.Source;
                int j;

                for (j = 0; j < sources.registers.Count; j++)
                {
                    reg_data = (sources.registers[j] as DorlenexTraceRegisterData);
                    if (string.Compare(source.reg, reg_data.reg_dorlenex.id) == 0)
                    {
                        break;
                    }
                }

                if (j == sources.registers.Count)
                {
                    *data_complete = false;
                    return null;
                }

                uint stop_byte = source.stop_byte;
                switch (reg_data.reg_dorlenex.format)
                {
                    case DorlenexDevice.Register.Format.QUICK_CMD:
                    case DorlenexDevice.Register.Format.EMPTY:
                        continue;
                    case DorlenexDevice.Register.Format.BYTE:
                        stop_byte = Math.Min(stop_byte, 0u);
                        break;
                    case DorlenexDevice.Register.Format.WORD:
                        stop_byte = Math.Min(stop_byte, 1u);
                        break;
                    case DorlenexDevice.Register.Format.DWORD:
                        stop_byte = Math.Min(stop_byte, 3u);
                        break;
                    case DorlenexDevice.Register.Format.SMB_BLOCK:
                        stop_byte = Math.Min(stop_byte, (uint)(reg_data.data.Count - 1));
                        break;
                }

                for (uint byte_index = source.start_byte; byte_index <= stop_byte; byte_index += 1u)
                {
                    uint start_bit;

                    if (byte_index > source.start_byte)
                    {
                        start_bit = 0u;
                    }
                    else
                    {
                        start_bit = source.start_bit;
                    }

                    if (byte_index < stop_byte)
                    {
                        stop_bit = 7u;
                    }
                    else
                    {
                        stop_bit = Math.Min(source.stop_bit, 7u);
                    }

                    byte data_byte;
                    try
                    {
                        data_byte = reg_data.data[(int)byte_index];
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        out_of_data = true;
                        break;
                    }

                    uint bit = start_bit;
                    if (start_bit <= stop_bit)
                    {
                        do
                        {
                            element = (byte)(element | (data_byte >> (int)bit & 1) << bit_index);
                            if (bit_index >= last_bit_index)
                            {
                                // The subtraction wraps in byte arithmetic. For example, element
                                // 0x05 with offset 0x10 stores 0xF5.
                                elements.Add((byte)(element - (byte)sources.value.offset));
                                bit_index = 0;
                                element = 0;
                            }
                            else
                            {
                                bit_index++;
                            }

                            bit += 1u;
                        }
                        while (bit <= stop_bit);
                    }
                }

                involved_registers.Add(InvolvedRegister(reg_data.reg, source.start_byte, source.start_bit, stop_byte, stop_bit));
                // After data runs out, the current source still gets its involved-register entry
                // before the remaining sources are skipped.
                if (out_of_data)
                {
                    break;
                }
            }

            return elements;
        }

        /// <summary>
        /// Fills the fields shared by every value result: direction, address and name. These are
        /// taken from the group's first register and the value definition.
        /// </summary>
        private DorlenexTraceValueData InterpretRegistersAsCommonResult(Sources sources)
        {
            DorlenexTraceValueData dorlenexTraceValueData = new DorlenexTraceValueData();
            DorlenexTraceRegisterData dorlenexTraceRegisterData = sources.registers[0] as DorlenexTraceRegisterData;
            DorlenexTraceRegisterData.Direction direction = dorlenexTraceRegisterData.direction;

            // A register direction that is neither TX nor RX leaves the result's direction at its
            // default.
            if (direction != DorlenexTraceRegisterData.Direction.DIRECTION_TX)
            {
                if (direction == DorlenexTraceRegisterData.Direction.DIRECTION_RX)
                {
                    dorlenexTraceValueData.direction = DorlenexTraceValueData.Direction.DIRECTION_RX;
                }
            }
            else
            {
                dorlenexTraceValueData.direction = DorlenexTraceValueData.Direction.DIRECTION_TX;
            }

            dorlenexTraceValueData.i2c_address = dorlenexTraceRegisterData.i2c_address;
            dorlenexTraceValueData.name = sources.value.name;

            return dorlenexTraceValueData;
        }

        /// <summary>
        /// Used for value types with no dedicated decoder. It gives a result with only the common
        /// fields.
        /// </summary>
        private DorlenexTraceValueDataBase InterpretRegistersAsEmptyResult(Sources sources)
        {
            return InterpretRegistersAsCommonResult(sources);
        }

        /// <summary>
        /// Read-only values are accepted only from RX transfers and write-only values only from TX
        /// transfers. Other directions accept both.
        /// </summary>
        private bool CheckSourcesForDirection(Sources srcs)
        {
            DorlenexTraceRegisterData dorlenexTraceRegisterData = srcs.registers[0] as DorlenexTraceRegisterData;

            if (dorlenexTraceRegisterData == null)
            {
                return true;
            }

            DorlenexDevice.Value.Direction direction = srcs.value.direction;

            if (direction == DorlenexDevice.Value.Direction.READ_ONLY)
            {
                return dorlenexTraceRegisterData.direction == DorlenexTraceRegisterData.Direction.DIRECTION_RX;
            }

            if (direction == DorlenexDevice.Value.Direction.WRITE_ONLY)
            {
                return dorlenexTraceRegisterData.direction == DorlenexTraceRegisterData.Direction.DIRECTION_TX;
            }

            return true;
        }

        /// <summary>
        /// Turns grouped sources into parsed_values in list order. A group whose direction does not
        /// match its value's access is dropped without any entry.
        /// </summary>
        private void ParseBackend(DorlenexTraceValueDataContainer result)
        {
            ArrayList entries = ParseSources(result.parsed_registers);

            for (int i = 0; i < entries.Count; i++)
            {
                Sources sources = entries[i] as Sources;

                if (sources == null)
                {
                    DorlenexTraceRegisterError dorlenexTraceRegisterError = entries[i] as DorlenexTraceRegisterError;
                    // Every non-Sources entry is treated as an DorlenexTraceRegisterError here.
                    result.parsed_values.Add(new DorlenexTraceValueError(dorlenexTraceRegisterError.error, dorlenexTraceRegisterError.i2c_address));
                }
                else if (CheckSourcesForDirection(sources))
                {
                    // Dispatch is by the runtime class of the value's type. Each branch adds
                    // exactly one result for the group.
                    if (sources.type is DorlenexDevice.TypeInt)
                    {
                        result.parsed_values.Add(InterpretRegistersAsUInt32Result(sources));
                    }
                    else if (sources.type is DorlenexDevice.TypeString)
                    {
                        result.parsed_values.Add(InterpretRegistersAsStringResult(sources));
                    }
                    else if (sources.type is DorlenexDevice.TypeArray)
                    {
                        result.parsed_values.Add(InterpretRegistersAsArrayResult(sources));
                    }
                    else if (sources.type is DorlenexDevice.TypeAscii)
                    {
                        result.parsed_values.Add(InterpretRegistersAsAsciiResult(sources));
                    }
                    else
                    {
                        result.parsed_values.Add(InterpretRegistersAsEmptyResult(sources));
                    }
                }
            }
        }
    }
}

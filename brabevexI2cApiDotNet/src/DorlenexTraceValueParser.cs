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
        /// Groups the captured registers that together feed one device value. Every entry in
        /// registers shares one I2C address and one direction, and each register appears in it at
        /// most once.
        /// </summary>
        private sealed class Sources
        {
            public DorlenexDevice.Value value;

            public DorlenexDevice.Type type;

            /// <summary>
            /// Set only for string types: the type named by the string type's allowed_ascii entry.
            /// Otherwise null.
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
            ArrayList arrayList = new ArrayList();
            for (int i = 0; i < parsed_registers.Count; i++)
            {
                DorlenexTraceRegisterData dorlenexTraceRegisterData = parsed_registers[i] as DorlenexTraceRegisterData;

                if (dorlenexTraceRegisterData == null)
                {
                    arrayList.Add(parsed_registers[i]);
                    continue;
                }

                DorlenexDevice dorlenexDevice = m_dorlenex_map.GetDorlenexDevice(dorlenexTraceRegisterData.i2c_address);
                // One register can feed several values, so the same register data is added to one
                // group per value.
                ArrayList valuesByRegister = dorlenexDevice.GetValuesByRegister(dorlenexTraceRegisterData.reg_dorlenex.id);
                for (int j = 0; j < valuesByRegister.Count; j++)
                {
                    DorlenexDevice.Value value = valuesByRegister[j] as DorlenexDevice.Value;
                    DorlenexDevice.Type type = dorlenexDevice.types[value.type_name] as DorlenexDevice.Type;
                    DorlenexDevice.Type type_add = null;
                    DorlenexDevice.TypeString typeString = type as DorlenexDevice.TypeString;

                    if (typeString != null)
                    {
                        type_add = (dorlenexDevice.types[typeString.allowed_ascii] as DorlenexDevice.Type);
                    }

                    AddRegisterToSourcesList(arrayList, value, type, type_add, dorlenexTraceRegisterData);
                }
            }

            return arrayList;
        }

        /// <summary>
        /// Searches backwards only until the first entry that is not a Sources, so a register never
        /// joins a group that lies on the far side of an error entry. It starts a new group when
        /// the value matches but the direction differs, or when the register is already in the
        /// group. A repeated read therefore produces a second value rather than overwriting the
        /// first.
        /// </summary>
        private void AddRegisterToSourcesList(ArrayList sources, DorlenexDevice.Value value, DorlenexDevice.Type type, DorlenexDevice.Type type_add, DorlenexTraceRegisterData reg)
        {
            Sources sources2 = null;
            int num = sources.Count - 1;

            while (num >= 0)
            {
                sources2 = (sources[num] as Sources);

                if (sources2 == null)
                {
                    break;
                }

                if (sources2.value == value)
                {
                    DorlenexTraceRegisterData dorlenexTraceRegisterData = sources2.registers[0] as DorlenexTraceRegisterData;

                    // A value with a different address belongs to another device. The search keeps
                    // going past it.
                    if (dorlenexTraceRegisterData.i2c_address.Equals(reg.i2c_address))
                    {
                        if (dorlenexTraceRegisterData.direction != reg.direction)
                        {
                            sources2 = null;
                        }
                        else
                        {
                            for (int i = 0; i < sources2.registers.Count; i++)
                            {
                                DorlenexTraceRegisterData dorlenexTraceRegisterData3 = sources2.registers[i] as DorlenexTraceRegisterData;

                                if (dorlenexTraceRegisterData3.reg == reg.reg)
                                {
                                    sources2 = null;
                                    break;
                                }
                            }
                        }

                        break;
                    }
                }

                num--;
            }

            // num is -1 when the whole list was searched with no match; sources2 is null when a
            // match was rejected or an error entry stopped the search.
            if (num == -1 || sources2 == null)
            {
                sources2 = new Sources();
                sources2.value = value;
                sources2.type = type;
                sources2.type_add = type_add;
                sources.Add(sources2);
            }

            sources2.registers.Add(reg);
        }

        /// <summary>
        /// Reads each nibble as one decimal digit, least significant first. For example, 0x1234
        /// gives 1234. All eight nibbles are summed, and nibbles above 9 are added as they are, not
        /// rejected.
        /// </summary>
        private uint DecodeBcd(uint val)
        {
            uint num = 0u;
            uint num2 = 1u;
            uint num3 = 0u;

            while (num3 < 32u)
            {
                uint num4 = (val >> (int)num3 & 15u) * num2;
                num += num4;
                num2 *= 10u;
                num3 += 4u;
            }

            return num;
        }

        /// <summary>
        /// Packs the bits of the source ranges, in order, into characters of element_width bits
        /// each, capped at 8. A zero character ends the string. Returns "" and clears data_complete
        /// if a source register is absent or a byte lies past the received data.
        /// </summary>
        private unsafe string InterpretRegistersAsString(Sources sources, bool* data_complete, ArrayList involved_registers)
        {
            uint num8 = 0u;
            bool flag = true;
            StringBuilder stringBuilder = new StringBuilder();
            int num2 = 0;
            byte b = 0;
            // num3 is the index of the last bit in a character. A width of 7 gives 6, so seven
            // bits are collected before the character is emitted.
            int num3 = Math.Min(sources.value.element_width - 1, 7);
            *data_complete = true;
            bool flag2 = false;
            DorlenexTraceRegisterData dorlenexTraceRegisterData = null;

            for (int i = 0; i < sources.value.sources.Count; i++)
            {
                DorlenexDevice.Value.Source source = sources.value.sources[i] as DorlenexDevice.Value.Source;
                int j;

                for (j = 0; j < sources.registers.Count; j++)
                {
                    dorlenexTraceRegisterData = (sources.registers[j] as DorlenexTraceRegisterData);

                    // The first register with a matching id is used.
                    if (string.Compare(source.reg, dorlenexTraceRegisterData.reg_dorlenex.id) == 0)
                    {
                        break;
                    }
                }

                if (j == sources.registers.Count)
                {
                    *data_complete = false;
                    return "";
                }

                uint num4 = source.stop_byte;

                // Caps the stop byte at the register's real size. BYTE allows only byte 0, WORD
                // allows 0..1, DWORD allows 0..3, and an SMB block allows as many bytes as were
                // received.
                switch (dorlenexTraceRegisterData.reg_dorlenex.format)
                {
                    case DorlenexDevice.Register.Format.QUICK_CMD:
                    case DorlenexDevice.Register.Format.EMPTY:
                        continue;
                    case DorlenexDevice.Register.Format.BYTE:
                        num4 = Math.Min(num4, 0u);
                        break;
                    case DorlenexDevice.Register.Format.WORD:
                        num4 = Math.Min(num4, 1u);
                        break;
                    case DorlenexDevice.Register.Format.DWORD:
                        num4 = Math.Min(num4, 3u);
                        break;
                    case DorlenexDevice.Register.Format.SMB_BLOCK:
                        num4 = Math.Min(num4, (uint)(dorlenexTraceRegisterData.data.Count - 1));
                        break;
                }

                // Only the first byte starts at start_bit, and only the last byte ends at
                // stop_bit. Bytes in between contribute all 8 bits.
                for (uint num5 = source.start_byte; num5 <= num4; num5 += 1u)
                {
                    uint num7;

                    if (num5 > source.start_byte)
                    {
                        num7 = 0u;
                    }
                    else
                    {
                        num7 = source.start_bit;
                    }

                    if (num5 < num4)
                    {
                        num8 = 7u;
                    }
                    else
                    {
                        num8 = Math.Min(source.stop_bit, 7u);
                    }

                    byte b2;

                    try
                    {
                        b2 = dorlenexTraceRegisterData.data[(int)num5];
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        *data_complete = false;
                        return "";
                    }

                    for (uint num9 = num7; num9 <= num8; num9 += 1u)
                    {
                        // Bits fill each character from its least significant bit upward.
                        b = (byte)(b | (b2 >> (int)num9 & 1) << num2);

                        if (num2 < num3)
                        {
                            num2++;
                        }
                        else
                        {
                            if (b == 0)
                            {
                                flag2 = true;
                                break;
                            }

                            // The value's offset is subtracted from each character, wrapping
                            // within one byte.
                            b = (byte)((uint)b - (uint)(byte)sources.value.offset);
                            stringBuilder.Append(Convert.ToChar(b));
                            num2 = 0;
                            b = 0;
                        }
                    }

                    // flag is always true, so this breaks out of the byte loop once the terminator
                    // is seen.
                    if (flag2 == flag)
                    {
                        break;
                    }
                }

                // The recorded range uses the stop bit of the last byte actually processed.
                involved_registers.Add(InvolvedRegister(dorlenexTraceRegisterData.reg, source.start_byte, source.start_bit, num4, num8));

                if (flag2 == flag)
                {
                    break;
                }
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Bit packing works the same as for strings, with two differences: zero elements are kept,
        /// and running past the received data ends the array early instead of failing it. A missing
        /// source register still returns null and clears data_complete.
        /// </summary>
        private unsafe ArrayListByte InterpretRegistersAsArray(Sources sources, bool* data_complete, ArrayList involved_registers)
        {
            uint num8 = 0u;
            bool flag = true;
            ArrayListByte arrayListByte = new ArrayListByte();
            DorlenexTraceRegisterData dorlenexTraceRegisterData = null;
            int num2 = 0;
            byte b = 0;
            int num3 = Math.Min(sources.value.element_width - 1, 7);
            *data_complete = true;
            bool flag2 = false;

            for (int i = 0; i < sources.value.sources.Count; i++)
            {
                DorlenexDevice.Value.Source source = sources.value.sources[i] as DorlenexDevice.Value.Source;
                int j;

                for (j = 0; j < sources.registers.Count; j++)
                {
                    dorlenexTraceRegisterData = (sources.registers[j] as DorlenexTraceRegisterData);
                    if (string.Compare(source.reg, dorlenexTraceRegisterData.reg_dorlenex.id) == 0)
                    {
                        break;
                    }
                }

                if (j == sources.registers.Count)
                {
                    *data_complete = false;
                    return null;
                }

                uint num4 = source.stop_byte;
                switch (dorlenexTraceRegisterData.reg_dorlenex.format)
                {
                    case DorlenexDevice.Register.Format.QUICK_CMD:
                    case DorlenexDevice.Register.Format.EMPTY:
                        continue;
                    case DorlenexDevice.Register.Format.BYTE:
                        num4 = Math.Min(num4, 0u);
                        break;
                    case DorlenexDevice.Register.Format.WORD:
                        num4 = Math.Min(num4, 1u);
                        break;
                    case DorlenexDevice.Register.Format.DWORD:
                        num4 = Math.Min(num4, 3u);
                        break;
                    case DorlenexDevice.Register.Format.SMB_BLOCK:
                        num4 = Math.Min(num4, (uint)(dorlenexTraceRegisterData.data.Count - 1));
                        break;
                }

                for (uint num5 = source.start_byte; num5 <= num4; num5 += 1u)
                {
                    uint num7;

                    if (num5 > source.start_byte)
                    {
                        num7 = 0u;
                    }
                    else
                    {
                        num7 = source.start_bit;
                    }

                    if (num5 < num4)
                    {
                        num8 = 7u;
                    }
                    else
                    {
                        num8 = Math.Min(source.stop_bit, 7u);
                    }

                    byte b2;
                    try
                    {
                        b2 = dorlenexTraceRegisterData.data[(int)num5];
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        // Stops all further sources as well. The bytes already packed are
                        // returned, and data_complete stays true.
                        flag2 = true;
                        break;
                    }

                    uint num9 = num7;
                    if (num7 <= num8)
                    {
                        do
                        {
                            b = (byte)(b | (b2 >> (int)num9 & 1) << num2);
                            if (num2 >= num3)
                            {
                                arrayListByte.Add((byte)(b - (byte)sources.value.offset));
                                num2 = 0;
                                b = 0;
                            }
                            else
                            {
                                num2++;
                            }

                            num9 += 1u;
                        }
                        while (num9 <= num8);
                    }
                }

                involved_registers.Add(InvolvedRegister(dorlenexTraceRegisterData.reg, source.start_byte, source.start_bit, num4, num8));
                if (flag2 == flag)
                {
                    break;
                }
            }

            return arrayListByte;
        }

        /// <summary>
        /// Fills the fields every value result shares. Direction comes from the first register;
        /// every register in a group shares its direction.
        /// </summary>
        private DorlenexTraceValueData InterpretRegistersAsCommonResult(Sources sources)
        {
            DorlenexTraceValueData dorlenexTraceValueData = new DorlenexTraceValueData();
            DorlenexTraceRegisterData dorlenexTraceRegisterData = sources.registers[0] as DorlenexTraceRegisterData;
            DorlenexTraceRegisterData.Direction direction = dorlenexTraceRegisterData.direction;
            DorlenexTraceRegisterData.Direction direction2 = direction;

            if (direction2 != DorlenexTraceRegisterData.Direction.DIRECTION_TX)
            {
                if (direction2 == DorlenexTraceRegisterData.Direction.DIRECTION_RX)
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

        private DorlenexTraceValueDataBase InterpretRegistersAsEmptyResult(Sources sources)
        {
            return InterpretRegistersAsCommonResult(sources);
        }

        /// <summary>
        /// Rejects groups whose direction contradicts the value's declared access. For example, a
        /// TX group for a READ_ONLY value makes ParseBackend drop it without adding any result.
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

        private void ParseBackend(DorlenexTraceValueDataContainer result)
        {
            ArrayList arrayList = ParseSources(result.parsed_registers);

            for (int i = 0; i < arrayList.Count; i++)
            {
                Sources sources = arrayList[i] as Sources;

                if (sources == null)
                {
                    DorlenexTraceRegisterError dorlenexTraceRegisterError = arrayList[i] as DorlenexTraceRegisterError;
                    // Every non-Sources entry is treated as an DorlenexTraceRegisterError here.
                    result.parsed_values.Add(new DorlenexTraceValueError(dorlenexTraceRegisterError.error, dorlenexTraceRegisterError.i2c_address));
                }
                else if (CheckSourcesForDirection(sources))
                {
                    if (sources.type is DorlenexDevice.TypeInt)
                    {
                        DorlenexTraceValueDataBase value = InterpretRegistersAsUInt32Result(sources);
                        result.parsed_values.Add(value);
                    }
                    else if (sources.type is DorlenexDevice.TypeString)
                    {
                        DorlenexTraceValueDataBase value2 = InterpretRegistersAsStringResult(sources);
                        result.parsed_values.Add(value2);
                    }
                    else if (sources.type is DorlenexDevice.TypeArray)
                    {
                        DorlenexTraceValueDataBase value3 = InterpretRegistersAsArrayResult(sources);
                        result.parsed_values.Add(value3);
                    }
                    else if (sources.type is DorlenexDevice.TypeAscii)
                    {
                        DorlenexTraceValueDataBase value4 = InterpretRegistersAsAsciiResult(sources);
                        result.parsed_values.Add(value4);
                    }
                    else
                    {
                        // Types not matched above produce a result with only the common fields and
                        // no data.
                        DorlenexTraceValueDataBase value5 = InterpretRegistersAsEmptyResult(sources);
                        result.parsed_values.Add(value5);
                    }
                }
            }
        }
    }
}

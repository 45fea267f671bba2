/*
 * Turns the register bits or bytes gathered for one DORLENEX value into the entry the trace views
 * show. Each InterpretRegistersAs...Result starts from InterpretRegistersAsCommonResult and
 * collects the involved registers into result.registers while gathering. When data is missing, it
 * returns a DorlenexTraceValueError with ERROR_VALUE_INCOMPLETE instead. Otherwise it sets unit,
 * value_raw, value_string and value_out_of_range, and Complete then joins these into
 * value_complete.
 */
using System;
using System.Collections;
using System.Text;

namespace brabevex.I2cApi.DotNet
{
    internal sealed partial class DorlenexTraceValueParser
    {
        /// <summary>
        /// The register and bit range a value was taken from, as listed in DorlenexTraceValueData.registers.
        /// </summary>
        private string InvolvedRegister(uint reg, uint start_byte, uint start_bit, uint stop_byte, uint stop_bit)
        {
            return DorlenexValueBits.Involved(reg, start_byte, start_bit, stop_byte, stop_bit);
        }

        // value_complete: the value, its name from the type (if any) and its unit
        private void Complete(DorlenexTraceValueData result, string name)
        {
            // Example: value_string "2.5", name "idle" and unit "V" give "2.5 (idle) V". Unit is
            // read directly, so every caller sets it before calling.
            result.value_complete = result.value_string;
            if (name != null && name.Length > 0)
                result.value_complete += " (" + name + ")";
            if (result.unit.Length > 0)
                result.value_complete += " " + result.unit;
        }

        /// <summary>
        /// An integer: raw is the decoded value (int for signed types, uint else); the text is
        /// the value divided by the type's divider (when not 0 or 1).
        /// </summary>
        private DorlenexTraceValueDataBase InterpretRegistersAsUInt32Result(Sources sources)
        {
            DorlenexTraceValueData result = InterpretRegistersAsCommonResult(sources);
            DorlenexDevice.TypeInt type = sources.type as DorlenexDevice.TypeInt;
            ulong raw;
            int bits;

            // Gather returns the raw bits and how many there are. If any are missing, no value is
            // shown.
            if (!DorlenexValueBits.Gather(sources.value, sources.registers, result.registers, out raw, out bits))
                return new DorlenexTraceValueError(DorlenexTraceValueError.Error.ERROR_VALUE_INCOMPLETE, result.i2c_address);
            uint val = DorlenexValueBits.Decode(sources.value, type, raw, bits);
            double number;
            string name;
            result.unit = sources.value.unit;
            if (type.signed_value)
            {
                // The cast reinterprets the decoded 32 bits, so 0xFFFFFFFE becomes -2. The range
                // check and the name lookup both use this signed view.
                result.value_raw = (int)val;
                result.value_out_of_range = (int)val < type.start_range_s || (int)val > type.stop_range_s;
                name = type.GetValueName((int)val);
                number = (int)val;
            }
            else
            {
                result.value_raw = val;
                result.value_out_of_range = val < type.start_range_u || val > type.stop_range_u;
                name = type.GetValueName(val);
                number = val;
            }
            // Dividing changes only the text; value_raw, the range check and the name all use the
            // undivided value. For example, raw 25 with divider 10 shows 2.5, written with
            // m_culture's decimal separator.
            if (type.divider != 0 && type.divider != 1)
                number = number / type.divider;
            result.value_string = number.ToString(m_culture);
            Complete(result, name);
            return result;
        }

        /// <summary>
        /// Follows the same steps as the integer case, but the text comes from
        /// InterpretRegistersAsString, which reports through complete whether all bytes were
        /// present.
        /// </summary>
        private unsafe DorlenexTraceValueDataBase InterpretRegistersAsStringResult(Sources sources)
        {
            DorlenexTraceValueData result = InterpretRegistersAsCommonResult(sources);
            bool complete;
            string str = InterpretRegistersAsString(sources, &complete, result.registers);

            if (!complete)
                return new DorlenexTraceValueError(DorlenexTraceValueError.Error.ERROR_VALUE_INCOMPLETE, result.i2c_address);
            DorlenexDevice.TypeString type = sources.type as DorlenexDevice.TypeString;
            DorlenexDevice.TypeAscii ascii = sources.type_add as DorlenexDevice.TypeAscii;
            result.unit = sources.value.unit;
            result.value_raw = str;
            result.value_string = str;
            // A string is out of range when it is longer than max_length. If an ASCII type is
            // added, it is also out of range when any character fails that type's check; without
            // one, only the length counts.
            result.value_out_of_range = str.Length > type.max_length;
            for (int i = 0; i < str.Length && ascii != null; i++)
            {
                if (!ascii.IsValid(str[i]))
                    result.value_out_of_range = true;
            }
            Complete(result, null);
            return result;
        }

        /// <summary>
        /// An array: raw is a byte[], the text the bytes in hex.
        /// </summary>
        private unsafe DorlenexTraceValueDataBase InterpretRegistersAsArrayResult(Sources sources)
        {
            DorlenexTraceValueData result = InterpretRegistersAsCommonResult(sources);
            bool complete;
            ArrayListByte data = InterpretRegistersAsArray(sources, &complete, result.registers);

            if (!complete)
                return new DorlenexTraceValueError(DorlenexTraceValueError.Error.ERROR_VALUE_INCOMPLETE, result.i2c_address);
            DorlenexDevice.TypeArray type = sources.type as DorlenexDevice.TypeArray;
            StringBuilder text = new StringBuilder();
            // Bytes 0x0A and 0xFF give "0A FF". The value is out of range when there are more
            // bytes than the array type's length.
            for (int i = 0; i < data.Count; i++)
                text.Append((i > 0 ? " " : "") + data[i].ToString("X2"));
            result.unit = sources.value.unit;
            result.value_raw = data.ByteArray;
            result.value_string = text.ToString();
            result.value_out_of_range = data.Count > type.length;
            Complete(result, null);
            return result;
        }

        private DorlenexTraceValueDataBase InterpretRegistersAsAsciiResult(Sources sources)
        {
            DorlenexTraceValueData result = InterpretRegistersAsCommonResult(sources);
            ulong raw;
            int bits;

            if (!DorlenexValueBits.Gather(sources.value, sources.registers, result.registers, out raw, out bits))
                return new DorlenexTraceValueError(DorlenexTraceValueError.Error.ERROR_VALUE_INCOMPLETE, result.i2c_address);
            // Only the low byte of the decoded value becomes the character, so 0x141 gives 'A'.
            char c = (char)(byte)DorlenexValueBits.Decode(sources.value, sources.type, raw, bits);
            result.unit = sources.value.unit;
            result.value_raw = c;
            result.value_string = c.ToString();
            // The value is out of range when the ASCII type rejects the character.
            result.value_out_of_range = !(sources.type as DorlenexDevice.TypeAscii).IsValid(c);
            Complete(result, null);
            return result;
        }
    }
}

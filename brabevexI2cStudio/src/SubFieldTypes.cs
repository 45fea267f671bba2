using System;
using System.Collections.Generic;
using System.Globalization;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// A field split in two bit ranges of one byte: the first gives the whole units, the second
    /// indexes a table of fractions (e.g. cycle time: ns in bits 7..4, tenths in bits 3..0).
    /// The raw value is the first range above the second.
    /// </summary>
    public class SubFieldSplit : SubField
    {
        public SubFieldSplit(int[] reg_values) : base(reg_values)
        {
            ValueType = EValueType.Float;
        }
    }

    /// <summary>
    /// Byte 0: the number of bytes the module manufacturer uses
    /// </summary>
    public class SubFieldUtilizedBytes : SubField
    {
        public SubFieldUtilizedBytes(int[] reg_values) : base(reg_values)
        {
            ValueType = EValueType.Integer;
            DisplayType = EDisplayType.ListBox;
            DefineBits(0, 0, 8);
            DefaultValue = 128;
        }
    }

    /// <summary>
    /// Byte 1: the size of the serial memory, as power of two
    /// </summary>
    public class SubFieldTotalBytes : SubField
    {
        public SubFieldTotalBytes(int[] reg_values) : base(reg_values)
        {
            ValueType = EValueType.Integer;
            DisplayType = EDisplayType.ComboBox;
            DefineBits(1, 0, 8);
            MinValue = 1;
            MaxValue = 1 << 15;
            DefaultValue = 8;
        }

        protected override double ToValue(int raw)
        {
            return raw > 15 ? double.NaN : (double)(1 << raw);
        }
    }

    /// <summary>
    /// Fractions of ns that the extension byte 40 adds to tRC and tRFC (DDR2)
    /// </summary>
    public abstract class SubFieldExtendedTime : SubField
    {
        protected static readonly double[] s_fractions = { 0, 0.25, 0.33, 0.5, 0.66, 0.75 };

        protected SubFieldExtendedTime(int[] reg_values) : base(reg_values)
        {
            ValueType = EValueType.Float;
            DisplayType = EDisplayType.ListBox;
            Unit = "ns";
            MinValue = 1;
        }

        /// <summary>
        /// Bit offset of the extension bits in byte 40
        /// </summary>
        protected abstract int ExtensionOffset { get; }

        /// <summary>
        /// The bits of byte 40 that extend the field; the low bit of a 4 bit extension adds 256 ns
        /// </summary>
        protected abstract int ExtensionBits { get; }

        public override int FieldValue
        {
            get { return m_reg_values[m_reg] | (((m_reg_values[40] >> ExtensionOffset) & ((1 << ExtensionBits) - 1)) << 8); }
            set
            {
                int mask = ((1 << ExtensionBits) - 1) << ExtensionOffset;
                m_reg_values[m_reg] = value & 0xFF;
                m_reg_values[40] = (m_reg_values[40] & ~mask) | (((value >> 8) << ExtensionOffset) & mask);
            }
        }

        protected override int MaxRaw
        {
            get { return (1 << (8 + ExtensionBits)) - 1; }
        }

        protected override double ToValue(int raw)
        {
            int extension = raw >> 8;
            int whole = raw & 0xFF;
            if (ExtensionBits == 4)
            {
                whole += (extension & 1) * 256;
                extension >>= 1;
            }
            return extension < s_fractions.Length ? whole + s_fractions[extension] : double.NaN;
        }
    }

    /// <summary>
    /// Byte 42 with byte 40 bits 3..0: minimum refresh to active/refresh time tRFC (DDR2)
    /// </summary>
    public class SubFieldTrfc : SubFieldExtendedTime
    {
        public SubFieldTrfc(int[] reg_values) : base(reg_values)
        {
            DefineBits(42, 0, 8);
        }

        protected override int ExtensionOffset { get { return 0; } }
        protected override int ExtensionBits { get { return 4; } }
    }

    /// <summary>
    /// Byte 41 with byte 40 bits 6..4: minimum active to active/refresh time tRC (DDR2)
    /// </summary>
    public class SubFieldTrc : SubFieldExtendedTime
    {
        public SubFieldTrc(int[] reg_values) : base(reg_values)
        {
            DefineBits(41, 0, 8);
        }

        protected override int ExtensionOffset { get { return 4; } }
        protected override int ExtensionBits { get { return 3; } }
    }

    /// <summary>
    /// Byte 61 bits 7..2: case temperature rise with the register/PLL active (DDR2), in 0.75 °C
    /// </summary>
    public class SubFieldTempRise : SubField
    {
        public SubFieldTempRise(int[] reg_values) : base(reg_values)
        {
            ValueType = EValueType.Float;
            DisplayType = EDisplayType.ListBox;
            MultValue = 0.75;
            Unit = "°C";
            DefineBits(61, 2, 6);
        }
    }

    /// <summary>
    /// Bytes 6 and 7: the module data width (low byte first)
    /// </summary>
    public class SubFieldDataWidth : SubField
    {
        public SubFieldDataWidth(int[] reg_values) : base(reg_values)
        {
            ValueType = EValueType.Integer;
            DisplayType = EDisplayType.ListBox;
            DefineBits(6, 0, 8);
            MinValue = 1;
            DefaultValue = 64;
        }

        public override int FieldValue
        {
            get { return m_reg_values[m_reg] | (m_reg_values[m_reg + 1] << 8); }
            set
            {
                m_reg_values[m_reg] = value & 0xFF;
                m_reg_values[m_reg + 1] = (value >> 8) & 0xFF;
            }
        }

        protected override int MaxRaw
        {
            get { return 0xFFFF; }
        }
    }

    /// <summary>
    /// Bytes 93 (year) and 94 (week): the module's manufacturing date, shown as week/year. The
    /// bytes hold binary numbers; SubFieldDateBcd reads BCD.
    /// </summary>
    public class SubFieldDate : SubField
    {
        public SubFieldDate(int[] reg_values) : base(reg_values)
        {
            DisplayType = EDisplayType.DataFieldAsc;
            DefineBits(93, 0, 8);
            FieldLen = 2;
        }

        protected virtual int Decode(int value)
        {
            return value;
        }

        protected virtual int Encode(int value)
        {
            return value;
        }

        public override bool IsValueValid()
        {
            int week = Decode(m_reg_values[m_reg + 1]);
            int year = Decode(m_reg_values[m_reg]);
            return week >= 0 && week <= 53 && year >= 0 && year <= 99;
        }

        public override string GetCurrentValue()
        {
            return string.Format("{0:00}/{1}", Decode(m_reg_values[m_reg + 1]), 2000 + Decode(m_reg_values[m_reg]));
        }

        /// <summary>
        /// Takes "week/year", with the year as 2000..2099 or 0..99
        /// </summary>
        public override bool SetCurrentValue(string text)
        {
            string[] parts = text.Trim().Split('/');
            int week, year;
            if (parts.Length != 2 || !int.TryParse(parts[0], out week) || !int.TryParse(parts[1], out year))
            {
                return false;
            }
            year %= 100;
            if (week < 0 || week > 53 || year < 0)
            {
                return false;
            }
            m_reg_values[m_reg] = Encode(year);
            m_reg_values[m_reg + 1] = Encode(week);
            return true;
        }
    }

    /// <summary>
    /// Bytes 93 (year) and 94 (week) in BCD (DDR2)
    /// </summary>
    public class SubFieldDateBcd : SubFieldDate
    {
        public SubFieldDateBcd(int[] reg_values) : base(reg_values)
        {
        }

        protected override int Decode(int value)
        {
            return ((value >> 4) & 0x0F) > 9 || (value & 0x0F) > 9 ? -1 : ((value >> 4) & 0x0F) * 10 + (value & 0x0F);
        }

        protected override int Encode(int value)
        {
            return ((value / 10) << 4) | (value % 10);
        }
    }

    /// <summary>
    /// Bytes 64..71: the module manufacturer's JEDEC ID (JEP106): one continuation code 0x7F for
    /// each bank before the manufacturer's bank, then its code. The list offers the memory makers
    /// of the table.
    /// </summary>
    public class SubFieldManufacturer : SubField
    {
        private const int CONTINUATION = 0x7F;

        /// <summary>
        /// Bank (0: first) and code (with parity bit) of memory module makers
        /// </summary>
        private static readonly KeyValuePair<string, int[]>[] s_manufacturers =
        {
            new KeyValuePair<string, int[]>("AMD", new int[] { 0, 0x01 }),
            new KeyValuePair<string, int[]>("Fujitsu", new int[] { 0, 0x04 }),
            new KeyValuePair<string, int[]>("Hitachi", new int[] { 0, 0x07 }),
            new KeyValuePair<string, int[]>("NEC", new int[] { 0, 0x10 }),
            new KeyValuePair<string, int[]>("Micron", new int[] { 0, 0x2C }),
            new KeyValuePair<string, int[]>("Toshiba", new int[] { 0, 0x98 }),
            new KeyValuePair<string, int[]>("Hynix", new int[] { 0, 0xAD }),
            new KeyValuePair<string, int[]>("Infineon", new int[] { 0, 0xC1 }),
            new KeyValuePair<string, int[]>("Samsung", new int[] { 0, 0xCE }),
            new KeyValuePair<string, int[]>("Elpida", new int[] { 0, 0xFE }),
            new KeyValuePair<string, int[]>("Kingston", new int[] { 1, 0x98 }),
            new KeyValuePair<string, int[]>("Corsair", new int[] { 2, 0x9E }),
            new KeyValuePair<string, int[]>("Nanya", new int[] { 3, 0x0B }),
            new KeyValuePair<string, int[]>("Qimonda", new int[] { 4, 0x51 }),
        };

        public SubFieldManufacturer(int[] reg_values) : base(reg_values)
        {
            ValueType = EValueType.Hex;
            DisplayType = EDisplayType.DataFieldHexComboBox;
            DefineBits(64, 0, 8);
            FieldLen = 8;
        }

        private int Bank(out int code)
        {
            int bank = 0;
            while (bank < FieldLen - 1 && m_reg_values[m_reg + bank] == CONTINUATION)
            {
                bank++;
            }
            code = m_reg_values[m_reg + bank];
            return bank;
        }

        public override bool IsValueValid()
        {
            return true;
        }

        public override void GetAvailableValues(ref List<string> values)
        {
            values.Clear();
            foreach (KeyValuePair<string, int[]> manufacturer in s_manufacturers)
            {
                values.Add(manufacturer.Key);
            }
        }

        public override int GetCurrentIndex()
        {
            int code;
            int bank = Bank(out code);
            return Array.FindIndex(s_manufacturers, m => m.Value[0] == bank && m.Value[1] == code);
        }

        public override bool SetCurrentIndex(int index)
        {
            if (index < 0 || index >= s_manufacturers.Length)
            {
                return false;
            }
            int[] id = s_manufacturers[index].Value;
            for (int i = 0; i < FieldLen; i++)
            {
                m_reg_values[m_reg + i] = i < id[0] ? CONTINUATION : (i == id[0] ? id[1] : 0);
            }
            return true;
        }

        public override string GetCurrentValue()
        {
            int index = GetCurrentIndex();
            return index < 0 ? GetCurrentValue(0) : s_manufacturers[index].Key;
        }
    }
}

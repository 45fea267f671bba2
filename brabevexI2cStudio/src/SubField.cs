using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// One field of a JEDEC SPD data set (the register values, one int a byte): the bits it takes
    /// in a byte (DefineBits), or FieldLen whole bytes for the data fields, and how its raw value
    /// is shown: (raw + OffsetVal) * MultValue with Unit, or the text set for the raw value. The
    /// Jedec* controls edit it by value text or by index in the list of available values.
    /// </summary>
    public class SubField
    {
        public enum EValueType { Integer, Float, Hex }

        /// <summary>
        /// The Jedec* control that edits the field
        /// </summary>
        public enum EDisplayType { ListBox, ComboBox, ListView, DataFieldHex, DataFieldAsc, DataFieldHexComboBox }

        #region Members

        protected int[] m_reg_values;
        protected int m_reg;
        protected int m_bit_ofs;
        protected int m_bit_len = 8;
        protected SortedDictionary<int, string> m_texts = new SortedDictionary<int, string>();

        // a split field's second bit range (none when its length is 0) and its table of fractions
        protected int m_bit_ofs_2;
        protected int m_bit_len_2;
        protected List<double> m_mult_values = new List<double>();

        #endregion

        public SubField()
        {
            Reset();
        }

        public SubField(int[] reg_values) : this()
        {
            m_reg_values = reg_values;
        }

        #region Properties

        public string Name { get; set; }
        public string Description { get; set; }
        public string DescriptionShort { get; set; }
        public EValueType ValueType { get; set; }
        public EDisplayType DisplayType { get; set; }
        public double MultValue { get; set; }
        public string Unit { get; set; }
        public double MinValue { get; set; }
        public double MaxValue { get; set; }

        /// <summary>
        /// Added to the scaled value: 1 shows code 0 as 1
        /// </summary>
        public double OffsetVal { get; set; }

        /// <summary>
        /// Bytes of a data field, from the defined byte on
        /// </summary>
        public int FieldLen { get; set; }

        /// <summary>
        /// Only raw values with a text are available (for a field that has texts)
        /// </summary>
        public bool DisplayDefTextOnly { get; set; }

        /// <summary>
        /// Raw value of a new data set
        /// </summary>
        public int DefaultValue { get; set; }

        /// <summary>
        /// The raw value of the field in the register values
        /// </summary>
        public virtual int FieldValue
        {
            get { return (Bits(m_bit_ofs, m_bit_len) << m_bit_len_2) | Bits(m_bit_ofs_2, m_bit_len_2); }
            set
            {
                int mask = (((1 << m_bit_len) - 1) << m_bit_ofs) | (((1 << m_bit_len_2) - 1) << m_bit_ofs_2);
                int bits = (((value >> m_bit_len_2) & ((1 << m_bit_len) - 1)) << m_bit_ofs) | ((value & ((1 << m_bit_len_2) - 1)) << m_bit_ofs_2);
                m_reg_values[m_reg] = (m_reg_values[m_reg] & ~mask) | bits;
            }
        }

        /// <summary>
        /// The largest raw value
        /// </summary>
        protected virtual int MaxRaw
        {
            get { return (1 << (m_bit_len + m_bit_len_2)) - 1; }
        }

        private int Bits(int ofs, int len)
        {
            return (m_reg_values[m_reg] >> ofs) & ((1 << len) - 1);
        }

        #endregion

        #region Definition

        /// <summary>
        /// A copy of the field that works on reg_values
        /// </summary>
        public virtual SubField Clone(int[] reg_values)
        {
            SubField clone = (SubField)MemberwiseClone();
            clone.m_reg_values = reg_values;
            clone.m_texts = new SortedDictionary<int, string>(m_texts);
            clone.m_mult_values = new List<double>(m_mult_values);
            return clone;
        }

        public virtual void DefineBits(int reg, int bit_ofs, int bit_len)
        {
            m_reg = reg;
            m_bit_ofs = bit_ofs;
            m_bit_len = bit_len;
        }

        public virtual void GetDefinedBits(out int reg, out int bit_ofs, out int bit_len)
        {
            reg = m_reg;
            bit_ofs = m_bit_ofs;
            bit_len = m_bit_len;
        }

        /// <summary>
        /// A split field: bits bit_ofs.. give the whole units, bits bit_ofs_2.. index the fractions
        /// in mult_values that are added to them.
        /// </summary>
        public void DefineBits(int reg, int bit_ofs, int bit_len, int bit_ofs_2, int bit_len_2, List<double> mult_values)
        {
            DefineBits(reg, bit_ofs, bit_len);
            m_bit_ofs_2 = bit_ofs_2;
            m_bit_len_2 = bit_len_2;
            m_mult_values = new List<double>(mult_values);
        }

        public void GetDefinedBits(out int reg, out int bit_ofs, out int bit_len, out int bit_ofs_2, out int bit_len_2, ref List<double> mult_values)
        {
            GetDefinedBits(out reg, out bit_ofs, out bit_len);
            bit_ofs_2 = m_bit_ofs_2;
            bit_len_2 = m_bit_len_2;
            mult_values = new List<double>(m_mult_values);
        }

        public void SetListBoxText(int raw, string text)
        {
            m_texts[raw] = text;
        }

        public void ClearListBoxTexts()
        {
            m_texts.Clear();
        }

        /// <summary>
        /// Sets every setting back to that of a new field, so the object can be set up for the next field.
        /// </summary>
        public void Reset()
        {
            Name = Description = DescriptionShort = Unit = string.Empty;
            ValueType = EValueType.Integer;
            DisplayType = EDisplayType.ListBox;
            MultValue = 1;
            MinValue = double.MinValue;
            MaxValue = double.MaxValue;
            OffsetVal = 0;
            FieldLen = 1;
            DisplayDefTextOnly = false;
            DefaultValue = 0;
            m_reg = m_bit_ofs = m_bit_ofs_2 = m_bit_len_2 = 0;
            m_bit_len = 8;
            ClearListBoxTexts();
            m_mult_values.Clear();
        }

        #endregion

        #region Values

        /// <summary>
        /// The value a raw value stands for
        /// </summary>
        protected virtual double ToValue(int raw)
        {
            if (m_bit_len_2 == 0)
            {
                return raw * MultValue + OffsetVal;
            }
            int fraction = raw & ((1 << m_bit_len_2) - 1);
            if (fraction >= m_mult_values.Count)
            {
                return double.NaN;
            }
            return ((raw >> m_bit_len_2) + m_mult_values[fraction]) * MultValue + OffsetVal;
        }

        /// <summary>
        /// The text of a raw value: its list text, else its value
        /// </summary>
        protected virtual string FormatValue(int raw)
        {
            string text;
            if (m_texts.TryGetValue(raw, out text))
            {
                return text;
            }
            switch (ValueType)
            {
                case EValueType.Hex:
                    return string.Format("0x{0:X2}", raw);
                case EValueType.Float:
                    return ToValue(raw).ToString("0.###", CultureInfo.InvariantCulture);
                default:
                    return ((long)Math.Round(ToValue(raw))).ToString(CultureInfo.InvariantCulture);
            }
        }

        protected virtual bool IsRawValid(int raw)
        {
            if (m_texts.ContainsKey(raw))
            {
                return true;
            }
            if (DisplayDefTextOnly && m_texts.Count > 0)
            {
                return false;
            }
            double value = ToValue(raw);
            return !double.IsNaN(value) && value >= MinValue - 1e-9 && value <= MaxValue + 1e-9;
        }

        private bool IsDataField
        {
            get { return DisplayType == EDisplayType.DataFieldHex || DisplayType == EDisplayType.DataFieldAsc; }
        }

        /// <summary>
        /// The raw values the index of GetCurrentIndex/SetCurrentIndex counts; for a bit list
        /// (ListView) every raw value, so the index is the raw value.
        /// </summary>
        protected virtual List<int> AvailableRaw()
        {
            List<int> raws = new List<int>();
            for (int raw = 0; raw <= MaxRaw; raw++)
            {
                if (DisplayType == EDisplayType.ListView || IsRawValid(raw))
                {
                    raws.Add(raw);
                }
            }
            return raws;
        }

        public virtual void GetAvailableValues(ref List<string> values)
        {
            values.Clear();
            foreach (int raw in AvailableRaw())
            {
                values.Add(FormatValue(raw));
            }
        }

        public virtual int GetCurrentIndex()
        {
            return AvailableRaw().IndexOf(FieldValue);
        }

        public virtual bool SetCurrentIndex(int index)
        {
            List<int> raws = AvailableRaw();
            if (index < 0 || index >= raws.Count)
            {
                return false;
            }
            FieldValue = raws[index];
            return true;
        }

        public virtual bool IsValueValid()
        {
            return IsDataField || DisplayType == EDisplayType.ListView || IsRawValid(FieldValue);
        }

        public virtual string GetCurrentValue()
        {
            if (DisplayType == EDisplayType.DataFieldAsc)
            {
                StringBuilder text = new StringBuilder();
                for (int i = 0; i < FieldLen; i++)
                {
                    text.Append((char)m_reg_values[m_reg + i]);
                }
                return text.ToString().TrimEnd(' ', '\0');
            }
            return FormatValue(FieldValue);
        }

        /// <summary>
        /// Takes a value text (or a list text); false when it is no available value.
        /// </summary>
        public virtual bool SetCurrentValue(string text)
        {
            text = text.Trim();
            if (DisplayType == EDisplayType.DataFieldAsc)
            {
                for (int i = 0; i < FieldLen; i++)
                {
                    m_reg_values[m_reg + i] = i < text.Length ? (text[i] & 0xFF) : ' ';
                }
                return true;
            }
            foreach (KeyValuePair<int, string> entry in m_texts)
            {
                if (string.Compare(entry.Value.Trim(), text, true) == 0)
                {
                    FieldValue = entry.Key;
                    return true;
                }
            }
            int raw;
            double value;
            if (ValueType == EValueType.Hex || text.StartsWith("0X", StringComparison.OrdinalIgnoreCase))
            {
                if (!int.TryParse(text.StartsWith("0X", StringComparison.OrdinalIgnoreCase) ? text.Substring(2) : text, NumberStyles.HexNumber, null, out raw))
                {
                    return false;
                }
            }
            else if (double.TryParse(text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                raw = FindRaw(value);
            }
            else
            {
                return false;
            }
            if (raw < 0 || raw > MaxRaw || !IsRawValid(raw))
            {
                return false;
            }
            FieldValue = raw;
            return true;
        }

        /// <summary>
        /// The raw value whose value is nearest to value
        /// </summary>
        protected virtual int FindRaw(double value)
        {
            int best = -1;
            double best_diff = double.MaxValue;
            for (int raw = 0; raw <= MaxRaw; raw++)
            {
                double diff = Math.Abs(ToValue(raw) - value);
                if (diff < best_diff)
                {
                    best = raw;
                    best_diff = diff;
                }
            }
            return best_diff < 0.005 ? best : -1;
        }

        /// <summary>
        /// A data field's bytes from offset on (16 at most) as hex text, empty past its end
        /// </summary>
        public virtual string GetCurrentValue(int offset)
        {
            StringBuilder text = new StringBuilder();
            for (int i = offset; i < Math.Min(offset + 16, FieldLen); i++)
            {
                text.AppendFormat(i == offset ? "{0:X2}" : " {0:X2}", m_reg_values[m_reg + i] & 0xFF);
            }
            return text.ToString();
        }

        /// <summary>
        /// Writes hex bytes (separated by blanks) into a data field from offset on.
        /// </summary>
        public virtual bool SetCurrentValue(int offset, string text)
        {
            string[] parts = text.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < parts.Length && offset + i < Math.Min(offset + 16, FieldLen); i++)
            {
                int value;
                if (!int.TryParse(parts[i], NumberStyles.HexNumber, null, out value) || value > 0xFF)
                {
                    return false;
                }
                m_reg_values[m_reg + offset + i] = value;
            }
            return true;
        }

        #endregion
    }
}

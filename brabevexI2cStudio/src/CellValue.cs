using System;
using System.Drawing;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// The value of a MatrixCell: one number held as int, ulong and double, shown in the format
    /// ValFormat. ValueRatio divides the value for display (GetFloat), e.g. time units per pixel.
    /// A value can also carry the scale of a graph column: the scale maximum (a 1-2-5 step picked
    /// by MaxValueScaleIndex), the visible time window, three cursor times and a marked signal range.
    /// </summary>
    public class CellValue
    {
        public enum EValueFormat
        {
            INT,
            UINT,
            ULONG_TEXT,
            ULONG_MULT,
            FLOAT,
            FLOAT_TEXT,
            FLOAT_MULT,
            HEX,
            HEX_2,
            HEX_3,
            HEX_3XX,
            HEX_ARRAY
        }

        protected int m_int;
        protected ulong m_ulong;
        protected double m_float;
        protected ulong[] m_cursor_time_signal;
        protected int m_marked_signal_start_index;
        protected int m_marked_signal_end_index;
        private ulong m_ratio;
        private int m_max_value_scale_index;
        private Color m_graph_color;

        #region construction

        public CellValue() { Init(); }
        public CellValue(CellValue src) { Init(); CopyObj(src); }
        public CellValue(int value) { Init(); Set(value); }
        public CellValue(ulong value) { Init(); Set(value); }
        public CellValue(EValueFormat format) { Init(); ValFormat = format; }
        public CellValue(ulong value, EValueFormat format) { Init(); ValFormat = format; Set(value); }
        public CellValue(double value, EValueFormat format) { Init(); ValFormat = format; Set(value); }
        public CellValue(int value, EValueFormat format) { Init(); ValFormat = format; Set(value); }

        public CellValue(int value_int, ulong value_ulong, double value_float)
        {
            Init();
            m_int = value_int;
            m_ulong = value_ulong;
            m_float = value_float;
        }

        public CellValue(int value_int, ulong value_ulong, double value_float, ulong ratio, EValueFormat format)
            : this(value_int, value_ulong, value_float)
        {
            ValueRatio = ratio;
            ValFormat = format;
        }

        protected virtual void Init()
        {
            m_int = 0;
            m_ulong = 0;
            m_float = 0;
            m_ratio = 1;
            ValFormat = EValueFormat.INT;
            m_cursor_time_signal = new ulong[3];
            m_marked_signal_start_index = -1;
            m_marked_signal_end_index = -1;
            m_max_value_scale_index = 0;
            m_graph_color = Color.Black;
            AreaGraphic = new Rectangle();
        }

        protected virtual void CopyObj(CellValue src)
        {
            m_int = src.m_int;
            m_ulong = src.m_ulong;
            m_float = src.m_float;
            m_ratio = src.m_ratio;
            ValFormat = src.ValFormat;
            m_cursor_time_signal = (ulong[])src.m_cursor_time_signal.Clone();
            m_marked_signal_start_index = src.m_marked_signal_start_index;
            m_marked_signal_end_index = src.m_marked_signal_end_index;
            m_max_value_scale_index = src.m_max_value_scale_index;
            m_graph_color = src.m_graph_color;
            AreaGraphic = src.AreaGraphic;
            TimePixel = src.TimePixel;
            StartTimeScale = src.StartTimeScale;
            EndTimeScale = src.EndTimeScale;
            StartFirstSignalTime = src.StartFirstSignalTime;
            OffsetPosScale = src.OffsetPosScale;
            StartIndexSignals = src.StartIndexSignals;
        }

        /// <summary>
        /// True if src holds the same value (and, unless only_values, the same format and graph settings).
        /// </summary>
        protected virtual bool CompareCopyTwoObjects(CellValue src, bool only_values)
        {
            if ((m_int != src.m_int) || (m_ulong != src.m_ulong) || (m_float != src.m_float))
                return false;
            if (only_values)
                return true;
            return (m_ratio == src.m_ratio) && (ValFormat == src.ValFormat) &&
                (m_max_value_scale_index == src.m_max_value_scale_index) && (m_graph_color == src.m_graph_color);
        }

        #endregion

        #region value

        public EValueFormat ValFormat { get; set; }

        /// <summary>
        /// Divisor of the value for GetFloat (0 counts as 1).
        /// </summary>
        public ulong ValueRatio
        {
            get { return m_ratio; }
            set { m_ratio = value; }
        }

        private double Ratio { get { return (m_ratio == 0) ? 1.0 : (double)m_ratio; } }

        public int GetInt() { return m_int; }
        public ulong GetULong() { return m_ulong; }

        /// <summary>
        /// The value divided by ValueRatio.
        /// </summary>
        public double GetFloat() { return m_float / Ratio; }

        /// <summary>
        /// GetFloat in the largest time unit (ns, µs, ms, s) that leaves at least one digit before
        /// the point: the value is taken as nanoseconds, or as seconds if in_seconds. Returns the
        /// scaled value; unit gets the prefix (n, µ, m or none) and factor the divisor used.
        /// </summary>
        public double GetFloat3Digits(bool in_seconds, ref string unit, ref double factor)
        {
            string[] prefixes = { "n", "µ", "m", "" };
            double value = GetFloat();
            int i = in_seconds ? 3 : 0;
            factor = in_seconds ? 1e9 : 1;
            value *= in_seconds ? 1e9 : 1;
            while ((i < prefixes.Length - 1) && (Math.Abs(value) >= 1000 * factor))
            {
                factor *= 1000;
                i++;
            }
            unit = prefixes[i];
            factor = in_seconds ? factor / 1e9 : factor;
            return GetFloat() / factor;
        }

        public void Set(int value) { m_int = value; m_ulong = (ulong)value; m_float = value; }
        public void Set(ulong value) { m_int = (int)value; m_ulong = value; m_float = value; }

        /// <summary>
        /// Sets the value so that GetFloat returns value.
        /// </summary>
        public void Set(double value)
        {
            m_float = value * Ratio;
            m_int = (int)m_float;
            m_ulong = (m_float > 0) ? (ulong)m_float : 0;
        }

        public void Set(CellValue src)
        {
            m_int = src.m_int;
            m_ulong = src.m_ulong;
            m_float = src.m_float;
        }

        public void Copy(CellValue src)
        {
            CopyObj(src);
        }

        public bool Compare(CellValue src)
        {
            return CompareCopyTwoObjects(src, false);
        }

        /// <summary>
        /// Takes the value of src if it is larger.
        /// </summary>
        public void SetMax(CellValue src)
        {
            if (src.m_float > m_float)
                Set(src);
        }

        public void Add(ulong value) { m_int += (int)value; m_ulong += value; m_float += value; Normalize(); }
        public void Add(CellValue value) { m_int += value.m_int; m_ulong += value.m_ulong; m_float += value.m_float; Normalize(); }
        public void Sub(ulong value) { m_int -= (int)value; m_ulong -= value; m_float -= value; Normalize(); }
        public void Sub(CellValue value) { m_int -= value.m_int; m_ulong -= value.m_ulong; m_float -= value.m_float; Normalize(); }
        public void Mult(ulong value) { m_int *= (int)value; m_ulong *= value; m_float *= value; Normalize(); }
        public void Mult(CellValue value) { m_int *= value.m_int; m_ulong *= value.m_ulong; m_float *= value.m_float; Normalize(); }

        public void Div(ulong value)
        {
            if (value == 0)
                return;
            m_int /= (int)value;
            m_ulong /= value;
            m_float /= value;
            Normalize();
        }

        public void Div(CellValue value)
        {
            if ((value.m_ulong == 0) || (value.m_int == 0) || (value.m_float == 0))
                return;
            m_int /= value.m_int;
            m_ulong /= value.m_ulong;
            m_float /= value.m_float;
            Normalize();
        }

        public void Mod(CellValue value)
        {
            if ((value.m_ulong == 0) || (value.m_int == 0) || (value.m_float == 0))
                return;
            m_int %= value.m_int;
            m_ulong %= value.m_ulong;
            m_float %= value.m_float;
            Normalize();
        }

        /// <summary>
        /// After arithmetic the representation of ValFormat is the value (e.g. ulong division
        /// rounds down), and the others follow it.
        /// </summary>
        private void Normalize()
        {
            switch (ValFormat)
            {
                case EValueFormat.FLOAT:
                case EValueFormat.FLOAT_TEXT:
                case EValueFormat.FLOAT_MULT:
                    m_int = (int)m_float;
                    m_ulong = (m_float > 0) ? (ulong)m_float : 0;
                    break;
                case EValueFormat.ULONG_TEXT:
                case EValueFormat.ULONG_MULT:
                    m_int = (int)m_ulong;
                    m_float = m_ulong;
                    break;
                default:
                    m_ulong = (ulong)m_int;
                    m_float = m_int;
                    break;
            }
        }

        #endregion

        #region graph

        public Color GraphColor
        {
            get { return m_graph_color; }
            set { m_graph_color = value; }
        }

        public Brush GraphBrush
        {
            get { return new SolidBrush(m_graph_color); }
        }

        /// <summary>The area the value's part of a graph covers.</summary>
        public Rectangle AreaGraphic { get; set; }
        /// <summary>Time units a pixel.</summary>
        public ulong TimePixel { get; set; }
        public ulong StartTimeScale { get; set; }
        public ulong EndTimeScale { get; set; }
        public ulong StartFirstSignalTime { get; set; }
        /// <summary>Time from the scale start to its first tick.</summary>
        public ulong OffsetPosScale { get; set; }
        /// <summary>Index of the value's first signal in the joined signal list.</summary>
        public int StartIndexSignals { get; set; }

        /// <summary>
        /// First marked signal; values below -1 select a condition to mark (see CellValueSignals).
        /// </summary>
        public int MarkedSignalStartIndex
        {
            get { return m_marked_signal_start_index; }
            set { m_marked_signal_start_index = value; }
        }

        public int MarkedSignalEndIndex
        {
            get { return m_marked_signal_end_index; }
            set { m_marked_signal_end_index = value; }
        }

        /// <summary>
        /// Index of the scale maximum in the steps 1, 2, 5, 10, 20, 50, ...
        /// </summary>
        public int MaxValueScaleIndex
        {
            get { return m_max_value_scale_index; }
            set { m_max_value_scale_index = Math.Max(0, Math.Min(value, 57)); }
        }

        public ulong GetMaxValueScaleFromIndex()
        {
            ulong value = 1;
            for (int i = 0; i < m_max_value_scale_index / 3; i++)
                value *= 10;
            int[] steps = { 1, 2, 5 };
            return value * (ulong)steps[m_max_value_scale_index % 3];
        }

        public CellValue GetMaxValueScale()
        {
            CellValue value = new CellValue(GetMaxValueScaleFromIndex(), EValueFormat.ULONG_TEXT);
            value.MaxValueScaleIndex = m_max_value_scale_index;
            return value;
        }

        /// <summary>
        /// Sets the scale maximum to the smallest step not below max_value.
        /// </summary>
        public void SetMaxValueScale(ulong max_value)
        {
            MaxValueScaleIndex = 0;
            while ((GetMaxValueScaleFromIndex() < max_value) && (m_max_value_scale_index < 57))
                m_max_value_scale_index++;
        }

        public void SetMaxValueScale(CellValue max_value)
        {
            SetMaxValueScale((ulong)Math.Ceiling(Math.Max(0, max_value.GetFloat())));
        }

        /// <summary>
        /// The first tick (a tenth of the scale maximum) at or after time.
        /// </summary>
        public ulong GetNextScaleValue(ulong time)
        {
            ulong tick = Math.Max(1, GetMaxValueScaleFromIndex() / 10);
            return ((time + tick - 1) / tick) * tick;
        }

        public CellValue GetEndTimeScale()
        {
            return new CellValue(EndTimeScale, EValueFormat.ULONG_TEXT);
        }

        public CellValue GetCursorTime(int index)
        {
            return new CellValue(m_cursor_time_signal[index], EValueFormat.ULONG_TEXT);
        }

        public void SetCursorTime(int index, CellValue time)
        {
            m_cursor_time_signal[index] = time.GetULong();
        }

        #endregion
    }
}

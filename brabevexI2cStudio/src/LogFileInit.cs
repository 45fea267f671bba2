/*
 * Bundles six values passed to the constructor into one object: a serial number, a timestamp
 * timebase, an ADC supply value, a board type, an ADC flag and a test-pin input byte. Each value
 * sits in a public field and has a property that reads and writes that same field, so a change
 * made through either one shows in both. No value is checked or converted.
 */
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    public class LogFileInit
    {
        public bool m_adc;
        public byte m_testpin_in;
        public uint m_timestamp_timebase;

        public ushort m_adc_vcc;
        public ushort m_serial_number;

        public BoardType m_board_type;

        public bool ADC
        {
            get { return m_adc; }
            set { m_adc = value; }
        }

        public ushort AdcVcc
        {
            get { return m_adc_vcc; }
            set { m_adc_vcc = value; }
        }

        public BoardType BoardType
        {
            get { return m_board_type; }
            set { m_board_type = value; }
        }

        public byte TestpinIn
        {
            get { return m_testpin_in; }
            set { m_testpin_in = value; }
        }

        public uint TimestampTimebase
        {
            get { return m_timestamp_timebase; }
            set { m_timestamp_timebase = value; }
        }

        public ushort SerialNumber
        {
            get { return m_serial_number; }
            set { m_serial_number = value; }
        }

        /// <summary>
        /// The parameters are not in field order: the serial number comes first and the test-pin
        /// byte last, so callers must match this order.
        /// </summary>
        public LogFileInit(ushort serial_number, uint timestamp_timebase, ushort adc_vcc, BoardType board_type, bool adc, byte testpin_in)
        {
            m_adc = adc;
            m_adc_vcc = adc_vcc;
            m_board_type = board_type;
            m_serial_number = serial_number;
            m_testpin_in = testpin_in;
            m_timestamp_timebase = timestamp_timebase;
        }

    }
}

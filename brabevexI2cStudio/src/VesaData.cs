/*
 * Wraps a 128-byte display identification block held in one byte list and exposes its fields as
 * typed properties that read and write that list in place. Scalar fields are decoded from fixed
 * offsets. The repeated timing and descriptor areas are handed to helper objects built in Init,
 * which both constructors call once the list exists. Reading RawData recomputes the final checksum
 * byte before returning a copy, so the stored checksum reflects earlier property writes only after
 * RawData has been read.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace brabevex.I2cStudio
{
    public class VesaData
    {
        /// <summary>
        /// The single backing buffer. Every property indexes it directly, so it must hold exactly
        /// 128 bytes for offsets up to 0x7f to be valid.
        /// </summary>
        private readonly IList<byte> m_data;

        /// <summary>
        /// Rejects any list whose length is not 128 with ArgumentException, then copies it with
        /// ToList so later edits do not touch the caller's list.
        /// </summary>
        public VesaData(IList<byte> data)
        {
            if (data.Count != 128)
                throw new System.ArgumentException();

            m_data = data.ToList();

            Init();
        }

        /// <summary>
        /// Builds a blank block of 128 bytes, an eight-byte header followed by 120 zero bytes, then
        /// fills in a few defaults.
        /// </summary>
        public VesaData()
        {
            m_data = new List<byte>();

            m_data.Add(0x00);
            m_data.Add(0xff);
            m_data.Add(0xff);
            m_data.Add(0xff);
            m_data.Add(0xff);
            m_data.Add(0xff);
            m_data.Add(0xff);
            m_data.Add(0x00);
            for (int i = 0; i < 120; ++i)
                m_data.Add(0x00);

            // Init must run before the StandardTimings and DetailedTiming arrays below are
            // touched, since they are null until it assigns them.
            Init();

            // "AAA" packs to bytes 0x04 and 0x21 at offsets 8 and 9; see the ManufacturerName
            // setter.
            ManufacturerName = "AAA";
            Version = 0x01;
            Revision = 0x03;

            StandardTimings[0].FieldUsed = false;
            StandardTimings[1].FieldUsed = false;
            StandardTimings[2].FieldUsed = false;
            StandardTimings[3].FieldUsed = false;
            StandardTimings[4].FieldUsed = false;
            StandardTimings[5].FieldUsed = false;
            StandardTimings[6].FieldUsed = false;
            StandardTimings[7].FieldUsed = false;
            DetailedTiming[0].FieldUsed = false;
            DetailedTiming[1].FieldUsed = false;
            DetailedTiming[2].FieldUsed = false;
            DetailedTiming[3].FieldUsed = false;
        }

        /// <summary>
        /// Creates the helper objects, each given this instance's m_data and, for repeated areas, a
        /// start offset. Standard timings are eight two-byte entries at 38 through 52. The four
        /// descriptor slots start 18 bytes apart at 54, 72, 90 and 108. Each slot is wrapped by six
        /// different helper types at the same offset, so those are alternative readings of the same
        /// bytes rather than separate storage.
        /// </summary>
        private void Init()
        {
            m_video_input_definition = new VideoInputDefinitionData(m_data);
            m_feature_support = new FeatureSupportData(m_data);
            m_established_timings = new EstablishedTimingsData(m_data);

            m_standard_timings = new StandardTimingsData[8];
            m_standard_timings[0] = new StandardTimingsData(m_data, 38);
            m_standard_timings[1] = new StandardTimingsData(m_data, 40);
            m_standard_timings[2] = new StandardTimingsData(m_data, 42);
            m_standard_timings[3] = new StandardTimingsData(m_data, 44);
            m_standard_timings[4] = new StandardTimingsData(m_data, 46);
            m_standard_timings[5] = new StandardTimingsData(m_data, 48);
            m_standard_timings[6] = new StandardTimingsData(m_data, 50);
            m_standard_timings[7] = new StandardTimingsData(m_data, 52);

            m_detailed_timing = new DetailedTimingData[4];
            m_detailed_timing[0] = new DetailedTimingData(m_data, 54);
            m_detailed_timing[1] = new DetailedTimingData(m_data, 72);
            m_detailed_timing[2] = new DetailedTimingData(m_data, 90);
            m_detailed_timing[3] = new DetailedTimingData(m_data, 108);

            m_monitor_details_string = new MonitorDetailsStringData[4];
            m_monitor_details_string[0] = new MonitorDetailsStringData(m_data, 54);
            m_monitor_details_string[1] = new MonitorDetailsStringData(m_data, 72);
            m_monitor_details_string[2] = new MonitorDetailsStringData(m_data, 90);
            m_monitor_details_string[3] = new MonitorDetailsStringData(m_data, 108);

            m_monitor_range_limits = new MonitorRangeLimitsData[4];
            m_monitor_range_limits[0] = new MonitorRangeLimitsData(m_data, 54);
            m_monitor_range_limits[1] = new MonitorRangeLimitsData(m_data, 72);
            m_monitor_range_limits[2] = new MonitorRangeLimitsData(m_data, 90);
            m_monitor_range_limits[3] = new MonitorRangeLimitsData(m_data, 108);

            m_color_point = new ColorPointData[4];
            m_color_point[0] = new ColorPointData(m_data, 54);
            m_color_point[1] = new ColorPointData(m_data, 72);
            m_color_point[2] = new ColorPointData(m_data, 90);
            m_color_point[3] = new ColorPointData(m_data, 108);

            m_monitor_standard_timing = new MonitorStandardTimingData[4];
            m_monitor_standard_timing[0] = new MonitorStandardTimingData(m_data, 54);
            m_monitor_standard_timing[1] = new MonitorStandardTimingData(m_data, 72);
            m_monitor_standard_timing[2] = new MonitorStandardTimingData(m_data, 90);
            m_monitor_standard_timing[3] = new MonitorStandardTimingData(m_data, 108);

            m_manufacturer_specified = new ManufacturerSpecifiedData[4];
            m_manufacturer_specified[0] = new ManufacturerSpecifiedData(m_data, 54);
            m_manufacturer_specified[1] = new ManufacturerSpecifiedData(m_data, 72);
            m_manufacturer_specified[2] = new ManufacturerSpecifiedData(m_data, 90);
            m_manufacturer_specified[3] = new ManufacturerSpecifiedData(m_data, 108);
        }

        /// <summary>
        /// Sums bytes 0 through 126 modulo 256 and stores the value that brings the total of all
        /// 128 bytes to zero. Example: a sum of 0x37 gives 0x100 - 0x37 = 0xC9, and 0x37 + 0xC9
        /// wraps to 0. A sum of 0 gives 0x100, which the byte cast turns into 0. The getter
        /// therefore changes byte 127 as a side effect and returns a new list, not the buffer
        /// itself.
        /// </summary>
        public IList<byte> RawData
        {
            get {
                byte checksum = 0x00;
                for (int i = 0; i < 127; ++i)
                    checksum += m_data[i];
                m_data[127] = (byte)(0x100 - checksum);

                return m_data.ToList();
            }
        }

        /// <summary>
        /// Three letters packed as 5-bit codes where 1 means 'A', spread over bytes 8 and 9. Letter
        /// one is in bits 6-2 of byte 8. Letter two is in bits 1-0 of byte 8 plus bits 7-5 of byte
        /// 9. Letter three is in bits 4-0 of byte 9.
        /// </summary>
        public string ManufacturerName
        {
            get
            {
                byte b1 = m_data[8];
                byte b2 = m_data[9];

                // A zero code decodes to '@', which is what a block with zeroed bytes 8 and 9
                // returns; codes above 26 give characters past 'Z'.
                return new string(new char[]{
                    (char)(((b1 >> 2) & 0x1f) - 1 + 'A'),
                    (char)(((b1 << 3 | b2 >> 5) & 0x1f) - 1 + 'A'),
                    (char)((b2 & 0x1f) - 1 + 'A')});
            }
            set
            {
                byte[] a = new byte[3];
                // Only exactly three uppercase ASCII letters are accepted; anything else throws
                // ArgumentException before any byte is written.
                if (value.Length != 3)
                    throw new System.ArgumentException();
                for (int i = 0; i < 3; ++i)
                {
                    if(value[i] < 'A' || value[i] > 'Z')
                        throw new System.ArgumentException();
                    a[i] = (byte)(value[i] - 'A' + 1);
                }

                // Example "AAA": codes 1,1,1 give byte 8 = 1<<2 | 1>>3 = 0x04 and byte 9 = 1<<5 |
                // 1 = 0x21. Since codes are at most 26, the top bit of byte 8 stays 0.
                m_data[8] = (byte)(a[0] << 2 | a[1] >> 3);
                m_data[9] = (byte)(a[1] << 5 | a[2]);
            }
        }

        /// <summary>
        /// Little-endian: for 0x1234, byte 0x0a holds 0x34 and byte 0x0b holds 0x12.
        /// </summary>
        public ushort ProductCode
        {
            get
            {
                return (ushort)(m_data[0x0a] | (m_data[0x0b] << 8));
            }
            set
            {
                m_data[0x0a] = (byte)(value & 0xff);
                m_data[0x0b] = (byte)((value >> 8) & 0xff);
            }
        }

        /// <summary>
        /// Four bytes at 0x0c through 0x0f, least significant first, in the same order as
        /// ProductCode.
        /// </summary>
        public uint SerialNumber
        {
            get
            {
                return (uint)(m_data[0x0c] | (m_data[0x0d] << 8) | (m_data[0x0e] << 16) | (m_data[0x0f] << 24));
            }
            set
            {
                m_data[0x0c] = (byte)(value & 0xff);
                m_data[0x0d] = (byte)((value >> 8) & 0xff);
                m_data[0x0e] = (byte)((value >> 16) & 0xff);
                m_data[0x0f] = (byte)((value >> 24) & 0xff);
            }
        }

        /// <summary>
        /// The setter rejects values above 53, but the getter returns the stored byte unchecked, so
        /// data loaded through the list constructor can report larger values.
        /// </summary>
        public byte ManufactureWeek
        {
            get
            {
                return m_data[0x10];
            }
            set
            {
                if (value > 53)
                    throw new System.ArgumentException();
                m_data[0x10] = value;
            }
        }

        /// <summary>
        /// Stored as an offset from 1990; the accepted 1990-2245 range maps exactly onto byte
        /// values 0-255. Example: 2015 is stored as 25.
        /// </summary>
        public ushort ManufactureYear
        {
            get
            {
                return (ushort)(1990 + m_data[0x11]);
            }
            set
            {
                if (value < 1990 || value > 2245)
                    throw new System.ArgumentException();
                m_data[0x11] = (byte)(value - 1990);
            }
        }

        public byte Version
        {
            get
            {
                return m_data[0x12];
            }
            set
            {
                m_data[0x12] = value;
            }
        }

        public byte Revision
        {
            get
            {
                return m_data[0x13];
            }
            set
            {
                m_data[0x13] = value;
            }
        }

        private VideoInputDefinitionData m_video_input_definition;
        public VideoInputDefinitionData VideoInputDefinition
        {
            get
            {
                return m_video_input_definition;
            }
        }

        public byte MaxHorizontalImageSize
        {
            get
            {
                return m_data[0x15];
            }
            set
            {
                m_data[0x15] = value;
            }
        }

        public byte MaxVerticalImageSize
        {
            get
            {
                return m_data[0x16];
            }
            set
            {
                m_data[0x16] = value;
            }
        }

        /// <summary>
        /// Stored as the value times 100 minus 100, so 2.2 is stored as 120 and read back as (120 +
        /// 100) / 100 = 2.2. The byte 0xff is reserved and maps to and from double.MaxValue. The
        /// setter's 1.0-3.54 range covers 0 to 254, so ordinary values never produce it.
        /// </summary>
        public double DisplayTransferCharacteristic
        {
            get
            {
                if (m_data[0x17] == 0xff)
                    return double.MaxValue;
                return (m_data[0x17] + 100.0) / 100.0;
            }
            set
            {
                if (value == double.MaxValue)
                {
                    m_data[0x17] = 0xff;
                    return;
                }

                if (value < 1.0 || value > 3.54)
                    throw new System.ArgumentException();
                m_data[0x17] = (byte)Math.Round(value * 100.0 - 100.0);
            }
        }

        private FeatureSupportData m_feature_support;
        public FeatureSupportData FeatureSupport
        {
            get
            {
                return m_feature_support;
            }
        }

        /// <summary>
        /// Treats the low length bits of val as a binary fraction whose highest bit is worth 0.5,
        /// the next 0.25, and so on. With length 10, 0x200 gives 0.5 and 0x3FF gives 1 - 2^-10, so
        /// the result is always below 1.
        /// </summary>
        private double BinaryFraction2Double(ushort val, byte length)
        {
            double r = 0;

            for (int i = length - 1; i >= 0; --i)
                if (0 != (val & (1 << i)))
                    r += Math.Pow(0.5, (double)(length - i));

            return r;
        }

        /// <summary>
        /// Greedy inverse of BinaryFraction2Double: from the highest bit down, each bit is set when
        /// the remainder still covers its weight, so the result is truncated rather than rounded.
        /// Example with length 10: 0.625 sets bit 9 (0.5) and bit 7 (0.125), giving 0x280. Only
        /// values above 1.0 throw; 1.0 itself sets every bit, and negative input yields 0.
        /// </summary>
        private ushort Double2BinaryFraction(double val, byte length)
        {
            if (val > 1.0)
                throw new System.ArgumentException();

            double t = val;
            int r = 0;

            for (int i = length - 1; i >= 0; i--)
                if (t >= Math.Pow(0.5, (double)(length - i)))
                {
                    t -= Math.Pow(0.5, (double)(length - i));
                    r |= 1 << i;
                }

            return (ushort)r;
        }

        /// <summary>
        /// Each chromaticity coordinate is a 10-bit fraction. Its upper eight bits sit in its own
        /// byte (0x1b to 0x22), and its lower two bits share byte 0x19 (red and green) or 0x1a
        /// (blue and white). Red X uses bits 7-6 of 0x19, so the setter masks with 0x3f to keep the
        /// other three pairs intact.
        /// </summary>
        public double RedX
        {
            get
            {
                ushort r = (ushort)(m_data[0x1b] << 2 | ((m_data[0x19]) >> 6) & 0x3);
                return BinaryFraction2Double(r, 10);
            }
            set
            {
                ushort r = Double2BinaryFraction(value, 10);
                m_data[0x1b] = (byte)((r >> 2) & 0xff);
                int t = m_data[0x19] & 0x3f;
                // Example: RedX = 0.625 gives r = 0x280, so byte 0x1b becomes 0xA0 and bits 7-6 of
                // 0x19 become 00.
                m_data[0x19] = (byte)(t | (((byte)r) & 0x3) << 6);
            }
        }
        /// <summary>
        /// Red Y keeps its low bits in bits 5-4 of 0x19; mask 0xcf clears only that pair before it
        /// is rewritten.
        /// </summary>
        public double RedY
        {
            get
            {
                ushort r = (ushort)(m_data[0x1c] << 2 | ((m_data[0x19]) >> 4) & 0x3);
                return BinaryFraction2Double(r, 10);
            }
            set
            {
                ushort r = Double2BinaryFraction(value, 10);
                m_data[0x1c] = (byte)((r >> 2) & 0xff);
                int t = m_data[0x19] & 0xcf;
                m_data[0x19] = (byte)(t | (((byte)r) & 0x3) << 4);
            }
        }
        /// <summary>
        /// Green X keeps its low bits in bits 3-2 of 0x19, cleared with mask 0xf3.
        /// </summary>
        public double GreenX
        {
            get
            {
                ushort r = (ushort)(m_data[0x1d] << 2 | ((m_data[0x19]) >> 2) & 0x3);
                return BinaryFraction2Double(r, 10);
            }
            set
            {
                ushort r = Double2BinaryFraction(value, 10);
                m_data[0x1d] = (byte)((r >> 2) & 0xff);
                int t = m_data[0x19] & 0xf3;
                m_data[0x19] = (byte)(t | (((byte)r) & 0x3) << 2);
            }
        }
        /// <summary>
        /// Green Y keeps its low bits in bits 1-0 of 0x19, cleared with mask 0xfc, so no shift is
        /// needed.
        /// </summary>
        public double GreenY
        {
            get
            {
                ushort r = (ushort)(m_data[0x1e] << 2 | (m_data[0x19]) & 0x3);
                return BinaryFraction2Double(r, 10);
            }
            set
            {
                ushort r = Double2BinaryFraction(value, 10);
                m_data[0x1e] = (byte)((r >> 2) & 0xff);
                int t = m_data[0x19] & 0xfc;
                m_data[0x19] = (byte)(t | (((byte)r)) & 0x3);
            }
        }
        /// <summary>
        /// Blue and white repeat the red and green layout in byte 0x1a: Blue X in bits 7-6, Blue Y
        /// in 5-4, White X in 3-2 and White Y in 1-0.
        /// </summary>
        public double BlueX
        {
            get
            {
                ushort r = (ushort)(m_data[0x1f] << 2 | ((m_data[0x1a]) >> 6) & 0x3);
                return BinaryFraction2Double(r, 10);
            }
            set
            {
                ushort r = Double2BinaryFraction(value, 10);
                m_data[0x1f] = (byte)((r >> 2) & 0xff);
                int t = m_data[0x1a] & 0x3f;
                m_data[0x1a] = (byte)(t | (((byte)r) & 0x3) << 6);
            }
        }
        public double BlueY
        {
            get
            {
                ushort r = (ushort)(m_data[0x20] << 2 | ((m_data[0x1a]) >> 4) & 0x3);
                return BinaryFraction2Double(r, 10);
            }
            set
            {
                ushort r = Double2BinaryFraction(value, 10);
                m_data[0x20] = (byte)((r >> 2) & 0xff);
                int t = m_data[0x1a] & 0xcf;
                m_data[0x1a] = (byte)(t | (((byte)r) & 0x3) << 4);
            }
        }
        public double WhiteX
        {
            get
            {
                ushort r = (ushort)(m_data[0x21] << 2 | ((m_data[0x1a]) >> 2) & 0x3);
                return BinaryFraction2Double(r, 10);
            }
            set
            {
                ushort r = Double2BinaryFraction(value, 10);
                m_data[0x21] = (byte)((r >> 2) & 0xff);
                int t = m_data[0x1a] & 0xf3;
                m_data[0x1a] = (byte)(t | (((byte)r) & 0x3) << 2);
            }
        }
        public double WhiteY
        {
            get
            {
                ushort r = (ushort)(m_data[0x22] << 2 | (m_data[0x1a]) & 0x3);
                return BinaryFraction2Double(r, 10);
            }
            set
            {
                ushort r = Double2BinaryFraction(value, 10);
                m_data[0x22] = (byte)((r >> 2) & 0xff);
                int t = m_data[0x1a] & 0xfc;
                m_data[0x1a] = (byte)(t | (((byte)r)) & 0x3);
            }
        }

        private EstablishedTimingsData m_established_timings;
        public EstablishedTimingsData EstablishedTimings
        {
            get
            {
                return m_established_timings;
            }
        }

        private StandardTimingsData[] m_standard_timings;
        /// <summary>
        /// These array getters return the arrays Init created, not copies, so assigning an element
        /// replaces the helper this object exposes.
        /// </summary>
        public StandardTimingsData[] StandardTimings
        {
            get
            {
                return m_standard_timings;
            }
        }

        private DetailedTimingData[] m_detailed_timing;
        public DetailedTimingData[] DetailedTiming
        {
            get
            {
                return m_detailed_timing;
            }
        }

        private MonitorDetailsStringData[] m_monitor_details_string;
        public MonitorDetailsStringData[] MonitorDetailsString
        {
            get
            {
                return m_monitor_details_string;
            }
        }

        private MonitorRangeLimitsData[] m_monitor_range_limits;
        public MonitorRangeLimitsData[] MonitorRangeLimits
        {
            get
            {
                return m_monitor_range_limits;
            }
        }

        private ColorPointData[] m_color_point;
        public ColorPointData[] ColorPoint
        {
            get
            {
                return m_color_point;
            }
        }

        private MonitorStandardTimingData[] m_monitor_standard_timing;
        public MonitorStandardTimingData[] MonitorStandardTiming
        {
            get
            {
                return m_monitor_standard_timing;
            }
        }

        private ManufacturerSpecifiedData[] m_manufacturer_specified;
        public ManufacturerSpecifiedData[] ManufacturerSpecified
        {
            get
            {
                return m_manufacturer_specified;
            }
        }

        /// <summary>
        /// Byte 0x7e; RawData includes it in the checksum sum like any other byte below 127.
        /// </summary>
        public byte ExtensionFlag
        {
            get
            {
                return m_data[0x7e];
            }
            set
            {
                m_data[0x7e] = value;
            }
        }

        /// <summary>
        /// Returns the stored byte 127 without recomputing it, so it can be stale until RawData is
        /// read.
        /// </summary>
        public byte Checksum
        {
            get
            {
                return m_data[0x7f];
            }
        }

        /// <summary>
        /// True when all 128 bytes, checksum included, sum to 0 modulo 256. Right after a RawData
        /// read this always holds.
        /// </summary>
        public bool IsChecksumOk
        {
            get
            {
                byte checksum = 0x00;
                for (int i = 0; i < 128; ++i)
                    checksum += m_data[i];

                return checksum == 0x00;
            }
        }
    }
}

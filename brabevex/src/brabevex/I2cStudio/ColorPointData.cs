/*
 * Reads and writes two white-point entries inside a 15-byte window of a byte list, starting at a
 * caller-given offset. Each property indexes the list directly at a fixed offset from that base.
 * Values are decoded on every get and encoded straight back on every set, so nothing is cached.
 * Coordinates are 10-bit binary fractions and gammas are 8-bit ones, converted by the two private
 * helpers. The X and Y of one entry share a byte for their low bits, so each setter must leave the
 * other coordinate's bits intact.
 */
using System;
using System.Collections.Generic;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Needs bytes base_offset through base_offset + 14 to exist. A shorter list fails in the
    /// list's own indexer on the first access.
    /// </summary>
    public class ColorPointData
    {
        /// <summary>
        /// The constructor stores the reference without copying. Setters therefore change the
        /// caller's list, and later changes by the caller show up in gets.
        /// </summary>
        private readonly IList<byte>    m_data;
        private readonly int            m_base_offset;

        public ColorPointData(IList<byte> data, int base_offset)
        {
            m_data      = data;
            m_base_offset   = base_offset;
        }

        /// <summary>
        /// field supported
        /// </summary>
        public bool FieldUsed
        {
            get
            {
                // Returns true only when all five leading bytes match this exact marker. Any other
                // pattern reads as unused.
                if( m_data[m_base_offset + 0] == 0x00 &&
                    m_data[m_base_offset + 1] == 0x00 &&
                    m_data[m_base_offset + 2] == 0x00 &&
                    m_data[m_base_offset + 3] == 0xFB &&
                    m_data[m_base_offset + 4] == 0x00) {
                    return true;
                }

                return false;
            }
            set
            {
                if(value) {
                    m_data[m_base_offset + 0] = 0x00;
                    m_data[m_base_offset + 1] = 0x00;
                    m_data[m_base_offset + 2] = 0x00;
                    m_data[m_base_offset + 3] = 0xFB;
                    m_data[m_base_offset + 4] = 0x00;
                }
                else {
                    // Clearing writes a different fixed pattern, not zeros. Byte 3 differs from
                    // the marker, so a later get returns false. Offsets 5 to 14 are left
                    // unchanged.
                    m_data[m_base_offset + 0] = 0x00;
                    m_data[m_base_offset + 1] = 0x00;
                    m_data[m_base_offset + 2] = 0x00;
                    m_data[m_base_offset + 3] = 0x10;
                    m_data[m_base_offset + 4] = 0x00;
                }
            }
        }

        /// <summary>
        /// The first entry uses offsets 5 to 9: index, shared low bits, X high, Y high, gamma. The
        /// second entry repeats this layout at offsets 10 to 14.
        /// </summary>
        public byte WhitePointIndex0
        {
            get
            {
                return m_data[m_base_offset + 5];
            }
            set
            {
                m_data[m_base_offset + 5] = value;
            }
        }

        public byte WhitePointIndex1
        {
            get
            {
                return m_data[m_base_offset + 10];
            }
            set
            {
                m_data[m_base_offset + 10] = value;
            }
        }

        /// <summary>
        /// Reads the low length bits of val as a fraction: bit i adds 0.5^(length - i). The top bit
        /// adds 0.5 and bit 0 adds 0.5^length, so the result is val / 2^length. With length 10,
        /// 0x200 gives 0.5 and 0x3FF gives 0.9990.
        /// </summary>
        private double BinaryFraction2Double(UInt16 val, byte length)
        {
            double res = 0.0;

            for(int i = length - 1; i >= 0; --i) {
                if((val & 1 << i) != 0) {
                    res += Math.Pow(0.5, length - i);
                }
            }

            return res;
        }

        /// <summary>
        /// Inverse of BinaryFraction2Double, built greedily from the top bit down, so it truncates
        /// rather than rounds. Only values above 1.0 throw. Exactly 1.0 fills every bit, giving
        /// 0x3FF at length 10, which reads back as 0.9990. Zero or negative input sets no bit.
        /// Example: 0.3127 × 1024 is 320.2, so the result is 320 (0x140).
        /// </summary>
        private UInt16 Double2BinaryFraction(double val, byte length)
        {
            if(val > 1.0) { throw new ArgumentException(); }

            double int_val      = val;
            UInt16 res         = 0;

            for(int i = length - 1; i >= 0; --i) {
                if(int_val >= Math.Pow(0.5, length - i)) {
                    int_val -= Math.Pow(0.5, length - i);
                    res     |= (UInt16)(1 << i);
                }
            }

            return res;
        }

        public double WhiteX0
        {
            get
            {
                // The top 8 bits come from offset 7 and the low 2 from bits 3-2 of offset 6. For
                // example, 0x50 and 0 give 0x140 = 320, which reads as 0.3125.
                UInt16 val = (UInt16)( (m_data[m_base_offset + 7] << 2) | ((m_data[m_base_offset + 6] >> 2) & 0x03) );

                return BinaryFraction2Double(val, 10);
            }
            set
            {
                UInt16 val = Double2BinaryFraction(value, 10);

                m_data[m_base_offset + 7] = (byte)((val >> 2) & 0xFF);

                // Offset 6 also holds the Y low bits (1-0) and bits 7-4. Only bits 3-2 are cleared
                // before the new low bits are merged in.
                int temp = m_data[m_base_offset + 6] & 0xF3;

                m_data[m_base_offset + 6]    = (byte)(temp | ((val << 0) & 0x03) << 2);
            }
        }

        /// <summary>
        /// Same layout as WhiteX0, shifted by 5: the high byte is at offset 12, and the low bits
        /// are in bits 3-2 of offset 11.
        /// </summary>
        public double WhiteX1
        {
            get
            {
                UInt16 val = (UInt16)( (m_data[m_base_offset + 12] << 2) | ((m_data[m_base_offset + 11] >> 2) & 0x03) );

                return BinaryFraction2Double(val, 10);
            }
            set
            {
                UInt16 val = Double2BinaryFraction(value, 10);

                m_data[m_base_offset + 12] = (byte)((val >> 2) & 0xFF);

                int temp = m_data[m_base_offset + 11] & 0xF3;

                m_data[m_base_offset + 11]    = (byte)(temp | ((val << 0) & 0x03) << 2);
            }
        }

        public double WhiteY0
        {
            get
            {
                UInt16 val = (UInt16)( (m_data[m_base_offset + 8] << 2) | (m_data[m_base_offset + 6] & 0x03) );

                return BinaryFraction2Double(val, 10);
            }
            set
            {
                UInt16 val = Double2BinaryFraction(value, 10);

                m_data[m_base_offset + 8] = (byte)((val >> 2) & 0xFF);

                // Mask 0xFC keeps the X low bits and bits 7-4 of the shared byte, so only bits 1-0
                // are replaced.
                int temp = m_data[m_base_offset + 6] & 0xFC;

                m_data[m_base_offset + 6]    = (byte)(temp | ((val << 0) & 0x03));
            }
        }

        public double WhiteY1
        {
            get
            {
                UInt16 val = (UInt16)( (m_data[m_base_offset + 13] << 2) | (m_data[m_base_offset + 11] & 0x03) );

                return BinaryFraction2Double(val, 10);
            }
            set
            {
                UInt16 val = Double2BinaryFraction(value, 10);

                m_data[m_base_offset + 13] = (byte)((val >> 2) & 0xFF);

                int temp = m_data[m_base_offset + 11] & 0xFC;

                m_data[m_base_offset + 11]    = (byte)(temp | ((val << 0) & 0x03));
            }
        }

        public double WhiteGamma0
        {
            get
            {
                // The whole byte is read as byte / 256, so 0x80 gives 0.5000. The setter accepts
                // values up to 1.0, which is stored as 0xFF.
                UInt16 val = (UInt16)(m_data[m_base_offset +  9]);

                return BinaryFraction2Double(val, 8);
            }
            set
            {
                UInt16 val = Double2BinaryFraction(value, 8);

                m_data[m_base_offset + 9] = (byte)(val);
            }
        }

        public double WhiteGamma1
        {
            get
            {
                UInt16 val = (UInt16)(m_data[m_base_offset +  14]);

                return BinaryFraction2Double(val, 8);
            }
            set
            {
                UInt16 val = Double2BinaryFraction(value, 8);

                m_data[m_base_offset + 14] = (byte)(val);
            }
        }
    }
}

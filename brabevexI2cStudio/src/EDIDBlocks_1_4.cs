/*
 * Gives typed read and write access to an EDID image held in a caller-supplied byte list, reading
 * and writing bit fields in place. The descriptor classes take a base offset to an 18-byte slot.
 * Their FieldUsed getters test the leading header bytes, and most of them also test a tag in byte
 * 3, so a caller can tell which view fits a slot. Clearing a descriptor through FieldUsed writes
 * 00 00 00 10 00. EstablishedTimingsData and FeatureSupportData take no offset and use absolute
 * positions 35-37 and 24. Fields that share a byte are written by masking out only their own bits
 * and ORing in the new ones. Every view keeps a reference to the same list, so a write through one
 * view is seen at once by the others; none of them checks the list's length.
 */
using System;
using System.Collections.Generic;

/*
 * This code contains structs and functions to ease editing of a EDID
 * file.
 */

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Detailed Timing Data 18 byte data structure
    /// </summary>
    public struct DetailedTimingData
    {
        /// <summary>
        /// Interlaced is bit 7 of byte 17, and these are the two states of that bit.
        /// </summary>
        public enum InterlacedEnum : int
        {
            NON_INTERLACED = 0,
            INTERLACED = 1
        }

        /// <summary>
        /// A 3-bit code: its bit 0 comes from bit 0 of byte 17, and its bits 2-1 come from bits 6-5
        /// of byte 17 (see StereoMode).
        /// </summary>
        public enum StereoModeEnum : int
        {
            NON_STEREO = 0,
            FIELD_SEQ_STEREO_RIGHT = 1,
            FIELD_SEQ_STEREO_LEFT = 2,
            INTERLEAVED_2WAY_STEREO_RIGHT = 3,
            INTERLEAVED_2WAY_STEREO_LEFT = 4,
            INTERLEAVED_4WAY_STEREO = 5,
            INTERLEAVED_SIDE_BY_SIDE_STEREO = 6
        }

        /// <summary>
        /// A 4-bit code stored in bits 4-1 of byte 17; each of the 16 possible values has a member.
        /// </summary>
        public enum SyncSignalEnum : int
        {
            ANALOG_COMP__SEP_FALSE__RGB_FALSE = 0,
            ANALOG_COMP__SEP_FALSE__RGB_TRUE = 1,
            ANALOG_COMP__SEP_TRUE__RGB_FALSE = 2,
            ANALOG_COMP__SEP_TRUE__RGB_TRUE = 3,
            BIPOLAR_ANALOG_COMP__SEP_FALSE__RGB_FALSE = 4,
            BIPOLAR_ANALOG_COMP__SEP_FALSE__RGB_TRUE = 5,
            BIPOLAR_ANALOG_COMP__SEP_TRUE__RGB_FALSE = 6,
            BIPOLAR_ANALOG_COMP__SEP_TRUE__RGB_TRUE = 7,
            DIGITAL_COMP__SEP_FALSE__POLARITY_NEG = 8,
            DIGITAL_COMP__SEP_FALSE__POLARITY_POS = 9,
            DIGITAL_COMP__SEP_TRUE__POLARITY_NEG = 10,
            DIGITAL_COMP__SEP_TRUE__POLARITY_POS = 11,
            DIGITAL_SEP__V_POLARITY_NEG__H_POLARITY_NEG = 12,
            DIGITAL_SEP__V_POLARITY_NEG__H_POLARITY_POS = 13,
            DIGITAL_SEP__V_POLARITY_POS__H_POLARITY_NEG = 14,
            DIGITAL_SEP__V_POLARITY_POS__H_POLARITY_POS = 15
        }

        /// <summary>
        /// DetailedTimingData is a struct, but this field is only a reference to the shared list,
        /// so copies of the struct still read and write the same bytes.
        /// </summary>
        private readonly IList<byte> m_data;
        /// <summary>
        /// Start of the 18-byte descriptor inside m_data; every property offset from 0 to 17 is
        /// relative to it.
        /// </summary>
        private readonly int m_base_offset;
        public DetailedTimingData(IList<byte> data, int base_offset)
        {
            m_data = data;
            m_base_offset = base_offset;
        }

        /// <summary>
        /// The slot counts as a timing when any of bytes 0-2 is nonzero, that is, a nonzero pixel
        /// clock or a nonzero low byte of the horizontal active width.
        /// </summary>
        public bool FieldUsed
        {
            get
            {
                // If all bytes in the timing detail data field are zero, it is not used.
                if ((m_data[m_base_offset + 0] == 0) &&
                    (m_data[m_base_offset + 1] == 0) &&
                    (m_data[m_base_offset + 2] == 0))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            set
            {
                // Writing 10000 makes bytes 0-1 nonzero, so the getter then returns true; the
                // other 16 bytes keep their old values and must be set afterwards.
                if (value == true)
                {
                    PixelClock = 10000;
                }
                else
                {
                    // Writes the cleared header also used by the other descriptor views; bytes
                    // 5-17 are left untouched.
                    m_data[m_base_offset + 0] = 0x00;
                    m_data[m_base_offset + 1] = 0x00;
                    m_data[m_base_offset + 2] = 0x00;
                    m_data[m_base_offset + 3] = 0x10;
                    m_data[m_base_offset + 4] = 0x00;
                }
            }
        }

        /// <summary>
        /// Little-endian 16 bits: byte 0 is low and byte 1 is high, so 14850 is stored as 0x02,
        /// 0x3A.
        /// </summary>
        public ushort PixelClock
        {
            get
            {
                return (ushort)(m_data[m_base_offset + 0] |
                    (m_data[m_base_offset + 1] << 8));
            }

            // Note should be in 10 kHz units, unconditional set
            set
            {
                m_data[m_base_offset + 0] = (byte)(value & 0xFF);
                m_data[m_base_offset + 1] = (byte)((value >> 8) & 0xFF);
            }
        }

        /// <summary>
        /// A 12-bit value: the low 8 bits are in byte 2 and bits 11-8 are in the upper nibble of
        /// byte 4. For example, 1920 (0x780) puts 0x80 in byte 2 and 7 in that nibble.
        /// </summary>
        public ushort HorizontalActive
        {
            get
            {
                return (ushort)(m_data[m_base_offset + 2] |
                    ((m_data[m_base_offset + 4] << 4) & 0x0F00));
            }
            set
            {
                // Keeps the lower nibble of byte 4, which holds HorizontalBlanking; value bits
                // above 11 are dropped by the 0xF0 mask.
                int tmp = m_data[m_base_offset + 4] & 0x0F;
                m_data[m_base_offset + 2] = (byte)(value & 0x00FF);
                m_data[m_base_offset + 4] = (byte)(tmp | ((value >> 4) & 0x00F0));
            }
        }

        /// <summary>
        /// 12 bits: the low 8 are in byte 3 and bits 11-8 are in the lower nibble of byte 4. For
        /// example, 280 (0x118) stores 0x18 and a nibble of 1.
        /// </summary>
        public ushort HorizontalBlanking
        {
            get
            {
                return (ushort)(m_data[m_base_offset + 3] |
                        ((m_data[m_base_offset + 4] << 8) & 0x0F00));
            }
            set
            {
                int tmp = m_data[m_base_offset + 4] & 0xF0;
                m_data[m_base_offset + 3] = (byte)(value & 0xFF);
                m_data[m_base_offset + 4] = (byte)(tmp | ((value >> 8) & 0x0F));
            }
        }

        /// <summary>
        /// Uses the same packing as HorizontalActive on bytes 5 and 7; the lower nibble of byte 7
        /// belongs to VerticalBlanking and is preserved.
        /// </summary>
        public ushort VerticalActive
        {
            get
            {
                return (ushort)(m_data[m_base_offset + 5] |
                        ((m_data[m_base_offset + 7] << 4) & 0x0F00));
            }
            set
            {
                int tmp = m_data[m_base_offset + 7] & 0x0F;
                m_data[m_base_offset + 5] = (byte)(value & 0xFF);
                m_data[m_base_offset + 7] = (byte)(tmp | ((value >> 4) & 0xF0));
            }
        }

        /// <summary>
        /// 12 bits: the low 8 are in byte 6 and bits 11-8 are in the lower nibble of byte 7; the
        /// 0xF0 mask keeps VerticalActive's upper nibble.
        /// </summary>
        public ushort VerticalBlanking
        {
            get
            {
                return (ushort)(m_data[m_base_offset + 6] |
                        ((m_data[m_base_offset + 7] << 8) & 0x0F00));
            }
            set
            {
                m_data[m_base_offset + 6] = (byte)(value & 0xFF);
                int tmp = m_data[m_base_offset + 7] & 0xF0;
                m_data[m_base_offset + 7] = (byte)(tmp | ((value >> 8) & 0x0F));
            }
        }

        /// <summary>
        /// 10 bits: the low 8 are in byte 8 and bits 9-8 are in bits 7-6 of byte 11. Byte 11 packs
        /// four fields (horizontal sync offset 7-6, horizontal sync width 5-4, vertical sync offset
        /// 3-2, vertical sync width 1-0), so each setter preserves the other three.
        /// </summary>
        public ushort HorizontalSyncOffset
        {
            get
            {
                return (ushort)(m_data[m_base_offset + 8] |
                        ((m_data[m_base_offset + 11] << 2) & 0x300));
            }
            set
            {
                // 0x3F keeps bits 5-0 of byte 11. For example, 712 (0x2C8) writes 0xC8 to byte 8
                // and 0x80 into the top two bits of byte 11.
                int tmp = m_data[m_base_offset + 11] & 0x3F;
                m_data[m_base_offset + 8] = (byte)(value & 0xFF);
                m_data[m_base_offset + 11] = (byte)(tmp | ((value >> 2) & 0xC0));
            }
        }

        /// <summary>
        /// 10 bits: the low 8 are in byte 9 and bits 9-8 are in bits 5-4 of byte 11; the 0xCF mask
        /// keeps the other byte-11 fields.
        /// </summary>
        public ushort HorizontalSyncPulseWidth
        {
            get
            {
                return (ushort)(m_data[m_base_offset + 9] |
                    ((m_data[m_base_offset + 11] << 4) & 0x300));
            }
            set
            {
                int tmp = m_data[m_base_offset + 11] & 0xCF;
                m_data[m_base_offset + 9] = (byte)(value & 0xFF);
                m_data[m_base_offset + 11] = (byte)(tmp | ((value >> 4) & 0x30));
            }
        }

        /// <summary>
        /// 6 bits: the low 4 come from the upper nibble of byte 10 and bits 5-4 come from bits 3-2
        /// of byte 11. Reads are at most 63, and higher value bits are dropped on write.
        /// </summary>
        public byte VerticalSyncOffset
        {
            get
            {
                return (byte)(((m_data[m_base_offset + 10] >> 4) & 0x0F) |
                                ((m_data[m_base_offset + 11] << 2) & 0x30));
            }
            set
            {
                // The lower nibble of byte 10 holds the low bits of VerticalSyncPulseWidth and is
                // kept.
                int tmp = m_data[m_base_offset + 10] & 0xF;
                m_data[m_base_offset + 10] = (byte)(tmp | ((value << 4) & 0xF0));
                tmp = m_data[m_base_offset + 11] & 0xF3;
                m_data[m_base_offset + 11] = (byte)(tmp | ((value >> 2) & 0x0C));
            }
        }

        /// <summary>
        /// 6 bits: the low 4 are in the lower nibble of byte 10 and bits 5-4 are in bits 1-0 of
        /// byte 11. For example, 37 (0x25) writes 5 into that nibble and 2 into bits 1-0.
        /// </summary>
        public byte VerticalSyncPulseWidth
        {
            get
            {
                return (byte)((m_data[m_base_offset + 10] & 0x0F) |
                    ((m_data[m_base_offset + 11] << 4) & 0x30));
            }
            set
            {
                int tmp = m_data[m_base_offset + 10] & 0xF0;
                m_data[m_base_offset + 10] = (byte)(tmp | (value & 0x0F));
                tmp = m_data[m_base_offset + 11] & 0xFC;
                m_data[m_base_offset + 11] = (byte)(tmp | ((value >> 4) & 0x03));
            }
        }

        /// <summary>
        /// 12 bits: the low 8 are in byte 12 and bits 11-8 are in the upper nibble of byte 14; the
        /// lower nibble belongs to VerticalImageSize and is kept.
        /// </summary>
        public ushort HorizontalImageSize
        {
            get
            {
                return (ushort)(m_data[m_base_offset + 12] |
                    ((m_data[m_base_offset + 14] << 4) & 0x0F00));
            }
            set
            {
                m_data[m_base_offset + 12] = (byte)(value & 0xFF);
                int tmp = m_data[m_base_offset + 14] & 0x0F;
                m_data[m_base_offset + 14] = (byte)(tmp | ((value >> 4) & 0xF0));
            }
        }

        /// <summary>
        /// 12 bits: the low 8 are in byte 13 and bits 11-8 are in the lower nibble of byte 14; the
        /// 0xF0 mask keeps HorizontalImageSize's nibble.
        /// </summary>
        public ushort VerticalImageSize
        {
            get
            {
                return (ushort)(m_data[m_base_offset + 13] |
                    ((m_data[m_base_offset + 14] << 8) & 0x0F00));
            }
            set
            {
                m_data[m_base_offset + 13] = (byte)(value & 0xFF);
                int tmp = m_data[m_base_offset + 14] & 0xF0;
                m_data[m_base_offset + 14] = (byte)(tmp | ((value >> 8) & 0x0F));
            }
        }

        /// <summary>
        /// HorizontalBorder and VerticalBorder use whole bytes 15 and 16 with no packing, so any
        /// value from 0 to 255 reads back unchanged.
        /// </summary>
        public byte HorizontalBorder
        {
            get
            {
                return m_data[m_base_offset + 15];
            }
            set
            {
                m_data[m_base_offset + 15] = value;
            }
        }

        public byte VerticalBorder
        {
            get
            {
                return m_data[m_base_offset + 16];
            }
            set
            {
                m_data[m_base_offset + 16] = value;
            }
        }

        public InterlacedEnum Interlaced
        {
            get
            {
                // The shift leaves only bit 7, so the result is always 0 or 1.
                return (InterlacedEnum)(m_data[m_base_offset + 17] >> 7);
            }
            set
            {
                // 0x7F keeps the stereo and sync bits. The enum is shifted unmasked, so the byte
                // cast drops anything that lands above bit 7.
                int tmp = m_data[m_base_offset + 17] & 0x7F;
                m_data[m_base_offset + 17] = (byte)(tmp | (((int)value) << 7));
            }
        }

        /// <summary>
        /// Rebuilds the 3-bit code from bits that are not next to each other. For example, byte 17
        /// = 0x40 gives (0x40 &gt;&gt; 4) &amp; 0x06 = 4, which is INTERLEAVED_2WAY_STEREO_LEFT.
        /// </summary>
        public StereoModeEnum StereoMode
        {
            get
            {
                return (StereoModeEnum)
                    ((m_data[m_base_offset + 17] & 0x01) |
                    ((m_data[m_base_offset + 17] >> 4) & 0x06));
            }
            set
            {
                // 0x9E clears bits 6, 5 and 0 while keeping Interlaced (bit 7) and SyncSignal
                // (bits 4-1); code bits 2-1 move up by 4 into bits 6-5.
                int tmp = m_data[m_base_offset + 17] & 0x9E;
                tmp |= ((int)value & 1);
                tmp |= (((int)value << 4) & 0x60);
                m_data[m_base_offset + 17] = (byte)tmp;
            }
        }

        public SyncSignalEnum SyncSignal
        {
            get
            {
                // Bits 4-1 shifted down give 0-15, and every value in that range names a member.
                return (SyncSignalEnum)
                    ((m_data[m_base_offset + 17] >> 1) & 0xF);
            }
            set
            {
                // 0xE1 keeps bits 7-5 and bit 0. For example,
                // DIGITAL_SEP__V_POLARITY_POS__H_POLARITY_POS (15) writes 0x1E into bits 4-1.
                int tmp = m_data[m_base_offset + 17] & 0xE1;
                m_data[m_base_offset + 17] = (byte)(tmp | (((int)value << 1) & 0x1E));
            }
        }
    }

    /// <summary>
    /// Monitor Descriptor Data Structure
    /// </summary>
    public class MonitorDetailsStringData
    {
        /// <summary>
        /// The values are the tag kept in byte 3. FieldUsed accepts only these three, so DataType
        /// can return an unnamed enum value for any other tag.
        /// </summary>
        public enum DataTypeEnum : int
        {
            NAME = 0xFC,
            ASCII_STRING = 0xFE,
            SERIAL_NUMBER = 0xFF
        }

        private readonly IList<byte> m_data;
        private readonly int m_base_offset;

        public MonitorDetailsStringData(IList<byte> data, int base_offset)
        {
            m_data = data;
            m_base_offset = base_offset;
        }

        public bool FieldUsed
        {
            get
            {
                // The slot is used only when bytes 0, 1, 2 and 4 are zero and byte 3 holds one of
                // the three tags; any other tag, including the cleared 0x10, gives false.
                if ((m_data[m_base_offset + 0] == 0) &&
                    (m_data[m_base_offset + 1] == 0) &&
                    (m_data[m_base_offset + 2] == 0) &&
                    (m_data[m_base_offset + 4] == 0))
                {
                    switch (DataType)
                    {
                        case DataTypeEnum.NAME:
                        case DataTypeEnum.ASCII_STRING:
                        case DataTypeEnum.SERIAL_NUMBER:
                            return true;
                        default:
                            return false;

                    }
                }
                else
                {
                    return false;
                }
            }
            set
            {
                // Writes a zero header and defaults to a serial-number descriptor, so the getter
                // returns true immediately.
                if (value == true)
                {
                    m_data[m_base_offset + 0] = 0x00;
                    m_data[m_base_offset + 1] = 0x00;
                    m_data[m_base_offset + 2] = 0x00;
                    m_data[m_base_offset + 4] = 0x00;
                    DataType = DataTypeEnum.SERIAL_NUMBER;
                    // An empty string stores '\n' at byte 5 and spaces in bytes 6-17.
                    Data = "";
                }
                else
                {
                    // Tag 0x10 is not in DataTypeEnum, so the getter then returns false; the text
                    // bytes stay in place.
                    m_data[m_base_offset + 0] = 0x00;
                    m_data[m_base_offset + 1] = 0x00;
                    m_data[m_base_offset + 2] = 0x00;
                    m_data[m_base_offset + 3] = 0x10;
                    m_data[m_base_offset + 4] = 0x00;
                }
            }
        }

        public DataTypeEnum DataType
        {
            get
            {
                // The raw tag byte is cast in both directions with no validation.
                return (DataTypeEnum)m_data[m_base_offset + 3];
            }
            set
            {
                m_data[m_base_offset + 3] = (byte)value;
            }
        }

        public string Data
        {
            get
            {
                // Read string up to \n, Max of 13 chars
                string ret = "";
                for (int i = 0; i < 13; i++)
                {
                    // Reading stops at the first '\n', so padding after it is never returned.
                    // Without a '\n', all 13 bytes come back, trailing spaces included, and each
                    // byte becomes the char with the same code.
                    if (m_data[m_base_offset + 5 + i] == '\n')    // terminate on \n
                    {
                        break;
                    }
                    ret += ((char)m_data[m_base_offset + 5 + i]).ToString();
                }
                return ret;
            }
            set
            {
                // String should be no longer than 13 chars
                for (int i = 0; i < 13; i++)
                {
                    byte c;
                    // Characters after the 13th are dropped, and the byte cast keeps only the low
                    // 8 bits of each char; a null value throws at value.Length.
                    if (i < value.Length)
                    {
                        c = (byte)value.ToCharArray()[i];
                    }
                    else if (i == value.Length)
                    {
                        // The terminator goes directly after the text, so a 13-character string
                        // gets none. For example, "ABC" writes A, B, C, '\n' and then nine spaces
                        // into bytes 5-17.
                        c = (byte)'\n';
                    }
                    else
                    {
                        c = (byte)' ';
                    }
                    m_data[m_base_offset + 5 + i] = c;
                }
            }
        }
    }

    /// <summary>
    /// Monitor Range Limits Data Stucture
    /// </summary>
    public class MonitorRangeLimitsData
    {
        private readonly IList<byte> m_data;
        private readonly int m_base_offset;
        public MonitorRangeLimitsData(IList<byte> data, int base_offset)
        {
            m_data = data;
            m_base_offset = base_offset;
        }

        public bool FieldUsed
        {
            get
            {
                // Matches only the exact zero header with tag 0xFD in byte 3.
                if ((m_data[m_base_offset + 0] == 0) &&
                    (m_data[m_base_offset + 1] == 0) &&
                    (m_data[m_base_offset + 2] == 0) &&
                    (m_data[m_base_offset + 3] == 0xFD) &&
                    (m_data[m_base_offset + 4] == 0))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value == true)
                {
                    m_data[m_base_offset + 0] = 0x00;
                    m_data[m_base_offset + 1] = 0x00;
                    m_data[m_base_offset + 2] = 0x00;
                    m_data[m_base_offset + 3] = 0xFD;
                    m_data[m_base_offset + 4] = 0x00;
                    // Clearing SecondaryGTF rewrites bytes 10-17, so enabling the descriptor
                    // resets StartFrequency, C, M, K and J to padding; set those afterwards.
                    SecondaryGTF = false;
                }
                else
                {
                    // Cleared header with tag 0x10; bytes 5-17 keep their old contents.
                    m_data[m_base_offset + 0] = 0x00;
                    m_data[m_base_offset + 1] = 0x00;
                    m_data[m_base_offset + 2] = 0x00;
                    m_data[m_base_offset + 3] = 0x10;
                    m_data[m_base_offset + 4] = 0x00;
                }
            }
        }

        /// <summary>
        /// The four rate properties use whole bytes 5-8; nothing here compares a minimum with its
        /// maximum.
        /// </summary>
        public byte MinimumVerticalRate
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

        public byte MaximumVerticalRate
        {
            get
            {
                return m_data[m_base_offset + 6];
            }
            set
            {
                m_data[m_base_offset + 6] = value;
            }
        }

        public byte MinimumHorizontalRate
        {
            get
            {
                return m_data[m_base_offset + 7];
            }
            set
            {
                m_data[m_base_offset + 7] = value;
            }
        }

        public byte MaximumHorizontalRate
        {
            get
            {
                return m_data[m_base_offset + 8];
            }
            set
            {
                m_data[m_base_offset + 8] = value;
            }
        }

        public ushort MaximumPixelClock // Returns the maimum pixel clock in MHz
        {
            get
            {
                // Byte 9 holds tens of MHz, so a stored 16 reads back as 160.
                return (ushort)(m_data[m_base_offset + 9] * 10);
            }
            // Takes a value in MHz
            set
            {
                // 2550 is the largest value whose tenth fits in a byte. Integer division
                // truncates, so 165 stores 16 and reads back as 160.
                if (value > 2550)
                    throw new System.ArgumentException();
                m_data[m_base_offset + 9] = (byte)(value / 10);
            }
        }

        public bool SecondaryGTF
        {
            get
            {
                // True only when byte 10 is exactly 2; every other value reads as false.
                if (m_data[m_base_offset + 10] == 2)
                    return true;
                else
                    return false;
            }
            set
            {
                // Setting true writes only byte 10, so bytes 11-17 keep the parameters that are
                // already there.
                if (value == true)
                    m_data[m_base_offset + 10] = 2;
                else
                {
                    // Writes byte 10 = 0, byte 11 = 0x0A and spaces in bytes 12-17, which
                    // overwrites StartFrequency, C, M, K and J.
                    m_data[m_base_offset + 10] = 0;
                    m_data[m_base_offset + 11] = 0x0A;
                    for (int i = 12; i <= 17; i++) //Pad the unused bytes with space
                        m_data[m_base_offset + i] = 0x20;
                }
            }
        }

        /// <summary>
        /// Bytes 12-17 hold StartFrequency, C, M, K and J; they are kept unless SecondaryGTF is set
        /// to false.
        /// </summary>
        public byte StartFrequency
        {
            get
            {
                return m_data[m_base_offset + 12];
            }
            set
            {
                m_data[m_base_offset + 12] = value;
            }
        }

        public byte C
        {
            set
            {
                // C and J reject values above 127 with ArgumentException, and the byte is not
                // changed when they throw.
                if (value > 127)
                    throw new System.ArgumentException();
                m_data[m_base_offset + 13] = value;
            }
            get
            {
                return m_data[m_base_offset + 13];
            }
        }

        public ushort M
        {
            get
            {
                // Little-endian 16 bits in bytes 14-15, so 600 is stored as 0x58, 0x02.
                return (ushort)(m_data[m_base_offset + 14] |
                    (m_data[m_base_offset + 15] << 8));
            }
            set
            {
                m_data[m_base_offset + 14] = (byte)(value & 0xFF);
                m_data[m_base_offset + 15] = (byte)((value >> 8) & 0xFF);
            }
        }

        public byte K
        {
            set
            {
                m_data[m_base_offset + 16] = value;
            }
            get
            {
                return m_data[m_base_offset + 16];
            }
        }

        public byte J
        {
            set
            {
                if (value > 127)
                    throw new System.ArgumentException();
                m_data[m_base_offset + 17] = value;
            }
            get
            {
                return m_data[m_base_offset + 17];
            }
        }
    }

    /// <summary>
    /// Monitor Standard Timings Data block
    /// </summary>
    public class MonitorStandardTimingData
    {
        private readonly IList<byte> m_data;
        private readonly int m_base_offset;
        /// <summary>
        /// Six two-byte views at offsets 5, 7, 9, 11, 13 and 15. They are created once in the
        /// constructor and point into the same list rather than copying it.
        /// </summary>
        private readonly StandardTimingsData[] m_standard_timings;

        public MonitorStandardTimingData(IList<byte> data, int base_offset)
        {
            m_data = data;
            m_base_offset = base_offset;
            m_standard_timings = new StandardTimingsData[6];
            m_standard_timings[0] = new StandardTimingsData(m_data, base_offset + 5);
            m_standard_timings[1] = new StandardTimingsData(m_data, base_offset + 7);
            m_standard_timings[2] = new StandardTimingsData(m_data, base_offset + 9);
            m_standard_timings[3] = new StandardTimingsData(m_data, base_offset + 11);
            m_standard_timings[4] = new StandardTimingsData(m_data, base_offset + 13);
            m_standard_timings[5] = new StandardTimingsData(m_data, base_offset + 15);
        }

        public bool FieldUsed
        {
            get
            {
                // Matches the zero header with tag 0xFA.
                if ((m_data[m_base_offset + 0] == 0) &&
                    (m_data[m_base_offset + 1] == 0) &&
                    (m_data[m_base_offset + 2] == 0) &&
                    (m_data[m_base_offset + 3] == 0xFA) &&
                    (m_data[m_base_offset + 4] == 0))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value == true)
                {
                    // Checked before the header is written, because afterwards it would always
                    // read true. Only a slot that was not already this kind gets its six entries
                    // reset to 0x01 0x01, so bytes left over from another descriptor do not read
                    // as timings. Enabling an existing one keeps its entries.
                    if (FieldUsed == false)
                    {
                        for (int i = 0; i < 6; i++)
                        {
                            m_standard_timings[i].FieldUsed = false;
                        }
                    }
                    m_data[m_base_offset + 0] = 0x00;
                    m_data[m_base_offset + 1] = 0x00;
                    m_data[m_base_offset + 2] = 0x00;
                    m_data[m_base_offset + 3] = 0xFA;
                    m_data[m_base_offset + 4] = 0x00;
                    // Byte 17 comes after the last two-byte entry (bytes 15-16) and is set to
                    // 0x0A.
                    m_data[m_base_offset + 17] = 0x0A;
                }
                else
                {
                    // Cleared header with tag 0x10; the six entries are left unchanged.
                    m_data[m_base_offset + 0] = 0x00;
                    m_data[m_base_offset + 1] = 0x00;
                    m_data[m_base_offset + 2] = 0x00;
                    m_data[m_base_offset + 3] = 0x10;
                    m_data[m_base_offset + 4] = 0x00;
                }
            }
        }

        public StandardTimingsData[] StandardTiming 
        {
            // Returns the internal array itself, so callers edit the entries in place and each
            // write goes straight to the shared list.
            get { return m_standard_timings; }
        }
    }

    /// <summary>
    /// Standard Timing Data Structure
    /// </summary>
    public class StandardTimingsData
    {
        /// <summary>
        /// A 2-bit code stored in bits 7-6 of the entry's second byte.
        /// </summary>
        public enum ImageAspectRatioEnum : int
        {
            RATIO_16_10 = 0,
            RATIO_4_3 = 1,
            RATIO_5_4 = 2,
            RATIO_16_9 = 3
        }

        private readonly IList<byte> m_data;
        private readonly int m_base_offset;
        public StandardTimingsData(IList<byte> data, int base_offset)
        {
            m_data = data;
            m_base_offset = base_offset;
        }

        public bool FieldUsed
        {
            get
            {
                // If all bytes in the standard timing data field are one, it is not used.
                if ((m_data[m_base_offset + 0] == 0x01) &&
                    (m_data[m_base_offset + 1] == 0x01))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            set
            {
                if (value == false)
                {
                    m_data[m_base_offset + 0] = 0x01;
                    m_data[m_base_offset + 1] = 0x01;
                }
                else
                {
                    // 0x01, 0x00 reads as used, and decodes as 256 pixels, RATIO_16_10 and 60 Hz.
                    m_data[m_base_offset + 0] = 0x01;
                    m_data[m_base_offset + 1] = 0x00;
                }
            }
        }

        public ushort HorizontalActivePixels
        {
            get
            {
                // Stored as pixels / 8 - 31. For example, byte 0xD1 (209) reads as (209 + 31) * 8
                // = 1920.
                return (ushort)((m_data[m_base_offset + 0] + 31) * 8);
            }
            set
            {
                // The accepted range maps exactly onto bytes 1-255 (256 / 8 - 31 = 1 and 2288 / 8
                // - 31 = 255). Widths not divisible by 8 are truncated, so 1366 stores 139 and
                // reads back as 1360. A width of 256 writes 0x01, which together with a second
                // byte of 0x01 reads as unused.
                if ((value < 256) || (value > 2288))
                    throw new System.ArgumentException();
                m_data[m_base_offset + 0] = (byte)((value / 8) - 31);
            }
        }

        public ImageAspectRatioEnum ImageAspectRatio
        {
            get
            {
                return (ImageAspectRatioEnum)((m_data[m_base_offset + 1] >> 6) & 0x03);
            }
            set
            {
                // Keeps the refresh bits 5-0. The enum is shifted unmasked, so the byte cast cuts
                // off anything above bit 7.
                int tmp = (m_data[m_base_offset + 1] & 0x3F) |
                    ((int)value << 6);
                m_data[m_base_offset + 1] = (byte)tmp;
            }
        }

        public byte RefreshRate
        {
            get
            {
                // Bits 5-0 hold the rate minus 60, so reads range from 60 to 123.
                return (byte)((m_data[m_base_offset + 1] & 0x3F) + 60);
            }
            set
            {
                // 123 is 60 + 63. For example, 75 stores 15 in bits 5-0, and the 0xC0 mask keeps
                // the aspect ratio.
                if ((value < 60) || (value > 123))
                    throw new System.ArgumentException();
                int tmp = (m_data[m_base_offset + 1] & 0xC0) | (value - 60);
                m_data[m_base_offset + 1] = (byte)tmp;
            }
        }

    }

    /// <summary>
    /// Established Timings data block
    /// </summary>
    public class EstablishedTimingsData
    {
        /// <summary>
        /// Unlike the descriptor views, this class takes no base offset; positions 35-37 are
        /// absolute, so it needs the list holding the whole image.
        /// </summary>
        public EstablishedTimingsData(IList<byte> data)
        {
            m_data = data;
        }

        private readonly IList<byte> m_data;

        /// <summary>
        /// Read-modify-write of one bit, so the other seven flags in that byte keep their values;
        /// bit_index 0 is the least significant bit.
        /// </summary>
        private void SetBit(int byte_index, int bit_index, bool val)
        {
            int tmp = m_data[byte_index];
            if (val == true)
            {
                tmp |= (1 << bit_index);
            }
            else
            {
                tmp &= ~(1 << bit_index);
            }
            m_data[byte_index] = (byte)tmp;
        }

        /// <summary>
        /// Flags run from bit 7 down to bit 0 of byte 35 in declaration order, then byte 36 the
        /// same way; each getter tests one mask.
        /// </summary>
        public bool Timing_720X_400Y_70Hz
        {
            get
            {
                return ((m_data[35] & 0x80) == 0x80);
            }
            set
            {
                SetBit(35, 7, value);
            }
        }

        public bool Timing_720X_400Y_88Hz
        {
            get
            {
                return ((m_data[35] & 0x40) == 0x40);
            }
            set
            {
                SetBit(35, 6, value);
            }
        }

        public bool Timing_640X_480Y_60Hz
        {
            get
            {
                return ((m_data[35] & 0x20) == 0x20);
            }
            set
            {
                SetBit(35, 5, value);
            }
        }

        public bool Timing_640X_480Y_67Hz
        {
            get
            {
                return ((m_data[35] & 0x10) == 0x10);
            }
            set
            {
                SetBit(35, 4, value);
            }
        }

        public bool Timing_640X_480Y_72Hz
        {
            get
            {
                return ((m_data[35] & 0x08) == 0x08);
            }
            set
            {
                SetBit(35, 3, value);
            }
        }

        public bool Timing_640X_480Y_75Hz
        {
            get
            {
                return ((m_data[35] & 0x04) == 0x04);
            }
            set
            {
                SetBit(35, 2, value);
            }
        }

        public bool Timing_800X_600Y_56Hz
        {
            get
            {
                return ((m_data[35] & 0x02) == 0x02);
            }
            set
            {
                SetBit(35, 1, value);
            }
        }

        public bool Timing_800X_600Y_60Hz
        {
            get
            {
                return ((m_data[35] & 0x01) == 0x01);
            }
            set
            {
                SetBit(35, 0, value);
            }
        }

        public bool Timing_800X_600Y_72Hz
        {
            get
            {
                return ((m_data[36] & 0x80) == 0x80);
            }
            set
            {
                SetBit(36, 7, value);
            }
        }

        public bool Timing_800X_600Y_75Hz
        {
            get
            {
                return ((m_data[36] & 0x40) == 0x40);
            }
            set
            {
                SetBit(36, 6, value);
            }
        }

        public bool Timing_832X_624Y_75Hz
        {
            get
            {
                return ((m_data[36] & 0x20) == 0x20);
            }
            set
            {
                SetBit(36, 5, value);
            }
        }

        public bool Timing_1024X_768Y_87Hz_I
        {
            get
            {
                return ((m_data[36] & 0x10) == 0x10);
            }
            set
            {
                SetBit(36, 4, value);
            }
        }

        public bool Timing_1024X_768Y_60Hz
        {
            get
            {
                return ((m_data[36] & 0x08) == 0x08);
            }
            set
            {
                SetBit(36, 3, value);
            }
        }

        public bool Timing_1024X_768Y_70Hz
        {
            get
            {
                return ((m_data[36] & 0x04) == 0x04);
            }
            set
            {
                SetBit(36, 2, value);
            }
        }

        public bool Timing_1024X_768Y_75Hz
        {
            get
            {
                return ((m_data[36] & 0x02) == 0x02);
            }
            set
            {
                SetBit(36, 1, value);
            }
        }

        public bool Timing_1280X_1024Y_75Hz
        {
            get
            {
                return ((m_data[36] & 0x01) == 0x01);
            }
            set
            {
                SetBit(36, 0, value);
            }
        }

        /// <summary>
        /// Only bit 7 of byte 37 is exposed, and the other bits of that byte are never written
        /// here.
        /// </summary>
        public bool Timing_1152X_870Y_75Hz
        {
            get
            {
                return ((m_data[37] & 0x80) == 0x80);
            }
            set
            {
                SetBit(37, 7, value);
            }
        }
    }

    /// <summary>
    /// Display feature support data block
    /// </summary>
    public struct FeatureSupportData
    {
        /// <summary>
        /// A 2-bit code taken from bits 4-3 of byte 24.
        /// </summary>
        public enum DisplayTypeEnum : int
        {
            MONOCHROME = 0,
            RGB = 1,
            NON_RGB = 2,
            UNDEFINED = 3
        }

        /// <summary>
        /// FeatureSupportData is a struct holding only the list reference, so a copy still writes
        /// to the same bytes; position 24 is absolute.
        /// </summary>
        public FeatureSupportData(IList<byte> data)
        {
            m_data = data;
        }
        private readonly IList<byte> m_data;

        /// <summary>
        /// Same one-bit read-modify-write as in EstablishedTimingsData.
        /// </summary>
        private void SetBit(int byte_index, int bit_index, bool val)
        {
            int tmp = m_data[byte_index];
            if (val == true)
            {
                tmp |= (1 << bit_index);
            }
            else
            {
                tmp &= ~(1 << bit_index);
            }
            m_data[byte_index] = (byte)tmp;
        }


        /// <summary>
        /// Byte 24 holds Standby at bit 7 down to DefaultGTF at bit 0, with DisplayType in bits 4-3
        /// between ActiveOff and SRGB.
        /// </summary>
        public bool Standby
        {
            get
            {
                return ((m_data[24] & 0x80) == 0x80);
            }
            set
            {
                SetBit(24, 7, value);
            }
        }

        public bool Suspend
        {
            get
            {
                return ((m_data[24] & 0x40) == 0x40);
            }
            set
            {
                SetBit(24, 6, value);
            }
        }

        public bool ActiveOff
        {
            get
            {
                return ((m_data[24] & 0x20) == 0x20);
            }
            set
            {
                SetBit(24, 5, value);
            }
        }

        public DisplayTypeEnum DisplayType
        {
            get
            {
                return (DisplayTypeEnum)((m_data[24] >> 3) & 0x03);
            }
            set
            {
                // Splits the 2-bit code over two SetBit calls. For example, NON_RGB (2) sets bit 4
                // and clears bit 3.
                byte tmp = (byte)value;
                SetBit(24, 4, ((tmp & 2) == 2));
                SetBit(24, 3, ((tmp & 1) == 1));                
            }
        }

        public bool SRGB
        {
            get
            {
                return ((m_data[24] & 0x04) == 0x04);
            }
            set
            {
                SetBit(24, 2, value);
            }
        }

        public bool PreferredTiming
        {
            get
            {
                return ((m_data[24] & 0x02) == 0x02);
            }
            set
            {
                SetBit(24, 1, value);
            }
        }

        public bool DefaultGTF
        {
            get
            {
                return ((m_data[24] & 0x01) == 0x01);
            }
            set
            {
                SetBit(24, 0, value);
            }
        }
    }

    /// <summary>
    /// Manufactures Specified Data Block
    /// </summary>
    public class ManufacturerSpecifiedData
    {
        private readonly IList<byte> m_data;
        private readonly int m_base_offset;
        public ManufacturerSpecifiedData(IList<byte> data, int base_offset)
        {
            m_data = data;
            m_base_offset = base_offset;
        }

        public bool FieldUsed
        {
            get
            {
                // Any byte-3 value from 0x00 to 0x0F counts with a zero header, so the cleared tag
                // 0x10 is the first value that reads as unused.
                if ((m_data[m_base_offset + 0] == 0) &&
                    (m_data[m_base_offset + 1] == 0) &&
                    (m_data[m_base_offset + 2] == 0) &&
                    (m_data[m_base_offset + 3] <= 0x0F) &&
                    (m_data[m_base_offset + 4] == 0))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value == true)
                {
                    // Enabling writes type 0, the lowest value accepted by the getter.
                    m_data[m_base_offset + 0] = 0x00;
                    m_data[m_base_offset + 1] = 0x00;
                    m_data[m_base_offset + 2] = 0x00;
                    m_data[m_base_offset + 3] = 0x00;
                    m_data[m_base_offset + 4] = 0x00;
                }
                else
                {
                    m_data[m_base_offset + 0] = 0x00;
                    m_data[m_base_offset + 1] = 0x00;
                    m_data[m_base_offset + 2] = 0x00;
                    m_data[m_base_offset + 3] = 0x10;
                    m_data[m_base_offset + 4] = 0x00;
                }
            }
        }

        public byte Type
        {
            get
            {
                return m_data[m_base_offset + 3];
            }
            set
            {
                // A value above 0x0F would no longer pass the getter's 0x0F test, so it throws
                // before anything is written.
                if (value > 0x0F)
                    throw new System.ArgumentException();
                m_data[m_base_offset + 3] = value;
            }
        }

        public byte[] Data
        {
            get
            {
                // Returns a fresh copy of bytes 5-17, so editing the returned array changes
                // nothing until it is assigned back.
                byte[] ret = new byte[13];
                for (int i = 0; i < 13; i++)
                {
                    ret[i] = m_data[m_base_offset + 5 + i];
                }
                return ret;
            }
            set
            {
                // Exactly 13 bytes are required; a null array throws at value.Length.
                if (value.Length != 13)
                    throw new System.ArgumentException();

                for (int i = 0; i < 13; i++)
                {
                    m_data[m_base_offset + 5 + i] = value[i];
                }
            }
        }
    }

    /// <summary>
    /// CIE Color Chromaticity or Additional Standard Timing ID field
    /// </summary>
    public class ColorPointData
    {
        private readonly IList<byte> m_data;
        private readonly int m_base_offset;
        public ColorPointData(IList<byte> data, int base_offset)
        {
            m_data = data;
            m_base_offset = base_offset;
        }

        public bool FieldUsed
        {
            get
            {
                // Matches the zero header with tag 0xFB in byte 3.
                if ((m_data[m_base_offset + 0] == 0) &&
                    (m_data[m_base_offset + 1] == 0) &&
                    (m_data[m_base_offset + 2] == 0) &&
                    (m_data[m_base_offset + 3] == 0xFB) &&
                    (m_data[m_base_offset + 4] == 0))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value == true)
                {
                    m_data[m_base_offset + 0] = 0x00;
                    m_data[m_base_offset + 1] = 0x00;
                    m_data[m_base_offset + 2] = 0x00;
                    m_data[m_base_offset + 3] = 0xFB;
                    m_data[m_base_offset + 4] = 0x00;
                }
                else
                {
                    m_data[m_base_offset + 0] = 0x00;
                    m_data[m_base_offset + 1] = 0x00;
                    m_data[m_base_offset + 2] = 0x00;
                    m_data[m_base_offset + 3] = 0x10;
                    m_data[m_base_offset + 4] = 0x00;
                }
            }
        }

        // White Point Index Number 0-255 (00h is reserved - do not use)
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

        // White Point Index Number 0-255 (00h is reserved - do not use)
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
        /// Reads val as a fraction with length bits after the binary point: bit i adds 0.5^(length
        /// - i), so the result is val / 2^length and bits at or above length are ignored. For
        /// example, 10-bit 0x140 gives 0.25 + 0.0625 = 0.3125.
        /// </summary>
        private double BinaryFraction2Double(ushort val, byte length)
        {
            double ret = 0;
            for (int i = length - 1; i >= 0; i--)
            {
                if ((val & (1 << i)) != 0)
                {
                    ret += Math.Pow(0.5, (length - i));
                }
            }
            return ret;
        }

        /// <summary>
        /// Greedy from the top bit: each weight that still fits is subtracted and its bit set,
        /// which gives floor(val * 2^length). For example, 0.3127 at 10 bits gives 320 (0x140),
        /// which reads back as 0.3125. A negative input sets no bits and gives 0. Exactly 1.0 gives
        /// all ones, because the final remainder of 2^-length is never cleared.
        /// </summary>
        private ushort Double2BinaryFraction(double val, byte length)
        {
            if (val > 1.0)
                throw new System.ArgumentException();
            double tmp = val;
            int ret = 0;
            for (int i = length - 1; i >= 0; i--)
            {
                if (tmp >= Math.Pow(0.5, (length - i)))
                {
                    tmp -= Math.Pow(0.5, (length - i));
                    ret |= (1 << i);
                }
            }
            return (ushort)ret;
        }

        /* 
         * D7  D6  D5  D4  D3  D2  D1  D0
         * Ry1 Ry0 Rx1 Rx0 Wx1 Wx0 Wy1 Wy0
         */
        public double WhiteX0
        {
            get
            {
                // A 10-bit fraction: bits 9-2 come from byte 7, and bits 1-0 come from bits 3-2 of
                // byte 6.
                ushort tmp = (ushort)((m_data[m_base_offset + 7] << 2) |
                    ((m_data[m_base_offset + 6] >> 2) & 0x3));
                return BinaryFraction2Double(tmp, 10);
            }
            set
            {
                ushort tmp;
                tmp = Double2BinaryFraction(value, 10);
                m_data[m_base_offset + 7] = (byte)((tmp >> 2) & 0xFF);
                // 0xF3 clears only bits 3-2 of byte 6 and keeps bits 7-4 and the y bits 1-0.
                int orig = m_data[m_base_offset + 6] & 0xF3;
                m_data[m_base_offset + 6] = (byte)(orig | ((tmp & 0x3) << 2));
            }
        }

        public double WhiteX1
        {
            get
            {
                // Same layout as WhiteX0 for the second white point, with byte 12 holding the high
                // bits and byte 11 the shared low bits.
                ushort tmp = (ushort)((m_data[m_base_offset + 12] << 2) |
                    ((m_data[m_base_offset + 11] >> 2) & 0x3));
                return BinaryFraction2Double(tmp, 10);
            }
            set
            {
                ushort tmp = Double2BinaryFraction(value, 10);
                m_data[m_base_offset + 12] = (byte)((tmp >> 2) & 0xFF);
                int orig = m_data[m_base_offset + 11] & 0xF3;
                m_data[m_base_offset + 11] = (byte)(orig | ((tmp & 0x3) << 2));
            }
        }

        public double WhiteY0
        {
            get
            {
                // Bits 9-2 come from byte 8 and bits 1-0 from bits 1-0 of byte 6; the setter's
                // 0xFC mask leaves the x bits alone.
                ushort tmp = (ushort)((m_data[m_base_offset + 8] << 2) |
                        (m_data[m_base_offset + 6] & 0x3));
                return BinaryFraction2Double(tmp, 10);
            }
            set
            {
                ushort tmp = Double2BinaryFraction(value, 10);
                m_data[m_base_offset + 8] = (byte)((tmp >> 2) & 0xFF);
                int orig = m_data[m_base_offset + 6] & 0xFC;
                m_data[m_base_offset + 6] = (byte)(orig | (tmp & 0x3));
            }
        }

        public double WhiteY1
        {
            get
            {
                // For the second white point, byte 13 holds the high bits and bits 1-0 of byte 11
                // hold the low bits.
                ushort tmp = (ushort)((m_data[m_base_offset + 13] << 2) |
                    (m_data[m_base_offset + 11] & 0x3));
                return BinaryFraction2Double(tmp, 10);
            }
            set
            {
                ushort tmp = Double2BinaryFraction(value, 10);
                m_data[m_base_offset + 13] = (byte)((tmp >> 2) & 0xFF);
                int orig = m_data[m_base_offset + 11] & 0xFC;
                m_data[m_base_offset + 11] = (byte)(orig | (tmp & 0x3));
            }
        }

        public double WhiteGamma0
        {
            get
            {
                // The whole byte is read as an 8-bit fraction, byte / 256. For example, 0x78 (120)
                // reads as 0.46875. The setter truncates, and 1.0 stores 0xFF.
                return BinaryFraction2Double(m_data[m_base_offset + 9], 8);
            }
            set
            {
                ushort tmp = Double2BinaryFraction(value, 8);
                m_data[m_base_offset + 9] = (byte)tmp;
            }
        }
        public double WhiteGamma1
        {
            get
            {
                // Same 8-bit fraction encoding, using byte 14 for the second white point.
                return BinaryFraction2Double(m_data[m_base_offset + 14], 8);
            }
            set
            {
                ushort tmp = Double2BinaryFraction(value, 8);
                m_data[m_base_offset + 14] = (byte)tmp;
            }

        }
    }
}

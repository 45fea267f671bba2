/*
 * Presents byte 20 of a caller-supplied byte list as typed video input fields, and each property
 * reads or writes bits of that byte in place. The struct keeps only a reference to the list, so
 * writes through any copy of the struct change the list the caller passed. Every setter goes
 * through SetBit, which changes one bit and leaves the rest of the byte as it was.
 */
using System.Collections.Generic;

namespace brabevex.I2cStudio
{
    public struct VideoInputDefinitionData
    {
        /// <summary>
        /// Every property indexes element 20, so the list needs at least 21 elements.
        /// </summary>
        private readonly IList<byte> m_data;

        public VideoInputDefinitionData(IList<byte> data)
        {
            m_data = data;
        }

        public enum AnalogDigitalSignalLevelEnum
        {
            ANALOG = 0,
            DIGITAL = 1
        }

        public AnalogDigitalSignalLevelEnum AnalogDigitalSignalLevel
        {
            get 
            {
                return (m_data[20] & 0x80) == 0x80 ? AnalogDigitalSignalLevelEnum.DIGITAL : AnalogDigitalSignalLevelEnum.ANALOG;
            }
            set
            {
                SetBit(20, 7, (value == AnalogDigitalSignalLevelEnum.DIGITAL));
            }
        }

        public enum SignalLevelStandardEnum
        {
            LEVEL_0700_0300 = 0,
            LEVEL_0714_0286 = 1,
            LEVEL_1000_0400 = 2,
            LEVEL_0700_000 = 3,
        }

        public SignalLevelStandardEnum SignalLevelStandard
        {
            get
            {
                // Bits 6 and 5 form the two-bit level; for example 0x40 gives (0x40 >> 5) & 3 = 2,
                // which is LEVEL_1000_0400.
                return (SignalLevelStandardEnum)((m_data[20] >> 5) & 0x3);
            }
            set
            {
                byte a = (byte)value;
                SetBit(20, 6, (a & 0x2) == 0x2);
                SetBit(20, 5, (a & 0x1) == 0x1);
            }
        }

        public bool Setup
        {
            get
            {
                return (m_data[20] & 0x10) == 0x10;
            }
            set
            {
                SetBit(20, 4, value);
            }
        }

        public bool SeparateSync
        {
            get
            {
                return (m_data[20] & 0x08) == 0x08;
            }
            set
            {
                SetBit(20, 3, value);
            }
        }

        public bool CompositeSync
        {
            get
            {
                return (m_data[20] & 0x04) == 0x04;
            }
            set
            {
                SetBit(20, 2, value);
            }
        }

        public bool GreenSync
        {
            get
            {
                return (m_data[20] & 0x02) == 0x02;
            }
            set
            {
                SetBit(20, 1, value);
            }
        }

        public bool VerticalSync
        {
            get
            {
                return (m_data[20] & 0x01) == 0x01;
            }
            set
            {
                SetBit(20, 0, value);
            }
        }

        /// <summary>
        /// Reads and writes the same bit 0 as VerticalSync, so setting one changes the other.
        /// </summary>
        public bool VesaDFP
        {
            get
            {
                return (m_data[20] & 0x01) == 0x01;
            }
            set
            {
                SetBit(20, 0, value);
            }
        }

        private void SetBit(
            int byte_index,
            int bit_index,
            bool val
        )
        {
            // The byte is widened to int because the shift and complement operators yield int; for
            // example, clearing bit 3 of 0xFF gives 0xFF & ~0x08 = 0xF7, which fits back in a
            // byte.
            int byte_copy = m_data[byte_index];

            if (val == true)
            {
                byte_copy |= 1 << bit_index;
            }
            else
            {
                byte_copy &= ~(1 << bit_index);
            }

            m_data[byte_index] = (byte)byte_copy;
        }

    }
}

/*
 * Exposes the fields of one I2C device as typed properties, with the bit layout read from a
 * DORLENEX description file rather than written here. The constructor builds a map and a master
 * over the given board, and __Init then resolves nine value groups by field id. Each group becomes
 * a slot in parallel arrays that hold its transmit message, its receive message and a
 * pending-write flag. Getters run a transfer on the slot's receive message and read one field.
 * Setters edit one field in the slot's transmit buffer and hand the slot to __TransferDataTx,
 * which either sends it now or defers it until Flush.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.WolfsonMicroelectronics
{
    /// <summary>
    /// Driver for one chip at one I2C address. Each register group found in the DORLENEX file gets one
    /// transmit and one receive message. Setting a property changes a field in that group's
    /// transmit buffer and then sends the whole group, either at once or at the next Flush.
    /// </summary>
    public class Wm8533
    {
        /// <summary>
        /// Holds the directory search list and the binding of this address to its description file;
        /// the constructor sets it up before the master is built over it.
        /// </summary>
        private DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Performs every bus transfer in this class and supplies the value groups for m_i2c_addr;
        /// it is built from m_dorlenex_map, so it exists only after the map is configured.
        /// </summary>
        private DorlenexMaster m_dorlenex_master;

        /// <summary>
        /// Given to every message at creation, so all nine slots talk to the same device.
        /// </summary>
        private I2cAddress m_i2c_addr;

        /// <summary>
        /// Transmit messages indexed by slot 0 to 8; each keeps the last value written to every
        /// field of its group, starting from the file defaults.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Receive messages indexed the same way as m_msgs_tx; typed as the base message so a slot
        /// could reuse its transmit message, which only happens when __InitMsgs gets process_call
        /// true.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// True means each setter transfers its group at once; false means writes only mark
        /// m_tx_flush_needed.
        /// </summary>
        private bool m_tx_auto_flush;
        /// <summary>
        /// One flag per slot, parallel to m_msgs_tx; a flag is set only while auto flush is off and
        /// is cleared by Flush after that slot's transfer returns.
        /// </summary>
        private bool[] m_tx_flush_needed;

        /// <summary>
        /// The board is handed to the master, the address binds the description file and every
        /// message, and the directory is searched for the file.
        /// </summary>
        public Wm8533(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            // The directory is added to the map's search list before the file is set, so the
            // lookup for the file name can use it.
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // The register layout comes from "wm8533.dorlenex", looked up in the given directory. It is
            // bound to this I2C address, so the master can resolve value groups for it in __Init.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "wm8533.dorlenex");

            // The master receives the map that is already configured; building it earlier would
            // leave it without the file binding for this address.
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            // Auto flush starts on, so a new instance sends every write immediately until
            // AutoFlush is set to false.
            m_tx_auto_flush = true;
            // Must run after m_i2c_addr and m_dorlenex_master are set, because __Init resolves the
            // value groups by address through the master.
            __Init();
        }

        /// <summary>
        /// Each enum below holds the raw codes for one field; setters cast the value to its
        /// underlying type and widen it to uint, and getters cast the read uint back without range
        /// checks.
        /// </summary>
        public enum TypeAifCtrl1Bclk : byte
        {
            BCLKUseRisingEdgeSlaveModeNormalPolarityMasterMode = 0x00,
            BCLKUseFallingEdgeSlaveModeInvertedPolarityMasterMode = 0x01,
        }

        public enum TypeAifCtrl1Deemphasis : byte
        {
            DACNoDeEmphasis = 0x00,
            DACDeEmphasisEnabled = 0x01,
        }

        public enum TypeAifCtrl1Interface : byte
        {
            AudioDataInterfaceFormatRightJustified = 0x00,
            AudioDataInterfaceFormatLeftJustified = 0x01,
            AudioDataInterfaceFormatI2S = 0x02,
            AudioDataInterfaceFormatDSPMode = 0x03,
        }

        public enum TypeAifCtrl1Length : byte
        {
            AudioDataWordLength16Bit = 0x00,
            AudioDataWordLength20Bit = 0x01,
            AudioDataWordLength24Bit = 0x02,
            AudioDataWordLength32Bit = 0x03,
        }

        public enum TypeAifCtrl1Lrclk : byte
        {
            LRCLKNormalPolarity = 0x00,
            LRCLKInvertedPolarity = 0x01,
        }

        public enum TypeAifCtrl1Ms : byte
        {
            SlaveMode = 0x00,
            MasterMode = 0x01,
        }

        /// <summary>
        /// Codes run from 0x00 to 0x04 only; a read that returns a higher number still casts to
        /// this type as an unnamed value, because C# enum casts do not check membership.
        /// </summary>
        public enum TypeAifCtrl2Divider : byte
        {
            BCLKDividerMCLK4 = 0x00,
            BCLKDividerMCLK8 = 0x01,
            BCLKDivider32Fs = 0x02,
            BCLKDivider64Fs = 0x03,
            BCLKDivider128Fs = 0x04,
        }

        public enum TypeAifCtrl2Monomix : byte
        {
            StereoNormalOperation = 0x00,
            MonoLeftDataToDACR = 0x01,
            MonoRightDataToDACL = 0x02,
            DigitalMonoMixLR2 = 0x03,
        }

        /// <summary>
        /// Uses all eight codes 0x00 to 0x07, one per member.
        /// </summary>
        public enum TypeAifCtrl2Ratio : byte
        {
            MCLKLRCLKRatioAutoDetect = 0x00,
            MCLKLRCLKRatio128Fs = 0x01,
            MCLKLRCLKRatio192Fs = 0x02,
            MCLKLRCLKRatio256Fs = 0x03,
            MCLKLRCLKRatio384Fs = 0x04,
            MCLKLRCLKRatio512Fs = 0x05,
            MCLKLRCLKRatio768Fs = 0x06,
            MCLKLRCLKRatio1152Fs = 0x07,
        }

        public enum TypeDacCtrl3Decrease : byte
        {
            DACDigitalVolumeDecreaseInstantlyStep = 0x00,
            DACDigitalVolumeRampIncrease = 0x01,
        }

        public enum TypeDacCtrl3Increase : byte
        {
            DACDigitalVolumeIncreaseInstantlyStep = 0x00,
            DACDigitalVolumeRampIncrease = 0x01,
        }

        public enum TypeDacCtrl3Left : byte
        {
            LeftDACNormalOperation = 0x00,
            LeftDACMute = 0x01,
        }

        public enum TypeDacCtrl3Right : byte
        {
            RightDACNormalOperation = 0x00,
            RightDACMute = 0x01,
        }

        public enum TypeDacCtrl3Zero : byte
        {
            ZeroCrossDoNotUse = 0x00,
            ZeroCrossUse = 0x01,
        }

        public enum TypeDacGainLUpdate : byte
        {
            LeftDACDigitalVolumeLatchButNoUpdate = 0x00,
            LeftDACDigitalVolumeLatchAndUpdateLR = 0x01,
        }

        public enum TypeDacGainRUpdate : byte
        {
            RightDACDigitalVolumeLatchButNoUpdate = 0x00,
            RightDACDigitalVolumeLatchAndUpdateLR = 0x01,
        }

        /// <summary>
        /// Backed by ushort because its codes go past 255, up to 0x1C0, so a byte cast would drop
        /// the top bit and wrap the upper half of the range.
        /// </summary>
        public enum TypeDacGainVolume : ushort
        {
            /// <summary>
            /// Codes rise by 1 while the number in the name rises by 0.25, starting at 100.00 with
            /// the M prefix at code 0.
            /// </summary>
            Value_M_100_00 = 0x00,
            Value_M_99_75 = 0x01,
            Value_M_99_50 = 0x02,
            Value_M_99_25 = 0x03,
            Value_M_99_00 = 0x04,
            Value_M_98_75 = 0x05,
            Value_M_98_50 = 0x06,
            Value_M_98_25 = 0x07,
            Value_M_98_00 = 0x08,
            Value_M_97_75 = 0x09,
            Value_M_97_50 = 0x0A,
            Value_M_97_25 = 0x0B,
            Value_M_97_00 = 0x0C,
            Value_M_96_75 = 0x0D,
            Value_M_96_50 = 0x0E,
            Value_M_96_25 = 0x0F,
            Value_M_96_00 = 0x10,
            Value_M_95_75 = 0x11,
            Value_M_95_50 = 0x12,
            Value_M_95_25 = 0x13,
            Value_M_95_00 = 0x14,
            Value_M_94_75 = 0x15,
            Value_M_94_50 = 0x16,
            Value_M_94_25 = 0x17,
            Value_M_94_00 = 0x18,
            Value_M_93_75 = 0x19,
            Value_M_93_50 = 0x1A,
            Value_M_93_25 = 0x1B,
            Value_M_93_00 = 0x1C,
            Value_M_92_75 = 0x1D,
            Value_M_92_50 = 0x1E,
            Value_M_92_25 = 0x1F,
            Value_M_92_00 = 0x20,
            Value_M_91_75 = 0x21,
            Value_M_91_50 = 0x22,
            Value_M_91_25 = 0x23,
            Value_M_91_00 = 0x24,
            Value_M_90_75 = 0x25,
            Value_M_90_50 = 0x26,
            Value_M_90_25 = 0x27,
            Value_M_90_00 = 0x28,
            Value_M_89_75 = 0x29,
            Value_M_89_50 = 0x2A,
            Value_M_89_25 = 0x2B,
            Value_M_89_00 = 0x2C,
            Value_M_88_75 = 0x2D,
            Value_M_88_50 = 0x2E,
            Value_M_88_25 = 0x2F,
            Value_M_88_00 = 0x30,
            Value_M_87_75 = 0x31,
            Value_M_87_50 = 0x32,
            Value_M_87_25 = 0x33,
            Value_M_87_00 = 0x34,
            Value_M_86_75 = 0x35,
            Value_M_86_50 = 0x36,
            Value_M_86_25 = 0x37,
            Value_M_86_00 = 0x38,
            Value_M_85_75 = 0x39,
            Value_M_85_50 = 0x3A,
            Value_M_85_25 = 0x3B,
            Value_M_85_00 = 0x3C,
            Value_M_84_75 = 0x3D,
            Value_M_84_50 = 0x3E,
            Value_M_84_25 = 0x3F,
            Value_M_84_00 = 0x40,
            Value_M_83_75 = 0x41,
            Value_M_83_50 = 0x42,
            Value_M_83_25 = 0x43,
            Value_M_83_00 = 0x44,
            Value_M_82_75 = 0x45,
            Value_M_82_50 = 0x46,
            Value_M_82_25 = 0x47,
            Value_M_82_00 = 0x48,
            Value_M_81_75 = 0x49,
            Value_M_81_50 = 0x4A,
            Value_M_81_25 = 0x4B,
            Value_M_81_00 = 0x4C,
            Value_M_80_75 = 0x4D,
            Value_M_80_50 = 0x4E,
            Value_M_80_25 = 0x4F,
            Value_M_80_00 = 0x50,
            Value_M_79_75 = 0x51,
            Value_M_79_50 = 0x52,
            Value_M_79_25 = 0x53,
            Value_M_79_00 = 0x54,
            Value_M_78_75 = 0x55,
            Value_M_78_50 = 0x56,
            Value_M_78_25 = 0x57,
            Value_M_78_00 = 0x58,
            Value_M_77_75 = 0x59,
            Value_M_77_50 = 0x5A,
            Value_M_77_25 = 0x5B,
            Value_M_77_00 = 0x5C,
            Value_M_76_75 = 0x5D,
            Value_M_76_50 = 0x5E,
            Value_M_76_25 = 0x5F,
            Value_M_76_00 = 0x60,
            Value_M_75_75 = 0x61,
            Value_M_75_50 = 0x62,
            Value_M_75_25 = 0x63,
            Value_M_75_00 = 0x64,
            Value_M_74_75 = 0x65,
            Value_M_74_50 = 0x66,
            Value_M_74_25 = 0x67,
            Value_M_74_00 = 0x68,
            Value_M_73_75 = 0x69,
            Value_M_73_50 = 0x6A,
            Value_M_73_25 = 0x6B,
            Value_M_73_00 = 0x6C,
            Value_M_72_75 = 0x6D,
            Value_M_72_50 = 0x6E,
            Value_M_72_25 = 0x6F,
            Value_M_72_00 = 0x70,
            Value_M_71_75 = 0x71,
            Value_M_71_50 = 0x72,
            Value_M_71_25 = 0x73,
            Value_M_71_00 = 0x74,
            Value_M_70_75 = 0x75,
            Value_M_70_50 = 0x76,
            Value_M_70_25 = 0x77,
            Value_M_70_00 = 0x78,
            Value_M_69_75 = 0x79,
            Value_M_69_50 = 0x7A,
            Value_M_69_25 = 0x7B,
            Value_M_69_00 = 0x7C,
            Value_M_68_75 = 0x7D,
            Value_M_68_50 = 0x7E,
            Value_M_68_25 = 0x7F,
            Value_M_68_00 = 0x80,
            Value_M_67_75 = 0x81,
            Value_M_67_50 = 0x82,
            Value_M_67_25 = 0x83,
            Value_M_67_00 = 0x84,
            Value_M_66_75 = 0x85,
            Value_M_66_50 = 0x86,
            Value_M_66_25 = 0x87,
            Value_M_66_00 = 0x88,
            Value_M_65_75 = 0x89,
            Value_M_65_50 = 0x8A,
            Value_M_65_25 = 0x8B,
            Value_M_65_00 = 0x8C,
            Value_M_64_75 = 0x8D,
            Value_M_64_50 = 0x8E,
            Value_M_64_25 = 0x8F,
            Value_M_64_00 = 0x90,
            Value_M_63_75 = 0x91,
            Value_M_63_50 = 0x92,
            Value_M_63_25 = 0x93,
            Value_M_63_00 = 0x94,
            Value_M_62_75 = 0x95,
            Value_M_62_50 = 0x96,
            Value_M_62_25 = 0x97,
            Value_M_62_00 = 0x98,
            Value_M_61_75 = 0x99,
            Value_M_61_50 = 0x9A,
            Value_M_61_25 = 0x9B,
            Value_M_61_00 = 0x9C,
            Value_M_60_75 = 0x9D,
            Value_M_60_50 = 0x9E,
            Value_M_60_25 = 0x9F,
            Value_M_60_00 = 0xA0,
            Value_M_59_75 = 0xA1,
            Value_M_59_50 = 0xA2,
            Value_M_59_25 = 0xA3,
            Value_M_59_00 = 0xA4,
            Value_M_58_75 = 0xA5,
            Value_M_58_50 = 0xA6,
            Value_M_58_25 = 0xA7,
            Value_M_58_00 = 0xA8,
            Value_M_57_75 = 0xA9,
            Value_M_57_50 = 0xAA,
            Value_M_57_25 = 0xAB,
            Value_M_57_00 = 0xAC,
            Value_M_56_75 = 0xAD,
            Value_M_56_50 = 0xAE,
            Value_M_56_25 = 0xAF,
            Value_M_56_00 = 0xB0,
            Value_M_55_75 = 0xB1,
            Value_M_55_50 = 0xB2,
            Value_M_55_25 = 0xB3,
            Value_M_55_00 = 0xB4,
            Value_M_54_75 = 0xB5,
            Value_M_54_50 = 0xB6,
            Value_M_54_25 = 0xB7,
            Value_M_54_00 = 0xB8,
            Value_M_53_75 = 0xB9,
            Value_M_53_50 = 0xBA,
            Value_M_53_25 = 0xBB,
            Value_M_53_00 = 0xBC,
            Value_M_52_75 = 0xBD,
            Value_M_52_50 = 0xBE,
            Value_M_52_25 = 0xBF,
            Value_M_52_00 = 0xC0,
            Value_M_51_75 = 0xC1,
            Value_M_51_50 = 0xC2,
            Value_M_51_25 = 0xC3,
            Value_M_51_00 = 0xC4,
            Value_M_50_75 = 0xC5,
            Value_M_50_50 = 0xC6,
            Value_M_50_25 = 0xC7,
            Value_M_50_00 = 0xC8,
            Value_M_49_75 = 0xC9,
            Value_M_49_50 = 0xCA,
            Value_M_49_25 = 0xCB,
            Value_M_49_00 = 0xCC,
            Value_M_48_75 = 0xCD,
            Value_M_48_50 = 0xCE,
            Value_M_48_25 = 0xCF,
            Value_M_48_00 = 0xD0,
            Value_M_47_75 = 0xD1,
            Value_M_47_50 = 0xD2,
            Value_M_47_25 = 0xD3,
            Value_M_47_00 = 0xD4,
            Value_M_46_75 = 0xD5,
            Value_M_46_50 = 0xD6,
            Value_M_46_25 = 0xD7,
            Value_M_46_00 = 0xD8,
            Value_M_45_75 = 0xD9,
            Value_M_45_50 = 0xDA,
            Value_M_45_25 = 0xDB,
            Value_M_45_00 = 0xDC,
            Value_M_44_75 = 0xDD,
            Value_M_44_50 = 0xDE,
            Value_M_44_25 = 0xDF,
            Value_M_44_00 = 0xE0,
            Value_M_43_75 = 0xE1,
            Value_M_43_50 = 0xE2,
            Value_M_43_25 = 0xE3,
            Value_M_43_00 = 0xE4,
            Value_M_42_75 = 0xE5,
            Value_M_42_50 = 0xE6,
            Value_M_42_25 = 0xE7,
            Value_M_42_00 = 0xE8,
            Value_M_41_75 = 0xE9,
            Value_M_41_50 = 0xEA,
            Value_M_41_25 = 0xEB,
            Value_M_41_00 = 0xEC,
            Value_M_40_75 = 0xED,
            Value_M_40_50 = 0xEE,
            Value_M_40_25 = 0xEF,
            Value_M_40_00 = 0xF0,
            Value_M_39_75 = 0xF1,
            Value_M_39_50 = 0xF2,
            Value_M_39_25 = 0xF3,
            Value_M_39_00 = 0xF4,
            Value_M_38_75 = 0xF5,
            Value_M_38_50 = 0xF6,
            Value_M_38_25 = 0xF7,
            Value_M_38_00 = 0xF8,
            Value_M_37_75 = 0xF9,
            Value_M_37_50 = 0xFA,
            Value_M_37_25 = 0xFB,
            Value_M_37_00 = 0xFC,
            Value_M_36_75 = 0xFD,
            Value_M_36_50 = 0xFE,
            Value_M_36_25 = 0xFF,
            Value_M_36_00 = 0x100,
            Value_M_35_75 = 0x101,
            Value_M_35_50 = 0x102,
            Value_M_35_25 = 0x103,
            Value_M_35_00 = 0x104,
            Value_M_34_75 = 0x105,
            Value_M_34_50 = 0x106,
            Value_M_34_25 = 0x107,
            Value_M_34_00 = 0x108,
            Value_M_33_75 = 0x109,
            Value_M_33_50 = 0x10A,
            Value_M_33_25 = 0x10B,
            Value_M_33_00 = 0x10C,
            Value_M_32_75 = 0x10D,
            Value_M_32_50 = 0x10E,
            Value_M_32_25 = 0x10F,
            Value_M_32_00 = 0x110,
            Value_M_31_75 = 0x111,
            Value_M_31_50 = 0x112,
            Value_M_31_25 = 0x113,
            Value_M_31_00 = 0x114,
            Value_M_30_75 = 0x115,
            Value_M_30_50 = 0x116,
            Value_M_30_25 = 0x117,
            Value_M_30_00 = 0x118,
            Value_M_29_75 = 0x119,
            Value_M_29_50 = 0x11A,
            Value_M_29_25 = 0x11B,
            Value_M_29_00 = 0x11C,
            Value_M_28_75 = 0x11D,
            Value_M_28_50 = 0x11E,
            Value_M_28_25 = 0x11F,
            Value_M_28_00 = 0x120,
            Value_M_27_75 = 0x121,
            Value_M_27_50 = 0x122,
            Value_M_27_25 = 0x123,
            Value_M_27_00 = 0x124,
            Value_M_26_75 = 0x125,
            Value_M_26_50 = 0x126,
            Value_M_26_25 = 0x127,
            Value_M_26_00 = 0x128,
            Value_M_25_75 = 0x129,
            Value_M_25_50 = 0x12A,
            Value_M_25_25 = 0x12B,
            Value_M_25_00 = 0x12C,
            Value_M_24_75 = 0x12D,
            Value_M_24_50 = 0x12E,
            Value_M_24_25 = 0x12F,
            Value_M_24_00 = 0x130,
            Value_M_23_75 = 0x131,
            Value_M_23_50 = 0x132,
            Value_M_23_25 = 0x133,
            Value_M_23_00 = 0x134,
            Value_M_22_75 = 0x135,
            Value_M_22_50 = 0x136,
            Value_M_22_25 = 0x137,
            Value_M_22_00 = 0x138,
            Value_M_21_75 = 0x139,
            Value_M_21_50 = 0x13A,
            Value_M_21_25 = 0x13B,
            Value_M_21_00 = 0x13C,
            Value_M_20_75 = 0x13D,
            Value_M_20_50 = 0x13E,
            Value_M_20_25 = 0x13F,
            Value_M_20_00 = 0x140,
            Value_M_19_75 = 0x141,
            Value_M_19_50 = 0x142,
            Value_M_19_25 = 0x143,
            Value_M_19_00 = 0x144,
            Value_M_18_75 = 0x145,
            Value_M_18_50 = 0x146,
            Value_M_18_25 = 0x147,
            Value_M_18_00 = 0x148,
            Value_M_17_75 = 0x149,
            Value_M_17_50 = 0x14A,
            Value_M_17_25 = 0x14B,
            Value_M_17_00 = 0x14C,
            Value_M_16_75 = 0x14D,
            Value_M_16_50 = 0x14E,
            Value_M_16_25 = 0x14F,
            Value_M_16_00 = 0x150,
            Value_M_15_75 = 0x151,
            Value_M_15_50 = 0x152,
            Value_M_15_25 = 0x153,
            Value_M_15_00 = 0x154,
            Value_M_14_75 = 0x155,
            Value_M_14_50 = 0x156,
            Value_M_14_25 = 0x157,
            Value_M_14_00 = 0x158,
            Value_M_13_75 = 0x159,
            Value_M_13_50 = 0x15A,
            Value_M_13_25 = 0x15B,
            Value_M_13_00 = 0x15C,
            Value_M_12_75 = 0x15D,
            Value_M_12_50 = 0x15E,
            Value_M_12_25 = 0x15F,
            Value_M_12_00 = 0x160,
            Value_M_11_75 = 0x161,
            Value_M_11_50 = 0x162,
            Value_M_11_25 = 0x163,
            Value_M_11_00 = 0x164,
            Value_M_10_75 = 0x165,
            Value_M_10_50 = 0x166,
            Value_M_10_25 = 0x167,
            Value_M_10_00 = 0x168,
            Value_M_9_75 = 0x169,
            Value_M_9_50 = 0x16A,
            Value_M_9_25 = 0x16B,
            Value_M_9_00 = 0x16C,
            Value_M_8_75 = 0x16D,
            Value_M_8_50 = 0x16E,
            Value_M_8_25 = 0x16F,
            Value_M_8_00 = 0x170,
            Value_M_7_75 = 0x171,
            Value_M_7_50 = 0x172,
            Value_M_7_25 = 0x173,
            Value_M_7_00 = 0x174,
            Value_M_6_75 = 0x175,
            Value_M_6_50 = 0x176,
            Value_M_6_25 = 0x177,
            Value_M_6_00 = 0x178,
            Value_M_5_75 = 0x179,
            Value_M_5_50 = 0x17A,
            Value_M_5_25 = 0x17B,
            Value_M_5_00 = 0x17C,
            Value_M_4_75 = 0x17D,
            Value_M_4_50 = 0x17E,
            Value_M_4_25 = 0x17F,
            Value_M_4_00 = 0x180,
            Value_M_3_75 = 0x181,
            Value_M_3_50 = 0x182,
            Value_M_3_25 = 0x183,
            Value_M_3_00 = 0x184,
            Value_M_2_75 = 0x185,
            Value_M_2_50 = 0x186,
            Value_M_2_25 = 0x187,
            Value_M_2_00 = 0x188,
            Value_M_1_75 = 0x189,
            Value_M_1_50 = 0x18A,
            Value_M_1_25 = 0x18B,
            Value_M_1_00 = 0x18C,
            Value_M_0_75 = 0x18D,
            Value_M_0_50 = 0x18E,
            Value_M_0_25 = 0x18F,
            /// <summary>
            /// Code 0x190 is 400 and is the first name without M; any member's number is (code
            /// minus 400) divided by 4, for example 0x18C is 396, giving 1.00 with M.
            /// </summary>
            Value_0_00 = 0x190,
            Value_0_25 = 0x191,
            Value_0_50 = 0x192,
            Value_0_75 = 0x193,
            Value_1_00 = 0x194,
            Value_1_25 = 0x195,
            Value_1_50 = 0x196,
            Value_1_75 = 0x197,
            Value_2_00 = 0x198,
            Value_2_25 = 0x199,
            Value_2_50 = 0x19A,
            Value_2_75 = 0x19B,
            Value_3_00 = 0x19C,
            Value_3_25 = 0x19D,
            Value_3_50 = 0x19E,
            Value_3_75 = 0x19F,
            Value_4_00 = 0x1A0,
            Value_4_25 = 0x1A1,
            Value_4_50 = 0x1A2,
            Value_4_75 = 0x1A3,
            Value_5_00 = 0x1A4,
            Value_5_25 = 0x1A5,
            Value_5_50 = 0x1A6,
            Value_5_75 = 0x1A7,
            Value_6_00 = 0x1A8,
            Value_6_25 = 0x1A9,
            Value_6_50 = 0x1AA,
            Value_6_75 = 0x1AB,
            Value_7_00 = 0x1AC,
            Value_7_25 = 0x1AD,
            Value_7_50 = 0x1AE,
            Value_7_75 = 0x1AF,
            Value_8_00 = 0x1B0,
            Value_8_25 = 0x1B1,
            Value_8_50 = 0x1B2,
            Value_8_75 = 0x1B3,
            Value_9_00 = 0x1B4,
            Value_9_25 = 0x1B5,
            Value_9_50 = 0x1B6,
            Value_9_75 = 0x1B7,
            Value_10_00 = 0x1B8,
            Value_10_25 = 0x1B9,
            Value_10_50 = 0x1BA,
            Value_10_75 = 0x1BB,
            Value_11_00 = 0x1BC,
            Value_11_25 = 0x1BD,
            Value_11_50 = 0x1BE,
            Value_11_75 = 0x1BF,
            /// <summary>
            /// Top code: 0x1C0 is 448, and (448 minus 400) divided by 4 gives the 12.00 in the
            /// name.
            /// </summary>
            Value_12_00 = 0x1C0,
        }

        /// <summary>
        /// Uses all four two-bit codes 0x00 to 0x03.
        /// </summary>
        public enum TypePsCtrl1Power : byte
        {
            SystemPowerControlOff = 0x00,
            SystemPowerControlPowerDown = 0x01,
            SystemPowerControlPowerUpToMute = 0x02,
            SystemPowerControlPowerUpToUnmute = 0x03,
        }

        /// <summary>
        /// Binds slot idx to the value group that contains field id. Any field of the same group
        /// can later be read or written through this slot. This throws if the DORLENEX file has no such
        /// id, so a file that does not match this class fails at construction rather than on the
        /// first access.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // Lookup is by id string alone, so any id that belongs to the wanted group would bind
            // the same slot.
            int value_group_idx = value_groups.FindIndexById(id);

            if (value_group_idx == -1)
            {
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }

            // The transmit message gets its own buffer for the whole group, which later setters
            // edit field by field.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);

            // Every call in __Init passes false, so each slot ends up with a separate transmit and
            // receive message.
            if (process_call)
            {
                // Shares one object for both directions; a read then goes through the same message
                // that setters edit.
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
            else
            {
                // A separate receive message means reads do not overwrite values staged in the
                // transmit buffer.
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_idx]);
            }
        }

        private void __Init()
        {
            // Resolved for m_i2c_addr, so it depends on the map binding made in the constructor.
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // The size 9 must equal the number of __InitMsgs calls below and the highest slot used
            // by the properties plus one; adding a group means growing all three arrays together.
            m_msgs_tx = new DorlenexMasterMessageTx[9];
            m_msgs_rx = new DorlenexMasterMessage[9];
            m_tx_flush_needed = new bool[9];

            // Slot numbers here are the indexes the properties pass to __GetValueUInt and
            // __SetValueUInt; a property must use the slot whose group holds its field id.
            __InitMsgs(value_groups,  0, "value__device_id_reset",       false);
            __InitMsgs(value_groups,  1, "value__device_id_chip_id",     false);
            __InitMsgs(value_groups,  2, "value__revision_chip_rev",     false);
            __InitMsgs(value_groups,  3, "value__ps_ctrl1_sys_ena",      false);
            // Slot 4 is found via the deemphasis field but also serves the other five AIFCTRL1
            // properties, since they use ids from the same group.
            __InitMsgs(value_groups,  4, "value__aif_ctrl1_dac_deemp",   false);
            __InitMsgs(value_groups,  5, "value__aif_ctrl2_dac_op_mux",  false);
            __InitMsgs(value_groups,  6, "value__dac_ctrl3_dac_zc",      false);
            __InitMsgs(value_groups,  7, "value__dac_gain_l_dacl_vu",    false);
            __InitMsgs(value_groups,  8, "value__dac_gain_r_dacr_vu",    false);

            // Loads the DORLENEX defaults into every transmit buffer. The first write of one field then
            // sends defined default values for the other fields in its group. This needs every
            // slot filled, which the calls above do.
            foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
                msg.SetDefaultData();
        }

        /// <summary>
        /// Called by every setter after its field is written; it decides between sending now and
        /// deferring.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            // With auto flush on, the whole group is sent, so unchanged fields in it are rewritten
            // with the values in the buffer.
            if (m_tx_auto_flush)
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                // Repeated writes to one group while deferred only set the same flag again, so
                // Flush sends that group once with all changes combined.
                m_tx_flush_needed[idx] = true;
            }
        }

        /// <summary>
        /// Every call performs its own bus transfer, so reading several fields of one group costs
        /// one transfer each.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            // Goes through the receive message rather than the transmit buffer, so the result does
            // not depend on writes still waiting for Flush.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            // Returns the field as uint; callers narrow it to byte or ushort, which drops any
            // higher bits.
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// Writes only the named field; the rest of the group keeps whatever its transmit buffer
        /// already holds, defaults at first.
        /// </summary>
        private void __SetValueUInt(int idx, string id, uint value)
        {
            // The field must be edited before the transfer, otherwise the sent group would carry
            // the old value.
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Sends pending groups in slot order, 0 to 8; with no flags set it transfers nothing.
        /// </summary>
        public void Flush()
        {
            // The flag array has the same length as m_msgs_tx, so every index is a valid slot.
            for (int i = 0; i < m_tx_flush_needed.Length; i++)
            {
                if (m_tx_flush_needed[i])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    // Cleared only after TransferData returns; if that call throws, this slot and
                    // all later ones stay marked and a later Flush retries them.
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <summary>
        /// Write-only; slot 0 is sent like any other group, so with auto flush off this write waits
        /// for Flush too.
        /// </summary>
        public ushort DeviceIDReset
        {
            set { __SetValueUInt(0, "value__device_id_reset", value);  }
        }
        /// <summary>
        /// Read-only; the uint from the receive message is narrowed to 16 bits.
        /// </summary>
        public ushort DeviceIDCHIPID
        {
            get { return (ushort)__GetValueUInt(1, "value__device_id_chip_id");   }
        }
        /// <summary>
        /// Both accessors use slot 2, but the getter reads through the receive message while the
        /// setter edits the transmit buffer.
        /// </summary>
        public byte RevisionCHIPREV
        {
            get { return (byte)__GetValueUInt(2, "value__revision_chip_rev");   }
            set { __SetValueUInt(2, "value__revision_chip_rev", value);  }
        }
        /// <summary>
        /// The enum is cast to byte and widened to uint for the write; on read the uint is cut to
        /// byte and then cast to the enum.
        /// </summary>
        public TypePsCtrl1Power PSCTRL1SYSENA
        {
            get { return (TypePsCtrl1Power)(byte)__GetValueUInt(3, "value__ps_ctrl1_sys_ena");   }
            set { __SetValueUInt(3, "value__ps_ctrl1_sys_ena", (byte) value);  }
        }
        public TypeAifCtrl1Deemphasis AIFCTRL1DACDEEMP
        {
            get { return (TypeAifCtrl1Deemphasis)(byte)__GetValueUInt(4, "value__aif_ctrl1_dac_deemp");   }
            set { __SetValueUInt(4, "value__aif_ctrl1_dac_deemp", (byte) value);  }
        }
        /// <summary>
        /// Like the other AIFCTRL1 properties, writing this field resends the whole slot 4 group,
        /// including the five sibling fields.
        /// </summary>
        public TypeAifCtrl1Ms AIFCTRL1AIFMSTR
        {
            get { return (TypeAifCtrl1Ms)(byte)__GetValueUInt(4, "value__aif_ctrl1_aif_mstr");   }
            set { __SetValueUInt(4, "value__aif_ctrl1_aif_mstr", (byte) value);  }
        }
        public TypeAifCtrl1Lrclk AIFCTRL1AIFLRCLKINV
        {
            get { return (TypeAifCtrl1Lrclk)(byte)__GetValueUInt(4, "value__aif_ctrl1_aif_lrclk_inv");   }
            set { __SetValueUInt(4, "value__aif_ctrl1_aif_lrclk_inv", (byte) value);  }
        }
        public TypeAifCtrl1Bclk AIFCTRL1AIFBCLKINV
        {
            get { return (TypeAifCtrl1Bclk)(byte)__GetValueUInt(4, "value__aif_ctrl1_aif_bclk_inv");   }
            set { __SetValueUInt(4, "value__aif_ctrl1_aif_bclk_inv", (byte) value);  }
        }
        public TypeAifCtrl1Length AIFCTRL1AIFWL
        {
            get { return (TypeAifCtrl1Length)(byte)__GetValueUInt(4, "value__aif_ctrl1_aif_wl");   }
            set { __SetValueUInt(4, "value__aif_ctrl1_aif_wl", (byte) value);  }
        }
        public TypeAifCtrl1Interface AIFCTRL1AIFFMT
        {
            get { return (TypeAifCtrl1Interface)(byte)__GetValueUInt(4, "value__aif_ctrl1_aif_fmt");   }
            set { __SetValueUInt(4, "value__aif_ctrl1_aif_fmt", (byte) value);  }
        }
        public TypeAifCtrl2Monomix AIFCTRL2DACOPMUX
        {
            get { return (TypeAifCtrl2Monomix)(byte)__GetValueUInt(5, "value__aif_ctrl2_dac_op_mux");   }
            set { __SetValueUInt(5, "value__aif_ctrl2_dac_op_mux", (byte) value);  }
        }
        public TypeAifCtrl2Divider AIFCTRL2AIFBCLKDIV
        {
            get { return (TypeAifCtrl2Divider)(byte)__GetValueUInt(5, "value__aif_ctrl2_aif_bclkdiv");   }
            set { __SetValueUInt(5, "value__aif_ctrl2_aif_bclkdiv", (byte) value);  }
        }
        public TypeAifCtrl2Ratio AIFCTRL2AIFSR
        {
            get { return (TypeAifCtrl2Ratio)(byte)__GetValueUInt(5, "value__aif_ctrl2_aif_sr");   }
            set { __SetValueUInt(5, "value__aif_ctrl2_aif_sr", (byte) value);  }
        }
        public TypeDacCtrl3Zero DACCTRL3DACZC
        {
            get { return (TypeDacCtrl3Zero)(byte)__GetValueUInt(6, "value__dac_ctrl3_dac_zc");   }
            set { __SetValueUInt(6, "value__dac_ctrl3_dac_zc", (byte) value);  }
        }
        public TypeDacCtrl3Right DACCTRL3DACRMUTE
        {
            get { return (TypeDacCtrl3Right)(byte)__GetValueUInt(6, "value__dac_ctrl3_dacr_mute");   }
            set { __SetValueUInt(6, "value__dac_ctrl3_dacr_mute", (byte) value);  }
        }
        public TypeDacCtrl3Left DACCTRL3DACLMUTE
        {
            get { return (TypeDacCtrl3Left)(byte)__GetValueUInt(6, "value__dac_ctrl3_dacl_mute");   }
            set { __SetValueUInt(6, "value__dac_ctrl3_dacl_mute", (byte) value);  }
        }
        public TypeDacCtrl3Increase DACCTRL3DACVOLUPRAMP
        {
            get { return (TypeDacCtrl3Increase)(byte)__GetValueUInt(6, "value__dac_ctrl3_dac_vol_up_ramp");   }
            set { __SetValueUInt(6, "value__dac_ctrl3_dac_vol_up_ramp", (byte) value);  }
        }
        public TypeDacCtrl3Decrease DACCTRL3DACVOLDOWNRAMP
        {
            get { return (TypeDacCtrl3Decrease)(byte)__GetValueUInt(6, "value__dac_ctrl3_dac_vol_down_ramp");   }
            set { __SetValueUInt(6, "value__dac_ctrl3_dac_vol_down_ramp", (byte) value);  }
        }
        public TypeDacGainLUpdate DACGainLDACLVU
        {
            get { return (TypeDacGainLUpdate)(byte)__GetValueUInt(7, "value__dac_gain_l_dacl_vu");   }
            set { __SetValueUInt(7, "value__dac_gain_l_dacl_vu", (byte) value);  }
        }
        /// <summary>
        /// Volume shares slot 7 with the update flag; setting the volume also resends the flag's
        /// current buffer value in the same transfer.
        /// </summary>
        public TypeDacGainVolume DACGainLDACLVOL
        {
            // Narrows to ushort, not byte, so codes above 0xFF such as 0x190 survive the read.
            get { return (TypeDacGainVolume)(ushort)__GetValueUInt(7, "value__dac_gain_l_dacl_vol");   }
            // Setting a code that is not a named member still passes through the cast unchanged.
            set { __SetValueUInt(7, "value__dac_gain_l_dacl_vol", (ushort) value);  }
        }
        public TypeDacGainRUpdate DACGainRDACRVU
        {
            get { return (TypeDacGainRUpdate)(byte)__GetValueUInt(8, "value__dac_gain_r_dacr_vu");   }
            set { __SetValueUInt(8, "value__dac_gain_r_dacr_vu", (byte) value);  }
        }
        public TypeDacGainVolume DACGainRDACRVOL
        {
            get { return (TypeDacGainVolume)(ushort)__GetValueUInt(8, "value__dac_gain_r_dacr_vol");   }
            set { __SetValueUInt(8, "value__dac_gain_r_dacr_vol", (ushort) value);  }
        }

        /// <summary>
        /// Turning it off lets many property writes collect per group; turning it back on sends all
        /// of them through Flush.
        /// </summary>
        public bool AutoFlush
        {
            get
            {
                return m_tx_auto_flush;
            }
            set
            {
                // The field is stored before Flush runs, so writes made during or after it use the
                // new mode.
                m_tx_auto_flush = value;
                // Setting false does nothing else; pending groups stay flagged until a later Flush
                // or a switch back to true.
                if (m_tx_auto_flush)
                {
                    Flush();
                }
            }
        }
    }
}

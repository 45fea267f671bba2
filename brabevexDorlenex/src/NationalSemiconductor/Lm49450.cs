  /*
   * Exposes an Lm49450 reached over I2C as typed properties, each reading or writing one named
   * field of a register group described by the lm49450.dorlenex file. The constructor points a
   * DorlenexMap at that file for the device address and builds a DorlenexMaster on the board.
   * __Init then resolves fifteen value groups into one transmit and one receive message per group
   * index. Every getter transfers its group's receive message and decodes the named field. Every
   * setter writes the field into its group's transmit message, then either transfers it at once or
   * marks it for Flush, depending on AutoFlush. Properties that share an index share one message
   * pair, so writing one field sends the whole group.
   */
  using System;

using brabevex.I2cApi.DotNet;
 
namespace brabevex.Dorlenex.NationalSemiconductor
{
  ///<summary>This class allows you communication with an Lm49450.</summary>
  public class Lm49450
  {
    /// <summary>
    /// Holds the directory and binds lm49450.dorlenex to the device address; the master resolves
    /// this device's value groups through it.
    /// </summary>
    private DorlenexMap				m_dorlenex_map;
    /// <summary>
    /// Performs every bus transfer, for both reads and writes, and supplies the value groups that
    /// __Init turns into messages.
    /// </summary>
    private DorlenexMaster			m_dorlenex_master;
    private I2cAddress			m_i2c_addr;
    /// <summary>
    /// Holds one transmit message per register group index, 0 to 14. Each setter edits the entry at
    /// its index, so fields of the same group share one buffer and go out together.
    /// </summary>
    private DorlenexMasterMessageTx[]		m_msgs_tx;
    /// <summary>
    /// Indexed like m_msgs_tx. It is typed as the base message so an entry can hold a separate
    /// receive message or, when __InitMsgs gets process_call true, the transmit message itself.
    /// </summary>
    private DorlenexMasterMessage[]		m_msgs_rx;
    /// <summary>
    /// When true, setters transfer immediately. When false, writes stay in m_msgs_tx and are
    /// recorded in m_tx_flush_needed until Flush runs.
    /// </summary>
    private bool				m_tx_auto_flush;
    /// <summary>
    /// Pending-write flag per group index. It is set only while AutoFlush is off and cleared by
    /// Flush after each successful transfer.
    /// </summary>
    private bool[]				m_tx_flush_needed;
    
    ///<summary>Constructor</summary>
    ///<param name="board">the board to use to communicate with the Lm49450 device</param>
    ///<param name="i2c_addr">the addresse of the Lm49450 device to communicate with</param>
    ///<param name="dorlenex_directory">the directory where the DORLENEX file of the Lm49450 is located</param>
    public Lm49450(Board board, I2cAddress i2c_addr, string dorlenex_directory)
    {
      // The map must name the directory and bind the file before the master is built from it,
      // since __Init asks the master for the value groups of i2c_addr.
      m_dorlenex_map = new DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "lm49450.dorlenex");
      
      m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
      m_i2c_addr = i2c_addr;
      // Auto flush starts on, so every setter reaches the bus as soon as it is called until
      // AutoFlush is set to false.
      m_tx_auto_flush = true;
      
      // This must run after m_i2c_addr and m_dorlenex_master are set, because it reads both.
      __Init();
    }
 
    
    /// <summary>
    /// Each enum member's numeric value is the raw value stored in the field. Getters cast the
    /// decoded uint straight to the enum, so a raw value with no named member still comes back as
    /// an unnamed enum value.
    /// </summary>
    public enum TypeControlExtRef : byte
    {
      InternalReference = 0x00,
      ExternalReference = 0x01
    }
 
    /// <summary>
    /// All six ModeControl properties use group index 0, so they share one message pair. Each get
    /// is a full bus read of that group.
    /// </summary>
    public TypeControlExtRef		ModeControlEXTREF {
      get {
	return (TypeControlExtRef) __GetValueUInt(0, "value__mode_control_ext_ref");
      }
      set {
	__SetValueUInt(0, "value__mode_control_ext_ref", (uint) value);
      }
    }
    
    /// <summary>
    /// Raw order differs from the order of the names: 0x00 is Value_125, while 0x01 to 0x03 are
    /// Value_128, Value_64 and Value_32.
    /// </summary>
    public enum TypeControlDacMode : byte
    {
      Value_125 = 0x00,
      Value_128 = 0x01,
      Value_64  = 0x02,
      Value_32  = 0x03
    }
 
    public TypeControlDacMode		ModeControlDACMODE {
      get {
	return (TypeControlDacMode) __GetValueUInt(0, "value__mode_control_dac_mode");
      }
      set {
	__SetValueUInt(0, "value__mode_control_dac_mode", (uint) value);
      }
    }
    
    public enum TypeControlComp : byte
    {
      DACCompensationFilterDefault = 0x00,
      DACCompensationFilterProgrammable = 0x01
    }
 
    public TypeControlComp		ModeControlCOMP {
      get {
	return (TypeControlComp) __GetValueUInt(0, "value__mode_control_comp");
      }
      set {
	__SetValueUInt(0, "value__mode_control_comp", (uint) value);
      }
    }
    
    public enum TypeControlSs : byte
    {
      FixedFrequencyOscillator = 0x00,
      SpreadSpectrumOscillator = 0x01
    }
 
    public TypeControlSs		ModeControlSS {
      get {
	return (TypeControlSs) __GetValueUInt(0, "value__mode_control_ss");
      }
      set {
	__SetValueUInt(0, "value__mode_control_ss", (uint) value);
      }
    }
    
    public enum TypeControlMute : byte
    {
      UnMute = 0x00,
      Mute = 0x01
    }
 
    public TypeControlMute		ModeControlMUTE {
      get {
	return (TypeControlMute) __GetValueUInt(0, "value__mode_control_mute");
      }
      set {
	__SetValueUInt(0, "value__mode_control_mute", (uint) value);
      }
    }
    
    public enum TypeControlEnable : byte
    {
      DeviceShutdown = 0x00,
      DeviceEnabled = 0x01
    }
 
    public TypeControlEnable		ModeControlENABLE {
      get {
	return (TypeControlEnable) __GetValueUInt(0, "value__mode_control_enable");
      }
      set {
	__SetValueUInt(0, "value__mode_control_enable", (uint) value);
      }
    }
    
    public enum TypeClockDacDitherOff : byte
    {
      DefaultDACState = 0x00,
      PermanentlyDisableDACDither = 0x01
    }
 
    /// <summary>
    /// Both dither properties and ClockControlRDIV use group index 1, so setting any one of them
    /// resends all three fields from the transmit buffer.
    /// </summary>
    public TypeClockDacDitherOff	ClockControlDACDITHEROFF {
      get {
	return (TypeClockDacDitherOff) __GetValueUInt(1, "value__clock_control_dac_dither_off");
      }
      set {
	__SetValueUInt(1, "value__clock_control_dac_dither_off", (uint) value);
      }
    }
    
    public enum TypeClockDacDitherOn : byte
    {
      DefaultDACState = 0x00,
      PermanentlyEnableDACDither = 0x01
    }
 
    public TypeClockDacDitherOn		ClockControlDACDITHERON {
      get {
	return (TypeClockDacDitherOn) __GetValueUInt(1, "value__clock_control_dac_dither_on");
      }
      set {
	__SetValueUInt(1, "value__clock_control_dac_dither_on", (uint) value);
      }
    }
    
    /// <summary>
    /// Bypass is 0x00. The named members then step by a half per raw step, so raw = 2 × name − 1;
    /// for example Value_1_5 is 0x02 and Value_32 is 0x3F. Raw values above 0x3F have no member.
    /// </summary>
    public enum TypeClockRdiv : byte
    {
      Bypass = 0x00,
      Value_1 = 0x01,
      Value_1_5 = 0x02,
      Value_2 = 0x03,
      Value_2_5 = 0x04,
      Value_3 = 0x05,
      Value_3_5 = 0x06,
      Value_4 = 0x07,
      Value_4_5 = 0x08,
      Value_5 = 0x09,
      Value_5_5 = 0x0A,
      Value_6 = 0x0B,
      Value_6_5 = 0x0C,
      Value_7 = 0x0D,
      Value_7_5 = 0x0E,
      Value_8 = 0x0F,
      Value_8_5 = 0x10,
      Value_9 = 0x11,
      Value_9_5 = 0x12,
      Value_10 = 0x13,
      Value_10_5 = 0x14,
      Value_11 = 0x15,
      Value_11_5 = 0x16,
      Value_12 = 0x17,
      Value_12_5 = 0x18,
      Value_13 = 0x19,
      Value_13_5 = 0x1A,
      Value_14 = 0x1B,
      Value_14_5 = 0x1C,
      Value_15 = 0x1D,
      Value_15_5 = 0x1E,
      Value_16 = 0x1F,
      Value_16_5 = 0x20,
      Value_17 = 0x21,
      Value_17_5 = 0x22,
      Value_18 = 0x23,
      Value_18_5 = 0x24,
      Value_19 = 0x25,
      Value_19_5 = 0x26,
      Value_20 = 0x27,
      Value_20_5 = 0x28,
      Value_21 = 0x29,
      Value_21_5 = 0x2A,
      Value_22 = 0x2B,
      Value_22_5 = 0x2C,
      Value_23 = 0x2D,
      Value_23_5 = 0x2E,
      Value_24 = 0x2F,
      Value_24_5 = 0x30,
      Value_25 = 0x31,
      Value_25_5 = 0x32,
      Value_26 = 0x33,
      Value_26_5 = 0x34,
      Value_27 = 0x35,
      Value_27_5 = 0x36,
      Value_28 = 0x37,
      Value_28_5 = 0x38,
      Value_29 = 0x39,
      Value_29_5 = 0x3A,
      Value_30 = 0x3B,
      Value_30_5 = 0x3C,
      Value_31 = 0x3D,
      Value_31_5 = 0x3E,
      Value_32 = 0x3F
    }
 
    public TypeClockRdiv		ClockControlRDIV {
      get {
	return (TypeClockRdiv) __GetValueUInt(1, "value__clock_control_rdiv");
      }
      set {
	__SetValueUInt(1, "value__clock_control_rdiv", (uint) value);
      }
    }
    
    /// <summary>
    /// Follows the same raw = 2 × name − 1 pattern as TypeClockRdiv, running up to Value_128 at
    /// 0xFF. Every raw byte therefore has a named member.
    /// </summary>
    public enum TypeChargePump : byte
    {
      Bypass = 0x00,
      Value_1 = 0x01,
      Value_1_5 = 0x02,
      Value_2 = 0x03,
      Value_2_5 = 0x04,
      Value_3 = 0x05,
      Value_3_5 = 0x06,
      Value_4 = 0x07,
      Value_4_5 = 0x08,
      Value_5 = 0x09,
      Value_5_5 = 0x0A,
      Value_6 = 0x0B,
      Value_6_5 = 0x0C,
      Value_7 = 0x0D,
      Value_7_5 = 0x0E,
      Value_8 = 0x0F,
      Value_8_5 = 0x10,
      Value_9 = 0x11,
      Value_9_5 = 0x12,
      Value_10 = 0x13,
      Value_10_5 = 0x14,
      Value_11 = 0x15,
      Value_11_5 = 0x16,
      Value_12 = 0x17,
      Value_12_5 = 0x18,
      Value_13 = 0x19,
      Value_13_5 = 0x1A,
      Value_14 = 0x1B,
      Value_14_5 = 0x1C,
      Value_15 = 0x1D,
      Value_15_5 = 0x1E,
      Value_16 = 0x1F,
      Value_16_5 = 0x20,
      Value_17 = 0x21,
      Value_17_5 = 0x22,
      Value_18 = 0x23,
      Value_18_5 = 0x24,
      Value_19 = 0x25,
      Value_19_5 = 0x26,
      Value_20 = 0x27,
      Value_20_5 = 0x28,
      Value_21 = 0x29,
      Value_21_5 = 0x2A,
      Value_22 = 0x2B,
      Value_22_5 = 0x2C,
      Value_23 = 0x2D,
      Value_23_5 = 0x2E,
      Value_24 = 0x2F,
      Value_24_5 = 0x30,
      Value_25 = 0x31,
      Value_25_5 = 0x32,
      Value_26 = 0x33,
      Value_26_5 = 0x34,
      Value_27 = 0x35,
      Value_27_5 = 0x36,
      Value_28 = 0x37,
      Value_28_5 = 0x38,
      Value_29 = 0x39,
      Value_29_5 = 0x3A,
      Value_30 = 0x3B,
      Value_30_5 = 0x3C,
      Value_31 = 0x3D,
      Value_31_5 = 0x3E,
      Value_32 = 0x3F,
      Value_32_5 = 0x40,
      Value_33 = 0x41,
      Value_33_5 = 0x42,
      Value_34 = 0x43,
      Value_34_5 = 0x44,
      Value_35 = 0x45,
      Value_35_5 = 0x46,
      Value_36 = 0x47,
      Value_36_5 = 0x48,
      Value_37 = 0x49,
      Value_37_5 = 0x4A,
      Value_38 = 0x4B,
      Value_38_5 = 0x4C,
      Value_39 = 0x4D,
      Value_39_5 = 0x4E,
      Value_40 = 0x4F,
      Value_40_5 = 0x50,
      Value_41 = 0x51,
      Value_41_5 = 0x52,
      Value_42 = 0x53,
      Value_42_5 = 0x54,
      Value_43 = 0x55,
      Value_43_5 = 0x56,
      Value_44 = 0x57,
      Value_44_5 = 0x58,
      Value_45 = 0x59,
      Value_45_5 = 0x5A,
      Value_46 = 0x5B,
      Value_46_5 = 0x5C,
      Value_47 = 0x5D,
      Value_47_5 = 0x5E,
      Value_48 = 0x5F,
      Value_48_5 = 0x60,
      Value_49 = 0x61,
      Value_49_5 = 0x62,
      Value_50 = 0x63,
      Value_50_5 = 0x64,
      Value_51 = 0x65,
      Value_51_5 = 0x66,
      Value_52 = 0x67,
      Value_52_5 = 0x68,
      Value_53 = 0x69,
      Value_53_5 = 0x6A,
      Value_54 = 0x6B,
      Value_54_5 = 0x6C,
      Value_55 = 0x6D,
      Value_55_5 = 0x6E,
      Value_56 = 0x6F,
      Value_56_5 = 0x70,
      Value_57 = 0x71,
      Value_57_5 = 0x72,
      Value_58 = 0x73,
      Value_58_5 = 0x74,
      Value_59 = 0x75,
      Value_59_5 = 0x76,
      Value_60 = 0x77,
      Value_60_5 = 0x78,
      Value_61 = 0x79,
      Value_61_5 = 0x7A,
      Value_62 = 0x7B,
      Value_62_5 = 0x7C,
      Value_63 = 0x7D,
      Value_63_5 = 0x7E,
      Value_64 = 0x7F,
      Value_64_5 = 0x80,
      Value_65 = 0x81,
      Value_65_5 = 0x82,
      Value_66 = 0x83,
      Value_66_5 = 0x84,
      Value_67 = 0x85,
      Value_67_5 = 0x86,
      Value_68 = 0x87,
      Value_68_5 = 0x88,
      Value_69 = 0x89,
      Value_69_5 = 0x8A,
      Value_70 = 0x8B,
      Value_70_5 = 0x8C,
      Value_71 = 0x8D,
      Value_71_5 = 0x8E,
      Value_72 = 0x8F,
      Value_72_5 = 0x90,
      Value_73 = 0x91,
      Value_73_5 = 0x92,
      Value_74 = 0x93,
      Value_74_5 = 0x94,
      Value_75 = 0x95,
      Value_75_5 = 0x96,
      Value_76 = 0x97,
      Value_76_5 = 0x98,
      Value_77 = 0x99,
      Value_77_5 = 0x9A,
      Value_78 = 0x9B,
      Value_78_5 = 0x9C,
      Value_79 = 0x9D,
      Value_79_5 = 0x9E,
      Value_80 = 0x9F,
      Value_80_5 = 0xA0,
      Value_81 = 0xA1,
      Value_81_5 = 0xA2,
      Value_82 = 0xA3,
      Value_82_5 = 0xA4,
      Value_83 = 0xA5,
      Value_83_5 = 0xA6,
      Value_84 = 0xA7,
      Value_84_5 = 0xA8,
      Value_85 = 0xA9,
      Value_85_5 = 0xAA,
      Value_86 = 0xAB,
      Value_86_5 = 0xAC,
      Value_87 = 0xAD,
      Value_87_5 = 0xAE,
      Value_88 = 0xAF,
      Value_88_5 = 0xB0,
      Value_89 = 0xB1,
      Value_89_5 = 0xB2,
      Value_90 = 0xB3,
      Value_90_5 = 0xB4,
      Value_91 = 0xB5,
      Value_91_5 = 0xB6,
      Value_92 = 0xB7,
      Value_92_5 = 0xB8,
      Value_93 = 0xB9,
      Value_93_5 = 0xBA,
      Value_94 = 0xBB,
      Value_94_5 = 0xBC,
      Value_95 = 0xBD,
      Value_95_5 = 0xBE,
      Value_96 = 0xBF,
      Value_96_5 = 0xC0,
      Value_97 = 0xC1,
      Value_97_5 = 0xC2,
      Value_98 = 0xC3,
      Value_98_5 = 0xC4,
      Value_99 = 0xC5,
      Value_99_5 = 0xC6,
      Value_100 = 0xC7,
      Value_100_5 = 0xC8,
      Value_101 = 0xC9,
      Value_101_5 = 0xCA,
      Value_102 = 0xCB,
      Value_102_5 = 0xCC,
      Value_103 = 0xCD,
      Value_103_5 = 0xCE,
      Value_104 = 0xCF,
      Value_104_5 = 0xD0,
      Value_105 = 0xD1,
      Value_105_5 = 0xD2,
      Value_106 = 0xD3,
      Value_106_5 = 0xD4,
      Value_107 = 0xD5,
      Value_107_5 = 0xD6,
      Value_108 = 0xD7,
      Value_108_5 = 0xD8,
      Value_109 = 0xD9,
      Value_109_5 = 0xDA,
      Value_110 = 0xDB,
      Value_110_5 = 0xDC,
      Value_111 = 0xDD,
      Value_111_5 = 0xDE,
      Value_112 = 0xDF,
      Value_112_5 = 0xE0,
      Value_113 = 0xE1,
      Value_113_5 = 0xE2,
      Value_114 = 0xE3,
      Value_114_5 = 0xE4,
      Value_115 = 0xE5,
      Value_115_5 = 0xE6,
      Value_116 = 0xE7,
      Value_116_5 = 0xE8,
      Value_117 = 0xE9,
      Value_117_5 = 0xEA,
      Value_118 = 0xEB,
      Value_118_5 = 0xEC,
      Value_119 = 0xED,
      Value_119_5 = 0xEE,
      Value_120 = 0xEF,
      Value_120_5 = 0xF0,
      Value_121 = 0xF1,
      Value_121_5 = 0xF2,
      Value_122 = 0xF3,
      Value_122_5 = 0xF4,
      Value_123 = 0xF5,
      Value_123_5 = 0xF6,
      Value_124 = 0xF7,
      Value_124_5 = 0xF8,
      Value_125 = 0xF9,
      Value_125_5 = 0xFA,
      Value_126 = 0xFB,
      Value_126_5 = 0xFC,
      Value_127 = 0xFD,
      Value_127_5 = 0xFE,
      Value_128 = 0xFF
    }
 
    /// <summary>
    /// ChargePumpClock is the only property on group index 2, so a write here sends no other field.
    /// </summary>
    public TypeChargePump		ChargePumpClock {
      get {
	return (TypeChargePump) __GetValueUInt(2, "value__charge_pump_clock");
      }
      set {
	__SetValueUInt(2, "value__charge_pump_clock", (uint) value);
      }
    }
    
    public enum TypeI2sModeWrd : byte
    {
      Value_16 = 0x00,
      Value_18 = 0x01,
      Value_20 = 0x02,
      Value_22 = 0x03,
      Value_24 = 0x04,
      Value_25 = 0x05,
      Value_26 = 0x06,
      Value_32 = 0x07
    }
 
    /// <summary>
    /// The four I2S mode properties share group index 3 and its single message pair.
    /// </summary>
    public TypeI2sModeWrd		I2SModeI2SWRD {
      get {
	return (TypeI2sModeWrd) __GetValueUInt(3, "value__i2s_mode_i2s_wrd");
      }
      set {
	__SetValueUInt(3, "value__i2s_mode_i2s_wrd", (uint) value);
      }
    }
    
    public enum TypeI2sModeStereoReverse : byte
    {
      NormalMode = 0x00,
      ReverseMode = 0x01
    }
 
    public TypeI2sModeStereoReverse	I2SModeI2SSTEREOREVERSE {
      get {
	return (TypeI2sModeStereoReverse) __GetValueUInt(3, "value__i2s_mode_i2s_stereo_reverse");
      }
      set {
	__SetValueUInt(3, "value__i2s_mode_i2s_stereo_reverse", (uint) value);
      }
    }
    
    public enum TypeI2sModeWordOrder : byte
    {
      NormalMode = 0x00,
      ReverseMode = 0x01
    }
 
    public TypeI2sModeWordOrder		I2SModeI2SWORDORDER {
      get {
	return (TypeI2sModeWordOrder) __GetValueUInt(3, "value__i2s_mode_i2s_word_order");
      }
      set {
	__SetValueUInt(3, "value__i2s_mode_i2s_word_order", (uint) value);
      }
    }
    
    public enum TypeI2sModeMode : byte
    {
      NormalMode = 0x00,
      LeftJustifiedMode = 0x01,
      RightJustifiedMode = 0x02
    }
 
    public TypeI2sModeMode		I2SModeI2SMODE {
      get {
	return (TypeI2sModeMode) __GetValueUInt(3, "value__i2s_mode_i2s_mode");
      }
      set {
	__SetValueUInt(3, "value__i2s_mode_i2s_mode", (uint) value);
      }
    }
    
    /// <summary>
    /// Raw values are not ordered by their names. 0x00 to 0x07 rise from Value_1 to Value_20, then
    /// 0x08 to 0x0C fill in values between those. Raw 0x0D and above have no member.
    /// </summary>
    public enum TypeI2sClockClk : byte
    {
      Value_1 = 0x00,
      Value_2 = 0x01,
      Value_4 = 0x02,
      Value_6 = 0x03,
      Value_8 = 0x04,
      Value_10 = 0x05,
      Value_16 = 0x06,
      Value_20 = 0x07,
      Value_2_5 = 0x08,
      Value_3 = 0x09,
      Value_3_90625 = 0x0A,
      Value_5 = 0x0B,
      Value_7_8125 = 0x0C
    }
 
    /// <summary>
    /// The four I2S clock properties share group index 4.
    /// </summary>
    public TypeI2sClockClk		I2SClockI2SCLK {
      get {
	return (TypeI2sClockClk) __GetValueUInt(4, "value__i2s_clock_i2s_clk");
      }
      set {
	__SetValueUInt(4, "value__i2s_clock_i2s_clk", (uint) value);
      }
    }
    
    /// <summary>
    /// Only raw values 0x00 to 0x02 are named. Any other raw value read back casts to an unnamed
    /// member.
    /// </summary>
    public enum TypeI2sClockWs : byte
    {
      Value_16 = 0x00,
      Value_25 = 0x01,
      Value_32 = 0x02
    }
 
    public TypeI2sClockWs		I2SClockI2SWS {
      get {
	return (TypeI2sClockWs) __GetValueUInt(4, "value__i2s_clock_i2s_ws");
      }
      set {
	__SetValueUInt(4, "value__i2s_clock_i2s_ws", (uint) value);
      }
    }
    
    public enum TypeI2sClockWsMs : byte
    {
      I2SWSSlaveMode = 0x00,
      I2SWSMasterMode = 0x01
    }
 
    public TypeI2sClockWsMs		I2SClockI2SWSMS {
      get {
	return (TypeI2sClockWsMs) __GetValueUInt(4, "value__i2s_clock_i2s_ws_ms");
      }
      set {
	__SetValueUInt(4, "value__i2s_clock_i2s_ws_ms", (uint) value);
      }
    }
    
    public enum TypeI2sClockClkMs : byte
    {
      I2SClockSlaveMode = 0x00,
      I2SClockMasterMode = 0x01
    }
 
    public TypeI2sClockClkMs		I2SClockI2SCLKMS {
      get {
	return (TypeI2sClockClkMs) __GetValueUInt(4, "value__i2s_clock_i2s_clk_ms");
      }
      set {
	__SetValueUInt(4, "value__i2s_clock_i2s_clk_ms", (uint) value);
      }
    }
    
    public enum TypeHeadphone3dHp3dattn : byte
    {
      NoAttenuation = 0x00,
      AttenuatedBy6DB = 0x01
    }
 
    /// <summary>
    /// The five headphone 3D properties share group index 5.
    /// </summary>
    public TypeHeadphone3dHp3dattn	Headphone3DConfigurationHP3DATTN {
      get {
	return (TypeHeadphone3dHp3dattn) __GetValueUInt(5, "value__headphone_3d_configuration_hp_3dattn");
      }
      set {
	__SetValueUInt(5, "value__headphone_3d_configuration_hp_3dattn", (uint) value);
      }
    }
    
    public enum TypeHeadphone3dHp3dfreq45 : byte
    {
      Value_0 = 0x00,
      Value_300 = 0x01,
      Value_600 = 0x02,
      Value_900 = 0x03
    }
 
    public TypeHeadphone3dHp3dfreq45	Headphone3DConfigurationHP3DFREQ {
      get {
	return (TypeHeadphone3dHp3dfreq45) __GetValueUInt(5, "value__headphone_3d_configuration_hp_3dfreq");
      }
      set {
	__SetValueUInt(5, "value__headphone_3d_configuration_hp_3dfreq", (uint) value);
      }
    }
    
    public enum TypeHeadphone3dHp3dfreq23 : byte
    {
      Value_25 = 0x00,
      Value_37_5 = 0x01,
      Value_50 = 0x02,
      Value_75 = 0x03
    }
 
    public TypeHeadphone3dHp3dfreq23	Headphone3DConfigurationHP3DMIX {
      get {
	return (TypeHeadphone3dHp3dfreq23) __GetValueUInt(5, "value__headphone_3d_configuration_hp_3dmix");
      }
      set {
	__SetValueUInt(5, "value__headphone_3d_configuration_hp_3dmix", (uint) value);
      }
    }
    
    public enum TypeHeadphone3dHp3d : byte
    {
      Narrow3DEffect = 0x00,
      Wide3DEffect = 0x01
    }
 
    public TypeHeadphone3dHp3d		Headphone3DConfigurationHP3D {
      get {
	return (TypeHeadphone3dHp3d) __GetValueUInt(5, "value__headphone_3d_configuration_hp_3d");
      }
      set {
	__SetValueUInt(5, "value__headphone_3d_configuration_hp_3d", (uint) value);
      }
    }
    
    public enum TypeHeadphone3dHp3den : byte
    {
      Headphone3DDisabled = 0x00,
      Headphone3DEnabled = 0x01
    }
 
    public TypeHeadphone3dHp3den	Headphone3DConfigurationHP3DEN {
      get {
	return (TypeHeadphone3dHp3den) __GetValueUInt(5, "value__headphone_3d_configuration_hp_3den");
      }
      set {
	__SetValueUInt(5, "value__headphone_3d_configuration_hp_3den", (uint) value);
      }
    }
    
    /// <summary>
    /// The loudspeaker 3D properties on group index 6 reuse the headphone enum types for
    /// attenuation, frequency, mix and effect width. Only the enable field has its own type,
    /// TypeLoudspeaker3dLs3den.
    /// </summary>
    public TypeHeadphone3dHp3dattn	Loudspeaker3DConfigurationLS3DATTN {
      get {
	return (TypeHeadphone3dHp3dattn) __GetValueUInt(6, "value__loudspeaker_3d_configuration_ls_3dattn");
      }
      set {
	__SetValueUInt(6, "value__loudspeaker_3d_configuration_ls_3dattn", (uint) value);
      }
    }
    
    public TypeHeadphone3dHp3dfreq45	Loudspeaker3DConfigurationLS3DFREQ {
      get {
	return (TypeHeadphone3dHp3dfreq45) __GetValueUInt(6, "value__loudspeaker_3d_configuration_ls_3dfreq");
      }
      set {
	__SetValueUInt(6, "value__loudspeaker_3d_configuration_ls_3dfreq", (uint) value);
      }
    }
    
    public TypeHeadphone3dHp3dfreq23	Loudspeaker3DConfigurationLS3DMIX {
      get {
	return (TypeHeadphone3dHp3dfreq23) __GetValueUInt(6, "value__loudspeaker_3d_configuration_ls_3dmix");
      }
      set {
	__SetValueUInt(6, "value__loudspeaker_3d_configuration_ls_3dmix", (uint) value);
      }
    }
    
    public TypeHeadphone3dHp3d		Loudspeaker3DConfigurationLS3D {
      get {
	return (TypeHeadphone3dHp3d) __GetValueUInt(6, "value__loudspeaker_3d_configuration_ls_3d");
      }
      set {
	__SetValueUInt(6, "value__loudspeaker_3d_configuration_ls_3d", (uint) value);
      }
    }
    
    public enum TypeLoudspeaker3dLs3den : byte
    {
      Loudspeaker3DDisabled = 0x00,
      Loudspeaker3DEnabled = 0x01
    }
 
    public TypeLoudspeaker3dLs3den	Loudspeaker3DConfigurationLS3DEN {
      get {
	return (TypeLoudspeaker3dLs3den) __GetValueUInt(6, "value__loudspeaker_3d_configuration_ls_3den");
      }
      set {
	__SetValueUInt(6, "value__loudspeaker_3d_configuration_ls_3den", (uint) value);
      }
    }
    
    /// <summary>
    /// Covers raw values 0x00 to 0x1F. From 0x09 upward each raw step adds 1.5 to the name, so 0x13
    /// is Value_0 and 0x1F is Value_18 (12 steps × 1.5). Below 0x09 the steps are larger and
    /// uneven.
    /// </summary>
    public enum TypeHeadphoneVolume : byte
    {
      Value_M_59 = 0x00,
      Value_M_48 = 0x01,
      Value_M_40_5 = 0x02,
      Value_M_34_5 = 0x03,
      Value_M_30 = 0x04,
      Value_M_27 = 0x05,
      Value_M_24 = 0x06,
      Value_M_21 = 0x07,
      Value_M_18 = 0x08,
      Value_M_15 = 0x09,
      Value_M_13_5 = 0x0A,
      Value_M_12 = 0x0B,
      Value_M_10_5 = 0x0C,
      Value_M_9 = 0x0D,
      Value_M_7_5 = 0x0E,
      Value_M_6 = 0x0F,
      Value_M_4_5 = 0x10,
      Value_M_3 = 0x11,
      Value_M_1_5 = 0x12,
      Value_0 = 0x13,
      Value_1_5 = 0x14,
      Value_3 = 0x15,
      Value_4_5 = 0x16,
      Value_6 = 0x17,
      Value_7_5 = 0x18,
      Value_9 = 0x19,
      Value_10_5 = 0x1A,
      Value_12 = 0x1B,
      Value_13_5 = 0x1C,
      Value_15 = 0x1D,
      Value_16_5 = 0x1E,
      Value_18 = 0x1F
    }
 
    /// <summary>
    /// Sole property on index 7. For example, assigning Value_0 writes raw 0x13 (19) into
    /// value__headphone_volume_control, then sends or queues group 7.
    /// </summary>
    public TypeHeadphoneVolume		HeadphoneVolumeControl {
      get {
	return (TypeHeadphoneVolume) __GetValueUInt(7, "value__headphone_volume_control");
      }
      set {
	__SetValueUInt(7, "value__headphone_volume_control", (uint) value);
      }
    }
    
    /// <summary>
    /// Uses the same 1.5 step from 0x09 upward, but offset. 0x0F is Value_0, and 0x1F is Value_24
    /// (16 steps × 1.5).
    /// </summary>
    public enum TypeLoudspeakerVolume : byte
    {
      Value_M_53 = 0x00,
      Value_M_42 = 0x01,
      Value_M_34_5 = 0x02,
      Value_M_28_5 = 0x03,
      Value_M_24 = 0x04,
      Value_M_21 = 0x05,
      Value_M_18 = 0x06,
      Value_M_15 = 0x07,
      Value_M_12 = 0x08,
      Value_M_9 = 0x09,
      Value_M_7_5 = 0x0A,
      Value_M_6 = 0x0B,
      Value_M_4_5 = 0x0C,
      Value_M_3 = 0x0D,
      Value_M_1_5 = 0x0E,
      Value_0 = 0x0F,
      Value_1_5 = 0x10,
      Value_3 = 0x11,
      Value_4_5 = 0x12,
      Value_6 = 0x13,
      Value_7_5 = 0x14,
      Value_9 = 0x15,
      Value_10_5 = 0x16,
      Value_12 = 0x17,
      Value_13_5 = 0x18,
      Value_15 = 0x19,
      Value_16_5 = 0x1A,
      Value_18 = 0x1B,
      Value_19_5 = 0x1C,
      Value_21 = 0x1D,
      Value_22_5 = 0x1E,
      Value_24 = 0x1F
    }
 
    /// <summary>
    /// Sole property on index 8, so it moves independently of the headphone volume on index 7.
    /// </summary>
    public TypeLoudspeakerVolume	LoudspeakerVolumeControl {
      get {
	return (TypeLoudspeakerVolume) __GetValueUInt(8, "value__loudspeaker_volume_control");
      }
      set {
	__SetValueUInt(8, "value__loudspeaker_volume_control", (uint) value);
      }
    }
    
    
    /// <summary>
    /// The six CMP properties each own a group, indices 9 to 14, and expose the raw field as a
    /// byte. The getter's cast keeps only the low eight bits of the decoded uint, and the setter
    /// widens the byte, so 0 to 255 is the settable range.
    /// </summary>
    public byte	CMP0LSB {
      get {
	return (byte) __GetValueUInt(9, "value__cmp_0_lsb");
      }
      set {
	__SetValueUInt(9, "value__cmp_0_lsb", value);
      }
    }
    
    /// <summary>
    /// The LSB and MSB sit in separate groups, so setting a 16-bit pair takes two transfers. With
    /// AutoFlush off, both are queued and Flush sends them in index order, LSB before MSB.
    /// </summary>
    public byte	CMP0MSB {
      get {
	return (byte) __GetValueUInt(10, "value__cmp_0_msb");
      }
      set {
	__SetValueUInt(10, "value__cmp_0_msb", value);
      }
    }
    
    public byte	CMP1LSB {
      get {
	return (byte) __GetValueUInt(11, "value__cmp_1_lsb");
      }
      set {
	__SetValueUInt(11, "value__cmp_1_lsb", value);
      }
    }
    
    public byte	CMP1MSB {
      get {
	return (byte) __GetValueUInt(12, "value__cmp_1_msb");
      }
      set {
	__SetValueUInt(12, "value__cmp_1_msb", value);
      }
    }
    
    public byte	CMP2LSB {
      get {
	return (byte) __GetValueUInt(13, "value__cmp_2_lsb");
      }
      set {
	__SetValueUInt(13, "value__cmp_2_lsb", value);
      }
    }
    
    public byte	CMP2MSB {
      get {
	return (byte) __GetValueUInt(14, "value__cmp_2_msb");
      }
      set {
	__SetValueUInt(14, "value__cmp_2_msb", value);
      }
    }
    

    

 
    
    /// <summary>
    /// Resolves a group by id and fills slot idx of both message arrays. A FindIndexById result of
    /// -1 means the loaded file has no such group, so the exception makes construction fail rather
    /// than leave a null slot for a later getter or setter to dereference.
    /// </summary>
    private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call) {
      int group_index = value_groups.FindIndexById(id);
      if (group_index == -1) {
	throw new Exception("This class has been created using an other version of the DORLENEX file.");
      }
      m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[group_index]);
      if (process_call == false) {
	// Each message is built for this device address from the same value group. The separate
	// receive object keeps reads from overwriting the buffer that setters fill.
	m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[group_index]);
      }
      else {
	// Sharing one object means a getter's transfer uses the very message the setters write into.
	m_msgs_rx[idx] = m_msgs_tx[idx];
      }
    }
    
    /// <summary>
    /// Runs once, from the constructor. It allocates three parallel arrays of 15 slots, one per
    /// group index used by the properties, and fills every slot before any property can be used.
    /// </summary>
    private void __Init() {
      
      // Asks for the value groups of this device address only; __InitMsgs looks every id up in
      // this list.
      DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

      // The length 15 must match indices 0 to 14 used below and by the properties. Flush also
      // loops over m_tx_flush_needed.Length.
      m_msgs_tx = new DorlenexMasterMessageTx[15];
      m_msgs_rx = new DorlenexMasterMessage[15];
      m_tx_flush_needed = new bool[15];

      // The group found by each id must also hold every other field id that properties use with
      // the same index, because those ids are resolved inside this group's messages by
      // get_DataAsUInt and set_DataAsUInt.
      __InitMsgs(value_groups, 0, "value__mode_control_ext_ref", false);
      __InitMsgs(value_groups, 1, "value__clock_control_dac_dither_off", false);
      __InitMsgs(value_groups, 2, "value__charge_pump_clock", false);
      __InitMsgs(value_groups, 3, "value__i2s_mode_i2s_wrd", false);
      __InitMsgs(value_groups, 4, "value__i2s_clock_i2s_clk", false);
      __InitMsgs(value_groups, 5, "value__headphone_3d_configuration_hp_3dattn", false);
      __InitMsgs(value_groups, 6, "value__loudspeaker_3d_configuration_ls_3dattn", false);
      __InitMsgs(value_groups, 7, "value__headphone_volume_control", false);
      __InitMsgs(value_groups, 8, "value__loudspeaker_volume_control", false);
      __InitMsgs(value_groups, 9, "value__cmp_0_lsb", false);
      __InitMsgs(value_groups, 10, "value__cmp_0_msb", false);
      __InitMsgs(value_groups, 11, "value__cmp_1_lsb", false);
      __InitMsgs(value_groups, 12, "value__cmp_1_msb", false);
      __InitMsgs(value_groups, 13, "value__cmp_2_lsb", false);
      __InitMsgs(value_groups, 14, "value__cmp_2_msb", false);

      // Seeds every transmit buffer with the group's default data. Reads land in the separate
      // receive messages and never update these buffers, so a field a setter has not touched goes
      // out with whatever its transmit buffer holds.
      foreach (DorlenexMasterMessageTx msg in m_msgs_tx) {
	msg.SetDefaultData();
      }
    }
    
    /// <summary>
    /// Shared tail of every setter. It sends the group now, or, with AutoFlush off, only flags the
    /// index, so several writes to one group while off cost a single transfer at Flush.
    /// </summary>
    private void __TransferDataTx(int idx) {
      if(m_tx_auto_flush == true) {
	m_dorlenex_master.TransferData(m_msgs_tx[idx]);
      }
      else {
	m_tx_flush_needed[idx] = true;
      }
    }

    /// <summary>
    /// Every getter is a bus read: the receive message is transferred first, so the decoded field
    /// comes from the device. With AutoFlush off, writes still pending in m_msgs_tx are not on the
    /// device, so a read does not show them until Flush.
    /// </summary>
    private uint __GetValueUInt(int idx, string id) {
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      return m_msgs_rx[idx].get_DataAsUInt(id);
    }

    /// <summary>
    /// The field is written into the transmit buffer before __TransferDataTx runs, so the transfer
    /// or later flush carries the new value. The id must belong to the group at idx.
    /// </summary>
    private void __SetValueUInt(int idx, string id, uint value) {
      m_msgs_tx[idx].set_DataAsUInt(id, value);
      __TransferDataTx(idx);
    }
    
    /// <summary>
    /// Cause all the write messages to the device to be sent on the I2C bus.
    /// </summary>
    public void Flush() {
      // Walks indices in ascending order, so groups go out from 0 to 14 whatever order the setters
      // ran in. Only flagged groups are sent, so an idle Flush does no bus traffic.
      for (int idx = 0; idx < m_tx_flush_needed.Length; idx++) {
	if (m_tx_flush_needed[idx] == true) {
	  m_dorlenex_master.TransferData(m_msgs_tx[idx]);
	  // The flag is cleared only after its transfer returns. A transfer that throws leaves that
	  // index and every later one still pending for the next Flush.
	  m_tx_flush_needed[idx] = false;
	}
      }
    }
    
    /// <summary>
    /// Setting true calls Flush, so queued writes go out at once. Setting false sends nothing and
    /// only changes where later setters put their data. Setting true again while already true still
    /// runs Flush, which sends only groups still flagged.
    /// </summary>
    public bool AutoFlush {
      get {
	return m_tx_auto_flush;
      }
      set {
	m_tx_auto_flush = value;
	if (m_tx_auto_flush == true) {
	  Flush();
	}
      }
    }
  };
}

/*
 * Exposes the fields of a device's registers, reached over I2C through one DorlenexMaster, as
 * typed C# properties. The constructor binds the DORLENEX file to the address, and __Init then
 * looks up 22 value groups by id. For each index it builds one tx message and one separate rx
 * message, and gives every tx message its default data. Each getter transfers its rx message and
 * reads one named field from it. Each setter changes one field in the cached tx message and sends
 * the whole group, or, when AutoFlush is off, marks the index so Flush sends it later.
 */
namespace brabevex.Dorlenex.ST
{
  /// <summary>
  /// Each property reads or writes one field of a device register through the DORLENEX description of
  /// "lis331hh.dorlenex". Each register has one tx and one rx message, and writes can be held back until
  /// Flush.
  /// </summary>
  public class Lis331hh
  {
    private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
    /// <summary>
    /// Every bus transfer, read or write, goes through this one master, which is built in the
    /// constructor.
    /// </summary>
    private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
    /// <summary>
    /// Every message is built for this address, so it must be stored before __Init runs; the
    /// constructor does that one line before calling __Init.
    /// </summary>
    private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
    /// <summary>
    /// Write buffers, one for each index from 0 to 21. Each keeps the last value set for every
    /// field of its group, so a setter also sends these cached values for the fields it does not
    /// touch, not what the device currently holds.
    /// </summary>
    private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
    /// <summary>
    /// Typed as the base message class so that a slot can hold either its own rx message or, for a
    /// process call, the tx message itself; __Init passes false for every group, so each slot gets
    /// its own rx message.
    /// </summary>
    private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
    /// <summary>
    /// True sends each write at once; false holds writes until Flush. It starts as true.
    /// </summary>
    private bool m_tx_auto_flush;
    /// <summary>
    /// Marks each index whose tx message holds data not yet sent. Only __TransferDataTx sets a
    /// flag, and only while AutoFlush is off; Flush clears it.
    /// </summary>
    private bool[] m_tx_flush_needed;
    /// <summary>
    /// Construction throws from __InitMsgs if any of the 22 expected group ids is missing from the
    /// DORLENEX file, so no partly built instance is returned.
    /// </summary>
    public Lis331hh
    (
      brabevex.I2cApi.DotNet.Board board,
      brabevex.I2cApi.DotNet.I2cAddress i2c_addr,
      string dorlenex_directory)
    {
      // The directory has to be in the map before the DORLENEX file is bound to the address and before
      // the map is handed to DorlenexMaster.
      m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "lis331hh.dorlenex");
      m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
      m_i2c_addr = i2c_addr;
      // Writes take effect at once until a caller turns AutoFlush off.
      m_tx_auto_flush = true;
      // Runs last because it needs both the master and the address stored above.
      __Init();
    }
    /// <summary>
    /// The seven members cover the values 0 to 6. A read of any other value gives an unnamed
    /// CtrlReg1Pm, because enum casts in C# do not check the range.
    /// </summary>
    public enum CtrlReg1Pm : byte
    {
      PowerDown = 0x00,
      NormalModeODR = 0x01, /* 0b001 */
      LowPower05 = 0x02, /* 0b010 */
      LowPower1 = 0x03, /* 0b011 */
      LowPower2 = 0x04, /* 0b100 */
      LowPower5 = 0x05, /* 0b101 */
      LowPower10 = 0x06, /* 0b110 */
    }
    /// <summary>
    /// Reading transfers group 0 from the device again. Writing sends all of group 0, using the
    /// cached tx values for the DR and axis-enable fields.
    /// </summary>
    public CtrlReg1Pm CTRLREG1PM
    {
      get
      {
        // The uint field is first narrowed to byte because byte is the enum's underlying type.
        return (CtrlReg1Pm)(byte)__GetValueUInt(0, "value__ctrl_reg1_pm");
      }
      set
      {
        __SetValueUInt(0, "value__ctrl_reg1_pm", (byte)value);
      }
    }
    public enum CtrlReg1Dr : byte
    {
      ODR50 = 0x00,
      ODR100 = 0x01, /* 0b01 */
      ODR400 = 0x02, /* 0b10 */
      ODR1000 = 0x03, /* 0b11 */
    }
    /// <summary>
    /// Shares index 0 with PM and the three enable bits. Setting DR to ODR400 therefore also sends
    /// whatever PM was last set, or its default, from the tx message.
    /// </summary>
    public CtrlReg1Dr CTRLREG1DR
    {
      get
      {
        return (CtrlReg1Dr)(byte)__GetValueUInt(0, "value__ctrl_reg1_dr");
      }
      set
      {
        __SetValueUInt(0, "value__ctrl_reg1_dr", (byte)value);
      }
    }
    /// <summary>
    /// Shared one-bit off and on values, used by the axis-enable, self-test and interrupt-enable
    /// fields in several groups.
    /// </summary>
    public enum Disabled0Enabled1 : byte
    {
      Disabled = 0x00,
      Enabled = 0x01, /* 0b1 */
    }
    public Disabled0Enabled1 CTRLREG1Zen
    {
      get
      {
        return (Disabled0Enabled1)(byte)__GetValueUInt(0, "value__ctrl_reg1_zen");
      }
      set
      {
        __SetValueUInt(0, "value__ctrl_reg1_zen", (byte)value);
      }
    }
    public Disabled0Enabled1 CTRLREG1Yen
    {
      get
      {
        return (Disabled0Enabled1)(byte)__GetValueUInt(0, "value__ctrl_reg1_yen");
      }
      set
      {
        __SetValueUInt(0, "value__ctrl_reg1_yen", (byte)value);
      }
    }
    public Disabled0Enabled1 CTRLREG1Xen
    {
      get
      {
        return (Disabled0Enabled1)(byte)__GetValueUInt(0, "value__ctrl_reg1_xen");
      }
      set
      {
        __SetValueUInt(0, "value__ctrl_reg1_xen", (byte)value);
      }
    }
    public enum CtrlReg2Boot : byte
    {
      NormalMode = 0x00,
      RebootMemoryContent = 0x01, /* 0b1 */
    }
    /// <summary>
    /// Setting RebootMemoryContent stays in the tx cache. Any later write to another group 1 field
    /// sends it again unless this property is set back to NormalMode first.
    /// </summary>
    public CtrlReg2Boot CTRLREG2BOOT
    {
      get
      {
        return (CtrlReg2Boot)(byte)__GetValueUInt(1, "value__ctrl_reg2_boot");
      }
      set
      {
        __SetValueUInt(1, "value__ctrl_reg2_boot", (byte)value);
      }
    }
    /// <summary>
    /// Value 2 is named NormalMode__1 because an enum cannot use the name NormalMode twice; value 3
    /// has no member.
    /// </summary>
    public enum CtrlReg2Hpm : byte
    {
      NormalMode = 0x00,
      ReferenceSignalForFiltering = 0x01, /* 0b01 */
      NormalMode__1 = 0x02, /* 0b10 */
    }
    public CtrlReg2Hpm CTRLREG2HPM
    {
      get
      {
        return (CtrlReg2Hpm)(byte)__GetValueUInt(1, "value__ctrl_reg2_hpm");
      }
      set
      {
        __SetValueUInt(1, "value__ctrl_reg2_hpm", (byte)value);
      }
    }
    public enum CtrlReg2Fds : byte
    {
      InternalFilterBypassed = 0x00,
      DataFromInternalFilterSentToOutputRegister = 0x01, /* 0b1 */
    }
    public CtrlReg2Fds CTRLREG2FDS
    {
      get
      {
        return (CtrlReg2Fds)(byte)__GetValueUInt(1, "value__ctrl_reg2_fds");
      }
      set
      {
        __SetValueUInt(1, "value__ctrl_reg2_fds", (byte)value);
      }
    }
    public enum CtrlReg2Hpen : byte
    {
      FilterBypassed = 0x00,
      FilterEnabled = 0x01, /* 0b1 */
    }
    /// <summary>
    /// HPen2 and HPen1 are two separate fields of group 1 that share one enum type; setting one
    /// resends the cached value of the other.
    /// </summary>
    public CtrlReg2Hpen CTRLREG2HPen2
    {
      get
      {
        return (CtrlReg2Hpen)(byte)__GetValueUInt(1, "value__ctrl_reg2_hpen2");
      }
      set
      {
        __SetValueUInt(1, "value__ctrl_reg2_hpen2", (byte)value);
      }
    }
    public CtrlReg2Hpen CTRLREG2HPen1
    {
      get
      {
        return (CtrlReg2Hpen)(byte)__GetValueUInt(1, "value__ctrl_reg2_hpen1");
      }
      set
      {
        __SetValueUInt(1, "value__ctrl_reg2_hpen1", (byte)value);
      }
    }
    /// <summary>
    /// The Value_ prefix is there because a C# identifier cannot start with a digit.
    /// </summary>
    public enum CtrlReg2Hpcf : byte
    {
      Value_8 = 0x00,
      Value_16 = 0x01, /* 0b01 */
      Value_32 = 0x02, /* 0b10 */
      Value_64 = 0x03, /* 0b11 */
    }
    public CtrlReg2Hpcf CTRLREG2HPCF
    {
      get
      {
        return (CtrlReg2Hpcf)(byte)__GetValueUInt(1, "value__ctrl_reg2_hpcf");
      }
      set
      {
        __SetValueUInt(1, "value__ctrl_reg2_hpcf", (byte)value);
      }
    }
    public enum CtrlReg3Ihl : byte
    {
      ActiveHigh = 0x00,
      ActiveLow = 0x01, /* 0b1 */
    }
    /// <summary>
    /// Group 2 holds the interrupt pin settings; all six of its properties send the same tx
    /// message.
    /// </summary>
    public CtrlReg3Ihl CTRLREG3IHL
    {
      get
      {
        return (CtrlReg3Ihl)(byte)__GetValueUInt(2, "value__ctrl_reg3_ihl");
      }
      set
      {
        __SetValueUInt(2, "value__ctrl_reg3_ihl", (byte)value);
      }
    }
    public enum CtrlReg3PpOd : byte
    {
      PushPull = 0x00,
      OpenDrain = 0x01, /* 0b1 */
    }
    public CtrlReg3PpOd CTRLREG3PPOD
    {
      get
      {
        return (CtrlReg3PpOd)(byte)__GetValueUInt(2, "value__ctrl_reg3_pp_od");
      }
      set
      {
        __SetValueUInt(2, "value__ctrl_reg3_pp_od", (byte)value);
      }
    }
    public enum CtrlReg3Lir : byte
    {
      NotLatched = 0x00,
      Latched = 0x01, /* 0b1 */
    }
    public CtrlReg3Lir CTRLREG3LIR2
    {
      get
      {
        return (CtrlReg3Lir)(byte)__GetValueUInt(2, "value__ctrl_reg3_lir2");
      }
      set
      {
        __SetValueUInt(2, "value__ctrl_reg3_lir2", (byte)value);
      }
    }
    /// <summary>
    /// Uses the same codes as CtrlReg3I1Cfg, except that value 0 names interrupt 2's own source.
    /// </summary>
    public enum CtrlReg3I2Cfg : byte
    {
      Interrupt2Source = 0x00,
      Interrupt1SourceORInterrupt2Source = 0x01, /* 0b01 */
      DataReady = 0x02, /* 0b10 */
      BootRunning = 0x03, /* 0b11 */
    }
    public CtrlReg3I2Cfg CTRLREG3I2CFG
    {
      get
      {
        return (CtrlReg3I2Cfg)(byte)__GetValueUInt(2, "value__ctrl_reg3_i2_cfg");
      }
      set
      {
        __SetValueUInt(2, "value__ctrl_reg3_i2_cfg", (byte)value);
      }
    }
    public CtrlReg3Lir CTRLREG3LIR1
    {
      get
      {
        return (CtrlReg3Lir)(byte)__GetValueUInt(2, "value__ctrl_reg3_lir1");
      }
      set
      {
        __SetValueUInt(2, "value__ctrl_reg3_lir1", (byte)value);
      }
    }
    public enum CtrlReg3I1Cfg : byte
    {
      Interrupt1Source = 0x00,
      Interrupt1SourceORInterrupt2Source = 0x01, /* 0b01 */
      DataReady = 0x02, /* 0b10 */
      BootRunning = 0x03, /* 0b11 */
    }
    public CtrlReg3I1Cfg CTRLREG3I1CFG
    {
      get
      {
        return (CtrlReg3I1Cfg)(byte)__GetValueUInt(2, "value__ctrl_reg3_i1_cfg");
      }
      set
      {
        __SetValueUInt(2, "value__ctrl_reg3_i1_cfg", (byte)value);
      }
    }
    public enum CtrlReg4Bdu : byte
    {
      ContinuosUpdate = 0x00,
      NotUpdated = 0x01, /* 0b1 */
    }
    /// <summary>
    /// Group 3 starts here; BDU, BLE, FS, STsign, ST and SIM all share index 3.
    /// </summary>
    public CtrlReg4Bdu CTRLREG4BDU
    {
      get
      {
        return (CtrlReg4Bdu)(byte)__GetValueUInt(3, "value__ctrl_reg4_bdu");
      }
      set
      {
        __SetValueUInt(3, "value__ctrl_reg4_bdu", (byte)value);
      }
    }
    public enum CtrlReg4Ble : byte
    {
      LSBLowerAddress = 0x00,
      MSBLowerAddress = 0x01, /* 0b1 */
    }
    public CtrlReg4Ble CTRLREG4BLE
    {
      get
      {
        return (CtrlReg4Ble)(byte)__GetValueUInt(3, "value__ctrl_reg4_ble");
      }
      set
      {
        __SetValueUInt(3, "value__ctrl_reg4_ble", (byte)value);
      }
    }
    /// <summary>
    /// Value 2 is named Reserved, and the setter still sends it if a caller asks for it.
    /// </summary>
    public enum CtrlReg4Fs : byte
    {
      Value_6G = 0x00,
      Value_12G = 0x01, /* 0b01 */
      Reserved = 0x02, /* 0b10 */
      Value_24G = 0x03, /* 0b11 */
    }
    public CtrlReg4Fs CTRLREG4FS
    {
      get
      {
        return (CtrlReg4Fs)(byte)__GetValueUInt(3, "value__ctrl_reg4_fs");
      }
      set
      {
        __SetValueUInt(3, "value__ctrl_reg4_fs", (byte)value);
      }
    }
    public enum CtrlReg4Stsign : byte
    {
      SelfTestPlus = 0x00,
      SelfTestMinus = 0x01, /* 0b1 */
    }
    public CtrlReg4Stsign CTRLREG4STsign
    {
      get
      {
        return (CtrlReg4Stsign)(byte)__GetValueUInt(3, "value__ctrl_reg4_stsign");
      }
      set
      {
        __SetValueUInt(3, "value__ctrl_reg4_stsign", (byte)value);
      }
    }
    public Disabled0Enabled1 CTRLREG4ST
    {
      get
      {
        return (Disabled0Enabled1)(byte)__GetValueUInt(3, "value__ctrl_reg4_st");
      }
      set
      {
        __SetValueUInt(3, "value__ctrl_reg4_st", (byte)value);
      }
    }
    public enum CtrlReg4Sim : byte
    {
      Value_4WireInterface = 0x00,
      Value_3WireInterface = 0x01, /* 0b1 */
    }
    public CtrlReg4Sim CTRLREG4SIM
    {
      get
      {
        return (CtrlReg4Sim)(byte)__GetValueUInt(3, "value__ctrl_reg4_sim");
      }
      set
      {
        __SetValueUInt(3, "value__ctrl_reg4_sim", (byte)value);
      }
    }
    /// <summary>
    /// Only the values 0, 1 and 3 have members. A read of 2 returns an unnamed value and does not
    /// throw.
    /// </summary>
    public enum CtrlReg5TurnOn : byte
    {
      Disabled = 0x00,
      Reserved = 0x01, /* 0b01 */
      Enabled = 0x03, /* 0b11 */
    }
    public CtrlReg5TurnOn CTRLREG5TurnOn
    {
      get
      {
        return (CtrlReg5TurnOn)(byte)__GetValueUInt(4, "value__ctrl_reg5_turnon");
      }
      set
      {
        __SetValueUInt(4, "value__ctrl_reg5_turnon", (byte)value);
      }
    }
    /// <summary>
    /// Sends group 5's tx message as it stands, with no field changed, so only the transfer itself
    /// matters. With AutoFlush off, several calls before Flush become a single transfer because the
    /// flag is a bool.
    /// </summary>
    public void HPFILTERRESET()
    {
      __TriggerValueEmpty(5);
    }
    /// <summary>
    /// The byte widens to uint implicitly, so the setter needs no cast, unlike the enum setters.
    /// </summary>
    public byte REFERENCE
    {
      get
      {
        return (byte)__GetValueUInt(6, "value__reference");
      }
      set
      {
        __SetValueUInt(6, "value__reference", value);
      }
    }
    public enum StatusRegOr : byte
    {
      NoOverrun = 0x00,
      Overrun = 0x01, /* 0b1 */
    }
    /// <summary>
    /// Group 7 has getters only, so nothing ever sets its flush flag and its tx message is never
    /// sent.
    /// </summary>
    public StatusRegOr STATUSREGZYXOR
    {
      get
      {
        return (StatusRegOr)(byte)__GetValueUInt(7, "value__status_reg_zyxor");
      }
    }
    public StatusRegOr STATUSREGZOR
    {
      get
      {
        return (StatusRegOr)(byte)__GetValueUInt(7, "value__status_reg_zor");
      }
    }
    public StatusRegOr STATUSREGYOR
    {
      get
      {
        return (StatusRegOr)(byte)__GetValueUInt(7, "value__status_reg_yor");
      }
    }
    public StatusRegOr STATUSREGXOR
    {
      get
      {
        return (StatusRegOr)(byte)__GetValueUInt(7, "value__status_reg_xor");
      }
    }
    public enum StatusRegDa : byte
    {
      NewDataNotAvailable = 0x00,
      NewDataAvailable = 0x01, /* 0b1 */
    }
    /// <summary>
    /// Each status getter makes its own transfer. Reading ZYXDA and then XDA reads group 7 twice,
    /// so the two results can come from different transfers.
    /// </summary>
    public StatusRegDa STATUSREGZYXDA
    {
      get
      {
        return (StatusRegDa)(byte)__GetValueUInt(7, "value__status_reg_zyxda");
      }
    }
    public StatusRegDa STATUSREGZDA
    {
      get
      {
        return (StatusRegDa)(byte)__GetValueUInt(7, "value__status_reg_zda");
      }
    }
    public StatusRegDa STATUSREGYDA
    {
      get
      {
        return (StatusRegDa)(byte)__GetValueUInt(7, "value__status_reg_yda");
      }
    }
    public StatusRegDa STATUSREGXDA
    {
      get
      {
        return (StatusRegDa)(byte)__GetValueUInt(7, "value__status_reg_xda");
      }
    }
    /// <summary>
    /// Each output byte is its own group with its own transfer. Building one value from OUTXL and
    /// OUTXH takes two separate reads.
    /// </summary>
    public byte OUTXL
    {
      get
      {
        return (byte)__GetValueUInt(8, "value__out_x_l");
      }
    }
    public byte OUTXH
    {
      get
      {
        return (byte)__GetValueUInt(9, "value__out_x_h");
      }
    }
    public byte OUTYL
    {
      get
      {
        return (byte)__GetValueUInt(10, "value__out_y_l");
      }
    }
    public byte OUTYH
    {
      get
      {
        return (byte)__GetValueUInt(11, "value__out_y_h");
      }
    }
    public byte OUTZL
    {
      get
      {
        return (byte)__GetValueUInt(12, "value__out_z_l");
      }
    }
    public byte OUTZH
    {
      get
      {
        return (byte)__GetValueUInt(13, "value__out_z_h");
      }
    }
    public enum IntCfgAoi6d : byte
    {
      ORCombinationOfInterruptEvents = 0x00,
      Value_6DirectionMovementRecognition = 0x01, /* 0b01 */
      ANDCombinationOfInterruptEvents = 0x02, /* 0b10 */
      Value_6DirectionPositionRecognition = 0x03, /* 0b11 */
    }
    /// <summary>
    /// Group 14 holds the combine mode and six per-axis high and low enables for the first
    /// interrupt; setting any one of them sends all seven cached fields.
    /// </summary>
    public IntCfgAoi6d INT1CFGAOI6D
    {
      get
      {
        return (IntCfgAoi6d)(byte)__GetValueUInt(14, "value__int1_cfg_aoi6d");
      }
      set
      {
        __SetValueUInt(14, "value__int1_cfg_aoi6d", (byte)value);
      }
    }
    public Disabled0Enabled1 INT1CFGZHIE
    {
      get
      {
        return (Disabled0Enabled1)(byte)__GetValueUInt(14, "value__int1_cfg_zhie");
      }
      set
      {
        __SetValueUInt(14, "value__int1_cfg_zhie", (byte)value);
      }
    }
    public Disabled0Enabled1 INT1CFGZLIE
    {
      get
      {
        return (Disabled0Enabled1)(byte)__GetValueUInt(14, "value__int1_cfg_zlie");
      }
      set
      {
        __SetValueUInt(14, "value__int1_cfg_zlie", (byte)value);
      }
    }
    public Disabled0Enabled1 INT1CFGYHIE
    {
      get
      {
        return (Disabled0Enabled1)(byte)__GetValueUInt(14, "value__int1_cfg_yhie");
      }
      set
      {
        __SetValueUInt(14, "value__int1_cfg_yhie", (byte)value);
      }
    }
    public Disabled0Enabled1 INT1CFGYLIE
    {
      get
      {
        return (Disabled0Enabled1)(byte)__GetValueUInt(14, "value__int1_cfg_ylie");
      }
      set
      {
        __SetValueUInt(14, "value__int1_cfg_ylie", (byte)value);
      }
    }
    public Disabled0Enabled1 INT1CFGXHIE
    {
      get
      {
        return (Disabled0Enabled1)(byte)__GetValueUInt(14, "value__int1_cfg_xhie");
      }
      set
      {
        __SetValueUInt(14, "value__int1_cfg_xhie", (byte)value);
      }
    }
    public Disabled0Enabled1 INT1CFGXLIE
    {
      get
      {
        return (Disabled0Enabled1)(byte)__GetValueUInt(14, "value__int1_cfg_xlie");
      }
      set
      {
        __SetValueUInt(14, "value__int1_cfg_xlie", (byte)value);
      }
    }
    public enum IntSrc : byte
    {
      NoInterrupt = 0x00,
      Interrupt = 0x01, /* 0b1 */
    }
    /// <summary>
    /// Group 15 is read-only; each of its seven getters makes its own transfer.
    /// </summary>
    public IntSrc INT1SRCIA
    {
      get
      {
        return (IntSrc)(byte)__GetValueUInt(15, "value__int1_src_ia");
      }
    }
    public IntSrc INT1SRCZH
    {
      get
      {
        return (IntSrc)(byte)__GetValueUInt(15, "value__int1_src_zh");
      }
    }
    public IntSrc INT1SRCZL
    {
      get
      {
        return (IntSrc)(byte)__GetValueUInt(15, "value__int1_src_zl");
      }
    }
    public IntSrc INT1SRCYH
    {
      get
      {
        return (IntSrc)(byte)__GetValueUInt(15, "value__int1_src_yh");
      }
    }
    public IntSrc INT1SRCYL
    {
      get
      {
        return (IntSrc)(byte)__GetValueUInt(15, "value__int1_src_yl");
      }
    }
    public IntSrc INT1SRCXH
    {
      get
      {
        return (IntSrc)(byte)__GetValueUInt(15, "value__int1_src_xh");
      }
    }
    public IntSrc INT1SRCXL
    {
      get
      {
        return (IntSrc)(byte)__GetValueUInt(15, "value__int1_src_xl");
      }
    }
    /// <summary>
    /// Groups 16 and 17 each hold a single byte field, so a write sends only that byte.
    /// </summary>
    public byte INT1THS
    {
      get
      {
        return (byte)__GetValueUInt(16, "value__int1_ths");
      }
      set
      {
        __SetValueUInt(16, "value__int1_ths", value);
      }
    }
    public byte INT1DURATION
    {
      get
      {
        return (byte)__GetValueUInt(17, "value__int1_duration");
      }
      set
      {
        __SetValueUInt(17, "value__int1_duration", value);
      }
    }
    /// <summary>
    /// Uses group 18, which has the same fields as group 14 but serves the second interrupt.
    /// </summary>
    public IntCfgAoi6d INT2CFGAOI6D
    {
      get
      {
        return (IntCfgAoi6d)(byte)__GetValueUInt(18, "value__int2_cfg_aoi6d");
      }
      set
      {
        __SetValueUInt(18, "value__int2_cfg_aoi6d", (byte)value);
      }
    }
    public Disabled0Enabled1 INT2CFGZHIE
    {
      get
      {
        return (Disabled0Enabled1)(byte)__GetValueUInt(18, "value__int2_cfg_zhie");
      }
      set
      {
        __SetValueUInt(18, "value__int2_cfg_zhie", (byte)value);
      }
    }
    public Disabled0Enabled1 INT2CFGZLIE
    {
      get
      {
        return (Disabled0Enabled1)(byte)__GetValueUInt(18, "value__int2_cfg_zlie");
      }
      set
      {
        __SetValueUInt(18, "value__int2_cfg_zlie", (byte)value);
      }
    }
    public Disabled0Enabled1 INT2CFGYHIE
    {
      get
      {
        return (Disabled0Enabled1)(byte)__GetValueUInt(18, "value__int2_cfg_yhie");
      }
      set
      {
        __SetValueUInt(18, "value__int2_cfg_yhie", (byte)value);
      }
    }
    public Disabled0Enabled1 INT2CFGYLIE
    {
      get
      {
        return (Disabled0Enabled1)(byte)__GetValueUInt(18, "value__int2_cfg_ylie");
      }
      set
      {
        __SetValueUInt(18, "value__int2_cfg_ylie", (byte)value);
      }
    }
    public Disabled0Enabled1 INT2CFGXHIE
    {
      get
      {
        return (Disabled0Enabled1)(byte)__GetValueUInt(18, "value__int2_cfg_xhie");
      }
      set
      {
        __SetValueUInt(18, "value__int2_cfg_xhie", (byte)value);
      }
    }
    public Disabled0Enabled1 INT2CFGXLIE
    {
      get
      {
        return (Disabled0Enabled1)(byte)__GetValueUInt(18, "value__int2_cfg_xlie");
      }
      set
      {
        __SetValueUInt(18, "value__int2_cfg_xlie", (byte)value);
      }
    }
    /// <summary>
    /// Group 19 mirrors group 15 for the second interrupt and likewise has no setters.
    /// </summary>
    public IntSrc INT2SRCIA
    {
      get
      {
        return (IntSrc)(byte)__GetValueUInt(19, "value__int2_src_ia");
      }
    }
    public IntSrc INT2SRCZH
    {
      get
      {
        return (IntSrc)(byte)__GetValueUInt(19, "value__int2_src_zh");
      }
    }
    public IntSrc INT2SRCZL
    {
      get
      {
        return (IntSrc)(byte)__GetValueUInt(19, "value__int2_src_zl");
      }
    }
    public IntSrc INT2SRCYH
    {
      get
      {
        return (IntSrc)(byte)__GetValueUInt(19, "value__int2_src_yh");
      }
    }
    public IntSrc INT2SRCYL
    {
      get
      {
        return (IntSrc)(byte)__GetValueUInt(19, "value__int2_src_yl");
      }
    }
    public IntSrc INT2SRCXH
    {
      get
      {
        return (IntSrc)(byte)__GetValueUInt(19, "value__int2_src_xh");
      }
    }
    public IntSrc INT2SRCXL
    {
      get
      {
        return (IntSrc)(byte)__GetValueUInt(19, "value__int2_src_xl");
      }
    }
    /// <summary>
    /// Groups 20 and 21 are the single-byte threshold and duration of the second interrupt, laid
    /// out like groups 16 and 17.
    /// </summary>
    public byte INT2THS
    {
      get
      {
        return (byte)__GetValueUInt(20, "value__int2_ths");
      }
      set
      {
        __SetValueUInt(20, "value__int2_ths", value);
      }
    }
    public byte INT2DURATION
    {
      get
      {
        return (byte)__GetValueUInt(21, "value__int2_duration");
      }
      set
      {
        __SetValueUInt(21, "value__int2_duration", value);
      }
    }
    /// <summary>
    /// Finds the value group by id and builds the message pair for slot idx. A process_call of true
    /// would put the tx object into the rx slot as well, so reads would go through the write
    /// buffer.
    /// </summary>
    private void
    __InitMsgs
    (
      brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups,
      int idx,
      string id,
      bool process_call)
    {
      // FindIndexById reports a missing id as -1, which is checked next.
      int value_group_idx = value_groups.FindIndexById(id);
      // A missing id means the DORLENEX file loaded does not define the layout this class expects, so
      // construction fails rather than leaving a null slot that would throw later on first access.
      if (value_group_idx == -1)
      { throw new System.Exception("This class has been created using an other version of the DORLENEX file."); }
      m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);
      if (!process_call)
      {
        m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_idx]);
      }
      else
      {
        // Any cast is unnecessary here because m_msgs_rx holds the base message type.
        m_msgs_rx[idx] = m_msgs_tx[idx];
      }
    }
    /// <summary>
    /// All three arrays share the length 22, which must equal the highest index used by the
    /// properties plus one; Flush loops over m_tx_flush_needed.Length.
    /// </summary>
    private void
    __Init()
    {
      brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
      m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[22];
      m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[22];
      m_tx_flush_needed = new bool[22];
      // Each id names a group by one of its fields; the other fields of that group are later read
      // by their own ids from the same message, as the status getters do with index 7.
      __InitMsgs(value_groups, 0 /* ctrl_reg1_pm */, "value__ctrl_reg1_pm", false);
      __InitMsgs(value_groups, 1 /* ctrl_reg2_boot */, "value__ctrl_reg2_boot", false);
      __InitMsgs(value_groups, 2 /* ctrl_reg3_ihl */, "value__ctrl_reg3_ihl", false);
      __InitMsgs(value_groups, 3 /* ctrl_reg4_bdu */, "value__ctrl_reg4_bdu", false);
      __InitMsgs(value_groups, 4 /* ctrl_reg5_turnon */, "value__ctrl_reg5_turnon", false);
      __InitMsgs(value_groups, 5 /* hp_filter_reset */, "value__hp_filter_reset", false);
      __InitMsgs(value_groups, 6 /* reference */, "value__reference", false);
      __InitMsgs(value_groups, 7 /* status_reg_zyxor */, "value__status_reg_zyxor", false);
      __InitMsgs(value_groups, 8 /* out_x_l */, "value__out_x_l", false);
      __InitMsgs(value_groups, 9 /* out_x_h */, "value__out_x_h", false);
      __InitMsgs(value_groups, 10 /* out_y_l */, "value__out_y_l", false);
      __InitMsgs(value_groups, 11 /* out_y_h */, "value__out_y_h", false);
      __InitMsgs(value_groups, 12 /* out_z_l */, "value__out_z_l", false);
      __InitMsgs(value_groups, 13 /* out_z_h */, "value__out_z_h", false);
      __InitMsgs(value_groups, 14 /* int1_cfg_aoi6d */, "value__int1_cfg_aoi6d", false);
      __InitMsgs(value_groups, 15 /* int1_src_ia */, "value__int1_src_ia", false);
      __InitMsgs(value_groups, 16 /* int1_ths */, "value__int1_ths", false);
      __InitMsgs(value_groups, 17 /* int1_duration */, "value__int1_duration", false);
      __InitMsgs(value_groups, 18 /* int2_cfg_aoi6d */, "value__int2_cfg_aoi6d", false);
      __InitMsgs(value_groups, 19 /* int2_src_ia */, "value__int2_src_ia", false);
      __InitMsgs(value_groups, 20 /* int2_ths */, "value__int2_ths", false);
      __InitMsgs(value_groups, 21 /* int2_duration */, "value__int2_duration", false);
      // Every slot is filled by this point, because a missing id has already thrown. The defaults
      // give each setter starting values for the fields it leaves unchanged.
      foreach (brabevex.I2cApi.DotNet.DorlenexMasterMessageTx msg_tx in m_msgs_tx)
      { msg_tx.SetDefaultData(); }
    }
    /// <summary>
    /// Sends a tx message at once, or records that it still needs to be sent.
    /// </summary>
    private void
    __TransferDataTx
    (
      int idx)
    {
      // Checked on every write, so changing AutoFlush affects the next write and not earlier ones.
      if (m_tx_auto_flush)
      { m_dorlenex_master.TransferData(m_msgs_tx[idx]); }
      else
      { m_tx_flush_needed[idx] = true; }
    }
    /// <summary>
    /// Always transfers before it reads, regardless of AutoFlush or pending writes. After a
    /// held-back set, a get returns the device's value, not the pending one.
    /// </summary>
    private uint
    __GetValueUInt
    (
      int idx,
      string id)
    {
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      // The id selects one field in the transferred group; other fields of the same group need
      // another call, and therefore another transfer.
      return m_msgs_rx[idx].get_DataAsUInt(id);
    }
    /// <summary>
    /// Updating the field and sending are separate steps, so a held-back write keeps only the
    /// latest value. Setting a field twice before Flush leads to one transfer carrying the second
    /// value.
    /// </summary>
    private void
    __SetValueUInt
    (
      int idx,
      string id,
      uint value)
    {
      m_msgs_tx[idx].set_DataAsUInt(id, value);
      __TransferDataTx(idx);
    }
    private void
    __TriggerValueEmpty
    (
      int idx)
    {
      // No field is touched; the cached tx data of this group goes out unchanged.
      __TransferDataTx(idx);
    }
    /// <summary>
    /// Sends pending groups in ascending index order, not in the order they were set. For example,
    /// a write to group 4 followed by a write to group 0 goes out as 0, then 4.
    /// </summary>
    public void
    Flush()
    {
      for (int idx1 = 0; idx1 < m_tx_flush_needed.Length; ++idx1)
      {
        if (m_tx_flush_needed[idx1])
        {
          m_dorlenex_master.TransferData(m_msgs_tx[idx1]);
          // The flag is cleared only after TransferData returns. If a transfer throws, that index
          // and every later pending one stay marked for the next Flush.
          m_tx_flush_needed[idx1] = false;
        }
      }
    }
    /// <summary>
    /// Switching between immediate and held-back writes.
    /// </summary>
    public bool AutoFlush
    {
      get
      {
        return m_tx_auto_flush;
      }
      set
      {
        m_tx_auto_flush = value;
        // Turning AutoFlush on sends everything queued while it was off; turning it off sends
        // nothing.
        if (m_tx_auto_flush)
        {
          Flush();
        }
      }
    }
  }
}

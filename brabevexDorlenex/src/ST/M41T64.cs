/*
 * Exposes one chip's fields as typed properties, each backed by one of thirteen value-group
 * messages held by a DorlenexMaster. The constructor loads the description file for the address,
 * and __Init then resolves each group and fills the transmit and receive arrays by group index.
 * Every getter runs a bus read of its whole group and extracts one field. Every setter stores one
 * field into the group's transmit message, then either sends it at once or marks the group dirty
 * for Flush, depending on AutoFlush.
 */
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.ST {

/// <summary>
/// Typed wrapper over one M41T64 chip at one I2C address; every field maps to a value group in
/// "m41t64.dorlenex", and each group owns one transmit and one receive message.
/// </summary>
public class M41t64 {

  /// <summary>
  /// As with every enum here, the setter stores a byte cast and the getter casts the raw field
  /// back, so a field value with no declared member comes back as an unnamed enum value rather than
  /// an error.
  /// </summary>
  public enum TypeS : byte {
    NegativeCalibration = 0,
    PositiveCalibration = 1,
  }

  /// <summary>
  /// Members run 0 through 15 with no gaps, so every four-bit raw value maps to a named member.
  /// </summary>
  public enum TypeRs : byte {
    None = 0,
    Value_32768 = 1,
    Value_8192 = 2,
    Value_4096 = 3,
    Value_2048 = 4,
    Value_1024 = 5,
    Value_512 = 6,
    Value_256 = 7,
    Value_128 = 8,
    Value_64 = 9,
    Value_32 = 10,
    Value_16 = 11,
    Value_8 = 12,
    Value_4 = 13,
    Value_2 = 14,
    Value_1 = 15,
  }

  public enum TypeCb : byte {
    Value_2000 = 0,
    Value_2100 = 1,
    Value_2200 = 2,
    Value_2300 = 3,
  }

  public enum TypeRb : byte {
    Value_16 = 0,
    Value_4 = 1,
    Value_1 = 2,
    Value_14 = 3,
    Value_160 = 4,
    Invalid = 5,
  }
  
  /// <summary>
  /// In binary the values are 00000, 10000, 11000, 11100, 11110 and 11111, so each mode sets one
  /// more bit of a five-bit pattern, working down from the top bit.
  /// </summary>
  public enum TypeRpt : byte {
    OncePerYear = 0,
    OncePerMonth = 16,
    OncePerDay = 24,
    OncePerHour = 28,
    OncePerMinute = 30,
    OncePerSecond = 31,
  }

  /// <summary>
  /// Holds the directory list and the file name bound to m_i2c_addr; it is used only to build
  /// m_dorlenex_master.
  /// </summary>
  private DorlenexMap                m_dorlenex_map;

  private DorlenexMaster             m_dorlenex_master;

  private I2cAddress            m_i2c_addr;

  /// <summary>
  /// Indexed by group number 0 to 12; slot i is the message that setters passing idx i write into.
  /// </summary>
  private DorlenexMasterMessageTx[]  m_msgs_tx;

  /// <summary>
  /// In every slot this is a separate object from m_msgs_tx, so a read never sees a value a setter
  /// has staged but not yet sent.
  /// </summary>
  private DorlenexMasterMessage[]    m_msgs_rx;

  private bool                  m_tx_auto_flush;

  /// <summary>
  /// One dirty flag per group; it is set only while AutoFlush is false and cleared by Flush once
  /// that group's transfer returns.
  /// </summary>
  private bool[]                m_tx_flush_needed;

  /// <summary>
  /// Auto flush starts on, so each setter writes to the bus immediately until AutoFlush is set
  /// false. __Init must come last because __InitMsgs uses m_i2c_addr and the value groups come from
  /// the map configured above.
  /// </summary>
  public M41t64(Board board, I2cAddress i2c_addr, string dorlenex_directory) {
    m_dorlenex_map = new DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "m41t64.dorlenex");
    m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
    m_i2c_addr = i2c_addr;
    m_tx_auto_flush = true;

    __Init();
  }

  /// <summary>
  /// The index picks the group message and the id picks a field inside it, so properties with the
  /// same index share one transfer unit; for example, StopST and Seconds both use group 1.
  /// </summary>
  public byte  Property_10ths100thsOfSeconds {
    get      { return (byte) __GetValueUInt(        0, "value__10ths100ths_of_seconds"); }
    set      {               __SetValueUInt(        0, "value__10ths100ths_of_seconds", value); }
  }

  public TypeS SignS {
    get      { return (TypeS)(byte)__GetValueUInt(  8, "value__sign_s"); }
    set      {               __SetValueUInt(        8, "value__sign_s", (byte)value); }
  }
  
  public byte  StopST {
    get      { return (byte) __GetValueUInt(        1, "value__stop_st"); }
    set      {               __SetValueUInt(        1, "value__stop_st", value); }
  }
  
  public byte  Seconds {
    get      { return (byte) __GetValueUInt(        1, "value__seconds"); }
    set      {               __SetValueUInt(        1, "value__seconds", value); }
  }
  
  public byte  Minutes {
    get      { return (byte) __GetValueUInt(        2, "value__minutes"); }
    set      {               __SetValueUInt(        2, "value__minutes", value); }
  }

  public byte  Hours {
    get      { return (byte) __GetValueUInt(        3, "value__hours"); }
    set      {               __SetValueUInt(        3, "value__hours", value); }
  }

  public TypeRs SQWFrequencyRS {
    get      { return (TypeRs)(byte) __GetValueUInt(4, "value__sqw_frequency_rs"); }
    set      {               __SetValueUInt(        4, "value__sqw_frequency_rs", (byte)value); }
  }

  public byte  DayOfWeek {
    get      { return (byte) __GetValueUInt(        4, "value__day_of_week"); }
    set      {               __SetValueUInt(        4, "value__day_of_week", value); }
  }

  public byte  Date {
    get      { return (byte) __GetValueUInt(        5, "value__date"); }
    set      {               __SetValueUInt(        5, "value__date", value); }
  }

  public TypeCb CenturyCB {
    get      { return (TypeCb)(byte) __GetValueUInt(6, "value__century_cb"); }
    set      {               __SetValueUInt(        6, "value__century_cb", (byte)value); }
  }

  public byte  Month {
    get      { return (byte) __GetValueUInt(        6, "value__month"); }
    set      {               __SetValueUInt(        6, "value__month", value); }
  }

  public byte  Year {
    get      { return (byte) __GetValueUInt(        7, "value__year"); }
    set      {               __SetValueUInt(        7, "value__year", value); }
  }

  public byte  Calibration {
    get      { return (byte) __GetValueUInt(        8, "value__calibration"); }
    set      {               __SetValueUInt(        8, "value__calibration", value); }
  }

  public TypeRb WatchdogResolutionRB {
    get      { return (TypeRb)(byte)__GetValueUInt( 9, "value__watchdog_resolution_rb"); }
    set      {               __SetValueUInt(        9, "value__watchdog_resolution_rb", (byte)value); }
  }

  public byte  WatchdogMultiplierBMB {
    get      { return (byte) __GetValueUInt(        9, "value__watchdog_multiplier_bmb"); }
    set      {               __SetValueUInt(        9, "value__watchdog_multiplier_bmb", value); }
  }

  public byte  SquareWaveEnableSQWE {
    get      { return (byte) __GetValueUInt(       10, "value__square_wave_enable_sqwe"); }
    set      {               __SetValueUInt(       10, "value__square_wave_enable_sqwe", value); }
  }

  public byte  Property_32KHzEnable32KE {
    get      { return (byte) __GetValueUInt(       10, "value__32_khz_enable_32ke"); }
    set      {               __SetValueUInt(       10, "value__32_khz_enable_32ke", value); }
  }

  public byte  AlarmMonth {
    get      { return (byte) __GetValueUInt(       10, "value__alarm_month"); }
    set      {               __SetValueUInt(       10, "value__alarm_month", value); }
  }

  public byte  AlarmDate {
    get      { return (byte) __GetValueUInt(       11, "value__alarm_date"); }
    set      {               __SetValueUInt(       11, "value__alarm_date", value); }
  }

  public TypeRpt AlarmRepeatMode {
    get      { return (TypeRpt)(byte)__GetValueUInt(11, "value__alarm_repeat_mode"); }
    set      {               __SetValueUInt(       11, "value__alarm_repeat_mode", (byte)value); }
  }

  public byte  AlarmHour {
    get      { return (byte) __GetValueUInt(       11, "value__alarm_hour"); }
    set      {               __SetValueUInt(       11, "value__alarm_hour", value); }
  }

  public byte  AlarmMinutes {
    get      { return (byte) __GetValueUInt(       11, "value__alarm_minutes"); }
    set      {               __SetValueUInt(       11, "value__alarm_minutes", value); }
  }

  public byte  AlarmSeconds {
    get      { return (byte) __GetValueUInt(       11, "value__alarm_seconds"); }
    set      {               __SetValueUInt(       11, "value__alarm_seconds", value); }
  }

  /// <summary>
  /// Has no setter, so group 12's transmit message changes only through OscillatorFailOF.
  /// </summary>
  public byte  WatchdogFlagWDF {
    get      { return (byte) __GetValueUInt(       12, "value__watchdog_flag_wdf"); }
  }

  public byte  AlarmFlagAF {
    get      { return (byte) __GetValueUInt(       12, "value__alarm_flag_af"); }
  }

  public byte OscillatorFailOF {
    get      { return (byte) __GetValueUInt(       12, "value__oscillator_fail_of"); }
    set      {               __SetValueUInt(       12, "value__oscillator_fail_of", value); }
  }

  /// <summary>
  /// Resolves the group with the given id and creates its transmit message. With process_call true,
  /// the receive slot reuses that same object; otherwise it gets its own receive message. A missing
  /// id throws, which aborts the constructor.
  /// </summary>
  private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call) {

    int vg_index = value_groups.FindIndexById(id);

    if (vg_index == -1) {
        throw new System.Exception(
        "This class has been created using an other version of the DORLENEX file.");
    }


    m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[vg_index]);

    if (process_call) {
      m_msgs_rx[idx] = m_msgs_tx[idx];
    }
    else {
      m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[vg_index]);
    }

  }

  private void __Init() {

    DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

    // Size 13 covers indices 0 to 12 used by the properties; every slot is filled below before the
    // loop that follows dereferences them.
    m_msgs_tx = new DorlenexMasterMessageTx[13];
    m_msgs_rx = new DorlenexMasterMessage[13];
    m_tx_flush_needed = new bool[13];

    // Each group is located by the id of one field it contains, and its other fields are reached
    // later through the same message by their own ids.
    __InitMsgs( value_groups, 0,  "value__10ths100ths_of_seconds",                                   false);
    __InitMsgs( value_groups, 1,  "value__stop_st",                                                  false);
    __InitMsgs( value_groups, 2,  "value__minutes",                                                  false);
    __InitMsgs( value_groups, 3,  "value__hours",                                                    false);
    __InitMsgs( value_groups, 4,  "value__sqw_frequency_rs",                                         false);
    __InitMsgs( value_groups, 5,  "value__date",                                                     false);
    __InitMsgs( value_groups, 6,  "value__century_cb",                                               false);
    __InitMsgs( value_groups, 7,  "value__year",                                                     false);
    __InitMsgs( value_groups, 8,  "value__calibration",                                              false);
    __InitMsgs( value_groups, 9,  "value__watchdog_resolution_rb",                                   false);
    __InitMsgs( value_groups, 10, "value__square_wave_enable_sqwe",                                  false);
    __InitMsgs( value_groups, 11, "value__alarm_date",                                               false);
    __InitMsgs( value_groups, 12, "value__watchdog_flag_wdf",                                        false);



    // Because each transmit message starts from default data, a setter sends its group with the
    // other fields at their defaults or at values last set here, never at what a getter read.
    foreach(DorlenexMasterMessageTx it in m_msgs_tx) {
      it.SetDefaultData();
    }
  }

  /// <summary>
  /// With AutoFlush off, repeated sets to one group collapse into one transfer: setting Seconds and
  /// then StopST marks index 1 once, and Flush sends it once.
  /// </summary>
  private void __TransferDataTx(int idx) {

    if (m_tx_auto_flush) {
      m_dorlenex_master.TransferData(m_msgs_tx[idx]);
    }
    else {
      m_tx_flush_needed[idx] = true;
    }
  }
  
  /// <summary>
  /// Each call reads the whole group before extracting one field, so reading AlarmHour and then
  /// AlarmMinutes costs two transfers of group 11. Callers truncate the uint to a byte.
  /// </summary>
  private uint __GetValueUInt( int idx, string id) {

    m_dorlenex_master.TransferData(m_msgs_rx[idx]);

    return m_msgs_rx[idx].get_DataAsUInt(id);
  }

  private void __SetValueUInt( int idx, string id, uint value) {

    m_msgs_tx[idx].set_DataAsUInt(id, value);
    
    __TransferDataTx(idx);
  }

  /// <summary>
  /// Sends dirty groups in index order and clears each flag only after its transfer returns. If a
  /// transfer throws, that group and any later dirty groups stay marked for the next Flush.
  /// </summary>
  public void Flush() {

    for(int i = 0; i < m_tx_flush_needed.Length; i++) {
      if (m_tx_flush_needed[i]) {
        m_dorlenex_master.TransferData(m_msgs_tx[i]);
        m_tx_flush_needed[i] = false;
      }
    }
  }

  /// <summary>
  /// Switching to true sends anything pending at once. Switching to false sends nothing, and staged
  /// values wait for Flush or for a later switch back to true.
  /// </summary>
  public  bool   AutoFlush {
    get {return m_tx_auto_flush;}
    set {
      m_tx_auto_flush = value;

      if (m_tx_auto_flush) {
        Flush();
      }
    }
  }

}

}

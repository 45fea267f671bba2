/*
 * Maps the chip's fields onto thirteen value groups from the description file for the given
 * address and exposes each field as a typed property. A getter transfers its group's receive
 * message and pulls out the named field. A setter writes into the group's transmit message, which
 * is sent immediately while AutoFlush is true and otherwise queued per group until Flush. The
 * index each property passes fixes its group membership; for example, SignS, OutputLevelOUT and
 * Property_10ths100thsOfSeconds all live in group 0.
 */
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.ST {

/// <summary>
/// Typed wrapper over one M41T65 chip, backed by "m41t65.dorlenex"; same message and flush scheme as
/// M41t64 but with different group membership.
/// </summary>
public class M41t65 {

  /// <summary>
  /// The setter writes the byte cast of the member, and the getter casts the raw field back, so a
  /// raw value outside the declared members still converts, just without a name.
  /// </summary>
  public enum TypeS : byte {
    NegativeCalibration = 0,
    PositiveCalibration = 1,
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
  /// Read in binary, the values 0, 16, 24, 28, 30 and 31 add one set bit at a time from the top of
  /// a five-bit pattern.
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
  /// Used only during construction, to carry the directory and the file name bound to m_i2c_addr
  /// into m_dorlenex_master.
  /// </summary>
  private DorlenexMap                m_dorlenex_map;

  private DorlenexMaster             m_dorlenex_master;

  private I2cAddress            m_i2c_addr;

  /// <summary>
  /// Slot i is the message for group i; all property setters using index i write into the same
  /// object.
  /// </summary>
  private DorlenexMasterMessageTx[]  m_msgs_tx;

  /// <summary>
  /// Every slot is its own receive message, distinct from the transmit one, so getters report what
  /// the bus returns and not values still waiting for Flush.
  /// </summary>
  private DorlenexMasterMessage[]    m_msgs_rx;

  private bool                  m_tx_auto_flush;

  /// <summary>
  /// Dirty flags per group, raised by setters while AutoFlush is off and lowered in Flush after a
  /// successful send.
  /// </summary>
  private bool[]                m_tx_flush_needed;

  /// <summary>
  /// AutoFlush begins true, so setters transmit straight away. __Init runs after m_i2c_addr is
  /// assigned because each message it creates is bound to that address.
  /// </summary>
  public M41t65(Board board, I2cAddress i2c_addr, string dorlenex_directory) {
    m_dorlenex_map = new DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "m41t65.dorlenex");
    m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
    m_i2c_addr = i2c_addr;
    m_tx_auto_flush = true;

    __Init();
  }

  /// <summary>
  /// Properties sharing an index share one group message, so each read of this property fetches all
  /// of group 0, including OutputLevelOUT and SignS.
  /// </summary>
  public byte  Property_10ths100thsOfSeconds {
    get      { return (byte) __GetValueUInt(        0, "value__10ths100ths_of_seconds"); }
    set      {               __SetValueUInt(        0, "value__10ths100ths_of_seconds", value); }
  }

  public byte  OutputLevelOUT {
    get      { return (byte) __GetValueUInt(        0, "value__output_level_out"); }
    set      {               __SetValueUInt(        0, "value__output_level_out", value); }
  }

  public TypeS SignS {
    get      { return (TypeS)(byte)__GetValueUInt(  0, "value__sign_s"); }
    set      {               __SetValueUInt(        0, "value__sign_s", (byte)value); }
  }
  
  public byte  StopST {
    get      { return (byte) __GetValueUInt(        1, "value__stop_st"); }
    set      {               __SetValueUInt(        1, "value__stop_st", value); }
  }
  
  public byte  Seconds {
    get      { return (byte) __GetValueUInt(        1, "value__seconds"); }
    set      {               __SetValueUInt(        1, "value__seconds", value); }
  }
  
  /// <summary>
  /// Group 2 is located by this field's id in __Init, and Minutes shares it.
  /// </summary>
  public byte  OscillatorFailInterruptEnableOFIE {
    get      { return (byte) __GetValueUInt(        2, "value__oscillator_fail_interrupt_enable_ofie"); }
    set      {               __SetValueUInt(        2, "value__oscillator_fail_interrupt_enable_ofie", value); }
  }

  public byte  Minutes {
    get      { return (byte) __GetValueUInt(        2, "value__minutes"); }
    set      {               __SetValueUInt(        2, "value__minutes", value); }
  }

  public byte  Hours {
    get      { return (byte) __GetValueUInt(        3, "value__hours"); }
    set      {               __SetValueUInt(        3, "value__hours", value); }
  }

  /// <summary>
  /// DayOfWeek is the only property that uses index 4.
  /// </summary>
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

  /// <summary>
  /// Group 8 is keyed by this field's id and also carries Calibration.
  /// </summary>
  public byte  FrequencyTestFT {
    get      { return (byte) __GetValueUInt(        8, "value__frequency_test_ft"); }
    set      {               __SetValueUInt(        8, "value__frequency_test_ft", value); }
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

  /// <summary>
  /// Group 10 is keyed by this field and is shared with AlarmMonth.
  /// </summary>
  public byte  AlarmFlagEnableAFE {
    get      { return (byte) __GetValueUInt(       10, "value__alarm_flag_enable_afe"); }
    set      {               __SetValueUInt(       10, "value__alarm_flag_enable_afe", value); }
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
  /// Read-only; of the group 12 properties, only OscillatorFailOF can change the transmit message.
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
  /// Finds the group by id and builds its transmit message. The receive slot either aliases that
  /// object when process_call is true or gets a new receive message. An id absent from the loaded
  /// file throws and stops construction.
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

    // Thirteen slots match indices 0 to 12; the calls below fill each one, which the default-data
    // loop depends on.
    m_msgs_tx = new DorlenexMasterMessageTx[13];
    m_msgs_rx = new DorlenexMasterMessage[13];
    m_tx_flush_needed = new bool[13];

    // Every call passes false, so each group has separate transmit and receive objects.
    __InitMsgs( value_groups, 0,  "value__10ths100ths_of_seconds",                                   false);
    __InitMsgs( value_groups, 1,  "value__stop_st",                                                  false);
    __InitMsgs( value_groups, 2,  "value__oscillator_fail_interrupt_enable_ofie",                    false);
    __InitMsgs( value_groups, 3,  "value__hours",                                                    false);
    __InitMsgs( value_groups, 4,  "value__day_of_week",                                              false);
    __InitMsgs( value_groups, 5,  "value__date",                                                     false);
    __InitMsgs( value_groups, 6,  "value__century_cb",                                               false);
    __InitMsgs( value_groups, 7,  "value__year",                                                     false);
    __InitMsgs( value_groups, 8,  "value__frequency_test_ft",                                        false);
    __InitMsgs( value_groups, 9,  "value__watchdog_resolution_rb",                                   false);
    __InitMsgs( value_groups, 10, "value__alarm_flag_enable_afe",                                    false);
    __InitMsgs( value_groups, 11, "value__alarm_date",                                               false);
    __InitMsgs( value_groups, 12, "value__watchdog_flag_wdf",                                        false);



    // Transmit messages start from default data and are never updated from reads, so a setter
    // sends the other fields of its group at defaults or at earlier set values.
    foreach(DorlenexMasterMessageTx it in m_msgs_tx) {
      it.SetDefaultData();
    }
  }

  /// <summary>
  /// Either transfers now or defers by flagging the group; flagging the same group twice still
  /// yields a single transfer in Flush.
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
  /// Performs a full bus read of the group on every call, so two getters on the same group mean two
  /// transfers.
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
  /// Walks groups 0 to 12 in order and lowers each flag only after its transfer completes, so a
  /// throwing transfer leaves that group and later dirty groups queued.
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
  /// Enabling sends all pending groups immediately. Disabling only stops automatic sends, and
  /// nothing queued is lost or sent until the next Flush.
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

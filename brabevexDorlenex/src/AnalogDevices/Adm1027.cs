/*
 * Wraps one chip on an I2C bus as a set of typed properties, each backed by a named field inside
 * one of 64 value groups that a DorlenexMaster loads from a description file. The constructor
 * builds the map and the master, then __Init gives each group index a send message and a receive
 * message and fills the send messages with defaults. Every getter transfers the whole receive
 * message for its group, pulls one named field out of it, and converts the raw count to a double,
 * an integer or an enum. Every setter writes one named field into the group's send message and
 * then either transfers it at once or, while AutoFlush is off, marks the group for a later Flush.
 * The integer each property passes selects the group, so it has to be the index __Init gave the
 * group holding that field.
 */
using System;

using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.AnalogDevices
{
  public class Adm1027
  {
    /// <summary>
    /// Built once in the constructor and handed to the master; nothing else in this class reads it
    /// afterwards.
    /// </summary>
    private DorlenexMap m_dorlenex_map;
    /// <summary>
    /// Carries out every transfer in this class; reads, immediate sets and Flush all go through its
    /// TransferData.
    /// </summary>
    private DorlenexMaster m_dorlenex_master;
    /// <summary>
    /// The same address keys the description file on the map, looks up the value groups in __Init,
    /// and is stamped into every message.
    /// </summary>
    private I2cAddress m_i2c_addr;

    /// <summary>
    /// Send messages, one per group index 0–63. Each holds the values this object last set for that
    /// group, or the defaults from SetDefaultData, and is never refreshed from the chip, so a
    /// group's other fields keep those buffered values rather than what the chip currently holds.
    /// </summary>
    private DorlenexMasterMessageTx[] m_msgs_tx;
    /// <summary>
    /// Receive messages, one per group index. Typed as the base message class because __InitMsgs
    /// can store the send message itself in a slot instead of a separate receive message.
    /// </summary>
    private DorlenexMasterMessage[] m_msgs_rx;
    /// <summary>
    /// When true, each setter transfers its group immediately; when false, setters only raise the
    /// matching flag in m_tx_flush_needed.
    /// </summary>
    private bool m_tx_auto_flush;
    /// <summary>
    /// One pending flag per group index, raised by deferred sets and cleared by Flush after that
    /// group is transferred. Several deferred sets to one group still leave a single flag and cause
    /// a single later transfer.
    /// </summary>
    private bool[] m_tx_flush_needed;

    /// <summary>
    /// The order of steps matters. The description directory and the file must be registered on the
    /// map before DorlenexMaster is built from it, and __Init runs last because it needs both the master
    /// and the address. AutoFlush starts on, so each set goes to the chip at once.
    /// </summary>
    public Adm1027(Board board, I2cAddress i2c_addr, string dorlenex_directory)
    {
      m_dorlenex_map = new DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      // The file name is fixed and only the directory varies per instance; the master finds this
      // layout again when __Init calls GetValueGroups with the same address.
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "adm1027.dorlenex");
      m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
      m_i2c_addr = i2c_addr;
      m_tx_auto_flush = true;

      // If the file lacks any group id that __Init asks for, the exception from __InitMsgs escapes
      // here and no object is returned.
      __Init();
    }
    public double Property_25VReading
    {
      // Group 0 holds four readings (this one, VCCP, VCC and 5V), and each getter transfers the
      // group again, so reading all four costs four transfers and may mix samples taken at
      // different moments. Worked example: a raw 384 gives 384/307.507 ≈ 1.249.
      get { return __GetValueUInt(0, "value__25v_reading")/307.5070507; }
    }
    public double VCCPReading
    {
      // The divisor is a double literal, so the unsigned count is promoted and fractions survive:
      // a raw 410 gives 410/341.333 ≈ 1.201.
      get { return __GetValueUInt(0, "value__v_ccp_reading")/341.3333333; }
    }
    /// <summary>
    /// Unlike its neighbours in group 0, this reading is returned as the raw count with no scaling.
    /// </summary>
    public ushort VCCReading
    {
      get { return (ushort)__GetValueUInt(0, "value__v_cc_reading"); }
    }
    public double Property_5VReading
    {
      get { return __GetValueUInt(0, "value__5v_reading")/153.5232383; }
    }
    public double Property_12VReading
    {
      // Group 1 holds the 12V reading and all three temperatures. A raw 768 gives 768/64.0 = 12.0.
      get { return __GetValueUInt(1, "value__12v_reading")/64.0; }
    }
    public double Remote1Temperature
    {
      // Read through the signed getter so values below zero come back negative; dividing by 4.0
      // keeps quarter steps, so a raw 101 gives 25.25 and a raw -20 gives -5.0.
      get { return __GetValueInt(1, "value__remote_1_temperature")/4.0; }
    }
    public double LocalTemperature
    {
      get { return __GetValueInt(1, "value__local_temperature")/4.0; }
    }
    public double Remote2Temperature
    {
      get { return __GetValueInt(1, "value__remote_2_temperature")/4.0; }
    }
    public ushort TACH1
    {
      // Each TACH counter has its own group (2–5), so reading one never transfers the others; the
      // cast keeps the low 16 bits.
      get { return (ushort)__GetValueUInt(2, "value__tach1"); }
    }
    public ushort TACH2
    {
      get { return (ushort)__GetValueUInt(3, "value__tach2"); }
    }
    public ushort TACH3
    {
      get { return (ushort)__GetValueUInt(4, "value__tach3"); }
    }
    public ushort TACH4
    {
      get { return (ushort)__GetValueUInt(5, "value__tach4"); }
    }
    public double PWM1CurrentDutyCycle
    {
      get { return __GetValueUInt(6, "value__pwm1_current_duty_cycle")/2.55; }
      // The setter scales percent to a raw count and the uint cast truncates: setting 50.0 gives
      // about 127.5, stored as 127, which reads back as 127/2.55 ≈ 49.8. A raw 255 reads as about
      // 100.
      set { __SetValueUInt(6, "value__pwm1_current_duty_cycle", (uint)(value*2.55)); }
    }
    public double PWM2CurrentDutyCycle
    {
      get { return __GetValueUInt(7, "value__pwm2_current_duty_cycle")/2.55; }
      set { __SetValueUInt(7, "value__pwm2_current_duty_cycle", (uint)(value*2.55)); }
    }
    public double PWM3CurrentDutyCycle
    {
      get { return __GetValueUInt(8, "value__pwm3_current_duty_cycle")/2.55; }
      set { __SetValueUInt(8, "value__pwm3_current_duty_cycle", (uint)(value*2.55)); }
    }
    public byte DeviceID
    {
      // Device and company ids sit in groups 9 and 10 and are returned as raw bytes.
      get { return (byte)__GetValueUInt(9, "value__device_id"); }
    }
    public byte CompanyID
    {
      get { return (byte)__GetValueUInt(10, "value__company_id"); }
    }
    public byte Version
    {
      // Version and Stepping share group 11; each getter still makes its own transfer.
      get { return (byte)__GetValueUInt(11, "value__version"); }
    }
    public byte Stepping
    {
      get { return (byte)__GetValueUInt(11, "value__stepping"); }
    }
    public ConfStrtType Configuration1STRT
    {
      // The cast to the enum does not check the raw value, so a code with no named member comes
      // back as an unnamed enum value instead of failing.
      get { return (ConfStrtType)(byte)__GetValueUInt(12, "value__configuration_1_strt"); }
      // Group 12 carries several settable fields; with AutoFlush off, setting a few of them and
      // then calling Flush transfers group 12's send message once with all of them in it.
      set { __SetValueUInt(12, "value__configuration_1_strt", (byte)value); }
    }
    public ConfLockType Configuration1LOCK
    {
      // Only a setter exists here, so the LOCK field can be written but not read back through this
      // class.
      set { __SetValueUInt(12, "value__configuration_1_lock", (byte)value); }
    }
    public ConfReadyType Configuration1RDY
    {
      // Read-only; no property writes this field.
      get { return (ConfReadyType)(byte)__GetValueUInt(12, "value__configuration_1_rdy"); }
    }
    public ConfFspdType Configuration1FSPD
    {
      get { return (ConfFspdType)(byte)__GetValueUInt(12, "value__configuration_1_fspd"); }
      set { __SetValueUInt(12, "value__configuration_1_fspd", (byte)value); }
    }
    public ConfViType Configuration1VXI
    {
      get { return (ConfViType)(byte)__GetValueUInt(12, "value__configuration_1_v_x_i"); }
      set { __SetValueUInt(12, "value__configuration_1_v_x_i", (byte)value); }
    }
    public ConfFspdisType Configuration1FSPDIS
    {
      get { return (ConfFspdisType)(byte)__GetValueUInt(12, "value__configuration_1_fspdis"); }
      set { __SetValueUInt(12, "value__configuration_1_fspdis", (byte)value); }
    }
    public ConfTodisType Configuration1TODIS
    {
      get { return (ConfTodisType)(byte)__GetValueUInt(12, "value__configuration_1_todis"); }
      set { __SetValueUInt(12, "value__configuration_1_todis", (byte)value); }
    }
    public ConfVCcType Configuration1VCC
    {
      get { return (ConfVCcType)(byte)__GetValueUInt(12, "value__configuration_1_v_cc"); }
      set { __SetValueUInt(12, "value__configuration_1_v_cc", (byte)value); }
    }
    public StatusHighLowExceededType Status125V
    {
      // All eight status-1 fields live in group 13, and each getter transfers group 13 again, so
      // two status reads may come from different samples.
      get { return (StatusHighLowExceededType)(byte)__GetValueUInt(13, "value__status_1_25v"); }
    }
    public StatusHighLowExceededType Status1VCCP
    {
      get { return (StatusHighLowExceededType)(byte)__GetValueUInt(13, "value__status_1_v_ccp"); }
    }
    public StatusHighLowExceededType Status1VCC
    {
      get { return (StatusHighLowExceededType)(byte)__GetValueUInt(13, "value__status_1_v_cc"); }
    }
    public StatusHighLowExceededType Status15V
    {
      get { return (StatusHighLowExceededType)(byte)__GetValueUInt(13, "value__status_1_5v"); }
    }
    public StatusHighLowExceededType Status1R1T
    {
      get { return (StatusHighLowExceededType)(byte)__GetValueUInt(13, "value__status_1_r1t"); }
    }
    public StatusHighLowExceededType Status1LT
    {
      get { return (StatusHighLowExceededType)(byte)__GetValueUInt(13, "value__status_1_lt"); }
    }
    public StatusHighLowExceededType Status1R2T
    {
      get { return (StatusHighLowExceededType)(byte)__GetValueUInt(13, "value__status_1_r2t"); }
    }
    public StatusHighLowExceededType Status1OOL
    {
      get { return (StatusHighLowExceededType)(byte)__GetValueUInt(13, "value__status_1_ool"); }
    }
    public StatusHighLowExceededType Status212V
    {
      // Group 14 holds the status-2 fields for 12V, OVT, the four fans and the two diodes.
      get { return (StatusHighLowExceededType)(byte)__GetValueUInt(14, "value__status_2_12v"); }
    }
    public StatusHighLowExceededType Status2OVT
    {
      get { return (StatusHighLowExceededType)(byte)__GetValueUInt(14, "value__status_2_ovt"); }
    }
    public StatusFanType Status2FAN1
    {
      get { return (StatusFanType)(byte)__GetValueUInt(14, "value__status_2_fan1"); }
    }
    public StatusFanType Status2FAN2
    {
      get { return (StatusFanType)(byte)__GetValueUInt(14, "value__status_2_fan2"); }
    }
    public StatusFanType Status2FAN3
    {
      get { return (StatusFanType)(byte)__GetValueUInt(14, "value__status_2_fan3"); }
    }
    public StatusFanType Status2FAN4
    {
      get { return (StatusFanType)(byte)__GetValueUInt(14, "value__status_2_fan4"); }
    }
    public StatusDiodeType Status2D1
    {
      get { return (StatusDiodeType)(byte)__GetValueUInt(14, "value__status_2_d1"); }
    }
    public StatusDiodeType Status2D2
    {
      get { return (StatusDiodeType)(byte)__GetValueUInt(14, "value__status_2_d2"); }
    }
    public byte VID40
    {
      // Returned as the raw byte with no scaling.
      get { return (byte)__GetValueUInt(15, "value__vid40"); }
    }
    public double Property_25VLowLimit
    {
      get { return __GetValueUInt(16, "value__25v_low_limit")/76.87687687; }
      // The round trip truncates: setting 1.25 gives 1.25*76.877 ≈ 96.10, stored as 96, which
      // reads back as 96/76.877 ≈ 1.249. Low and high limits each have their own group, so setting
      // both costs two transfers.
      set { __SetValueUInt(16, "value__25v_low_limit", (uint)(value*76.87687687)); }
    }
    public double Property_25VHighLimit
    {
      get { return __GetValueUInt(17, "value__25v_high_limit")/76.87687687; }
      set { __SetValueUInt(17, "value__25v_high_limit", (uint)(value*76.87687687)); }
    }
    public double VCCPLowLimit
    {
      get { return __GetValueUInt(18, "value__v_ccp_low_limit")/85.33333333; }
      // Same truncation as the other scaled limits: setting 1.2 gives about 102.4, stored as 102,
      // which reads back as about 1.195.
      set { __SetValueUInt(18, "value__v_ccp_low_limit", (uint)(value*85.33333333)); }
    }
    public double VCCPHighLimit
    {
      get { return __GetValueUInt(19, "value__v_ccp_high_limit")/85.33333333; }
      set { __SetValueUInt(19, "value__v_ccp_high_limit", (uint)(value*85.33333333)); }
    }
    public byte VCCLowLimit
    {
      get { return (byte)__GetValueUInt(20, "value__v_cc_low_limit"); }
      // Written and read as the raw byte, with no scaling, unlike the other voltage limits.
      set { __SetValueUInt(20, "value__v_cc_low_limit", value); }
    }
    public byte VCCHighLimit
    {
      get { return (byte)__GetValueUInt(21, "value__v_cc_high_limit"); }
      set { __SetValueUInt(21, "value__v_cc_high_limit", value); }
    }
    public double Property_5VLowLimit
    {
      get { return __GetValueUInt(22, "value__5v_low_limit")/38.38080959; }
      set { __SetValueUInt(22, "value__5v_low_limit", (uint)(value*38.38080959)); }
    }
    public double Property_5VHighLimit
    {
      get { return __GetValueUInt(23, "value__5v_high_limit")/38.38080959; }
      set { __SetValueUInt(23, "value__5v_high_limit", (uint)(value*38.38080959)); }
    }
    public double Property_12VLowLimit
    {
      get { return __GetValueUInt(24, "value__12v_low_limit")/16.0; }
      // This divisor is a quarter of the 12V reading divisor (16 against 64), so a limit count of
      // 192 and a reading count of 768 both convert to 12.0.
      set { __SetValueUInt(24, "value__12v_low_limit", (uint)(value*16.0)); }
    }
    public double Property_12VHighLimit
    {
      get { return __GetValueUInt(25, "value__12v_high_limit")/16.0; }
      set { __SetValueUInt(25, "value__12v_high_limit", (uint)(value*16.0)); }
    }
    public sbyte Remote1TempLowLimit
    {
      get { return (sbyte)__GetValueInt(26, "value__remote_1_temp_low_limit"); }
      // Temperature limits pass the sbyte straight through the signed setter with no scaling,
      // whereas the temperature readings are divided by 4.0.
      set { __SetValueInt(26, "value__remote_1_temp_low_limit", value); }
    }
    public sbyte Remote1TempHighLimit
    {
      get { return (sbyte)__GetValueInt(27, "value__remote_1_temp_high_limit"); }
      set { __SetValueInt(27, "value__remote_1_temp_high_limit", value); }
    }
    public sbyte LocalTemperatureLowLimit
    {
      get { return (sbyte)__GetValueInt(28, "value__local_temperature_low_limit"); }
      set { __SetValueInt(28, "value__local_temperature_low_limit", value); }
    }
    public sbyte LocalTemperatureHighLimit
    {
      get { return (sbyte)__GetValueInt(29, "value__local_temperature_high_limit"); }
      set { __SetValueInt(29, "value__local_temperature_high_limit", value); }
    }
    public sbyte Remote2TempLowLimit
    {
      get { return (sbyte)__GetValueInt(30, "value__remote_2_temp_low_limit"); }
      set { __SetValueInt(30, "value__remote_2_temp_low_limit", value); }
    }
    public sbyte Remote2TempHighLimit
    {
      get { return (sbyte)__GetValueInt(31, "value__remote_2_temp_high_limit"); }
      set { __SetValueInt(31, "value__remote_2_temp_high_limit", value); }
    }
    public ushort TACH1Minimum
    {
      get { return (ushort)__GetValueUInt(32, "value__tach1_minimum"); }
      // The ushort widens to uint for the setter; the getter's cast back keeps the low 16 bits.
      set { __SetValueUInt(32, "value__tach1_minimum", value); }
    }
    public ushort TACH2Minimum
    {
      get { return (ushort)__GetValueUInt(33, "value__tach2_minimum"); }
      set { __SetValueUInt(33, "value__tach2_minimum", value); }
    }
    public ushort TACH3Minimum
    {
      get { return (ushort)__GetValueUInt(34, "value__tach3_minimum"); }
      set { __SetValueUInt(34, "value__tach3_minimum", value); }
    }
    public ushort TACH4Minimum
    {
      get { return (ushort)__GetValueUInt(35, "value__tach4_minimum"); }
      set { __SetValueUInt(35, "value__tach4_minimum", value); }
    }
    public ConfPwmSpinType PWM1ConfigurationSPIN
    {
      get { return (ConfPwmSpinType)(byte)__GetValueUInt(36, "value__pwm1_configuration_spin"); }
      // Groups 36–38 each hold the SPIN, INV and BHVR fields of one PWM output, so these three
      // properties for one output share a single send message.
      set { __SetValueUInt(36, "value__pwm1_configuration_spin", (byte)value); }
    }
    public ConfPwmInvType PWM1ConfigurationINV
    {
      get { return (ConfPwmInvType)(byte)__GetValueUInt(36, "value__pwm1_configuration_inv"); }
      set { __SetValueUInt(36, "value__pwm1_configuration_inv", (byte)value); }
    }
    public ConfPwmBhvrType PWM1ConfigurationBHVR
    {
      get { return (ConfPwmBhvrType)(byte)__GetValueUInt(36, "value__pwm1_configuration_bhvr"); }
      set { __SetValueUInt(36, "value__pwm1_configuration_bhvr", (byte)value); }
    }
    public ConfPwmSpinType PWM2ConfigurationSPIN
    {
      get { return (ConfPwmSpinType)(byte)__GetValueUInt(37, "value__pwm2_configuration_spin"); }
      set { __SetValueUInt(37, "value__pwm2_configuration_spin", (byte)value); }
    }
    public ConfPwmInvType PWM2ConfigurationINV
    {
      get { return (ConfPwmInvType)(byte)__GetValueUInt(37, "value__pwm2_configuration_inv"); }
      set { __SetValueUInt(37, "value__pwm2_configuration_inv", (byte)value); }
    }
    public ConfPwmBhvrType PWM2ConfigurationBHVR
    {
      get { return (ConfPwmBhvrType)(byte)__GetValueUInt(37, "value__pwm2_configuration_bhvr"); }
      set { __SetValueUInt(37, "value__pwm2_configuration_bhvr", (byte)value); }
    }
    public ConfPwmSpinType PWM3ConfigurationSPIN
    {
      get { return (ConfPwmSpinType)(byte)__GetValueUInt(38, "value__pwm3_configuration_spin"); }
      set { __SetValueUInt(38, "value__pwm3_configuration_spin", (byte)value); }
    }
    public ConfPwmInvType PWM3ConfigurationINV
    {
      get { return (ConfPwmInvType)(byte)__GetValueUInt(38, "value__pwm3_configuration_inv"); }
      set { __SetValueUInt(38, "value__pwm3_configuration_inv", (byte)value); }
    }
    public ConfPwmBhvrType PWM3ConfigurationBHVR
    {
      get { return (ConfPwmBhvrType)(byte)__GetValueUInt(38, "value__pwm3_configuration_bhvr"); }
      set { __SetValueUInt(38, "value__pwm3_configuration_bhvr", (byte)value); }
    }
    public TRangeFreqType PWM1Freq
    {
      get { return (TRangeFreqType)(byte)__GetValueUInt(39, "value__pwm_1_freq"); }
      // Each of groups 39–41 pairs one PWM frequency with one temperature range field; setting
      // either transfers that group's send message, whose partner field holds whatever was last
      // set here or its default.
      set { __SetValueUInt(39, "value__pwm_1_freq", (byte)value); }
    }
    public TRangeRangeType Remote1TRANGE
    {
      get { return (TRangeRangeType)(byte)__GetValueUInt(39, "value__remote_1_t_range"); }
      set { __SetValueUInt(39, "value__remote_1_t_range", (byte)value); }
    }
    public TRangeFreqType PWM2Freq
    {
      get { return (TRangeFreqType)(byte)__GetValueUInt(40, "value__pwm_2_freq"); }
      set { __SetValueUInt(40, "value__pwm_2_freq", (byte)value); }
    }
    public TRangeRangeType LocalTRANGE
    {
      get { return (TRangeRangeType)(byte)__GetValueUInt(40, "value__local_t_range"); }
      set { __SetValueUInt(40, "value__local_t_range", (byte)value); }
    }
    public TRangeFreqType PWM3Freq
    {
      get { return (TRangeFreqType)(byte)__GetValueUInt(41, "value__pwm_3_freq"); }
      set { __SetValueUInt(41, "value__pwm_3_freq", (byte)value); }
    }
    public TRangeRangeType Remote2TRANGE
    {
      get { return (TRangeRangeType)(byte)__GetValueUInt(41, "value__remote_2_t_range"); }
      set { __SetValueUInt(41, "value__remote_2_t_range", (byte)value); }
    }
    public AcousticsAcouType EnhanceAcoustics1ACOU
    {
      // ACOU in group 42 is read-only here, while EN1 and MIN1–MIN3 in the same group have
      // setters.
      get { return (AcousticsAcouType)(byte)__GetValueUInt(42, "value__enhance_acoustics_1_acou"); }
    }
    public AcousticsEnType EnhanceAcoustics1EN1
    {
      get { return (AcousticsEnType)(byte)__GetValueUInt(42, "value__enhance_acoustics_1_en1"); }
      set { __SetValueUInt(42, "value__enhance_acoustics_1_en1", (byte)value); }
    }
    public AcousticsMinType EnhanceAcoustics1MIN1
    {
      get { return (AcousticsMinType)(byte)__GetValueUInt(42, "value__enhance_acoustics_1_min1"); }
      set { __SetValueUInt(42, "value__enhance_acoustics_1_min1", (byte)value); }
    }
    public AcousticsMinType EnhanceAcoustics1MIN2
    {
      get { return (AcousticsMinType)(byte)__GetValueUInt(42, "value__enhance_acoustics_1_min2"); }
      set { __SetValueUInt(42, "value__enhance_acoustics_1_min2", (byte)value); }
    }
    public AcousticsMinType EnhanceAcoustics1MIN3
    {
      get { return (AcousticsMinType)(byte)__GetValueUInt(42, "value__enhance_acoustics_1_min3"); }
      set { __SetValueUInt(42, "value__enhance_acoustics_1_min3", (byte)value); }
    }
    public AcousticsAcouType EnhanceAcoustics2ACOU3
    {
      get { return (AcousticsAcouType)(byte)__GetValueUInt(43, "value__enhance_acoustics_2_acou3"); }
      // Group 43 holds both ACOU and EN pairs, the ones numbered 2 and 3.
      set { __SetValueUInt(43, "value__enhance_acoustics_2_acou3", (byte)value); }
    }
    public AcousticsEnType EnhanceAcoustics2EN3
    {
      get { return (AcousticsEnType)(byte)__GetValueUInt(43, "value__enhance_acoustics_2_en3"); }
      set { __SetValueUInt(43, "value__enhance_acoustics_2_en3", (byte)value); }
    }
    public AcousticsAcouType EnhanceAcoustics2ACOU2
    {
      get { return (AcousticsAcouType)(byte)__GetValueUInt(43, "value__enhance_acoustics_2_acou2"); }
      set { __SetValueUInt(43, "value__enhance_acoustics_2_acou2", (byte)value); }
    }
    public AcousticsEnType EnhanceAcoustics2EN2
    {
      get { return (AcousticsEnType)(byte)__GetValueUInt(43, "value__enhance_acoustics_2_en2"); }
      set { __SetValueUInt(43, "value__enhance_acoustics_2_en2", (byte)value); }
    }
    public double PWM1MinDutyCycle
    {
      get { return __GetValueUInt(44, "value__pwm1_min_duty_cycle")/2.55; }
      // Same percent scaling and truncation as the current duty cycle: setting 10.0 gives about
      // 25.5, stored as 25, which reads back as 25/2.55 ≈ 9.80.
      set { __SetValueUInt(44, "value__pwm1_min_duty_cycle", (uint)(value*2.55)); }
    }
    public double PWM2MinDutyCycle
    {
      get { return __GetValueUInt(45, "value__pwm2_min_duty_cycle")/2.55; }
      set { __SetValueUInt(45, "value__pwm2_min_duty_cycle", (uint)(value*2.55)); }
    }
    public double PWM3MinDutyCycle
    {
      get { return __GetValueUInt(46, "value__pwm3_min_duty_cycle")/2.55; }
      set { __SetValueUInt(46, "value__pwm3_min_duty_cycle", (uint)(value*2.55)); }
    }
    public sbyte Remote1TempTMIN
    {
      get { return (sbyte)__GetValueInt(47, "value__remote_1_temp_t_min"); }
      // TMIN values pass raw through the signed setter; groups 47–49 hold one each.
      set { __SetValueInt(47, "value__remote_1_temp_t_min", value); }
    }
    public sbyte LocalTempTMIN
    {
      get { return (sbyte)__GetValueInt(48, "value__local_temp_t_min"); }
      set { __SetValueInt(48, "value__local_temp_t_min", value); }
    }
    public sbyte Remote2TempTMIN
    {
      get { return (sbyte)__GetValueInt(49, "value__remote_2_temp_t_min"); }
      set { __SetValueInt(49, "value__remote_2_temp_t_min", value); }
    }
    public sbyte Remote1THERMLimit
    {
      get { return (sbyte)__GetValueInt(50, "value__remote_1_therm_limit"); }
      // THERM limits in groups 50–52 get the same raw signed handling.
      set { __SetValueInt(50, "value__remote_1_therm_limit", value); }
    }
    public sbyte LocalTHERMLimit
    {
      get { return (sbyte)__GetValueInt(51, "value__local_therm_limit"); }
      set { __SetValueInt(51, "value__local_therm_limit", value); }
    }
    public sbyte Remote2THERMLimit
    {
      get { return (sbyte)__GetValueInt(52, "value__remote_2_therm_limit"); }
      set { __SetValueInt(52, "value__remote_2_therm_limit", value); }
    }
    public byte Remote1Hysteresis
    {
      get { return (byte)__GetValueUInt(53, "value__remote_1_hysteresis"); }
      // Remote1 and Local hysteresis share group 53, so with AutoFlush on, setting one transfers
      // group 53's send message, whose other field holds whatever was last set here or its
      // default.
      set { __SetValueUInt(53, "value__remote_1_hysteresis", value); }
    }
    public byte LocalHysteresis
    {
      get { return (byte)__GetValueUInt(53, "value__local_hysteresis"); }
      set { __SetValueUInt(53, "value__local_hysteresis", value); }
    }
    public byte Remote2TemperatureHysteresis
    {
      get { return (byte)__GetValueUInt(54, "value__remote_2_temperature_hysteresis"); }
      // Remote2 hysteresis has group 54 to itself.
      set { __SetValueUInt(54, "value__remote_2_temperature_hysteresis", value); }
    }
    public EnableDisableType XORTreeTestEnableXEN
    {
      get { return (EnableDisableType)(byte)__GetValueUInt(55, "value__xor_tree_test_enable_xen"); }
      set { __SetValueUInt(55, "value__xor_tree_test_enable_xen", (byte)value); }
    }
    public sbyte Remote1TemperatureOffset
    {
      get { return (sbyte)__GetValueInt(56, "value__remote_1_temperature_offset"); }
      // The offsets in groups 56–58 are signed and unscaled.
      set { __SetValueInt(56, "value__remote_1_temperature_offset", value); }
    }
    public sbyte LocalTemperatureOffset
    {
      get { return (sbyte)__GetValueInt(57, "value__local_temperature_offset"); }
      set { __SetValueInt(57, "value__local_temperature_offset", value); }
    }
    public sbyte Remote2TemperatureOffset
    {
      get { return (sbyte)__GetValueInt(58, "value__remote_2_temperature_offset"); }
      set { __SetValueInt(58, "value__remote_2_temperature_offset", value); }
    }
    public ConfAinType Configuration2AIN1
    {
      get { return (ConfAinType)(byte)__GetValueUInt(59, "value__configuration_2_ain1"); }
      // Group 59 holds seven fields (AIN1–AIN4, AVG, ATTN, CONV); with AutoFlush off, changes to
      // any of them go out together in one Flush.
      set { __SetValueUInt(59, "value__configuration_2_ain1", (byte)value); }
    }
    public ConfAinType Configuration2AIN2
    {
      get { return (ConfAinType)(byte)__GetValueUInt(59, "value__configuration_2_ain2"); }
      set { __SetValueUInt(59, "value__configuration_2_ain2", (byte)value); }
    }
    public ConfAinType Configuration2AIN3
    {
      get { return (ConfAinType)(byte)__GetValueUInt(59, "value__configuration_2_ain3"); }
      set { __SetValueUInt(59, "value__configuration_2_ain3", (byte)value); }
    }
    public ConfAinType Configuration2AIN4
    {
      get { return (ConfAinType)(byte)__GetValueUInt(59, "value__configuration_2_ain4"); }
      set { __SetValueUInt(59, "value__configuration_2_ain4", (byte)value); }
    }
    public ConfAvgType Configuration2AVG
    {
      get { return (ConfAvgType)(byte)__GetValueUInt(59, "value__configuration_2_avg"); }
      set { __SetValueUInt(59, "value__configuration_2_avg", (byte)value); }
    }
    public ConfAttnType Configuration2ATTN
    {
      get { return (ConfAttnType)(byte)__GetValueUInt(59, "value__configuration_2_attn"); }
      set { __SetValueUInt(59, "value__configuration_2_attn", (byte)value); }
    }
    public ConfConvType Configuration2CONV
    {
      get { return (ConfConvType)(byte)__GetValueUInt(59, "value__configuration_2_conv"); }
      set { __SetValueUInt(59, "value__configuration_2_conv", (byte)value); }
    }
    public IrqMaskType InterruptMask125V
    {
      get { return (IrqMaskType)(byte)__GetValueUInt(60, "value__interrupt_mask_1_25v"); }
      // Group 60 holds eight mask fields; InterruptMask1OOL uses IrqOolType rather than
      // IrqMaskType.
      set { __SetValueUInt(60, "value__interrupt_mask_1_25v", (byte)value); }
    }
    public IrqMaskType InterruptMask1VCCP
    {
      get { return (IrqMaskType)(byte)__GetValueUInt(60, "value__interrupt_mask_1_v_ccp"); }
      set { __SetValueUInt(60, "value__interrupt_mask_1_v_ccp", (byte)value); }
    }
    public IrqMaskType InterruptMask1VCC
    {
      get { return (IrqMaskType)(byte)__GetValueUInt(60, "value__interrupt_mask_1_v_cc"); }
      set { __SetValueUInt(60, "value__interrupt_mask_1_v_cc", (byte)value); }
    }
    public IrqMaskType InterruptMask15V
    {
      get { return (IrqMaskType)(byte)__GetValueUInt(60, "value__interrupt_mask_1_5v"); }
      set { __SetValueUInt(60, "value__interrupt_mask_1_5v", (byte)value); }
    }
    public IrqMaskType InterruptMask1R1T
    {
      get { return (IrqMaskType)(byte)__GetValueUInt(60, "value__interrupt_mask_1_r1t"); }
      set { __SetValueUInt(60, "value__interrupt_mask_1_r1t", (byte)value); }
    }
    public IrqMaskType InterruptMask1LT
    {
      get { return (IrqMaskType)(byte)__GetValueUInt(60, "value__interrupt_mask_1_lt"); }
      set { __SetValueUInt(60, "value__interrupt_mask_1_lt", (byte)value); }
    }
    public IrqMaskType InterruptMask1R2T
    {
      get { return (IrqMaskType)(byte)__GetValueUInt(60, "value__interrupt_mask_1_r2t"); }
      set { __SetValueUInt(60, "value__interrupt_mask_1_r2t", (byte)value); }
    }
    public IrqOolType InterruptMask1OOL
    {
      get { return (IrqOolType)(byte)__GetValueUInt(60, "value__interrupt_mask_1_ool"); }
      set { __SetValueUInt(60, "value__interrupt_mask_1_ool", (byte)value); }
    }
    public IrqMaskType InterruptMask212V
    {
      get { return (IrqMaskType)(byte)__GetValueUInt(61, "value__interrupt_mask_2_12v"); }
      set { __SetValueUInt(61, "value__interrupt_mask_2_12v", (byte)value); }
    }
    public IrqMaskType InterruptMask2OVT
    {
      // The OVT mask has no setter, unlike the other masks in group 61.
      get { return (IrqMaskType)(byte)__GetValueUInt(61, "value__interrupt_mask_2_ovt"); }
    }
    public IrqMaskType InterruptMask2FAN1
    {
      get { return (IrqMaskType)(byte)__GetValueUInt(61, "value__interrupt_mask_2_fan1"); }
      set { __SetValueUInt(61, "value__interrupt_mask_2_fan1", (byte)value); }
    }
    public IrqMaskType InterruptMask2FAN2
    {
      get { return (IrqMaskType)(byte)__GetValueUInt(61, "value__interrupt_mask_2_fan2"); }
      set { __SetValueUInt(61, "value__interrupt_mask_2_fan2", (byte)value); }
    }
    public IrqMaskType InterruptMask2FAN3
    {
      get { return (IrqMaskType)(byte)__GetValueUInt(61, "value__interrupt_mask_2_fan3"); }
      set { __SetValueUInt(61, "value__interrupt_mask_2_fan3", (byte)value); }
    }
    public IrqMaskType InterruptMask2FAN4
    {
      get { return (IrqMaskType)(byte)__GetValueUInt(61, "value__interrupt_mask_2_fan4"); }
      set { __SetValueUInt(61, "value__interrupt_mask_2_fan4", (byte)value); }
    }
    public IrqMaskType InterruptMask2D1
    {
      get { return (IrqMaskType)(byte)__GetValueUInt(61, "value__interrupt_mask_2_d1"); }
      set { __SetValueUInt(61, "value__interrupt_mask_2_d1", (byte)value); }
    }
    public IrqOolType InterruptMask2D2
    {
      get { return (IrqOolType)(byte)__GetValueUInt(61, "value__interrupt_mask_2_d2"); }
      set { __SetValueUInt(61, "value__interrupt_mask_2_d2", (byte)value); }
    }
    public ConfAlertType Configuration3ALERT
    {
      get { return (ConfAlertType)(byte)__GetValueUInt(62, "value__configuration_3_alert"); }
      // Group 62 holds ALERT, FAST and DC1–DC4.
      set { __SetValueUInt(62, "value__configuration_3_alert", (byte)value); }
    }
    public ConfFastType Configuration3FAST
    {
      get { return (ConfFastType)(byte)__GetValueUInt(62, "value__configuration_3_fast"); }
      set { __SetValueUInt(62, "value__configuration_3_fast", (byte)value); }
    }
    public ConfDcType Configuration3DC1
    {
      get { return (ConfDcType)(byte)__GetValueUInt(62, "value__configuration_3_dc1"); }
      set { __SetValueUInt(62, "value__configuration_3_dc1", (byte)value); }
    }
    public ConfDcType Configuration3DC2
    {
      get { return (ConfDcType)(byte)__GetValueUInt(62, "value__configuration_3_dc2"); }
      set { __SetValueUInt(62, "value__configuration_3_dc2", (byte)value); }
    }
    public ConfDcType Configuration3DC3
    {
      get { return (ConfDcType)(byte)__GetValueUInt(62, "value__configuration_3_dc3"); }
      set { __SetValueUInt(62, "value__configuration_3_dc3", (byte)value); }
    }
    public ConfDcType Configuration3DC4
    {
      get { return (ConfDcType)(byte)__GetValueUInt(62, "value__configuration_3_dc4"); }
      set { __SetValueUInt(62, "value__configuration_3_dc4", (byte)value); }
    }
    public byte FanPulsesPerResolutionFAN1
    {
      get { return (byte)__GetValueUInt(63, "value__fan_pulses_per_resolution_fan1"); }
      // Group 63 holds the four pulses-per-resolution fields, passed as raw bytes.
      set { __SetValueUInt(63, "value__fan_pulses_per_resolution_fan1", value); }
    }
    public byte FanPulsesPerResolutionFAN2
    {
      get { return (byte)__GetValueUInt(63, "value__fan_pulses_per_resolution_fan2"); }
      set { __SetValueUInt(63, "value__fan_pulses_per_resolution_fan2", value); }
    }
    public byte FanPulsesPerResolutionFAN3
    {
      get { return (byte)__GetValueUInt(63, "value__fan_pulses_per_resolution_fan3"); }
      set { __SetValueUInt(63, "value__fan_pulses_per_resolution_fan3", value); }
    }
    public byte FanPulsesPerResolutionFAN4
    {
      get { return (byte)__GetValueUInt(63, "value__fan_pulses_per_resolution_fan4"); }
      set { __SetValueUInt(63, "value__fan_pulses_per_resolution_fan4", value); }
    }
    /// <summary>
    /// Enum values are raw field codes: getters cast the extracted number through byte and setters
    /// send (byte)value, so each member value must match the code the description file gives that
    /// field.
    /// </summary>
    public enum AcousticsAcouType : byte
    {
      TimeSlotIncrease1=0,
      TimeSlotIncrease2=1,
      TimeSlotIncrease3=2,
      TimeSlotIncrease5=3,
      TimeSlotIncrease8=4,
      TimeSlotIncrease12=5,
      TimeSlotIncrease24=6,
      TimeSlotIncrease48=7,
    };

    public enum AcousticsEnType : byte
    {
      AcousticEnhancementEnabled=1,
      AcousticEnhancementDisabled=0,
    };

    public enum AcousticsMinType : byte
    {
      PWMMinimumDutyCycleBelowTMINHysteresis=1,
      Value_0DutyCycleBelowTMINHysteresis=0,
    };

    public enum ConfAinType : byte
    {
      Value_2WireFan=1,
      Value_3WireFan=0,
    };

    public enum ConfAlertType : byte
    {
      Pin10SMBALERT=1,
      Pin10PWM2=0,
    };

    public enum ConfAttnType : byte
    {
      AttenuatorsDisabled=1,
      AttenuatorsEnabled=0,
    };

    public enum ConfAvgType : byte
    {
      AveragingOfTemperatureVoltageDisabled=1,
      AveragingOfTemperatureVoltageEnabled=0,
    };

    public enum ConfConvType : byte
    {
      ADCSingleChannel=1,
      ADCDefault=0,
    };

    public enum ConfDcType : byte
    {
      ContinuouslyTACHMeasurementEnabled=1,
      ContinuouslyTACHMeasurementDisabled=0,
    };

    public enum ConfFastType : byte
    {
      TACHMeasurementFast=1,
      TACHMeasurementStandard=0,
    };

    public enum ConfFspdType : byte
    {
      AllFansFullSpeed=1,
      Unmodified=0,
    };

    public enum ConfFspdisType : byte
    {
      DisableFanSpinUp=1,
      Unmodified=0,
    };

    public enum ConfLockType : byte
    {
      Locked=1,
      NotLocked=0,
    };

    public enum ConfPwmBhvrType : byte
    {
      Remote1TempControlsPWM=0,
      LocalTempControlPWM=1,
      Remote2TempControlsPWM=2,
      PWMRunsFullSpeed=3,
      PWMDisabled=4,
      LocalRemote2TempControlPWM=5,
      AllThreeTempControlPWM=6,
      ManualMode=7,
    };

    public enum ConfPwmInvType : byte
    {
      PWMOutputInverted=1,
      PWMOutputNotInverted=0,
    };

    public enum ConfPwmSpinType : byte
    {
      NoStartupTimeout=0,
      Value_100Ms=1,
      Value_250Ms=2,
      Value_400Ms=3,
      Reserved=4,
      Value_1Sec=5,
      Value_2Sec=6,
      Value_4Sec=7,
    };

    public enum ConfReadyType : byte
    {
      Ready=1,
      NotReady=0,
    };

    public enum ConfStrtType : byte
    {
      MonitoringPWMControlOutputsEnabled=1,
      MonitoringPWMControlOutputsDisabled=0,
    };

    public enum ConfTodisType : byte
    {
      SMBusTimeoutDisabled=1,
      SMBusTimeoutEnabled=0,
    };

    public enum ConfVCcType : byte
    {
      VCCPin5V=1,
      VCCPin33V=0,
    };

    public enum ConfViType : byte
    {
      MeasureCurrent=1,
      Unmodified=0,
    };

    public enum EnableDisableType : byte
    {
      Enabled=1,
      Disabled=0,
    };

    public enum IrqMaskType : byte
    {
      MaskSMBALERT=1,
      Default=0,
    };

    public enum IrqOolType : byte
    {
      InterruptMask2Enabled=1,
      InterruptMask2Disabled=0,
    };

    public enum StatusDiodeType : byte
    {
      OpenShortCircuit=1,
      OK=0,
    };

    public enum StatusFanType : byte
    {
      DroppedBelowMinimumSpeedStalled=1,
      OK=0,
    };

    public enum StatusHighLowExceededType : byte
    {
      HighLowLimitExceeded=1,
      HighLowLimitNotExceeded=0,
    };

    public enum TRangeFreqType : byte
    {
      Value_110Hz=0,
      Value_147Hz=1,
      Value_221Hz=2,
      Value_294Hz=3,
      Value_353Hz=4,
      Value_441Hz=5,
      Value_588Hz=6,
      Value_882Hz=7,
    };

    /// <summary>
    /// Sixteen members cover codes 0–15; a getter returns any other code as an unnamed value.
    /// </summary>
    public enum TRangeRangeType : byte
    {
      Value_2C=0,
      Value_25C=1,
      Value_333C=2,
      Value_4C=3,
      Value_5C=4,
      Value_667C=5,
      Value_8C=6,
      Value_10C=7,
      Value_1333C=8,
      Value_16C=9,
      Value_20C=10,
      Value_2667C=11,
      Value_32C=12,
      Value_40C=13,
      Value_5333C=14,
      Value_80C=15,
    };

    /// <summary>
    /// Looks up a group by the id of one of its fields, wraps it in a send message at slot idx and
    /// fills slot idx of the receive array. With process_call false a separate receive message is
    /// created; with true the receive slot holds the very same object as the send slot, so a
    /// getter's transfer uses the send message itself. Every call in __Init passes false.
    /// </summary>
    private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
    {
      int value_group_idx = value_groups.FindIndexById(id);
      // FindIndexById yields -1 when the id is absent; without this check the indexer below would
      // be called with -1.
      if (value_group_idx == -1)
      {
        throw new Exception("This class has been created using an other version of the DORLENEX file.");
      }
      // Send and receive messages wrap the same value-group entry and the same address.
      m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);
      if (!process_call)
      {
        m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_idx]);
      }
      else
      {
        m_msgs_rx[idx] = m_msgs_tx[idx];
      }
    }

    /// <summary>
    /// Fills all 64 slots, one per call, each with an id that a property at that index also uses.
    /// The id only locates the group; the properties then reach its other fields through the same
    /// message by their own ids.
    /// </summary>
    private void __Init()
    {
      DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
      // Size 64 must cover the highest index any property uses (63); a property using a slot that
      // no __InitMsgs call filled would hit a null message.
      m_msgs_tx = new DorlenexMasterMessageTx[64];
      m_msgs_rx = new DorlenexMasterMessage[64];

      // All flags start false, so a Flush before any deferred set transfers nothing.
      m_tx_flush_needed = new bool[64];
      __InitMsgs(value_groups, 0, "value__25v_reading", false);
      __InitMsgs(value_groups, 1, "value__12v_reading", false);
      __InitMsgs(value_groups, 2, "value__tach1", false);
      __InitMsgs(value_groups, 3, "value__tach2", false);
      __InitMsgs(value_groups, 4, "value__tach3", false);
      __InitMsgs(value_groups, 5, "value__tach4", false);
      __InitMsgs(value_groups, 6, "value__pwm1_current_duty_cycle", false);
      __InitMsgs(value_groups, 7, "value__pwm2_current_duty_cycle", false);
      __InitMsgs(value_groups, 8, "value__pwm3_current_duty_cycle", false);
      __InitMsgs(value_groups, 9, "value__device_id", false);
      __InitMsgs(value_groups, 10, "value__company_id", false);
      __InitMsgs(value_groups, 11, "value__version", false);
      __InitMsgs(value_groups, 12, "value__configuration_1_strt", false);
      __InitMsgs(value_groups, 13, "value__status_1_25v", false);
      __InitMsgs(value_groups, 14, "value__status_2_12v", false);
      __InitMsgs(value_groups, 15, "value__vid40", false);
      __InitMsgs(value_groups, 16, "value__25v_low_limit", false);
      __InitMsgs(value_groups, 17, "value__25v_high_limit", false);
      __InitMsgs(value_groups, 18, "value__v_ccp_low_limit", false);
      __InitMsgs(value_groups, 19, "value__v_ccp_high_limit", false);
      __InitMsgs(value_groups, 20, "value__v_cc_low_limit", false);
      __InitMsgs(value_groups, 21, "value__v_cc_high_limit", false);
      __InitMsgs(value_groups, 22, "value__5v_low_limit", false);
      __InitMsgs(value_groups, 23, "value__5v_high_limit", false);
      __InitMsgs(value_groups, 24, "value__12v_low_limit", false);
      __InitMsgs(value_groups, 25, "value__12v_high_limit", false);
      __InitMsgs(value_groups, 26, "value__remote_1_temp_low_limit", false);
      __InitMsgs(value_groups, 27, "value__remote_1_temp_high_limit", false);
      __InitMsgs(value_groups, 28, "value__local_temperature_low_limit", false);
      __InitMsgs(value_groups, 29, "value__local_temperature_high_limit", false);
      __InitMsgs(value_groups, 30, "value__remote_2_temp_low_limit", false);
      __InitMsgs(value_groups, 31, "value__remote_2_temp_high_limit", false);
      __InitMsgs(value_groups, 32, "value__tach1_minimum", false);
      __InitMsgs(value_groups, 33, "value__tach2_minimum", false);
      __InitMsgs(value_groups, 34, "value__tach3_minimum", false);
      __InitMsgs(value_groups, 35, "value__tach4_minimum", false);
      __InitMsgs(value_groups, 36, "value__pwm1_configuration_spin", false);
      __InitMsgs(value_groups, 37, "value__pwm2_configuration_spin", false);
      __InitMsgs(value_groups, 38, "value__pwm3_configuration_spin", false);
      __InitMsgs(value_groups, 39, "value__pwm_1_freq", false);
      __InitMsgs(value_groups, 40, "value__pwm_2_freq", false);
      __InitMsgs(value_groups, 41, "value__pwm_3_freq", false);
      __InitMsgs(value_groups, 42, "value__enhance_acoustics_1_acou", false);
      __InitMsgs(value_groups, 43, "value__enhance_acoustics_2_acou3", false);
      __InitMsgs(value_groups, 44, "value__pwm1_min_duty_cycle", false);
      __InitMsgs(value_groups, 45, "value__pwm2_min_duty_cycle", false);
      __InitMsgs(value_groups, 46, "value__pwm3_min_duty_cycle", false);
      __InitMsgs(value_groups, 47, "value__remote_1_temp_t_min", false);
      __InitMsgs(value_groups, 48, "value__local_temp_t_min", false);
      __InitMsgs(value_groups, 49, "value__remote_2_temp_t_min", false);
      __InitMsgs(value_groups, 50, "value__remote_1_therm_limit", false);
      __InitMsgs(value_groups, 51, "value__local_therm_limit", false);
      __InitMsgs(value_groups, 52, "value__remote_2_therm_limit", false);
      __InitMsgs(value_groups, 53, "value__remote_1_hysteresis", false);
      __InitMsgs(value_groups, 54, "value__remote_2_temperature_hysteresis", false);
      __InitMsgs(value_groups, 55, "value__xor_tree_test_enable_xen", false);
      __InitMsgs(value_groups, 56, "value__remote_1_temperature_offset", false);
      __InitMsgs(value_groups, 57, "value__local_temperature_offset", false);
      __InitMsgs(value_groups, 58, "value__remote_2_temperature_offset", false);
      __InitMsgs(value_groups, 59, "value__configuration_2_ain1", false);
      __InitMsgs(value_groups, 60, "value__interrupt_mask_1_25v", false);
      __InitMsgs(value_groups, 61, "value__interrupt_mask_2_12v", false);
      __InitMsgs(value_groups, 62, "value__configuration_3_alert", false);
      __InitMsgs(value_groups, 63, "value__fan_pulses_per_resolution_fan1", false);
      // Runs after every slot is filled; an unfilled slot would throw here on a null entry. Only
      // the send messages are given defaults; receive messages get their data from the transfers
      // in the getters.
      foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
      {
        msg.SetDefaultData();
      }
    }

    /// <summary>
    /// The single point where every setter chooses between sending the group's send message now and
    /// recording it as pending. Getters never look at pending groups, so a getter after a deferred
    /// set returns the chip's old value until Flush.
    /// </summary>
    private void __TransferDataTx(int idx)
    {
      if (m_tx_auto_flush)
      {
        m_dorlenex_master.TransferData(m_msgs_tx[idx]);
      }
      else
      {
        m_tx_flush_needed[idx] = true;
      }
    }

    /// <summary>
    /// Every read goes to the chip: the whole group is transferred into the receive message, then
    /// the field named by id is extracted as unsigned. Nothing is cached between calls.
    /// </summary>
    private UInt32 __GetValueUInt(int idx, string id)
    {
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      return m_msgs_rx[idx].get_DataAsUInt(id);
    }
    /// <summary>
    /// The field changes in the send buffer first, so even a deferred set is kept and goes out with
    /// its group on the next Flush or on any later immediate set in the same group.
    /// </summary>
    private void __SetValueUInt(int idx, string id, UInt32 value)
    {
      m_msgs_tx[idx].set_DataAsUInt(id, value);
      __TransferDataTx(idx);
    }
    /// <summary>
    /// Signed counterpart of __GetValueUInt, used for temperatures, temperature limits, TMIN, THERM
    /// and offsets so negative values keep their sign.
    /// </summary>
    private Int32 __GetValueInt(int idx, string id)
    {
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      return m_msgs_rx[idx].get_DataAsInt(id);
    }
    /// <summary>
    /// Signed counterpart of __SetValueUInt; sbyte arguments widen to Int32 before being stored.
    /// </summary>
    private void __SetValueInt(int idx, string id, Int32 value)
    {
      m_msgs_tx[idx].set_DataAsInt(id, value);
      __TransferDataTx(idx);
    }
    /// <summary>
    /// Walks the flags in index order 0–63, so pending groups go out lowest index first. Each flag
    /// is cleared only after its transfer returns, so if a transfer throws, that group and all
    /// later pending ones stay pending.
    /// </summary>
    public void Flush()
    {
      for (int i = 0; i < m_tx_flush_needed.Length; i++)
      {
        if (m_tx_flush_needed[i])
        {
          m_dorlenex_master.TransferData(m_msgs_tx[i]);
          m_tx_flush_needed[i] = false;
        }
      }
    }
    /// <summary>
    /// Switching to true sends pending groups at once through Flush; switching to false only stops
    /// immediate sends and leaves the flags alone. Setting true when already true still calls
    /// Flush, which transfers nothing when no flag is set.
    /// </summary>
    public bool AutoFlush
    {
      get { return m_tx_auto_flush; }
      set
      {
        m_tx_auto_flush = value;
        if (m_tx_auto_flush)
        {
          Flush();
        }
      }
    }
  }
}

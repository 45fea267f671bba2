using System;
using System.Linq;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.Maxim
{
/// <summary>
/// .NET (C#) class to access the MAX69096910 Real Time clock
/// from Maxim
/// <para>To communicate and to get I2C devices assembly chips (DORLENEX) information files, this class depends on the .NET I2C API library to manage I2C drivers.</para>
/// </summary>
public class Max69096910
{   
/// <summary>
/// Enum for the type data <b>Enums</b> and <b>values</b> available for the function <b>Max69096910()</b>.
/// </summary>
    public enum AlarmStatusType : byte
    {
        AlarmTrigger = 0x01,                                                                       ///< 0x01 Set during a time when the timer and alarm are equal.
        NoAlarmTrigger = 0x00,                                                                     ///< 0x00 No alarm trigger.
    }

/// <summary>
/// Enum for the type data <b>Enums</b> and <b>values</b> available for the function <b>Max69096910()</b>.
/// </summary>
    public enum CrystalDetectType : byte
    {
        CrystalFailDetectEnable = 0x01,                                                            ///< 0x01 Set to enable the crystal fail detection. If the oscillator stops CXFAIL bit goes high,
        CrystalFailDetectDisable = 0x00,                                                           ///< 0x00 Resets after new CXFAILEN is written.
    }

/// <summary>
/// Enum for the type data <b>Enums</b> and <b>values</b> available for the function <b>Max69096910()</b>.
/// </summary>
    public enum CrystalFailType : byte
    {
        CrystalFailureDetected = 0x01,                                                             ///< 0x01 Is set to indicate a crystal failure during CXFAIL detection.
        NoCrystalFailureDetected = 0x00,                                                           ///< 0x00 No Crystal Failure Detected.
    }

/// <summary>
/// Enum for the type data <b>Enums</b> and <b>values</b> available for the function <b>Max69096910()</b>.
/// </summary>
    public enum DateEnableType : byte
    {
        TriggerAlarmOnASpecificDateEnable = 0x01,                                                  ///< 0x01 Trigger Alarm on a specific Date Enable.
        TriggerAlarmOnASpecificDateDisable = 0x00,                                                 ///< 0x00 Trigger Alarm on a specific Date Disable.
    }

/// <summary>
/// Enum for the type data <b>Enums</b> and <b>values</b> available for the function <b>Max69096910()</b>.
/// </summary>
    public enum DayEnableType : byte
    {
        TriggerAlarmOnASpecificDayEnable = 0x01,                                                   ///< 0x01 Trigger Alarm on a specific Day Enable.
        TriggerAlarmOnASpecificDayDisable = 0x00,                                                  ///< 0x00 Trigger Alarm on a specific Day Disable.
    }

/// <summary>
/// Enum for the type data <b>Enums</b> and <b>values</b> available for the function <b>Max69096910()</b>.
/// </summary>
    public enum DiodeSelectType : byte
    {
        Disabled = 0x00,                                                                           ///< 0x00 Between Vcc and VBACK.
        TwoDiodesSelected = 0x01,                                                                  ///< 0x01 Two diodes with 0.6V forward voltage are selected between Vcc and VBACK.
        NoDiodeSelected = 0x02,                                                                    ///< 0x02 No diode is selected.
        Disabled__1 = 0x03,                                                                        ///< 0x03 Disabled.
    }

/// <summary>
/// Enum for the type data <b>Enums</b> and <b>values</b> available for the function <b>Max69096910()</b>.
/// </summary>
    public enum H1224Type : byte
    {
        Value_12Hours = 0x01,                                                                      ///< 0x01 12 hour time. (AM/PM) indicator appears when in 12 hour mode.
        Value_24Hours = 0x00,                                                                      ///< 0x00 24 hour time.
    }

/// <summary>
/// Enum for the type data <b>Enums</b> and <b>values</b> available for the function <b>Max69096910()</b>.
/// </summary>
    public enum HourEnableType : byte
    {
        TriggerAlarmOnASpecificHourEnable = 0x01,                                                  ///< 0x01 Trigger Alarm on a specific Hour Enable.
        TriggerAlarmOnASpecificHourDisable = 0x00,                                                 ///< 0x00 Trigger Alarm on a specific Hour Disable.
    }

/// <summary>
/// Enum for the type data <b>Enums</b> and <b>values</b> available for the function <b>Max69096910()</b>.
/// </summary>
    public enum MinEnableType : byte
    {
        TriggerAlarmOnASpecificMinuteEnable = 0x01,                                                ///< 0x01 Trigger Alarm on a specific Minute Enable.
        TriggerAlarmOnASpecificMinuteDisable = 0x00,                                               ///< 0x00 Trigger Alarm on a specific Minute Disable.
    }

/// <summary>
/// Enum for the type data <b>Enums</b> and <b>values</b> available for the function <b>Max69096910()</b>.
/// </summary>
    public enum MonthEnableType : byte
    {
        TriggerAlarmOnASpecificMonthEnable = 0x01,                                                 ///< 0x01 Trigger Alarm on a specific Month Enable.
        TriggerAlarmOnASpecificMonthDisable = 0x00,                                                ///< 0x00 Trigger Alarm on a specific Month Disable.
    }

/// <summary>
/// Enum for the type data <b>Enums</b> and <b>values</b> available for the function <b>Max69096910()</b>.
/// </summary>
    public enum PiezoTransducerType : byte
    {
        PZTCNTLControlPZTLow = 0x00,                                                               ///< 0x00 PZTCNTL Control - PZT Low.
        PZTCNTLControlPZTSelectedFrequency = 0x01,                                                 ///< 0x01 PZTCNTL Control - PZT = Selected Frequency.
        AlarmControlPZTSelectedFrequency = 0x02,                                                   ///< 0x02 Alarm Control - PZT = Selected Frequency.
        AlarmControlPZTLow = 0x03,                                                                 ///< 0x03 Alarm Control - PZT Low.
    }

/// <summary>
/// Enum for the type data <b>Enums</b> and <b>values</b> available for the function <b>Max69096910()</b>.
/// </summary>
    public enum PiezoType : byte
    {
        Value_1_024 = 0x00,                                                                        ///< 0x00 1.024kHz.
        Value_2_048 = 0x01,                                                                        ///< 0x01 2.048kHz.
        Value_4_096 = 0x02,                                                                        ///< 0x02 4.096kHz.
        Value_8_19 = 0x03,                                                                         ///< 0x03 8.19kHz.
    }

/// <summary>
/// Enum for the type data <b>Enums</b> and <b>values</b> available for the function <b>Max69096910()</b>.
/// </summary>
    public enum ProtectType : byte
    {
        WriteProtectionEnable = 0x01,                                                              ///< 0x01 Write Protection Enable.
        WriteProtectionDisable = 0x00,                                                             ///< 0x00 Write Protection Disable.
    }

/// <summary>
/// Enum for the type data <b>Enums</b> and <b>values</b> available for the function <b>Max69096910()</b>.
/// </summary>
    public enum ResistorType : byte
    {
        Disabled = 0x00,                                                                           ///< 0x00 Disabled.
        Value_29KOhmResistor = 0x01,                                                               ///< 0x01 29k-Ohm resistor is selected between Vcc and VBACK.
        Value_17KOhmResistor = 0x02,                                                               ///< 0x02 17k-Ohm resistor is selected between Vcc and VBACK.
        Value_5KOhmResistor = 0x03,                                                                ///< 0x03 5k-Ohm resistor is selected between Vcc and VBACK.
    }

/// <summary>
/// Enum for the type data <b>Enums</b> and <b>values</b> available for the function <b>Max69096910()</b>.
/// </summary>
    public enum SecEnableType : byte
    {
        TriggerAlarmOnASpecificSecondEnable = 0x01,                                                ///< 0x01 Trigger Alarm on a specific Second Enable.
        TriggerAlarmOnASpecificSecondDisable = 0x00,                                               ///< 0x00 Trigger Alarm on a specific Second Disable.
    }

/// <summary>
/// Enum for the type data <b>Enums</b> and <b>values</b> available for the function <b>Max69096910()</b>.
/// </summary>
    public enum TrickleType : byte
    {
        TrickleChargeDisabled = 0x00,                                                              ///< 0x00 Trickle Charge is disabled.
        TrickleChargeEnabled = 0x0A,                                                               ///< 0x0A Trickle Charge is enabled.
        TrickleChargeDisabled__1 = 0x0B,                                                           ///< 0x0B Trickle Charge is disabled.
    }

/// <summary>
/// Enum for the type data <b>Enums</b> and <b>values</b> available for the function <b>Max69096910()</b>.
/// </summary>
    public enum WatchdogEnableType : byte
    {
        WatchdogEnable = 0x01,                                                                     ///< 0x01 Watchdog Enable.
        WatchdogDisable = 0x00,                                                                    ///< 0x00 Watchdog Disable.
    }

/// <summary>
/// Enum for the type data <b>Enums</b> and <b>values</b> available for the function <b>Max69096910()</b>.
/// </summary>
    public enum WatchdogTimeoutType : byte
    {
        WatchdogTimeout200Ms = 0x01,                                                               ///< 0x01 Watchdog Timeout = 200ms.
        WatchdogTimeout16S = 0x00,                                                                 ///< 0x00 Watchdog Timeout = 16s.
    }

/// <summary>
/// Enum for the type data <b>Enums</b> and <b>values</b> available for the function <b>Max69096910()</b>.
/// </summary>
    public enum YearEnableType : byte
    {
        TriggerAlarmOnASpecificYearEnable = 0x01,                                                  ///< 0x01 Trigger Alarm on a specific Year Enable.
        TriggerAlarmOnASpecificYearDisable = 0x00,                                                 ///< 0x00 Trigger Alarm on a specific Year Disable.
    }

    //
    // Runtime members
    //
    private DorlenexMap m_dorlenex_map;
    private DorlenexMaster m_dorlenex_master;
    private I2cAddress m_i2c_addr;

    private DorlenexMasterMessageTx[] m_msgs_tx;
    private DorlenexMasterMessage[] m_msgs_rx;

    //
    // Internal data
    //
    private bool m_tx_auto_flush;
    private bool[] m_tx_flush_needed;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="board">The <c>brabevex.I2cApi.DotNet.Board</c> used to access the bus with the device.</param>
    /// <param name="i2c_addr">The <c>brabevex.I2cApi.DotNet.I2cAddress</c> used to access to the device in the designated bus.</param>
    /// <param name="dorlenex_directory">The directory where the <c>*.dorlenex</c> file resides.</param>        
    public Max69096910(Board board,
                       I2cAddress i2c_addr,
                       string dorlenex_directory)
    {
        // Each driver owns a private register map, so the directory and file set here affect only
        // this instance. The directory is added before the file is bound so the map can find it.
        m_dorlenex_map = new DorlenexMap();
        m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
        // The file is bound to this bus address only, and every message built later in __Init is
        // looked up by this same address.
        m_dorlenex_map.SetDorlenexFile(i2c_addr, "max6909_6910.dorlenex");
        m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
        // The address must be stored before __Init, because __InitMsgs builds every message from
        // m_i2c_addr.
        m_i2c_addr = i2c_addr;
        // Auto flush starts on, so each setter sends its message at once unless a caller turns
        // AutoFlush off.
        m_tx_auto_flush = true;
        // This must run last. It needs the master, the address and the map to be set up already.
        __Init();
    }

    /// <summary>
    /// SEV Property
    /// <para>Register 07h Bits 6:0 on reset 00000000.</para>
    /// <para>Seconds (values between 00 and 59).</para>
    /// </summary>
    /// <value>Get/Set the value of seconds.</value>
    public byte Seconds
    {
        // The group at index 0 is read from the chip on each access. See __GetValueUInt.
        get {return (byte)__GetValueUInt(0, "value__seconds");}
        set {__SetValueUInt(0, "value__seconds", value);}
    }

    /// <summary>
    /// MIN Property
    /// <para>Register 08h Bits 6:0 on reset 00000000.</para>
    /// <para>Minutes (values between 00 and 59).</para>
    /// </summary>
    /// <value>Get/Set the value of minutes.</value>
    public byte Minutes
    {
        get {return (byte)__GetValueUInt(1, "value__minutes");}
        set {__SetValueUInt(1, "value__minutes", value);}
    }

    /// <summary>
    /// ALM-OUT-STATUS Property
    /// <para>Register 08h Bit 7 on reset 0.</para>
    /// </summary>
    /// <remarks>Type <see cref="AlarmStatusType"/>.</remarks>
    /// <value>Get/Set the value of ALM-OUT-STATUS, <see cref="AlarmStatusType"/> for details.</value>
    public AlarmStatusType AlarmOutStatusALMOUT
    {
        // This shares index 1 with Minutes. Setting it resends the minutes field as held in the
        // transmit buffer.
        get {return (AlarmStatusType)__GetValueUInt(1, "value__alarm_out_status_alm_out");}
        set {__SetValueUInt(1, "value__alarm_out_status_alm_out", (byte)value);}
    }

    /// <summary>
    /// HOU Property
    /// <para>Register 09h Bits 5:0 on reset 00000000.</para>
    /// <para>Hours. In 24hr mode hour bits 20 through 21 values between 00 and 23. In 12hr mode hour bits 20 through 21 values between 01 and 12. In 12hr mode, bit 21 is AM or PM select with logic high for PM.</para>
    /// </summary>
    /// <value>Get/Set the value of hours.</value>
    public byte Hours
    {
        get {return (byte)__GetValueUInt(2, "value__hours");}
        // Hours and the 12/24 mode bit share index 2. Setting one sends the other as last set, or
        // as the file default if never set.
        set {__SetValueUInt(2, "value__hours", value);}
    }

    /// <summary>
    /// 12-24 HRS Property
    /// <para>Register 09h Bit 6 on reset 0.</para>
    /// </summary>
    /// <remarks>Type <see cref="H1224Type"/>.</remarks>
    /// <value>Get/Set the value of 12-24 HRS, <see cref="H1224Type"/> for details.</value>
    public H1224Type Switch12To24Hours1224
    {
        // Hours values are read and written raw. This driver does not reinterpret them when the
        // mode bit changes.
        get {return (H1224Type)__GetValueUInt(2, "value__switch_12_to_24_hours_1224");}
        set {__SetValueUInt(2, "value__switch_12_to_24_hours_1224", (byte)value);}
    }

    /// <summary>
    /// WEE Property
    /// <para>Register 0Bh Bits 2:0 on reset 00000000.</para>
    /// <para>Weeks day (values: 000-110).</para>
    /// </summary>
    /// <value>Get/Set the value of weeks day.</value>
    public byte WeekDay
    {
        get {return (byte)__GetValueUInt(3, "value__week_day");}
        set {__SetValueUInt(3, "value__week_day", value);}
    }

    /// <summary>
    /// DATE Property
    /// <para>Register 0Ch Bits 5:0 on reset 00000000.</para>
    /// <para>Date (values between 1 and 31 decimal). The number of date bits is dependent on the number of days in each month and leap year.</para>
    /// </summary>
    /// <value>Get/Set the value of date.</value>
    public byte Date
    {
        get {return (byte)__GetValueUInt(4, "value__date");}
        set {__SetValueUInt(4, "value__date", value);}
    }

    /// <summary>
    /// MON Property
    /// <para>Register 0Dh Bits 4:0 on reset 00000000.</para>
    /// <para>Month (values between 01 and 12).</para>
    /// </summary>
    /// <value>Get/Set the value of month.</value>
    public byte Month
    {
        get {return (byte)__GetValueUInt(5, "value__month");}
        set {__SetValueUInt(5, "value__month", value);}
    }

    /// <summary>
    /// YEA Property
    /// <para>Register 0Eh Bits 8:0 on reset 00000000.</para>
    /// <para>Year (values between 000 and 999).</para>
    /// </summary>
    /// <value>Get/Set the value of year.</value>
    public byte Year
    {
        // The 32-bit result is cast to a byte, so only its low 8 bits reach the caller.
        get {return (byte)__GetValueUInt(6, "value__year");}
        set {__SetValueUInt(6, "value__year", value);}
    }

    /// <summary>
    /// CEN Property
    /// <para>Register 10h Bits 5:0 on reset 00010110.</para>
    /// <para>Century.</para>
    /// </summary>
    /// <value>Get/Set the value of century.</value>
    public byte Century
    {
        get {return (byte)__GetValueUInt(7, "value__century");}
        set {__SetValueUInt(7, "value__century", value);}
    }

    /// <summary>
    /// WP Property
    /// <para>Register 12h Bit 7 on reset 0.</para>
    /// </summary>
    /// <remarks>Type <see cref="ProtectType"/>.</remarks>
    /// <value>Get/Set the value of WP, <see cref="ProtectType"/> for details.</value>
    public ProtectType WriteProtection
    {
        get {return (ProtectType)__GetValueUInt(8, "value__write_protection");}
        set {__SetValueUInt(8, "value__write_protection", (byte)value);}
    }

    /// <summary>
    /// CBM Property
    /// <para>Register 13h Bits 0:0 on reset 0.</para>
    /// <para>Powers on in Multiple-Byte Clock Burst Mode.</para>
    /// </summary>
    /// <value>Get/Set the value of clock burst mode.</value>
    public byte ClockBurstMode
    {
        get {return (byte)__GetValueUInt(9, "value__clock_burst_mode");}
        set {__SetValueUInt(9, "value__clock_burst_mode", value);}
    }

    /// <summary>
    /// TC-S Property
    /// <para>Register 14h Bits 4:3 on reset 00.</para>
    /// </summary>
    /// <remarks>Type <see cref="TrickleType"/>.</remarks>
    /// <value>Get/Set the value of TC-S, <see cref="TrickleType"/> for details.</value>
    public TrickleType TrickleChargeTCSx
    {
        // The trickle, diode and resistor fields share index 10, so one message carries all three.
        get {return (TrickleType)__GetValueUInt(10, "value__trickle_charge_tcsx");}
        set {__SetValueUInt(10, "value__trickle_charge_tcsx", (byte)value);}
    }

    /// <summary>
    /// DS-S Property
    /// <para>Register 14h Bits 1:0 on reset 00.</para>
    /// </summary>
    /// <remarks>Type <see cref="DiodeSelectType"/>.</remarks>
    /// <value>Get/Set the value of DS-S, <see cref="DiodeSelectType"/> for details.</value>
    public DiodeSelectType DiodeSelectDSx
    {
        // This shares index 10 with TrickleChargeTCSx and ResistorSelectRSx.
        get {return (DiodeSelectType)__GetValueUInt(10, "value__diode_select_dsx");}
        set {__SetValueUInt(10, "value__diode_select_dsx", (byte)value);}
    }

    /// <summary>
    /// RS-S Property
    /// <para>Register 14h Bits 2:2 on reset 00.</para>
    /// </summary>
    /// <remarks>Type <see cref="ResistorType"/>.</remarks>
    /// <value>Get/Set the value of RS-S, <see cref="ResistorType"/> for details.</value>
    public ResistorType ResistorSelectRSx
    {
        // This shares index 10 with TrickleChargeTCSx and DiodeSelectDSx.
        get {return (ResistorType)__GetValueUInt(10, "value__resistor_select_rsx");}
        set {__SetValueUInt(10, "value__resistor_select_rsx", (byte)value);}
    }

    /// <summary>
    /// SEC Property
    /// <para>Register 15h Bit 7 on reset 0.</para>
    /// </summary>
    /// <remarks>Type <see cref="SecEnableType"/>.</remarks>
    /// <value>Get/Set the value of SEC, <see cref="SecEnableType"/> for details.</value>
    public SecEnableType TriggerAlarmOnASpecificSecondSEC
    {
        // The alarm enable bits and crystal fail detect all travel in the index 11 group.
        get {return (SecEnableType)__GetValueUInt(11, "value__trigger_alarm_on_a_specific_second_sec");}
        set {__SetValueUInt(11, "value__trigger_alarm_on_a_specific_second_sec", (byte)value);}
    }

    /// <summary>
    /// MIN Property
    /// <para>Register 15h Bit 6 on reset 0.</para>
    /// </summary>
    /// <remarks>Type <see cref="MinEnableType"/>.</remarks>
    /// <value>Get/Set the value of MIN, <see cref="MinEnableType"/> for details.</value>
    public MinEnableType TriggerAlarmOnASpecificMinuteMIN
    {
        get {return (MinEnableType)__GetValueUInt(11, "value__trigger_alarm_on_a_specific_minute_min");}
        set {__SetValueUInt(11, "value__trigger_alarm_on_a_specific_minute_min", (byte)value);}
    }

    /// <summary>
    /// HOUR Property
    /// <para>Register 15h Bit 5 on reset 0.</para>
    /// </summary>
    /// <remarks>Type <see cref="HourEnableType"/>.</remarks>
    /// <value>Get/Set the value of HOUR, <see cref="HourEnableType"/> for details.</value>
    public HourEnableType TriggerAlarmOnASpecificHourHOUR
    {
        get {return (HourEnableType)__GetValueUInt(11, "value__trigger_alarm_on_a_specific_hour_hour");}
        set {__SetValueUInt(11, "value__trigger_alarm_on_a_specific_hour_hour", (byte)value);}
    }

    /// <summary>
    /// DATE Property
    /// <para>Register 15h Bit 4 on reset 0.</para>
    /// </summary>
    /// <remarks>Type <see cref="DateEnableType"/>.</remarks>
    /// <value>Get/Set the value of DATE, <see cref="DateEnableType"/> for details.</value>
    public DateEnableType TriggerAlarmOnASpecificDateDATE
    {
        get {return (DateEnableType)__GetValueUInt(11, "value__trigger_alarm_on_a_specific_date_date");}
        set {__SetValueUInt(11, "value__trigger_alarm_on_a_specific_date_date", (byte)value);}
    }

    /// <summary>
    /// MONTH Property
    /// <para>Register 15h Bit 3 on reset 0.</para>
    /// </summary>
    /// <remarks>Type <see cref="MonthEnableType"/>.</remarks>
    /// <value>Get/Set the value of MONTH, <see cref="MonthEnableType"/> for details.</value>
    public MonthEnableType TriggerAlarmOnASpecificMonthMONTH
    {
        get {return (MonthEnableType)__GetValueUInt(11, "value__trigger_alarm_on_a_specific_month_month");}
        set {__SetValueUInt(11, "value__trigger_alarm_on_a_specific_month_month", (byte)value);}
    }

    /// <summary>
    /// DAY Property
    /// <para>Register 15h Bit 2 on reset 0.</para>
    /// </summary>
    /// <remarks>Type <see cref="DayEnableType"/>.</remarks>
    /// <value>Get/Set the value of DAY, <see cref="DayEnableType"/> for details.</value>
    public DayEnableType TriggerAlarmOnASpecificDayDAY
    {
        get {return (DayEnableType)__GetValueUInt(11, "value__trigger_alarm_on_a_specific_day_day");}
        set {__SetValueUInt(11, "value__trigger_alarm_on_a_specific_day_day", (byte)value);}
    }

    /// <summary>
    /// YEAR Property
    /// <para>Register 15h Bit 1 on reset 0.</para>
    /// </summary>
    /// <remarks>Type <see cref="YearEnableType"/>.</remarks>
    /// <value>Get/Set the value of YEAR, <see cref="YearEnableType"/> for details.</value>
    public YearEnableType TriggerAlarmOnASpecificYearYEAR
    {
        get {return (YearEnableType)__GetValueUInt(11, "value__trigger_alarm_on_a_specific_year_year");}
        set {__SetValueUInt(11, "value__trigger_alarm_on_a_specific_year_year", (byte)value);}
    }

    /// <summary>
    /// CX-FAIL-EN Property
    /// <para>Register 15h Bit 0 on reset 0.</para>
    /// </summary>
    /// <remarks>Type <see cref="CrystalDetectType"/>.</remarks>
    /// <value>Get/Set the value of CX-FAIL-EN, <see cref="CrystalDetectType"/> for details.</value>
    public CrystalDetectType CrystalFailDetectEnableCXFAILEN
    {
        // This also uses index 11, so setting it resends every alarm enable bit from the transmit
        // buffer.
        get {return (CrystalDetectType)__GetValueUInt(11, "value__crystal_fail_detect_enable_cx_fail_en");}
        set {__SetValueUInt(11, "value__crystal_fail_detect_enable_cx_fail_en", (byte)value);}
    }

    /// <summary>
    /// CX-FAIL Property
    /// <para>Register 16h Bit 7 on reset 0.</para>
    /// </summary>
    /// <remarks>Type <see cref="CrystalDetectType"/>.</remarks>
    /// <value>Get/Set the value of CX-FAIL, <see cref="CrystalFailType"/> for details.</value>
    public CrystalDetectType CrystalFailureCXFAIL
    {
        // This uses index 12, separate from the detect enable bit at index 11.
        get {return (CrystalDetectType)__GetValueUInt(12, "value__crystal_failure_cx_fail");}
        set {__SetValueUInt(12, "value__crystal_failure_cx_fail", (byte)value);}
    }

    /// <summary>
    /// PZT-FREQ Property
    /// <para>Register 17h Bits 1:0 on reset 00.</para>
    /// </summary>
    /// <remarks>Type <see cref="PiezoType"/>.</remarks>
    /// <value>Get/Set the value of PZT-FREQ, <see cref="PiezoType"/> for details.</value>
    public PiezoType PiezoTransducerSelectFrequencyPZTFREQ
    {
        // The piezo frequency and control fields share the message at index 13.
        get {return (PiezoType)__GetValueUInt(13, "value__piezo_transducer_select_frequency_pzt_freq");}
        set {__SetValueUInt(13, "value__piezo_transducer_select_frequency_pzt_freq", (byte)value);}
    }

    /// <summary>
    /// PZT-CNTL/PZT-SEL Property
    /// <para>Register 17h Bits 3:2 on reset 00.</para>
    /// </summary>
    /// <remarks>Type <see cref="PiezoTransducerType"/>.</remarks>
    /// <value>Get/Set the value of PZT-CNTL/PZT-SEL, <see cref="PiezoTransducerType"/> for details.</value>
    public PiezoTransducerType PiezoTransducerControlPZTCNTLPZTSEL
    {
        get {return (PiezoTransducerType)__GetValueUInt(13, "value__piezo_transducer_control_pzt_cntl_pzt_sel");}
        set {__SetValueUInt(13, "value__piezo_transducer_control_pzt_cntl_pzt_sel", (byte)value);}
    }

    /// <summary>
    /// WD-TIME Property
    /// <para>Register 18h Bit 7 on reset 0.</para>
    /// </summary>
    /// <remarks>Type <see cref="WatchdogTimeoutType"/>.</remarks>
    /// <value>Get/Set the value of WD-TIME, <see cref="WatchdogTimeoutType"/> for details.</value>
    public WatchdogTimeoutType WatchdogTimeoutWDTIME
    {
        // This is read and written through the index 13 message, which is the same message the
        // piezo fields use.
        get {return (WatchdogTimeoutType)__GetValueUInt(13, "value__watchdog_timeout_wd_time");}
        set {__SetValueUInt(13, "value__watchdog_timeout_wd_time", (byte)value);}
    }

    /// <summary>
    /// WD-EN Property
    /// <para>Register 18h Bit 6 on reset 0.</para>
    /// </summary>
    /// <remarks>Type <see cref="WatchdogEnableType"/>.</remarks>
    /// <value>Get/Set the value of WD-EN, <see cref="WatchdogEnableType"/> for details.</value>
    public WatchdogEnableType WatchdogEnableWDEN
    {
        // This uses index 13, the same message as the watchdog timeout and the piezo fields.
        get {return (WatchdogEnableType)__GetValueUInt(13, "value__watchdog_enable_wd_en");}
        set {__SetValueUInt(13, "value__watchdog_enable_wd_en", (byte)value);}
    }

    /// <summary>
    /// SECA Property
    /// <para>Register 19h Bits 6:0 on reset 00000000.</para>
    /// <para>Seconds (values between 00 and 59).</para>
    /// </summary>
    /// <value>Get/Set the value of seconds.</value>
    public byte AlarmSeconds
    {
        get {return (byte)__GetValueUInt(14, "value__alarm_seconds");}
        set {__SetValueUInt(14, "value__alarm_seconds", value);}
    }

    /// <summary>
    /// MINA Property
    /// <para>Register 1Ah Bits 6:0 on reset 00000000.</para>
    /// <para>Minutes (values between 00 and 59).</para>
    /// </summary>
    /// <value>Get/Set the value of minutes.</value>
    public byte AlarmMinutes
    {
        get {return (byte)__GetValueUInt(15, "value__alarm_minutes");}
        set {__SetValueUInt(15, "value__alarm_minutes", value);}
    }

    /// <summary>
    /// HOUA Property
    /// <para>Register 1Bh Bits 5:0 on reset 00000000.</para>
    /// <para>Hours. In 24hr mode hour bits 20 through 21 values between 00 and 23. In 12hr mode hour bits 20 through 21 values between 01 and 12. In 12hr mode, bit 21 is AM or PM select with logic high for PM.</para>
    /// </summary>
    /// <value>Get/Set the value of hours.</value>
    public byte AlarmHours
    {
        // Alarm hours and the alarm 12/24 bit share index 16. Setting one sends both.
        get {return (byte)__GetValueUInt(16, "value__alarm_hours");}
        set {__SetValueUInt(16, "value__alarm_hours", value);}
    }

    /// <summary>
    /// 12-24 HRSA Property
    /// <para>Register 1Bh Bit 6 on reset 0.</para>
    /// </summary>
    /// <remarks>Type <see cref="H1224Type"/>.</remarks>
    /// <value>Get/Set the value of 12-24 HRSA, <see cref="H1224Type"/> for details.</value>
    public H1224Type AlarmSwitch12To24Hours1224
    {
        get {return (H1224Type)__GetValueUInt(16, "value__alarm_switch_12_to_24_hours_1224");}
        set {__SetValueUInt(16, "value__alarm_switch_12_to_24_hours_1224", (byte)value);}
    }

    /// <summary>
    /// WEEA Property
    /// <para>Register 1Ch Bits 2:0 on reset 00000000.</para>
    /// <para>Weeks day (values: 000-110).</para>
    /// </summary>
    /// <value>Get/Set the value of weeks day.</value>
    public byte AlarmWeekDay
    {
        get {return (byte)__GetValueUInt(17, "value__alarm_week_day");}
        set {__SetValueUInt(17, "value__alarm_week_day", value);}
    }

    /// <summary>
    /// DATEA Property
    /// <para>Register 1Dh Bits 5:0 on reset 00000000.</para>
    /// <para>Date (values between 1 and 31 decimal). The number of date bits is dependent on the number of days in each month and leap year.</para>
    /// </summary>
    /// <value>Get/Set the value of date.</value>
    public byte AlarmDate
    {
        get {return (byte)__GetValueUInt(18, "value__alarm_date");}
        set {__SetValueUInt(18, "value__alarm_date", value);}
    }

    /// <summary>
    /// MONA Property
    /// <para>Register 1Eh Bits 4:0 on reset 00000000.</para>
    /// <para>Month (values between 01 and 12).</para>
    /// </summary>
    /// <value>Get/Set the value of month.</value>
    public byte AlarmMonth
    {
        get {return (byte)__GetValueUInt(19, "value__alarm_month");}
        set {__SetValueUInt(19, "value__alarm_month", value);}
    }

    /// <summary>
    /// YEAA Property
    /// <para>Register 1Fh Bits 8:0 on reset 00000000.</para>
    /// <para>Year (values between 000 and 999).</para>
    /// </summary>
    /// <value>Get/Set the value of year.</value>
    public byte AlarmYear
    {
        // The 32-bit result is cast to a byte, so only its low 8 bits reach the caller.
        get {return (byte)__GetValueUInt(20, "value__alarm_year");}
        set {__SetValueUInt(20, "value__alarm_year", value);}
    }

//
// Private Members:
//

    private void __InitMsgs(DorlenexMaster.ValueGroups value_groups,
                            int idx,
                            string id,
                            bool process_call)
    {
        // The id must name a value group in the register file. A group may hold several fields,
        // and this index is the one message that carries all of them.
        int local_msg_idx = value_groups.FindIndexById(id);
        // A missing id means the register file does not match the ids listed in __Init. The driver
        // fails in the constructor rather than later, at the first property access.
        if (local_msg_idx == -1)
            throw new Exception("This class has been created using an other version of the DORLENEX file.");
        // The transmit message keeps its own buffer. A setter changes one field in it and then
        // sends the whole group.
        m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[local_msg_idx]);
        // With process_call false, reads use a separate receive message. Values read from the chip
        // therefore never refresh the transmit buffer.
        if (process_call == false)
           m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[local_msg_idx]);
        else
           m_msgs_rx[idx] = m_msgs_tx[idx];
    }

    /// <summary>
    /// This builds the table of one transmit message, one receive message and one pending flag per
    /// value group. Each property reaches its group through a fixed index.
    /// </summary>
    private void __Init()
    {
        // All groups come from the file bound to this address in the constructor.
        DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

        // This must equal the number of __InitMsgs calls below and be one more than the highest
        // index any property uses, which is 20. Every array is sized from it.
        const int TOTAL_MSGS = 21;
        m_msgs_tx = new DorlenexMasterMessageTx[TOTAL_MSGS];
        m_msgs_rx = new DorlenexMasterMessage[TOTAL_MSGS];
        m_tx_flush_needed = new bool[TOTAL_MSGS];
        // The index given to each group here must match the first argument in the property
        // accessors. Properties that share a register reuse the index of that register's first
        // field. For example, the trickle, diode and resistor fields all use 10, and the alarm
        // enable bits and crystal detect use 11.
        __InitMsgs(value_groups, 0, "value__seconds", false);
        __InitMsgs(value_groups, 1, "value__minutes", false);
        __InitMsgs(value_groups, 2, "value__hours", false);
        __InitMsgs(value_groups, 3, "value__week_day", false);
        __InitMsgs(value_groups, 4, "value__date", false);
        __InitMsgs(value_groups, 5, "value__month", false);
        __InitMsgs(value_groups, 6, "value__year", false);
        __InitMsgs(value_groups, 7, "value__century", false);
        __InitMsgs(value_groups, 8, "value__write_protection", false);
        __InitMsgs(value_groups, 9, "value__clock_burst_mode", false);
        __InitMsgs(value_groups, 10, "value__trickle_charge_tcsx", false);
        __InitMsgs(value_groups, 11, "value__trigger_alarm_on_a_specific_second_sec", false);
        __InitMsgs(value_groups, 12, "value__crystal_failure_cx_fail", false);
        __InitMsgs(value_groups, 13, "value__piezo_transducer_select_frequency_pzt_freq", false);
        __InitMsgs(value_groups, 14, "value__alarm_seconds", false);
        __InitMsgs(value_groups, 15, "value__alarm_minutes", false);
        __InitMsgs(value_groups, 16, "value__alarm_hours", false);
        __InitMsgs(value_groups, 17, "value__alarm_week_day", false);
        __InitMsgs(value_groups, 18, "value__alarm_date", false);
        __InitMsgs(value_groups, 19, "value__alarm_month", false);
        __InitMsgs(value_groups, 20, "value__alarm_year", false);
        // Transmit buffers start from the file's default data. Until a field is set, writing a
        // sibling field in the same group sends these defaults for it, not the chip's current
        // bits.
        foreach (DorlenexMasterMessageTx m in m_msgs_tx)
           m.SetDefaultData();
    }

    /// <summary>
    /// This either sends now or only marks the group. A marked group keeps its latest buffer
    /// contents, so several sets to one group before a flush cost one transfer.
    /// </summary>
    private void __TransferDataTx(int idx)
    {
        // The flag is checked on every write, so switching AutoFlush takes effect at the next
        // setter.
        if (m_tx_auto_flush)
            m_dorlenex_master.TransferData(m_msgs_tx[idx]);
        else
            m_tx_flush_needed[idx] = true;
    }

    /// <summary>
    /// Every getter performs a bus read. Nothing is cached between calls.
    /// </summary>
    private UInt32 __GetValueUInt(int idx, string id)
    {
        // The read goes to the chip even while writes are pending. With AutoFlush off, a getter
        // returns the chip's value, not a value set but not yet flushed.
        m_dorlenex_master.TransferData(m_msgs_rx[idx]);
        // The whole group is read, but only the named field is returned. Callers cast the 32-bit
        // result to a byte or an enum, which keeps only the low 8 bits. For example, 0x1FF becomes
        // 0xFF.
        return m_msgs_rx[idx].get_DataAsUInt(id);
    }

    /// <summary>
    /// The value is stored only in the transmit buffer. Other fields of the same group keep
    /// whatever that buffer already held.
    /// </summary>
    private void __SetValueUInt(int idx, string id, UInt32 value)
    {
        // Enum setters pass the raw numeric value without checking it, so any byte cast to the
        // enum type is forwarded as it is.
        m_msgs_tx[idx].set_DataAsUInt(id, value);
        __TransferDataTx(idx);
    }

    /// <summary>
    /// Flushes the pending <c>TX</c> operations previously marked by this driver because of the <c>AutoFlush=false</c> configuration.
    /// </summary>
    public void Flush()
    {
        // Pending groups are sent in ascending index order, not in the order they were set. For
        // example, setting minutes then seconds sends seconds (index 0) before minutes (index 1).
        for (int i = 0; i < m_tx_flush_needed.Length; ++i)
        {
            // Only groups marked since the last flush are sent. With nothing pending, Flush makes
            // no bus traffic.
            if (m_tx_flush_needed[i])
            {
                // If this transfer throws, this flag and all later flags stay set, so a later
                // Flush retries those groups.
                m_dorlenex_master.TransferData(m_msgs_tx[i]);
                // The flag is cleared only after its transfer returns.
                m_tx_flush_needed[i] = false;
            }
        }
    }

    /// <summary>
    /// Allow <c>TX</c> operations to be flushed automatically, default is <c>true</c>.
    /// </summary>
    public bool AutoFlush
    {
        // This reports only the current mode, not whether any writes are pending.
        get
        {
            return m_tx_auto_flush;
        }
        set
        {
            // The mode changes before the flush, so writes made during or after it are sent at
            // once.
            m_tx_auto_flush = value;
            // Turning auto flush on sends everything held back. Turning it off sends nothing, and
            // setting true while it is already true just calls Flush on an empty set.
            if (m_tx_auto_flush)
                Flush();
        }
    }
}
}

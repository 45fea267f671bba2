using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.Maxim
{
/// <summary>
/// Driver for a chip described by "ds1388-1.dorlenex", with 13 value groups. Properties that share a
/// group number are sent together from one transmit buffer.
/// </summary>
public class Ds13881
{
    private DorlenexMap m_dorlenex_map;
    private DorlenexMaster m_dorlenex_master;
    private I2cAddress m_i2c_addr;

    private DorlenexMasterMessageTx[] m_msgs_tx;
    private DorlenexMasterMessage[] m_msgs_rx;
    private bool m_tx_auto_flush;
    private bool[] m_tx_flush_needed;

    public Ds13881(
        Board board,
        I2cAddress i2c_addr,
        string dorlenex_directory)
    {
        m_dorlenex_map = new DorlenexMap();
        m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
        m_dorlenex_map.SetDorlenexFile(i2c_addr, "ds1388-1.dorlenex");
        m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);

        m_i2c_addr = i2c_addr;
        m_tx_auto_flush = true;
        __Init();
    }

    /// <summary>
    /// Access to the message "Reg0_hundredths_of_seconds (HundredthsOfSeconds)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public byte HundredthsOfSeconds
    {
        // Each read is a separate bus transfer. Reading the time fields one by one can therefore
        // mix values from different moments.
        get { return (byte)__GetValueUInt(0, "value__hundredths_of_seconds"); }
        set { __SetValueUInt(0, "value__hundredths_of_seconds", value); }
    }

    /// <summary>
    /// Access to the message "Reg1_seconds (Seconds)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public byte Seconds
    {
        get { return (byte)__GetValueUInt(1, "value__seconds"); }
        set { __SetValueUInt(1, "value__seconds", value); }
    }

    /// <summary>
    /// Access to the message "Reg2_minutes (Minutes)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public byte Minutes
    {
        get { return (byte)__GetValueUInt(2, "value__minutes"); }
        set { __SetValueUInt(2, "value__minutes", value); }
    }

    /// <summary>
    /// Access to the message "Reg3_hours (Hours)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public byte Hours
    {
        get { return (byte)__GetValueUInt(3, "value__hours"); }
        set { __SetValueUInt(3, "value__hours", value); }
    }

    /// <summary>
    /// Access to the message "Reg3_hours (Switch12To24Hours-1224)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public Ds13881.H1224Type Switch12To24Hours1224
    {
        get { return (Ds13881.H1224Type)(byte)__GetValueUInt(3, "value__switch_12_to_24_hours_1224"); }
        set { __SetValueUInt(3, "value__switch_12_to_24_hours_1224", (byte)value); }
    }

    /// <summary>
    /// Access to the message "Reg4_day (Day)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public byte Day
    {
        get { return (byte)__GetValueUInt(4, "value__day"); }
        set { __SetValueUInt(4, "value__day", value); }
    }

    /// <summary>
    /// Access to the message "Reg5_day_of_month_date_ (Date)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public byte Date
    {
        get { return (byte)__GetValueUInt(5, "value__date"); }
        set { __SetValueUInt(5, "value__date", value); }
    }

    /// <summary>
    /// Access to the message "Reg6_month (Month)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public byte Month
    {
        get { return (byte)__GetValueUInt(6, "value__month"); }
        set { __SetValueUInt(6, "value__month", value); }
    }

    /// <summary>
    /// Access to the message "Reg7_year (Year)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public byte Year
    {
        get { return (byte)__GetValueUInt(7, "value__year"); }
        set { __SetValueUInt(7, "value__year", value); }
    }

    /// <summary>
    /// Access to the message "Reg8_watchdog_hundredths_of_seconds (WatchdogHundredthsOfSeconds)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public byte WatchdogHundredthsOfSeconds
    {
        get { return (byte)__GetValueUInt(8, "value__watchdog_hundredths_of_seconds"); }
        set { __SetValueUInt(8, "value__watchdog_hundredths_of_seconds", value); }
    }

    /// <summary>
    /// Access to the message "Reg9_watchdog_seconds (WatchdogSeconds)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public byte WatchdogSeconds
    {
        get { return (byte)__GetValueUInt(9, "value__watchdog_seconds"); }
        set { __SetValueUInt(9, "value__watchdog_seconds", value); }
    }

    /// <summary>
    /// Access to the message "RegAh_trickle_charge (TrickleChargeTCSx)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public Ds13881.TrickleType TrickleChargeTCSx
    {
        get { return (Ds13881.TrickleType)(byte)__GetValueUInt(10, "value__trickle_charge_tcsx"); }
        // Group 10 holds the trickle, diode and resistor fields. A write to any one of them
        // resends the other two from this object's buffer.
        set { __SetValueUInt(10, "value__trickle_charge_tcsx", (byte)value); }
    }

    /// <summary>
    /// Access to the message "RegAh_trickle_charge (DiodeSelectDSx)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public Ds13881.DiodeSelectType DiodeSelectDSx
    {
        get { return (Ds13881.DiodeSelectType)(byte)__GetValueUInt(10, "value__diode_select_dsx"); }
        set { __SetValueUInt(10, "value__diode_select_dsx", (byte)value); }
    }

    /// <summary>
    /// Access to the message "RegAh_trickle_charge (ResistorSelectROUTx)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public Ds13881.ResistorType ResistorSelectROUTx
    {
        get { return (Ds13881.ResistorType)(byte)__GetValueUInt(10, "value__resistor_select_routx"); }
        set { __SetValueUInt(10, "value__resistor_select_routx", (byte)value); }
    }

    /// <summary>
    /// Access to the message "RegBh_oscillator_interrupt_status (OscillatorStopFlag-OSF)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public Ds13881.OscStopType OscillatorStopFlagOSF
    {
        get { return (Ds13881.OscStopType)(byte)__GetValueUInt(11, "value__oscillator_stop_flag_osf"); }
        // Shares group 11 with the watchdog flag. Writing either one resends the other as
        // buffered, not as read.
        set { __SetValueUInt(11, "value__oscillator_stop_flag_osf", (byte)value); }
    }

    /// <summary>
    /// Access to the message "RegBh_oscillator_interrupt_status (WatchdogAlarmFlagWD)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public Ds13881.AlarmFlagType WatchdogAlarmFlagWD
    {
        get { return (Ds13881.AlarmFlagType)(byte)__GetValueUInt(11, "value__watchdog_alarm_flag_wd"); }
        set { __SetValueUInt(11, "value__watchdog_alarm_flag_wd", (byte)value); }
    }

    /// <summary>
    /// Access to the message "RegCh_oscopin_oscenar (EnableOscillatorEOSC)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public Ds13881.ControlOscenaType EnableOscillatorEOSC
    {
        get { return (Ds13881.ControlOscenaType)(byte)__GetValueUInt(12, "value__enable_oscillator_eosc"); }
        // Group 12 holds the oscillator enable, watchdog enable and watchdog reset fields. They
        // are always written together.
        set { __SetValueUInt(12, "value__enable_oscillator_eosc", (byte)value); }
    }

    /// <summary>
    /// Access to the message "RegCh_oscopin_oscenar (WatchdogEnableWDE)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public Ds13881.WatchdogEnableType WatchdogEnableWDE
    {
        get { return (Ds13881.WatchdogEnableType)(byte)__GetValueUInt(12, "value__watchdog_enable_wde"); }
        set { __SetValueUInt(12, "value__watchdog_enable_wde", (byte)value); }
    }

    /// <summary>
    /// Access to the message "RegCh_oscopin_oscenar (WatchdogResetWDRST)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public Ds13881.WatchdogResetType WatchdogResetWDRST
    {
        get { return (Ds13881.WatchdogResetType)(byte)__GetValueUInt(12, "value__watchdog_reset_wdrst"); }
        set { __SetValueUInt(12, "value__watchdog_reset_wdrst", (byte)value); }
    }

    private void
    __InitMsgs(
        DorlenexMaster.ValueGroups value_groups,
        int idx,
        string id,
        bool process_call)
    {
        int idx_vg = value_groups.FindIndexById(id);
        if (idx_vg == -1)
        {
            // A missing field id means the DORLENEX file does not match this class. The constructor
            // stops here.
            throw new Exception("This class has been created using an other version of the DORLENEX file.");
        }
        m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[idx_vg]);
        if (!process_call)
        {
            m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[idx_vg]);
        }
        else
        {
            m_msgs_rx[idx] = m_msgs_tx[idx];
        }
    }

    private void
    __Init()
    {
        DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
        // Sizes must equal the 13 __InitMsgs calls below, or a null slot fails in the
        // SetDefaultData loop.
        m_msgs_tx = new DorlenexMasterMessageTx[13];
        m_msgs_rx = new DorlenexMasterMessage[13];
        m_tx_flush_needed = new bool[13];

        __InitMsgs(value_groups, 0, "value__hundredths_of_seconds", false);
        __InitMsgs(value_groups, 1, "value__seconds", false);
        __InitMsgs(value_groups, 2, "value__minutes", false);
        __InitMsgs(value_groups, 3, "value__hours", false);
        __InitMsgs(value_groups, 4, "value__day", false);
        __InitMsgs(value_groups, 5, "value__date", false);
        __InitMsgs(value_groups, 6, "value__month", false);
        __InitMsgs(value_groups, 7, "value__year", false);
        __InitMsgs(value_groups, 8, "value__watchdog_hundredths_of_seconds", false);
        __InitMsgs(value_groups, 9, "value__watchdog_seconds", false);
        __InitMsgs(value_groups, 10, "value__trickle_charge_tcsx", false);
        __InitMsgs(value_groups, 11, "value__oscillator_stop_flag_osf", false);
        __InitMsgs(value_groups, 12, "value__enable_oscillator_eosc", false);

        foreach (DorlenexMasterMessageTx v in m_msgs_tx)
        {
            // Defaults fill the fields a caller never sets, and those defaults go out with the
            // first write to each group.
            v.SetDefaultData();
        }
    }

    private void
    __TransferDataTx(int idx)
    {
        if (m_tx_auto_flush)
        {
            m_dorlenex_master.TransferData(m_msgs_tx[idx]);
        }
        else
        {
            // Deferred writes are collapsed per group, so only the last value of each field
            // reaches the chip.
            m_tx_flush_needed[idx] = true;
        }
    }

    private uint
    __GetValueUInt(
        int idx,
        string id)
    {
        m_dorlenex_master.TransferData(m_msgs_rx[idx]);
        return m_msgs_rx[idx].get_DataAsUInt(id);
    }

    private void
    __SetValueUInt(
        int idx,
        string id,
        uint value)
    {
        m_msgs_tx[idx].set_DataAsUInt(id, value);
        __TransferDataTx(idx);
    }

    /// <summary>
    /// Send the data to the device, if it has not been done before.
    /// </summary>
    public void
    Flush()
    {
        for (int idx = 0; idx < m_tx_flush_needed.Length; idx++)
        {
            if (m_tx_flush_needed[idx])
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                // Cleared only after a successful transfer, so a failed group and all later ones
                // stay pending.
                m_tx_flush_needed[idx] = false;
            }
        }
    }

    /// <summary>
    /// Automatically send the data to the device after a call to property setter.
    /// </summary>
    public bool
    AutoFlush
    {
        get { return m_tx_auto_flush; }
        set
        {
            m_tx_auto_flush = value;
            if (m_tx_auto_flush)
            {
                // Re-enabling sends all pending groups in slot order 0 to 12.
                Flush();
            }
        }
    }
    
    /// <summary>
    /// This enumeration is used in the property 'WatchdogAlarmFlag-WD'.
    /// </summary>
    public enum AlarmFlagType : byte
    {
        WatchdogCounterReachesZero = 1,
        WatchdogFlagClear = 0,
    }
    
    /// <summary>
    /// This enumeration is used in the property 'EnableOscillator-EOSC'.
    /// </summary>
    public enum ControlOscenaType : byte
    {
        /// <summary>
        /// Stop has the value 1 and start the value 0, so a default of 0 means the oscillator runs.
        /// </summary>
        OscillatorStop = 1,
        OscillatorStart = 0,
    }
    
    /// <summary>
    /// This enumeration is used in the property 'DiodeSelect-DSx'.
    /// </summary>
    public enum DiodeSelectType : byte
    {
        /// <summary>
        /// Two members mean disabled, 0 and 3. Both read back as named values.
        /// </summary>
        Disabled = 0,
        NoDiodeSelected = 1,
        OneDiodeSelected = 2,
        Disabled__1 = 3,
    }
    
    /// <summary>
    /// This enumeration is used in the property 'Switch12To24Hours-1224'.
    /// </summary>
    public enum H1224Type : byte
    {
        Value_12Hours = 1,
        Value_24Hours = 0,
    }
    
    /// <summary>
    /// This enumeration is used in the property 'OscillatorStopFlag-OSF'.
    /// </summary>
    public enum OscStopType : byte
    {
        OscillatorStopFlagOSCStop = 1,
        OscillatorStopFlagOSCRunning = 0,
    }
    
    /// <summary>
    /// This enumeration is used in the property 'ResistorSelect-ROUTx'.
    /// </summary>
    public enum ResistorType : byte
    {
        Disabled = 0,
        Value_250OhmResistor = 1,
        Value_2KOhmResistor = 2,
        Value_4KOhmResistor = 3,
    }
    
    /// <summary>
    /// This enumeration is used in the property 'TrickleCharge-TCSx'.
    /// </summary>
    public enum TrickleType : byte
    {
        TrickleChargeDisabled = 0,
        /// <summary>
        /// Only 10 names the enabled state. Every other value of this field reads as disabled or as
        /// an unnamed value.
        /// </summary>
        TrickleChargeEnabled = 10,
        TrickleChargeDisabled__1 = 11,
    }
    
    /// <summary>
    /// This enumeration is used in the property 'WatchdogEnable-WDE'.
    /// </summary>
    public enum WatchdogEnableType : byte
    {
        WatchdogCounterEnable = 1,
        WatchdogCounterDisable = 0,
    }
    
    /// <summary>
    /// This enumeration is used in the property 'WatchdogReset-WDRST'.
    /// </summary>
    public enum WatchdogResetType : byte
    {
        WatchdogAlarmAtRSTPin = 1,
        NoWatchdogAlarm = 0,
    }
}
}

using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.Maxim
{
/// <summary>
/// Driver for a chip described by "ds1375.dorlenex". Each public property maps to one field of one of 11
/// value groups. The number passed to the helpers picks the group, and the string picks the field
/// inside it.
/// </summary>
public class Ds1375
{
    private DorlenexMap m_dorlenex_map;
    private DorlenexMaster m_dorlenex_master;
    private I2cAddress m_i2c_addr;

    private DorlenexMasterMessageTx[] m_msgs_tx;
    private DorlenexMasterMessage[] m_msgs_rx;
    private bool m_tx_auto_flush;
    private bool[] m_tx_flush_needed;

    public Ds1375(
        Board board,
        I2cAddress i2c_addr,
        string dorlenex_directory)
    {
        // A private map per instance, so the DORLENEX lookup for this address never depends on other
        // drivers sharing the board.
        m_dorlenex_map = new DorlenexMap();
        m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
        // The file name must match the DORLENEX file in dorlenex_directory, or __Init throws when a field id
        // is not found.
        m_dorlenex_map.SetDorlenexFile(i2c_addr, "ds1375.dorlenex");
        m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);

        m_i2c_addr = i2c_addr;
        m_tx_auto_flush = true;
        // Must run last: __Init uses m_dorlenex_master and m_i2c_addr, which are set above.
        __Init();
    }

    /// <summary>
    /// Access to the message "Reg0_seconds (Seconds)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public byte Seconds
    {
        // Every getter does a bus read first and never returns a cached value. While AutoFlush is
        // off, a read returns the chip's value, not a pending unflushed write.
        get { return (byte)__GetValueUInt(0, "value__seconds"); }
        // Every setter updates the group's transmit buffer, then sends it or marks it pending,
        // depending on AutoFlush.
        set { __SetValueUInt(0, "value__seconds", value); }
    }

    /// <summary>
    /// Access to the message "Reg1_minutes (Minutes)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public byte Minutes
    {
        get { return (byte)__GetValueUInt(1, "value__minutes"); }
        set { __SetValueUInt(1, "value__minutes", value); }
    }

    /// <summary>
    /// Access to the message "Reg2_hours (Hours)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public byte Hours
    {
        get { return (byte)__GetValueUInt(2, "value__hours"); }
        set { __SetValueUInt(2, "value__hours", value); }
    }

    /// <summary>
    /// Access to the message "Reg2_hours (Switch12To24Hours-1224)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public Ds1375.H1224Type Switch12To24Hours1224
    {
        // The cast keeps only the low 8 bits. A value with no named member still comes back as an
        // unnamed enum value.
        get { return (Ds1375.H1224Type)(byte)__GetValueUInt(2, "value__switch_12_to_24_hours_1224"); }
        // Group 2 is shared with Hours. A write sends the whole transmit buffer, so Hours goes out
        // as last set through this object (or its default), not as read from the chip.
        set { __SetValueUInt(2, "value__switch_12_to_24_hours_1224", (byte)value); }
    }

    /// <summary>
    /// Access to the message "Reg3_day (Day)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public byte Day
    {
        get { return (byte)__GetValueUInt(3, "value__day"); }
        set { __SetValueUInt(3, "value__day", value); }
    }

    /// <summary>
    /// Access to the message "Reg4_day_of_month_date_ (Date)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public byte Date
    {
        get { return (byte)__GetValueUInt(4, "value__date"); }
        set { __SetValueUInt(4, "value__date", value); }
    }

    /// <summary>
    /// Access to the message "Reg5_month_ (Month)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public byte Month
    {
        get { return (byte)__GetValueUInt(5, "value__month"); }
        set { __SetValueUInt(5, "value__month", value); }
    }

    /// <summary>
    /// Access to the message "Reg5_month_ (Century)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public byte Century
    {
        get { return (byte)__GetValueUInt(5, "value__century"); }
        // Shares group 5 with Month. Setting either one resends the other from the transmit
        // buffer.
        set { __SetValueUInt(5, "value__century", value); }
    }

    /// <summary>
    /// Access to the message "Reg6_year (Year)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public byte Year
    {
        get { return (byte)__GetValueUInt(6, "value__year"); }
        set { __SetValueUInt(6, "value__year", value); }
    }

    /// <summary>
    /// Access to the message "Reg7_alarm_1_seconds (Alarm1Seconds)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public byte Alarm1Seconds
    {
        get { return (byte)__GetValueUInt(7, "value__alarm_1_seconds"); }
        set { __SetValueUInt(7, "value__alarm_1_seconds", value); }
    }

    /// <summary>
    /// Access to the message "Reg7_alarm_1_seconds (Alarm1MaskBitsA1Mx)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public Ds1375.AlarmMask1Type Alarm1MaskBitsA1Mx
    {
        get { return (Ds1375.AlarmMask1Type)(byte)__GetValueUInt(7, "value__alarm1_mask_bits_a1mx"); }
        // Group 7 holds six properties. Each write sends all of them from the transmit buffer, so
        // set the related fields together with AutoFlush off, then flush once.
        set { __SetValueUInt(7, "value__alarm1_mask_bits_a1mx", (byte)value); }
    }

    /// <summary>
    /// Access to the message "Reg7_alarm_1_seconds (Alarm1Minutes)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public byte Alarm1Minutes
    {
        get { return (byte)__GetValueUInt(7, "value__alarm_1_minutes"); }
        set { __SetValueUInt(7, "value__alarm_1_minutes", value); }
    }

    /// <summary>
    /// Access to the message "Reg7_alarm_1_seconds (Alarm1Hours)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public byte Alarm1Hours
    {
        get { return (byte)__GetValueUInt(7, "value__alarm_1_hours"); }
        set { __SetValueUInt(7, "value__alarm_1_hours", value); }
    }

    /// <summary>
    /// Access to the message "Reg7_alarm_1_seconds (Alarm1Switch12To24Hours-1224)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public Ds1375.H1224Type Alarm1Switch12To24Hours1224
    {
        get { return (Ds1375.H1224Type)(byte)__GetValueUInt(7, "value__alarm_1_switch_12_to_24_hours_1224"); }
        set { __SetValueUInt(7, "value__alarm_1_switch_12_to_24_hours_1224", (byte)value); }
    }

    /// <summary>
    /// Access to the message "Reg7_alarm_1_seconds (Alarm1Date)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public byte Alarm1Date
    {
        get { return (byte)__GetValueUInt(7, "value__alarm_1_date"); }
        set { __SetValueUInt(7, "value__alarm_1_date", value); }
    }

    /// <summary>
    /// Access to the message "Reg7_alarm_1_seconds (Alarm1DayDateSwitch-DYDT)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public Ds1375.DayDateType Alarm1DayDateSwitchDYDT
    {
        get { return (Ds1375.DayDateType)(byte)__GetValueUInt(7, "value__alarm_1_day_date_switch_dydt"); }
        set { __SetValueUInt(7, "value__alarm_1_day_date_switch_dydt", (byte)value); }
    }

    /// <summary>
    /// Access to the message "Reg8_alarm_2_minutes (Alarm2Minutes)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public byte Alarm2Minutes
    {
        get { return (byte)__GetValueUInt(8, "value__alarm_2_minutes"); }
        set { __SetValueUInt(8, "value__alarm_2_minutes", value); }
    }

    /// <summary>
    /// Access to the message "Reg8_alarm_2_minutes (Alarm2MaskBitsA2Mx)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public Ds1375.AlarmMask2Type Alarm2MaskBitsA2Mx
    {
        get { return (Ds1375.AlarmMask2Type)(byte)__GetValueUInt(8, "value__alarm2_mask_bits_a2mx"); }
        // Group 8 behaves like group 7: its five properties go out together on any write.
        set { __SetValueUInt(8, "value__alarm2_mask_bits_a2mx", (byte)value); }
    }

    /// <summary>
    /// Access to the message "Reg8_alarm_2_minutes (Alarm2Hours)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public byte Alarm2Hours
    {
        get { return (byte)__GetValueUInt(8, "value__alarm_2_hours"); }
        set { __SetValueUInt(8, "value__alarm_2_hours", value); }
    }

    /// <summary>
    /// Access to the message "Reg8_alarm_2_minutes (Alarm2Switch12To24Hours-1224)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public Ds1375.H1224Type Alarm2Switch12To24Hours1224
    {
        get { return (Ds1375.H1224Type)(byte)__GetValueUInt(8, "value__alarm_2_switch_12_to_24_hours_1224"); }
        set { __SetValueUInt(8, "value__alarm_2_switch_12_to_24_hours_1224", (byte)value); }
    }

    /// <summary>
    /// Access to the message "Reg8_alarm_2_minutes (Alarm2Date)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public byte Alarm2Date
    {
        get { return (byte)__GetValueUInt(8, "value__alarm_2_date"); }
        set { __SetValueUInt(8, "value__alarm_2_date", value); }
    }

    /// <summary>
    /// Access to the message "Reg8_alarm_2_minutes (Alarm2DayDateSwitch-DYDT)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public Ds1375.DayDateType Alarm2DayDateSwitchDYDT
    {
        get { return (Ds1375.DayDateType)(byte)__GetValueUInt(8, "value__alarm_2_day_date_switch_dydt"); }
        set { __SetValueUInt(8, "value__alarm_2_day_date_switch_dydt", (byte)value); }
    }

    /// <summary>
    /// Access to the message "Reg9_interrupts_flags_control_status (Alarm1InterruptEnable(A1IE))".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public Ds1375.AlarmIntType Alarm1InterruptEnableA1IE
    {
        get { return (Ds1375.AlarmIntType)(byte)__GetValueUInt(9, "value__alarm_1_interrupt_enable_a1ie"); }
        // Group 9 carries interrupt, square wave and clock fields. Changing one resends the rest
        // from this object's buffer.
        set { __SetValueUInt(9, "value__alarm_1_interrupt_enable_a1ie", (byte)value); }
    }

    /// <summary>
    /// Access to the message "Reg9_interrupts_flags_control_status (Alarm2InterruptEnable(A2IE))".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public Ds1375.AlarmIntType Alarm2InterruptEnableA2IE
    {
        get { return (Ds1375.AlarmIntType)(byte)__GetValueUInt(9, "value__alarm_2_interrupt_enable_a2ie"); }
        set { __SetValueUInt(9, "value__alarm_2_interrupt_enable_a2ie", (byte)value); }
    }

    /// <summary>
    /// Access to the message "Reg9_interrupts_flags_control_status (AlarmInterruptControl-INTCN)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public Ds1375.InterruptControlType AlarmInterruptControlINTCN
    {
        get { return (Ds1375.InterruptControlType)(byte)__GetValueUInt(9, "value__alarm_interrupt_control_intcn"); }
        set { __SetValueUInt(9, "value__alarm_interrupt_control_intcn", (byte)value); }
    }

    /// <summary>
    /// Access to the message "Reg9_interrupts_flags_control_status (SquareWaveOutput-RSx)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public Ds1375.SquareWaveType SquareWaveOutputRSx
    {
        get { return (Ds1375.SquareWaveType)(byte)__GetValueUInt(9, "value__square_wave_output_rsx"); }
        set { __SetValueUInt(9, "value__square_wave_output_rsx", (byte)value); }
    }

    /// <summary>
    /// Access to the message "Reg9_interrupts_flags_control_status (ClockSelect-CLKSELx)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public Ds1375.ClockSelectType ClockSelectCLKSELx
    {
        get { return (Ds1375.ClockSelectType)(byte)__GetValueUInt(9, "value__clock_select_clkselx"); }
        set { __SetValueUInt(9, "value__clock_select_clkselx", (byte)value); }
    }

    /// <summary>
    /// Access to the message "Reg9_interrupts_flags_control_status (EnableClock(ECLK))".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public Ds1375.ClockEnableType EnableClockECLK
    {
        get { return (Ds1375.ClockEnableType)(byte)__GetValueUInt(9, "value__enable_clock_eclk"); }
        set { __SetValueUInt(9, "value__enable_clock_eclk", (byte)value); }
    }

    /// <summary>
    /// Access to the message "RegAh_interrupts_flags_control_status_continued_ (Alarm1Flag-A1F)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public Ds1375.AlarmFlagType Alarm1FlagA1F
    {
        get { return (Ds1375.AlarmFlagType)(byte)__GetValueUInt(10, "value__alarm_1_flag_a1f"); }
        // Writing a flag sends group 10's buffered value for the other flag too.
        set { __SetValueUInt(10, "value__alarm_1_flag_a1f", (byte)value); }
    }

    /// <summary>
    /// Access to the message "RegAh_interrupts_flags_control_status_continued_ (Alarm2Flag-A2F)".
    /// </summary>
    /// <remarks>
    /// Size = 8
    /// </remarks>
    public Ds1375.AlarmFlagType Alarm2FlagA2F
    {
        get { return (Ds1375.AlarmFlagType)(byte)__GetValueUInt(10, "value__alarm_2_flag_a2f"); }
        set { __SetValueUInt(10, "value__alarm_2_flag_a2f", (byte)value); }
    }

    /// <summary>
    /// Builds the send and receive messages for slot idx from the value group that contains field
    /// id. When process_call is true, a single message object serves both directions.
    /// </summary>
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
            // A missing field id means the loaded DORLENEX file does not describe the fields this class
            // expects. The constructor fails instead of leaving a null slot.
            throw new Exception("This class has been created using an other version of the DORLENEX file.");
        }
        m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[idx_vg]);
        if (!process_call)
        {
            m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[idx_vg]);
        }
        else
        {
            // The alias means a read transfer also uses the same buffer that setters fill.
            m_msgs_rx[idx] = m_msgs_tx[idx];
        }
    }

    /// <summary>
    /// Slot numbers here must match the first argument used by every property. Any field id inside
    /// a group can locate that group.
    /// </summary>
    private void
    __Init()
    {
        DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
        // All three array sizes must equal the number of __InitMsgs calls. An unfilled slot stays
        // null and fails in the SetDefaultData loop below.
        m_msgs_tx = new DorlenexMasterMessageTx[11];
        m_msgs_rx = new DorlenexMasterMessage[11];
        m_tx_flush_needed = new bool[11];

        __InitMsgs(value_groups, 0, "value__seconds", false);
        __InitMsgs(value_groups, 1, "value__minutes", false);
        __InitMsgs(value_groups, 2, "value__hours", false);
        __InitMsgs(value_groups, 3, "value__day", false);
        __InitMsgs(value_groups, 4, "value__date", false);
        __InitMsgs(value_groups, 5, "value__month", false);
        __InitMsgs(value_groups, 6, "value__year", false);
        __InitMsgs(value_groups, 7, "value__alarm_1_seconds", false);
        __InitMsgs(value_groups, 8, "value__alarm_2_minutes", false);
        __InitMsgs(value_groups, 9, "value__alarm_1_interrupt_enable_a1ie", false);
        __InitMsgs(value_groups, 10, "value__alarm_1_flag_a1f", false);

        // Seeds every transmit buffer with the file's defaults. The first write to a group
        // therefore sends defaults for the fields not yet set.
        foreach (DorlenexMasterMessageTx v in m_msgs_tx)
        {
            v.SetDefaultData();
        }
    }

    /// <summary>
    /// With AutoFlush off, repeated writes to one group only set a flag. Flush then sends the group
    /// once with its latest contents.
    /// </summary>
    private void
    __TransferDataTx(int idx)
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
        // Pending groups go out in ascending slot order, for example group 2 before group 9,
        // whatever order the setters ran in.
        for (int idx = 0; idx < m_tx_flush_needed.Length; idx++)
        {
            if (m_tx_flush_needed[idx])
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                // Cleared only after a transfer returns. If TransferData throws, this group and
                // all later ones stay pending for the next Flush.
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
            // Turning AutoFlush on sends everything pending. Turning it off sends nothing.
            m_tx_auto_flush = value;
            if (m_tx_auto_flush)
            {
                Flush();
            }
        }
    }
    
    /// <summary>
    /// This enumeration is used in the property 'Alarm1Flag(A1F)'.
    /// </summary>
    public enum AlarmFlagType : byte
    {
        TimeMatchedAlarm = 1,
        NoTimeMatchAlarm = 0,
    }
    
    /// <summary>
    /// This enumeration is used in the property 'Alarm1InterruptEnable(A1IE)'.
    /// </summary>
    public enum AlarmIntType : byte
    {
        AlarmInterruptEnable = 1,
        AlarmInterruptDisable = 0,
    }
    
    /// <summary>
    /// This enumeration is used in the property 'Alarm1MaskBitsA1Mx'.
    /// </summary>
    public enum AlarmMask1Type : byte
    {
        /// <summary>
        /// Members sharing a name differ by 16 (15 and 31, 14 and 30, 12 and 28, 8 and 24). Reading
        /// back either value of a pair gives a named member.
        /// </summary>
        AlarmOncePerSecond = 15,
        AlarmOncePerSecond__1 = 31,
        AlarmWhenSecondsMatch = 14,
        AlarmWhenSecondsMatch__1 = 30,
        AlarmWhenMinutesMatch = 12,
        AlarmWhenMinutesMatch__1 = 28,
        AlarmWhenHoursMatch = 8,
        AlarmWhenHoursMatch__1 = 24,
        AlarmWhenDateMatch = 0,
        AlarmWhenDayMatch = 16,
        Reserved = 1,
        Reserved__1 = 9,
        Reserved__2 = 13,
        Reserved__3 = 17,
        Reserved__4 = 25,
        Reserved__5 = 29,
    }
    
    /// <summary>
    /// This enumeration is used in the property 'Alarm2MaskBitsA2Mx'.
    /// </summary>
    public enum AlarmMask2Type : byte
    {
        /// <summary>
        /// As in the first alarm mask, paired members differ by 8 (7 and 15, 6 and 14, 4 and 12).
        /// </summary>
        AlarmOncePerMinute = 7,
        AlarmOncePerMinute__1 = 15,
        AlarmWhenMinutesMatch = 6,
        AlarmWhenMinutesMatch__1 = 14,
        AlarmWhenHoursMatch = 4,
        AlarmWhenHoursMatch__1 = 12,
        AlarmWhenDateMatch = 0,
        AlarmWhenDayMatch = 8,
        Reserved = 2,
        Reserved__1 = 5,
        Reserved__2 = 9,
        Reserved__3 = 13,
    }
    
    /// <summary>
    /// This enumeration is used in the property 'EnableClock(ECLK)'.
    /// </summary>
    public enum ClockEnableType : byte
    {
        ClockEnable = 1,
        ClockDisable = 0,
    }
    
    /// <summary>
    /// This enumeration is used in the property 'ClockSelect-CLKSELx'.
    /// </summary>
    public enum ClockSelectType : byte
    {
        InputFrequency32768 = 0,
        InputFrequency8192 = 1,
        InputFrequency60 = 2,
        InputFrequency50 = 3,
    }
    
    /// <summary>
    /// This enumeration is used in the property 'Alarm1DayDateSwitch-DYDT'.
    /// </summary>
    public enum DayDateType : byte
    {
        Day = 1,
        Date = 0,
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
    /// This enumeration is used in the property 'AlarmInterruptControl-INTCN'.
    /// </summary>
    public enum InterruptControlType : byte
    {
        Alarm1ActivatesINTAPin = 1,
        Alarm1OrAlarm2ActivatesINTAPin = 0,
    }
    
    /// <summary>
    /// This enumeration is used in the property 'SquareWaveOutput-RSx'.
    /// </summary>
    public enum SquareWaveType : byte
    {
        SquareWaveFrequency1 = 0,
        SquareWaveFrequency4096 = 1,
        SquareWaveFrequency8192 = 2,
        SquareWaveFrequency32768 = 3,
    }
}
}

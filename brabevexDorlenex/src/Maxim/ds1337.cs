/*
 * Reads and writes the time, date, alarm and control fields of a device at one I2C address through
 * a DorlenexMaster, using register groups from a description file. The constructor builds the map
 * and master, then __Init creates one TX and one RX message per slot (0–10) and loads file
 * defaults into every TX message. Each property names a slot index and a field id. A getter runs
 * an immediate RX transfer and extracts that field. A setter updates the slot's TX cache, then
 * either transfers it at once or marks it for Flush, depending on AutoFlush.
 */
using System;

using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.Maxim
{
public class Ds1337
{
    // Initialized DORLENEX objects
    private DorlenexMap m_dorlenex_map;
    /// <summary>
    /// Every transfer goes through this master, which uses the map to find the description file
    /// registered for m_i2c_addr.
    /// </summary>
    private DorlenexMaster m_dorlenex_master;
    /// <summary>
    /// Used by GetValueGroups and by every message, so it must be assigned before __Init runs.
    /// </summary>
    private I2cAddress m_i2c_addr;

    // One TX message object per register. Used for TransferData in
    // Set* methods. Also keeps track of the current register value.
    // These objects are used for all tranactions (reading single
    // values, writing single values, reading all register, writing
    // all registers).
    private DorlenexMasterMessageTx[] m_msgs_tx;

    // One RX message object per register. Only used for TransferData
    // in Get* methods. For register groups, the contents is
    // unsignificant (this is mostly luck).
    private DorlenexMasterMessage[] m_msgs_rx;

    // Settings for TX messages: either send them immediately on
    // TransferData() calls, or cache and send them upon explicit
    // Flush() calls.
    private bool m_tx_auto_flush;

    // State variable = whether a message has been sent since the last
    // Flush() call. To avoid sending it twice.
    private bool[] m_tx_flush_needed;
    
    /// <summary>
    /// The description file name is fixed and bound to i2c_addr. dorlenex_directory is added to the
    /// map's search list. Construction throws if any of the eleven slot ids is missing from the
    /// file, so a constructed object has every slot filled.
    /// </summary>
    public Ds1337(Board board, I2cAddress i2c_addr, string dorlenex_directory)
    {
        m_dorlenex_map = new DorlenexMap();
        m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
        m_dorlenex_map.SetDorlenexFile(i2c_addr, "ds1337.dorlenex");
        m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
        m_i2c_addr = i2c_addr;

        // Starting in immediate mode means every setter causes a bus transfer until AutoFlush is
        // set to false.
        m_tx_auto_flush = true;
        
        // Must follow the assignments of m_dorlenex_master and m_i2c_addr, because __Init reads
        // both.
        __Init();
    }
    
    public enum AlarmFlagType : byte
    {
        TimeMatchedAlarm = 1,
        NoTimeMatchAlarm = 0
    }
    
    public enum AlarmIntType : byte
    {
        AlarmInterruptEnable = 1,
        AlarmInterruptDisable = 0
    }
    
    /// <summary>
    /// Getters cast the raw field value to this enum, so a value with no listed name comes back as
    /// an unnamed enum value and does not throw; the __1 and Reserved names are separate numbers
    /// and cast the same way.
    /// </summary>
    public enum AlarmMask1Type : byte
    {
        AlarmOncePerSecond = 15,
        AlarmWhenSecondsMatch = 14,
        AlarmWhenMinutesMatch = 12,
        AlarmWhenHoursMatch = 8,
        AlarmWhenDateMatch = 0,
        AlarmWhenDayMatch = 16,
        Reserved = 1,
        AlarmOncePerSecond__1 = 31,
        AlarmWhenSecondsMatch__1 = 30,
        AlarmWhenMinutesMatch__1 = 28,
        AlarmWhenHoursMatch__1 = 24,
        Reserved__1 = 9,
        Reserved__2 = 13,
        Reserved__3 = 17,
        Reserved__4 = 25,
        Reserved__5 = 29
    }
    
    public enum AlarmMask2Type : byte
    {
        AlarmOncePerMinute = 7,
        AlarmWhenMinutesMatch = 6,
        AlarmWhenHoursMatch = 4,
        AlarmWhenDateMatch = 0,
        AlarmWhenDayMatch = 8,
        Reserved = 2,
        AlarmOncePerMinute__1 = 15,
        AlarmWhenMinutesMatch__1 = 14,
        AlarmWhenHoursMatch__1 = 12,
        Reserved__1 = 5,
        Reserved__2 = 9,
        Reserved__3 = 13
    }
    
    public enum DayDateType : byte
    {
        Day = 1,
        Date = 0
    }
    
    public enum EnableOscType : byte
    {
        StopOscillator = 1,
        StartOscillator = 0
    }
    
    public enum H1224Type : byte
    {
        Value_12Hours = 1,
        Value_24Hours = 0
    }
    
    public enum InterruptControlType : byte
    {
        Alarm1ActivatesINTAPin = 1,
        Alarm1OrAlarm2ActivatesINTAPin = 0
    }
    
    public enum OscStopType : byte
    {
        OscillatorStopFlagOSCStop = 1,
        OscillatorStopFlagOSCRunning = 0
    }
    
    public enum SquareWaveType : byte
    {
        SquareWaveFrequency1 = 0,
        SquareWaveFrequency4096 = 1,
        SquareWaveFrequency8192 = 2,
        SquareWaveFrequency32768 = 3
    }
    
    /// <summary>
    /// Slot 0. Every get is a bus read, and every set either sends slot 0 or marks it for Flush.
    /// </summary>
    public byte Seconds
    {
        get
        {
            return (byte) __GetValueUInt(0, "value__seconds");
        }
        set
        {
            __SetValueUInt(0, "value__seconds", value);
        }
    }
    
    public byte Minutes
    {
        get
        {
            return (byte) __GetValueUInt(1, "value__minutes");
        }
        set
        {
            __SetValueUInt(1, "value__minutes", value);
        }
    }
    
    public byte Hours
    {
        get
        {
            return (byte) __GetValueUInt(2, "value__hours");
        }
        set
        {
            __SetValueUInt(2, "value__hours", value);
        }
    }
    
    /// <summary>
    /// Shares slot 2 with Hours. A set sends the whole TX cache of slot 2, so setting Hours right
    /// after construction also writes this field's file default, not the value a previous get
    /// returned.
    /// </summary>
    public H1224Type Switch12To24Hours1224
    {
        get
        {
            return (H1224Type) (byte) __GetValueUInt(2, "value__switch_12_to_24_hours_1224");
        }
        set
        {
            __SetValueUInt(2, "value__switch_12_to_24_hours_1224", (uint) value);
        }
    }
    
    public byte Day
    {
        get
        {
            return (byte) __GetValueUInt(3, "value__day");
        }
        set
        {
            __SetValueUInt(3, "value__day", value);
        }
    }
    
    public byte Date
    {
        get
        {
            return (byte) __GetValueUInt(4, "value__date");
        }
        set
        {
            __SetValueUInt(4, "value__date", value);
        }
    }
    
    public byte Month
    {
        get
        {
            return (byte) __GetValueUInt(5, "value__month");
        }
        set
        {
            __SetValueUInt(5, "value__month", value);
        }
    }
    
    /// <summary>
    /// Shares slot 5 with Month, so setting either one also rewrites the other from the slot's TX
    /// cache.
    /// </summary>
    public byte Century
    {
        get
        {
            return (byte) __GetValueUInt(5, "value__century");
        }
        set
        {
            __SetValueUInt(5, "value__century", value);
        }
    }
    
    public byte Year
    {
        get
        {
            return (byte) __GetValueUInt(6, "value__year");
        }
        set
        {
            __SetValueUInt(6, "value__year", value);
        }
    }
    
    public byte Alarm1Seconds
    {
        get
        {
            return (byte) __GetValueUInt(7, "value__alarm_1_seconds");
        }
        set
        {
            __SetValueUInt(7, "value__alarm_1_seconds", value);
        }
    }
    
    /// <summary>
    /// All Alarm 1 fields live in slot 7. With AutoFlush off, setting this and then Alarm1Minutes
    /// marks slot 7 once, and Flush sends both new values in a single transfer.
    /// </summary>
    public AlarmMask1Type Alarm1MaskBitsA1Mx
    {
        get
        {
            return (AlarmMask1Type) (byte) __GetValueUInt(7, "value__alarm1_mask_bits_a1mx");
        }
        set
        {
            __SetValueUInt(7, "value__alarm1_mask_bits_a1mx", (uint) value);
        }
    }
    
    public byte Alarm1Minutes
    {
        get
        {
            return (byte) __GetValueUInt(7, "value__alarm_1_minutes");
        }
        set
        {
            __SetValueUInt(7, "value__alarm_1_minutes", value);
        }
    }
    
    public byte Alarm1Hours
    {
        get
        {
            return (byte) __GetValueUInt(7, "value__alarm_1_hours");
        }
        set
        {
            __SetValueUInt(7, "value__alarm_1_hours", value);
        }
    }
    
    public H1224Type Alarm1Switch12To24Hours1224
    {
        get
        {
            return (H1224Type) (byte) __GetValueUInt(7, "value__alarm_1_switch_12_to_24_hours_1224");
        }
        set
        {
            __SetValueUInt(7, "value__alarm_1_switch_12_to_24_hours_1224", (uint) value);
        }
    }
    
    public byte Alarm1Date
    {
        get
        {
            return (byte) __GetValueUInt(7, "value__alarm_1_date");
        }
        set
        {
            __SetValueUInt(7, "value__alarm_1_date", value);
        }
    }
    
    public DayDateType Alarm1DayDateSwitchDYDT
    {
        get
        {
            return (DayDateType) (byte) __GetValueUInt(7, "value__alarm_1_day_date_switch_dydt");
        }
        set
        {
            __SetValueUInt(7, "value__alarm_1_day_date_switch_dydt", (uint) value);
        }
    }
    
    public byte Alarm2Minutes
    {
        get
        {
            return (byte) __GetValueUInt(8, "value__alarm_2_minutes");
        }
        set
        {
            __SetValueUInt(8, "value__alarm_2_minutes", value);
        }
    }
    
    /// <summary>
    /// All Alarm 2 fields share slot 8, under the same rules as slot 7.
    /// </summary>
    public AlarmMask2Type Alarm2MaskBitsA2Mx
    {
        get
        {
            return (AlarmMask2Type) (byte) __GetValueUInt(8, "value__alarm2_mask_bits_a2mx");
        }
        set
        {
            __SetValueUInt(8, "value__alarm2_mask_bits_a2mx", (uint) value);
        }
    }
    
    public byte Alarm2Hours
    {
        get
        {
            return (byte) __GetValueUInt(8, "value__alarm_2_hours");
        }
        set
        {
            __SetValueUInt(8, "value__alarm_2_hours", value);
        }
    }
    
    public H1224Type Alarm2Switch12To24Hours1224
    {
        get
        {
            return (H1224Type) (byte) __GetValueUInt(8, "value__alarm_2_switch_12_to_24_hours_1224");
        }
        set
        {
            __SetValueUInt(8, "value__alarm_2_switch_12_to_24_hours_1224", (uint) value);
        }
    }
    
    public byte Alarm2Date
    {
        get
        {
            return (byte) __GetValueUInt(8, "value__alarm_2_date");
        }
        set
        {
            __SetValueUInt(8, "value__alarm_2_date", value);
        }
    }
    
    public DayDateType Alarm2DayDateSwitchDYDT
    {
        get
        {
            return (DayDateType) (byte) __GetValueUInt(8, "value__alarm_2_day_date_switch_dydt");
        }
        set
        {
            __SetValueUInt(8, "value__alarm_2_day_date_switch_dydt", (uint) value);
        }
    }
    
    /// <summary>
    /// The interrupt, square-wave and oscillator control fields all share slot 9. Writing any one
    /// of them also rewrites the others from slot 9's TX cache.
    /// </summary>
    public AlarmIntType Alarm1InterruptEnableA1IE
    {
        get
        {
            return (AlarmIntType) (byte) __GetValueUInt(9, "value__alarm_1_interrupt_enable_a1ie");
        }
        set
        {
            __SetValueUInt(9, "value__alarm_1_interrupt_enable_a1ie", (uint) value);
        }
    }
    
    public AlarmIntType Alarm2InterruptEnableA2IE
    {
        get
        {
            return (AlarmIntType) (byte) __GetValueUInt(9, "value__alarm_2_interrupt_enable_a2ie");
        }
        set
        {
            __SetValueUInt(9, "value__alarm_2_interrupt_enable_a2ie", (uint) value);
        }
    }
    
    public InterruptControlType Alarm2InterruptControlINTCN
    {
        get
        {
            return (InterruptControlType) (byte) __GetValueUInt(9, "value__alarm_2_interrupt_control_intcn");
        }
        set
        {
            __SetValueUInt(9, "value__alarm_2_interrupt_control_intcn", (uint) value);
        }
    }
    
    public SquareWaveType SquareWaveOutputRSx
    {
        get
        {
            return (SquareWaveType) (byte) __GetValueUInt(9, "value__square_wave_output_rsx");
        }
        set
        {
            __SetValueUInt(9, "value__square_wave_output_rsx", (uint) value);
        }
    }
    
    public EnableOscType EnableOscillatorEOSC
    {
        get
        {
            return (EnableOscType) (byte) __GetValueUInt(9, "value__enable_oscillator_eosc");
        }
        set
        {
            __SetValueUInt(9, "value__enable_oscillator_eosc", (uint) value);
        }
    }
    
    /// <summary>
    /// Slot 10 holds the three flag fields. Writing one flag also writes the cached values of the
    /// other two, which are the file defaults until they are set.
    /// </summary>
    public AlarmFlagType Alarm1FlagA1F
    {
        get
        {
            return (AlarmFlagType) (byte) __GetValueUInt(10, "value__alarm_1_flag_a1f");
        }
        set
        {
            __SetValueUInt(10, "value__alarm_1_flag_a1f", (uint) value);
        }
    }
    
    public AlarmFlagType Alarm2FlagA2F
    {
        get
        {
            return (AlarmFlagType) (byte) __GetValueUInt(10, "value__alarm_2_flag_a2f");
        }
        set
        {
            __SetValueUInt(10, "value__alarm_2_flag_a2f", (uint) value);
        }
    }
    
    public OscStopType OscillatorStopFlagOSF
    {
        get
        {
            return (OscStopType) (byte) __GetValueUInt(10, "value__oscillator_stop_flag_osf");
        }
        set
        {
            __SetValueUInt(10, "value__oscillator_stop_flag_osf", (uint) value);
        }
    }
    
    // Instanciate each DORLENEX message. Make sure the register addresses
    // that were used at the compilation time are still in use.
    private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id,
                          bool process_call)
    {
        // FindIndexById returns -1 when the id is missing from the DORLENEX file; failing here stops a
        // property from touching a missing slot later.
        int group_idx = value_groups.FindIndexById(id);
        if(group_idx == -1)
        {
            throw new Exception("This class has been created using an other version of the DORLENEX file.");
        }
        // The TX and RX messages are built on the same value group, so both cover the same set of
        // fields for this slot.
        m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[group_idx]);
        if(!process_call)
        {
            // A separate RX object means reads never change the TX cache. Every slot here passes
            // false, so a get cannot alter what the next set sends.
            m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[group_idx]);
        }
        else
        {
            // Process calls are considered TX messages: they
            // have a TX segment.
            m_msgs_rx[idx] = m_msgs_tx[idx];
        }
    }
    
    // Initialize more things for each DORLENEX message
    private void __Init()
    {
        // Each id passed to __InitMsgs below is looked up in these groups.
        DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
        // If an id is missing in the value_groups list, inform the user
        // (the DORLENEX file has changed).

        m_msgs_tx = new DorlenexMasterMessageTx[11];
        // All three arrays must have one entry per slot used by the properties (0–10). The foreach
        // below dereferences every TX element, so each index must be filled by an __InitMsgs call
        // before it runs.
        m_msgs_rx = new DorlenexMasterMessage[11];
        m_tx_flush_needed = new bool[11];
        
        // Each slot is located by the id of one of its fields. Properties then address other
        // fields of the same group through that slot. For example, slot 7 is found by
        // "value__alarm_1_seconds" and also serves the Alarm 1 minutes, hours and date fields.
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
        
        // Loads the DORLENEX defaults into each TX cache, so writing one field sends the defaults for
        // its neighbours until they are set too.
        foreach(DorlenexMasterMessageTx msg in m_msgs_tx)
        {
            // Listen to default values contained in the DORLENEX file.
            msg.SetDefaultData();
        }
    }

    // Used by the Set* methods. Either send the TX message now or
    // later (on Flush)
    private void __TransferDataTx(int idx)
    {
        // Checked on every set, so changing AutoFlush affects the very next setter call.
        if (m_tx_auto_flush)
        {
            m_dorlenex_master.TransferData(m_msgs_tx[idx]);
        }
        else
        {
            // Only a flag is stored. Three sets on the same slot before Flush become one transfer
            // that carries the latest cached values.
            m_tx_flush_needed[idx] = true;
        }
    }
    
    // Used by the Get* method: always immediate.
    private UInt32 __GetValueUInt(int idx, string id)
    {
        // Reads the device on every call, even when a deferred set on this slot has not been
        // flushed yet. In that case the returned value is the device's, not the pending one.
        m_dorlenex_master.TransferData(m_msgs_rx[idx]);
        // The id selects one field from the group the RX message just received. The property then
        // narrows the result to a byte.
        return m_msgs_rx[idx].get_DataAsUInt(id);
    }
    
    // Send the TX message. Either now or later, depending on the
    // session's settings.
    private void __SetValueUInt(int idx, string id, UInt32 value)
    {
        // The cache is updated before the transfer decision, so both the immediate send and a
        // later Flush carry this value.
        m_msgs_tx[idx].set_DataAsUInt(id, value);
        __TransferDataTx(idx);
    }
    
    // Send cached TX message. Only used when automatic send is
    // disabled.
    public void Flush()
    {
        // Pending slots are sent in index order, from 0 up to 10.
        for (int idx = 0; idx < m_tx_flush_needed.Length; idx++)
        {
            if (m_tx_flush_needed[idx])
            {
                // If this transfer throws, the slot's flag stays set and later slots are not sent,
                // so another Flush retries them.
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                // Cleared only after a successful transfer, so each pending slot is sent once per
                // Flush.
                m_tx_flush_needed[idx] = false;
            }
        }
    }
    
    // Set this boolean to disable automatic TX message sending. TX
    // messages are cached and sent later through the Flush() method.
    public bool AutoFlush
    {
        get { return m_tx_auto_flush; }
        set
        {
            // Setting false only defers later sets. Slots already marked stay pending until Flush
            // runs.
            m_tx_auto_flush = value;
            // Switching back to immediate mode sends everything still pending, so no deferred set
            // is left unsent. Setting true while already true runs a Flush that finds nothing
            // marked.
            if (m_tx_auto_flush)
            {
                Flush();
            }
        }
    }
}

}

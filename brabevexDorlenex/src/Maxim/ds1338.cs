using System;

using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.Maxim
{
public class Ds1338
{
    // Initialized DORLENEX objects
    private DorlenexMap m_dorlenex_map;
    private DorlenexMaster m_dorlenex_master;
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
    
    public Ds1338(Board board, I2cAddress i2c_addr, string dorlenex_directory)
    {
        m_dorlenex_map = new DorlenexMap();
        m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
        m_dorlenex_map.SetDorlenexFile(i2c_addr, "ds1338.dorlenex");
        m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
        m_i2c_addr = i2c_addr;

        m_tx_auto_flush = true;
        
        __Init();
    }
    
    /// <summary>
    /// 1 stops the oscillator, 0 lets it run.
    /// </summary>
    public enum ChType : byte
    {
        OscillatorDisabled = 1,
        OscillatorEnabled = 0
    }
    
    public enum H1224Type : byte
    {
        Value_12HourMode = 1,
        Value_24HourMode = 0
    }
    
    public enum OsfType : byte
    {
        OscillatorStop = 1,
        OscillatorStart = 0
    }
    
    public enum OutType : byte
    {
        OUT1 = 1,
        OUT0 = 0
    }
    
    public enum RateType : byte
    {
        Value_32768 = 3,
        Value_8192 = 2,
        Value_4096 = 1,
        Value_1 = 0
    }
    
    public enum SqweType : byte
    {
        OutputEnabled = 1,
        OutputDisabled = 0
    }
    
    public ChType CH
    {
        get
        {
            // Shares slot 0 with Seconds, so setting CH rewrites Seconds from the cache, and
            // setting Seconds rewrites CH.
            return (ChType) (byte) __GetValueUInt(0, "value__ch");
        }
        set
        {
            __SetValueUInt(0, "value__ch", (uint) value);
        }
    }
    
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
    
    public H1224Type Property_1224HourMode
    {
        get
        {
            // Slot 2 holds both the 12/24 hour mode and Hours; both are sent together on any write
            // to either.
            return (H1224Type) (byte) __GetValueUInt(2, "value__1224hour_mode");
        }
        set
        {
            __SetValueUInt(2, "value__1224hour_mode", (uint) value);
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
    
    public OutType OutputControlOUT
    {
        get
        {
            // Slot 7 carries OUT, OSF, SQWE and the rate select; a write to any of these resends
            // all four from the cache.
            return (OutType) (byte) __GetValueUInt(7, "value__output_control_out");
        }
        set
        {
            __SetValueUInt(7, "value__output_control_out", (uint) value);
        }
    }
    
    public OsfType OscillatorStopFlagOSF
    {
        get
        {
            return (OsfType) (byte) __GetValueUInt(7, "value__oscillator_stop_flag_osf");
        }
        set
        {
            // Writing this flag rewrites the other slot 7 fields from their cached values.
            __SetValueUInt(7, "value__oscillator_stop_flag_osf", (uint) value);
        }
    }
    
    public SqweType SquareWaveEnableSQWE
    {
        get
        {
            return (SqweType) (byte) __GetValueUInt(7, "value__squarewave_enable_sqwe");
        }
        set
        {
            __SetValueUInt(7, "value__squarewave_enable_sqwe", (uint) value);
        }
    }
    
    public RateType RateSelectRS1RS0
    {
        get
        {
            return (RateType) (byte) __GetValueUInt(7, "value__rate_select_rs1_rs0");
        }
        set
        {
            // RateType values 0 to 3 cover the rate select field; the cast passes other enum
            // values through unchecked.
            __SetValueUInt(7, "value__rate_select_rs1_rs0", (uint) value);
        }
    }
    
    // Instanciate each DORLENEX message. Make sure the register addresses
    // that were used at the compilation time are still in use.
    private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id,
                          bool process_call)
    {
        // A missing id gives -1 and stops construction rather than leaving a slot empty.
        int group_idx = value_groups.FindIndexById(id);
        if(group_idx == -1)
        {
            throw new Exception("This class has been created using an other version of the DORLENEX file.");
        }
        m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[group_idx]);
        if(!process_call)
        {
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
        DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
        // If an id is missing in the value_groups list, inform the user
        // (the DORLENEX file has changed).

        m_msgs_tx = new DorlenexMasterMessageTx[8];
        // Size 8 matches slots 0 to 7; adding a property in a new slot needs the arrays enlarged
        // and an __InitMsgs call.
        m_msgs_rx = new DorlenexMasterMessage[8];
        m_tx_flush_needed = new bool[8];
        
        // Slot 0 is registered under the CH id and slot 2 under the mode id; Seconds and Hours
        // reach the same messages through them.
        __InitMsgs(value_groups, 0, "value__ch", false);
        __InitMsgs(value_groups, 1, "value__minutes", false);
        __InitMsgs(value_groups, 2, "value__1224hour_mode", false);
        __InitMsgs(value_groups, 3, "value__day", false);
        __InitMsgs(value_groups, 4, "value__date", false);
        __InitMsgs(value_groups, 5, "value__month", false);
        __InitMsgs(value_groups, 6, "value__year", false);
        __InitMsgs(value_groups, 7, "value__output_control_out", false);
        
        // Sets DORLENEX defaults in every TX cache, so a first write to one field sends defaults for
        // the others in that slot.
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
        if (m_tx_auto_flush)
        {
            m_dorlenex_master.TransferData(m_msgs_tx[idx]);
        }
        else
        {
            m_tx_flush_needed[idx] = true;
        }
    }
    
    // Used by the Get* method: always immediate.
    private UInt32 __GetValueUInt(int idx, string id)
    {
        // Always goes to the device, whatever the auto-flush setting; pending unsent writes are
        // not reflected in the value read.
        m_dorlenex_master.TransferData(m_msgs_rx[idx]);
        return m_msgs_rx[idx].get_DataAsUInt(id);
    }
    
    // Send the TX message. Either now or later, depending on the
    // session's settings.
    private void __SetValueUInt(int idx, string id, UInt32 value)
    {
        m_msgs_tx[idx].set_DataAsUInt(id, value);
        __TransferDataTx(idx);
    }
    
    // Send cached TX message. Only used when automatic send is
    // disabled.
    public void Flush()
    {
        for (int idx = 0; idx < m_tx_flush_needed.Length; idx++)
        {
            if (m_tx_flush_needed[idx])
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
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
            m_tx_auto_flush = value;
            // Re-enabling auto-flush sends all writes cached while it was off.
            if (m_tx_auto_flush)
            {
                Flush();
            }
        }
    }
}

}

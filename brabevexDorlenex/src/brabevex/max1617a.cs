/*
 * Wraps one I2C temperature monitor as typed properties, each naming a slot index and a field id.
 * The constructor loads the register description and binds every slot to a transmit message and a
 * receive message. Getters and setters then move data through DorlenexMaster.TransferData. Writes
 * either go out at once or wait per slot until Flush, depending on AutoFlush, which starts true.
 * Reads always transfer at once and ignore waiting writes.
 */
using System;
using brabevex.I2cApi.DotNet;
namespace brabevex
{
namespace Dorlenex
{
namespace Maxim
{
/// <summary>
/// Driver for one temperature monitor at a fixed I2C address, built from the "max1617a.dorlenex"
/// register description. Each value group is reached through a slot index, 0 to 12, that must match
/// the order used in __Init.
/// </summary>
public class Max1617a
{
    #region Constructors / Destructor.
    /// <summary>
    /// Order matters here. The map must list the directory and file before DorlenexMaster is built
    /// from it. m_i2c_addr must be set before __Init, because __InitMsgs builds every message with
    /// it.
    /// </summary>
    public Max1617a(Board board, I2cAddress i2c_addr, String dorlenex_directory)
    {
        m_dorlenex_map = new DorlenexMap();
        m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
        m_dorlenex_map.SetDorlenexFile(i2c_addr, "max1617a.dorlenex");
        m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
        m_i2c_addr = i2c_addr;
        m_tx_auto_flush = true;
        __Init();
    }
    #endregion

    #region Properties.
    public SByte LocalTemperature
    {
        // The Int32 read from the signed field is narrowed to SByte. Values from -128 to 127 pass
        // unchanged, so -5 stays -5.
        get { return (SByte)__GetValueInt(0, "value__local_temperature"); }
    }

    public SByte RemoteTemperature
    {
        get { return (SByte)__GetValueInt(1, "value__remote_temperature"); }
    }

    public StatusBusyType StatusBUSY
    {
        // All six status properties read slot 2, and each read does its own transfer. Reading BUSY
        // and then LHIGH makes two transfers, so the two bits may come from different moments. C#
        // does not check the UInt32-to-Byte-to-enum cast, so a value other than 0 or 1 returns as
        // an unnamed enum value.
        get { return (StatusBusyType)(Byte)__GetValueUInt(2, "value__status_busy"); }
    }

    public StatusLhighType StatusLHIGH
    {
        get { return (StatusLhighType)(Byte)__GetValueUInt(2, "value__status_lhigh"); }
    }

    public StatusLlowType StatusLLOW
    {
        get { return (StatusLlowType)(Byte)__GetValueUInt(2, "value__status_llow"); }
    }

    public StatusRhighType StatusRHIGH
    {
        get { return (StatusRhighType)(Byte)__GetValueUInt(2, "value__status_rhigh"); }
    }

    public StatusRlowType StatusRLOW
    {
        get { return (StatusRlowType)(Byte)__GetValueUInt(2, "value__status_rlow"); }
    }

    public StatusOpenType StatusOPEN
    {
        get { return (StatusOpenType)(Byte)__GetValueUInt(2, "value__status_open"); }
    }

    public ConfigMaskType ConfigurationMASK
    {
        get { return (ConfigMaskType)(Byte)__GetValueUInt(3, "value__configuration_mask"); }
        // MASK and RUNSTOP both write into the slot 3 transmit message. The getter reads through
        // the separate receive message, so a value read here never feeds the next write. With
        // AutoFlush off, setting both and then calling Flush sends slot 3 once.
        set { __SetValueUInt(3, "value__configuration_mask", (Byte)value); }
    }

    public ConfigRunType ConfigurationRUNSTOP
    {
        get { return (ConfigRunType)(Byte)__GetValueUInt(3, "value__configuration_runstop"); }
        set { __SetValueUInt(3, "value__configuration_runstop", (Byte)value); }
    }

    public ConversionRateType ConversionRate
    {
        get { return (ConversionRateType)(Byte)__GetValueUInt(4, "value__conversion_rate"); }
        set { __SetValueUInt(4, "value__conversion_rate", (Byte)value); }
    }

    public SByte LocalTHIGHLimit
    {
        get { return (SByte)__GetValueInt(5, "value__local_t_high_limit"); }
        // The SByte widens to Int32 with its sign kept, so -10 reaches set_DataAsInt as -10.
        set { __SetValueInt(5, "value__local_t_high_limit", value); }
    }

    public SByte LocalTLOWLimit
    {
        get { return (SByte)__GetValueInt(6, "value__local_t_low_limit"); }
        set { __SetValueInt(6, "value__local_t_low_limit", value); }
    }

    public SByte RemoteTHIGHLimit
    {
        get { return (SByte)__GetValueInt(7, "value__remote_t_high_limit"); }
        set { __SetValueInt(7, "value__remote_t_high_limit", value); }
    }

    public SByte RemoteTLOWLimit
    {
        get { return (SByte)__GetValueInt(8, "value__remote_t_low_limit"); }
        set { __SetValueInt(8, "value__remote_t_low_limit", value); }
    }

    public void OneShot()
    {
        // Sends the slot 9 transmit message without setting any field first, so it carries the
        // data that message already holds, starting from the defaults loaded in __Init. With
        // AutoFlush off it is only marked for the next Flush.
        __TriggerValueEmpty(9);
    }

    public void SoftwarePOR()
    {
        __TriggerValueEmpty(10);
    }

    public Byte ManufacturerID
    {
        get { return (Byte)__GetValueUInt(11, "value__manufacturer_id"); }
    }

    public Byte DeviceID
    {
        get { return (Byte)__GetValueUInt(12, "value__device_id"); }
    }

    #endregion

    #region Private.
    /// <summary>
    /// Binds slot idx to the value group whose id matches. An id missing from the loaded
    /// description throws before anything is stored for that slot. With process_call false the slot
    /// gets its own receive message. With true, reads and writes share one object. Every call in
    /// __Init passes false.
    /// </summary>
    private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, Int32 idx, String id, Boolean process_call)
    {
        Int32 value_group_idx = value_groups.FindIndexById(id);
        if (value_group_idx == -1)
        {
            throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
        }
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

    private void __Init()
    {
        DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
        // The three arrays must have one entry per slot, 13 here. Every index must be filled
        // below, or the foreach would meet a null entry.
        m_msgs_tx = new DorlenexMasterMessageTx[13];
        m_msgs_rx = new DorlenexMasterMessage[13];
        m_tx_flush_needed = new Boolean[13];
        __InitMsgs(value_groups, 0, "value__local_temperature", false);
        __InitMsgs(value_groups, 1, "value__remote_temperature", false);
        __InitMsgs(value_groups, 2, "value__status_busy", false);
        __InitMsgs(value_groups, 3, "value__configuration_mask", false);
        __InitMsgs(value_groups, 4, "value__conversion_rate", false);
        __InitMsgs(value_groups, 5, "value__local_t_high_limit", false);
        __InitMsgs(value_groups, 6, "value__local_t_low_limit", false);
        __InitMsgs(value_groups, 7, "value__remote_t_high_limit", false);
        __InitMsgs(value_groups, 8, "value__remote_t_low_limit", false);
        __InitMsgs(value_groups, 9, "value__oneshot", false);
        __InitMsgs(value_groups, 10, "value__software_por", false);
        __InitMsgs(value_groups, 11, "value__manufacturer_id", false);
        __InitMsgs(value_groups, 12, "value__device_id", false);
        // Runs only after all slots are bound, so each transmit message holds its default data
        // before any setter or trigger uses it.
        foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
        {
            msg.SetDefaultData();
        }
    }
    
    /// <summary>
    /// Writes decide here whether to send now or wait. Only the flag for idx is set, so several
    /// writes to one slot while waiting lead to a single transfer at Flush.
    /// </summary>
    private void __TransferDataTx(Int32 idx)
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
    
    private UInt32 __GetValueUInt(Int32 idx, String id)
    {
        m_dorlenex_master.TransferData(m_msgs_rx[idx]);
        return m_msgs_rx[idx].get_DataAsUInt(id);
    }
    
    private void __SetValueUInt(Int32 idx, String id, UInt32 value)
    {
        m_msgs_tx[idx].set_DataAsUInt(id, value);
        __TransferDataTx(idx);
    }
    
    private Int32 __GetValueInt(Int32 idx, String id)
    {
        m_dorlenex_master.TransferData(m_msgs_rx[idx]);
        return m_msgs_rx[idx].get_DataAsInt(id);
    }
    
    private void __SetValueInt(Int32 idx, String id, Int32 value)
    {
        m_msgs_tx[idx].set_DataAsInt(id, value);
        __TransferDataTx(idx);
    }
    
    private void __TriggerValueEmpty(Int32 idx)
    {
        __TransferDataTx(idx);
    }
    #endregion
    
    #region Flush handling.
    public void Flush()
    {
        // Walks slots in index order, so waiting slot 4 goes out before slot 5. A flag is cleared
        // only after its transfer returns. If TransferData throws, that slot and any later ones
        // stay pending.
        for (int i = 0; i < m_tx_flush_needed.Length; ++i)
        {
            if (m_tx_flush_needed[i])
            {
                m_dorlenex_master.TransferData(m_msgs_tx[i]);
                m_tx_flush_needed[i]= false;
            }
        }
    }
    
    public Boolean AutoFlush
    {
        get { return m_tx_auto_flush; }
        set
        {
            // Turning AutoFlush on sends any waiting writes at once. Turning it off only stops
            // immediate sends and leaves the flags as they are.
            m_tx_auto_flush = value;
            if (m_tx_auto_flush)
            {
                Flush();
            }
        }
    }
    #endregion

    #region Enums.
    public enum ConfigMaskType : byte
    {
        ALERTInterruptsWhenHighMasked = 1,
        ALERTInterruptsWhenHighNotMasked = 0,
    }
    public enum ConfigRunType : byte
    {
        Standby = 1,
        OneShotTimerMode = 0,
    }
    public enum ConversionRateType : byte
    {
        Value_0_0625 = 0,
        Value_0_125 = 1,
        Value_0_25 = 2,
        Value_0_5 = 3,
        Value_1 = 4,
        Value_2 = 5,
        Value_4 = 6,
        Value_8 = 7,
    }
    public enum StatusBusyType : byte
    {
        ADCBusyConverting = 1,
        ADCNotBusyConverting = 0,
    }
    public enum StatusLhighType : byte
    {
        LocalHighTemperatureAlarmActivated = 1,
        LocalHighTemperatureAlarmNotActivated = 0,
    }
    public enum StatusLlowType : byte
    {
        LocalLowTemperatureAlarmActivated = 1,
        LocalLowTemperatureAlarmNotActivated = 0,
    }
    public enum StatusOpenType : byte
    {
        RemoteDiodeFault = 1,
        RemoteDiodeOK = 0,
    }
    public enum StatusRhighType : byte
    {
        RemoteHighTemperatureAlarmActivated = 1,
        RemoteHighTemperatureAlarmNotActivated = 0,
    }
    public enum StatusRlowType : byte
    {
        RemoteLowTemperatureAlarmActivated = 1,
        RemoteLowTemperatureAlarmNotActivated = 0,
    }
    #endregion

    #region Member variables.
    private DorlenexMap m_dorlenex_map;
    private DorlenexMaster m_dorlenex_master;
    private I2cAddress m_i2c_addr;
    private DorlenexMasterMessageTx[] m_msgs_tx;
    /// <summary>
    /// Typed as the base message class, so a slot can hold either its own receive message or the
    /// transmit message shared when process_call is true.
    /// </summary>
    private DorlenexMasterMessage[] m_msgs_rx;
    private Boolean m_tx_auto_flush;
    /// <summary>
    /// One flag per slot, indexed like m_msgs_tx. Writes made while AutoFlush is off set a flag,
    /// and Flush clears it.
    /// </summary>
    private Boolean[] m_tx_flush_needed;
    #endregion
}
}
}
}

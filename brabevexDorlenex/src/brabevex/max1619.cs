/*
 * Exposes one I2C temperature monitor through typed properties, each pairing a slot number with a
 * field id. The constructor loads the register description, and __Init binds 14 slots to transmit
 * and receive messages. Getters transfer the receive message and pull one field out. Setters fill
 * a field of the transmit message, then send it or mark it for Flush depending on AutoFlush.
 * Status fields share one slot, and so do configuration fields, so the slot number matters more
 * than the property name.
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
/// Driver for one temperature monitor built from "max1619.dorlenex", with slots 0 to 13 bound in __Init.
/// A slot number in a property must match the index paired with its id there.
/// </summary>
public class Max1619
{
    #region Constructors / Destructor.
    /// <summary>
    /// Sets auto flush before __Init, so by default every setter and trigger transfers immediately.
    /// The address must be stored before __Init builds messages with it.
    /// </summary>
    public Max1619(Board board, I2cAddress i2c_addr, String dorlenex_directory)
    {
        m_dorlenex_map = new DorlenexMap();
        m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
        m_dorlenex_map.SetDorlenexFile(i2c_addr, "max1619.dorlenex");
        m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
        m_i2c_addr = i2c_addr;
        m_tx_auto_flush = true;
        __Init();
    }
    #endregion

    #region Properties.
    public SByte LocalTemperature
    {
        // The signed field value is narrowed from Int32 to SByte, so a reading of -40 comes back
        // as -40.
        get { return (SByte)__GetValueInt(0, "value__local_temperature"); }
    }

    public SByte RemoteTemperature
    {
        get { return (SByte)__GetValueInt(1, "value__remote_temperature"); }
    }

    public StatusBusyType StatusBUSY
    {
        get { return (StatusBusyType)(Byte)__GetValueUInt(2, "value__status_busy"); }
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

    public StatusOverType StatusOVER
    {
        // STATUS BUSY, RHIGH, RLOW, OPEN and OVER all read slot 2. Each getter does a fresh
        // transfer, so reading all five means five transfers, and the bits may not match one
        // moment. An unexpected raw value casts into an unnamed enum member without error.
        get { return (StatusOverType)(Byte)__GetValueUInt(2, "value__status_over"); }
    }

    public ConfigMaskType ConfigurationMASK
    {
        get { return (ConfigMaskType)(Byte)__GetValueUInt(3, "value__configuration_mask"); }
        set { __SetValueUInt(3, "value__configuration_mask", (Byte)value); }
    }

    public ConfigRunType ConfigurationRUNSTOP
    {
        get { return (ConfigRunType)(Byte)__GetValueUInt(3, "value__configuration_runstop"); }
        set { __SetValueUInt(3, "value__configuration_runstop", (Byte)value); }
    }

    public ConfigPolType ConfigurationPOL
    {
        get { return (ConfigPolType)(Byte)__GetValueUInt(3, "value__configuration_pol"); }
        // Six configuration properties write slot 3. With AutoFlush on, each set is its own
        // transfer, so setting POL, PROT and ID1 in turn sends slot 3 three times. With AutoFlush
        // off, the same sets reach the device in one transfer at Flush.
        set { __SetValueUInt(3, "value__configuration_pol", (Byte)value); }
    }

    public ConfigProtType ConfigurationPROT
    {
        get { return (ConfigProtType)(Byte)__GetValueUInt(3, "value__configuration_prot"); }
        set { __SetValueUInt(3, "value__configuration_prot", (Byte)value); }
    }

    public ConfigId1Type ConfigurationID1
    {
        // The getter reads through the receive message, which is a separate object from the
        // transmit message the setter fills. A read value therefore does not become the base of
        // the next write.
        get { return (ConfigId1Type)(Byte)__GetValueUInt(3, "value__configuration_id1"); }
        set { __SetValueUInt(3, "value__configuration_id1", (Byte)value); }
    }

    public ConfigId2Type ConfigurationID2
    {
        get { return (ConfigId2Type)(Byte)__GetValueUInt(3, "value__configuration_id2"); }
        set { __SetValueUInt(3, "value__configuration_id2", (Byte)value); }
    }

    public ConversionRateType ConversionRate
    {
        get { return (ConversionRateType)(Byte)__GetValueUInt(4, "value__conversion_rate"); }
        set { __SetValueUInt(4, "value__conversion_rate", (Byte)value); }
    }

    public SByte RemoteTHIGHLimit
    {
        get { return (SByte)__GetValueInt(5, "value__remote_t_high_limit"); }
        set { __SetValueInt(5, "value__remote_t_high_limit", value); }
    }

    public SByte RemoteTLOWLimit
    {
        get { return (SByte)__GetValueInt(6, "value__remote_t_low_limit"); }
        set { __SetValueInt(6, "value__remote_t_low_limit", value); }
    }

    public void OneShot()
    {
        // Slot 7 sits between the limit slots because indexes follow the bind order in __Init, not
        // the property order. It sends the slot's transmit message as it stands, starting from its
        // defaults.
        __TriggerValueEmpty(7);
    }

    public SByte RemoteTMAXLimit
    {
        get { return (SByte)__GetValueInt(8, "value__remote_t_max_limit"); }
        // The SByte widens to Int32 with its sign kept, so a limit of -20 is passed to
        // set_DataAsInt as -20.
        set { __SetValueInt(8, "value__remote_t_max_limit", value); }
    }
  
    public SByte RemoteTHYSTLimit
    {
        get { return (SByte)__GetValueInt(9, "value__remote_t_hyst_limit"); }
        set { __SetValueInt(9, "value__remote_t_hyst_limit", value); }
    }

    public void SoftwarePOR()
    {
        __TriggerValueEmpty(10);
    }

    public Byte Address
    {
        // Write-only, with no getter. The Byte widens to UInt32 unchanged, so 200 is passed as
        // 200. With AutoFlush off it waits in slot 11 like any other write.
        set { __SetValueUInt(11, "value__address", value); }
    }

    public Byte ManufacturerID
    {
        get { return (Byte)__GetValueUInt(12, "value__manufacturer_id"); }
    }

    public Byte DeviceID
    {
        get { return (Byte)__GetValueUInt(13, "value__device_id"); }
    }

    #endregion

    #region Private.
    /// <summary>
    /// Looks up the group by id and throws if it is absent, so a description lacking any of the 14
    /// ids fails the constructor. Every call in __Init passes false for process_call, so each slot
    /// has a distinct receive message.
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
        // The array length must equal the number of bound slots, 14 here. Any unfilled index would
        // leave a null that the foreach below dereferences.
        m_msgs_tx = new DorlenexMasterMessageTx[14];
        m_msgs_rx = new DorlenexMasterMessage[14];
        m_tx_flush_needed = new Boolean[14];
        __InitMsgs(value_groups, 0, "value__local_temperature", false);
        __InitMsgs(value_groups, 1, "value__remote_temperature", false);
        __InitMsgs(value_groups, 2, "value__status_busy", false);
        __InitMsgs(value_groups, 3, "value__configuration_mask", false);
        __InitMsgs(value_groups, 4, "value__conversion_rate", false);
        __InitMsgs(value_groups, 5, "value__remote_t_high_limit", false);
        __InitMsgs(value_groups, 6, "value__remote_t_low_limit", false);
        __InitMsgs(value_groups, 7, "value__oneshot", false);
        __InitMsgs(value_groups, 8, "value__remote_t_max_limit", false);
        __InitMsgs(value_groups, 9, "value__remote_t_hyst_limit", false);
        __InitMsgs(value_groups, 10, "value__software_por", false);
        __InitMsgs(value_groups, 11, "value__address", false);
        __InitMsgs(value_groups, 12, "value__manufacturer_id", false);
        __InitMsgs(value_groups, 13, "value__device_id", false);
        // Loads default data into every transmit message after binding. A trigger such as OneShot
        // or SoftwarePOR therefore sends defaults unless a setter on the same slot changed them.
        foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
        {
            msg.SetDefaultData();
        }
    }
    
    /// <summary>
    /// With auto flush off, only the slot's flag is raised. Writing slot 3 four times then leaves
    /// one flag and one later transfer.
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
        // Always does a bus transfer before extracting the field, even when writes are waiting. A
        // getter therefore returns what the receive transfer brought back, not a value that was
        // set but not yet flushed.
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
        // Sends waiting slots from 0 upward and clears each flag only after its transfer succeeds.
        // If a transfer throws, that slot and all higher ones remain pending.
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
            // Setting this to true flushes waiting writes immediately. Setting it to false changes
            // nothing else.
            m_tx_auto_flush = value;
            if (m_tx_auto_flush)
            {
                Flush();
            }
        }
    }
    #endregion

    #region Enums.
    public enum ConfigId1Type : byte
    {
        Default = 1,
        DiodeCurrentReducedBy5UA = 0,
    }
    public enum ConfigId2Type : byte
    {
        Default = 1,
        DiodeCurrentReducedBy25UA = 0,
    }
    public enum ConfigMaskType : byte
    {
        ALERTInterruptsWhenHighMasked = 1,
        ALERTInterruptsWhenHighNotMasked = 0,
    }
    public enum ConfigPolType : byte
    {
        OVERTOutputPolarityActiveHigh = 1,
        OVERTOutputPolarityActiveLow = 0,
    }
    public enum ConfigProtType : byte
    {
        Protected = 1,
        Default = 0,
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
    public enum StatusOpenType : byte
    {
        RemoteDiodeFault = 1,
        RemoteDiodeOK = 0,
    }
    public enum StatusOverType : byte
    {
        OVERTPinHigh = 1,
        OVERTPinLow = 0,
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
    /// Uses the base message type so an entry can be either a dedicated receive message or the
    /// shared transmit message.
    /// </summary>
    private DorlenexMasterMessage[] m_msgs_rx;
    private Boolean m_tx_auto_flush;
    /// <summary>
    /// Parallel to m_msgs_tx. Only __TransferDataTx sets a flag, and only Flush clears it.
    /// </summary>
    private Boolean[] m_tx_flush_needed;
    #endregion
}
}
}
}

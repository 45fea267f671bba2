/*
 * Exposes the registers of an I2C temperature monitor with local and remote readings as typed
 * properties. It does this through a DorlenexMaster built from one definition file looked up in
 * the given directory. __Init binds seventeen slots to value groups by id, each slot with its own
 * transmit and receive message. Getters run a bus read on the slot's receive message and extract
 * one named field, scaling some values by eighths. Setters, and the one-shot trigger, go through
 * the transmit message and either send at once or mark the slot for Flush when AutoFlush is false.
 * All eight status fields share slot 2, and the five configuration fields share slot 3.
 */
using brabevex.I2cApi.DotNet;
using System;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
  public class Sa56004x
  {

    private DorlenexMap m_dorlenex_map;
    private DorlenexMaster m_dorlenex_master;
    private I2cAddress m_i2c_addr;

    /// <summary>
    /// Parallel arrays indexed by slot 0 to 16 as assigned in __Init. The hard-coded indexes in the
    /// properties must match the ids bound there.
    /// </summary>
    private DorlenexMasterMessageTx[] m_msgs_tx;
    private DorlenexMasterMessage[] m_msgs_rx;

    private bool m_tx_auto_flush;
    /// <summary>
    /// Pending-write flag per slot. Repeated buffered writes or triggers on one slot collapse into
    /// a single transfer at Flush.
    /// </summary>
    private bool[] m_tx_flush_needed;

    /// <summary>
    /// The address and master must exist before __Init runs, because it queries value groups for
    /// m_i2c_addr. It throws if any of the seventeen ids is missing from the definition file.
    /// </summary>
    public Sa56004x(Board board, I2cAddress i2c_addr, String dorlenex_directory)
    {
      m_dorlenex_map = new DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "sa56004x.dorlenex");
      m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
      m_i2c_addr = i2c_addr;
      m_tx_auto_flush = true;
      __Init();
    }

    #region Public properties

    public double LocalTemperature
    {
      get 
      {
        // The raw signed count is in eighths: raw 200 gives 25.0 and raw -12 gives -1.5.
        return __GetValueInt(0, "value__local_temperature") / 8.0;
      }
    }

    public double RemoteTemperature
    {
      get 
      {
        return __GetValueInt(1, "value__remote_temperature") / 8.0;
      }
    }

    /// <summary>
    /// Slot 2 carries all eight status fields. Each status property runs its own bus read, so
    /// reading all eight costs eight transfers, and the flags may come from different moments.
    /// </summary>
    public TypeStatusBusy StatusBUSY
    {
      get 
      {
        return (TypeStatusBusy)__GetValueUInt(2, "value__status_busy");
      }
    }

    public TypeStatusAlarm StatusLHIGH
    {
      get 
      {
        return (TypeStatusAlarm)__GetValueUInt(2, "value__status_lhigh");
      }
    }

    public TypeStatusAlarm StatusLLOW
    {
      get 
      {
        return (TypeStatusAlarm)__GetValueUInt(2, "value__status_llow");
      }
    }

    public TypeStatusAlarm StatusRHIGH
    {
      get 
      {
        return (TypeStatusAlarm)__GetValueUInt(2, "value__status_rhigh");
      }
    }

    public TypeStatusAlarm StatusRLOW
    {
      get 
      {
        return (TypeStatusAlarm)__GetValueUInt(2, "value__status_rlow");
      }
    }

    public TypeStatusOpen StatusOPEN
    {
      get 
      {
        return (TypeStatusOpen)__GetValueUInt(2, "value__status_open");
      }
    }

    public TypeStatusAlarm StatusRCRIT
    {
      get 
      {
        return (TypeStatusAlarm)__GetValueUInt(2, "value__status_rcrit");
      }
    }

    public TypeStatusAlarm StatusLCRIT
    {
      get 
      {
        return (TypeStatusAlarm)__GetValueUInt(2, "value__status_lcrit");
      }
    }

    /// <summary>
    /// Slot 3 is shared by the five configuration properties. A set resends the whole group from
    /// the transmit buffer, where the other fields hold what was last set through it or the
    /// defaults from __Init.
    /// </summary>
    public TypeConfigurationEnabledDisabled ConfigurationALERTMask
    {
      get 
      {
        return (TypeConfigurationEnabledDisabled)__GetValueUInt(3, "value__configuration_alert_mask");
      }
      set
      {
        __SetValueUInt(3, "value__configuration_alert_mask", (byte)value);
      }
    }

    public TypeConfigurationRunStop ConfigurationRUNSTOP
    {
      get 
      {
        return (TypeConfigurationRunStop)__GetValueUInt(3, "value__configuration_runstop");
      }
      set
      {
        __SetValueUInt(3, "value__configuration_runstop", (byte)value);
      }
    }

    public TypeConfigurationEnabledDisabled ConfigurationRemoteTCRITMask
    {
      get 
      {
        return (TypeConfigurationEnabledDisabled)__GetValueUInt(3, "value__configuration_remote_t_crit_mask");
      }
      set
      {
        __SetValueUInt(3, "value__configuration_remote_t_crit_mask", (byte)value);
      }
    }

    public TypeConfigurationEnabledDisabled ConfigurationLocalTCRITMask
    {
      get 
      {
        return (TypeConfigurationEnabledDisabled)__GetValueUInt(3, "value__configuration_local_t_crit_mask");
      }
      set
      {
        __SetValueUInt(3, "value__configuration_local_t_crit_mask", (byte)value);
      }
    }

    public TypeConfigurationEnabledDisabled ConfigurationFaultQueue
    {
      get 
      {
        return (TypeConfigurationEnabledDisabled)__GetValueUInt(3, "value__configuration_fault_queue");
      }
      set
      {
        __SetValueUInt(3, "value__configuration_fault_queue", (byte)value);
      }
    }

    public TypeConversionRate ConversionRate
    {
      get 
      {
        return (TypeConversionRate)__GetValueUInt(4, "value__conversion_rate");
      }
      set
      {
        __SetValueUInt(4, "value__conversion_rate", (byte)value);
      }
    }

    public sbyte LocalHighSetpoint
    {
      get 
      {
        // The field arrives as an int and is narrowed to sbyte. In the default unchecked context
        // an out-of-range value wraps, so 200 would become -56.
        return (sbyte)__GetValueInt(5, "value__local_high_setpoint");
      }
      set
      {
        // The sbyte widens to int implicitly, so every value from -128 to 127 is passed unchanged.
        __SetValueInt(5, "value__local_high_setpoint", value);
      }
    }

    public sbyte LocalLowSetpoint
    {
      get 
      {
        return (sbyte)__GetValueInt(6, "value__local_low_setpoint");
      }
      set
      {
        __SetValueInt(6, "value__local_low_setpoint", value);
      }
    }

    public double RemoteHighSetpoint
    {
      get 
      {
        return __GetValueInt(7, "value__remote_high_setpoint") / 8.0;
      }
      set
      {
        // The value is stored in eighths, and the int cast truncates toward zero: 85.3 becomes
        // 682.4, then 682, and reads back as 85.25.
        __SetValueInt(7, "value__remote_high_setpoint", (int)(value * 8.0));
      }
    }

    public double RemoteLowSetpoint
    {
      get 
      {
        return __GetValueInt(8, "value__remote_low_setpoint") / 8.0;
      }
      set
      {
        __SetValueInt(8, "value__remote_low_setpoint", (int)(value * 8.0));
      }
    }

    public void OneShotConversion()
    {
      // No field is set before sending, so slot 9 goes out with the data its transmit message
      // holds, initially the defaults from __Init. With AutoFlush false it is only flagged, and
      // several triggers before Flush yield one transfer.
      __TriggerValueEmpty(9);
    }

    public double RemoteTemperatureOffset
    {
      get 
      {
        // Same eighths scaling as the remote setpoints, applied to a signed value, so -2.25 is
        // stored as -18.
        return __GetValueInt(10, "value__remote_temperature_offset") / 8.0;
      }
      set
      {
        __SetValueInt(10, "value__remote_temperature_offset", (int)(value * 8.0));
      }
    }

    public sbyte RemoteTCRITSetpoint
    {
      get 
      {
        return (sbyte)__GetValueInt(11, "value__remote_t_crit_setpoint");
      }
      set
      {
        __SetValueInt(11, "value__remote_t_crit_setpoint", value);
      }
    }

    public sbyte LocalTCRITSetpoint
    {
      get 
      {
        return (sbyte)__GetValueInt(12, "value__local_t_crit_setpoint");
      }
      set
      {
        __SetValueInt(12, "value__local_t_crit_setpoint", value);
      }
    }

    public byte TCRITHysteresis
    {
      get 
      {
        // The uint from the device is narrowed to byte, keeping its low 8 bits; the setter widens
        // the byte back without change.
        return (byte)__GetValueUInt(13, "value__t_crit_hysteresis");
      }
      set
      {
        __SetValueUInt(13, "value__t_crit_hysteresis", value);
      }
    }

    public TypeAlertMode ALERTMode
    {
      get 
      {
        return (TypeAlertMode)__GetValueUInt(14, "value__alert_mode");
      }
      set
      {
        __SetValueUInt(14, "value__alert_mode", (byte)value);
      }
    }

    public byte ManufacturerSID
    {
      get 
      {
        // Read-only. Slot 15 still gets a transmit message in __Init, but no setter writes it.
        return (byte)__GetValueUInt(15, "value__manufacturers_id");
      }
    }

    public byte SteppingDieRevision
    {
      get 
      {
        return (byte)__GetValueUInt(16, "value__stepping__die_revision");
      }
    }

    #endregion

    #region Public enums

    public enum TypeAlertMode : byte
    {
      InterruptMode = 0,
      ComparatorMode = 1,
    }

    /// <summary>
    /// Note the polarity: 0 is Enabled and 1 is Disabled, and the raw code is written directly
    /// through a byte cast.
    /// </summary>
    public enum TypeConfigurationEnabledDisabled : byte
    {
      Enabled = 0,
      Disabled = 1,
    }

    public enum TypeConfigurationRunStop : byte
    {
      Run = 0,
      Standby = 1,
    }

    /// <summary>
    /// Codes 0 to 9 are written as the raw field value, and member names are kept as they stand.
    /// </summary>
    public enum TypeConversionRate : byte
    {
      Value_0_06 = 0,
      Value_0_12 = 1,
      Value_0_25 = 2,
      Value_0_50 = 3,
      Value_1 = 4,
      Value_2 = 5,
      Value_4 = 6,
      Value_8 = 7,
      Value_16 = 8,
      Value_32 = 9,
    }

    public enum TypeStatusAlarm : byte
    {
      NoAlarm = 0,
      Alarm = 1,
    }

    public enum TypeStatusBusy : byte
    {
      NotBusy = 0,
      Busy = 1,
    }

    public enum TypeStatusOpen : byte
    {
      NotDisconnected = 0,
      Disconnected = 1,
    }

    #endregion

    #region Private methods

    private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, String id, bool process_call)
    {
      int vg_idx = value_groups.FindIndexById(id);
      // FindIndexById reports a missing id as -1, which stops construction with an exception
      // instead of leaving a null slot.
      if (vg_idx == -1)
        throw new Exception("This class has been created using an other version of the DORLENEX file.");
      m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[vg_idx]);
      if (!process_call)
        m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[vg_idx]);
      else
        m_msgs_rx[idx] = m_msgs_tx[idx];
    }
    
    private void __Init()
    {
      DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
      // All three arrays must be sized to the slot count. An index outside 0 to 16 in a property
      // throws IndexOutOfRangeException at the call.
      m_msgs_tx = new DorlenexMasterMessageTx[17];
      m_msgs_rx = new DorlenexMasterMessage[17];
      m_tx_flush_needed = new bool[17];
      __InitMsgs(value_groups, 0, "value__local_temperature", false);
      __InitMsgs(value_groups, 1, "value__remote_temperature", false);
      __InitMsgs(value_groups, 2, "value__status_busy", false);
      __InitMsgs(value_groups, 3, "value__configuration_alert_mask", false);
      __InitMsgs(value_groups, 4, "value__conversion_rate", false);
      __InitMsgs(value_groups, 5, "value__local_high_setpoint", false);
      __InitMsgs(value_groups, 6, "value__local_low_setpoint", false);
      __InitMsgs(value_groups, 7, "value__remote_high_setpoint", false);
      __InitMsgs(value_groups, 8, "value__remote_low_setpoint", false);
      // Slot 9 is only ever sent, never read or set, and serves the one-shot trigger.
      __InitMsgs(value_groups, 9, "value__oneshot_conversion", false);
      __InitMsgs(value_groups, 10, "value__remote_temperature_offset", false);
      __InitMsgs(value_groups, 11, "value__remote_t_crit_setpoint", false);
      __InitMsgs(value_groups, 12, "value__local_t_crit_setpoint", false);
      __InitMsgs(value_groups, 13, "value__t_crit_hysteresis", false);
      __InitMsgs(value_groups, 14, "value__alert_mode", false);
      __InitMsgs(value_groups, 15, "value__manufacturers_id", false);
      __InitMsgs(value_groups, 16, "value__stepping__die_revision", false);
      // Fills every transmit message with defaults. The trigger slot depends on this because it is
      // sent without any field being set.
      foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx)
        msg_tx.SetDefaultData();
    }

    private void __TransferDataTx(int idx)
    {
      // Every setter and the trigger pass through this switch between an immediate send and a
      // deferred one.
      if (m_tx_auto_flush)
        m_dorlenex_master.TransferData(m_msgs_tx[idx]);
      else
        m_tx_flush_needed[idx] = true;
    }
    
    private uint __GetValueUInt(int idx, String id)
    {
      // A bus read happens on each access, so status and temperature values are never cached
      // between calls.
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      return m_msgs_rx[idx].get_DataAsUInt(id);
    }

    private void __SetValueUInt(int idx, String id, uint value)
    {
      m_msgs_tx[idx].set_DataAsUInt(id, value);
      __TransferDataTx(idx);
    }
    
    private int __GetValueInt(int idx, String id)
    {
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      return m_msgs_rx[idx].get_DataAsInt(id);
    }

    private void __SetValueInt(int idx, String id, int value)
    {
      m_msgs_tx[idx].set_DataAsInt(id, value);
      __TransferDataTx(idx);
    }
    
    private void __TriggerValueEmpty(int idx)
    {
      // Skips setting data and goes straight to the send-or-defer step, so the message's current
      // contents are what the device receives.
      __TransferDataTx(idx);
    }

    #endregion

    #region Public methods

    /// <summary>
    /// Flush previously buffers and not sent write commands.
    /// </summary>
    public void Flush()
    {
      // Sends only flagged slots, in index order, clearing each flag after its transfer returns.
      // If a transfer throws, the remaining slots stay pending for the next Flush.
      for (int i=0; i<m_tx_flush_needed.Length; i++)
      {
        if (m_tx_flush_needed[i])
        {
          m_dorlenex_master.TransferData(m_msgs_tx[i]);
          m_tx_flush_needed[i] = false;
        }
      }
    }

    #endregion

    #region Public properties
    /// <summary>
    /// By default 'AutoFlush' is set to 'true' and each write operation to a device will be sent to bus
    /// immediately. Alternatively 'AutoFlush' can be set to 'false' and write operations to a device will
    /// be buffered. The write operations can be than send to bus by calling the 'Flush' method.
    /// </summary>
    public bool AutoFlush
    {
      get 
      { 
        return m_tx_auto_flush; 
      }
      set 
      {
        // Switching auto-flush on sends all buffered writes and triggers; switching it off only
        // changes the mode.
        m_tx_auto_flush = value; 
        if (m_tx_auto_flush) 
          Flush();
      }
    }

    #endregion
  }
}

/*
 * Exposes an LM95235 on an I2C bus as typed properties over a DORLENEX register description. The
 * constructor builds the DORLENEX map and master, then __Init creates one transmit and one receive
 * message per slot and loads the transmit buffers with default data. Each getter does a fresh bus
 * read of its slot's receive message and extracts one named field. Each setter writes one named
 * field into the slot's transmit buffer and either sends it at once or, when AutoFlush is off,
 * marks the slot for a later Flush. Scaling and enum casts happen in the properties, while the
 * private helpers move only raw integers.
 */
namespace brabevex.Dorlenex.NationalSemiconductor
{
  /// <summary>
  /// Driver for one LM95235 at a fixed I2C address. Each register group in lm95235.dorlenex gets a slot
  /// index 0..18, and every property reads or writes through the message in that slot. The slot
  /// numbers used by the properties must match the order set up in __Init.
  /// </summary>
  public class Lm95235
  {    
    #region DORLENEX MAP
    /// <summary>
    /// Built in the constructor before the master, which is constructed from it, so the file
    /// binding for the address is in place first.
    /// </summary>
    private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
    private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
    /// <summary>
    /// Must be assigned before __Init runs, because __InitMsgs passes it to every message it
    /// creates.
    /// </summary>
    private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
    #endregion
    
    #region MESSAGES
    /// <summary>
    /// One transmit buffer per slot, holding the last written fields (or defaults) for that
    /// register group. A write to one field sends the other fields from this buffer, not from a
    /// read of the device.
    /// </summary>
    private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
    /// <summary>
    /// Typed as the base message class so a slot can hold either a separate Rx message or, for a
    /// process call, the same object as the transmit slot.
    /// </summary>
    private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
    #endregion
    
    #region FLUSH CONTROL
    private bool m_tx_auto_flush;
    /// <summary>
    /// Parallel to m_msgs_tx, with the same 19 slots. A flag is set only by writes made while auto
    /// flush is off, and is cleared by Flush after that slot is sent.
    /// </summary>
    private bool[] m_tx_flush_needed;
    #endregion
    
    /// <summary>
    /// The DORLENEX file is looked up by name in dorlenex_directory and bound to i2c_addr. __Init throws if
    /// any expected value group is missing from that file, so construction fails rather than
    /// leaving a slot null.
    /// </summary>
    public Lm95235(brabevex.I2cApi.DotNet.Board board,
                        brabevex.I2cApi.DotNet.I2cAddress i2c_addr,
                        string dorlenex_directory)
    {
      #region DORLENEX MAP INITIALISATION
      m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "lm95235.dorlenex");
      m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
      m_i2c_addr = i2c_addr;
      #endregion
      
      // Set before __Init so the object starts in immediate-send mode. No write can occur during
      // construction, so nothing is pending afterwards.
      m_tx_auto_flush = true;
      
      __Init();
    }
    
    public enum TypeConfigurationOnOff : byte
    {
      Off = 0x0,
      On = 0x1,
    }
    
    public enum TypeConfigurationOsA0FunctionSelect : byte
    {
      AddressA0FunctionEnabled = 0x0,
      OverTemperatureShutdownOSEnabled = 0x1,
    }
    
    public enum TypeConfigurationRemoteDiodeTruthermModeSelect : byte
    {
      DiodeModel2MMBT3904 = 0x0,
      DiodeModel1IntelProcessor = 0x1,
    }
    
    public enum TypeConfigurationRemoteFilterEnable : byte
    {
      Disable = 0x0,
      Reserved = 0x1,
      Enable = 0x3,
    }
    
    public enum TypeConfigurationStopRun : byte
    {
      ActiveConverting = 0x0,
      Standby = 0x1,
    }
    
    public enum TypeConversionRate : byte
    {
      Continuous = 0x0,
      Value_00364S = 0x1,
      Value_1S = 0x2,
      Value_25S = 0x3,
    }
    
    public enum TypeStatusBusy : byte
    {
      NotConverting = 0x0,
      Converting = 0x1,
    }
    
    public enum TypeStatusNotReady : byte
    {
      Ready = 0x0,
      NotReady = 0x1,
    }
    
    public enum TypeStatusTriggered : byte
    {
      NotTriggered = 0x0,
      Triggered = 0x1,
    }
    
    public enum TypeStatusTrutherm3904Detect : byte
    {
      MMBT3904ConnectedTruThermEnabled = 0x0,
      MMBT3904ConnectedTruThermDisabled = 0x1,
    }
    
    public double LocalTemperature
    {
      get
      {
        // Raw signed count times 0.125: a raw value of 200 gives 25.0 and -8 gives -1.0.
        return (double)__GetValueInt(0, "value__local_temperature") * 0.125;
      }
    }
    
    public double RemoteTemperatureSigned
    {
      get
      {
        // Finer step than the local reading: raw 800 times 0.03125 gives 25.0. The signed and
        // unsigned readings are separate slots, so each is its own bus read.
        return (double)__GetValueInt(1, "value__remote_temperature__signed") * 0.03125;
      }
    }
    
    public double RemoteTemperatureUnsigned
    {
      get
      {
        return (double)__GetValueUInt(2, "value__remote_temperature__unsigned") * 0.03125;
      }
    }
    
    public TypeConfigurationOsA0FunctionSelect ConfigurationOSA0FunctionSelect
    {
      get
      {
        // The cast does not validate. A raw value outside the enum's named members comes back as
        // an unnamed enum value.
        return (TypeConfigurationOsA0FunctionSelect)__GetValueUInt(3, "value__configuration_osa0_function_select");
      }
      
      set
      {
        // Slot 3 is shared by five properties. This send includes the other four fields as they
        // stand in the transmit buffer.
        __SetValueUInt(3, "value__configuration_osa0_function_select", (uint)value);
      }
    }
    
    public TypeConfigurationOnOff ConfigurationDiodeFaultMaskForOS
    {
      get
      {
        return (TypeConfigurationOnOff)__GetValueUInt(3, "value__configuration_diode_fault_mask_for_os");
      }
      
      set
      {
        __SetValueUInt(3, "value__configuration_diode_fault_mask_for_os", (uint)value);
      }
    }
    
    public TypeConfigurationOnOff ConfigurationDiodeFaultMaskForTCRIT
    {
      get
      {
        return (TypeConfigurationOnOff)__GetValueUInt(3, "value__configuration_diode_fault_mask_for_t_crit");
      }
      
      set
      {
        __SetValueUInt(3, "value__configuration_diode_fault_mask_for_t_crit", (uint)value);
      }
    }
    
    public TypeConfigurationRemoteDiodeTruthermModeSelect ConfigurationRemoteDiodeTruThermModeSelect
    {
      get
      {
        return (TypeConfigurationRemoteDiodeTruthermModeSelect)__GetValueUInt(3, "value__configuration_remote_diode_trutherm_mode_select");
      }
      
      set
      {
        __SetValueUInt(3, "value__configuration_remote_diode_trutherm_mode_select", (uint)value);
      }
    }
    
    public TypeConfigurationRemoteFilterEnable ConfigurationRemoteFilterEnable
    {
      get
      {
        // Raw 2 has no named member here, so it is returned as
        // (TypeConfigurationRemoteFilterEnable)2 rather than as a named value.
        return (TypeConfigurationRemoteFilterEnable)__GetValueUInt(3, "value__configuration_remote_filter_enable");
      }
      
      set
      {
        __SetValueUInt(3, "value__configuration_remote_filter_enable", (uint)value);
      }
    }
    
    public double RemoteOffset
    {
      get
      {
        return (double)__GetValueInt(4, "value__remote_offset") * 0.125;
      }
      
      set
      {
        // Inverse of the getter's 0.125 scale. The int cast truncates toward zero, so 1.3 becomes
        // 10 and reads back as 1.25, and -0.2 becomes -1 and reads back as -0.125.
        __SetValueInt(4, "value__remote_offset", (int)(value * 8.0));
      }
    }
    
    public TypeConfigurationStopRun ConfigurationSTOPRUN0x03
    {
      get
      {
        // Slots 5 and 6 hold fields with the same names but are separate messages, so writing a
        // field in one slot does not change the other slot's transmit buffer.
        return (TypeConfigurationStopRun)__GetValueUInt(5, "value__configuration_stoprun_0x03");
      }
      
      set
      {
        __SetValueUInt(5, "value__configuration_stoprun_0x03", (uint)value);
      }
    }
    
    public TypeConfigurationOnOff ConfigurationRemoteTCRITMask0x03
    {
      get
      {
        return (TypeConfigurationOnOff)__GetValueUInt(5, "value__configuration_remote_t_crit_mask_0x03");
      }
      
      set
      {
        __SetValueUInt(5, "value__configuration_remote_t_crit_mask_0x03", (uint)value);
      }
    }
    
    public TypeConfigurationOnOff ConfigurationRemoteOSMask0x03
    {
      get
      {
        return (TypeConfigurationOnOff)__GetValueUInt(5, "value__configuration_remote_os_mask_0x03");
      }
      
      set
      {
        __SetValueUInt(5, "value__configuration_remote_os_mask_0x03", (uint)value);
      }
    }
    
    public TypeConfigurationOnOff ConfigurationLocalTCRITMask0x03
    {
      get
      {
        return (TypeConfigurationOnOff)__GetValueUInt(5, "value__configuration_local_t_crit_mask_0x03");
      }
      
      set
      {
        __SetValueUInt(5, "value__configuration_local_t_crit_mask_0x03", (uint)value);
      }
    }
    
    public TypeConfigurationOnOff ConfigurationLocalOSMask0x03
    {
      get
      {
        return (TypeConfigurationOnOff)__GetValueUInt(5, "value__configuration_local_os_mask_0x03");
      }
      
      set
      {
        __SetValueUInt(5, "value__configuration_local_os_mask_0x03", (uint)value);
      }
    }
    
    public TypeConfigurationStopRun ConfigurationSTOPRUN0x09
    {
      get
      {
        return (TypeConfigurationStopRun)__GetValueUInt(6, "value__configuration_stoprun_0x09");
      }
      
      set
      {
        __SetValueUInt(6, "value__configuration_stoprun_0x09", (uint)value);
      }
    }
    
    public TypeConfigurationOnOff ConfigurationRemoteTCRITMask0x09
    {
      get
      {
        return (TypeConfigurationOnOff)__GetValueUInt(6, "value__configuration_remote_t_crit_mask_0x09");
      }
      
      set
      {
        __SetValueUInt(6, "value__configuration_remote_t_crit_mask_0x09", (uint)value);
      }
    }
    
    public TypeConfigurationOnOff ConfigurationRemoteOSMask0x09
    {
      get
      {
        return (TypeConfigurationOnOff)__GetValueUInt(6, "value__configuration_remote_os_mask_0x09");
      }
      
      set
      {
        __SetValueUInt(6, "value__configuration_remote_os_mask_0x09", (uint)value);
      }
    }
    
    public TypeConfigurationOnOff ConfigurationLocalTCRITMask0x09
    {
      get
      {
        return (TypeConfigurationOnOff)__GetValueUInt(6, "value__configuration_local_t_crit_mask_0x09");
      }
      
      set
      {
        __SetValueUInt(6, "value__configuration_local_t_crit_mask_0x09", (uint)value);
      }
    }
    
    public TypeConfigurationOnOff ConfigurationLocalOSMask0x09
    {
      get
      {
        return (TypeConfigurationOnOff)__GetValueUInt(6, "value__configuration_local_os_mask_0x09");
      }
      
      set
      {
        __SetValueUInt(6, "value__configuration_local_os_mask_0x09", (uint)value);
      }
    }
    
    public TypeConversionRate ConversionRate0x04
    {
      get
      {
        return (TypeConversionRate)__GetValueUInt(7, "value__conversion_rate_0x04");
      }
      
      set
      {
        __SetValueUInt(7, "value__conversion_rate_0x04", (uint)value);
      }
    }
    
    public TypeConversionRate ConversionRate0x0a
    {
      get
      {
        return (TypeConversionRate)__GetValueUInt(8, "value__conversion_rate_0x0a");
      }
      
      set
      {
        __SetValueUInt(8, "value__conversion_rate_0x0a", (uint)value);
      }
    }
    
    public void OneShot()
    {
      // No field is set first. The transfer carries whatever slot 9's transmit buffer holds, which
      // is its default data. With AutoFlush off, the trigger is only queued until Flush.
      __TriggerValueEmpty(9);
    }
    
    public TypeStatusBusy StatusBusy
    {
      get
      {
        // Each status property reads slot 10 again. Reading several flags in a row costs one
        // transfer each, and the flags may come from different moments.
        return (TypeStatusBusy)__GetValueUInt(10, "value__status_busy");
      }
    }
    
    public TypeStatusTriggered StatusRemoteOS
    {
      get
      {
        return (TypeStatusTriggered)__GetValueUInt(10, "value__status_remote_os");
      }
    }
    
    public TypeStatusTriggered StatusDiodeFault
    {
      get
      {
        return (TypeStatusTriggered)__GetValueUInt(10, "value__status_diode_fault");
      }
    }
    
    public TypeStatusTriggered StatusRemoteTCRIT
    {
      get
      {
        return (TypeStatusTriggered)__GetValueUInt(10, "value__status_remote_t_crit");
      }
    }
    
    public TypeStatusTriggered StatusLocalOSTCRIT
    {
      get
      {
        return (TypeStatusTriggered)__GetValueUInt(10, "value__status_local_os__t_crit");
      }
    }
    
    public TypeStatusNotReady StatusNotReady
    {
      get
      {
        return (TypeStatusNotReady)__GetValueUInt(11, "value__status_not_ready");
      }
    }
    
    public TypeStatusTrutherm3904Detect StatusTruTherm3904Detect
    {
      get
      {
        return (TypeStatusTrutherm3904Detect)__GetValueUInt(11, "value__status_trutherm_3904_detect");
      }
    }
    
    public byte RemoteOSLimit0x07
    {
      get
      {
        // The byte cast keeps only the low 8 bits of the extracted field, assuming the default
        // unchecked context.
        return (byte)__GetValueUInt(12, "value__remote_os_limit_0x07");
      }
      
      set
      {
        // The byte widens implicitly to uint, so a value from 0 to 255 is stored as is.
        __SetValueUInt(12, "value__remote_os_limit_0x07", value);
      }
    }
    
    public byte RemoteOSLimit0x0d
    {
      get
      {
        return (byte)__GetValueUInt(13, "value__remote_os_limit_0x0d");
      }
      
      set
      {
        __SetValueUInt(13, "value__remote_os_limit_0x0d", value);
      }
    }
    
    public byte LocalSharedOSTCRITLimit
    {
      get
      {
        return (byte)__GetValueUInt(14, "value__local_shared_os__t_crit_limit");
      }
      
      set
      {
        __SetValueUInt(14, "value__local_shared_os__t_crit_limit", value);
      }
    }
    
    public byte RemoteTCRITLimit
    {
      get
      {
        return (byte)__GetValueUInt(15, "value__remote_t_crit_limit");
      }
      
      set
      {
        __SetValueUInt(15, "value__remote_t_crit_limit", value);
      }
    }
    
    public byte CommonHysteresis
    {
      get
      {
        return (byte)__GetValueUInt(16, "value__common_hysteresis");
      }
      
      set
      {
        __SetValueUInt(16, "value__common_hysteresis", value);
      }
    }
    
    public byte ManufacturerID
    {
      get
      {
        return (byte)__GetValueUInt(17, "value__manufacturer_id");
      }
    }
    
    public byte RevisionID
    {
      get
      {
        return (byte)__GetValueUInt(18, "value__revision_id");
      }
    }
    
    private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups,
                            int idx,
                            string id,
                            bool process_call)
    {
      // The lookup is by the same string id that the properties later use as a field name, so a
      // group's id must also name one of its fields.
      int value_group_idx = value_groups.FindIndexById(id);
      if(value_group_idx == -1)
        throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
      m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);
      if (!process_call)
      {
        // Each call here passes false, so every slot gets separate receive and transmit buffers,
        // and reads never change what a later write sends.
        m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_idx]);
      }
      else
      {
        // Aliasing one object means a read refreshes the very buffer that writes send.
        m_msgs_rx[idx] = m_msgs_tx[idx];
      }
    }
    
    private void __Init()
    {
      brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
      // Must equal the number of __InitMsgs calls and exceed the highest slot index used by any
      // property. Otherwise an unfilled slot stays null, or an index falls outside the arrays.
      int size = 19;
      m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[size];
      m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[size];
      m_tx_flush_needed = new bool[size];
      
      __InitMsgs(value_groups, 0, "value__local_temperature", false);
      __InitMsgs(value_groups, 1, "value__remote_temperature__signed", false);
      __InitMsgs(value_groups, 2, "value__remote_temperature__unsigned", false);
      __InitMsgs(value_groups, 3, "value__configuration_osa0_function_select", false);
      __InitMsgs(value_groups, 4, "value__remote_offset", false);
      __InitMsgs(value_groups, 5, "value__configuration_stoprun_0x03", false);
      __InitMsgs(value_groups, 6, "value__configuration_stoprun_0x09", false);
      __InitMsgs(value_groups, 7, "value__conversion_rate_0x04", false);
      __InitMsgs(value_groups, 8, "value__conversion_rate_0x0a", false);
      __InitMsgs(value_groups, 9, "value__oneshot", false);
      __InitMsgs(value_groups, 10, "value__status_busy", false);
      __InitMsgs(value_groups, 11, "value__status_not_ready", false);
      __InitMsgs(value_groups, 12, "value__remote_os_limit_0x07", false);
      __InitMsgs(value_groups, 13, "value__remote_os_limit_0x0d", false);
      __InitMsgs(value_groups, 14, "value__local_shared_os__t_crit_limit", false);
      __InitMsgs(value_groups, 15, "value__remote_t_crit_limit", false);
      __InitMsgs(value_groups, 16, "value__common_hysteresis", false);
      __InitMsgs(value_groups, 17, "value__manufacturer_id", false);
      __InitMsgs(value_groups, 18, "value__revision_id", false);
      // This seeds every tx buffer with the DORLENEX defaults. Without it, the first write to a shared
      // slot would send the other fields of that register uninitialised.
      foreach(brabevex.I2cApi.DotNet.DorlenexMasterMessageTx tx_msg in m_msgs_tx)
      {
        tx_msg.SetDefaultData();
      }
    }
    
    private void __TransferDataTx(int idx)
    {
      // Checked on each write, so toggling AutoFlush changes the behaviour of later writes only.
      if (m_tx_auto_flush)
        m_dorlenex_master.TransferData(m_msgs_tx[idx]);
      else
        m_tx_flush_needed[idx] = true;
    }
    
    private uint __GetValueUInt(int idx,
                                string id)
    {
      // Always a bus transfer. No value is cached between reads.
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      return m_msgs_rx[idx].get_DataAsUInt(id);
    }
    
    private void __SetValueUInt(int idx,
                                string id,
                                uint value)
    {
      // The field is stored in the buffer before the transfer decision, so a deferred write still
      // updates the buffer that Flush will send.
      m_msgs_tx[idx].set_DataAsUInt(id, value);
      __TransferDataTx(idx);
    }
    
    private int __GetValueInt(int idx,
                              string id)
    {
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      // Same as __GetValueUInt, but the field is extracted as a signed int for the temperature and
      // offset slots.
      return m_msgs_rx[idx].get_DataAsInt(id);
    }
    
    private void __SetValueInt(int idx,
                               string id,
                               int value)
    {
      m_msgs_tx[idx].set_DataAsInt(id, value);
      __TransferDataTx(idx);
    }
    
    private void __TriggerValueEmpty(int idx)
    {
      // Routed through the same flush logic as setters, so one-shot triggers also respect
      // AutoFlush.
      __TransferDataTx(idx);
    }
    
    public void Flush()
    {
      // Pending slots are sent in index order 0 to 18, not in the order the writes were made.
      for(int i = 0;
          i < m_tx_flush_needed.Length;
          i++)
      {
        if (m_tx_flush_needed[i])
        {
          m_dorlenex_master.TransferData(m_msgs_tx[i]);
          // Cleared only after its transfer returns. If TransferData throws, this slot and all
          // later slots stay pending for the next Flush.
          m_tx_flush_needed[i] = false;
        }
      }
    }
    
    public bool AutoFlush
    {
      get
      {
        return m_tx_auto_flush;
      }
      set
      {
        // Stored before flushing, so writes made after this point send immediately.
        m_tx_auto_flush = value;
        if(m_tx_auto_flush)
          Flush();
      }
    }
  }
}

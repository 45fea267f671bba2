/*
 * Drives one LM95241 temperature sensor over I2C through a DORLENEX register map. The constructor
 * binds the map file to one address, and __Init builds a transmit and a receive message for each
 * register group, indexed by a slot number. Getters read a slot's rx message over the bus, pull
 * out one named field, and then scale or cast it. Setters change one field in the slot's tx buffer
 * and then either send it at once or mark the slot pending, depending on AutoFlush. Flush sends
 * the pending slots, and turning AutoFlush back on calls it.
 */
namespace brabevex.Dorlenex.NationalSemiconductor
{
  /// <summary>
  /// Driver for one LM95241, with the same slot and flush scheme as Lm95235 and 11 slots from
  /// lm95241.dorlenex.
  /// </summary>
  public class Lm95241
  {    
    #region DORLENEX MAP
    /// <summary>
    /// Holds the directory list and the binding of the map file to the address; the master reads
    /// register layouts through it.
    /// </summary>
    private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
    /// <summary>
    /// Performs every bus transfer for this instance, both reads and writes.
    /// </summary>
    private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
    /// <summary>
    /// Every message is built with this address, so one instance talks to one device only.
    /// </summary>
    private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
    #endregion
    
    #region MESSAGES
    /// <summary>
    /// Indexed by slot; each entry keeps the last values set for every field of its register group,
    /// and later writes resend them.
    /// </summary>
    private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
    /// <summary>
    /// Typed as the base message so a slot can hold either a separate rx message or, when
    /// process_call is true, the tx message itself.
    /// </summary>
    private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
    #endregion
    
    #region FLUSH CONTROL
    /// <summary>
    /// True makes each setter transfer at once; false makes setters only mark m_tx_flush_needed.
    /// </summary>
    private bool m_tx_auto_flush;
    /// <summary>
    /// One flag per slot, sized with the message arrays in __Init, set by __TransferDataTx and
    /// cleared by Flush.
    /// </summary>
    private bool[] m_tx_flush_needed;
    #endregion
    
    /// <summary>
    /// __Init throws if lm95241.dorlenex lacks any of the eleven value ids, so a constructed
    /// instance has every slot filled.
    /// </summary>
    public Lm95241(brabevex.I2cApi.DotNet.Board board,
                        brabevex.I2cApi.DotNet.I2cAddress i2c_addr,
                        string dorlenex_directory)
    {
      #region DORLENEX MAP INITIALISATION
      m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "lm95241.dorlenex");
      // The master is created after the file is bound, and __Init asks it for the value groups at
      // this address.
      m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
      m_i2c_addr = i2c_addr;
      #endregion
      
      m_tx_auto_flush = true;
      
      // Runs last because it needs m_dorlenex_master and m_i2c_addr to be set.
      __Init();
    }
    
    /// <summary>
    /// Values 0 to 3 are all named, so a getter returning any of them yields a named member.
    /// </summary>
    public enum TypeConfigurationConversionRate : byte
    {
      ContinuousMode765Ms131Hz = 0x0,
      ConvertsEvery182Ms55Hz = 0x1,
      ConvertsEvery1S1Hz = 0x2,
      ConvertsEvery27S037Hz = 0x3,
    }
    
    /// <summary>
    /// Used by both data-format properties, which share slot 1.
    /// </summary>
    public enum TypeConfigurationDataFormat : byte
    {
      Unsigned = 0x0,
      Signed = 0x1,
    }
    
    public enum TypeConfigurationRunStop : byte
    {
      Run = 0x0,
      Stop = 0x1,
    }
    
    public enum TypeRemoteDiodeFilterControl : byte
    {
      FilterOff = 0x0,
      NoiseFilterOn = 0x1,
    }
    
    public enum TypeRemoteDiodeModelTypeSelect : byte
    {
      Value_2N3904 = 0x0,
      Pentium4 = 0x1,
    }
    
    public enum TypeRemoteTruthermModeControl : byte
    {
      TruThermModeDisabled = 0x0,
      TruThermModeEnabled = 0x1,
      /// <summary>
      /// Reserved is an ordinary member, so writing it sends 0x2 like any other value; nothing
      /// checks it.
      /// </summary>
      Reserved = 0x2,
      /// <summary>
      /// Both 0x1 and 0x7 are named as enabled. A register read returning other values gives an
      /// unnamed enum value.
      /// </summary>
      TruThermModeEnabled__1 = 0x7,
    }
    
    public enum TypeStatusBusy : byte
    {
      NotConverting = 0x0,
      Converting = 0x1,
    }
    
    public enum TypeStatusDiodeMissing : byte
    {
      RemoteDiodeOk = 0x0,
      RemoteDiodeMissing = 0x1,
    }
    
    public enum TypeStatusTruthermMode : byte
    {
      Disabled = 0x0,
      Enabled = 0x1,
    }
    
    /// <summary>
    /// Each status getter rereads all of slot 0 over the bus, so reading several flags costs one
    /// transfer each, and the flags may come from different moments.
    /// </summary>
    public TypeStatusBusy StatusBusy
    {
      get
      {
        return (TypeStatusBusy)__GetValueUInt(0, "value__status_busy");
      }
    }
    
    public TypeStatusTruthermMode StatusRemote2TruThermModeEnable
    {
      get
      {
        return (TypeStatusTruthermMode)__GetValueUInt(0, "value__status_remote_2_trutherm_mode_enable");
      }
    }
    
    public TypeStatusTruthermMode StatusRemote1TruThermModeEnable
    {
      get
      {
        return (TypeStatusTruthermMode)__GetValueUInt(0, "value__status_remote_1_trutherm_mode_enable");
      }
    }
    
    public TypeStatusDiodeMissing StatusRemote2DiodeMissing
    {
      get
      {
        return (TypeStatusDiodeMissing)__GetValueUInt(0, "value__status_remote_2_diode_missing");
      }
    }
    
    public TypeStatusDiodeMissing StatusRemote1DiodeMissing
    {
      get
      {
        return (TypeStatusDiodeMissing)__GetValueUInt(0, "value__status_remote_1_diode_missing");
      }
    }
    
    /// <summary>
    /// Setting this resends rate and both data formats as last set, or as the file defaults if they
    /// were never set.
    /// </summary>
    public TypeConfigurationRunStop ConfigurationRUNSTOP
    {
      get
      {
        return (TypeConfigurationRunStop)__GetValueUInt(1, "value__configuration_runstop");
      }
      
      set
      {
        __SetValueUInt(1, "value__configuration_runstop", (uint)value);
      }
    }
    
    /// <summary>
    /// Rate, run/stop and both data-format fields share slot 1's single tx buffer, so each setter
    /// resends the other fields as last set.
    /// </summary>
    public TypeConfigurationConversionRate ConfigurationConversionRate
    {
      get
      {
        return (TypeConfigurationConversionRate)__GetValueUInt(1, "value__configuration_conversion_rate");
      }
      
      set
      {
        __SetValueUInt(1, "value__configuration_conversion_rate", (uint)value);
      }
    }
    
    public TypeConfigurationDataFormat ConfigurationRemote2DataFormat
    {
      get
      {
        return (TypeConfigurationDataFormat)__GetValueUInt(1, "value__configuration_remote_2_data_format");
      }
      
      set
      {
        __SetValueUInt(1, "value__configuration_remote_2_data_format", (uint)value);
      }
    }
    
    public TypeConfigurationDataFormat ConfigurationRemote1DataFormat
    {
      get
      {
        return (TypeConfigurationDataFormat)__GetValueUInt(1, "value__configuration_remote_1_data_format");
      }
      
      set
      {
        __SetValueUInt(1, "value__configuration_remote_1_data_format", (uint)value);
      }
    }
    
    /// <summary>
    /// Both remote channels share one register group. Slot 2 is registered under the remote_2 id,
    /// but both properties use it.
    /// </summary>
    public TypeRemoteDiodeFilterControl RemoteDiodeFilterControlRemote2
    {
      // Reads all of slot 2 again even when only this channel's field is wanted.
      get
      {
        return (TypeRemoteDiodeFilterControl)__GetValueUInt(2, "value__remote_diode_filter_control_remote_2");
      }
      
      set
      {
        __SetValueUInt(2, "value__remote_diode_filter_control_remote_2", (uint)value);
      }
    }
    
    public TypeRemoteDiodeFilterControl RemoteDiodeFilterControlRemote1
    {
      get
      {
        return (TypeRemoteDiodeFilterControl)__GetValueUInt(2, "value__remote_diode_filter_control_remote_1");
      }
      
      set
      {
        __SetValueUInt(2, "value__remote_diode_filter_control_remote_1", (uint)value);
      }
    }
    
    /// <summary>
    /// Both model-type properties share slot 3, which is registered under the remote_2 id, as with
    /// filter control.
    /// </summary>
    public TypeRemoteDiodeModelTypeSelect RemoteDiodeModelTypeSelectRemote2
    {
      get
      {
        return (TypeRemoteDiodeModelTypeSelect)__GetValueUInt(3, "value__remote_diode_model_type_select_remote_2");
      }
      
      set
      {
        __SetValueUInt(3, "value__remote_diode_model_type_select_remote_2", (uint)value);
      }
    }
    
    public TypeRemoteDiodeModelTypeSelect RemoteDiodeModelTypeSelectRemote1
    {
      get
      {
        return (TypeRemoteDiodeModelTypeSelect)__GetValueUInt(3, "value__remote_diode_model_type_select_remote_1");
      }
      
      set
      {
        __SetValueUInt(3, "value__remote_diode_model_type_select_remote_1", (uint)value);
      }
    }
    
    /// <summary>
    /// Slot 4 holds both TruTherm fields under the remote_2 id; setting one channel also resends
    /// the other channel's last value.
    /// </summary>
    public TypeRemoteTruthermModeControl RemoteTruThermModeControlRemote2
    {
      get
      {
        return (TypeRemoteTruthermModeControl)__GetValueUInt(4, "value__remote_trutherm_mode_control_remote_2");
      }
      
      set
      {
        __SetValueUInt(4, "value__remote_trutherm_mode_control_remote_2", (uint)value);
      }
    }
    
    public TypeRemoteTruthermModeControl RemoteTruThermModeControlRemote1
    {
      get
      {
        return (TypeRemoteTruthermModeControl)__GetValueUInt(4, "value__remote_trutherm_mode_control_remote_1");
      }
      
      set
      {
        __SetValueUInt(4, "value__remote_trutherm_mode_control_remote_1", (uint)value);
      }
    }
    
    /// <summary>
    /// Sends slot 5 as it stands after SetDefaultData, with no field set. This is subject to
    /// AutoFlush like any write.
    /// </summary>
    public void Method_1Shot()
    {
      __TriggerValueEmpty(5);
    }
    
    /// <summary>
    /// No setter writes slot 6, so its tx buffer is never flagged or sent.
    /// </summary>
    public double LocalTemperature
    {
      get
      {
        // Local readings are in steps of 0.25 degrees. For example, a raw 100 gives 25.0.
        return (double)__GetValueInt(6, "value__local_temperature") * 0.25;
      }
    }
    
    public double Remote1TemperatureSigned
    {
      get
      {
        // Signed and unsigned readings share slot 7 but use different scales: 1/8 here, 1/32
        // below. For example, a raw 400 gives 50.0 here.
        return (double)__GetValueInt(7, "value__remote_1_temperature__signed") * 0.125;
      }
    }
    
    public double Remote1TemperatureUnsigned
    {
      get
      {
        // Read through get_DataAsUInt. Steps are 1/32 degree, so a raw
        // 1600 gives 50.0.
        return (double)__GetValueUInt(7, "value__remote_1_temperature__unsigned") * 0.03125;
      }
    }
    
    /// <summary>
    /// Slot 8 is registered under the signed id, yet both Remote2 properties read it; at 1/8 degree
    /// steps a raw 200 gives 25.0.
    /// </summary>
    public double Remote2TemperatureSigned
    {
      get
      {
        return (double)__GetValueInt(8, "value__remote_2_temperature__signed") * 0.125;
      }
    }
    
    /// <summary>
    /// The same slot 8 read, decoded unsigned at 1/32 degree steps, so a raw 800 gives 25.0.
    /// </summary>
    public double Remote2TemperatureUnsigned
    {
      get
      {
        return (double)__GetValueUInt(8, "value__remote_2_temperature__unsigned") * 0.03125;
      }
    }
    
    /// <summary>
    /// The byte cast keeps only the low 8 bits of the decoded field.
    /// </summary>
    public byte ManufacturerID
    {
      get
      {
        return (byte)__GetValueUInt(9, "value__manufacturer_id");
      }
    }
    
    public byte RevisionID
    {
      get
      {
        return (byte)__GetValueUInt(10, "value__revision_id");
      }
    }
    
    private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups,
                            int idx,
                            string id,
                            bool process_call)
    {
      // -1 means the id is absent from the file, and the next line turns that into an exception.
      int value_group_idx = value_groups.FindIndexById(id);
      if(value_group_idx == -1)
        throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
      // The tx message is built first so that the process_call branch can alias it.
      m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);
      if (!process_call)
      {
        m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_idx]);
      }
      else
      {
        // With aliasing, a read overwrites the data waiting for the next write.
        m_msgs_rx[idx] = m_msgs_tx[idx];
      }
    }
    
    private void __Init()
    {
      // Groups are found by id below, not by position, so their order in the file does not matter.
      brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
      // Must equal the number of __InitMsgs calls below, or SetDefaultData will hit a null slot.
      int size = 11;
      m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[size];
      m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[size];
      m_tx_flush_needed = new bool[size];
      
      // These slot numbers are hard-coded in every property; changing an index means changing each
      // property that uses it.
      __InitMsgs(value_groups, 0, "value__status_busy", false);
      __InitMsgs(value_groups, 1, "value__configuration_runstop", false);
      __InitMsgs(value_groups, 2, "value__remote_diode_filter_control_remote_2", false);
      __InitMsgs(value_groups, 3, "value__remote_diode_model_type_select_remote_2", false);
      __InitMsgs(value_groups, 4, "value__remote_trutherm_mode_control_remote_2", false);
      __InitMsgs(value_groups, 5, "value__1shot", false);
      __InitMsgs(value_groups, 6, "value__local_temperature", false);
      __InitMsgs(value_groups, 7, "value__remote_1_temperature__signed", false);
      __InitMsgs(value_groups, 8, "value__remote_2_temperature__signed", false);
      __InitMsgs(value_groups, 9, "value__manufacturer_id", false);
      __InitMsgs(value_groups, 10, "value__revision_id", false);
      // Seeds every tx buffer with the file defaults, so a first write to a shared slot sends
      // known values for the other fields, and Method_1Shot has data to send.
      foreach(brabevex.I2cApi.DotNet.DorlenexMasterMessageTx tx_msg in m_msgs_tx)
      {
        tx_msg.SetDefaultData();
      }
    }
    
    private void __TransferDataTx(int idx)
    {
      // AutoFlush is checked at call time; repeated deferred writes to one slot collapse into a
      // single transfer carrying the latest values.
      if (m_tx_auto_flush)
        m_dorlenex_master.TransferData(m_msgs_tx[idx]);
      else
        m_tx_flush_needed[idx] = true;
    }
    
    private uint __GetValueUInt(int idx,
                                string id)
    {
      // The transfer fills rx from the device before the field is decoded; nothing is cached, and
      // a bus failure surfaces from TransferData.
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      return m_msgs_rx[idx].get_DataAsUInt(id);
    }
    
    private void __SetValueUInt(int idx,
                                string id,
                                uint value)
    {
      // The field changes in the buffer before the send decision, so a deferred write is kept and
      // sent later by Flush.
      m_msgs_tx[idx].set_DataAsUInt(id, value);
      __TransferDataTx(idx);
    }
    
    private int __GetValueInt(int idx,
                              string id)
    {
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      // The same rx message can be decoded signed or unsigned, as the temperature properties of
      // slots 7 and 8 do.
      return m_msgs_rx[idx].get_DataAsInt(id);
    }
    
    private void __TriggerValueEmpty(int idx)
    {
      // No field is set, and no setter targets slot 5, so the bytes sent are the SetDefaultData
      // contents.
      __TransferDataTx(idx);
    }
    
    /// <summary>
    /// Pending writes go out in slot order, and a slot's flag is cleared only after its transfer
    /// returns.
    /// </summary>
    public void Flush()
    {
      for(int i = 0;
          i < m_tx_flush_needed.Length;
          i++)
      {
        if (m_tx_flush_needed[i])
        {
          // If this throws, this slot and all later ones stay flagged, so the next Flush tries
          // them again.
          m_dorlenex_master.TransferData(m_msgs_tx[i]);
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
        m_tx_auto_flush = value;
        // Turning AutoFlush on sends queued writes at once; turning it off sends nothing and keeps
        // any flags.
        if(m_tx_auto_flush)
          Flush();
      }
    }
  }
}

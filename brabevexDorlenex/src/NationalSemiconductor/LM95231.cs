/*
 * Exposes one I2C device's registers as typed properties over eleven value groups, which are
 * looked up by id in a description file mapped to the given address. A getter always performs a
 * read transfer of its group's receive message and pulls out one named field, scaling temperatures
 * into degrees-style doubles. A setter edits a field in that group's transmit message, then either
 * sends it immediately or records it as pending until Flush or re-enabling AutoFlush. Method_1Shot
 * sends group 5 with no field change. Fields sharing an index share one message and one bus
 * transfer.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.NationalSemiconductor
{
  public class Lm95231
  {
    public enum TypeStatusBusy : byte
    {
      NotConverting = 0,
      Converting = 1
    }
    
    /// <summary>
    /// StatusBusy and the four status properties below all read group 0. Each one repeats the full
    /// bus read, so several status values read in sequence may not come from the same moment.
    /// </summary>
    public TypeStatusBusy StatusBusy
    {
      get { return (TypeStatusBusy)__GetValueUInt(0, "value__status_busy"); }
    }
    
    public enum TypeStatusTruthermMode : byte
    {
      Disabled = 0,
      Enabled = 1
    }
    
    public TypeStatusTruthermMode StatusRemote2TruThermModeEnable
    {
      get { return (TypeStatusTruthermMode)__GetValueUInt(0, "value__status_remote_2_trutherm_mode_enable"); }
    }
    
    public TypeStatusTruthermMode StatusRemote1TruThermModeEnable
    {
      get { return (TypeStatusTruthermMode)__GetValueUInt(0, "value__status_remote_1_trutherm_mode_enable"); }
    }
    
    public enum TypeStatusDiodeMissing : byte
    {
      RemoteDiodeOk = 0,
      RemoteDiodeMissing = 1
    }
    
    public TypeStatusDiodeMissing StatusRemote2DiodeMissing
    {
      get { return (TypeStatusDiodeMissing)__GetValueUInt(0, "value__status_remote_2_diode_missing"); }
    }
    
    public TypeStatusDiodeMissing StatusRemote1DiodeMissing
    {
      get { return (TypeStatusDiodeMissing)__GetValueUInt(0, "value__status_remote_1_diode_missing"); }
    }
    
    public enum TypeConfigurationRunStop : byte
    {
      Run = 0,
      Stop = 1
    }
    
    /// <summary>
    /// Reads use the receive message and writes use the separate transmit message, so a value set
    /// while AutoFlush is off is not visible to the getter until Flush sends it and a later read
    /// returns it.
    /// </summary>
    public TypeConfigurationRunStop ConfigurationRUNSTOP
    {
      get { return (TypeConfigurationRunStop)__GetValueUInt(1, "value__configuration_runstop"); }
      set { __SetValueUInt(1, "value__configuration_runstop", (byte)value); }
    }
    
    public enum TypeConfigurationConversionRate : byte
    {
      ContinuousMode758Ms132Hz = 0,
      ConvertsEvery128Ms55Hz = 1,
      ConvertsEvery1S1Hz = 2,
      ConvertsEvery27S037Hz = 3
    }
    
    public TypeConfigurationConversionRate ConfigurationConversionRate
    {
      get { return (TypeConfigurationConversionRate)__GetValueUInt(1, "value__configuration_conversion_rate"); }
      set { __SetValueUInt(1, "value__configuration_conversion_rate", (byte)value); }
    }
    
    public enum TypeConfigurationDataFormat : byte
    {
      Unsigned = 0,
      Signed = 1
    }
    
    public TypeConfigurationDataFormat ConfigurationRemote2DataFormat
    {
      get { return (TypeConfigurationDataFormat)__GetValueUInt(1, "value__configuration_remote_2_data_format"); }
      set { __SetValueUInt(1, "value__configuration_remote_2_data_format", (byte)value); }
    }
    
    public TypeConfigurationDataFormat ConfigurationRemote1DataFormat
    {
      get { return (TypeConfigurationDataFormat)__GetValueUInt(1, "value__configuration_remote_1_data_format"); }
      set { __SetValueUInt(1, "value__configuration_remote_1_data_format", (byte)value); }
    }
    
    public enum TypeRemoteDiodeFilterControl : byte
    {
      FilterOff = 0,
      NoiseFilterOn = 1
    }
    
    public TypeRemoteDiodeFilterControl RemoteDiodeFilterControlRemote2
    {
      // Both filter properties share group 2, which __Init located by the remote-2 id. Setting
      // both while AutoFlush is off queues a single transfer carrying both fields.
      get { return (TypeRemoteDiodeFilterControl)__GetValueUInt(2, "value__remote_diode_filter_control_remote_2"); }
      set { __SetValueUInt(2, "value__remote_diode_filter_control_remote_2", (byte)value); }
    }
    
    public TypeRemoteDiodeFilterControl RemoteDiodeFilterControlRemote1
    {
      get { return (TypeRemoteDiodeFilterControl)__GetValueUInt(2, "value__remote_diode_filter_control_remote_1"); }
      set { __SetValueUInt(2, "value__remote_diode_filter_control_remote_1", (byte)value); }
    }
    
    /// <summary>
    /// Casting a raw value outside the declared members does not throw in C#; the property then
    /// returns an unnamed enum value.
    /// </summary>
    public enum TypeRemoteDiodeModelTypeSelect : byte
    {
      Value_2N3904 = 0,
      Pentium4 = 1
    }
    
    public TypeRemoteDiodeModelTypeSelect RemoteDiodeModelTypeSelectRemote2
    {
      get { return (TypeRemoteDiodeModelTypeSelect)__GetValueUInt(3, "value__remote_diode_model_type_select_remote_2"); }
      set { __SetValueUInt(3, "value__remote_diode_model_type_select_remote_2", (byte)value); }
    }
    
    public TypeRemoteDiodeModelTypeSelect RemoteDiodeModelTypeSelectRemote1
    {
      get { return (TypeRemoteDiodeModelTypeSelect)__GetValueUInt(3, "value__remote_diode_model_type_select_remote_1"); }
      set { __SetValueUInt(3, "value__remote_diode_model_type_select_remote_1", (byte)value); }
    }
    
    /// <summary>
    /// Values are not contiguous: 3 to 6 have no member here, and a read returning one of them
    /// yields an unnamed enum value rather than an error.
    /// </summary>
    public enum TypeRemoteTruthermModeControl : byte
    {
      TruThermModeDisabled = 0,
      TruThermModeEnabled = 1,
      Reserved = 2,
      TruThermModeEnabled__1 = 7
    }
    
    public TypeRemoteTruthermModeControl RemoteTruThermModeControlRemote2
    {
      get { return (TypeRemoteTruthermModeControl)__GetValueUInt(4, "value__remote_trutherm_mode_control_remote_2"); }
      // Groups 3 and 4 behave like group 2: remote 1 and remote 2 fields live in one transmit
      // message, so one transfer sends both.
      set { __SetValueUInt(4, "value__remote_trutherm_mode_control_remote_2", (byte)value); }
    }
    
    public TypeRemoteTruthermModeControl RemoteTruThermModeControlRemote1
    {
      get { return (TypeRemoteTruthermModeControl)__GetValueUInt(4, "value__remote_trutherm_mode_control_remote_1"); }
      set { __SetValueUInt(4, "value__remote_trutherm_mode_control_remote_1", (byte)value); }
    }
    
    public void Method_1Shot()
    {
      // Sends group 5's transmit message as it stands, with only its default data, since nothing
      // ever sets a field in it. With AutoFlush off, the call only marks the group pending, and
      // repeated calls before Flush collapse into one transfer.
      this.__TriggerValueEmpty(5);
    }
    
    public double LocalTemperature
    {
      // The raw signed value is divided by 4, so raw 101 gives 25.25.
      get { return ((double)__GetValueInt(6, "value__local_temperature"))/4; }
    }
    
    public double Remote1TemperatureSigned
    {
      // Signed remote readings are divided by 8, so raw -12 gives -1.5 and raw 200 gives 25.0.
      get { return ((double)__GetValueInt(7, "value__remote_1_temperature__signed"))/8; }
    }
    
    public double Remote1TemperatureUnsigned
    {
      // Reads the same group 7 as the signed property but divides by 32 instead of 8, so raw 800
      // gives 25.0. The two properties on one group do not scale alike.
      get { return ((double)__GetValueUInt(7, "value__remote_1_temperature__unsigned"))/32; }
    }
    
    public double Remote2TemperatureSigned
    {
      get { return ((double)__GetValueInt(8, "value__remote_2_temperature__signed"))/8; }
    }
    
    public double Remote2TemperatureUnsigned
    {
      // Same pair of scales for remote 2: 1/32 here, 1/8 for the signed field of group 8.
      get { return ((double)__GetValueUInt(8, "value__remote_2_temperature__unsigned"))/32; }
    }
    
    public byte ManufacturerID
    {
      // The cast keeps only the low 8 bits of the field value.
      get { return (byte)__GetValueUInt(9, "value__manufacturer_id"); }
    }
    
    public byte RevisionID
    {
      get { return (byte)__GetValueUInt(10, "value__revision_id"); }
    }
    
    private DorlenexMap m_dorlenex_map;
    private DorlenexMaster m_dorlenex_master;
    private I2cAddress m_i2c_addr;
    /// <summary>
    /// Parallel arrays of length 11 indexed by group. Each property hardcodes its slot, so the
    /// order of the __InitMsgs calls defines the meaning of every index.
    /// </summary>
    private DorlenexMasterMessageTx[] m_msgs_tx;
    private DorlenexMasterMessage[] m_msgs_rx;
    private Boolean m_tx_auto_flush;
    /// <summary>
    /// Pending flags. One may stay true across many setter calls, and Flush then sends the latest
    /// content once.
    /// </summary>
    private Boolean[] m_tx_flush_needed;
    
    private void __InitMsgs(DorlenexMaster.ValueGroups value_groups,
                            int idx,
                            String id,
                            Boolean process_call)
    {
      // A missing id means the loaded description file does not match this class, and construction
      // fails with an exception instead of leaving a null slot.
      int index = value_groups.FindIndexById(id);
      if (index == -1)
        throw new Exception("This class has been created using an other version of the DORLENEX file.");
      // Both messages are built from the same group descriptor. Fields of a group are addressed
      // later by their own ids inside it.
      m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[index]);
      if (process_call)
        m_msgs_rx[idx] = m_msgs_tx[idx];
      else
        m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[index]);
    }
    
    private void __Init()
    {
      // The groups come from the description file that the constructor mapped to m_i2c_addr.
      var value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

      m_msgs_tx = new DorlenexMasterMessageTx[11];
      m_msgs_rx = new DorlenexMasterMessage[11];
      m_tx_flush_needed = new Boolean[11];

      this.__InitMsgs(value_groups, 0, "value__status_busy", false);
      this.__InitMsgs(value_groups, 1, "value__configuration_runstop", false);
      this.__InitMsgs(value_groups, 2, "value__remote_diode_filter_control_remote_2", false);
      this.__InitMsgs(value_groups, 3, "value__remote_diode_model_type_select_remote_2", false);
      this.__InitMsgs(value_groups, 4, "value__remote_trutherm_mode_control_remote_2", false);
      // Slot 5 is used only by Method_1Shot; no property reads or writes it.
      this.__InitMsgs(value_groups, 5, "value__1shot", false);
      this.__InitMsgs(value_groups, 6, "value__local_temperature", false);
      this.__InitMsgs(value_groups, 7, "value__remote_1_temperature__signed", false);
      this.__InitMsgs(value_groups, 8, "value__remote_2_temperature__signed", false);
      this.__InitMsgs(value_groups, 9, "value__manufacturer_id", false);
      this.__InitMsgs(value_groups, 10, "value__revision_id", false);

      // All eleven slots are non-null here. Defaults seed every transmit message, so a group's
      // first send carries default values for any field not yet set.
      foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
        msg.SetDefaultData();
    }
    
    private void __TransferDataTx(int idx)
    {
      // This is the single gate between immediate and deferred writes, shared by setters and
      // Method_1Shot.
      if (m_tx_auto_flush)
        m_dorlenex_master.TransferData(m_msgs_tx[idx]);
      else
        m_tx_flush_needed[idx] = true;
    }
    
    private UInt32 __GetValueUInt(int idx,
                                  String id)
    {
      // The transfer refreshes the receive buffer before the field is read, so every getter call
      // costs one bus transaction.
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      return m_msgs_rx[idx].get_DataAsUInt(id);
    }
    
    private void __SetValueUInt(int idx,
                                String id,
                                UInt32 value)
    {
      m_msgs_tx[idx].set_DataAsUInt(id, value);
      this.__TransferDataTx(idx);
    }
    
    private Int32 __GetValueInt(int idx,
                                String id)
    {
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      return m_msgs_rx[idx].get_DataAsInt(id);
    }
    
    private void __TriggerValueEmpty(int idx)
    {
      // Unlike __SetValueUInt, this changes no field before sending.
      this.__TransferDataTx(idx);
    }
    
    public void Flush()
    {
      // Walks groups in index order, so queued writes reach the device sorted by group number, not
      // in the order the setters were called.
      for (int i = 0; i < m_tx_flush_needed.Length; ++i)
      {
        if (m_tx_flush_needed[i])
        {
          m_dorlenex_master.TransferData(m_msgs_tx[i]);
          // The flag is cleared only after a successful return. If TransferData throws, this group
          // and the later ones remain pending for a retry.
          m_tx_flush_needed[i] = false;
        }
      }
    }
    
    public Boolean AutoFlush
    {
      get { return m_tx_auto_flush; }
      set
      {
        m_tx_auto_flush = value;
        // Enabling sends everything queued while it was off; disabling takes effect from the next
        // setter.
        if (m_tx_auto_flush)
          this.Flush();
      }
    }
    
    public Lm95231(Board board,
                   I2cAddress i2c_addr,
                   String dorlenex_directory)
    {
      m_dorlenex_map = new DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      // The description file name is bound to this address only. The map searches just the one
      // directory given.
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "lm95231.dorlenex");
      m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
      m_i2c_addr = i2c_addr;
      // AutoFlush starts on, so setters send immediately until a caller turns it off.
      m_tx_auto_flush = true;
      // __Init must come last because it reads m_dorlenex_master and m_i2c_addr.
      this.__Init();
    }
  }
}

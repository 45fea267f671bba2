/*
 * Exposes one I2C device's registers as typed properties, backed by seven value groups that are
 * looked up by id in a description file bound to the given address. Every getter does a fresh read
 * transfer of its group through a receive message and extracts one field. Setters change a field
 * in a separate transmit message, then either send it at once or, when AutoFlush is off, mark it
 * for Flush. Several properties share one group index, so their fields travel in the same
 * transfer.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.NationalSemiconductor
{
  public class Lm95221
  {
    public enum TypeStatusBusy : byte
    {
      NotConverting = 0,
      Converting = 1
    }
    
    /// <summary>
    /// StatusBusy and both diode-missing properties read group 0. Each access makes its own bus
    /// read of the whole group and keeps only its field, so reading all three costs three
    /// transfers, and the values may come from different moments.
    /// </summary>
    public TypeStatusBusy StatusBusy
    {
      get { return (TypeStatusBusy)__GetValueUInt(0, "value__status_busy"); }
    }
    
    public enum TypeStatusDiodeMissing : byte
    {
      DiodeOk = 0,
      DiodeMissing = 1
    }
    
    public TypeStatusDiodeMissing StatusRemoteDiode2Missing
    {
      get { return (TypeStatusDiodeMissing)__GetValueUInt(0, "value__status_remote_diode_2_missing"); }
    }
    
    public TypeStatusDiodeMissing StatusRemoteDiode1Missing
    {
      get { return (TypeStatusDiodeMissing)__GetValueUInt(0, "value__status_remote_diode_1_missing"); }
    }
    
    public enum TypeConfigurationRunStop : byte
    {
      Run = 0,
      Stop = 1
    }
    
    /// <summary>
    /// The getter reads through the receive message, while the setter writes into the separate
    /// transmit message of group 1. A get therefore never sees an unsent set; it sees only what a
    /// fresh read transfer returns.
    /// </summary>
    public TypeConfigurationRunStop ConfigurationRUNSTOP
    {
      get { return (TypeConfigurationRunStop)__GetValueUInt(1, "value__configuration_runstop"); }
      // The enum is narrowed to byte and widened to UInt32 for the call. With AutoFlush off, the
      // change waits in the transmit message until Flush.
      set { __SetValueUInt(1, "value__configuration_runstop", (byte)value); }
    }
    
    public enum TypeConfigurationConversionRate : byte
    {
      ContinuousMode66Ms15Hz = 0,
      ConvertsEvery200Ms5Hz = 1,
      ConvertsEvery1S1Hz = 2,
      ConvertsEvery3S13Hz = 3
    }
    
    public TypeConfigurationConversionRate ConfigurationConversionRate
    {
      get { return (TypeConfigurationConversionRate)__GetValueUInt(1, "value__configuration_conversion_rate"); }
      set { __SetValueUInt(1, "value__configuration_conversion_rate", (byte)value); }
    }
    
    public enum TypeConfigurationDataFormat : byte
    {
      UnsignedFormat = 0,
      SignedFormat = 1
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
    
    public double LocalTemperature
    {
      // The raw signed value is divided by 4, so raw 101 gives 25.25 and raw -2 gives -0.5.
      get { return ((double)__GetValueInt(2, "value__local_temperature"))/4; }
    }
    
    public double RemoteTemperature1Unsigned
    {
      // Both remote-1 properties read group 3 but pick different field ids from it. Raw values are
      // scaled by 1/8, so raw 203 gives 25.375.
      get { return ((double)__GetValueUInt(3, "value__remote_temperature_1__unsigned"))/8; }
    }
    
    public double RemoteTemperature1Signed
    {
      // Signed variant: raw -12 gives -1.5.
      get { return ((double)__GetValueInt(3, "value__remote_temperature_1__signed"))/8; }
    }
    
    public double RemoteTemperature2Unsigned
    {
      // Group 4 follows the same 1/8 scaling as group 3.
      get { return ((double)__GetValueUInt(4, "value__remote_temperature_2__unsigned"))/8; }
    }
    
    public double RemoteTemperature2Signed
    {
      get { return ((double)__GetValueInt(4, "value__remote_temperature_2__signed"))/8; }
    }
    
    public byte ManufacturerID
    {
      // The cast keeps only the low 8 bits of the returned value.
      get { return (byte)__GetValueUInt(5, "value__manufacturer_id"); }
    }
    
    public byte RevisionID
    {
      get { return (byte)__GetValueUInt(6, "value__revision_id"); }
    }
    
    private DorlenexMap m_dorlenex_map;
    private DorlenexMaster m_dorlenex_master;
    private I2cAddress m_i2c_addr;
    /// <summary>
    /// Indexed by group number 0 to 6 and parallel with m_tx_flush_needed. Properties hardcode
    /// these indices, so they must match the order used in __Init.
    /// </summary>
    private DorlenexMasterMessageTx[] m_msgs_tx;
    private DorlenexMasterMessage[] m_msgs_rx;
    private Boolean m_tx_auto_flush;
    /// <summary>
    /// One pending-write flag per group, set only while AutoFlush is off and cleared by Flush.
    /// </summary>
    private Boolean[] m_tx_flush_needed;
    
    private void __InitMsgs(DorlenexMaster.ValueGroups value_groups,
                            int idx,
                            String id,
                            Boolean process_call)
    {
      // Only the id passed here is searched for. The other fields a property asks for on this
      // index must belong to the same group.
      int index = value_groups.FindIndexById(id);
      if (index == -1)
        throw new Exception("This class has been created using an other version of the DORLENEX file.");
      m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[index]);
      if (process_call)
        m_msgs_rx[idx] = m_msgs_tx[idx];
      else
        m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[index]);
    }
    
    private void __Init()
    {
      var value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

      m_msgs_tx = new DorlenexMasterMessageTx[7];
      m_msgs_rx = new DorlenexMasterMessage[7];
      m_tx_flush_needed = new Boolean[7];

      this.__InitMsgs(value_groups, 0, "value__status_busy", false);
      this.__InitMsgs(value_groups, 1, "value__configuration_runstop", false);
      this.__InitMsgs(value_groups, 2, "value__local_temperature", false);
      this.__InitMsgs(value_groups, 3, "value__remote_temperature_1__unsigned", false);
      this.__InitMsgs(value_groups, 4, "value__remote_temperature_2__unsigned", false);
      this.__InitMsgs(value_groups, 5, "value__manufacturer_id", false);
      this.__InitMsgs(value_groups, 6, "value__revision_id", false);

      // Every slot was filled above, so no element is null. These defaults are the starting
      // content of each transmit message, so an outgoing group carries defaults for any field not
      // set since construction.
      foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
        msg.SetDefaultData();
    }
    
    private void __TransferDataTx(int idx)
    {
      if (m_tx_auto_flush)
        m_dorlenex_master.TransferData(m_msgs_tx[idx]);
      else
        m_tx_flush_needed[idx] = true;
    }
    
    private UInt32 __GetValueUInt(int idx,
                                  String id)
    {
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
    
    public void Flush()
    {
      // Sends pending groups in ascending index order. A flag is cleared only after its transfer
      // returns, so if TransferData throws, that group and the later ones stay pending.
      for (int i = 0; i < m_tx_flush_needed.Length; ++i)
      {
        if (m_tx_flush_needed[i])
        {
          m_dorlenex_master.TransferData(m_msgs_tx[i]);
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
        // Switching on sends anything queued while it was off; switching off only stops immediate
        // sends.
        if (m_tx_auto_flush)
          this.Flush();
      }
    }
    
    public Lm95221(Board board,
                   I2cAddress i2c_addr,
                   String dorlenex_directory)
    {
      m_dorlenex_map = new DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "lm95221.dorlenex");
      m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
      m_i2c_addr = i2c_addr;
      m_tx_auto_flush = true;
      // __Init uses m_dorlenex_master and m_i2c_addr, so it must run after both are assigned.
      this.__Init();
    }
  }
}

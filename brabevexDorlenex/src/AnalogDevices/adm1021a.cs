/*
 * Reads and configures the temperature sensor through twelve message slots built from
 * "adm1021a.dorlenex" for one I2C address. Temperature values and limits go through signed
 * helpers, while status, configuration, rate and identification go through unsigned ones. Every
 * getter performs a bus read first. Every setter, and OneShot, goes through __TransferDataTx,
 * which either sends immediately or, with AutoFlush off, marks the slot for Flush. __Init must
 * fill all twelve slots during construction before any property is used.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.AnalogDevices
{
  /// <summary>
  /// Driver for a temperature sensor, using "adm1021a.dorlenex" with twelve message slots: temperatures,
  /// status, configuration, conversion rate, four limits, one-shot and two identification bytes.
  /// </summary>
  public class Adm1021a
  {
  // Enums
    public enum Bool : byte
    {
      True = 1,
      False = 0,
    }
    public enum ConfigMaskType : byte
    {
      ALERTMasked = 1,
      ALERTEnabled = 0,
    }
    public enum ConfigRunType : byte
    {
      Standby = 1,
      Run = 0,
    }
    public enum ConversionRateType : byte
    {
      /// <summary>
      /// Raw codes 0 to 7 map to these members, and the cast does not check, so a read outside that
      /// range returns an unnamed value.
      /// </summary>
      Value_8 = 7,
      Value_4 = 6,
      Value_2 = 5,
      Value_1 = 4,
      Value_0_5 = 3,
      Value_0_25 = 2,
      Value_0_125 = 1,
      Value_0_0625 = 0,
    }
  // Members
    public SByte LocalTempValue
    {
      get
      {
        // Signed read; a raw byte of 0xF6 comes back as -10 once sign handled by the DORLENEX field,
        // and the SByte cast drops anything outside -128 to 127.
        return (SByte)(__GetValueInt(0, "value__local_temp_value"));
      }
    }
    public SByte RemoteTempValue
    {
      get
      {
        // Each temperature getter does its own bus read, so local and remote values read back to
        // back are taken at different moments.
        return (SByte)(__GetValueInt(1, "value__remote_temp_value"));
      }
    }
    public Bool StatusBusy
    {
      get
      {
        // All six status flags are fields of slot 2's single message, found through the first id;
        // each getter still does its own bus read of that message.
        return (Bool)(byte)(__GetValueUInt(2, "value__status_busy"));
      }
    }
    public Bool StatusLocalHighTempLimitTripped
    {
      get
      {
        return (Bool)(byte)(__GetValueUInt(2, "value__status_local_high_temp_limit_tripped"));
      }
    }
    public Bool StatusLocalLowTempLimitTripped
    {
      get
      {
        return (Bool)(byte)(__GetValueUInt(2, "value__status_local_low_temp_limit_tripped"));
      }
    }
    public Bool StatusRemoteHighTempLimitTripped
    {
      get
      {
        return (Bool)(byte)(__GetValueUInt(2, "value__status_remote_high_temp_limit_tripped"));
      }
    }
    public Bool StatusRemoteLowTempLimitTripped
    {
      get
      {
        return (Bool)(byte)(__GetValueUInt(2, "value__status_remote_low_temp_limit_tripped"));
      }
    }
    public Bool StatusRemoteSensorOpen
    {
      get
      {
        return (Bool)(byte)(__GetValueUInt(2, "value__status_remote_sensor_open"));
      }
    }
    public ConfigMaskType ConfigurationMask
    {
      set
      {
        // Mask and run/stop share slot 3's Tx message, so setting one also resends the other as
        // last stored here or as its default.
        __SetValueUInt(3, "value__configuration_mask", (byte)(value));
      }
      get
      {
        return (ConfigMaskType)(byte)(__GetValueUInt(3, "value__configuration_mask"));
      }
    }
    public ConfigRunType ConfigurationRunStop
    {
      set
      {
        __SetValueUInt(3, "value__configuration_runstop", (byte)(value));
      }
      get
      {
        return (ConfigRunType)(byte)(__GetValueUInt(3, "value__configuration_runstop"));
      }
    }
    public ConversionRateType ConversionRate
    {
      set
      {
        __SetValueUInt(4, "value__conversion_rate", (byte)(value));
      }
      get
      {
        return (ConversionRateType)(byte)(__GetValueUInt(4, "value__conversion_rate"));
      }
    }
    public SByte LocalTempHighLimit
    {
      set
      {
        // The SByte widens to Int32 with its sign, so -40 reaches set_DataAsInt as -40.
        __SetValueInt(5, "value__local_temp_high_limit", value);
      }
      get
      {
        return (SByte)(__GetValueInt(5, "value__local_temp_high_limit"));
      }
    }
    public SByte LocalTempLowLimit
    {
      set
      {
        __SetValueInt(6, "value__local_temp_low_limit", value);
      }
      get
      {
        return (SByte)(__GetValueInt(6, "value__local_temp_low_limit"));
      }
    }
    public SByte RemoteTempHighLimit
    {
      set
      {
        __SetValueInt(7, "value__remote_temp_high_limit", value);
      }
      get
      {
        return (SByte)(__GetValueInt(7, "value__remote_temp_high_limit"));
      }
    }
    public SByte RemoteTempLowLimit
    {
      set
      {
        __SetValueInt(8, "value__remote_temp_low_limit", value);
      }
      get
      {
        return (SByte)(__GetValueInt(8, "value__remote_temp_low_limit"));
      }
    }
    public void OneShot()
    {
      // This sends slot 9's Tx message as loaded by SetDefaultData, because nothing ever stores a
      // field into it. With AutoFlush off, the message is only flagged until Flush.
      __TriggerValueEmpty(9);
    }
    public byte ManufacturerDeviceID
    {
      get
      {
        return (byte)(__GetValueUInt(10, "value__manufacturer_device_id"));
      }
    }
    public byte DieRevisionCode
    {
      get
      {
        return (byte)(__GetValueUInt(11, "value__die_revision_code"));
      }
    }
  // Implementation
    public Adm1021a(Board board, I2cAddress i2c_addr, String dorlenex_directory)
    {
      m_dorlenex_map = new DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "adm1021a.dorlenex");
      m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
      // Must be assigned before __Init, because every message built in __InitMsgs uses this
      // address.
      m_i2c_addr = i2c_addr;
      // Immediate sending is the default, until AutoFlush is set to false.
      m_tx_auto_flush = true;
      __Init();
    }
    private DorlenexMap m_dorlenex_map;
    private DorlenexMaster m_dorlenex_master;
    private I2cAddress m_i2c_addr;
    private DorlenexMasterMessageTx[] m_msgs_tx;
    private DorlenexMasterMessage[] m_msgs_rx;
    private Boolean m_tx_auto_flush;
    /// <summary>
    /// Twelve flags, one per slot, set only by writes made while AutoFlush is off.
    /// </summary>
    private Boolean[] m_tx_flush_needed;
    private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, Int32 idx, String id, Boolean process_call)
    {
      Int32 index = value_groups.FindIndexById(id);
      // Any one of the twelve ids missing stops construction here, before the remaining slots are
      // built.
      if (index == -1) { throw new Exception("This class has been created using an other version of the DORLENEX file."); }
      m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[index]);
      // Every __Init call passes false, so each slot has its own Rx message distinct from its Tx
      // message.
      if (!process_call) { m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[index]); }
      else { m_msgs_rx[idx] = m_msgs_tx[idx]; }
    }
    private void __Init()
    {
      DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
      m_msgs_tx = new DorlenexMasterMessageTx[12];
      m_msgs_rx = new DorlenexMasterMessage[12];
      m_tx_flush_needed = new Boolean[12];
      __InitMsgs(value_groups, 0, "value__local_temp_value", false);
      __InitMsgs(value_groups, 1, "value__remote_temp_value", false);
      __InitMsgs(value_groups, 2, "value__status_busy", false);
      __InitMsgs(value_groups, 3, "value__configuration_mask", false);
      __InitMsgs(value_groups, 4, "value__conversion_rate", false);
      __InitMsgs(value_groups, 5, "value__local_temp_high_limit", false);
      __InitMsgs(value_groups, 6, "value__local_temp_low_limit", false);
      __InitMsgs(value_groups, 7, "value__remote_temp_high_limit", false);
      __InitMsgs(value_groups, 8, "value__remote_temp_low_limit", false);
      __InitMsgs(value_groups, 9, "value__oneshot", false);
      __InitMsgs(value_groups, 10, "value__manufacturer_device_id", false);
      __InitMsgs(value_groups, 11, "value__die_revision_code", false);
      // Loads defaults into all twelve Tx messages, including slot 9, which OneShot sends
      // unchanged.
      foreach (DorlenexMasterMessageTx msg in m_msgs_tx) { msg.SetDefaultData(); }
    }
    private void __TransferDataTx(Int32 idx)
    {
      // Repeated deferred writes on one slot keep a single flag, so Flush sends one transfer with
      // the newest values.
      if (m_tx_auto_flush) { m_dorlenex_master.TransferData(m_msgs_tx[idx]); }
      else { m_tx_flush_needed[idx] = true; }
    }
    private UInt32 __GetValueUInt(Int32 idx, String id)
    {
      // Reads are not deferred; with AutoFlush off they still hit the bus and show the device's
      // values, not queued writes.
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
      // Uses the signed accessor so the field's sign is kept before the caller narrows it to
      // SByte.
      return m_msgs_rx[idx].get_DataAsInt(id);
    }
    private void __SetValueInt(Int32 idx, String id, Int32 value)
    {
      m_msgs_tx[idx].set_DataAsInt(id, value);
      __TransferDataTx(idx);
    }
    private void __TriggerValueEmpty(Int32 idx)
    {
      // Sends slot idx's Tx message with whatever data it already holds, under the same AutoFlush
      // rule as the setters.
      __TransferDataTx(idx);
    }
  // Flush api
    public Boolean AutoFlush
    {
      get { return m_tx_auto_flush; }
      set
      {
        m_tx_auto_flush = value;
        // Turning AutoFlush off sends nothing; turning it on sends every pending slot.
        if (m_tx_auto_flush) { Flush(); }
      }
    }
    public void Flush()
    {
      // Example: with AutoFlush off, setting LocalTempHighLimit to 60 and then calling OneShot
      // flags slots 5 and 9. Flush sends slot 5 first, then slot 9, because it walks in index
      // order.
      for (Int32 n = 0; n < m_tx_flush_needed.Length; ++n)
      {
        if (m_tx_flush_needed[n])
        {
          m_dorlenex_master.TransferData(m_msgs_tx[n]);
          // Cleared only after the transfer returns, so if it throws, this slot and the later
          // flagged ones remain pending.
          m_tx_flush_needed[n] = false;
        }
      }
    }
  }
}

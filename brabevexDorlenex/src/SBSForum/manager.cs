using System;

namespace brabevex.Dorlenex.SBSForum
{
  /// <summary>
  /// Wraps one battery system manager at one I2C address. It has three message slots and the same
  /// deferred-write rules as the charger class.
  /// </summary>
  public class Manager
  {
  private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
  private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
  private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;

  private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
  /// <summary>
  /// Typed as the base message so that a process call can reuse the Tx object as its Rx message.
  /// </summary>
  private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
  private bool m_tx_auto_flush;
  /// <summary>
  /// One flag per slot. A set marks its slot only while AutoFlush is off.
  /// </summary>
  private bool[] m_tx_flush_needed;

  public enum BoolType : byte
  {
    False = 0,
    True = 1,
  }

  public enum SupportedType : byte
  {
    NotSupported = 0,
    Supported = 1,
  }

  public enum SystemInfoRevisionType : byte
  {
    Version10 = 8,
    Version10WithPEC = 9,
  }

  /// <summary>
  /// Bit flags: A=1, B=2, C=4, D=8. For example, BatteriesChargedAC = 5 = 1 + 4.
  /// </summary>
  public enum SystemStateChargeType : byte
  {
    BatteriesChargedNone = 0,
    BatteriesChargedA = 1,
    BatteriesChargedB = 2,
    BatteriesChargedAB = 3,
    BatteriesChargedC = 4,
    BatteriesChargedAC = 5,
    BatteriesChargedBC = 6,
    BatteriesChargedABC = 7,
    BatteriesChargedD = 8,
    BatteriesChargedAD = 9,
    BatteriesChargedBD = 10,
    BatteriesChargedABD = 11,
    BatteriesChargedCD = 12,
    BatteriesChargedACD = 13,
    BatteriesChargedBCD = 14,
    BatteriesChargedABCD = 15,
  }

  /// <summary>
  /// Named only for single batteries and some mixed values. Combinations such as 6 (B and C) have
  /// no name, but the cast still gives the raw number.
  /// </summary>
  public enum SystemStateContCalibrateXType : byte
  {
    BatteryCalibratedNone = 0,
    BatteriesCalibratedA = 1,
    BatteriesCalibratedB = 2,
    Reserved = 3,
    BatteriesCalibratedC = 4,
    Reserved__1 = 5,
    BatteriesCalibratedD = 8,
    Reserved__2 = 9,
  }

  public enum SystemStateContChargerPorType : byte
  {
    ChargerDoNotForcePowerOnReset = 0,
    ChargerForcePowerOnReset = 1,
  }

  public enum SystemStateContChargingInhibitType : byte
  {
    ChargingIsAllowed = 0,
    ChargingIsInhibit = 1,
  }

  /// <summary>
  /// Same bits as SystemStateChargeType. 0 means the system runs on AC, with no battery bit set.
  /// </summary>
  public enum SystemStatePowerByType : byte
  {
    SystemPoweredByAC = 0,
    SystemPoweredByBatteryA = 1,
    SystemPoweredByBatteryB = 2,
    SystemPoweredByBatteryAB = 3,
    SystemPoweredByBatteryC = 4,
    SystemPoweredByBatteryAC = 5,
    SystemPoweredByBatteryBC = 6,
    SystemPoweredByBatteryABC = 7,
    SystemPoweredByBatteryD = 8,
    SystemPoweredByBatteryAD = 9,
    SystemPoweredByBatteryBD = 10,
    SystemPoweredByBatteryABD = 11,
    SystemPoweredByBatteryCD = 12,
    SystemPoweredByBatteryACD = 13,
    SystemPoweredByBatteryBCD = 14,
    SystemPoweredByBatteryABCD = 15,
  }

  public enum SystemStatePresentType : byte
  {
    BatteriesPresentNone = 0,
    BatteriesPresentA = 1,
    BatteriesPresentB = 2,
    BatteriesPresentAB = 3,
    BatteriesPresentC = 4,
    BatteriesPresentAC = 5,
    BatteriesPresentBC = 6,
    BatteriesPresentABC = 7,
    BatteriesPresentD = 8,
    BatteriesPresentAD = 9,
    BatteriesPresentBD = 10,
    BatteriesPresentABD = 11,
    BatteriesPresentCD = 12,
    BatteriesPresentACD = 13,
    BatteriesPresentBCD = 14,
    BatteriesPresentABCD = 15,
  }

  /// <summary>
  /// A single battery bit selects that slot, and 15 selects all of them together.
  /// </summary>
  public enum SystemStateSmbType : byte
  {
    Reserved = 0,
    SMBusHostIsCommunicatingWithBatteryA = 1,
    SMBusHostIsCommunicatingWithBatteryB = 2,
    Reserved__1 = 3,
    SMBusHostIsCommunicatingWithBatteryC = 4,
    Reserved__2 = 5,
    SMBusHostIsCommunicatingWithBatteryD = 8,
    Reserved__3 = 9,
    SMBusHostIsCommunicatingWithCompositeOfTheBatterySPoweringTheSystem = 15,
  }
  /// <summary>
  /// The communication is going to be a SMBus communication 
  /// with a slot of the battery system.
  /// </summary>
  public SystemStateSmbType SMB
  {
    // Reads slot 0, which also holds PowerBy, Charge and Present. Each getter does its own
    // transfer.
    get
    {
      return (SystemStateSmbType)__GetValueUInt(0, "value__smb");
    }
    // Sends slot 0 with this field changed and the other fields at their Tx-buffer values.
    set
    {
      __SetValueUInt(0, "value__smb", (byte)value);
    }
  }

  public SystemStatePowerByType PowerBy
  {
    get
    {
      return (SystemStatePowerByType)__GetValueUInt(0, "value__power_by");
    }
  }

  public SystemStateChargeType Charge
  {
    get
    {
      return (SystemStateChargeType)__GetValueUInt(0, "value__charge");
    }
  }

  public SystemStatePresentType Present
  {
    get
    {
      return (SystemStatePresentType)__GetValueUInt(0, "value__present");
    }
  }

  /// <summary>
  /// An indication of whether the main power source of the 
  /// battery system is derived from AC power.
  /// </summary>
  public BoolType ACPresent
  {
    // Slot 1 holds both read-only flags and writable fields. The getters read the device state,
    // not values that are still pending in the Tx buffer.
    get
    {
      return (BoolType)__GetValueUInt(1, "value__ac_present");
    }
  }

  /// <summary>
  /// When set, indicates external power is not good.
  /// </summary>
  public BoolType PowerNotGood
  {
    get
    {
      return (BoolType)__GetValueUInt(1, "value__power_not_good");
    }
  }

  /// <summary>
  /// An indication of whether the charger supports 
  /// the ability to request a calibration cycle.
  /// </summary>
  public BoolType CalibrateRequestSupport
  {
    get
    {
      return (BoolType)__GetValueUInt(1, "value__calibrate_request_support");
    }
  }

  /// <summary>
  /// When set, indicates the charger is requesting a calibration cycle. 
  /// This is meant to inform the system that the batteries are beyond the point of acceptable accuracy.
  /// </summary>
  public BoolType CalibrateRequest
  {
    get
    {
      return (BoolType)__GetValueUInt(1, "value__calibrate_request");
    }
  }

  /// <summary>
  /// Allows the system to request that the charger stop charging all batteries.
  /// </summary>
  public SystemStateContChargingInhibitType ChargingInhibit
  {
    get
    {
      return (SystemStateContChargingInhibitType)__GetValueUInt(1, "value__charging_inhibit");
    }
    // Setting any slot 1 field resends ChargerPOR, Calibrate and CalibrateX at their last set or
    // default values as well.
    set
    {
      __SetValueUInt(1, "value__charging_inhibit", (byte)value);
    }
  }

  /// <summary>
  /// This register would be used to inform the battery system's charger 
  /// that a power-on reset should occur, and is also a way for all of the 
  /// battery system components to be restarted using a standard sequence.
  /// </summary>
  public SystemStateContChargerPorType ChargerPOR
  {
    set
    {
      __SetValueUInt(1, "value__charger_por", (byte)value);
    }
  }

  /// <summary>
  /// The Calibrate bit is used to inform the BSC that a calibration 
  /// cycle has been completed by the battery system components 
  /// (most likely a Smart Battery).
  /// </summary>
  public BoolType Calibrate
  {
    get
    {
      return (BoolType)__GetValueUInt(1, "value__calibrate");
    }
    set
    {
      __SetValueUInt(1, "value__calibrate", (byte)value);
    }
  }

  /// <summary>
  /// CalibrateX identifies batteries that need calibration.
  /// </summary>
  public SystemStateContCalibrateXType CalibrateX
  {
    get
    {
      return (SystemStateContCalibrateXType)__GetValueUInt(1, "value__calibrate_x");
    }
    set
    {
      __SetValueUInt(1, "value__calibrate_x", (byte)value);
    }
  }

  /// <summary>
  /// Slot 2 is read only. No setter writes to it.
  /// </summary>
  public SupportedType BatteriesSupportedBatteryD
  {
    get
    {
      return (SupportedType)__GetValueUInt(2, "value__batteries_supported_battery_d");
    }
  }

  public SupportedType BatteriesSupportedBatteryC
  {
    get
    {
      return (SupportedType)__GetValueUInt(2, "value__batteries_supported_battery_c");
    }
  }

  public SupportedType BatteriesSupportedBatteryB
  {
    get
    {
      return (SupportedType)__GetValueUInt(2, "value__batteries_supported_battery_b");
    }
  }

  public SupportedType BatteriesSupportedBatteryA
  {
    get
    {
      return (SupportedType)__GetValueUInt(2, "value__batteries_supported_battery_a");
    }
  }

  public SystemInfoRevisionType BatterySystemRevision
  {
    get
    {
      return (SystemInfoRevisionType)__GetValueUInt(2, "value__battery_system_revision");
    }
  }

  /// <summary>
  /// Fractional multiplier:
  ///  000 - 1
  ///  001 - 1/2
  ///  010 - 1/4
  ///  011 - 1/8
  ///  100 - 1/16
  ///  101 - 1/32
  ///  110 - reserved
  ///  111 - reserved
  /// </summary>
  public byte VScale
  {
    // The raw 3-bit code is returned, not the multiplier. For example, a code of 3 means 1/8.
    get
    {
      return (byte)__GetValueUInt(2, "value__vscale");
    }
  }

  /// <summary>
  /// Fractional multiplier:
  ///  000 - 1
  ///  001 - 1/2
  ///  010 - 1/4
  ///  011 - 1/8
  ///  100 - 1/16
  ///  101 - 1/32
  ///  110 - reserved
  ///  111 - reserved
  /// </summary>
  public byte IPScale
  {
    get
    {
      return (byte)__GetValueUInt(2, "value__ipscale");
    }
  }

  /// <summary>
  /// Binds slot idx to the value group holding field id. It throws on a missing id, so a
  /// manager.dorlenex file that does not match fails in the constructor.
  /// </summary>
  private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
  {
    int tx_msg_idx = value_groups.FindIndexById(id);
    if (tx_msg_idx == -1)
    {
      throw new Exception("This class has been created using an other version of the DORLENEX file.");
    }
    m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[tx_msg_idx]);
    if (!process_call)
    {
      m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[tx_msg_idx]);
    }
    else
    {
      // For a process call, Tx and Rx share one object.
      m_msgs_rx[idx] = m_msgs_tx[idx];
    }
  }

  /// <summary>
  /// Runs only after m_dorlenex_master and m_i2c_addr are set.
  /// </summary>
  private void __Init()
  {
    brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

    // The size 3 must match the slots bound below.
    m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[3];
    m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[3];
    m_tx_flush_needed = new bool[3];

    __InitMsgs(value_groups, 0, "value__smb", false);
    __InitMsgs(value_groups, 1, "value__ac_present", false);
    __InitMsgs(value_groups, 2, "value__batteries_supported_battery_d", false);

    // Sets defaults so the first send of a slot carries defined values in its untouched fields.
    foreach (var tx_msg in m_msgs_tx)
    {
      tx_msg.SetDefaultData();
    }
  }

  /// <summary>
  /// Sends now when AutoFlush is on. Otherwise it only marks the slot, and the latest buffer
  /// contents are sent on Flush.
  /// </summary>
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

  /// <summary>
  /// Always reads from the bus. Pending writes are not flushed first.
  /// </summary>
  private uint __GetValueUInt(int idx, string id)
  {
    m_dorlenex_master.TransferData(m_msgs_rx[idx]);

    return m_msgs_rx[idx].get_DataAsUInt(id);

  }

  private void __SetValueUInt(int idx, string id, uint value)
  {
    m_msgs_tx[idx].set_DataAsUInt(id, value);
    __TransferDataTx(idx);

  }

  /// <summary>
  /// In auto flush false, this method shoud be call for 
  /// send Tx pending messages to device.
  /// </summary>
  public void Flush()
  {
    // Sends pending slots in index order. The flag is cleared only after a transfer succeeds.
    for (int i = 0; i < m_tx_flush_needed.Length; i++)
    {
      if (m_tx_flush_needed[i])
      {
        m_dorlenex_master.TransferData(m_msgs_tx[i]);
        m_tx_flush_needed[i] = false;
      }
    }
  }

  /// <summary>
  /// In auto flush false, the DataTx needed not send to device
  /// until you call the Flush method.
  /// </summary>
  public bool AutoFlush
  {
    get
    { 
      return m_tx_auto_flush;
    }
    set
    { 
      // Turning AutoFlush on flushes anything pending at once.
      m_tx_auto_flush = value;
      if (m_tx_auto_flush)
      {
        Flush();
      }
    }
  }

  public Manager(brabevex.I2cApi.DotNet.Board board,
                 brabevex.I2cApi.DotNet.I2cAddress i2c_addr,
                 String dorlenex_directory)
  {
    m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
    m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);

    // The DORLENEX file name is fixed, and dorlenex_directory must contain manager.dorlenex.
    m_dorlenex_map.SetDorlenexFile(i2c_addr, "manager.dorlenex");
    
    m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);

    m_i2c_addr = i2c_addr;

    m_tx_auto_flush = true;

    __Init();

  }

  }
}

using System;

namespace brabevex.Dorlenex.SBSForum
{
  /// <summary>
  /// Wraps one charger at one I2C address. Each property maps to a field inside one of six message
  /// slots, and a slot is always read or sent as a whole message.
  /// </summary>
  public class Charger
  {
  private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
  private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
  private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;

  /// <summary>
  /// Indexed by slot number 0 to 5. The slot a property uses must match the index it was given in
  /// __Init.
  /// </summary>
  private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
  /// <summary>
  /// Typed as the base message so that a process call can reuse the Tx object as its Rx message.
  /// </summary>
  private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
  private bool m_tx_auto_flush;
  /// <summary>
  /// One flag per slot. A set marks its slot only while AutoFlush is off, and Flush clears the flag
  /// after sending.
  /// </summary>
  private bool[] m_tx_flush_needed;

  public enum AcPresentType : byte
  {
    ChargePowerIsNotAvailable = 0,
    ChargePowerIsAvailable = 1,
  }

  public enum AlarmErrorType : byte
  {
    OK = 0,
    Busy = 1,
    ReservedCommand = 2,
    UnsupportedCommand = 3,
    AccessDenied = 4,
    OverflowUnderflow = 5,
    BadSize = 6,
    UnknownError = 7,
  }

  public enum AlarmInhibitedType : byte
  {
    ChargerNotAlarmInhibited = 0,
    ChargerAlarmInhibited = 1,
  }

  public enum BatteryPresentType : byte
  {
    BatteryIsNotPresent = 0,
    BatteryIsPresent = 1,
  }

  public enum ChargeInhibitedType : byte
  {
    ChargerEnabled = 0,
    ChargerInhibited = 1,
  }

  /// <summary>
  /// The single named value 0xFFFF is the full ushort range. Any other ushort can still be cast to
  /// this type and written as a raw value.
  /// </summary>
  public enum ChargingCurrentType : ushort
  {
    ConstantVoltageAtChargingVoltageNeeded = 0xFFFF,
  }

  public enum ChargingVoltageType : ushort
  {
    ConstantCurrentAtChargingCurrentNeeded = 0xFFFF,
  }

  public enum CurrentNotregType : byte
  {
    OutputCurrentInRegulation = 0,
    ChargingCurrentNotBeingMet = 1,
  }

  public enum CurrentOrType : byte
  {
    ChargingCurrentValueValid = 0,
    ChargingCurrentValueInvalid = 1,
  }

  public enum EnablePollingType : byte
  {
    DisablePolling = 0,
    EnablePolling = 1,
  }

  public enum InhibitChargeType : byte
  {
    EnableCharging = 0,
    InhibitCharging = 1,
  }

  public enum LevelType : byte
  {
    Reserved = 0,
    ChargerIsLevel2 = 1,
    Reserved__1 = 2,
    ChargerIsLevel3 = 3,
  }

  public enum OverChargedAlarmType : byte
  {
    ChargingIsNoLongerDetected = 0,
    BatteryIsFullyChargedAndChargingIsComplete = 1,
  }

  public enum OverTempAlarmType : byte
  {
    TemperatureDropsIntoAcceptableRange = 0,
    TemperatureIsAbovePreSetLimit = 1,
  }

  public enum PollingEnabledType : byte
  {
    ChargerInSlaveModePollingDisabled = 0,
    ChargerInMasterModePollingEnabled = 1,
  }

  public enum PorResetType : byte
  {
    ModeUnchanged = 0,
    SetChargerToPowerOnDefaults = 1,
  }

  public enum PowerFailType : byte
  {
    InputVoltageNotLow = 0,
    InputVoltageLow = 1,
  }

  public enum ResColdType : byte
  {
    SafetySignalNotCold = 0,
    SafetySignalCold = 1,
  }

  public enum ResHotType : byte
  {
    SafetySignalNotHot = 0,
    SafetySignalHot = 1,
  }

  public enum ResOrType : byte
  {
    SafetySignalNotOverRange = 0,
    SafetySignalOverRange = 1,
  }

  public enum ResUrType : byte
  {
    SafetySignalNotUnderRange = 0,
    SafetySignalUnderRange = 1,
  }

  public enum ResetToZeroType : byte
  {
    ChargingValuesUnchanged = 0,
    ChargingValuesSetToZero = 1,
  }

  public enum SelectorSupportType : byte
  {
    SelectorCommandsNotSupported = 0,
    SelectorCommandsSupported = 1,
  }

  public enum SpecVersionType : byte
  {
    Version10 = 1,
    Version11 = 2,
    Version11WithPEC = 3,
  }

  public enum StatusDischargingType : byte
  {
    BatteryAcceptingChargeCurrent = 0,
    BatteryDischarging = 1,
  }

  public enum StatusFullyChargedType : byte
  {
    BatteryNotFullyCharged = 0,
    BatteryFullyCharged = 1,
  }

  public enum StatusFullyDischargedType : byte
  {
    RelativeStateOfCharge20 = 0,
    BatteryCapacityDepleted = 1,
  }

  public enum StatusInitializedType : byte
  {
    CalibrationConfigurationLost = 0,
    CalibrationConfigurationOK = 1,
  }

  public enum TerminateChargeAlarmType : byte
  {
    ChargingIsNoLongerDetected = 0,
    ChargingShouldSuspendTemporarily = 1,
  }

  public enum TerminateDischargeAlarmType : byte
  {
    DischargeIsNoLongerDetected = 0,
    BatteryCapacityDepleted = 1,
  }
  public enum VoltageNotregType : byte
  {
    OutputVoltageInRegulation = 0,
    ChargingVoltageNotBeingMet = 1,
  }

  public enum VoltageOrType : byte
  {
    ChargingVoltageValueValid = 0,
    ChargingVoltageValueInvalid = 1,
  }

  /// <summary>
  /// During a set communication, when the data is specified in mA, 
  /// sets the upper limit of what the Smart Charger treats as a valid 
  /// ChargingCurrent value. When the data is specified in hundredths 
  /// of a volt, sets the lower limit of what the Smart CHarger treats 
  /// as a valid ChargingVoltage.
  /// </summary>
  public ChargingCurrentType ChargingCurrent
  {
    // The enum is cast to ushort, so the full 16-bit value reaches the message field unchanged.
    set
    {
      __SetValueUInt(0, "value__charging_current", (ushort)value);
    }
  }

  /// <summary>
  /// During a set communication, when the data is specified in mA, 
  /// sets the upper limit of what the Smart Charger treats as a valid 
  /// ChargingCurrent value. When the data is specified in hundredths 
  /// of a volt, sets the lower limit of what the Smart CHarger treats 
  /// as a valid ChargingVoltage.
  /// </summary>
  public ChargingVoltageType ChargingVoltage
  {
    set
    {
      __SetValueUInt(1, "value__charging_voltage", (ushort)value);
    }
  }

  /// <summary>
  /// Shares slot 2 with SelectorSupport. Each getter runs its own bus read, so reading both takes
  /// two transfers.
  /// </summary>
  public SpecVersionType ChargerSpec
  {
    get
    {
      return (SpecVersionType)__GetValueUInt(2, "value__charger_spec");
    }
  }

  public SelectorSupportType SelectorSupport
  {
    get
    {
      return (SelectorSupportType)__GetValueUInt(2, "value__selector_support");
    }
  }

  /// <summary>
  /// Slot 3 holds all the status flags up to ACPresent. Each getter runs a fresh read of the whole
  /// slot, so two flags read one after the other may come from different moments.
  /// </summary>
  public ChargeInhibitedType ChargeInhibited
  {
    get
    {
      return (ChargeInhibitedType)__GetValueUInt(3, "value__charge_inhibited");
    }
  }

  public PollingEnabledType PollingEnabled
  {
    get
    {
      return (PollingEnabledType)__GetValueUInt(3, "value__polling_enabled");
    }
  }

  /// <summary>
  /// This flag is set when the output voltage is outside 
  /// +/-1/2 digital counts of 3.2 mV of the ChargingVoltage. 
  /// This flag means it is OK to read the voltage.
  /// </summary>
  public VoltageNotregType VoltageNotReg
  {
    get
    {
      return (VoltageNotregType)__GetValueUInt(3, "value__voltage_not_reg");
    }
  }

  /// <summary>
  /// This flag is set when the ChargingCurrent is more than 
  /// two steps away from the expected input current.
  /// </summary>
  public CurrentNotregType CurrentNotReg
  {
    get
    {
      return (CurrentNotregType)__GetValueUInt(3, "value__current_not_reg");
    }
  }

  /// <summary>
  /// This flag is set if the charger is in level 3 mode.
  /// </summary>
  public LevelType Level23
  {
    get
    {
      return (LevelType)__GetValueUInt(3, "value__level_23");
    }
  }

  /// <summary>
  /// This flag is set when ChargingCurrent is out of range.
  /// </summary>
  public CurrentOrType CurrentOR
  {
    get
    {
      return (CurrentOrType)__GetValueUInt(3, "value__current_or");
    }
  }

  /// <summary>
  /// This flag is set when ChargingVoltage is out of range.
  /// </summary>
  public VoltageOrType VoltageOR
  {
    get
    {
      return (VoltageOrType)__GetValueUInt(3, "value__voltage_or");
    }
  }

  /// <summary>
  /// This flag is set when Safety signal is out of range.
  /// </summary>
  public ResOrType RESOR
  {
    get
    {
      return (ResOrType)__GetValueUInt(3, "value__res_or");
    }
  }

  /// <summary>
  /// This flag is set when Safety signal is out of range or
  /// is set and NTC to very low to sense cold.
  /// </summary>
  public ResColdType RESCold
  {
    get
    {
      return (ResColdType)__GetValueUInt(3, "value__res_cold");
    }
  }

  /// <summary>
  /// This flag is set when Safety signal is out of range or
  /// is set and NTC to very low to sense hot..
  /// </summary>
  public ResHotType RESHot
  {
    get
    {
      return (ResHotType)__GetValueUInt(3, "value__res_hot");
    }
  }

  /// <summary>
  /// This flag is set when Safety signal is out of range
  /// </summary>
  public ResUrType RESUR
  {
    get
    {
      return (ResUrType)__GetValueUInt(3, "value__res_ur");
    }
  }

  public AlarmInhibitedType AlarmInhibited
  {
    get
    {
      return (AlarmInhibitedType)__GetValueUInt(3, "value__alarm_inhibited");
    }
  }

  /// <summary>
  /// This flag is set as long as the input voltage falls below 
  /// the minimum required to power the circuitry.
  /// </summary>
  public PowerFailType PowerFail
  {
    get
    {
      return (PowerFailType)__GetValueUInt(3, "value__power_fail");
    }
  }

  /// <summary>
  /// Detects the existence of a battery. 
  /// The presence of a battery is detected by sensing 
  /// the temperature IC within the battery pack.
  /// </summary>
  public BatteryPresentType BatteryPresent
  {
    get
    {
      return (BatteryPresentType)__GetValueUInt(3, "value__battery_present");
    }
  }

  /// <summary>
  /// Detects the absence or presence of charge power. 
  /// ACpresent is a more absolute determinant than 
  /// conditions evaluated by the high and low power flags, 
  /// as it infers optimum source power for recharging.
  /// </summary>
  public AcPresentType ACPresent
  {
    get
    {
      return (AcPresentType)__GetValueUInt(3, "value__ac_present");
    }
  }

  /// <summary>
  /// Setting this flag stops the output from being delivered by the charger.
  /// </summary>
  public InhibitChargeType InhibitCharge
  {
    // Slot 4 holds InhibitCharge, EnablePolling, PORReset and ResetToZero. Setting one resends the
    // whole slot, with the other fields at their last set value or their default.
    set
    {
      __SetValueUInt(4, "value__inhibit_charge", (byte)value);
    }
  }

  /// <summary>
  /// Controls the mode of the battery charger. 
  /// Setting this bit high enables Master mode.
  /// </summary>
  public EnablePollingType EnablePolling
  {
    set
    {
      __SetValueUInt(4, "value__enable_polling", (byte)value);
    }
  }

  /// <summary>
  /// The internal registers are effectively cleared. 
  /// This applies only to Master mode operation.
  /// </summary>
  public PorResetType PORReset
  {
    set
    {
      __SetValueUInt(4, "value__por_reset", (byte)value);
    }
  }

  /// <summary>
  /// When set to 1, the internal ChargingCurrent and ChargingVoltage 
  /// registers are loaded with zero. When set to 0, the ChargingCurrent 
  /// and  ChargingVoltage registers retain most recent value. 
  /// </summary>
  public ResetToZeroType ResetToZero
  {
    set
    {
      __SetValueUInt(4, "value__reset_to_zero", (byte)value);
    }
  }

  /// <summary>
  /// When set to 1, indicates that battery is fully charged and 
  /// charging is complete. When set to 0, charging has been 
  /// restarted or charging has not yet been detected.
  /// </summary>
  public OverChargedAlarmType OverChargedAlarm
  {
    // Slot 5 holds all the alarm and status bits plus ErrorCode. Every set sends the whole slot,
    // including the values already held for the other fields.
    set
    {
      __SetValueUInt(5, "value__over_charged_alarm", (byte)value);
    }
  }

  /// <summary>
  /// When set to 1, temporarily inhibits charging. 
  /// When set to 0, charging is allowed to begin again.
  /// </summary>
  public TerminateChargeAlarmType TerminateChargeAlarm
  {
    set
    {
      __SetValueUInt(5, "value__terminate_charge_alarm", (byte)value);
    }
  }

  /// <summary>
  /// When set to 1, indicates that the battery's preset maximum 
  /// temperature limit has been exceeded. When set to 0, the 
  /// temperature has stabilized within the safe working range.
  /// </summary>
  public OverTempAlarmType OverTempAlarm
  {
    set
    {
      __SetValueUInt(5, "value__over_temp_alarm", (byte)value);
    }
  }

  /// <summary>
  /// When set to 1, indiates that the battery is discharged enough 
  /// that it can not power itself. When set to 0, charge has been 
  /// restored enough to have power.
  /// </summary>
  public TerminateDischargeAlarmType TerminateDischargeAlarm
  {
    set
    {
      __SetValueUInt(5, "value__terminate_discharge_alarm", (byte)value);
    }
  }

  /// <summary>
  /// When set to 1, sets the Initialized bit in the Status register.
  /// </summary>
  public StatusInitializedType Initialized
  {
    set
    {
      __SetValueUInt(5, "value__initialized", (byte)value);
    }
  }

  /// <summary>
  /// When set to 1, sets the Discharging bit in the Status register.
  /// </summary>
  public StatusDischargingType Discharging
  {
    set
    {
      __SetValueUInt(5, "value__discharging", (byte)value);
    }
  }

  /// <summary>
  /// When set to 1, sets the FullyCharged bit in the Status register.
  /// </summary>
  public StatusFullyChargedType FullyCharged
  {
    set
    {
      __SetValueUInt(5, "value__fully_charged", (byte)value);
    }
  }

  /// <summary>
  /// When set to 1, sets the FullyDischarged bit in the Status register.
  /// </summary>
  public StatusFullyDischargedType FullyDischarged
  {
    set
    {
      __SetValueUInt(5, "value__fully_discharged", (byte)value);
    }
  }

  public AlarmErrorType ErrorCode
  {
    set
    {
      __SetValueUInt(5, "value__error_code", (byte)value);
    }
  }

  /// <summary>
  /// Binds slot idx to the value group holding field id. It throws if the loaded DORLENEX file has no
  /// such id, so a file that does not match fails during construction rather than on first use.
  /// </summary>
  private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
  {
    int tx_msg_idx = value_groups.FindIndexById(id);
    if (tx_msg_idx == -1)
    {
      throw new Exception("This class has been created using an other version of the DORLENEX file.");
    }
    // Tx and Rx messages are built from the same value group, so they share field ids. They are
    // separate objects, though, so a pending write does not show up in a read.
    m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[tx_msg_idx]);
    if (!process_call)
    {
      m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[tx_msg_idx]);
    }
    else
    {
      // For a process call, one message does both the write and the read, so both arrays point to
      // the same object.
      m_msgs_rx[idx] = m_msgs_tx[idx];
    }
  }

  /// <summary>
  /// Needs m_dorlenex_master and m_i2c_addr set first, so the constructor must call this last.
  /// </summary>
  private void __Init()
  {
    brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

    // The size 6 must equal the number of __InitMsgs calls below and cover the highest slot index
    // any property uses.
    m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[6];
    m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[6];
    m_tx_flush_needed = new bool[6];

    // Each id only needs to be one field of its group. For example, slot 2 is found through
    // value__charger_spec but also serves value__selector_support.
    __InitMsgs(value_groups, 0, "value__charging_current", false);
    __InitMsgs(value_groups, 1, "value__charging_voltage", false);
    __InitMsgs(value_groups, 2, "value__charger_spec", false);
    __InitMsgs(value_groups, 3, "value__charge_inhibited", false);
    __InitMsgs(value_groups, 4, "value__inhibit_charge", false);
    __InitMsgs(value_groups, 5, "value__over_charged_alarm", false);

    // Gives every Tx message its defaults, so fields that were never set hold defined values when
    // the first set sends the whole slot.
    foreach (var tx_msg in m_msgs_tx)
    {
      tx_msg.SetDefaultData();
    }
  }

  /// <summary>
  /// With AutoFlush on, the write goes out at once. With it off, only the slot is marked, and later
  /// sets to the same slot overwrite the buffer, so only the last values are sent on Flush.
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
  /// Always does a bus transfer before returning. The value is never cached, and pending writes are
  /// not flushed first.
  /// </summary>
  private uint __GetValueUInt(int idx, string id)
  {
    m_dorlenex_master.TransferData(m_msgs_rx[idx]);

    return m_msgs_rx[idx].get_DataAsUInt(id);

  }

  /// <summary>
  /// Writes into the slot's Tx buffer before any transfer, so the value is kept even when the send
  /// is deferred.
  /// </summary>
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
    // Sends pending slots in ascending index order, so slot 0 always goes before slot 5 no matter
    // which set came first.
    for (int i = 0; i < m_tx_flush_needed.Length; i++)
    {
      if (m_tx_flush_needed[i])
      {
        m_dorlenex_master.TransferData(m_msgs_tx[i]);
        // The flag is cleared only after TransferData returns. If the transfer throws, this slot
        // and any later ones stay pending for the next Flush.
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
      // Turning the flag on sends anything still pending, so no deferred write is left behind.
      // Turning it off sends nothing.
      m_tx_auto_flush = value;
      if (m_tx_auto_flush)
      {
        Flush();
      }
    }
  }

  public Charger(brabevex.I2cApi.DotNet.Board board,
                 brabevex.I2cApi.DotNet.I2cAddress i2c_addr,
                 String dorlenex_directory)
  {
    m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
    m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);

    // The DORLENEX file name is fixed, and dorlenex_directory must contain it.
    m_dorlenex_map.SetDorlenexFile(i2c_addr, "charger.dorlenex");
    
    m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);

    m_i2c_addr = i2c_addr;

    // Starts in immediate mode, so each set goes to the device unless the caller turns AutoFlush
    // off.
    m_tx_auto_flush = true;

    __Init();

  }

  }
}

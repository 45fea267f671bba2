/*
 * Wraps one smart-battery device at a given I2C address as a set of typed properties, each backed
 * by a numbered message slot built from a DORLENEX value-group description. The constructor sets
 * up the map and master, then __Init resolves 33 ids into paired transmit and receive messages at
 * indexes 0 through 32. Every getter runs a bus transfer on its slot's receive message and then
 * pulls one named field out of it, cast to the property's type. Setters write into the transmit
 * message and either send it at once or, with AutoFlush off, mark it pending until Flush. Slots 3,
 * 22, 26 and 27 each back several properties, which share one message.
 */
using System;

namespace brabevex.Dorlenex.SBSForum
{
  public class Battery
  {
    /// <summary>
    /// Only 0 and 1 are named; any other raw value from slot 7 still casts and arrives as an
    /// unnamed member, so a test against True misses it while a test against False does not.
    /// </summary>
    public enum AtRateOkType : ushort
    {
      False = 0,
      True = 1,
    };
    
    /// <summary>
    /// Also the type of RunTimeToEmpty and AverageTimeToEmpty. Only the 65535 sentinel is named, so
    /// an ordinary reading such as 90 arrives as an unnamed member; cast the result to ushort to
    /// get the number.
    /// </summary>
    public enum AtRateTimeToEmptyType : ushort
    {
      NotDischarged = 65535,
    };
    
    /// <summary>
    /// Also the type of AverageTimeToFull; as with the time-to-empty type, anything other than
    /// 65535 is an unnamed member holding the raw reading.
    /// </summary>
    public enum AtRateTimeToFullType : ushort
    {
      NotCharged = 65535,
    };
    
    /// <summary>
    /// Any value except 65535 is the requested current itself, carried as an unnamed member; cast
    /// to ushort to read it.
    /// </summary>
    public enum ChargingCurrentType : ushort
    {
      ChargerShouldBeVoltageSource = 65535,
    };
    
    /// <summary>
    /// Any value except 65535 is the requested voltage itself, carried as an unnamed member; cast
    /// to ushort to read it.
    /// </summary>
    public enum ChargingVoltageType : ushort
    {
      ChargerShouldBeCurrentSource = 65535,
    };
    
    /// <summary>
    /// Ordinary counts such as 12 arrive as unnamed members, so compare with Value_65535 and
    /// otherwise cast to ushort.
    /// </summary>
    public enum CycleCountType : ushort
    {
      Value_65535 = 65535,
    };
    
    /// <summary>
    /// Each Mode*Type enum describes one field read from the slot-3 message and names only 0 and 1,
    /// the name on 1 being the meaning when that field is set.
    /// </summary>
    public enum ModeAlarmModeType : byte
    {
      DisableAlarmWarningBroadcasts = 1,
      EnableAlarmWarningBroadcasts = 0,
    };
    
    public enum ModeCapacityModeType : byte
    {
      ReportIn10mWOr10mWh = 1,
      ReportInMAOrMAh = 0,
    };
    
    public enum ModeChargeControllerEnabledType : byte
    {
      InternalChargeControlEnabled = 1,
      InternalChargeControlDisabled = 0,
    };
    
    public enum ModeChargerModeType : byte
    {
      DisableChargingVoltageAndChargingCurrentBroadcasts = 1,
      EnableChargingVoltageAndChargingCurrentBroadcasts = 0,
    };
    
    public enum ModeConditionFlagType : byte
    {
      ConditioningCycleRequested = 1,
      BatteryOK = 0,
    };
    
    public enum ModePrimaryBatterySupportType : byte
    {
      PrimaryOrSecondaryBatterySupport = 1,
      NotSupported = 0,
    };
    
    public enum ModePrimaryBatteryType : byte
    {
      BatteryOperatingInItSecondaryRole = 1,
      BatteryOperatingInItPrimaryRole = 0,
    };
    
    public enum ModeSupportedType : byte
    {
      Supported = 1,
      NotSupported = 0,
    };
    
    /// <summary>
    /// Only revision 1 is named; other raw values from slot 26 still cast and arrive unnamed.
    /// </summary>
    public enum SpecificationInfoRevisionType : byte
    {
      Version1011 = 1,
    };
    
    /// <summary>
    /// Values 1 to 3 are named; a 0 or anything above 3 arrives as an unnamed member.
    /// </summary>
    public enum SpecificationInfoVersionType : byte
    {
      Version10 = 1,
      Version11 = 2,
      Version11WithPEC = 3,
    };
    
    /// <summary>
    /// Each Status*Type enum describes one field read from the slot-22 message; all of them except
    /// the error-code enum name only 0 and 1.
    /// </summary>
    public enum StatusDischargingType : byte
    {
      BatteryIsDischarging = 1,
      BatteryIsAcceptingAChargeCurrent = 0,
    };
    
    /// <summary>
    /// Names every value from 0 through 7, so a field that holds only those values always maps to a
    /// named member.
    /// </summary>
    public enum StatusErrorCodeType : byte
    {
      OK = 0,
      Busy = 1,
      ReservedCommand = 2,
      UnsupportedCommand = 3,
      AccessDenied = 4,
      OverflowUnderflow = 5,
      BadSize = 6,
      UnknownError = 7,
    };
    
    public enum StatusFullyChargedType : byte
    {
      BatteryIsFullAndFurtherChargeIsNotRequired = 1,
      BatteryIsNoLongerConsideredInAFullState = 0,
    };
    
    public enum StatusFullyDischargedType : byte
    {
      BatteryCapacityIsDepleted = 1,
      RelativeStateOfCharge20 = 0,
    };
    
    public enum StatusInitializedType : byte
    {
      FirstCalibratedOrConfiguredAtTimeOfManufacture = 1,
      CalibrationOrConfigurationInformationHasBeenLostAndAccurracyIsSignificantlyImpaired = 0,
    };
    
    public enum StatusOverChargedType : byte
    {
      BatteryIsFullyChargedAndChargingIsComplete = 1,
      ChargingIsNoLongerDetected = 0,
    };
    
    public enum StatusOverTempType : byte
    {
      TemperatureIsAbovePreSetLimit = 1,
      TemperatureDropsIntoAcceptableRange = 0,
    };
    
    public enum StatusRemainingCapacityType : byte
    {
      RemainingCapacityRemainingCapacityAlarm = 1,
      RemainingCapacityRemainingCapacityAlarmOrRemainingCapacityAlarm0 = 0,
    };
    
    public enum StatusRemainingTimeType : byte
    {
      AverageTimeToEmptyRemainingTimeAlarm = 1,
      AverageTimeToEmptyRemainingTimeAlarmOrRemainingTimeAlarm0 = 0,
    };
    
    public enum StatusTerminateChargeType : byte
    {
      ChargingShouldSuspendTemporarily = 1,
      ChargingIsNoLongerDetected = 0,
    };
    
    public enum StatusTerminateDischargeType : byte
    {
      BatteryCapacityDepleted = 1,
      DischargeIsNoLongerDetected = 0,
    };

    /// <summary>
    /// Built in the constructor with one directory and the fixed file name bound to m_i2c_addr; the
    /// master reads value groups through it.
    /// </summary>
    private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
    private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
    private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
    /// <summary>
    /// Transmit messages by slot index; setters write fields here and every one of them is sent
    /// either at once or by Flush.
    /// </summary>
    private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
    /// <summary>
    /// Typed as the base message class so a slot can hold either its own receive message or, for a
    /// process call, the same object as its transmit message.
    /// </summary>
    private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
    private bool m_tx_auto_flush;
    /// <summary>
    /// One pending flag per slot, set only while auto-flush is off and cleared by Flush after that
    /// slot is sent.
    /// </summary>
    private bool[] m_tx_flush_needed;

    /// <summary>
    /// The DORLENEX file is always "battery.dorlenex", looked up in dorlenex_directory for this address.
    /// Construction reads the value groups and throws if any expected id is absent, so a mismatched
    /// file fails here rather than on first access.
    /// </summary>
    public Battery(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
    {
      m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "battery.dorlenex");
      m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
      // Must be assigned before __Init, since __InitMsgs builds every message from m_i2c_addr.
      m_i2c_addr = i2c_addr;
      m_tx_auto_flush = true;

      // Resolves all 33 slots and throws on the first id missing from the file, so a constructed
      // object always has every slot filled.
      __Init();
    }

    /// <summary>
    /// Slot 0 is read through its receive message and written through its separate transmit
    /// message, so with AutoFlush off a read returns the device's value, not the one still pending.
    /// </summary>
    public ushort ManufacturerAccess 
    {
      get
      {
        return (ushort)__GetValueUInt(0, "value__manufacturer_access");
      }
      set
      {
        __SetValueUInt(0, "value__manufacturer_access",value);
      }
    }

    /// <summary>
    /// The setter widens the ushort to uint; the getter narrows the uint back with an unchecked
    /// cast, keeping only the low 16 bits.
    /// </summary>
    public ushort RemainingCapacityAlarm 
    {
      get
      {
        return (ushort)__GetValueUInt(1, "value__remaining_capacity_alarm");
      }
      set
      {
        __SetValueUInt(1, "value__remaining_capacity_alarm",value);
      }
    }

    public ushort RemainingTimeAlarm 
    {
      get
      {
        return (ushort)__GetValueUInt(2, "value__remaining_time_alarm");
      }
      set
      {
        __SetValueUInt(2, "value__remaining_time_alarm",value);
      }
    }

    /// <summary>
    /// Slot 3 backs eight properties; each read runs its own transfer, so reading two mode fields
    /// costs two bus transfers and they may reflect different moments.
    /// </summary>
    public ModeSupportedType ModeInternalChargeController 
    {
      get
      {
        return (ModeSupportedType)__GetValueUInt(3, "value__mode_internal_charge_controller");
      }
    }

    public ModePrimaryBatterySupportType ModePrimaryBatterySupport 
    {
      get
      {
        return (ModePrimaryBatterySupportType)__GetValueUInt(3, "value__mode_primary_battery_support");
      }
    }

    public ModeConditionFlagType ModeConditionFlag 
    {
      get
      {
        return (ModeConditionFlagType)__GetValueUInt(3, "value__mode_condition_flag");
      }
    }

    /// <summary>
    /// The setter changes one field of the slot-3 transmit message but sends the whole message,
    /// whose other fields come from defaults or earlier setters, not from the last read; e.g.
    /// setting ModeCapacityMode and then ModeAlarmMode with AutoFlush on makes two transfers, the
    /// second carrying both new values.
    /// </summary>
    public ModeChargeControllerEnabledType ModeChargeControllerEnabled 
    {
      get
      {
        return (ModeChargeControllerEnabledType)__GetValueUInt(3, "value__mode_charge_controller_enabled");
      }
      set
      {
        __SetValueUInt(3, "value__mode_charge_controller_enabled",(uint)value);
      }
    }

    public ModePrimaryBatteryType ModePrimaryBattery 
    {
      get
      {
        return (ModePrimaryBatteryType)__GetValueUInt(3, "value__mode_primary_battery");
      }
      set
      {
        __SetValueUInt(3, "value__mode_primary_battery",(uint)value);
      }
    }

    public ModeAlarmModeType ModeAlarmMode 
    {
      get
      {
        return (ModeAlarmModeType)__GetValueUInt(3, "value__mode_alarm_mode");
      }
      set
      {
        __SetValueUInt(3, "value__mode_alarm_mode",(uint)value);
      }
    }

    public ModeChargerModeType ModeChargerMode 
    {
      get
      {
        return (ModeChargerModeType)__GetValueUInt(3, "value__mode_charger_mode");
      }
      set
      {
        __SetValueUInt(3, "value__mode_charger_mode",(uint)value);
      }
    }

    public ModeCapacityModeType ModeCapacityMode 
    {
      get
      {
        return (ModeCapacityModeType)__GetValueUInt(3, "value__mode_capacity_mode");
      }
      set
      {
        __SetValueUInt(3, "value__mode_capacity_mode",(uint)value);
      }
    }

    /// <summary>
    /// Signed field: the setter widens short to int, and the getter casts the int back, wrapping
    /// any value outside -32768 to 32767 in the default unchecked context.
    /// </summary>
    public short AtRate 
    {
      get
      {
        return (short)__GetValueInt(4, "value__at_rate");
      }
      set
      {
        __SetValueInt(4, "value__at_rate",value);
      }
    }

    public AtRateTimeToFullType AtRateTimeToFull 
    {
      get
      {
        return (AtRateTimeToFullType)__GetValueUInt(5, "value__at_rate_time_to_full");
      }
    }

    public AtRateTimeToEmptyType AtRateTimeToEmpty 
    {
      get
      {
        return (AtRateTimeToEmptyType)__GetValueUInt(6, "value__at_rate_time_to_empty");
      }
    }

    public AtRateOkType AtRateOK 
    {
      get
      {
        return (AtRateOkType)__GetValueUInt(7, "value__at_rate_ok");
      }
    }

    /// <summary>
    /// The raw field is in tenths and read unsigned, so the result is never negative; e.g. a raw
    /// 2981 becomes 2981 / 10.0 = 298.1.
    /// </summary>
    public double Temperature 
    {
      get
      {
        return (double)(__GetValueUInt(8, "value__temperature")/10.0);
      }
    }

    public ushort Voltage 
    {
      get
      {
        return (ushort)__GetValueUInt(9, "value__voltage");
      }
    }

    /// <summary>
    /// Read through the signed path so negative raw values keep their sign; AverageCurrent below
    /// does the same.
    /// </summary>
    public short Current 
    {
      get
      {
        return (short)__GetValueInt(10, "value__current");
      }
    }

    public short AverageCurrent 
    {
      get
      {
        return (short)__GetValueInt(11, "value__average_current");
      }
    }

    /// <summary>
    /// The byte cast keeps only the low 8 bits of the field, as do the other byte properties.
    /// </summary>
    public byte MaxError 
    {
      get
      {
        return (byte)__GetValueUInt(12, "value__max_error");
      }
    }

    public byte RelativeStateOfCharge 
    {
      get
      {
        return (byte)__GetValueUInt(13, "value__relative_state_of_charge");
      }
    }

    public byte AbsoluteStateOfCharge 
    {
      get
      {
        return (byte)__GetValueUInt(14, "value__absolute_state_of_charge");
      }
    }

    public ushort RemainingCapacity 
    {
      get
      {
        return (ushort)__GetValueUInt(15, "value__remaining_capacity");
      }
    }

    public ushort FullChargeCapacity 
    {
      get
      {
        return (ushort)__GetValueUInt(16, "value__full_charge_capacity");
      }
    }

    /// <summary>
    /// Reuses the at-rate time-to-empty enum, so 65535 reads as NotDischarged here as well.
    /// </summary>
    public AtRateTimeToEmptyType RunTimeToEmpty 
    {
      get
      {
        return (AtRateTimeToEmptyType)__GetValueUInt(17, "value__run_time_to_empty");
      }
    }

    public AtRateTimeToEmptyType AverageTimeToEmpty 
    {
      get
      {
        return (AtRateTimeToEmptyType)__GetValueUInt(18, "value__average_time_to_empty");
      }
    }

    public AtRateTimeToFullType AverageTimeToFull 
    {
      get
      {
        return (AtRateTimeToFullType)__GetValueUInt(19, "value__average_time_to_full");
      }
    }

    public ChargingCurrentType ChargingCurrent 
    {
      get
      {
        return (ChargingCurrentType)__GetValueUInt(20, "value__charging_current");
      }
    }

    public ChargingVoltageType ChargingVoltage 
    {
      get
      {
        return (ChargingVoltageType)__GetValueUInt(21, "value__charging_voltage");
      }
    }

    /// <summary>
    /// Slot 22 backs eleven properties that share one receive message; each read runs a fresh
    /// transfer of the whole message and then extracts its own field.
    /// </summary>
    public StatusOverChargedType StatusOverChargedAlarm 
    {
      get
      {
        return (StatusOverChargedType)__GetValueUInt(22, "value__status_over_charged_alarm");
      }
    }

    public StatusTerminateChargeType StatusTerminateChargeAlarm 
    {
      get
      {
        return (StatusTerminateChargeType)__GetValueUInt(22, "value__status_terminate_charge_alarm");
      }
    }

    public StatusOverTempType StatusOverTempAlarm 
    {
      get
      {
        return (StatusOverTempType)__GetValueUInt(22, "value__status_over_temp_alarm");
      }
    }

    public StatusTerminateDischargeType StatusTerminateDischargeAlarm 
    {
      get
      {
        return (StatusTerminateDischargeType)__GetValueUInt(22, "value__status_terminate_discharge_alarm");
      }
    }

    public StatusRemainingCapacityType StatusRemainingCapacityAlarm 
    {
      get
      {
        return (StatusRemainingCapacityType)__GetValueUInt(22, "value__status_remaining_capacity_alarm");
      }
    }

    public StatusRemainingTimeType StatusRemainingTimeAlarm 
    {
      get
      {
        return (StatusRemainingTimeType)__GetValueUInt(22, "value__status_remaining_time_alarm");
      }
    }

    public StatusInitializedType StatusInitialized 
    {
      get
      {
        return (StatusInitializedType)__GetValueUInt(22, "value__status_initialized");
      }
    }

    public StatusDischargingType StatusDischarging 
    {
      get
      {
        return (StatusDischargingType)__GetValueUInt(22, "value__status_discharging");
      }
    }

    public StatusFullyChargedType StatusFullyCharged 
    {
      get
      {
        return (StatusFullyChargedType)__GetValueUInt(22, "value__status_fully_charged");
      }
    }

    public StatusFullyDischargedType StatusFullyDischarged 
    {
      get
      {
        return (StatusFullyDischargedType)__GetValueUInt(22, "value__status_fully_discharged");
      }
    }

    /// <summary>
    /// Unlike the other status properties this field can carry values 0 to 7, all named in
    /// StatusErrorCodeType.
    /// </summary>
    public StatusErrorCodeType StatusErrorCodes 
    {
      get
      {
        return (StatusErrorCodeType)__GetValueUInt(22, "value__status_error_codes");
      }
    }

    public CycleCountType CycleCount 
    {
      get
      {
        return (CycleCountType)__GetValueUInt(23, "value__cycle_count");
      }
    }

    public ushort DesignCapacity 
    {
      get
      {
        return (ushort)__GetValueUInt(24, "value__design_capacity");
      }
    }

    public ushort DesignVoltage 
    {
      get
      {
        return (ushort)__GetValueUInt(25, "value__design_voltage");
      }
    }

    /// <summary>
    /// Slot 26 backs four properties, each read with its own transfer.
    /// </summary>
    public SpecificationInfoRevisionType SpecificationInfoRevision 
    {
      get
      {
        return (SpecificationInfoRevisionType)__GetValueUInt(26, "value__specification_info_revision");
      }
    }

    public SpecificationInfoVersionType SpecificationInfoVersion 
    {
      get
      {
        return (SpecificationInfoVersionType)__GetValueUInt(26, "value__specification_info_version");
      }
    }

    public byte SpecificationInfoVScale 
    {
      get
      {
        return (byte)__GetValueUInt(26, "value__specification_info_vscale");
      }
    }

    public byte SpecificationInfoIPScale 
    {
      get
      {
        return (byte)__GetValueUInt(26, "value__specification_info_ipscale");
      }
    }

    /// <summary>
    /// Slot 27 backs the day, month and year properties; reading all three costs three transfers,
    /// which may not come from the same moment.
    /// </summary>
    public byte ManufactureDateDay 
    {
      get
      {
        return (byte)__GetValueUInt(27, "value__manufacture_date_day");
      }
    }

    public byte ManufactureDateMonth 
    {
      get
      {
        return (byte)__GetValueUInt(27, "value__manufacture_date_month");
      }
    }

    public ushort ManufactureDateYear 
    {
      get
      {
        return (ushort)__GetValueUInt(27, "value__manufacture_date_year");
      }
    }

    public ushort SerialNumber 
    {
      get
      {
        return (ushort)__GetValueUInt(28, "value__serial_number");
      }
    }

    /// <summary>
    /// Each read transfers slot 29 again and converts the field with get_DataAsString; DeviceName
    /// and DeviceChemistry do the same on slots 30 and 31.
    /// </summary>
    public string ManufacturerName 
    {
      get
      {
        return __GetValueString(29, "value__manufacturer_name");
      }
    }

    public string DeviceName 
    {
      get
      {
        return __GetValueString(30, "value__device_name");
      }
    }

    public string DeviceChemistry 
    {
      get
      {
        return __GetValueString(31, "value__device_chemistry");
      }
    }

    /// <summary>
    /// Returns the ByteArray of the slot-32 field after a fresh transfer.
    /// </summary>
    public byte[] ManufacturerData 
    {
      get
      {
        return __GetValueArray(32, "value__manufacturer_data");
      }
    }

    /// <summary>
    /// Binds slot idx to the value group whose id matches, always making a new transmit message;
    /// the receive side is a separate message or, when process_call is true, the transmit object
    /// itself, so one transfer both sends and reads. Every call in __Init passes false.
    /// </summary>
    private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
    {
      int vg_idx;

      vg_idx = value_groups.FindIndexById(id);
      // FindIndexById returns -1 when the DORLENEX file has no such id; this is the only check that the
      // file matches the slot layout below.
      if (vg_idx == -1)
        throw new Exception("This class has been created using an other version of the DORLENEX file.");

      // Both messages carry m_i2c_addr and the same value group, so the tx and rx messages of a
      // slot describe the same fields.
      m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[vg_idx]);
      if (!process_call)
        m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[vg_idx]);
      else
        m_msgs_rx[idx] = m_msgs_tx[idx];
      }

    /// <summary>
    /// Fetches the value groups once, fills all 33 slots in index order, then presets each transmit
    /// message; any missing id throws before the presets run.
    /// </summary>
    private void __Init()
    {
      brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups;

      value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

      // The size 33 is one past the highest index used; a new property needs a larger size here
      // and in the two lines below, a new __InitMsgs call and an unused index.
      m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[33];
      m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[33];
      m_tx_flush_needed = new bool[33];

      { // manufacturer_access
        // For a slot that backs several properties, the id passed is one field of the group, and
        // the properties read the group's other fields by their own ids from the same message.
        __InitMsgs(value_groups, 0, "value__manufacturer_access", false);
      }
      
      { // remaining_capacity_alarm
        __InitMsgs(value_groups, 1, "value__remaining_capacity_alarm", false);
      }
      
      { // remaining_time_alarm
        __InitMsgs(value_groups, 2, "value__remaining_time_alarm", false);
      }
      
      { // mode_internal_charge_controller
        __InitMsgs(value_groups, 3, "value__mode_internal_charge_controller", false);
      }
      
      { // at_rate
        __InitMsgs(value_groups, 4, "value__at_rate", false);
      }
      
      { // at_rate_time_to_full
        __InitMsgs(value_groups, 5, "value__at_rate_time_to_full", false);
      }
      
      { // at_rate_time_to_empty
        __InitMsgs(value_groups, 6, "value__at_rate_time_to_empty", false);
      }
      
      { // at_rate_ok
        __InitMsgs(value_groups, 7, "value__at_rate_ok", false);
      }
      
      { // temperature
        __InitMsgs(value_groups, 8, "value__temperature", false);
      }
      
      { // voltage
        __InitMsgs(value_groups, 9, "value__voltage", false);
      }
      
      { // current
        __InitMsgs(value_groups, 10, "value__current", false);
      }
      
      { // average_current
        __InitMsgs(value_groups, 11, "value__average_current", false);
      }
      
      { // max_error
        __InitMsgs(value_groups, 12, "value__max_error", false);
      }
      
      { // relative_state_of_charge
        __InitMsgs(value_groups, 13, "value__relative_state_of_charge", false);
      }
      
      { // absolute_state_of_charge
        __InitMsgs(value_groups, 14, "value__absolute_state_of_charge", false);
      }
      
      { // remaining_capacity
        __InitMsgs(value_groups, 15, "value__remaining_capacity", false);
      }
      
      { // full_charge_capacity
        __InitMsgs(value_groups, 16, "value__full_charge_capacity", false);
      }
      
      { // run_time_to_empty
        __InitMsgs(value_groups, 17, "value__run_time_to_empty", false);
      }
      
      { // average_time_to_empty
        __InitMsgs(value_groups, 18, "value__average_time_to_empty", false);
      }
      
      { // average_time_to_full
        __InitMsgs(value_groups, 19, "value__average_time_to_full", false);
      }
      
      { // charging_current
        __InitMsgs(value_groups, 20, "value__charging_current", false);
      }
      
      { // charging_voltage
        __InitMsgs(value_groups, 21, "value__charging_voltage", false);
      }
      
      { // status
        // Slot 22 is located through its first status field; the other ten status ids are read
        // from this same group.
        __InitMsgs(value_groups, 22, "value__status_over_charged_alarm", false);
      }
      
      { // cycle_count
        __InitMsgs(value_groups, 23, "value__cycle_count", false);
      }
      
      { // design_capacity
        __InitMsgs(value_groups, 24, "value__design_capacity", false);
      }
      
      { // design_voltage
        __InitMsgs(value_groups, 25, "value__design_voltage", false);
      }
      
      { // specification_info
        // Slot 26 is located through its revision field; version, vscale and ipscale are read from
        // the same group.
        __InitMsgs(value_groups, 26, "value__specification_info_revision", false);
      }
      
      { // manufacture_date
        // Slot 27 is located through its day field; month and year are read from the same group.
        __InitMsgs(value_groups, 27, "value__manufacture_date_day", false);
      }
      
      { // serial_number
        __InitMsgs(value_groups, 28, "value__serial_number", false);
      }
      
      { // manufacturer_name
        __InitMsgs(value_groups, 29, "value__manufacturer_name", false);
      }
      
      { // device_name
        __InitMsgs(value_groups, 30, "value__device_name", false);
      }
      
      { // device_chemistry
        __InitMsgs(value_groups, 31, "value__device_chemistry", false);
      }
      
      { // manufacturer_data
        __InitMsgs(value_groups, 32, "value__manufacturer_data", false);
      }

      // Fills every tx message with the DORLENEX defaults so a write of one packed field carries
      // defined values in the other fields of the same word. Every slot must be filled before this
      // loop, or msg is null and it throws.
      foreach (brabevex.I2cApi.DotNet.DorlenexMasterMessageTx msg in m_msgs_tx)
        msg.SetDefaultData();
    }

    /// <summary>
    /// Shared by both setters: sends the slot's transmit message now when auto-flush is on,
    /// otherwise only marks it.
    /// </summary>
    private void __TransferDataTx(int idx)
    {
      if (m_tx_auto_flush)
      {
        m_dorlenex_master.TransferData(m_msgs_tx[idx]);
      }
      else
      {
        // Setting the flag again is harmless; several writes to one slot before Flush send only
        // its latest contents, once.
        m_tx_flush_needed[idx] = true;
      }
    }

    /// <summary>
    /// The transfer must precede the read so the field reflects the device now rather than the
    /// previous read of this slot.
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
    /// Same as __GetValueUInt but extracts the field as a signed int.
    /// </summary>
    private int __GetValueInt(int idx, string id)
    {
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);

      return m_msgs_rx[idx].get_DataAsInt(id);
    }

    private void __SetValueInt(int idx, string id, int value)
    {
      m_msgs_tx[idx].set_DataAsInt(id, value);

      __TransferDataTx(idx);
    }

    /// <summary>
    /// Same transfer-then-extract order, converting the field to a string.
    /// </summary>
    private string __GetValueString(int idx, string id)
    {
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);

      return m_msgs_rx[idx].get_DataAsString(id);
    }

    /// <summary>
    /// Same transfer-then-extract order, returning the field's byte array.
    /// </summary>
    private byte[] __GetValueArray(int idx, string id)
    {
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);

      return m_msgs_rx[idx].get_DataAsArray(id).ByteArray;
    }
    
    /// <summary>
    /// Sends the pending slots in index order. A flag is cleared only after its transfer returns,
    /// so if TransferData throws, that slot and all later pending slots stay marked for the next
    /// Flush.
    /// </summary>
    public void Flush()
    {
      for (int i=0; i<m_tx_flush_needed.Length; ++i)
      {
        if (m_tx_flush_needed[i])
        {
          m_dorlenex_master.TransferData(m_msgs_tx[i]);
          m_tx_flush_needed[i] = false;
        }
      }
    }

    /// <summary>
    /// Starts true. Switching it on sends everything left pending at once; switching it off leaves
    /// setters storing only until Flush or until it is turned back on.
    /// </summary>
    public bool AutoFlush
    {
      get
      {
        return m_tx_auto_flush;
      }
      set
      {
        m_tx_auto_flush = value;
        if (m_tx_auto_flush)
        {
          Flush();
        }
      }
    }
  }
}

using System;
using System.IO;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.SBSForum {
  /// <summary>
  /// Communicate with slave device 'Battery Fuel Cell'.
  /// </summary>
  public class BatteryFuelCell {
    /// <summary>
    /// Each member indexes the per-message arrays built in __Init. A message can carry several
    /// fields, so several properties may share one index.
    /// </summary>
    private enum Message : int {
      ManufacturerAccess,
      RemainingCapacityAlarm,
      RemainingTimeAlarm,
      ModeInternalChargeController,
      AtRate,
      AtRateTimeToFull,
      AtRateTimeToEmpty,
      AtRateOk,
      Temperature,
      Voltage,
      Current,
      AverageCurrent,
      MaxError,
      RelativeStateOfCharge,
      AbsoluteStateOfCharge,
      RemainingCapacity,
      FullChargeCapacity,
      RunTimeToEmpty,
      AverageTimeToEmpty,
      AverageTimeToFull,
      ChargingCurrent,
      ChargingVoltage,
      StatusOverChargedAlarm,
      CycleCount,
      DesignCapacity,
      DesignVoltage,
      SpecificationInfoRevision,
      ManufactureDateDay,
      SerialNumber,
      ManufacturerName,
      DeviceName,
      DeviceChemistry,
      ManufacturerData,
      DesignMaxPower,
      StartTime,
      TotalRuntime,
      FCTempStack,
      FCStatusInternalBattery,
      FCModeFuelCellSelector,
      AutoSoftOFF,

      /// <summary>
      /// Count must stay last. It sizes m_msgs_tx, m_msgs_rx and m_tx_flush_needed, so a member
      /// added after it would index past their ends.
      /// </summary>
      Count
    }

    private DorlenexMap m_dorlenex_map;
    private DorlenexMaster m_dorlenex_master;
    private I2cAddress m_i2c_addr;
    /// <summary>
    /// There is one outgoing message per Message index. Each keeps the last value set for every
    /// field it carries, so unset fields keep their defaults from __Init.
    /// </summary>
    private DorlenexMasterMessageTx[] m_msgs_tx;
    /// <summary>
    /// There is one incoming message per Message index. It is refilled from the device on every
    /// read, so no cached value is ever returned.
    /// </summary>
    private DorlenexMasterMessage[] m_msgs_rx;
    private bool m_tx_auto_flush;
    /// <summary>
    /// A true entry means the outgoing message at that index was changed while AutoFlush was false
    /// and has not been sent yet.
    /// </summary>
    private bool[] m_tx_flush_needed;

    /// <summary>
    /// Create an object to communicate with slave device 'Battery Fuel Cell'
    /// </summary>
    /// <param name="board">Board the slave device is connected to.</param>
    /// <param name="i2c_addr">I2C address the slave device is using.</param>
    /// <param name="dorlenex_directory">Path to DORLENEX file 'battery_fuel_cell.dorlenex'</param>
    public BatteryFuelCell(Board board, I2cAddress i2c_addr, string dorlenex_directory) {
      // The DORLENEX file must be registered for this address before DorlenexMaster is built and before
      // __Init asks for its value groups.
      m_dorlenex_map = new DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "battery_fuel_cell.dorlenex");
      m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
      m_i2c_addr = i2c_addr;
      // Writes go to the bus at once by default, which matches the documented default of
      // AutoFlush.
      m_tx_auto_flush = true;

      // __Init must run last, because it needs m_dorlenex_master and m_i2c_addr set above.
      __Init();
    }

    /// <summary>
    /// Get or set 'Manufacturer Access'.
    /// </summary>
    public ushort ManufacturerAccess {
      // Each getter performs its own bus read. Reading two properties in a row gives values from
      // two separate transfers, which may come from different moments.
      get { return (ushort)__GetValueUInt((int)Message.ManufacturerAccess, "value__manufacturer_access"); }
      set { __SetValueUInt((int)Message.ManufacturerAccess, "value__manufacturer_access", value); }
    }

    /// <summary>
    /// Get or set 'RemainingCapacityAlarm'.
    /// </summary>
    public RemainingCapacityAlarmType RemainingCapacityAlarm {
      get { return (RemainingCapacityAlarmType)(ushort)__GetValueUInt((int)Message.RemainingCapacityAlarm, "value__remaining_capacity_alarm"); }
      // The setter narrows to 16 bits, and the getter casts back to ushort, so the enum
      // round-trips unchanged.
      set { __SetValueUInt((int)Message.RemainingCapacityAlarm, "value__remaining_capacity_alarm", (UInt16)value); }
    }

    /// <summary>
    /// Get or set 'RemainingTimeAlarm'.
    /// </summary>
    public RemainingTimeAlarmType RemainingTimeAlarm {
      get { return (RemainingTimeAlarmType)(ushort)__GetValueUInt((int)Message.RemainingTimeAlarm, "value__remaining_time_alarm"); }
      set { __SetValueUInt((int)Message.RemainingTimeAlarm, "value__remaining_time_alarm", (UInt16)value); }
    }

    /// <summary>
    /// Get or set 'AtRate'.
    /// </summary>
    public short AtRate {
      get { return (short)__GetValueInt((int)Message.AtRate, "value__at_rate"); }
      // A signed value is passed through __SetValueInt. For example, -100 goes out as a negative
      // field rather than as 65436 unsigned.
      set { __SetValueInt((int)Message.AtRate, "value__at_rate", value); }
    }

    /// <summary>
    /// Get 'AtRateTimeToFull'.
    /// </summary>
    public AtRateTimeToFullType AtRateTimeToFull {
      get { return (AtRateTimeToFullType)(ushort)__GetValueUInt((int)Message.AtRateTimeToFull, "value__at_rate_time_to_full"); }
    }

    /// <summary>
    /// Get 'AtRateTimeToEmpty'.
    /// </summary>
    public AtRateTimeToEmptyType AtRateTimeToEmpty {
      get { return (AtRateTimeToEmptyType)(ushort)__GetValueUInt((int)Message.AtRateTimeToEmpty, "value__at_rate_time_to_empty"); }
    }

    /// <summary>
    /// Get 'AtRateOK'.
    /// </summary>
    public AtRateOkType AtRateOK {
      get { return (AtRateOkType)(ushort)__GetValueUInt((int)Message.AtRateOk, "value__at_rate_ok"); }
    }

    /// <summary>
    /// Get 'Temperature'.<para>
    /// Battery's internal temperature
    /// </para>
    /// <para>
    /// Range: 0.0K to 1638.3K
    /// </para>
    /// <para>
    /// 0 C = 273.2 K
    /// </para></summary>
    public double Temperature {
      // The raw value is in tenths of a kelvin. For example, a raw 2982 gives 298.2 K, about 25 C
      // using 0 C = 273.2 K. A raw 16383 gives the documented maximum of 1638.3 K.
      get { return (double)__GetValueUInt((int)Message.Temperature, "value__temperature") / 10; }
    }

    /// <summary>
    /// Get 'Voltage'.
    /// </summary>
    public ushort Voltage {
      get { return (ushort)__GetValueUInt((int)Message.Voltage, "value__voltage"); }
    }

    /// <summary>
    /// Get 'Current'.
    /// </summary>
    public short Current {
      // The signed read keeps the sign, so a negative reading stays negative.
      get { return (short)__GetValueInt((int)Message.Current, "value__current"); }
    }

    /// <summary>
    /// Get 'AverageCurrent'.
    /// </summary>
    public short AverageCurrent {
      get { return (short)__GetValueInt((int)Message.AverageCurrent, "value__average_current"); }
    }

    /// <summary>
    /// Get 'MaxError'.<para>
    /// Expected margin of error (uncertainty) in the state of charge calculation
    /// </para>
    /// <para>
    /// Unit: %, range: 1 to 100
    /// </para></summary>
    public byte MaxError {
      // The byte cast keeps only the low 8 bits of the field value, which is enough for the 1 to
      // 100 range.
      get { return (byte)__GetValueUInt((int)Message.MaxError, "value__max_error"); }
    }

    /// <summary>
    /// Get 'RelativeStateOfCharge'.<para>
    /// Predicted remaining battery capacity expressed as a percentage of
    /// FullChargeCapacity
    /// </para>
    /// <para>
    /// Unit: %, range: 0 to 100
    /// </para></summary>
    public byte RelativeStateOfCharge {
      get { return (byte)__GetValueUInt((int)Message.RelativeStateOfCharge, "value__relative_state_of_charge"); }
    }

    /// <summary>
    /// Get 'AbsoluteStateOfCharge'.<para>
    /// Unit: %, Range: 0 to > 100
    /// </para></summary>
    public byte AbsoluteStateOfCharge {
      // The byte cast limits the result to 0 to 255, even though the documented range goes above
      // 100.
      get { return (byte)__GetValueUInt((int)Message.AbsoluteStateOfCharge, "value__absolute_state_of_charge"); }
    }

    /// <summary>
    /// Get 'RemainingCapacity'.
    /// </summary>
    public ushort RemainingCapacity {
      get { return (ushort)__GetValueUInt((int)Message.RemainingCapacity, "value__remaining_capacity"); }
    }

    /// <summary>
    /// Get 'FullChargeCapacity'.
    /// </summary>
    public ushort FullChargeCapacity {
      get { return (ushort)__GetValueUInt((int)Message.FullChargeCapacity, "value__full_charge_capacity"); }
    }

    /// <summary>
    /// Get 'RunTimeToEmpty'.
    /// </summary>
    public AtRateTimeToEmptyType RunTimeToEmpty {
      // This reuses the AtRateTimeToEmpty enum. 0xFFFF here carries the same no-discharge meaning,
      // and any other value is a plain number.
      get { return (AtRateTimeToEmptyType)(ushort)__GetValueUInt((int)Message.RunTimeToEmpty, "value__run_time_to_empty"); }
    }

    /// <summary>
    /// Get 'AverageTimeToEmpty'.
    /// </summary>
    public AtRateTimeToEmptyType AverageTimeToEmpty {
      get { return (AtRateTimeToEmptyType)(ushort)__GetValueUInt((int)Message.AverageTimeToEmpty, "value__average_time_to_empty"); }
    }

    /// <summary>
    /// Get 'AverageTimeToFull'.
    /// </summary>
    public AtRateTimeToFullType AverageTimeToFull {
      get { return (AtRateTimeToFullType)(ushort)__GetValueUInt((int)Message.AverageTimeToFull, "value__average_time_to_full"); }
    }

    /// <summary>
    /// Get 'ChargingCurrent'.
    /// </summary>
    public ChargingCurrentType ChargingCurrent {
      get { return (ChargingCurrentType)(ushort)__GetValueUInt((int)Message.ChargingCurrent, "value__charging_current"); }
    }

    /// <summary>
    /// Get 'ChargingVoltage'.
    /// </summary>
    public ChargingVoltageType ChargingVoltage {
      get { return (ChargingVoltageType)(ushort)__GetValueUInt((int)Message.ChargingVoltage, "value__charging_voltage"); }
    }

    /// <summary>
    /// Get 'StatusOverChargedAlarm'.
    /// </summary>
    public StatusOverChargedType StatusOverChargedAlarm {
      // All the Status properties read the same message index with different field ids. Each
      // property read fetches the whole message again.
      get { return (StatusOverChargedType)(byte)__GetValueUInt((int)Message.StatusOverChargedAlarm, "value__status_over_charged_alarm"); }
    }

    /// <summary>
    /// Get 'StatusTerminateChargeAlarm'.
    /// </summary>
    public StatusTerminateChargeType StatusTerminateChargeAlarm {
      // This shares its message index with StatusOverChargedAlarm and differs only in the field id
      // it extracts.
      get { return (StatusTerminateChargeType)(byte)__GetValueUInt((int)Message.StatusOverChargedAlarm, "value__status_terminate_charge_alarm"); }
    }

    /// <summary>
    /// Get 'StatusOverTempAlarm'.
    /// </summary>
    public StatusOverTempType StatusOverTempAlarm {
      get { return (StatusOverTempType)(byte)__GetValueUInt((int)Message.StatusOverChargedAlarm, "value__status_over_temp_alarm"); }
    }

    /// <summary>
    /// Get 'StatusTerminateDischargeAlarm'.
    /// </summary>
    public StatusTerminateDischargeType StatusTerminateDischargeAlarm {
      get { return (StatusTerminateDischargeType)(byte)__GetValueUInt((int)Message.StatusOverChargedAlarm, "value__status_terminate_discharge_alarm"); }
    }

    /// <summary>
    /// Get 'StatusRemainingCapacityAlarm'.
    /// </summary>
    public StatusRemainingCapacityType StatusRemainingCapacityAlarm {
      get { return (StatusRemainingCapacityType)(byte)__GetValueUInt((int)Message.StatusOverChargedAlarm, "value__status_remaining_capacity_alarm"); }
    }

    /// <summary>
    /// Get 'StatusRemainingTimeAlarm'.
    /// </summary>
    public StatusRemainingTimeType StatusRemainingTimeAlarm {
      get { return (StatusRemainingTimeType)(byte)__GetValueUInt((int)Message.StatusOverChargedAlarm, "value__status_remaining_time_alarm"); }
    }

    /// <summary>
    /// Get 'StatusInitialized'.
    /// </summary>
    public StatusInitializedType StatusInitialized {
      get { return (StatusInitializedType)(byte)__GetValueUInt((int)Message.StatusOverChargedAlarm, "value__status_initialized"); }
    }

    /// <summary>
    /// Get 'StatusDischarging'.
    /// </summary>
    public StatusDischargingType StatusDischarging {
      get { return (StatusDischargingType)(byte)__GetValueUInt((int)Message.StatusOverChargedAlarm, "value__status_discharging"); }
    }

    /// <summary>
    /// Get 'StatusFullyCharged'.
    /// </summary>
    public StatusFullyChargedType StatusFullyCharged {
      get { return (StatusFullyChargedType)(byte)__GetValueUInt((int)Message.StatusOverChargedAlarm, "value__status_fully_charged"); }
    }

    /// <summary>
    /// Get 'StatusFullyDischarged'.
    /// </summary>
    public StatusFullyDischargedType StatusFullyDischarged {
      get { return (StatusFullyDischargedType)(byte)__GetValueUInt((int)Message.StatusOverChargedAlarm, "value__status_fully_discharged"); }
    }

    /// <summary>
    /// Get 'StatusErrorCodes'.
    /// </summary>
    public StatusErrorCodeType StatusErrorCodes {
      get { return (StatusErrorCodeType)(byte)__GetValueUInt((int)Message.StatusOverChargedAlarm, "value__status_error_codes"); }
    }

    /// <summary>
    /// Get 'CycleCount'.<para>
    /// Number of cycles the battery has experienced over its lifetime
    /// </para>
    /// <para>
    /// One cycle is counted when a cumulative discharge since the last charge
    /// cycle is equal to 80% of the DesignCapacity
    /// </para></summary>
    public CycleCountType CycleCount {
      // The only named value is 65535, the reporting maximum. Any other value is a plain count
      // cast to the enum.
      get { return (CycleCountType)(ushort)__GetValueUInt((int)Message.CycleCount, "value__cycle_count"); }
    }

    /// <summary>
    /// Get 'DesignCapacity'.
    /// </summary>
    public ushort DesignCapacity {
      get { return (ushort)__GetValueUInt((int)Message.DesignCapacity, "value__design_capacity"); }
    }

    /// <summary>
    /// Get 'DesignVoltage'.
    /// </summary>
    public ushort DesignVoltage {
      get { return (ushort)__GetValueUInt((int)Message.DesignVoltage, "value__design_voltage"); }
    }

    /// <summary>
    /// Get 'SpecificationInfoRevision'.
    /// </summary>
    public SpecificationInfoRevisionType SpecificationInfoRevision {
      // SpecificationInfoRevision, Version, VScale and IPScale are fields of one message, and each
      // getter runs its own transfer.
      get { return (SpecificationInfoRevisionType)(byte)__GetValueUInt((int)Message.SpecificationInfoRevision, "value__specification_info_revision"); }
    }

    /// <summary>
    /// Get 'SpecificationInfoVersion'.
    /// </summary>
    public SpecificationInfoVersionType SpecificationInfoVersion {
      get { return (SpecificationInfoVersionType)(byte)__GetValueUInt((int)Message.SpecificationInfoRevision, "value__specification_info_version"); }
    }

    /// <summary>
    /// Get 'SpecificationInfoVScale'.
    /// </summary>
    public byte SpecificationInfoVScale {
      get { return (byte)__GetValueUInt((int)Message.SpecificationInfoRevision, "value__specification_info_vscale"); }
    }

    /// <summary>
    /// Get 'SpecificationInfoIPScale'.
    /// </summary>
    public byte SpecificationInfoIPScale {
      get { return (byte)__GetValueUInt((int)Message.SpecificationInfoRevision, "value__specification_info_ipscale"); }
    }

    /// <summary>
    /// Get 'ManufactureDateDay'.
    /// </summary>
    public byte ManufactureDateDay {
      // Day, month and year come from one message index. Reading all three makes three transfers,
      // so the parts could come from different reads.
      get { return (byte)__GetValueUInt((int)Message.ManufactureDateDay, "value__manufacture_date_day"); }
    }

    /// <summary>
    /// Get 'ManufactureDateMonth'.
    /// </summary>
    public byte ManufactureDateMonth {
      get { return (byte)__GetValueUInt((int)Message.ManufactureDateDay, "value__manufacture_date_month"); }
    }

    /// <summary>
    /// Get 'ManufactureDateYear'.
    /// </summary>
    public ushort ManufactureDateYear {
      // The year is read as ushort, because it may not fit in a byte like day and month.
      get { return (ushort)__GetValueUInt((int)Message.ManufactureDateDay, "value__manufacture_date_year"); }
    }

    /// <summary>
    /// Get 'SerialNumber'.
    /// </summary>
    public ushort SerialNumber {
      get { return (ushort)__GetValueUInt((int)Message.SerialNumber, "value__serial_number"); }
    }

    /// <summary>
    /// Get 'ManufacturerName'.
    /// </summary>
    public string ManufacturerName {
      // The string is decoded by get_DataAsString according to the field layout in the DORLENEX file.
      get { return __GetValueString((int)Message.ManufacturerName, "value__manufacturer_name"); }
    }

    /// <summary>
    /// Get 'DeviceName'.
    /// </summary>
    public string DeviceName {
      get { return __GetValueString((int)Message.DeviceName, "value__device_name"); }
    }

    /// <summary>
    /// Get 'DeviceChemistry'.
    /// </summary>
    public string DeviceChemistry {
      get { return __GetValueString((int)Message.DeviceChemistry, "value__device_chemistry"); }
    }

    /// <summary>
    /// Get 'ManufacturerData'.
    /// </summary>
    public byte[] ManufacturerData {
      // ToArray produces the byte[] handed to the caller from the message's value array.
      get { return __GetValueArray((int)Message.ManufacturerData, "value__manufacturer_data"); }
    }

    /// <summary>
    /// Get 'DesignMaxPower'.
    /// </summary>
    public ushort DesignMaxPower {
      get { return (ushort)__GetValueUInt((int)Message.DesignMaxPower, "value__design_max_power"); }
    }

    /// <summary>
    /// Get 'StartTime'.
    /// </summary>
    public StartTimeType StartTime {
      get { return (StartTimeType)(ushort)__GetValueUInt((int)Message.StartTime, "value__start_time"); }
    }

    /// <summary>
    /// Get 'TotalRuntime'.
    /// </summary>
    public TotalRuntimeType TotalRuntime {
      get { return (TotalRuntimeType)(ushort)__GetValueUInt((int)Message.TotalRuntime, "value__total_runtime"); }
    }

    /// <summary>
    /// Get 'FCTempStack'.
    /// </summary>
    public byte FCTempStack {
      get { return (byte)__GetValueUInt((int)Message.FCTempStack, "value__fc_temp_stack"); }
    }

    /// <summary>
    /// Get 'FCTempReformer'.
    /// </summary>
    public byte FCTempReformer {
      // FCTempStack and FCTempReformer share one message index.
      get { return (byte)__GetValueUInt((int)Message.FCTempStack, "value__fc_temp_reformer"); }
    }

    /// <summary>
    /// Get 'FCStatusInternalBattery'.
    /// </summary>
    public FcStatusInternalBatteryType FCStatusInternalBattery {
      // The four FCStatus properties share one message index and differ only in field id.
      get { return (FcStatusInternalBatteryType)(byte)__GetValueUInt((int)Message.FCStatusInternalBattery, "value__fc_status_internal_battery"); }
    }

    /// <summary>
    /// Get 'FCStatusCartridgeStatus'.
    /// </summary>
    public FcStatusCartridgeStatusType FCStatusCartridgeStatus {
      get { return (FcStatusCartridgeStatusType)(byte)__GetValueUInt((int)Message.FCStatusInternalBattery, "value__fc_status_cartridge_status"); }
    }

    /// <summary>
    /// Get 'FCStatusAlarmConditions'.
    /// </summary>
    public FcStatusAlarmConditionsType FCStatusAlarmConditions {
      get { return (FcStatusAlarmConditionsType)(byte)__GetValueUInt((int)Message.FCStatusInternalBattery, "value__fc_status_alarm_conditions"); }
    }

    /// <summary>
    /// Get 'FCStatusState'.
    /// </summary>
    public FcStatusStateType FCStatusState {
      get { return (FcStatusStateType)(byte)__GetValueUInt((int)Message.FCStatusInternalBattery, "value__fc_status_state"); }
    }

    /// <summary>
    /// Get or set 'FCModeFuelCellSelector'.
    /// </summary>
    public FcModeFuelCellSelectorType FCModeFuelCellSelector {
      // The FCMode setters share one outgoing message. Setting one field sends the whole message,
      // with the other fields holding their last set values or their DORLENEX defaults. Those values
      // are not read back from the device.
      get { return (FcModeFuelCellSelectorType)(byte)__GetValueUInt((int)Message.FCModeFuelCellSelector, "value__fc_mode_fuel_cell_selector"); }
      set { __SetValueUInt((int)Message.FCModeFuelCellSelector, "value__fc_mode_fuel_cell_selector", (byte)value); }
    }

    /// <summary>
    /// Get or set 'FCModeFCTempGranularity'.
    /// </summary>
    public FcModeFcTempGranularityType FCModeFCTempGranularity {
      // The granularity enum maps 0 to 1 C and 1 to 2 C. The value written is that index, not the
      // degree count.
      get { return (FcModeFcTempGranularityType)(byte)__GetValueUInt((int)Message.FCModeFuelCellSelector, "value__fc_mode_fc_temp_granularity"); }
      set { __SetValueUInt((int)Message.FCModeFuelCellSelector, "value__fc_mode_fc_temp_granularity", (byte)value); }
    }

    /// <summary>
    /// Get or set 'FCModeChangeStatusEnable'.
    /// </summary>
    public FcModeChangeStatusEnableType FCModeChangeStatusEnable {
      get { return (FcModeChangeStatusEnableType)(byte)__GetValueUInt((int)Message.FCModeFuelCellSelector, "value__fc_mode_change_status_enable"); }
      set { __SetValueUInt((int)Message.FCModeFuelCellSelector, "value__fc_mode_change_status_enable", (byte)value); }
    }

    /// <summary>
    /// Get or set 'FCModeSetMode'.
    /// </summary>
    public FcStatusStateType FCModeSetMode {
      // This getter and setter use FcStatusStateType, so the same state numbers as FCStatusState
      // are written here.
      get { return (FcStatusStateType)(byte)__GetValueUInt((int)Message.FCModeFuelCellSelector, "value__fc_mode_set_mode"); }
      set { __SetValueUInt((int)Message.FCModeFuelCellSelector, "value__fc_mode_set_mode", (byte)value); }
    }

    /// <summary>
    /// Get 'AutoSoftOFF'.<para>
    /// Max time (in minutes) that the optional battery supports in Fuel Cell Mode
    /// </para></summary>
    public ushort AutoSoftOFF {
      // The value is in minutes, as stated in the summary.
      get { return (ushort)__GetValueUInt((int)Message.AutoSoftOFF, "value__auto_softoff"); }
    }

    /// <summary>
    /// Get 'ModeInternalChargeController'.
    /// </summary>
    public ModeSupportedType ModeInternalChargeController {
      // All the Mode properties use the ModeInternalChargeController message. Read-only and
      // writable fields live in one outgoing message too.
      get { return (ModeSupportedType)(byte)__GetValueUInt((int)Message.ModeInternalChargeController, "value__mode_internal_charge_controller"); }
    }

    /// <summary>
    /// Get 'ModePrimaryBatterySupport'.
    /// </summary>
    public ModePrimaryBatterySupportType ModePrimaryBatterySupport {
      get { return (ModePrimaryBatterySupportType)(byte)__GetValueUInt((int)Message.ModeInternalChargeController, "value__mode_primary_battery_support"); }
    }

    /// <summary>
    /// Get 'ModeConditionFlag'.
    /// </summary>
    public ModeConditionFlagType ModeConditionFlag {
      get { return (ModeConditionFlagType)(byte)__GetValueUInt((int)Message.ModeInternalChargeController, "value__mode_condition_flag"); }
    }

    /// <summary>
    /// Get or set 'ModeChargeControllerEnabled'.
    /// </summary>
    public ModeChargeControllerEnabledType ModeChargeControllerEnabled {
      get { return (ModeChargeControllerEnabledType)(byte)__GetValueUInt((int)Message.ModeInternalChargeController, "value__mode_charge_controller_enabled"); }
      // Writing any Mode field sends the whole Mode message. The other writable Mode fields go out
      // with their last set or default values.
      set { __SetValueUInt((int)Message.ModeInternalChargeController, "value__mode_charge_controller_enabled", (byte)value); }
    }

    /// <summary>
    /// Get or set 'ModePrimaryBattery'.
    /// </summary>
    public ModePrimaryBatteryType ModePrimaryBattery {
      get { return (ModePrimaryBatteryType)(byte)__GetValueUInt((int)Message.ModeInternalChargeController, "value__mode_primary_battery"); }
      set { __SetValueUInt((int)Message.ModeInternalChargeController, "value__mode_primary_battery", (byte)value); }
    }

    /// <summary>
    /// Get 'ModeFuellCell'.
    /// </summary>
    public ModeFuelCellType ModeFuellCell {
      get { return (ModeFuelCellType)(byte)__GetValueUInt((int)Message.ModeInternalChargeController, "value__mode_fuell_cell"); }
    }

    /// <summary>
    /// Get or set 'ModeAlarmMode'.
    /// </summary>
    public ModeAlarmModeType ModeAlarmMode {
      get { return (ModeAlarmModeType)(byte)__GetValueUInt((int)Message.ModeInternalChargeController, "value__mode_alarm_mode"); }
      // In this enum, 0 enables broadcasts and 1 disables them, the reverse of the usual boolean
      // sense.
      set { __SetValueUInt((int)Message.ModeInternalChargeController, "value__mode_alarm_mode", (byte)value); }
    }

    /// <summary>
    /// Get or set 'ModeChargerMode'.
    /// </summary>
    public ModeChargerModeType ModeChargerMode {
      get { return (ModeChargerModeType)(byte)__GetValueUInt((int)Message.ModeInternalChargeController, "value__mode_charger_mode"); }
      // As with ModeAlarmMode, 0 enables the broadcasts and 1 disables them.
      set { __SetValueUInt((int)Message.ModeInternalChargeController, "value__mode_charger_mode", (byte)value); }
    }

    /// <summary>
    /// Get or set 'ModeCapacityMode'.
    /// </summary>
    public ModeCapacityModeType ModeCapacityMode {
      get { return (ModeCapacityModeType)(byte)__GetValueUInt((int)Message.ModeInternalChargeController, "value__mode_capacity_mode"); }
      // The only named value is 1, meaning 10 mW or 10 mWh units. Any other byte is cast to the
      // enum unchanged.
      set { __SetValueUInt((int)Message.ModeInternalChargeController, "value__mode_capacity_mode", (byte)value); }
    }

    /// <summary>
    /// Binds one Message index to the DORLENEX value group whose id matches. It builds the outgoing
    /// message and picks the incoming one.
    /// </summary>
    private void __InitMsgs(
      DorlenexMaster.ValueGroups value_groups,
      int idx, string id, bool process_call
    ) {
      int val_group_idx;

      val_group_idx = value_groups.FindIndexById(id);
      // A missing id means the loaded DORLENEX file does not describe a field this class uses. Failing
      // here stops a later null access in a getter or setter.
      if (val_group_idx == -1) {
        throw new Exception("This class has been created using an other version of the DORLENEX file.");
      }
      // The outgoing message is always separate from the incoming one unless process_call is true.
      m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[val_group_idx]);
      if (!process_call) {
        // For a plain read or write, the reply has its own incoming buffer, so reads never
        // overwrite values staged for writing.
        m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[val_group_idx]);
      } else {
        // For a process call, one message both sends and receives, so both arrays refer to the
        // same object at this index.
        m_msgs_rx[idx] = m_msgs_tx[idx];
      }
    }

    /// <summary>
    /// Builds every message from the DORLENEX value groups for this address. Every Message index below
    /// Count must be bound here, or the final loop and later accesses hit a null entry.
    /// </summary>
    private void __Init() {
      DorlenexMaster.ValueGroups value_groups;

      // Value groups come from the DORLENEX map registered in the constructor for m_i2c_addr.
      value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

      m_msgs_tx = new DorlenexMasterMessageTx[(int)Message.Count];
      m_msgs_rx = new DorlenexMasterMessage[(int)Message.Count];
      // All entries start false, so nothing is pending until a setter runs with AutoFlush off.
      m_tx_flush_needed = new bool[(int)Message.Count];

      // Each call below passes an id that must exist in the DORLENEX file, or __InitMsgs throws and the
      // constructor fails.
      __InitMsgs(value_groups,
        (int)Message.ManufacturerAccess, "value__manufacturer_access", false
      );
      __InitMsgs(value_groups,
        (int)Message.RemainingCapacityAlarm, "value__remaining_capacity_alarm", false
      );
      __InitMsgs(value_groups,
        (int)Message.RemainingTimeAlarm, "value__remaining_time_alarm", false
      );
      // This group is bound under its own name, but the Mode properties read and write it using
      // separate field ids.
      __InitMsgs(value_groups,
        (int)Message.ModeInternalChargeController, "value__mode_internal_charge_controller", false
      );
      __InitMsgs(value_groups,
        (int)Message.AtRate, "value__at_rate", false
      );
      __InitMsgs(value_groups,
        (int)Message.AtRateTimeToFull, "value__at_rate_time_to_full", false
      );
      __InitMsgs(value_groups,
        (int)Message.AtRateTimeToEmpty, "value__at_rate_time_to_empty", false
      );
      __InitMsgs(value_groups,
        (int)Message.AtRateOk, "value__at_rate_ok", false
      );
      __InitMsgs(value_groups,
        (int)Message.Temperature, "value__temperature", false
      );
      __InitMsgs(value_groups,
        (int)Message.Voltage, "value__voltage", false
      );
      __InitMsgs(value_groups,
        (int)Message.Current, "value__current", false
      );
      __InitMsgs(value_groups,
        (int)Message.AverageCurrent, "value__average_current", false
      );
      __InitMsgs(value_groups,
        (int)Message.MaxError, "value__max_error", false
      );
      __InitMsgs(value_groups,
        (int)Message.RelativeStateOfCharge, "value__relative_state_of_charge", false
      );
      __InitMsgs(value_groups,
        (int)Message.AbsoluteStateOfCharge, "value__absolute_state_of_charge", false
      );
      __InitMsgs(value_groups,
        (int)Message.RemainingCapacity, "value__remaining_capacity", false
      );
      __InitMsgs(value_groups,
        (int)Message.FullChargeCapacity, "value__full_charge_capacity", false
      );
      __InitMsgs(value_groups,
        (int)Message.RunTimeToEmpty, "value__run_time_to_empty", false
      );
      __InitMsgs(value_groups,
        (int)Message.AverageTimeToEmpty, "value__average_time_to_empty", false
      );
      __InitMsgs(value_groups,
        (int)Message.AverageTimeToFull, "value__average_time_to_full", false
      );
      __InitMsgs(value_groups,
        (int)Message.ChargingCurrent, "value__charging_current", false
      );
      __InitMsgs(value_groups,
        (int)Message.ChargingVoltage, "value__charging_voltage", false
      );
      // This one group serves every Status property.
      __InitMsgs(value_groups,
        (int)Message.StatusOverChargedAlarm, "value__status_over_charged_alarm", false
      );
      __InitMsgs(value_groups,
        (int)Message.CycleCount, "value__cycle_count", false
      );
      __InitMsgs(value_groups,
        (int)Message.DesignCapacity, "value__design_capacity", false
      );
      __InitMsgs(value_groups,
        (int)Message.DesignVoltage, "value__design_voltage", false
      );
      // This one group serves all four SpecificationInfo properties.
      __InitMsgs(value_groups,
        (int)Message.SpecificationInfoRevision, "value__specification_info_revision", false
      );
      // This one group serves the manufacture day, month and year.
      __InitMsgs(value_groups,
        (int)Message.ManufactureDateDay, "value__manufacture_date_day", false
      );
      __InitMsgs(value_groups,
        (int)Message.SerialNumber, "value__serial_number", false
      );
      __InitMsgs(value_groups,
        (int)Message.ManufacturerName, "value__manufacturer_name", false
      );
      __InitMsgs(value_groups,
        (int)Message.DeviceName, "value__device_name", false
      );
      __InitMsgs(value_groups,
        (int)Message.DeviceChemistry, "value__device_chemistry", false
      );
      __InitMsgs(value_groups,
        (int)Message.ManufacturerData, "value__manufacturer_data", false
      );
      __InitMsgs(value_groups,
        (int)Message.DesignMaxPower, "value__design_max_power", false
      );
      __InitMsgs(value_groups,
        (int)Message.StartTime, "value__start_time", false
      );
      __InitMsgs(value_groups,
        (int)Message.TotalRuntime, "value__total_runtime", false
      );
      // This one group serves both FC temperature properties.
      __InitMsgs(value_groups,
        (int)Message.FCTempStack, "value__fc_temp_stack", false
      );
      // This one group serves all four FCStatus properties.
      __InitMsgs(value_groups,
        (int)Message.FCStatusInternalBattery, "value__fc_status_internal_battery", false
      );
      // This one group serves all four FCMode properties.
      __InitMsgs(value_groups,
        (int)Message.FCModeFuelCellSelector, "value__fc_mode_fuel_cell_selector", false
      );
      __InitMsgs(value_groups,
        (int)Message.AutoSoftOFF, "value__auto_softoff", false
      );

      // Every outgoing message gets its DORLENEX defaults. A setter that changes one field then sends
      // defined values in the other fields of the same message.
      foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx) {
        msg_tx.SetDefaultData();
      }
    }

    /// <summary>
    /// Sends now when AutoFlush is on. Otherwise it only marks the index, so repeated sets of one
    /// message before Flush go out once, with the latest data.
    /// </summary>
    private void __TransferDataTx(int idx) {
      if (m_tx_auto_flush) {
        // A transfer failure raised here propagates to the property setter. The value stays set in
        // the outgoing message.
        m_dorlenex_master.TransferData(m_msgs_tx[idx]);
      } else {
        m_tx_flush_needed[idx] = true;
      }
    }
    private uint __GetValueUInt(int idx, string id) {
      // The read happens on every access, with no caching between getters.
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      return m_msgs_rx[idx].get_DataAsUInt(id);
    }
    private void __SetValueUInt(int idx, string id, uint value) {
      // The value is stored in the outgoing buffer first, so a deferred Flush sends the latest
      // value.
      m_msgs_tx[idx].set_DataAsUInt(id, value);
      __TransferDataTx(idx);
    }
    private int __GetValueInt(int idx, string id) {
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      return m_msgs_rx[idx].get_DataAsInt(id);
    }
    private void __SetValueInt(int idx, string id, int value) {
      // This is the signed counterpart of __SetValueUInt, with the same deferral rules.
      m_msgs_tx[idx].set_DataAsInt(id, value);
      __TransferDataTx(idx);
    }
    private string __GetValueString(int idx, string id) {
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      return m_msgs_rx[idx].get_DataAsString(id);
    }
    private byte[] __GetValueArray(int idx, string id) {
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      // The array view is taken after the transfer, so it reflects this read.
      ArrayListByte array = m_msgs_rx[idx].get_DataAsArray(id);
      return array.ByteArray;
    }
    
    /// <summary>
    /// Transfers all pending I2C messages (if any).
    /// <para>To set <see cref="AutoFlush"/> to true is identical with a call of this method.</para>
    /// </summary>
    public void Flush() {
      // Pending messages go out in Message index order, not in the order they were set.
      for (int msg_idx = 0; msg_idx < m_tx_flush_needed.Length; ++msg_idx) {
        if (m_tx_flush_needed[msg_idx]) {
          // The flag is cleared only after TransferData returns. If a transfer throws, that
          // message and any later ones stay pending for the next Flush.
          m_dorlenex_master.TransferData(m_msgs_tx[msg_idx]);
          m_tx_flush_needed[msg_idx] = false;
        }
      }
    }

    /// <summary>
    /// Get or set automatic flush of pending messages.<para>
    /// </para><para>
    /// If false new data set in this object won't be
    /// written to I2C bus immediately.
    /// To transfer pending messages programmer has to call <see cref="Flush()"/> method.
    /// </para><para>
    /// If true (default) every time new data is set this new data is
    /// immediately transferred to the I2C bus.
    /// </para></summary>
    public bool AutoFlush {
      get { return m_tx_auto_flush; }
      set {
        // The flag is stored before flushing. Setting true runs Flush even if it was already true,
        // which sends nothing when no message is pending.
        m_tx_auto_flush = value;
        // Turning AutoFlush off leaves pending flags alone, and nothing is sent until Flush or a
        // later switch back to true.
        if (m_tx_auto_flush) {
          Flush();
        }
      }
    }

    
    /// <summary>
    /// Possible values for 'AtRateOK'
    /// </summary>
    public enum AtRateOkType : ushort {
      /// <summary>
      /// Description: Valid data could not calculate
      /// </summary>
      False = 0,

      /// <summary>
      /// Description: Valid data
      /// </summary>
      True = 1
    }

    /// <summary>
    /// Possible values for 'AtRateTimeToEmpty'
    /// </summary>
    public enum AtRateTimeToEmptyType : ushort {
      /// <summary>
      /// Description: No discharge current (batt. not discharged or in discharge.)
      /// </summary>
      NotDischarged = 0xFFFF
    }

    /// <summary>
    /// Possible values for 'AtRateTimeToFull'
    /// </summary>
    public enum AtRateTimeToFullType : ushort {
      /// <summary>
      /// Description: Not in charge mode
      /// </summary>
      NotCharged = 0xFFFF
    }

    /// <summary>
    /// Possible values for 'ChargingCurrent'
    /// </summary>
    public enum ChargingCurrentType : ushort {
      /// <summary>
      /// Description: Charger need to be in Voltage Source Mode
      /// </summary>
      ChargerShouldBeVoltageSource = 65535,

      /// <summary>
      /// Description: Batt. supports Fuel Cell only
      /// </summary>
      NoInternalRechargeableBattery = 0
    }

    /// <summary>
    /// Possible values for 'ChargingVoltage'
    /// </summary>
    public enum ChargingVoltageType : ushort {
      /// <summary>
      /// Description: Charger need to be in Current Source Mode
      /// </summary>
      ChargerShouldBeCurrentSource = 65535,

      /// <summary>
      /// Description: Batt. supports Fuel Cell only
      /// </summary>
      NoInternalRechargeableBattery = 0
    }

    /// <summary>
    /// Possible values for 'CycleCount'
    /// </summary>
    public enum CycleCountType : ushort {
      /// <summary>
      /// Description: Maximum reporting count
      /// </summary>
      Value_65535 = 65535
    }

    /// <summary>
    /// Possible values for 'FCModeChangeStatusEnable'
    /// </summary>
    public enum FcModeChangeStatusEnableType : byte {
      /// <summary>
      /// Description: Disable FCmode Change ready Status
      /// </summary>
      FCModeChangeDisabled = 0,

      /// <summary>
      /// Description: Enable FCmode Change ready Status
      /// </summary>
      FCModeChangeEnabled = 1
    }

    /// <summary>
    /// Possible values for 'FCModeFcTempGranularity'
    /// </summary>
    public enum FcModeFcTempGranularityType : byte {
      /// <summary>
      /// Description: FC Temperature at 1&#176;C granularity
      /// </summary>
      Value_1C = 0,

      /// <summary>
      /// Description: FC Temperature at 2&#176;C granularity
      /// </summary>
      Value_2C = 1
    }

    /// <summary>
    /// Possible values for 'FCModeFuelCellSelector'
    /// </summary>
    public enum FcModeFuelCellSelectorType : byte {
      /// <summary>
      /// Description: Disables FC and Enable Internal Battery in Fuel Cell Mode
      /// </summary>
      InternalBattery = 0,

      /// <summary>
      /// Description: Enables FC Mode and Disable Internal Battery in Fuel Cell Mode
      /// </summary>
      FuelCell = 1
    }

    /// <summary>
    /// Possible values for 'FCStatusAlarmConditions'
    /// </summary>
    public enum FcStatusAlarmConditionsType : byte {
      /// <summary>
      /// Description: Reformer Initialized
      /// </summary>
      Initialized = 15,

      /// <summary>
      /// Description: Overload
      /// </summary>
      Overload = 8,

      /// <summary>
      /// Description: Cell Damage/MEA Damage
      /// </summary>
      CellDamageMEA = 7,

      /// <summary>
      /// Description: Over Temp Alarm
      /// </summary>
      OverTempAlarm = 6,

      /// <summary>
      /// Description: Remaining Fuel Capacity Alarm
      /// </summary>
      RemainingFuelCapacityAlarm = 5,

      /// <summary>
      /// Description: Remaining Fuel Time Alarm
      /// </summary>
      RemainingFuelTimeAlarm = 4,

      /// <summary>
      /// Description: Insufficient Air Flow
      /// </summary>
      InsufficientAirFlow = 3,

      /// <summary>
      /// Description: Liquid Leakage
      /// </summary>
      LiquidLeakage = 2,

      /// <summary>
      /// Description: BOP Damage
      /// </summary>
      BOPDamage = 1,

      /// <summary>
      /// Description: No Alarms
      /// </summary>
      NoAlarms = 0
    }

    /// <summary>
    /// Possible values for 'FCStatusCartridgeStatus'
    /// </summary>
    public enum FcStatusCartridgeStatusType : byte {
      /// <summary>
      /// Description: Fuel Cartridge Absence
      /// </summary>
      FuelCartridgeAbsence = 0,

      /// <summary>
      /// Description: Fuel Cartridge Presence
      /// </summary>
      FuelCartridgePresence = 1
    }

    /// <summary>
    /// Possible values for 'FCStatusInternalBattery'
    /// </summary>
    public enum FcStatusInternalBatteryType : byte {
      /// <summary>
      /// Description: Optional Internal Battery Absence
      /// </summary>
      OptionalInternalBatteryAbsence = 0,

      /// <summary>
      /// Description: Optional Internal Battery Presence
      /// </summary>
      OptionalInternalBatteryPresence = 1
    }

    /// <summary>
    /// Possible values for 'FCStatusState'
    /// </summary>
    public enum FcStatusStateType : byte {
      /// <summary>
      /// Description: OFF State
      /// </summary>
      OFFState = 0,

      /// <summary>
      /// Description: Soft-OFF State
      /// </summary>
      SoftOFFState = 1,

      /// <summary>
      /// Description: Startup Mode
      /// </summary>
      StartupMode = 2,

      /// <summary>
      /// Description: Idle Mode
      /// </summary>
      IdleMode = 3,

      /// <summary>
      /// Description: ON State Producing Power or Charging
      /// </summary>
      ONStateProducingPowerOrCharging = 4,

      /// <summary>
      /// Description: ON State Producing Power in parallel with Battery
      /// </summary>
      ONStateProducingPowerInParallelWithBattery = 5
    }

    /// <summary>
    /// Possible values for 'ModeAlarmMode'
    /// </summary>
    public enum ModeAlarmModeType : byte {
      /// <summary>
      /// Description: Disable Alarm Warning broadcasts to Host
      /// </summary>
      DisableAlarmWarningBroadcasts = 1,

      /// <summary>
      /// Description: Enable Alarm Warning broadcasts to Host
      /// </summary>
      EnableAlarmWarningBroadcasts = 0
    }

    /// <summary>
    /// Possible values for 'ModeCapacityMode'
    /// </summary>
    public enum ModeCapacityModeType : byte {
      /// <summary>
      /// Description: Report in 10mW or 10mWh
      /// </summary>
      ReportIn10mWOr10mWh = 1
    }

    /// <summary>
    /// Possible values for 'ModeChargeControllerEnabled'
    /// </summary>
    public enum ModeChargeControllerEnabledType : byte {
      /// <summary>
      /// Description: The internal charge control is enabled
      /// </summary>
      InternalChargeControlEnabled = 1,

      /// <summary>
      /// Description: The internal charge control is disabled
      /// </summary>
      InternalChargeControlDisabled = 0
    }

    /// <summary>
    /// Possible values for 'ModeChargerMode'
    /// </summary>
    public enum ModeChargerModeType : byte {
      /// <summary>
      /// Description: Disable Charging Voltage and Charging Current broadcasts
      /// </summary>
      DisableChargingVoltageAndChargingCurrentBroadcasts = 1,

      /// <summary>
      /// Description: Broadcast Charging Voltage and Charging Current
      /// </summary>
      EnableChargingVoltageAndChargingCurrentBroadcasts = 0
    }

    /// <summary>
    /// Possible values for 'ModeConditionFlag'
    /// </summary>
    public enum ModeConditionFlagType : byte {
      /// <summary>
      /// Description: The internal chemistry of the battery is judged not optimal
      /// </summary>
      ConditioningCycleRequested = 1,

      /// <summary>
      /// Description: The battery is in basically operational condition
      /// </summary>
      BatteryOK = 0
    }

    /// <summary>
    /// Possible values for 'ModeFuellCell'
    /// </summary>
    public enum ModeFuelCellType : byte {
      /// <summary>
      /// Description: This is a Fuel Cell
      /// </summary>
      FuelCell = 1
    }

    /// <summary>
    /// Possible values for 'ModePrimaryBatterySupport'
    /// </summary>
    public enum ModePrimaryBatterySupportType : byte {
      /// <summary>
      /// Description: The battery operating secondary role - primary or secondary battery support
      /// </summary>
      PrimaryOrSecondaryBatterySupport = 1,

      /// <summary>
      /// Description: The battery is not designed for primary or secondary role support
      /// </summary>
      NotSupported = 0
    }

    /// <summary>
    /// Possible values for 'ModePrimaryBattery'
    /// </summary>
    public enum ModePrimaryBatteryType : byte {
      /// <summary>
      /// Description: The battery is operating in its secondary role (i.e., secondary battery)
      /// </summary>
      BatteryOperatingInItSecondaryRole = 1,

      /// <summary>
      /// Description: The battery is operating in its primary role (i.e., as a primary battery)
      /// </summary>
      BatteryOperatingInItPrimaryRole = 0
    }

    /// <summary>
    /// Possible values for 'ModeSupported'
    /// </summary>
    public enum ModeSupportedType : byte {
      /// <summary>
      /// Description: InternalChargeController functionality is supported
      /// </summary>
      Supported = 1,

      /// <summary>
      /// Description: InternalChargeController functionality is not supported
      /// </summary>
      NotSupported = 0
    }

    /// <summary>
    /// Possible values for 'RemainingCapacityAlarm'
    /// </summary>
    public enum RemainingCapacityAlarmType : ushort {
      /// <summary>
      /// Description: Alarm is disabled (0)
      /// </summary>
      AlarmDisabled = 0
    }

    /// <summary>
    /// Possible values for 'RemainingTimeAlarm'
    /// </summary>
    public enum RemainingTimeAlarmType : ushort {
      /// <summary>
      /// Description: Alarm is disabled (0)
      /// </summary>
      AlarmDisabled = 0
    }

    /// <summary>
    /// Possible values for 'SpecificationInfoRevision'
    /// </summary>
    public enum SpecificationInfoRevisionType : byte {
      /// <summary>
      /// Description: Version 1.0. Revision 1.1
      /// </summary>
      Version1011 = 1
    }

    /// <summary>
    /// Possible values for 'SpecificationInfoVersion'
    /// </summary>
    public enum SpecificationInfoVersionType : byte {
      /// <summary>
      /// Description: Version 1.0
      /// </summary>
      Version10 = 1,

      /// <summary>
      /// Description: Version 1.1
      /// </summary>
      Version11 = 2,

      /// <summary>
      /// Description: Version 2 (Revision 1.1) with PEC
      /// </summary>
      Version11WithPEC = 3
    }

    /// <summary>
    /// Possible values for 'StartTime'
    /// </summary>
    public enum StartTimeType : ushort {
      /// <summary>
      /// Description: Can not predict
      /// </summary>
      CannotPredict = 65535
    }

    /// <summary>
    /// Possible values for 'StatusDischarging'
    /// </summary>
    public enum StatusDischargingType : byte {
      /// <summary>
      /// Description: The battery is discharging
      /// </summary>
      BatteryIsDischarging = 1,

      /// <summary>
      /// Description: The battery is operating in a charge state
      /// </summary>
      BatteryIsAcceptingAChargeCurrent = 0
    }

    /// <summary>
    /// Possible values for 'StatusErrorCode'
    /// </summary>
    public enum StatusErrorCodeType : byte {
      /// <summary>
      /// Description: No Error (OK)
      /// </summary>
      OK = 0,

      /// <summary>
      /// Description: Busy
      /// </summary>
      Busy = 1,

      /// <summary>
      /// Description: Reserved Command
      /// </summary>
      ReservedCommand = 2,

      /// <summary>
      /// Description: Unsupported Command
      /// </summary>
      UnsupportedCommand = 3,

      /// <summary>
      /// Description: Access Denied
      /// </summary>
      AccessDenied = 4,

      /// <summary>
      /// Description: Overflow/Underflow
      /// </summary>
      OverflowUnderflow = 5,

      /// <summary>
      /// Description: Bad Size
      /// </summary>
      BadSize = 6,

      /// <summary>
      /// Description: Unknown Error
      /// </summary>
      UnknownError = 7
    }

    /// <summary>
    /// Possible values for 'StatusFullyCharged'
    /// </summary>
    public enum StatusFullyChargedType : byte {
      /// <summary>
      /// Description: The battery is full and further charge is not required
      /// </summary>
      BatteryIsFullAndFurtherChargeIsNotRequired = 1,

      /// <summary>
      /// Description: The battery is no longer consider in a Fully Charged state
      /// </summary>
      BatteryIsNoLongerConsideredInAFullState = 0
    }

    /// <summary>
    /// Possible values for 'StatusFullyDischarged'
    /// </summary>
    public enum StatusFullyDischargedType : byte {
      /// <summary>
      /// Description: The battery capacity is depleted
      /// </summary>
      BatteryCapacityIsDepleted = 1,

      /// <summary>
      /// Description: The signaling of RelativeStateOfCharge()>20%
      /// </summary>
      RelativeStateOfCharge20 = 0
    }

    /// <summary>
    /// Possible values for 'StatusInitialized'
    /// </summary>
    public enum StatusInitializedType : byte {
      /// <summary>
      /// Description: The battery was first calibrated or configured at the time of manufacture
      /// </summary>
      FirstCalibratedOrConfiguredAtTimeOfManufacture = 1,

      /// <summary>
      /// Description: The calibration or configuration information in the battery has been lost and accuracy is significantly impaired
      /// </summary>
      CalibrationOrConfigurationInformationHasBeenLostAndAccurracyIsSignificantlyImpaired = 0
    }

    /// <summary>
    /// Possible values for 'StatusOverCharged'
    /// </summary>
    public enum StatusOverChargedType : byte {
      /// <summary>
      /// Description: The battery is fully charged and charging is complete
      /// </summary>
      BatteryIsFullyChargedAndChargingIsComplete = 1,

      /// <summary>
      /// Description: The battery is no longer being charged and charging is no longer detected
      /// </summary>
      ChargingIsNoLongerDetected = 0
    }

    /// <summary>
    /// Possible values for 'StatusOverTemp'
    /// </summary>
    public enum StatusOverTempType : byte {
      /// <summary>
      /// Description: Temperature is above the pre-set limit
      /// </summary>
      TemperatureIsAbovePreSetLimit = 1,

      /// <summary>
      /// Description: The battery temperature has dropped into an acceptable temperature range
      /// </summary>
      TemperatureDropsIntoAcceptableRange = 0
    }

    /// <summary>
    /// Possible values for 'StatusRemainingCapacity'
    /// </summary>
    public enum StatusRemainingCapacityType : byte {
      /// <summary>
      /// Description: RemainingCapacity()&lt;= RemainingCapacityAlarm()
      /// </summary>
      RemainingCapacityRemainingCapacityAlarm = 1,

      /// <summary>
      /// Description: RemainingCapacity()&lt;= RemainingCapacityAlarm() OR RemainingCapacityAlarm() = 0
      /// </summary>
      RemainingCapacityRemainingCapacityAlarmOrRemainingCapacityAlarm0 = 0
    }

    /// <summary>
    /// Possible values for 'StatusRemainingTime'
    /// </summary>
    public enum StatusRemainingTimeType : byte {
      /// <summary>
      /// Description: AverageTimeToEmpty &lt;= RemainingTimeAlarm
      /// </summary>
      AverageTimeToEmptyRemainingTimeAlarm = 1,

      /// <summary>
      /// Description: AverageTimeToEmpty &lt;= CapacityAlarm OR RemainingTimeAlarm=0
      /// </summary>
      AverageTimeToEmptyRemainingTimeAlarmOrRemainingTimeAlarm0 = 0
    }

    /// <summary>
    /// Possible values for 'StatusTerminateCharge'
    /// </summary>
    public enum StatusTerminateChargeType : byte {
      /// <summary>
      /// Description: Charging should suspend temporarily
      /// </summary>
      ChargingShouldSuspendTemporarily = 1,

      /// <summary>
      /// Description: The battery is no longer being charged and charging is no longer detected
      /// </summary>
      ChargingIsNoLongerDetected = 0
    }

    /// <summary>
    /// Possible values for 'StatusTerminateDischarge'
    /// </summary>
    public enum StatusTerminateDischargeType : byte {
      /// <summary>
      /// Description: The battery capacity is depleted
      /// </summary>
      BatteryCapacityDepleted = 1,

      /// <summary>
      /// Description: No discharge is detected
      /// </summary>
      DischargeIsNoLongerDetected = 0
    }

    /// <summary>
    /// Possible values for 'TotalRuntime'
    /// </summary>
    public enum TotalRuntimeType : ushort {
      /// <summary>
      /// Description: Maximum reporting count
      /// </summary>
      Value_65535 = 65535
    }
  }
}

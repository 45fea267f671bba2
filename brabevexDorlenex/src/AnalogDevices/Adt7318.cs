/*
 * Drives an ADT7318 chip over I2C through a DorlenexMaster built from a description file, and
 * exposes each device field as a typed property. The constructor loads the description for one
 * address, and __Init resolves 29 value groups into parallel tx and rx message arrays. Each
 * property's first argument is its slot in those arrays, and its string names a field inside that
 * group. Every getter transfers its group's rx message and then extracts one field. Every setter
 * edits one field of the group's tx message and either sends it at once or, with AutoFlush off,
 * marks the slot for a later Flush.
 */
using System;

using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.AnalogDevices
{
 public class Adt7318
 {
  /// <summary>
  /// Each enum's numeric values are the raw field values. Setters cast them to byte, and getters
  /// cast the raw uint back, so a raw value with no named member comes back as an unnamed enum
  /// value rather than throwing.
  /// </summary>
  public enum TypeControlConfiguration1IntOutput : byte{INTOutputEnabled=0x0,INTOutputDisabled=0x1}
  public enum TypeControlConfiguration1IntOutputPolarity : byte{ActiveLow=0x0,ActiveHigh=0x1}
  public enum TypeControlConfiguration1Monitoring : byte{StopMonitoring=0x0,StartMonitoring=0x1}
  public enum TypeControlConfiguration1PowerDown : byte{PowerUp=0x0,PowerDown=0x1}
  /// <summary>
  /// As with IntOutput and the interrupt mask enum, zero means enabled and one means disabled here,
  /// the reverse of StartMonitoring and PowerDown, which use one.
  /// </summary>
  public enum TypeControlConfiguration2Averaging : byte{AveragingEnabled=0x0,AveragingDisabled=0x1}
  public enum TypeControlConfiguration2ChannelSelection : byte{VDD=0x0,InternalTemperatureSensor=0x1,ExternalTemperatureSensor=0x2}
  public enum TypeControlConfiguration2Conversion : byte{RoundRobin=0x0,SingleChannel=0x1}
  public enum TypeControlConfiguration2SoftwareReset : byte{Default=0x0,SoftwareReset=0x1}
  public enum TypeControlConfiguration2Timeout : byte{SMBusTimeoutDisabled=0x0,SMBusTimeoutEnabled=0x1}
  public enum TypeControlConfiguration3DacAOutput : byte{NotProportional=0x0,Proportional=0x1}
  public enum TypeControlConfiguration3DacBOutput : byte{NotProportional=0x0,Proportional=0x1}
  public enum TypeControlConfiguration3Speed : byte{Value_14KHz=0x0,Value_225KHz=0x1}
  public enum TypeControlConfiguration3UpdatingDacOutputs : byte{LDACPin=0x0,DACLDACConfiguration=0x1}
  public enum TypeDacConfigurationBypass : byte{BypassReferenceBufferDisabled=0x0,BypassReferenceBufferEnabled=0x1}
  public enum TypeDacConfigurationRange : byte{Value_0VToVREF=0x0,Value_0VTo2VREF=0x1}
  /// <summary>
  /// The four modes use values 0 to 3, so this is the only enum in this group of configuration
  /// settings whose raw field cannot be a single bit.
  /// </summary>
  public enum TypeDacConfigurationUpdate : byte{MSBWriteToAnyDACRegisterGeneratesLDACCommandThatUpdatesThatDACOnly=0x0,MSBWriteToDACBOrDACDRegisterGeneratesLDACCommandThatUpdatesDACAAndDACBOrDACCAndDACDRespectively=0x1,MSBWriteToDACDRegisterGeneratesLDACCommandThatUpdatesAllFourDACs=0x2,LDACCommandGeneratedFromLDACRegister=0x3}
  public enum TypeInterruptMaskEnableDisable : byte{Enabled=0x0,Disabled=0x1}
  public enum TypeInterruptStatus : byte{NotSet=0x0,Set=0x1}
  /// <summary>
  /// Used only by the LDAC properties, which have setters and no getters, so these values can be
  /// written but never read back through this class.
  /// </summary>
  public enum TypeLdacConfigurationUpdate : byte{DoNotUpdate=0x0,Update=0x1}
  public enum TypeSpiLockStatus : byte{I2CInterface=0x0,SPIInterfaceLocked=0x1}

  /// <summary>
  /// Holds the search directory and binds the fixed description file to this object's address; the
  /// master builds its value groups from it.
  /// </summary>
  DorlenexMap               m_dorlenex_map;
  /// <summary>
  /// Every bus transfer goes through its TransferData, for reads and writes alike.
  /// </summary>
  DorlenexMaster            m_dorlenex_master;
  I2cAddress           m_i2c_addr;
  /// <summary>
  /// One write message per slot, 0 to 28. Setters modify these buffers in place, so field values
  /// persist in them between writes.
  /// </summary>
  DorlenexMasterMessageTx[] m_msgs_tx;
  /// <summary>
  /// Read messages in the same slots. It is typed as the base message class so that a slot could
  /// hold the tx object itself, but __Init passes process_call as false for every slot.
  /// </summary>
  DorlenexMasterMessage[]   m_msgs_rx;
  /// <summary>
  /// When true, each setter sends its slot immediately; the constructor starts it at true.
  /// </summary>
  bool                 m_tx_auto_flush;
  /// <summary>
  /// Pending-write flags per slot. They are set only while auto-flush is off and cleared by Flush.
  /// </summary>
  bool[]               m_tx_flush_needed;

  /// <summary>
  /// Only the directory comes from the caller. The file name is fixed and tied to i2c_addr in the
  /// map before the master is created from that map.
  /// </summary>
  public Adt7318(Board board, I2cAddress i2c_addr, string dorlenex_directory)
  {
   m_dorlenex_map = new DorlenexMap();
   m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
   m_dorlenex_map.SetDorlenexFile(i2c_addr, "adt7318.dorlenex");
   m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
   m_i2c_addr   = i2c_addr;
   m_tx_auto_flush = true;
   // Must run after the address and master are set, because it resolves value groups for
   // m_i2c_addr through m_dorlenex_master.
   __Init();
  }

  /// <summary>
  /// The five status flags share slot 0, but each getter does its own transfer, so reading all five
  /// takes five transfers and the flags may reflect different moments.
  /// </summary>
  public TypeInterruptStatus InterruptStatus1TINTTHIGH{get{return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_t_int__t_high");}}
  public TypeInterruptStatus InterruptStatus1TINTTLOW{get{return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_t_int__t_low");}}
  public TypeInterruptStatus InterruptStatus1TEXTTHIGH{get{return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_t_ext__t_high");}}
  public TypeInterruptStatus InterruptStatus1TEXTTLOW{get{return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_t_ext__t_low");}}
  public TypeInterruptStatus InterruptStatus1ExternalSensorFault{get{return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_external_sensor_fault");}}
  public TypeInterruptStatus InterruptStatus2VDDVHIGHVDDVLOW{get{return (TypeInterruptStatus)__GetValueUInt(1, "value__interrupt_status_2_v_dd__v_high__vdd__v_low");}}
  /// <summary>
  /// The raw unsigned count is divided by 146.142857; for example, a raw 482 gives about 3.298.
  /// This shares slot 2 with InternalTemperature, yet each property transfers separately.
  /// </summary>
  public double              VDD                    {get{return __GetValueUInt(2,                           "value__v_dd") / 146.142857;}}
  /// <summary>
  /// The raw value is read as signed and divided by 4, so results step by 0.25: raw 100 gives 25.0
  /// and raw -6 gives -1.5.
  /// </summary>
  public double              InternalTemperature    {get{return __GetValueInt(2,                           "value__internal_temperature") / 4.0;}}
  /// <summary>
  /// Uses the same quarter-step scaling as InternalTemperature, but from slot 3, which holds only
  /// this field.
  /// </summary>
  public double              ExternalTemperature    {get{return __GetValueInt(3,                           "value__external_temperature") / 4.0;}}
  /// <summary>
  /// The getter reads through the rx message and the setter writes through the tx message. With
  /// AutoFlush off, a read right after a set therefore returns the device's value, not the pending
  /// one.
  /// </summary>
  public byte                DACA                         {get{return (byte)__GetValueUInt(4, "value__dac_a");}                                                                                                                                                     set{__SetValueUInt(4, "value__dac_a",                             value);}}
  public byte                DACB                         {get{return (byte)__GetValueUInt(5, "value__dac_b");}                                                                                                                                                     set{__SetValueUInt(5, "value__dac_b",                             value);}}
  public byte                DACC                         {get{return (byte)__GetValueUInt(6, "value__dac_c");}                                                                                                                                                     set{__SetValueUInt(6, "value__dac_c",                             value);}}
  public byte                DACD                         {get{return (byte)__GetValueUInt(7, "value__dac_d");}                                                                                                                                                     set{__SetValueUInt(7, "value__dac_d",                             value);}}
  /// <summary>
  /// Slot 8 holds four control fields in one tx buffer. When any one is set, the others in that
  /// buffer keep what this object last stored or what SetDefaultData left; reads go to the separate
  /// rx message and never update it.
  /// </summary>
  public TypeControlConfiguration1Monitoring ControlConfiguration1Monitoring{get{return (TypeControlConfiguration1Monitoring)__GetValueUInt(8,  "value__control_configuration_1_monitoring");}                          set{__SetValueUInt(8, "value__control_configuration_1_monitoring",                 (byte)value);}}
  public TypeControlConfiguration1IntOutput ControlConfiguration1INTOutput{get{return (TypeControlConfiguration1IntOutput)__GetValueUInt(8, "value__control_configuration_1_int_output");}                                set{__SetValueUInt(8, "value__control_configuration_1_int_output",                  (byte)value);}}
  public TypeControlConfiguration1IntOutputPolarity ControlConfiguration1INTOutputPolarity{get{return (TypeControlConfiguration1IntOutputPolarity)__GetValueUInt(8, "value__control_configuration_1_int_output_polarity");} set{__SetValueUInt(8, "value__control_configuration_1_int_output_polarity",         (byte)value);}}
  public TypeControlConfiguration1PowerDown ControlConfiguration1PowerDown{get{return (TypeControlConfiguration1PowerDown)__GetValueUInt(8, "value__control_configuration_1_power_down");}                              set{__SetValueUInt(8, "value__control_configuration_1_power_down",                 (byte)value);}}
  /// <summary>
  /// Slot 9 works the same way for five fields, including SoftwareReset. A later write to any
  /// slot-9 field goes out with whatever SoftwareReset value this object last stored.
  /// </summary>
  public TypeControlConfiguration2ChannelSelection ControlConfiguration2ChannelSelection{get{return (TypeControlConfiguration2ChannelSelection)__GetValueUInt(9, "value__control_configuration_2_channel_selection");}    set{__SetValueUInt(9, "value__control_configuration_2_channel_selection",          (byte)value);}}
  public TypeControlConfiguration2Conversion ControlConfiguration2Conversion{get{return (TypeControlConfiguration2Conversion)__GetValueUInt(9, "value__control_configuration_2_conversion");}                         set{__SetValueUInt(9, "value__control_configuration_2_conversion",                 (byte)value);}}
  public TypeControlConfiguration2Averaging ControlConfiguration2Averaging{get{return (TypeControlConfiguration2Averaging)__GetValueUInt(9, "value__control_configuration_2_averaging");}                             set{__SetValueUInt(9, "value__control_configuration_2_averaging",                  (byte)value);}}
  public TypeControlConfiguration2Timeout ControlConfiguration2SMBusTimeout{get{return (TypeControlConfiguration2Timeout)__GetValueUInt(9, "value__control_configuration_2_smbus_timeout");}                       set{__SetValueUInt(9, "value__control_configuration_2_smbus_timeout",              (byte)value);}}
  public TypeControlConfiguration2SoftwareReset ControlConfiguration2SoftwareReset{get{return (TypeControlConfiguration2SoftwareReset)__GetValueUInt(9, "value__control_configuration_2_software_reset");}            set{__SetValueUInt(9, "value__control_configuration_2_software_reset",             (byte)value);}}
  /// <summary>
  /// Slot 10 shares one tx buffer among four fields in the same way as slots 8 and 9.
  /// </summary>
  public TypeControlConfiguration3Speed ControlConfiguration3Speed{get{return (TypeControlConfiguration3Speed)__GetValueUInt(10, "value__control_configuration_3_speed");}                                             set{__SetValueUInt(10,"value__control_configuration_3_speed",                     (byte)value);}}
  public TypeControlConfiguration3UpdatingDacOutputs ControlConfiguration3UpdatingOfDACOutputs{get{return (TypeControlConfiguration3UpdatingDacOutputs)__GetValueUInt(10, "value__control_configuration_3_updating_of_dac_outputs");} set{__SetValueUInt(10,"value__control_configuration_3_updating_of_dac_outputs", (byte)value);}}
  public TypeControlConfiguration3DacAOutput ControlConfiguration3DACAOutputProportionalToInternalTemperature{get{return (TypeControlConfiguration3DacAOutput)__GetValueUInt(10, "value__control_configuration_3_dac_a_output_proportional_to_internal_temperature");}  set{__SetValueUInt(10,"value__control_configuration_3_dac_a_output_proportional_to_internal_temperature", (byte)value);}}
  public TypeControlConfiguration3DacBOutput ControlConfiguration3DACBOutputProportionalToExternalTemperature{get{return (TypeControlConfiguration3DacBOutput)__GetValueUInt(10, "value__control_configuration_3_dac_b_output_proportional_to_external_temperature");}  set{__SetValueUInt(10,"value__control_configuration_3_dac_b_output_proportional_to_external_temperature", (byte)value);}}
  /// <summary>
  /// Slot 11 carries seven fields: four range settings, the update mode and two bypass settings,
  /// all kept together in one tx buffer.
  /// </summary>
  public TypeDacConfigurationRange DACConfigurationOutputRangeDACA{get{return (TypeDacConfigurationRange)__GetValueUInt(11, "value__dac_configuration_output_range_dac_a");}                                set{__SetValueUInt(11,"value__dac_configuration_output_range_dac_a", (byte)value);}}
  public TypeDacConfigurationRange DACConfigurationOutputRangeDACB{get{return (TypeDacConfigurationRange)__GetValueUInt(11, "value__dac_configuration_output_range_dac_b");}                                set{__SetValueUInt(11,"value__dac_configuration_output_range_dac_b", (byte)value);}}
  public TypeDacConfigurationRange DACConfigurationOutputRangeDACC{get{return (TypeDacConfigurationRange)__GetValueUInt(11, "value__dac_configuration_output_range_dac_c");}                                set{__SetValueUInt(11,"value__dac_configuration_output_range_dac_c", (byte)value);}}
  public TypeDacConfigurationRange DACConfigurationOutputRangeDACD{get{return (TypeDacConfigurationRange)__GetValueUInt(11, "value__dac_configuration_output_range_dac_d");}                                set{__SetValueUInt(11,"value__dac_configuration_output_range_dac_d", (byte)value);}}
  public TypeDacConfigurationUpdate  DACConfigurationUpdate{get{return (TypeDacConfigurationUpdate)__GetValueUInt(11, "value__dac_configuration_update");}                                              set{__SetValueUInt(11,"value__dac_configuration_update", (byte)value);}}
  public TypeDacConfigurationBypass  DACConfigurationVREFBypassDACAB{get{return (TypeDacConfigurationBypass)__GetValueUInt(11, "value__dac_configuration_v_ref_bypass_dac_a__b");}                              set{__SetValueUInt(11,"value__dac_configuration_v_ref_bypass_dac_a__b", (byte)value);}}
  public TypeDacConfigurationBypass  DACConfigurationVREFBypassDACCD{get{return (TypeDacConfigurationBypass)__GetValueUInt(11, "value__dac_configuration_v_ref_bypass_dac_c__d");}                              set{__SetValueUInt(11,"value__dac_configuration_v_ref_bypass_dac_c__d", (byte)value);}}
  /// <summary>
  /// Slot 12 has setters only. Its tx buffer keeps the earlier settings of the other three DACs
  /// between writes, since nothing reads the group back into it.
  /// </summary>
  public TypeLdacConfigurationUpdate LDACConfigurationDACA{                                                                                                                                                set{__SetValueUInt(12,"value__ldac_configuration_dac_a", (byte)value);}}
  public TypeLdacConfigurationUpdate LDACConfigurationDACB{                                                                                                                                                set{__SetValueUInt(12,"value__ldac_configuration_dac_b", (byte)value);}}
  public TypeLdacConfigurationUpdate LDACConfigurationDACC{                                                                                                                                                set{__SetValueUInt(12,"value__ldac_configuration_dac_c", (byte)value);}}
  public TypeLdacConfigurationUpdate LDACConfigurationDACD{                                                                                                                                                set{__SetValueUInt(12,"value__ldac_configuration_dac_d", (byte)value);}}
  /// <summary>
  /// Slot 13 holds five mask fields; per its enum, zero means Enabled.
  /// </summary>
  public TypeInterruptMaskEnableDisable InterruptMask1InternalTHIGH{get{return (TypeInterruptMaskEnableDisable)__GetValueUInt(13, "value__interrupt_mask_1_internal_t_high");}                                       set{__SetValueUInt(13, "value__interrupt_mask_1_internal_t_high", (byte)value);}}
  public TypeInterruptMaskEnableDisable InterruptMask1InternalTLOW{get{return (TypeInterruptMaskEnableDisable)__GetValueUInt(13, "value__interrupt_mask_1_internal_t_low");}                                        set{__SetValueUInt(13, "value__interrupt_mask_1_internal_t_low", (byte)value);}}
  public TypeInterruptMaskEnableDisable InterruptMask1ExternalTHIGH{get{return (TypeInterruptMaskEnableDisable)__GetValueUInt(13, "value__interrupt_mask_1_external_t_high");}                                       set{__SetValueUInt(13, "value__interrupt_mask_1_external_t_high", (byte)value);}}
  public TypeInterruptMaskEnableDisable InterruptMask1ExternalTLOW{get{return (TypeInterruptMaskEnableDisable)__GetValueUInt(13, "value__interrupt_mask_1_external_t_low");}                                        set{__SetValueUInt(13, "value__interrupt_mask_1_external_t_low", (byte)value);}}
  public TypeInterruptMaskEnableDisable InterruptMask1ExternalTemperatureFault{get{return (TypeInterruptMaskEnableDisable)__GetValueUInt(13, "value__interrupt_mask_1_external_temperature_fault");}                 set{__SetValueUInt(13, "value__interrupt_mask_1_external_temperature_fault", (byte)value);}}
  public TypeInterruptMaskEnableDisable InterruptMask2VDD{get{return (TypeInterruptMaskEnableDisable)__GetValueUInt(14, "value__interrupt_mask_2_v_dd");}                                                              set{__SetValueUInt(14, "value__interrupt_mask_2_v_dd", (byte)value);}}
  /// <summary>
  /// These offsets and the temperature limits are signed fields. The getter narrows the int to
  /// sbyte and the setter widens sbyte to int, so callers are limited to -128 to 127.
  /// </summary>
  public sbyte                       InternalTemperatureOffset{get{return (sbyte)__GetValueInt( 15, "value__internal_temperature_offset");}                                                                set{__SetValueInt( 15, "value__internal_temperature_offset", value);}}
  public sbyte                       ExternalTemperatureOffset{get{return (sbyte)__GetValueInt( 16, "value__external_temperature_offset");}                                                                set{__SetValueInt( 16, "value__external_temperature_offset", value);}}
  public sbyte                       InternalAnalogTemperatureOffset{get{return (sbyte)__GetValueInt( 17, "value__internal_analog_temperature_offset");}                                                  set{__SetValueInt( 17, "value__internal_analog_temperature_offset", value);}}
  public sbyte                       ExternalAnalogTemperatureOffset{get{return (sbyte)__GetValueInt( 18, "value__external_analog_temperature_offset");}                                                  set{__SetValueInt( 18, "value__external_analog_temperature_offset", value);}}
  /// <summary>
  /// Volts are multiplied by 36.4285714 and cast to uint, which truncates. For example, 3.3 becomes
  /// 120.21 and is stored as 120, which reads back as about 3.294.
  /// </summary>
  public double                      VDDVHIGHLimit{get{return __GetValueUInt(19, "value__v_dd_v_high_limit") / 36.4285714;}                                                                              set{__SetValueUInt(19, "value__v_dd_v_high_limit", (uint)(value * 36.4285714));}}
  /// <summary>
  /// Uses the same scaling and truncation as VDDVHIGHLimit, in its own slot 20.
  /// </summary>
  public double                      VDDVLOWLimit{get{return __GetValueUInt( 20,  "value__v_dd_v_low_limit") / 36.4285714;}                                                                              set{__SetValueUInt(20,"value__v_dd_v_low_limit",   (uint)(value * 36.4285714));}}
  /// <summary>
  /// The limits pass through unscaled, while the temperature readings are raw values divided by 4.
  /// </summary>
  public sbyte                       InternalTHIGHLimit{get{return (sbyte)__GetValueInt(21, "value__internal_t_high_limit");}                                                                            set{__SetValueInt(21, "value__internal_t_high_limit", value);}}
  public sbyte                       InternalTLOWLimit{get{return (sbyte)__GetValueInt(22, "value__internal_t_low_limit");}                                                                              set{__SetValueInt(22, "value__internal_t_low_limit", value);}}
  public sbyte                       ExternalTHIGHLimit{get{return (sbyte)__GetValueInt(23, "value__external_t_high_limit");}                                                                            set{__SetValueInt(23, "value__external_t_high_limit", value);}}
  public sbyte                       ExternalTLOWLimit{get{return (sbyte)__GetValueInt(24, "value__external_t_low_limit");}                                                                              set{__SetValueInt(24, "value__external_t_low_limit", value);}}
  /// <summary>
  /// The identification fields are read-only. Each read still performs a transfer, although nothing
  /// in this class writes them.
  /// </summary>
  public byte                        DeviceID{get{return (byte)__GetValueUInt(25, "value__device_id");}}
  public byte                        ManufacturerSID{get{return (byte)__GetValueUInt(26, "value__manufacturers_id");}}
  public byte                        SiliconRevisionVersion{get{return (byte)__GetValueUInt(27, "value__silicon_revision_version");}}
  /// <summary>
  /// Version and stepping share slot 27, but each getter transfers on its own.
  /// </summary>
  public byte                        SiliconRevisionStepping{get{return (byte)__GetValueUInt(27, "value__silicon_revision_stepping");}}
  public TypeSpiLockStatus           SPILockStatus{get{return (TypeSpiLockStatus)__GetValueUInt(28, "value__spi_lock_status");}}

  /// <summary>
  /// Looks up the group by id and builds both messages for slot idx. The id only selects the group;
  /// properties later name any field in it, which is why slot 8 is found through the monitoring
  /// field yet also serves three other control fields.
  /// </summary>
  void  __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
  {
   int i = value_groups.FindIndexById(id);
   // An id missing from the loaded description file fails here, during construction, rather than
   // on the first property access.
   if (i == -1) throw new Exception("This class has been created using an other version of the DORLENEX file.");
   m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[i]);
   // Without process_call, the read gets its own message on the same group, so the tx and rx
   // buffers stay independent.
   if (!process_call) m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[i]);
   else               m_msgs_rx[idx] = m_msgs_tx[idx];
  }

  /// <summary>
  /// The slot numbers assigned here must match the first argument every property passes; the arrays
  /// are sized 29 for slots 0 to 28.
  /// </summary>
  void  __Init()
  {
   // Groups are fetched for this address only, so the map must already bind the description file
   // to m_i2c_addr.
   DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
   m_msgs_tx            = new DorlenexMasterMessageTx[29];
   m_msgs_rx            = new DorlenexMasterMessage[29];
   m_tx_flush_needed    = new bool[29];
   __InitMsgs(value_groups, 0, "value__interrupt_status_1_t_int__t_high", false);
   __InitMsgs(value_groups, 1, "value__interrupt_status_2_v_dd__v_high__vdd__v_low", false);
   __InitMsgs(value_groups, 2, "value__v_dd", false);
   __InitMsgs(value_groups, 3, "value__external_temperature", false);
   __InitMsgs(value_groups, 4, "value__dac_a", false);
   __InitMsgs(value_groups, 5, "value__dac_b", false);
   __InitMsgs(value_groups, 6, "value__dac_c", false);
   __InitMsgs(value_groups, 7, "value__dac_d", false);
   __InitMsgs(value_groups, 8, "value__control_configuration_1_monitoring", false);
   __InitMsgs(value_groups, 9, "value__control_configuration_2_channel_selection", false);
   __InitMsgs(value_groups, 10, "value__control_configuration_3_speed", false);
   __InitMsgs(value_groups, 11, "value__dac_configuration_output_range_dac_a", false);
   __InitMsgs(value_groups, 12, "value__ldac_configuration_dac_a", false);
   __InitMsgs(value_groups, 13, "value__interrupt_mask_1_internal_t_high", false);
   __InitMsgs(value_groups, 14, "value__interrupt_mask_2_v_dd", false);
   __InitMsgs(value_groups, 15, "value__internal_temperature_offset", false);
   __InitMsgs(value_groups, 16, "value__external_temperature_offset", false);
   __InitMsgs(value_groups, 17, "value__internal_analog_temperature_offset", false);
   __InitMsgs(value_groups, 18, "value__external_analog_temperature_offset", false);
   __InitMsgs(value_groups, 19, "value__v_dd_v_high_limit", false);
   __InitMsgs(value_groups, 20, "value__v_dd_v_low_limit", false);
   __InitMsgs(value_groups, 21, "value__internal_t_high_limit", false);
   __InitMsgs(value_groups, 22, "value__internal_t_low_limit", false);
   __InitMsgs(value_groups, 23, "value__external_t_high_limit", false);
   __InitMsgs(value_groups, 24, "value__external_t_low_limit", false);
   __InitMsgs(value_groups, 25, "value__device_id", false);
   __InitMsgs(value_groups, 26, "value__manufacturers_id", false);
   __InitMsgs(value_groups, 27, "value__silicon_revision_version", false);
   __InitMsgs(value_groups, 28, "value__spi_lock_status", false);
   // Runs before any setter can touch a field, so whatever SetDefaultData puts in each tx message
   // is what untouched fields of that group carry in later writes.
   foreach (DorlenexMasterMessageTx msg in m_msgs_tx) msg.SetDefaultData();
  }

  /// <summary>
  /// Repeated sets to one slot while deferred collapse into a single later transfer that carries
  /// the latest values of all its fields.
  /// </summary>
  void __TransferDataTx(int idx)
  {
   if (m_tx_auto_flush) m_dorlenex_master.TransferData(m_msgs_tx[idx]);
   else                 m_tx_flush_needed[idx] = true;
  }

  /// <summary>
  /// There is no cached read: every call transfers the rx message first and then extracts field id
  /// as unsigned.
  /// </summary>
  uint __GetValueUInt(int idx, string id)
  {
   m_dorlenex_master.TransferData(m_msgs_rx[idx]);
   return m_msgs_rx[idx].get_DataAsUInt(id);
  }
  void __SetValueUInt(int idx, string id, uint  value)
  {
   m_msgs_tx[idx].set_DataAsUInt(id, value);
   __TransferDataTx(idx);
  }
  /// <summary>
  /// Same as __GetValueUInt, but extracts the field as a signed int; the temperatures, offsets and
  /// limits use it.
  /// </summary>
  int __GetValueInt(int idx, string id)
  {
   m_dorlenex_master.TransferData(m_msgs_rx[idx]);
   return m_msgs_rx[idx].get_DataAsInt(id);
  }
  void __SetValueInt(int idx,  string id, int   value)
  {
   m_msgs_tx[idx].set_DataAsInt(id, value);
   __TransferDataTx(idx);
  }
  /// <summary>
  /// Sends pending slots in ascending slot order, not in call order. For example, setting DACB
  /// (slot 5), then ControlConfiguration1Monitoring (slot 8), then DACA (slot 4) sends slots 4, 5,
  /// 8.
  /// </summary>
  public void Flush()
  {
   for (int idx=0; idx<m_tx_flush_needed.Length; idx++)
   {
    if (m_tx_flush_needed[idx])
    {
     m_dorlenex_master.TransferData(m_msgs_tx[idx]);
     // The flag is cleared only after the transfer returns, so if TransferData throws, the flag
     // stays set and a later Flush retries that slot.
     m_tx_flush_needed[idx] = false;
    }
   }
  }
  /// <summary>
  /// Setting it false defers setters; setting it true flushes everything pending, so re-enabling
  /// leaves no deferred write behind.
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
    // Runs on every assignment of true, even when it was already true, so it also sends any slots
    // still flagged.
    if (m_tx_auto_flush) Flush();
   }
  }
 }
}

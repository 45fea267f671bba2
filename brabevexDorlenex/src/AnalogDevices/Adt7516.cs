/*
 * Exposes the registers of one device at a single I2C address as typed properties, driven by a
 * DORLENEX description file that defines its value groups. The constructor loads that file through
 * a DorlenexMap and a DorlenexMaster, then __Init binds each group id to a slot index from 0 to 34
 * and builds a transmit message and a receive message for every slot. Each property getter
 * performs a bus read of its whole slot and extracts one named field. Each setter writes one field
 * into the slot's persistent transmit buffer, then either sends the whole slot at once or marks it
 * dirty for Flush. Properties that share a slot index share one message, so a write to one field
 * also resends the buffered values of the other fields in that slot.
 */
using System;

namespace brabevex.Dorlenex.AnalogDevices {
  public class Adt7516 {
    /// <summary>
    /// Holds the directory list and the binding of the device address to its DORLENEX file. The
    /// master is built from this map and resolves value groups through it.
    /// </summary>
    private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map               = null;
    private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master         = null;
    private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr          = null;
    /// <summary>
    /// Transmit messages indexed by slot. Each keeps its buffer across calls, so fields the caller
    /// has not set keep their default or last-set value and are sent again with every write to that
    /// slot.
    /// </summary>
    private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx = null;
    /// <summary>
    /// Receive messages for the same slots. The array uses the base message type so a slot could
    /// reuse its transmit message, but every slot built by __Init gets its own receive object.
    /// </summary>
    private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx   = null;
    /// <summary>
    /// Starts false, but the constructor switches it on before __Init. A new instance therefore
    /// sends each write immediately until AutoFlush is set to false.
    /// </summary>
    private bool m_tx_auto_flush = false;
    /// <summary>
    /// One dirty mark per slot. A mark is set only while auto-flush is off and is cleared by Flush
    /// after that slot has been sent.
    /// </summary>
    private bool[] m_tx_flush_needed = null;
    /// <summary>
    /// The caller chooses only the directory; the file name is fixed and bound to the given
    /// address. The map must be filled before the master is built from it, and m_i2c_addr must be
    /// set before __Init, which looks groups up by that address.
    /// </summary>
    public Adt7516(   brabevex.I2cApi.DotNet.Board board
                    , brabevex.I2cApi.DotNet.I2cAddress i2c_addr
                    , string dorlenex_directory
                  ) {
      m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add( dorlenex_directory );
      m_dorlenex_map.SetDorlenexFile( i2c_addr, "adt7516.dorlenex" );
      m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
      m_i2c_addr = i2c_addr;
      m_tx_auto_flush = true;
      __Init();
    }

    // Interrupt Status 1:T_INT == T_HIGH, T_INT == T_LOW, T_EXT == T_HIGH, T_EXT == T_LOW, External Sensor Fault, AIN2, AIN3, AIN4 (0x010)
    public enum TypeInterruptStatus : byte {
      NotSet = 0x00, // Not set to high
      Set = 0x01,    // Set to high
    }
    /// <summary>
    /// Each interrupt-status getter reads all of slot 0 over the bus and returns one field.
    /// Checking all eight flags costs eight transfers, and the flags may come from different
    /// moments. The enum cast does not check the raw value against the two listed members.
    /// </summary>
    public TypeInterruptStatus InterruptStatus1TINTTHIGH {
      get { return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_t_int__t_high"); }
    }
    public TypeInterruptStatus InterruptStatus1TINTTLOW {
      get { return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_t_int__t_low"); }
    }
    public TypeInterruptStatus InterruptStatus1TEXTTHIGHAIN1VHIGHAIN1VLOW {
      get { return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_t_ext__t_high__ain1__v_high__ain1__v_low"); }
    }
    public TypeInterruptStatus InterruptStatus1TEXTTLOW {
      get { return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_t_ext__t_low"); }
    }
    public TypeInterruptStatus InterruptStatus1ExternalSensorFault {
      get { return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_external_sensor_fault"); }
    }
    public TypeInterruptStatus InterruptStatus1AIN2VHIGHAIN2VLOW {
      get { return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_ain2__v_high__ain2__v_low"); }
    }
    public TypeInterruptStatus InterruptStatus1AIN3VHIGHAIN3VLOW {
      get { return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_ain3__v_high__ain3__v_low"); }
    }
    public TypeInterruptStatus InterruptStatus1AIN4VHIGHAIN4VLOW {
      get { return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_ain4__v_high__ain4__v_low"); }
    }

    // Interrupt Status 2:VDD == V_HIGH, VDD == V_LOW (0x011)
    public TypeInterruptStatus InterruptStatus2VDDVHIGHVDDVLOW {
      get { return (TypeInterruptStatus)__GetValueUInt(1, "value__interrupt_status_2_v_dd__v_high__vdd__v_low"); }
    }

    // VDD value in V (0x012)
    public double VDD {
      // Divides the raw count by a fixed scale: a raw 480 gives 480 / 146.142857 ≈ 3.284 V. VDD
      // and InternalTemperature share slot 2, but each getter does its own transfer.
      get { return (double)__GetValueUInt(2, "value__v_dd")/146.142857; }
    }

    // Internal Temperature in °C (0x013)
    public double InternalTemperature {
      // The field is read as signed and divided by 4, so it counts quarter degrees: raw 100 gives
      // 25.0 °C and raw -40 gives -10.0 °C.
      get { return (double)__GetValueInt(2, "value__internal_temperature")/4.0; }
    }

    // External Temperature (AIN1) in °C (0x014)
    public double ExternalTemperatureAIN1 {
      // Shares slot 3 with AIN2, AIN3 and AIN4 and uses the same quarter-degree scaling as
      // InternalTemperature, so one raw step is 0.25 °C.
      get { return (double)__GetValueInt(3, "value__external_temperature__ain1")/4.0; }
    }

    // AIN2 in volts (0x014)
    public UInt16 AIN2 {
      // Returns the unscaled field value from slot 3, narrowed from UInt32 to UInt16 by the cast.
      // No conversion to volts is applied here.
      get { return (UInt16)__GetValueUInt(3, "value__ain2"); }
    }

    // AIN3 in volts (0x014)
    public UInt16 AIN3 {
      get { return (UInt16)__GetValueUInt(3, "value__ain3"); }
    }

    // AIN4 in volts (0x015)
    public UInt16 AIN4 {
      get { return (UInt16)__GetValueUInt(3, "value__ain4"); }
    }

    // DAC DATA in count 10-bit right-justified format, user programmable. (0x018)
    public UInt16 DACA {
      // Reads come from the bus, while writes go to a separate transmit buffer. A value set with
      // auto-flush off is not seen by this getter until Flush sends it.
      get { return (UInt16)__GetValueUInt(4, "value__dac_a"); }
      set { __SetValueUInt(4, "value__dac_a", value); }
    }

    // DAC DATA in count 10-bit right-justified format, user programmable. (0x019)
    public UInt16 DACB {
      get { return (UInt16)__GetValueUInt(5, "value__dac_b"); }
      set { __SetValueUInt(5, "value__dac_b", value); }
    }

    // DAC DATA in count 10-bit right-justified format, user programmable. (0x01A)
    public UInt16 DACC {
      // Each DAC value has its own slot, 4 to 7, so setting one DAC sends only that slot's
      // message.
      get { return (UInt16)__GetValueUInt(6, "value__dac_c"); }
      set { __SetValueUInt(6, "value__dac_c", value); }
    }

    // DAC DATA in count 10-bit right-justified format, user programmable. (0x01B)
    public UInt16 DACD {
      get { return (UInt16)__GetValueUInt(7, "value__dac_d"); }
      set { __SetValueUInt(7, "value__dac_d", value); }
    }

    // Monitoring (0x01C)
    public enum TypeControlConfiguration1Monitoring : byte {
      StopMonitoring = 0x00,
      StartMonitoring = 0x01,
    }
    /// <summary>
    /// Slot 8 carries all six Control Configuration 1 fields. Setting any one of them sends the
    /// whole slot, with the other five taken from the transmit buffer rather than from the receive
    /// message the getters fill.
    /// </summary>
    public TypeControlConfiguration1Monitoring ControlConfiguration1Monitoring {
      get { return (TypeControlConfiguration1Monitoring)__GetValueUInt(8, "value__control_configuration_1_monitoring"); }
      set { __SetValueUInt(8, "value__control_configuration_1_monitoring", (byte)value); }
    }

    // AIN/TDM Selection (0x01C)
    public enum TypeControlConfiguration1AinTdmSelection : byte {
      AIN1AndAIN2 = 0x00,
      Reserved = 0x01,
      ExternalTDM = 0x02,
    }
    /// <summary>
    /// To change several slot-8 fields in one transfer, set AutoFlush to false, assign them, then
    /// call Flush or set AutoFlush back to true. Otherwise each assignment is a separate write of
    /// the full slot.
    /// </summary>
    public TypeControlConfiguration1AinTdmSelection ControlConfiguration1Pin7Pin8 {
      get { return (TypeControlConfiguration1AinTdmSelection)__GetValueUInt(8, "value__control_configuration_1_pin_7__pin_8"); }
      set { __SetValueUInt(8, "value__control_configuration_1_pin_7__pin_8", (byte)value); }
    }

    // LDAC/AIN3 Select (0x01C)
    public enum TypeControlConfiguration1LdacAin3 : byte {
      LDAC = 0x00,
      AIN3 = 0x01,
    }
    public TypeControlConfiguration1LdacAin3 ControlConfiguration1LDACAIN3 {
      get { return (TypeControlConfiguration1LdacAin3)__GetValueUInt(8, "value__control_configuration_1_ldac__ain3"); }
      set { __SetValueUInt(8, "value__control_configuration_1_ldac__ain3", (byte)value); }
    }

    // INT Output (0x01C)
    public enum TypeControlConfiguration1IntOutput : byte {
      INTOutputEnabled = 0x00,
      INTOutputDisabled = 0x01,
    }
    public TypeControlConfiguration1IntOutput ControlConfiguration1INTOutput {
      get { return (TypeControlConfiguration1IntOutput)__GetValueUInt(8, "value__control_configuration_1_int_output"); }
      set { __SetValueUInt(8, "value__control_configuration_1_int_output", (byte)value); }
    }

    // INT Output Polarity (0x01C)
    public enum TypeControlConfiguration1IntOutputPolarity : byte {
      ActiveLow = 0x00,
      ActiveHigh = 0x01,
    }
    public TypeControlConfiguration1IntOutputPolarity ControlConfiguration1INTOutputPolarity {
      get { return (TypeControlConfiguration1IntOutputPolarity)__GetValueUInt(8, "value__control_configuration_1_int_output_polarity"); }
      set { __SetValueUInt(8, "value__control_configuration_1_int_output_polarity", (byte)value); }
    }

    // Power Down (0x01C)
    public enum TypeControlConfiguration1PowerDown : byte {
      PowerUp = 0x00,
      PowerDown = 0x01,
    }
    public TypeControlConfiguration1PowerDown ControlConfiguration1PowerDown {
      get { return (TypeControlConfiguration1PowerDown)__GetValueUInt(8, "value__control_configuration_1_power_down"); }
      set { __SetValueUInt(8, "value__control_configuration_1_power_down", (byte)value); }
    }

    // Channel Selection (0x01D)
    public enum TypeControlConfiguration2ChannelSelection : byte {
      VDD = 0x00,  // Channel 0 only.
      InternalTemperatureSensor = 0x01,  // Channel 1 only.
      ExternalTemperatureSensorAIN1 = 0x02,  // Channel 2 only.
      AIN2 = 0x03,  // Channel 3 only.
      AIN3 = 0x04,  // Channel 4 only.
      AIN4 = 0x05,  // Channel 5 only.
    }
    /// <summary>
    /// Slot 9 groups channel selection, conversion mode, averaging, SMBus timeout and software
    /// reset. Any of these setters also resends whatever value the software-reset field holds in
    /// the transmit buffer.
    /// </summary>
    public TypeControlConfiguration2ChannelSelection ControlConfiguration2ChannelSelection {
      get { return (TypeControlConfiguration2ChannelSelection)__GetValueUInt(9, "value__control_configuration_2_channel_selection"); }
      set { __SetValueUInt(9, "value__control_configuration_2_channel_selection", (byte)value); }
    }

    // Conversion (0x01D)
    public enum TypeControlConfiguration2Conversion : byte {
      RoundRobin = 0x00,
      SingleChannel = 0x01,
    }
    public TypeControlConfiguration2Conversion ControlConfiguration2Conversion {
      get { return (TypeControlConfiguration2Conversion)__GetValueUInt(9, "value__control_configuration_2_conversion"); }
      set { __SetValueUInt(9, "value__control_configuration_2_conversion", (byte)value); }
    }

    // Averaging (0x01D)
    public enum TypeControlConfiguration2Averaging : byte {
      AveragingEnabled = 0x00,
      AveragingDisabled = 0x01,
    }
    public TypeControlConfiguration2Averaging ControlConfiguration2Averaging {
      get { return (TypeControlConfiguration2Averaging)__GetValueUInt(9, "value__control_configuration_2_averaging"); }
      set { __SetValueUInt(9, "value__control_configuration_2_averaging", (byte)value); }
    }

    // SMBus Timeout (0x01D)
    public enum TypeControlConfiguration2Timeout : byte {
      SMBusTimeoutDisabled = 0x00,
      SMBusTimeoutEnabled = 0x01,
    }
    public TypeControlConfiguration2Timeout ControlConfiguration2SMBusTimeout {
      get { return (TypeControlConfiguration2Timeout)__GetValueUInt(9, "value__control_configuration_2_smbus_timeout"); }
      set { __SetValueUInt(9, "value__control_configuration_2_smbus_timeout", (byte)value); }
    }

    // Software Reset (0x01D)
    public enum TypeControlConfiguration2SoftwareReset : byte {
      Default = 0x00,
      SoftwareReset = 0x01,
    }
    /// <summary>
    /// Once SoftwareReset has been assigned, the transmit buffer keeps that value. Later writes to
    /// any slot-9 field send it again until Default is assigned.
    /// </summary>
    public TypeControlConfiguration2SoftwareReset ControlConfiguration2SoftwareReset {
      get { return (TypeControlConfiguration2SoftwareReset)__GetValueUInt(9, "value__control_configuration_2_software_reset"); }
      set { __SetValueUInt(9, "value__control_configuration_2_software_reset", (byte)value); }
    }

    // Speed (0x01E)
    public enum TypeControlConfiguration3Speed : byte {
      Value_14KHz = 0x00,  // 14KSPS (14.4 KSPS w/avrg disabled).
      Value_225KHz = 0x01,  // 225KSPS.
    }
    public TypeControlConfiguration3Speed ControlConfiguration3Speed {
      // Slot 10 holds all six Control Configuration 3 fields and follows the same shared-buffer
      // rule as slots 8 and 9.
      get { return (TypeControlConfiguration3Speed)__GetValueUInt(10, "value__control_configuration_3_speed"); }
      set { __SetValueUInt(10, "value__control_configuration_3_speed", (byte)value); }
    }

    // Resolution (0x01E)
    public enum TypeControlConfiguration3Resolution : byte {
      Value_8Bit = 0x00,
      Value_10Bit = 0x01,
    }
    public TypeControlConfiguration3Resolution ControlConfiguration3Resolution {
      get { return (TypeControlConfiguration3Resolution)__GetValueUInt(10, "value__control_configuration_3_resolution"); }
      set { __SetValueUInt(10, "value__control_configuration_3_resolution", (byte)value); }
    }

    // Updating of DAC Outputs (0x01E)
    public enum TypeControlConfiguration3UpdatingDacOutputs : byte {
      LDACPin = 0x00,  // DAC registers updated by LDAC pin.
      DACLDACConfiguration = 0x01,  // DAC registers updated according to DAC_LDAC_CONFIGURATION register.
    }
    public TypeControlConfiguration3UpdatingDacOutputs ControlConfiguration3UpdatingOfDACOutputs {
      get { return (TypeControlConfiguration3UpdatingDacOutputs)__GetValueUInt(10, "value__control_configuration_3_updating_of_dac_outputs"); }
      set { __SetValueUInt(10, "value__control_configuration_3_updating_of_dac_outputs", (byte)value); }
    }

    // ADC Reference (0x01E)
    public enum TypeControlConfiguration3AdcReference : byte {
      InternalVREF = 0x00,
      VDD = 0x01,
    }
    public TypeControlConfiguration3AdcReference ControlConfiguration3ADCReference {
      get { return (TypeControlConfiguration3AdcReference)__GetValueUInt(10, "value__control_configuration_3_adc_reference"); }
      set { __SetValueUInt(10, "value__control_configuration_3_adc_reference", (byte)value); }
    }

    // Select DAC A output proportional to internal temperature (0x01E)
    public enum TypeControlConfiguration3DacAOutput : byte {
      NotProportional = 0x00,
      Proportional = 0x01,
    }
    public TypeControlConfiguration3DacAOutput ControlConfiguration3DACAOutputProportionalToInternalTemperature {
      get { return (TypeControlConfiguration3DacAOutput)__GetValueUInt(10, "value__control_configuration_3_dac_a_output_proportional_to_internal_temperature"); }
      set { __SetValueUInt(10, "value__control_configuration_3_dac_a_output_proportional_to_internal_temperature", (byte)value); }
    }

    // Select DAC B output proportional to external temperature (0x01E)
    public enum TypeControlConfiguration3DacBOutput : byte {
      NotProportional = 0x00,
      Proportional = 0x01,
    }
    public TypeControlConfiguration3DacBOutput ControlConfiguration3DACBOutputProportionalToExternalTemperature {
      get { return (TypeControlConfiguration3DacBOutput)__GetValueUInt(10, "value__control_configuration_3_dac_b_output_proportional_to_external_temperature"); }
      set { __SetValueUInt(10, "value__control_configuration_3_dac_b_output_proportional_to_external_temperature", (byte)value); }
    }

    // Output range set for DAC A (0x01F)
    public enum TypeDacConfigurationRange : byte {
      Value_0VToVREF = 0x00,
      Value_0VTo2VREF = 0x01,
    }
    public TypeDacConfigurationRange DACConfigurationOutputRangeDACA {
      // The four output-range fields and DACConfigurationUpdate all live in slot 11, so changing
      // one range resends the other three and the update mode.
      get { return (TypeDacConfigurationRange)__GetValueUInt(11, "value__dac_configuration_output_range_dac_a"); }
      set { __SetValueUInt(11, "value__dac_configuration_output_range_dac_a", (byte)value); }
    }

    // Output range set for DAC B (0x01F)
    public TypeDacConfigurationRange DACConfigurationOutputRangeDACB {
      get { return (TypeDacConfigurationRange)__GetValueUInt(11, "value__dac_configuration_output_range_dac_b"); }
      set { __SetValueUInt(11, "value__dac_configuration_output_range_dac_b", (byte)value); }
    }

    // Output range set for DAC C (0x01F)
    public TypeDacConfigurationRange DACConfigurationOutputRangeDACC {
      get { return (TypeDacConfigurationRange)__GetValueUInt(11, "value__dac_configuration_output_range_dac_c"); }
      set { __SetValueUInt(11, "value__dac_configuration_output_range_dac_c", (byte)value); }
    }

    // Output range set for DAC D (0x01F)
    public TypeDacConfigurationRange DACConfigurationOutputRangeDACD {
      get { return (TypeDacConfigurationRange)__GetValueUInt(11, "value__dac_configuration_output_range_dac_d"); }
      set { __SetValueUInt(11, "value__dac_configuration_output_range_dac_d", (byte)value); }
    }

    // Set Update (0x01F)
    public enum TypeDacConfigurationUpdate : byte {
      MSBWriteToAnyDACRegisterGeneratesLDACCommandThatUpdatesThatDACOnly = 0x00,
      MSBWriteToDACBOrDACDRegisterGeneratesLDACCommandThatUpdatesDACAAndDACBOrDACCAndDACDRespectively = 0x01,
      MSBWriteToDACDRegisterGeneratesLDACCommandThatUpdatesAllFourDACs = 0x02,
      LDACCommandGeneratedFromLDACRegister = 0x03,
    }
    public TypeDacConfigurationUpdate DACConfigurationUpdate {
      get { return (TypeDacConfigurationUpdate)__GetValueUInt(11, "value__dac_configuration_update"); }
      set { __SetValueUInt(11, "value__dac_configuration_update", (byte)value); }
    }

    // DAC A Update (0x020)
    public enum TypeLdacConfigurationUpdate : byte {
      DoNotUpdate = 0x00,
      Update = 0x01,
    }
    /// <summary>
    /// The slot-12 properties have setters only, so the transmit buffer is the only record of what
    /// was last asked for. Setting one DAC's flag resends the other three flags and both reference
    /// fields from the buffer.
    /// </summary>
    public TypeLdacConfigurationUpdate LDACConfigurationDACA {
      set { __SetValueUInt(12, "value__ldac_configuration_dac_a", (byte)value); }
    }

    // DAC B Update (0x020)
    public TypeLdacConfigurationUpdate LDACConfigurationDACB {
      set { __SetValueUInt(12, "value__ldac_configuration_dac_b", (byte)value); }
    }

    // DAC C Update (0x020)
    public TypeLdacConfigurationUpdate LDACConfigurationDACC {
      set { __SetValueUInt(12, "value__ldac_configuration_dac_c", (byte)value); }
    }

    // DAC D Update (0x020)
    public TypeLdacConfigurationUpdate LDACConfigurationDACD {
      set { __SetValueUInt(12, "value__ldac_configuration_dac_d", (byte)value); }
    }

    // DAC A and DAC B Reference (0x020)
    public enum TypeLdacConfigurationReference : byte {
      ExternalVREF = 0x00,
      InternelVREF = 0x01,
    }
    /// <summary>
    /// Shares slot 12 with the four update flags, so each assignment also resends those flags as
    /// they stand in the buffer.
    /// </summary>
    public TypeLdacConfigurationReference LDACConfigurationReferenceDACAB {
      set { __SetValueUInt(12, "value__ldac_configuration_reference_dac_a__b", (byte)value); }
    }

    // DAC C and DAC D Reference (0x020)
    public TypeLdacConfigurationReference LDACConfigurationReferenceDACCD {
      set { __SetValueUInt(12, "value__ldac_configuration_reference_dac_c__d", (byte)value); }
    }

    // Interrupt Mask 1 (0x021)
    public enum TypeInterruptMaskEnableDisable : byte {
      Enabled = 0x00,
      Disabled = 0x01,
    }
    /// <summary>
    /// Slot 13 holds all eight Interrupt Mask 1 fields, and every assignment writes all of them
    /// together.
    /// </summary>
    public TypeInterruptMaskEnableDisable InterruptMask1InternalTHIGH {
      get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(13, "value__interrupt_mask_1_internal_t_high"); }
      set { __SetValueUInt(13, "value__interrupt_mask_1_internal_t_high", (byte)value); }
    }
    public TypeInterruptMaskEnableDisable InterruptMask1InternalTLOW {
      get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(13, "value__interrupt_mask_1_internal_t_low"); }
      set { __SetValueUInt(13, "value__interrupt_mask_1_internal_t_low", (byte)value); }
    }
    public TypeInterruptMaskEnableDisable InterruptMask1ExternalTHIGHAIN1 {
      get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(13, "value__interrupt_mask_1_external_t_high__ain1"); }
      set { __SetValueUInt(13, "value__interrupt_mask_1_external_t_high__ain1", (byte)value); }
    }
    public TypeInterruptMaskEnableDisable InterruptMask1ExternalTLOW {
      get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(13, "value__interrupt_mask_1_external_t_low"); }
      set { __SetValueUInt(13, "value__interrupt_mask_1_external_t_low", (byte)value); }
    }
    public TypeInterruptMaskEnableDisable InterruptMask1ExternalTemperatureFault {
      get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(13, "value__interrupt_mask_1_external_temperature_fault"); }
      set { __SetValueUInt(13, "value__interrupt_mask_1_external_temperature_fault", (byte)value); }
    }
    public TypeInterruptMaskEnableDisable InterruptMask1AIN2 {
      get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(13, "value__interrupt_mask_1_ain2"); }
      set { __SetValueUInt(13, "value__interrupt_mask_1_ain2", (byte)value); }
    }
    public TypeInterruptMaskEnableDisable InterruptMask1AIN3 {
      get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(13, "value__interrupt_mask_1_ain3"); }
      set { __SetValueUInt(13, "value__interrupt_mask_1_ain3", (byte)value); }
    }
    public TypeInterruptMaskEnableDisable InterruptMask1AIN4 {
      get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(13, "value__interrupt_mask_1_ain4"); }
      set { __SetValueUInt(13, "value__interrupt_mask_1_ain4", (byte)value); }
    }

    // Interrupt Mask 2 (0x022)
    public TypeInterruptMaskEnableDisable InterruptMask2VDD {
      // The only field in slot 14, so this write carries nothing else.
      get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(14, "value__interrupt_mask_2_v_dd"); }
      set { __SetValueUInt(14, "value__interrupt_mask_2_v_dd", (byte)value); }
    }

    // Internal Temperature Offset (0x023)
    public SByte InternalTemperatureOffset {
      // The SByte widens to Int32 for __SetValueInt, and the getter narrows the signed field back
      // with an SByte cast. Only values from -128 to 127 can pass through.
      get { return (SByte)__GetValueInt(15, "value__internal_temperature_offset"); }
      set { __SetValueInt(15, "value__internal_temperature_offset", value); }
    }

    // External Temperature Offset (0x024)
    public SByte ExternalTemperatureOffset {
      get { return (SByte)__GetValueInt(16, "value__external_temperature_offset"); }
      set { __SetValueInt(16, "value__external_temperature_offset", value); }
    }

    // Internal Analog Temperature Offset (0x024)
    public SByte InternalAnalogTemperatureOffset {
      get { return (SByte)__GetValueInt(17, "value__internal_analog_temperature_offset"); }
      set { __SetValueInt(17, "value__internal_analog_temperature_offset", value); }
    }

    // External Analog Temperature Offset (0x024)
    public SByte ExternalAnalogTemperatureOffset {
      get { return (SByte)__GetValueInt(18, "value__external_analog_temperature_offset"); }
      set { __SetValueInt(18, "value__external_analog_temperature_offset", value); }
    }

    // VDD, V_HIGH Limit in volts (0x025)
    public double VDDVHIGHLimit {
      get { return (double)__GetValueUInt(19, "value__v_dd_v_high_limit")/36.4285714; }
      // The raw count is volts × 36.4285714, truncated by the UInt32 cast. For example, 3.6 V
      // gives 131.14, which is sent as 131 and reads back as about 3.596 V, so a value does not
      // round-trip exactly.
      set { __SetValueUInt(19, "value__v_dd_v_high_limit", (UInt32)(value*36.4285714)); }
    }

    // VDD, V_LOW Limit in volts (0x026)
    public double VDDVLOWLimit {
      // Uses the same scaling and truncation as VDDVHIGHLimit, but in its own slot 20.
      get { return (double)__GetValueUInt(20, "value__v_dd_v_low_limit")/36.4285714; }
      set { __SetValueUInt(20, "value__v_dd_v_low_limit", (UInt32)(value*36.4285714)); }
    }

    // Internal T_HIGH Limit in °C (0x027)
    public SByte InternalTHIGHLimit {
      // Whole degrees with no scaling, unlike the quarter-degree temperature readings. The range
      // is that of SByte.
      get { return (SByte)__GetValueInt(21, "value__internal_t_high_limit"); }
      set { __SetValueInt(21, "value__internal_t_high_limit", value); }
    }

    // Internal T_LOW Limit in °C (0x028)
    public SByte InternalTLOWLimit {
      get { return (SByte)__GetValueInt(22, "value__internal_t_low_limit"); }
      set { __SetValueInt(22, "value__internal_t_low_limit", value); }
    }

    // External T_HIGH(AIN1) and AIN1 V_HIGH Limits in °C and volts (0x029)
    public SByte ExternalTHIGHAIN1VHIGHLimits {
      // One signed field serves as both the temperature limit and the AIN1 voltage limit. No
      // scaling is applied in either direction.
      get { return (SByte)__GetValueInt(23, "value__external_t_highain1_v_high_limits"); }
      set { __SetValueInt(23, "value__external_t_highain1_v_high_limits", value); }
    }

    // External T_LOW(AIN1) and AIN1 V_LOW Limits in °C and volts (0x02a)
    public SByte ExternalTLOWAIN1VLOWLimits {
      get { return (SByte)__GetValueInt(24, "value__external_t_lowain1_v_low_limits"); }
      set { __SetValueInt(24, "value__external_t_lowain1_v_low_limits", value); }
    }

    // AIN2 V_HIGH Limit in volts (0x02b)
    public byte AIN2VHIGHLimit {
      // A raw byte limit with no conversion to volts. The byte widens to UInt32 for the setter,
      // and the getter narrows the field back to a byte.
      get { return (byte)__GetValueUInt(25, "value__ain2_v_high_limit"); }
      set { __SetValueUInt(25, "value__ain2_v_high_limit", value); }
    }

    // AIN2 V_LOW Limit in volts (0x02c)
    public byte AIN2VLOWLimit {
      get { return (byte)__GetValueUInt(26, "value__ain2_v_low_limit"); }
      set { __SetValueUInt(26, "value__ain2_v_low_limit", value); }
    }

    // AIN3 V_HIGH Limit in volts (0x02d)
    public byte AIN3VHIGHLimit {
      get { return (byte)__GetValueUInt(27, "value__ain3_v_high_limit"); }
      set { __SetValueUInt(27, "value__ain3_v_high_limit", value); }
    }

    // AIN3 V_LOW Limit in volts (0x02e)
    public byte AIN3VLOWLimit {
      get { return (byte)__GetValueUInt(28, "value__ain3_v_low_limit"); }
      set { __SetValueUInt(28, "value__ain3_v_low_limit", value); }
    }

    // AIN4 V_HIGH Limit in volts (0x02f)
    public byte AIN4VHIGHLimit {
      get { return (byte)__GetValueUInt(29, "value__ain4_v_high_limit"); }
      set { __SetValueUInt(29, "value__ain4_v_high_limit", value); }
    }

    // AIN4 V_LOW Limit in volts (0x030)
    public byte AIN4VLOWLimit {
      get { return (byte)__GetValueUInt(30, "value__ain4_v_low_limit"); }
      set { __SetValueUInt(30, "value__ain4_v_low_limit", value); }
    }

    // Device ID (0x031)
    public byte DeviceID {
      // A read-only identification field, fetched from the bus on every access rather than cached.
      get { return (byte)__GetValueUInt(31, "value__device_id"); }
    }

    // Manufacturer SID (0x032)
    public byte ManufacturerSID {
      get { return (byte)__GetValueUInt(32, "value__manufacturers_id"); }
    }

    // Silicon Revision Version (0x033)
    public byte SiliconRevisionVersion {
      // Version and stepping share slot 33, so reading both takes two transfers.
      get { return (byte)__GetValueUInt(33, "value__silicon_revision_version"); }
    }

    // Silicon Revision Stepping (0x033)
    public byte SiliconRevisionStepping {
      get { return (byte)__GetValueUInt(33, "value__silicon_revision_stepping"); }
    }

    // SPI Lock Status (0x034)
    public enum TypeSpiLockStatus : byte {
      I2CInterface = 0x00,
      SPIInterfaceLocked = 0x01,
    }
    public TypeSpiLockStatus SPILockStatus {
      // Read-only. The enum cast accepts any raw value without checking it against the two
      // members.
      get { return (TypeSpiLockStatus)__GetValueUInt(34, "value__spi_lock_status"); }
    }
    /// <summary>
    /// Binds slot idx to the value group that contains id and builds its transmit message. The
    /// receive side is either its own message or, when process_call is true, the very same object
    /// as the transmit message, so a read would then transfer and parse the transmit buffer. Every
    /// call in __Init passes false.
    /// </summary>
    private void __InitMsgs( brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups
                           , int idx
                           , string id
                           , bool process_call
                          ) {
      var i = value_groups.FindIndexById(id);
      // Every message index is bound to one value-group id from the DORLENEX file; if any id in the
      // list below is absent, construction fails here rather than later at first access.
      if (i == -1) throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
      m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[i]);
      if (!process_call)
        m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[i]);
      else
        m_msgs_rx[idx] = m_msgs_tx[idx];
    }
    /// <summary>
    /// Runs once from the constructor. All three arrays have 35 entries, and the calls below fill
    /// indices 0x0 to 0x22 with none skipped. The foreach relies on that, because it calls
    /// SetDefaultData on every element. Each id names a field that the property using that slot
    /// index also reads or writes.
    /// </summary>
    private void __Init() {
      // The lookup by address relies on the SetDorlenexFile binding made in the constructor.
      var value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
      m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[35];
      m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[35];
      m_tx_flush_needed = new bool[35];
      __InitMsgs(value_groups, 0x0, "value__interrupt_status_1_t_int__t_high", false);
      __InitMsgs(value_groups, 0x1, "value__interrupt_status_2_v_dd__v_high__vdd__v_low", false);
      __InitMsgs(value_groups, 0x2, "value__v_dd", false);
      __InitMsgs(value_groups, 0x3, "value__external_temperature__ain1", false);
      __InitMsgs(value_groups, 0x4, "value__dac_a", false);
      __InitMsgs(value_groups, 0x5, "value__dac_b", false);
      __InitMsgs(value_groups, 0x6, "value__dac_c", false);
      __InitMsgs(value_groups, 0x7, "value__dac_d", false);
      __InitMsgs(value_groups, 0x8, "value__control_configuration_1_monitoring", false);
      __InitMsgs(value_groups, 0x9, "value__control_configuration_2_channel_selection", false);
      __InitMsgs(value_groups, 0xa, "value__control_configuration_3_speed", false);
      __InitMsgs(value_groups, 0xb, "value__dac_configuration_output_range_dac_a", false);
      __InitMsgs(value_groups, 0xc, "value__ldac_configuration_dac_a", false);
      __InitMsgs(value_groups, 0xd, "value__interrupt_mask_1_internal_t_high", false);
      __InitMsgs(value_groups, 0xe, "value__interrupt_mask_2_v_dd", false);
      __InitMsgs(value_groups, 0xf, "value__internal_temperature_offset", false);
      __InitMsgs(value_groups, 0x10, "value__external_temperature_offset", false);
      __InitMsgs(value_groups, 0x11, "value__internal_analog_temperature_offset", false);
      __InitMsgs(value_groups, 0x12, "value__external_analog_temperature_offset", false);
      __InitMsgs(value_groups, 0x13, "value__v_dd_v_high_limit", false);
      __InitMsgs(value_groups, 0x14, "value__v_dd_v_low_limit", false);
      __InitMsgs(value_groups, 0x15, "value__internal_t_high_limit", false);
      __InitMsgs(value_groups, 0x16, "value__internal_t_low_limit", false);
      __InitMsgs(value_groups, 0x17, "value__external_t_highain1_v_high_limits", false);
      __InitMsgs(value_groups, 0x18, "value__external_t_lowain1_v_low_limits", false);
      __InitMsgs(value_groups, 0x19, "value__ain2_v_high_limit", false);
      __InitMsgs(value_groups, 0x1a, "value__ain2_v_low_limit", false);
      __InitMsgs(value_groups, 0x1b, "value__ain3_v_high_limit", false);
      __InitMsgs(value_groups, 0x1c, "value__ain3_v_low_limit", false);
      __InitMsgs(value_groups, 0x1d, "value__ain4_v_high_limit", false);
      __InitMsgs(value_groups, 0x1e, "value__ain4_v_low_limit", false);
      __InitMsgs(value_groups, 0x1f, "value__device_id", false);
      __InitMsgs(value_groups, 0x20, "value__manufacturers_id", false);
      __InitMsgs(value_groups, 0x21, "value__silicon_revision_version", false);
      __InitMsgs(value_groups, 0x22, "value__spi_lock_status", false);
      // Transmit buffers start from the DORLENEX defaults, so the first setter on a shared group sends
      // defaults for the fields the caller has not touched, not the chip's current contents.
      foreach (var m in m_msgs_tx) {
        m.SetDefaultData();
      }
    }
    /// <summary>
    /// Chooses between an immediate bus write and deferral. Repeated sets to one slot with
    /// auto-flush off merge into a single later transfer that carries the buffer's final state.
    /// </summary>
    private void __TransferDataTx(int idx){
      if (m_tx_auto_flush) {
        m_dorlenex_master.TransferData(m_msgs_tx[idx]);
      } else {
        m_tx_flush_needed[idx] = true;
      }
    }
    /// <summary>
    /// Performs a full bus read of slot idx before extracting id, with no caching. Reading two
    /// fields of the same slot therefore costs two transfers, and the device values may change
    /// between them.
    /// </summary>
    private UInt32 __GetValueUInt(int idx, string id) {
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      return m_msgs_rx[idx].get_DataAsUInt(id);
    }
    /// <summary>
    /// Only field id changes in the buffer, but the transfer that follows sends every field of the
    /// slot.
    /// </summary>
    private void __SetValueUInt(int idx, string id, UInt32 value) {
      m_msgs_tx[idx].set_DataAsUInt(id, value);
      __TransferDataTx(idx);
    }
    /// <summary>
    /// Works like __GetValueUInt but extracts the field as signed. Temperatures, offsets and limits
    /// that can be negative use it.
    /// </summary>
    private Int32 __GetValueInt(int idx, string id) {
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      return m_msgs_rx[idx].get_DataAsInt(id);
    }
    private void __SetValueInt(int idx, string id, Int32 value) {
      m_msgs_tx[idx].set_DataAsInt(id, value);
      __TransferDataTx(idx);
    }
    /// <summary>
    /// Sends each dirty slot in index order. A flag is cleared only after its transfer returns, so
    /// if TransferData throws, that slot and any later dirty slots stay marked and are sent by the
    /// next Flush.
    /// </summary>
    public void Flush() {
      for (int i = 0; i < m_tx_flush_needed.Length; ++i) {
        if (m_tx_flush_needed[i]) {
          m_dorlenex_master.TransferData(m_msgs_tx[i]);
          m_tx_flush_needed[i] = false;
        }
      }
    }
    public bool AutoFlush {
      get { return m_tx_auto_flush; }
      // Turning auto-flush on first sends any writes made while it was off. Turning it off sends
      // nothing and affects only later setters.
      set { m_tx_auto_flush = value; if (m_tx_auto_flush) Flush(); }
    }
  }    // Class Adt7516.
}  // Namespace brabevex.Dorlenex.AnalogDevices.

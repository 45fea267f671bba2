/*
 * Exposes one temperature and voltage monitor device on the I2C bus as typed properties, built
 * over a register description file. The constructor loads that file into a map and master, then
 * __Init turns 36 named value groups into transmit and receive messages held in slots 0–35. Each
 * property names its slot by a fixed index plus a field id, so the index constants in the
 * properties must match the order of the __InitMsgs calls. Getters run a bus transfer on the
 * slot's receive message and decode one field, and some of them scale it to volts or °C. Setters
 * write one field into the slot's transmit message and either send it at once or, with AutoFlush
 * off, mark the slot so a later Flush sends it.
 */
using brabevex.I2cApi.DotNet;
using System;

namespace brabevex.Dorlenex.AnalogDevices
{
  /// <summary>
  /// Each instance owns its own map, master, message slots and pending-write flags, so two
  /// instances built for the same address keep separate pending writes.
  /// </summary>
  public class Adt7411
  {
    /// <summary>
    /// Holds the directory list and the file name set for the address; the constructor builds the
    /// master from this map.
    /// </summary>
    private DorlenexMap m_dorlenex_map;
    /// <summary>
    /// Carries out every bus transfer in the class, both the reads in the getters and the writes
    /// from the setters and Flush.
    /// </summary>
    private DorlenexMaster m_dorlenex_master;
    /// <summary>
    /// Assigned once in the constructor and used both for the group lookup in __Init and for every
    /// message created there.
    /// </summary>
    private I2cAddress m_i2c_addr;
    /// <summary>
    /// One transmit message per slot 0–35. A slot covers a whole value group, so several properties
    /// share one message, and a setter on any of them writes into the same buffer that the others
    /// also send.
    /// </summary>
    private DorlenexMasterMessageTx[] m_msgs_tx;
    /// <summary>
    /// Typed as the base message class so a slot can hold either a separate receive message or, for
    /// a process call, the very object stored in the matching transmit slot.
    /// </summary>
    private DorlenexMasterMessage[] m_msgs_rx;
    /// <summary>
    /// When true, each setter transfers its slot before returning; when false, setters only flag
    /// the slot in m_tx_flush_needed.
    /// </summary>
    private bool m_tx_auto_flush;
    /// <summary>
    /// Pending-write flag per slot, with the same length and indexing as m_msgs_tx; only
    /// __TransferDataTx sets a flag and only Flush clears one.
    /// </summary>
    private bool[] m_tx_flush_needed;

    // Tdm Selection
    public enum TypeControlConfiguration1AinTdmSelection : byte
    {
      AIN1AndAIN2 = 0,
      /// <summary>
      /// Nothing in the setter rejects this value, so assigning it writes 1 to the field like any
      /// other member.
      /// </summary>
      Reserved = 1,
      ExternalTDM = 2
    }
    // Output
    public enum TypeControlConfiguration1IntOutput : byte
    {
      /// <summary>
      /// Zero enables the output here, so a field read back as 0 means enabled, not disabled.
      /// </summary>
      INTOutputEnabled = 0,
      INTOutputDisabled = 1
    }
    // Int Polarity
    public enum TypeControlConfiguration1IntOutputPolarity : byte
    {
      ActiveLow = 0,
      ActiveHigh = 1
    }
    // Monitor Channels
    public enum TypeControlConfiguration1Monitoring : byte
    {
      StopMonitoring = 0,
      StartMonitoring = 1
    }
    // Operational state
    public enum TypeControlConfiguration1PowerDown : byte
    {
      PowerUp = 0,
      PowerDown = 1
    }
    // Enhanced Resolution
    public enum TypeControlConfiguration2Averaging : byte
    {
      /// <summary>
      /// Zero means enabled for this field as well: writing AveragingEnabled stores 0.
      /// </summary>
      AveragingEnabled = 0,
      AveragingDisabled = 1
    }
    // Channel selection
    public enum TypeControlConfiguration2ChannelSelection : byte
    {
      /// <summary>
      /// The members 0 through 9 are the raw field values; the setter casts the member to byte and
      /// writes that number unchanged.
      /// </summary>
      VDD = 0,
      InternalTemperatureSensor = 1,
      ExternalTemperatureSensorAIN1 = 2,
      AIN2 = 3,
      AIN3 = 4,
      AIN4 = 5,
      AIN5 = 6,
      AIN6 = 7,
      AIN7 = 8,
      AIN8 = 9
    }
    // Conversations
    public enum TypeControlConfiguration2Conversion : byte
    {
      RoundRobin = 0,
      SingleChannel = 1
    }
    // Reset
    public enum TypeControlConfiguration2SoftwareReset : byte
    {
      Default = 0,
      SoftwareReset = 1
    }
    // Bus Timeout
    public enum TypeControlConfiguration2Timeout : byte
    {
      SMBusTimeoutDisabled = 0,
      SMBusTimeoutEnabled = 1
    }
    // Reference
    public enum TypeControlConfiguration3AdcReference : byte
    {
      IntVREF = 0,
      VDD = 1
    }
    // Speed
    public enum TypeControlConfiguration3Speed : byte
    {
      /// <summary>
      /// The getter casts the raw field straight to this type, so a field value other than 0 or 1
      /// would give an unnamed member instead of an error.
      /// </summary>
      Value_14KHz = 0,
      Value_225KHz = 1
    }
    // Mask Enable/Disable
    public enum TypeInterruptMaskEnableDisable : byte
    {
      /// <summary>
      /// The polarity is inverted here too: writing Enabled stores 0 and Disabled stores 1 in the
      /// mask field.
      /// </summary>
      Enabled = 0,
      Disabled = 1
    }
    // Status Value
    public enum TypeInterruptStatus : byte
    {
      /// <summary>
      /// Status getters transfer the group on every read, so two status properties read one after
      /// the other come from two separate transfers, not one snapshot.
      /// </summary>
      NotSet = 0,
      Set = 1
    }
    // Interface Locked
    public enum TypeSpiLockStatus : byte
    {
      /// <summary>
      /// Read-only: slot 35 has no setter, and its transmit message is only filled with defaults in
      /// __Init.
      /// </summary>
      I2CInterface = 0,
      SPIInterfaceLocked = 1
    }
    /// <summary>
    /// Order matters here. The description file must be attached to the map before the DorlenexMaster is
    /// built from it, and the address must be stored before __Init, which looks up the groups for
    /// that address. Construction throws if the file lacks any group id this class expects.
    /// </summary>
    public Adt7411(Board board, I2cAddress i2c_addr, string dorlenex_directory)
    {
      // A new map is built for each instance instead of being passed in, so the directory and file
      // set below apply only to this instance's master.
      m_dorlenex_map = new DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      // The description file name is fixed in code; the caller chooses only the directory added on
      // the line above.
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "adt7411.dorlenex");
      m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
      m_i2c_addr = i2c_addr;
      // Writes start in immediate mode, so every setter sends its slot before returning until
      // AutoFlush is turned off.
      m_tx_auto_flush = true;
      // Must run last, because it reads both m_i2c_addr and m_dorlenex_master, which are assigned
      // above.
      __Init();
    }

    // Status  / Readonly
    public TypeInterruptStatus InterruptStatus1TINTTHIGH { get { return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_t_int__t_high"); } }

    // Status  / Readonly
    public TypeInterruptStatus InterruptStatus1TINTTLOW { get { return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_t_int__t_low"); } }

    // Status  / Readonly
    public TypeInterruptStatus InterruptStatus1TEXTTHIGHAIN1VHIGHAIN1VLOW { get { return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_t_ext__t_high__ain1__v_high__ain1__v_low"); } }

    // Status  / Readonly
    public TypeInterruptStatus InterruptStatus1TEXTTLOW { get { return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_t_ext__t_low"); } }

    // Status  / Readonly
    public TypeInterruptStatus InterruptStatus1ExternalSensorFault { get { return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_external_sensor_fault"); } }

    // Status  / Readonly
    public TypeInterruptStatus InterruptStatus1AIN2VHIGHAIN2VLOW { get { return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_ain2__v_high__ain2__v_low"); } }

    // Status  / Readonly
    public TypeInterruptStatus InterruptStatus1AIN3VHIGHAIN3VLOW { get { return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_ain3__v_high__ain3__v_low"); } }

    // Status  / Readonly
    public TypeInterruptStatus InterruptStatus1AIN4VHIGHAIN4VLOW { get { return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_ain4__v_high__ain4__v_low"); } }

    // Status  / Readonly
    public TypeInterruptStatus InterruptStatus2AIN5VHIGHAIN5VLOW { get { return (TypeInterruptStatus)__GetValueUInt(1, "value__interrupt_status_2_ain5__v_high__ain5__v_low"); } }

    // Status  / Readonly
    public TypeInterruptStatus InterruptStatus2AIN6VHIGHAIN6VLOW { get { return (TypeInterruptStatus)__GetValueUInt(1, "value__interrupt_status_2_ain6__v_high__ain6__v_low"); } }

    // Status  / Readonly
    public TypeInterruptStatus InterruptStatus2AIN7VHIGHAIN7VLOW { get { return (TypeInterruptStatus)__GetValueUInt(1, "value__interrupt_status_2_ain7__v_high__ain7__v_low"); } }

    // Status  / Readonly
    public TypeInterruptStatus InterruptStatus2AIN8VHIGHAIN8VLOW { get { return (TypeInterruptStatus)__GetValueUInt(1, "value__interrupt_status_2_ain8__v_high__ain8__v_low"); } }

    // Status  / Readonly
    public TypeInterruptStatus InterruptStatus2VDDVHIGHVDDVLOW { get { return (TypeInterruptStatus)__GetValueUInt(1, "value__interrupt_status_2_v_dd__v_high__vdd__v_low"); } }


    // VDD Measurement in V / Readonly
    public double VDD { get { return __GetValueUInt(2, "value__v_dd") / 146.142857; } }

    // Internal Temperatue Measurement in °C / Readonly
    public double InternalTemperature { get { return __GetValueInt(2, "value__internal_temperature") / 4.0; } }


    // External Temperature Measurement in °C (only in remote mode used) / Readonly
    public double ExternalTemperatureAIN1 { get { return __GetValueInt(3, "value__external_temperature__ain1") / 4.0; } }

    // Ch2 Voltage Measurement in V / Readonly
    public UInt16 AIN2 { get { return (UInt16)__GetValueUInt(3, "value__ain2"); } }

    // Ch3 Voltage Measurement in V / Readonly
    public UInt16 AIN3 { get { return (UInt16)__GetValueUInt(3, "value__ain3"); } }

    // Ch4 Voltage Measurement in V / Readonly
    public UInt16 AIN4 { get { return (UInt16)__GetValueUInt(3, "value__ain4"); } }


    // Ch5 Voltage Measurement in V / Readonly
    public UInt16 AIN5 { get { return (UInt16)__GetValueUInt(4, "value__ain5"); } }

    // Ch6 Voltage Measurement in V / Readonly
    public UInt16 AIN6 { get { return (UInt16)__GetValueUInt(4, "value__ain6"); } }

    // Ch7 Voltage Measurement in V / Readonly
    public UInt16 AIN7 { get { return (UInt16)__GetValueUInt(4, "value__ain7"); } }

    // Ch8 Voltage Measurement in V / Readonly
    public UInt16 AIN8 { get { return (UInt16)__GetValueUInt(4, "value__ain8"); } }


    // Monitoring
    public TypeControlConfiguration1Monitoring ControlConfiguration1Monitoring { get { return (TypeControlConfiguration1Monitoring)__GetValueUInt(5, "value__control_configuration_1_monitoring"); } set { __SetValueUInt(5, "value__control_configuration_1_monitoring", (byte)value); } }

    // Tdm Selection
    public TypeControlConfiguration1AinTdmSelection ControlConfiguration1Pin7Pin8 { get { return (TypeControlConfiguration1AinTdmSelection)__GetValueUInt(5, "value__control_configuration_1_pin_7__pin_8"); } set { __SetValueUInt(5, "value__control_configuration_1_pin_7__pin_8", (byte)value); } }

    // Output
    public TypeControlConfiguration1IntOutput ControlConfiguration1INTOutput { get { return (TypeControlConfiguration1IntOutput)__GetValueUInt(5, "value__control_configuration_1_int_output"); } set { __SetValueUInt(5, "value__control_configuration_1_int_output", (byte)value); } }

    // Int Polarity
    public TypeControlConfiguration1IntOutputPolarity ControlConfiguration1INTOutputPolarity { get { return (TypeControlConfiguration1IntOutputPolarity)__GetValueUInt(5, "value__control_configuration_1_int_output_polarity"); } set { __SetValueUInt(5, "value__control_configuration_1_int_output_polarity", (byte)value); } }

    // Operational state
    public TypeControlConfiguration1PowerDown ControlConfiguration1PowerDown { get { return (TypeControlConfiguration1PowerDown)__GetValueUInt(5, "value__control_configuration_1_power_down"); } set { __SetValueUInt(5, "value__control_configuration_1_power_down", (byte)value); } }

    // Channel selection
    public TypeControlConfiguration2ChannelSelection ControlConfiguration2ChannelSelection { get { return (TypeControlConfiguration2ChannelSelection)__GetValueUInt(6, "value__control_configuration_2_channel_selection"); } set { __SetValueUInt(6, "value__control_configuration_2_channel_selection", (byte)value); } }

    // Conversations
    public TypeControlConfiguration2Conversion ControlConfiguration2Conversion { get { return (TypeControlConfiguration2Conversion)__GetValueUInt(6, "value__control_configuration_2_conversion"); } set { __SetValueUInt(6, "value__control_configuration_2_conversion", (byte)value); } }

    // Enhanced Resolution
    public TypeControlConfiguration2Averaging ControlConfiguration2Averaging { get { return (TypeControlConfiguration2Averaging)__GetValueUInt(6, "value__control_configuration_2_averaging"); } set { __SetValueUInt(6, "value__control_configuration_2_averaging", (byte)value); } }

    // Bus Timeout
    public TypeControlConfiguration2Timeout ControlConfiguration2SMBusTimeout { get { return (TypeControlConfiguration2Timeout)__GetValueUInt(6, "value__control_configuration_2_smbus_timeout"); } set { __SetValueUInt(6, "value__control_configuration_2_smbus_timeout", (byte)value); } }

    // Reset
    public TypeControlConfiguration2SoftwareReset ControlConfiguration2SoftwareReset { get { return (TypeControlConfiguration2SoftwareReset)__GetValueUInt(6, "value__control_configuration_2_software_reset"); } set { __SetValueUInt(6, "value__control_configuration_2_software_reset", (byte)value); } }


    // Speed
    public TypeControlConfiguration3Speed ControlConfiguration3Speed { get { return (TypeControlConfiguration3Speed)__GetValueUInt(7, "value__control_configuration_3_speed"); } set { __SetValueUInt(7, "value__control_configuration_3_speed", (byte)value); } }

    // Reference
    public TypeControlConfiguration3AdcReference ControlConfiguration3ADCReference { get { return (TypeControlConfiguration3AdcReference)__GetValueUInt(7, "value__control_configuration_3_adc_reference"); } set { __SetValueUInt(7, "value__control_configuration_3_adc_reference", (byte)value); } }


    // Mask Enable/Disable
    public TypeInterruptMaskEnableDisable InterruptMask1InternalTHIGH { get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(8, "value__interrupt_mask_1_internal_t_high"); } set { __SetValueUInt(8, "value__interrupt_mask_1_internal_t_high", (byte)value); } }

    // Mask Enable/Disable
    public TypeInterruptMaskEnableDisable InterruptMask1InternalTLOW { get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(8, "value__interrupt_mask_1_internal_t_low"); } set { __SetValueUInt(8, "value__interrupt_mask_1_internal_t_low", (byte)value); } }

    // Mask Enable/Disable
    public TypeInterruptMaskEnableDisable InterruptMask1ExternalTHIGHAIN1 { get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(8, "value__interrupt_mask_1_external_t_high__ain1"); } set { __SetValueUInt(8, "value__interrupt_mask_1_external_t_high__ain1", (byte)value); } }

    // Mask Enable/Disable
    public TypeInterruptMaskEnableDisable InterruptMask1ExternalTLOW { get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(8, "value__interrupt_mask_1_external_t_low"); } set { __SetValueUInt(8, "value__interrupt_mask_1_external_t_low", (byte)value); } }

    // Mask Enable/Disable
    public TypeInterruptMaskEnableDisable InterruptMask1ExternalTemperatureFault { get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(8, "value__interrupt_mask_1_external_temperature_fault"); } set { __SetValueUInt(8, "value__interrupt_mask_1_external_temperature_fault", (byte)value); } }

    // Mask Enable/Disable
    public TypeInterruptMaskEnableDisable InterruptMask1AIN2 { get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(8, "value__interrupt_mask_1_ain2"); } set { __SetValueUInt(8, "value__interrupt_mask_1_ain2", (byte)value); } }

    // Mask Enable/Disable
    public TypeInterruptMaskEnableDisable InterruptMask1AIN3 { get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(8, "value__interrupt_mask_1_ain3"); } set { __SetValueUInt(8, "value__interrupt_mask_1_ain3", (byte)value); } }

    // Mask Enable/Disable
    public TypeInterruptMaskEnableDisable InterruptMask1AIN4 { get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(8, "value__interrupt_mask_1_ain4"); } set { __SetValueUInt(8, "value__interrupt_mask_1_ain4", (byte)value); } }


    // Mask Enable/Disable
    public TypeInterruptMaskEnableDisable InterruptMask2AIN5 { get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(9, "value__interrupt_mask_2_ain5"); } set { __SetValueUInt(9, "value__interrupt_mask_2_ain5", (byte)value); } }

    // Mask Enable/Disable
    public TypeInterruptMaskEnableDisable InterruptMask2AIN6 { get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(9, "value__interrupt_mask_2_ain6"); } set { __SetValueUInt(9, "value__interrupt_mask_2_ain6", (byte)value); } }

    // Mask Enable/Disable
    public TypeInterruptMaskEnableDisable InterruptMask2AIN7 { get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(9, "value__interrupt_mask_2_ain7"); } set { __SetValueUInt(9, "value__interrupt_mask_2_ain7", (byte)value); } }

    // Mask Enable/Disable
    public TypeInterruptMaskEnableDisable InterruptMask2AIN8 { get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(9, "value__interrupt_mask_2_ain8"); } set { __SetValueUInt(9, "value__interrupt_mask_2_ain8", (byte)value); } }

    // Mask Enable/Disable
    public TypeInterruptMaskEnableDisable InterruptMask2VDD { get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(9, "value__interrupt_mask_2_v_dd"); } set { __SetValueUInt(9, "value__interrupt_mask_2_v_dd", (byte)value); } }


    // LSB = 0.25°C (-32..31.75°C) Offset for the Internal Temperature Measurement
    public SByte InternalTemperatureOffset { get { return (SByte)__GetValueInt(10, "value__internal_temperature_offset"); } set { __SetValueInt(10, "value__internal_temperature_offset", value); } }

    // LSB = 0.25°C (-32..31.75°C) Offset for the External Temperature Measurement
    public SByte ExternalTemperatureOffset { get { return (SByte)__GetValueInt(11, "value__external_temperature_offset"); } set { __SetValueInt(11, "value__external_temperature_offset", value); } }


    //  LSB = 27.5mV (2.4V .. 5.4V) High Limit for VDD
    public double VDDVHIGHLimit { get { return (double)__GetValueUInt(12, "value__v_dd_v_high_limit") / 36.4285714; } set { __SetValueUInt(12, "value__v_dd_v_high_limit", (UInt32)(value * 36.4285714)); } }

    // LSB = 27.5mV (2.4V .. 5.4V) Low Limit for VDD
    public double VDDVLOWLimit { get { return (double)__GetValueUInt(13, "value__v_dd_v_low_limit") / 36.4285714; } set { __SetValueUInt(13, "value__v_dd_v_low_limit", (UInt32)(value * 36.4285714)); } }


    // LSB =  1°C (-128..127°C) High Limit for the Internal Temperature
    public SByte InternalTHIGHLimit { get { return (SByte)__GetValueInt(14, "value__internal_t_high_limit"); } set { __SetValueInt(14, "value__internal_t_high_limit", value); } }

    // LSB =  1°C (-128..127°C) Low Limit for the Internal Temperature
    public SByte InternalTLOWLimit { get { return (SByte)__GetValueInt(15, "value__internal_t_low_limit"); } set { __SetValueInt(15, "value__internal_t_low_limit", value); } }

    // LSB =  1°C (-128..127°C) High Limit for the External Temperature
    public SByte ExternalTHIGHAIN1VHIGHLimits { get { return (SByte)__GetValueInt(16, "value__external_t_highain1_v_high_limits"); } set { __SetValueInt(16, "value__external_t_highain1_v_high_limits", value); } }

    // LSB =  1°C (-128..127°C) Low Limit for the External Temperature
    public SByte ExternalTLOWAIN1VLOWLimits { get { return (SByte)__GetValueInt(17, "value__external_t_lowain1_v_low_limits"); } set { __SetValueInt(17, "value__external_t_lowain1_v_low_limits", value); } }


    // LSB = 27.5mV (2.4V .. 5.4V) High Limit for the Voltage on AIN2
    public Byte AIN2VHIGHLimit { get { return (Byte)__GetValueUInt(18, "value__ain2_v_high_limit"); } set { __SetValueUInt(18, "value__ain2_v_high_limit", value); } }

    // LSB = 27.5mV (2.4V .. 5.4V) Low Limit for the Voltage on AIN2
    public Byte AIN2VLOWLimit { get { return (Byte)__GetValueUInt(19, "value__ain2_v_low_limit"); } set { __SetValueUInt(19, "value__ain2_v_low_limit", value); } }


    // LSB = 27.5mV (2.4V .. 5.4V) High Limit for the Voltage on AIN3
    public Byte AIN3VHIGHLimit { get { return (Byte)__GetValueUInt(20, "value__ain3_v_high_limit"); } set { __SetValueUInt(20, "value__ain3_v_high_limit", value); } }

    // LSB = 27.5mV (2.4V .. 5.4V) Low Limit for the Voltage on AIN3
    public Byte AIN3VLOWLimit { get { return (Byte)__GetValueUInt(21, "value__ain3_v_low_limit"); } set { __SetValueUInt(21, "value__ain3_v_low_limit", value); } }


    // LSB = 27.5mV (2.4V .. 5.4V) High Limit for the Voltage on AIN4
    public Byte AIN4VHIGHLimit { get { return (Byte)__GetValueUInt(22, "value__ain4_v_high_limit"); } set { __SetValueUInt(22, "value__ain4_v_high_limit", value); } }

    // LSB = 27.5mV (2.4V .. 5.4V) Low Limit for the Voltage on AIN4
    public Byte AIN4VLOWLimit { get { return (Byte)__GetValueUInt(23, "value__ain4_v_low_limit"); } set { __SetValueUInt(23, "value__ain4_v_low_limit", value); } }


    // LSB = 27.5mV (2.4V .. 5.4V) High Limit for the Voltage on AIN5
    public Byte AIN5VHIGHLimit { get { return (Byte)__GetValueUInt(24, "value__ain5_v_high_limit"); } set { __SetValueUInt(24, "value__ain5_v_high_limit", value); } }

    // LSB = 27.5mV (2.4V .. 5.4V) Low Limit for the Voltage on AIN5
    public Byte AIN5VLOWLimit { get { return (Byte)__GetValueUInt(25, "value__ain5_v_low_limit"); } set { __SetValueUInt(25, "value__ain5_v_low_limit", value); } }


    // LSB = 27.5mV (2.4V .. 5.4V) High Limit for the Voltage on AIN6
    public Byte AIN6VHIGHLimit { get { return (Byte)__GetValueUInt(26, "value__ain6_v_high_limit"); } set { __SetValueUInt(26, "value__ain6_v_high_limit", value); } }

    // LSB = 27.5mV (2.4V .. 5.4V) Low Limit for the Voltage on AIN6
    public Byte AIN6VLOWLimit { get { return (Byte)__GetValueUInt(27, "value__ain6_v_low_limit"); } set { __SetValueUInt(27, "value__ain6_v_low_limit", value); } }


    // LSB = 27.5mV (2.4V .. 5.4V) High Limit for the Voltage on AIN7
    public Byte AIN7VHIGHLimit { get { return (Byte)__GetValueUInt(28, "value__ain7_v_high_limit"); } set { __SetValueUInt(28, "value__ain7_v_high_limit", value); } }

    // LSB = 27.5mV (2.4V .. 5.4V) Low Limit for the Voltage on AIN7
    public Byte AIN7VLOWLimit { get { return (Byte)__GetValueUInt(29, "value__ain7_v_low_limit"); } set { __SetValueUInt(29, "value__ain7_v_low_limit", value); } }


    // LSB = 27.5mV (2.4V .. 5.4V) High Limit for the Voltage on AIN8
    public Byte AIN8VHIGHLimit { get { return (Byte)__GetValueUInt(30, "value__ain8_v_high_limit"); } set { __SetValueUInt(30, "value__ain8_v_high_limit", value); } }

    // LSB = 27.5mV (2.4V .. 5.4V) Low Limit for the Voltage on AIN8
    public Byte AIN8VLOWLimit { get { return (Byte)__GetValueUInt(31, "value__ain8_v_low_limit"); } set { __SetValueUInt(31, "value__ain8_v_low_limit", value); } }


    // Device ID / Readonly
    public Byte DeviceID { get { return (Byte)__GetValueUInt(32, "value__device_id"); } }

    // Manufacturers ID / Readonly
    public Byte ManufacturerSID { get { return (Byte)__GetValueUInt(33, "value__manufacturers_id"); } }


    // Silicon Version Revision Number / Readonly
    public Byte SiliconRevisionVersion { get { return (Byte)__GetValueUInt(34, "value__silicon_revision_version"); } }

    // Silicon Stepping Revision Number / Readonly
    public Byte SiliconRevisionStepping { get { return (Byte)__GetValueUInt(34, "value__silicon_revision_stepping"); } }


    // Interface locked / Readonly
    public TypeSpiLockStatus SPILockStatus { get { return (TypeSpiLockStatus)__GetValueUInt(35, "value__spi_lock_status"); } }

    /// <summary>
    /// Fills slot idx from the group whose id is given. It looks the id up, throws if it is absent,
    /// creates a transmit message for the address and group, and then either creates a separate
    /// receive message or, for a process call, stores the same object in both slots. Every call in
    /// __Init passes false, so each slot there gets two distinct messages.
    /// </summary>
    private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, System.String id, System.Boolean process_call)
    {
      // A result of -1 means the id is not in the groups loaded for this address; any other result
      // indexes value_groups directly below.
      int val_idx = value_groups.FindIndexById(id);
      if (val_idx == -1)
      {
        // Throwing here aborts the constructor, so an instance whose file lacks any of the 36 ids
        // is never handed to the caller.
        throw new Exception("This class has been created using an other version of the DORLENEX file.");
      }
      // Both messages of a slot are built from the same group entry and the same address, so they
      // cover the same set of fields.
      m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[val_idx]);
      if (process_call == false)
      {
        m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[val_idx]);
      }
      else
      {
        // Sharing one object means a read decodes from the same message the setters write into,
        // which suits a group that is written and read in a single exchange.
        m_msgs_rx[idx] = m_msgs_tx[idx];
      }
    }

    /// <summary>
    /// Loads the groups for the stored address and fills all 36 slots. Each id passed is only the
    /// first field of its group; other fields of that group reuse its slot. For example, slot 3 is
    /// looked up by "value__external_temperature__ain1", yet the AIN2, AIN3 and AIN4 getters also
    /// read slot 3, so each of those reads transfers the whole group.
    /// </summary>
    private void __Init()
    {
      DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
      // The size 36 has to cover the highest index used by any property (35) and match the flag
      // array, because Flush walks m_tx_flush_needed.Length and indexes m_msgs_tx with it.
      m_msgs_tx = new DorlenexMasterMessageTx[36];
      m_msgs_rx = new DorlenexMasterMessage[36];
      m_tx_flush_needed = new bool[36];
      // Slot order is fixed by these indices, not by the order of the groups in the file; each
      // property hard-codes the index given here.
      __InitMsgs(value_groups, 0, "value__interrupt_status_1_t_int__t_high", false);
      __InitMsgs(value_groups, 1, "value__interrupt_status_2_ain5__v_high__ain5__v_low", false);
      __InitMsgs(value_groups, 2, "value__v_dd", false);
      __InitMsgs(value_groups, 3, "value__external_temperature__ain1", false);
      __InitMsgs(value_groups, 4, "value__ain5", false);
      __InitMsgs(value_groups, 5, "value__control_configuration_1_monitoring", false);
      __InitMsgs(value_groups, 6, "value__control_configuration_2_channel_selection", false);
      __InitMsgs(value_groups, 7, "value__control_configuration_3_speed", false);
      __InitMsgs(value_groups, 8, "value__interrupt_mask_1_internal_t_high", false);
      __InitMsgs(value_groups, 9, "value__interrupt_mask_2_ain5", false);
      __InitMsgs(value_groups, 10, "value__internal_temperature_offset", false);
      __InitMsgs(value_groups, 11, "value__external_temperature_offset", false);
      __InitMsgs(value_groups, 12, "value__v_dd_v_high_limit", false);
      __InitMsgs(value_groups, 13, "value__v_dd_v_low_limit", false);
      __InitMsgs(value_groups, 14, "value__internal_t_high_limit", false);
      __InitMsgs(value_groups, 15, "value__internal_t_low_limit", false);
      __InitMsgs(value_groups, 16, "value__external_t_highain1_v_high_limits", false);
      __InitMsgs(value_groups, 17, "value__external_t_lowain1_v_low_limits", false);
      __InitMsgs(value_groups, 18, "value__ain2_v_high_limit", false);
      __InitMsgs(value_groups, 19, "value__ain2_v_low_limit", false);
      __InitMsgs(value_groups, 20, "value__ain3_v_high_limit", false);
      __InitMsgs(value_groups, 21, "value__ain3_v_low_limit", false);
      __InitMsgs(value_groups, 22, "value__ain4_v_high_limit", false);
      __InitMsgs(value_groups, 23, "value__ain4_v_low_limit", false);
      __InitMsgs(value_groups, 24, "value__ain5_v_high_limit", false);
      __InitMsgs(value_groups, 25, "value__ain5_v_low_limit", false);
      __InitMsgs(value_groups, 26, "value__ain6_v_high_limit", false);
      __InitMsgs(value_groups, 27, "value__ain6_v_low_limit", false);
      __InitMsgs(value_groups, 28, "value__ain7_v_high_limit", false);
      __InitMsgs(value_groups, 29, "value__ain7_v_low_limit", false);
      __InitMsgs(value_groups, 30, "value__ain8_v_high_limit", false);
      __InitMsgs(value_groups, 31, "value__ain8_v_low_limit", false);
      __InitMsgs(value_groups, 32, "value__device_id", false);
      __InitMsgs(value_groups, 33, "value__manufacturers_id", false);
      __InitMsgs(value_groups, 34, "value__silicon_revision_version", false);
      __InitMsgs(value_groups, 35, "value__spi_lock_status", false);
      // Every transmit message, including those of read-only groups, starts from its group's
      // defaults, so in the buffer the setters write into, fields no setter has touched still hold
      // those defaults.
      foreach (DorlenexMasterMessageTx msgtx in m_msgs_tx)
      {
        msgtx.SetDefaultData();
      }
    }

    /// <summary>
    /// Chooses between an immediate write and a deferred one. In deferred mode, several sets on one
    /// slot before Flush collapse into one transfer of the latest buffer; for example, setting both
    /// ControlConfiguration1Monitoring and ControlConfiguration1PowerDown (both slot 5) flags slot
    /// 5 once, and Flush sends one message carrying both fields.
    /// </summary>
    private void __TransferDataTx(int idx)
    {
      if (m_tx_auto_flush == true)
      {
        m_dorlenex_master.TransferData(m_msgs_tx[idx]);
      }
      else
      {
        // Only the flag is recorded; the data stays in m_msgs_tx[idx], so a later set on the same
        // slot overwrites it before it is ever sent.
        m_tx_flush_needed[idx] = true;
      }
    }

    /// <summary>
    /// Reads one unsigned field with a fresh bus transfer on each call, with no caching. With
    /// AutoFlush off, a get after a set still returns what the device holds, because the pending
    /// write has not been sent yet.
    /// </summary>
    private UInt32 __GetValueUInt(int idx, System.String id)
    {
      // The transfer must come first: the decode on the next line uses whatever data the message
      // holds after this exchange.
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      return m_msgs_rx[idx].get_DataAsUInt(id);
    }

    /// <summary>
    /// Writes one unsigned field into the slot's transmit buffer, then sends or flags it. Callers
    /// pass enum members cast to byte and raw byte limits; the scaled VDD limits arrive truncated,
    /// so setting VDDVHIGHLimit to 5.0 stores (UInt32)182.142857 = 182, and reading it back gives
    /// 182 / 36.4285714 ≈ 4.996.
    /// </summary>
    private void __SetValueUInt(int idx, System.String id, UInt32 value)
    {
      // The field is set before the transfer; in the other order the message would go out with its
      // previous contents.
      m_msgs_tx[idx].set_DataAsUInt(id, value);
      __TransferDataTx(idx);
    }

    /// <summary>
    /// Signed counterpart of __GetValueUInt, used for the temperatures, offsets and temperature
    /// limits. For a temperature, the getter divides the result by 4.0, so a raw field value of 100
    /// becomes 25.0 and -20 becomes -5.0.
    /// </summary>
    private Int32 __GetValueInt(int idx, System.String id)
    {
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      return m_msgs_rx[idx].get_DataAsInt(id);
    }

    /// <summary>
    /// Signed counterpart of __SetValueUInt; the SByte from a property setter widens to Int32, so
    /// -5 is passed as -5 and keeps its sign.
    /// </summary>
    private void __SetValueInt(int idx, System.String id, Int32 value)
    {
      m_msgs_tx[idx].set_DataAsInt(id, value);
      __TransferDataTx(idx);
    }

    /// <summary>
    /// Sends every flagged slot in index order 0 to 35 and clears each flag right after its
    /// transfer. If a transfer throws, the flags of the slots already sent are cleared while that
    /// slot and any later flagged ones stay set, so calling Flush again resends only those.
    /// </summary>
    public void Flush()
    {
      for (int i = 0; i < m_tx_flush_needed.Length; i++)
      {
        if (m_tx_flush_needed[i] == true)
        {
          // This sends the current buffer of the slot, which holds the last value set for every
          // field written since the previous send.
          m_dorlenex_master.TransferData(m_msgs_tx[i]);
          m_tx_flush_needed[i] = false;
        }
      }
    }

    /// <summary>
    /// Switches between immediate and deferred writes. Setting it to false only changes the mode.
    /// Setting it to true first sends every pending slot through Flush, so no deferred write is
    /// left waiting once immediate mode is back on.
    /// </summary>
    public bool AutoFlush
    {
      get { return m_tx_auto_flush; }
      // The mode is updated before Flush runs; setters called after this line send at once, and in
      // immediate mode no flag is ever set, so a repeated set to true finds nothing to flush.
      set { m_tx_auto_flush = value; if (m_tx_auto_flush == true) { Flush(); } }
    }
  }
}

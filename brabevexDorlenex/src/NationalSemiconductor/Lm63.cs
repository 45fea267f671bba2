using System;
using System.Collections;
using System.Collections.Generic;
using brabevex;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.NationalSemiconductor
{
  /// <summary>
  /// Typed wrapper over the register groups of one device. Each property maps to a fixed slot index
  /// in the message arrays. Several properties share a slot when their fields live in the same
  /// value group. Every getter performs its own bus read. Every setter either sends at once or
  /// marks its slot for Flush, depending on AutoFlush.
  /// </summary>
  public class Lm63
  {
    DorlenexMap                  m_dorlenex_map;
    DorlenexMaster               m_dorlenex_master;
    I2cAddress              m_i2c_addr;
    /// <summary>
    /// One transmit message per slot. It holds the data sent on every write to that slot, so it
    /// keeps the last value set for every field in the group, not values read back from the device.
    /// </summary>
    DorlenexMasterMessageTx[]    m_msgs_tx;
    /// <summary>
    /// One receive message per slot. It is a separate object from the transmit message unless the
    /// slot was set up as a process call, so reads never see data that is still only buffered for
    /// sending.
    /// </summary>
    DorlenexMasterMessage[]      m_msgs_rx;
    /// <summary>
    /// When true, each setter sends its slot immediately. When false, setters only mark the slot,
    /// and nothing reaches the device until Flush is called or AutoFlush is set back to true.
    /// </summary>
    bool                    m_tx_auto_flush;
    /// <summary>
    /// One pending flag per slot, indexed like the message arrays. A slot written several times
    /// while buffered is still sent once, with its latest data.
    /// </summary>
    bool[]                  m_tx_flush_needed;

    /// <summary>
    /// Initializes a class that encapsulates a set of device registers and allows accessing those registers.
    /// </summary>
    /// <param name="board">board support package</param>
    /// <param name="i2c_addr">I2C address of the device</param>
    /// <param name="dorlenex_directory">Propose DORLENEX directory where the DORLENEX file is located</param>
    public Lm63(Board board, I2cAddress i2c_addr, string dorlenex_directory)
    {
      // The map must know the directory and the description file for this address before DorlenexMaster
      // is built on it. Building the master first would leave it without the register layout.
      m_dorlenex_map = new DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "lm63.dorlenex");
      m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
      // __Init reads m_i2c_addr when building every message, so this assignment must come before
      // it.
      m_i2c_addr = i2c_addr;
      // Writes go straight to the device by default. Callers opt into buffering by setting
      // AutoFlush to false.
      m_tx_auto_flush = true;
      __Init();
    }
    /// <summary>
    /// Tachometer Mode - Defines how tachometer related status bits are affected by the tachometer input being under the minimum range.
    /// Details: 0: Traditional tach behavior. Sets TACH status bit if tachometer limit is exceeded and the limit is set to 0xFFFF.
    /// Tachometer count register reports false readings due to fact the counter is not reset at the start of new tachometer measurement. This setting displays features added to the LM64 that are transparent to existing software.
    /// 1: Same as 0, but will count to 0xFFFF if fan not connected or blocked.
    /// 2: Newer setting. Sets TACH status bit and tachometer count register will count to 0xFFFF in the condition described above.
    /// 3: Newer setting. Same functionality as setting "2", but will automatically reduce the fan speed assuming the PWM is being set to
    /// 100% or half the fan kick start time to 100% to avoid spinning up the fan, in the case of a disconnected or blocked fan.
    /// Once spun up, the PWM speed will ramp down quickly to the minimum programmed into the PWM registers.'
    /// </summary>
    public TYPIDFANCONTROLREGISTERS10 TachometerMode
    {
      // Slot 0 holds several fan control fields. A getter reads the whole group from the device
      // and extracts one field.
      get {return (TYPIDFANCONTROLREGISTERS10) __GetValueUInt(0, "value__Tachometer_Mode");}
      // Writing one field of slot 0 sends the whole transmit buffer for that group. The other
      // fields go out with the defaults set in __Init or the values last written through this
      // object, not with what the device currently holds.
      set {__SetValueUInt(0, "value__Tachometer_Mode", (byte) value);}
    }
       
    /// <summary>
    /// PWM Clock Select - 
    /// Details: 0: Bit = 0 - The master PWM clock will be 360kHz. This setting allows PWM frequency to be programmed to 50 to 500Hz. 
    /// The maximum PWM frequency can be increased to 1-2kHz by setting the PWM Program bit, but this will limit the minimum PWM 
    /// frequency to 1.88-3.76Hz.
    /// 1: Bit = 1 - The master PWM clock will be 14kHz. The PWM frequency can be programmed from 1.88Hz to 3.76Hz.
    /// In this mode the PWM will be unstable at the low end of its translation range ( 80%). Intermediate duty
    /// cycles will cause the PWM pin to modulate between 0% and 100% for a selected frequency. 
    /// Ideal frequencies in this range should be selected to obtain equal high and low periods of the desired duty cycle. 
    /// If changes are needed for a particular configuration, the fan spin up time and PWM ramp rate steps should be adjusted 
    /// to keep the change in PWM from step to step within 1-2%. The PWM can be stopped at 100% to allow the PWM output 
    /// to settle to a steady state before setting the next PWM value.
    /// '
    /// </summary>
    public TYPIDFANCONTROLREGISTERS11 PWMClockSelect
    {
      get {return (TYPIDFANCONTROLREGISTERS11) __GetValueUInt(0, "value__PWM_Clock_Select");}
      set {__SetValueUInt(0, "value__PWM_Clock_Select", (byte) value);}
    }
       
    /// <summary>
    /// PWM Output Polarity - 
    /// Details: '0: Fan off = PWM pin low-Fan on = PWM pin high.
    /// 1: Fan off = PWM pin high-Fan on = PWM pin low.'
    /// </summary>
    public TYPIDFANCONTROLREGISTERS12 PWMOutputPolarity
    {
      get {return (TYPIDFANCONTROLREGISTERS12) __GetValueUInt(0, "value__PWM_Output_Polarity");}
      set {__SetValueUInt(0, "value__PWM_Output_Polarity", (byte) value);}
    }
       
    /// <summary>
    /// PWM Program - 
    /// Details: 0: Read from the PWM and write through its registers are enabled; the PWM value lookup table is not accessible.
    /// Selecting an appropriate PWM clock select allows PWMFREQ to be used instead of the default PWM value lookup table.
    /// 1: The Lookup Table Registers are accessible by both read and write Commands.'
    /// </summary>
    public TYPIDFANCONTROLREGISTERS13 PWMProgram
    {
      get {return (TYPIDFANCONTROLREGISTERS13) __GetValueUInt(0, "value__PWM_Program");}
      set {__SetValueUInt(0, "value__PWM_Program", (byte) value);}
    }
       
    /// <summary>
    /// PWM Spin Up Time - 
    /// Details: During a spin cycle, the LM63 drives the PWM high to 100% for a programmable amount of time before returning the PWM to its preprogrammed value.
    /// If the fan spins up to speed with no difficulty, this time can be quite short or even zero. If the fan typically presents a startup challenge,
    /// a longer time at 100% is useful to get the fan moving. 
    /// The 100% value is unregulated initially and only applies to the specified spin up time regardless of the status of the fan tach.
    /// Note: The spin cycle will be extremely short when programmed for the fastest PWM frequency that can be selected when the PWM Clock Select is
    /// programmed for 14kHz. Under this PWM setting, the full spin-up cycle will be determined by the PWM frequency.
    /// '
    /// </summary>
    public TYPIDFANCONTROLREGISTERS20 PWMSpinUpTime
    {
      // Slot 1 is shared by the spin-up fields. A write sends all of them from the transmit
      // buffer.
      get {return (TYPIDFANCONTROLREGISTERS20) __GetValueUInt(1, "value__PWM_Spin_Up_Time");}
      set {__SetValueUInt(1, "value__PWM_Spin_Up_Time", (byte) value);}
    }
       
    /// <summary>
    /// PWM Spin Up Duty Cycle - 
    /// Details: '
    /// </summary>
    public TYPIDFANCONTROLREGISTERS21 PWMSpinUpDutyCycle
    {
      get {return (TYPIDFANCONTROLREGISTERS21) __GetValueUInt(1, "value__PWM_Spin_Up_Duty_Cycle");}
      set {__SetValueUInt(1, "value__PWM_Spin_Up_Duty_Cycle", (byte) value);}
    }
       
    /// <summary>
    /// Fast Tachometer Spin Up - 
    /// Details: When attempting to spin up large fans, a full spin-up cycle at 100% PWM may exceed the tachometer limit and trigger some notification
    /// that the fan may not be present. This type of condition can be avoided by setting the rate of the spin-up measurement to the rate used by the
    /// TMIN value in the PWM value lookup table.
    /// '
    /// </summary>
    public TYPIDFANCONTROLREGISTERS22 FastTachometerSpinUp
    {
      get {return (TYPIDFANCONTROLREGISTERS22) __GetValueUInt(1, "value__Fast_Tachometer_Spin_Up");}
      set {__SetValueUInt(1, "value__Fast_Tachometer_Spin_Up", (byte) value);}
    }
       
    /// <summary>
    /// PWM frequency - 
    /// </summary>
    public TYPIDFANPWMFREQUENCY0 PWMFrequency
    {
      get {return (TYPIDFANPWMFREQUENCY0) __GetValueUInt(2, "value__PWM_frequency");}
      set {__SetValueUInt(2, "value__PWM_frequency", (byte) value);}
    }
       
    public byte PWMValue
    {
      get {return (byte) __GetValueUInt(3, "value__PWM_Value");}
      // The byte widens losslessly to UInt32. Any range limit on the field is left to the message
      // layer.
      set {__SetValueUInt(3, "value__PWM_Value", value);}
    }
       
    public byte LookupTableTemperatureEntry1
    {
      // Temperature and PWM entries of the lookup table alternate, from slot 4 to slot 19. Entry n
      // uses slot 2n+2 for the temperature and 2n+3 for the PWM value.
      get {return (byte) __GetValueUInt(4, "value__Lookup_Table_Temperature_Entry_1");}
      set {__SetValueUInt(4, "value__Lookup_Table_Temperature_Entry_1", value);}
    }
       
    public byte LookupTablePWMEntry1
    {
      get {return (byte) __GetValueUInt(5, "value__Lookup_Table_PWM_entry_1");}
      set {__SetValueUInt(5, "value__Lookup_Table_PWM_entry_1", value);}
    }
       
    public byte LookupTableTemperatureEntry2
    {
      get {return (byte) __GetValueUInt(6, "value__Lookup_Table_Temperature_Entry_2");}
      set {__SetValueUInt(6, "value__Lookup_Table_Temperature_Entry_2", value);}
    }
       
    public byte LookupTablePWMEntry2
    {
      get {return (byte) __GetValueUInt(7, "value__Lookup_Table_PWM_entry_2");}
      set {__SetValueUInt(7, "value__Lookup_Table_PWM_entry_2", value);}
    }
       
    public byte LookupTableTemperatureEntry3
    {
      get {return (byte) __GetValueUInt(8, "value__Lookup_Table_Temperature_Entry_3");}
      set {__SetValueUInt(8, "value__Lookup_Table_Temperature_Entry_3", value);}
    }
       
    public byte LookupTablePWMEntry3
    {
      get {return (byte) __GetValueUInt(9, "value__Lookup_Table_PWM_entry_3");}
      set {__SetValueUInt(9, "value__Lookup_Table_PWM_entry_3", value);}
    }
       
    public byte LookupTableTemperatureEntry4
    {
      get {return (byte) __GetValueUInt(10, "value__Lookup_Table_Temperature_Entry_4");}
      set {__SetValueUInt(10, "value__Lookup_Table_Temperature_Entry_4", value);}
    }
       
    public byte LookupTablePWMEntry4
    {
      get {return (byte) __GetValueUInt(11, "value__Lookup_Table_PWM_entry_4");}
      set {__SetValueUInt(11, "value__Lookup_Table_PWM_entry_4", value);}
    }
       
    public byte LookupTableTemperatureEntry5
    {
      get {return (byte) __GetValueUInt(12, "value__Lookup_Table_Temperature_Entry_5");}
      set {__SetValueUInt(12, "value__Lookup_Table_Temperature_Entry_5", value);}
    }
       
    public byte LookupTablePWMEntry5
    {
      get {return (byte) __GetValueUInt(13, "value__Lookup_Table_PWM_entry_5");}
      set {__SetValueUInt(13, "value__Lookup_Table_PWM_entry_5", value);}
    }
       
    public byte LookupTableTemperatureEntry6
    {
      get {return (byte) __GetValueUInt(14, "value__Lookup_Table_Temperature_Entry_6");}
      set {__SetValueUInt(14, "value__Lookup_Table_Temperature_Entry_6", value);}
    }
       
    public byte LookupTablePWMEntry6
    {
      get {return (byte) __GetValueUInt(15, "value__Lookup_Table_PWM_entry_6");}
      set {__SetValueUInt(15, "value__Lookup_Table_PWM_entry_6", value);}
    }
       
    public byte LookupTableTemperatureEntry7
    {
      get {return (byte) __GetValueUInt(16, "value__Lookup_Table_Temperature_Entry_7");}
      set {__SetValueUInt(16, "value__Lookup_Table_Temperature_Entry_7", value);}
    }
       
    public byte LookupTablePWMEntry7
    {
      get {return (byte) __GetValueUInt(17, "value__Lookup_Table_PWM_entry_7");}
      set {__SetValueUInt(17, "value__Lookup_Table_PWM_entry_7", value);}
    }
       
    public byte LookupTableTemperatureEntry8
    {
      get {return (byte) __GetValueUInt(18, "value__Lookup_Table_Temperature_Entry_8");}
      set {__SetValueUInt(18, "value__Lookup_Table_Temperature_Entry_8", value);}
    }
       
    public byte LookupTablePWMEntry8
    {
      get {return (byte) __GetValueUInt(19, "value__Lookup_Table_PWM_entry_8");}
      set {__SetValueUInt(19, "value__Lookup_Table_PWM_entry_8", value);}
    }
       
    public byte LookupTableHysteresis
    {
      get {return (byte) __GetValueUInt(20, "value__Lookup_Table_Hysteresis");}
      set {__SetValueUInt(20, "value__Lookup_Table_Hysteresis", value);}
    }
       
    /// <summary>
    /// Remote Diode Temperature Fault Queue - 
    /// Details: '
    /// </summary>
    public TYPIDCONFIGURATIONREGISTER0 ConfigRegisterRDTSFaultQueue
    {
      // Slot 21 holds all six configuration fields. A write to any one of them resends the other
      // five from the transmit buffer.
      get {return (TYPIDCONFIGURATIONREGISTER0) __GetValueUInt(21, "value__Config_Register__RDTS_Fault_Queue");}
      set {__SetValueUInt(21, "value__Config_Register__RDTS_Fault_Queue", (byte) value);}
    }
       
    /// <summary>
    /// T_CRIT Limit Override - 
    /// Details: '
    /// </summary>
    public TYPIDCONFIGURATIONREGISTER1 ConfigRegisterTCRITLimitOverride
    {
      get {return (TYPIDCONFIGURATIONREGISTER1) __GetValueUInt(21, "value__Config_Register__T_CRIT_Limit_Override");}
      set {__SetValueUInt(21, "value__Config_Register__T_CRIT_Limit_Override", (byte) value);}
    }
       
    /// <summary>
    /// ALERT//Tach Select - 
    /// Details: '
    /// </summary>
    public TYPIDCONFIGURATIONREGISTER2 ConfigRegisterALERTTachSelect
    {
      get {return (TYPIDCONFIGURATIONREGISTER2) __GetValueUInt(21, "value__Config_Register__ALERT_Tach_Select");}
      set {__SetValueUInt(21, "value__Config_Register__ALERT_Tach_Select", (byte) value);}
    }
       
    /// <summary>
    /// PWM Disable in STANDBY - 
    /// Details: '
    /// </summary>
    public TYPIDCONFIGURATIONREGISTER3 ConfigRegisterPWMDisableInSTANDBY
    {
      get {return (TYPIDCONFIGURATIONREGISTER3) __GetValueUInt(21, "value__Config_Register__PWM_Disable_in_STANDBY");}
      set {__SetValueUInt(21, "value__Config_Register__PWM_Disable_in_STANDBY", (byte) value);}
    }
       
    /// <summary>
    /// STANDBY - 
    /// Details: '
    /// </summary>
    public TYPIDCONFIGURATIONREGISTER4 ConfigRegisterSTANDBY
    {
      get {return (TYPIDCONFIGURATIONREGISTER4) __GetValueUInt(21, "value__Config_Register__STANDBY");}
      set {__SetValueUInt(21, "value__Config_Register__STANDBY", (byte) value);}
    }
       
    /// <summary>
    /// ALERT Mask - 
    /// Details: '
    /// </summary>
    public TYPIDCONFIGURATIONREGISTER5 ConfigRegisterALERTMask
    {
      get {return (TYPIDCONFIGURATIONREGISTER5) __GetValueUInt(21, "value__Config_Register__ALERT_Mask");}
      set {__SetValueUInt(21, "value__Config_Register__ALERT_Mask", (byte) value);}
    }
       
    /// <summary>
    /// Mirrow  Remote Diode Temperature Fault Queue - 
    /// Details: '
    /// </summary>
    public TYPIDCONFIGURATIONREGISTER0 ConfigRegisterMirrowRDTSFaultQueue
    {
      // Slot 22 mirrors slot 21 field for field. The two are independent messages, so writing one
      // does not update the other's buffer.
      get {return (TYPIDCONFIGURATIONREGISTER0) __GetValueUInt(22, "value__Config_Register__Mirrow___RDTS_Fault_Queue");}
      set {__SetValueUInt(22, "value__Config_Register__Mirrow___RDTS_Fault_Queue", (byte) value);}
    }
       
    /// <summary>
    /// Mirrow  T_CRIT Limit Override - 
    /// Details: '
    /// </summary>
    public TYPIDCONFIGURATIONREGISTER1 ConfigRegisterMirrowTCRITLimitOverride
    {
      get {return (TYPIDCONFIGURATIONREGISTER1) __GetValueUInt(22, "value__Config_Register__Mirrow___T_CRIT_Limit_Override");}
      set {__SetValueUInt(22, "value__Config_Register__Mirrow___T_CRIT_Limit_Override", (byte) value);}
    }
       
    /// <summary>
    /// Mirrow  ALERT//Tach Select - 
    /// Details: '
    /// </summary>
    public TYPIDCONFIGURATIONREGISTER2 ConfigRegisterMirrowALERTTachSelect
    {
      get {return (TYPIDCONFIGURATIONREGISTER2) __GetValueUInt(22, "value__Config_Register__Mirrow___ALERT_Tach_Select");}
      set {__SetValueUInt(22, "value__Config_Register__Mirrow___ALERT_Tach_Select", (byte) value);}
    }
       
    /// <summary>
    /// Mirrow  PWM Disable in STANDBY - 
    /// Details: '
    /// </summary>
    public TYPIDCONFIGURATIONREGISTER3 ConfigRegisterMirrowPWMDisableInSTANDBY
    {
      get {return (TYPIDCONFIGURATIONREGISTER3) __GetValueUInt(22, "value__Config_Register__Mirrow___PWM_Disable_in_STANDBY");}
      set {__SetValueUInt(22, "value__Config_Register__Mirrow___PWM_Disable_in_STANDBY", (byte) value);}
    }
       
    /// <summary>
    /// Mirrow  STANDBY - 
    /// Details: '
    /// </summary>
    public TYPIDCONFIGURATIONREGISTER4 ConfigRegisterMirrowSTANDBY
    {
      get {return (TYPIDCONFIGURATIONREGISTER4) __GetValueUInt(22, "value__Config_Register__Mirrow___STANDBY");}
      set {__SetValueUInt(22, "value__Config_Register__Mirrow___STANDBY", (byte) value);}
    }
       
    /// <summary>
    /// Mirrow  ALERT Mask - 
    /// Details: '
    /// </summary>
    public TYPIDCONFIGURATIONREGISTER5 ConfigRegisterMirrowALERTMask
    {
      get {return (TYPIDCONFIGURATIONREGISTER5) __GetValueUInt(22, "value__Config_Register__Mirrow___ALERT_Mask");}
      set {__SetValueUInt(22, "value__Config_Register__Mirrow___ALERT_Mask", (byte) value);}
    }
       
    /// <summary>
    /// Tachometer Edge Count - 
    /// Details: Each tachometer input edge pulse is accumulated for a 1-11 second duration, programmable through the LM63 Remote Diode Temperature
    /// Filter register.
    /// Use the CONVRATE register to configure a conversion delay of 1second.
    /// Based on the count taken at the 11s mark (one less cycle than the max conversion delay), and the Fan RPM Multiplier in the FANMULT register,
    /// _                   Fan Speed RPM = (120Edges × Fan Multiplier)/Seconds
    /// Where e.g. seconds = 1 second for the worst noise rejection.
    /// This register shows the last valid reading (0xFF = invalid).
    /// Valid count will be accurate 0.5 seconds after the beginning of the measurement. If the edge count is used before that and before
    /// another measurement is accomplished, the count may indicate a false overflow condition.
    /// '
    /// </summary>
    public byte TachometerEdgeCount
    {
      // Slot 23 holds both the edge count and the tachometer count. Reading both costs two
      // separate bus transfers, and the two values may come from different moments.
      get {return (byte) __GetValueUInt(23, "value__Tachometer_Edge_Count");}
    }
       
    public UInt16 TachometerCount
    {
      // The field value is truncated to its low 16 bits by the cast.
      get {return (UInt16) __GetValueUInt(23, "value__Tachometer_Count");}
    }
       
    public UInt16 TachometerLimit
    {
      get {return (UInt16) __GetValueUInt(24, "value__Tachometer_Limit");}
    }
       
    /// <summary>
    /// Local Temperatur - 
    /// Details: '
    /// </summary>
    public byte LocalTemperatur
    {
      // The reading is returned unsigned. Values above 127 are not turned into negatives here.
      get {return (byte) __GetValueUInt(25, "value__Local_Temperatur");}
    }
       
    /// <summary>
    /// Local High Setpoint - 
    /// Details: '
    /// </summary>
    public sbyte LocalHighSetpoint
    {
      // The signed field is narrowed to sbyte. The value is returned as read, with no scaling,
      // unlike the remote values below.
      get {return (sbyte) __GetValueInt(26, "value__Local_High_Setpoint");}
      set {__SetValueInt(26, "value__Local_High_Setpoint", value);}
    }
       
    /// <summary>
    /// Local High Setpoint  Mirrow - 
    /// Details: '
    /// </summary>
    public sbyte LocalHighSetpointMirrow
    {
      // Write-only. There is no getter, so the value can only be checked through another register.
      set {__SetValueInt(27, "value__Local_High_Setpoint__Mirrow_", value);}
    }
       
    /// <summary>
    /// Remote Diode Temperature Reading - 
    /// Details: 0Stored value 1/8
    /// The LM63 registers the complete external temperature measurement value with a resolution of 0.125c by storing two bytes.
    /// Reading the register at 09h before the byte located at 10h will lock the data until the register 10h is read.
    /// '
    /// </summary>
    public double RemoteDiodeTemperatureReading
    {
      // The raw value is in units of one eighth of a degree. For example, a raw 200 gives 25.0,
      // and a raw -12 gives -1.5.
      get {return __GetValueInt(28, "value__Remote_Diode_Temperature_Reading") / 8.0;}
    }
       
    /// <summary>
    /// Remote Temperature OFFSET - 
    /// Details: The Remote Temperature OFFSET registers are used to add a twos complement value to be added to the remote diode reading.
    /// This provides a mechanism for keeping the LM63 temperature reading in synch with
    /// If the temperature of an external device when the device uses it own temperature measurement diode. It may also be useful to
    /// perform offset for especially noisy systems.
    /// '
    /// </summary>
    public double RemoteTemperatureOFFSET
    {
      // Same eighth-degree scaling as the reading. A raw 4 reads back as 0.5.
      get {return __GetValueInt(29, "value__Remote_Temperature_OFFSET") / 8.0;}
      // The value is multiplied by 8 and cast, which truncates toward zero. For example, 1.3
      // becomes 10 (1.25 on read-back), and -0.1 becomes 0. Values outside Int32 after scaling do
      // not round-trip.
      set {__SetValueInt(29, "value__Remote_Temperature_OFFSET", (Int32) (value * 8.0));}
    }
       
    /// <summary>
    /// Remote HIGH Setpoint - 
    /// Details: '
    /// </summary>
    public double RemoteHIGHSetpoint
    {
      // Read-only view of slot 30, scaled by one eighth. Writes go through RemoteHIGHSetpoint__1.
      get {return __GetValueInt(30, "value__Remote_HIGH_Setpoint") / 8.0;}
    }
       
    public double RemoteHIGHSetpoint__1
    {
      // Writes slot 30 through a separate write-only property. The value is scaled by 8 and
      // truncated toward zero, so 70.2 is sent as 561 (70.125).
      set {__SetValueInt(30, "value__Remote_HIGH_Setpoint_", (Int32) (value * 8.0));}
    }
       
    /// <summary>
    /// Remote LOW Setpoint - 
    /// Details: '
    /// </summary>
    public double RemoteLOWSetpoint
    {
      // Read-only view of slot 31, scaled by one eighth. Writes go through RemoteLOWSetpoint__1.
      get {return __GetValueInt(31, "value__Remote_LOW_Setpoint") / 8.0;}
    }
       
    public double RemoteLOWSetpoint__1
    {
      // Scaled by 8 and truncated toward zero, the same as the high setpoint setter.
      set {__SetValueInt(31, "value__Remote_LOW_Setpoint_", (Int32) (value * 8.0));}
    }
       
    /// <summary>
    /// Remote Diode T_CRIT Limit - 
    /// Details: '
    /// </summary>
    public sbyte RemoteDiodeTCRITLimit
    {
      // Whole degrees, with no eighth scaling. The value is narrowed to sbyte on read.
      get {return (sbyte) __GetValueInt(32, "value__Remote_Diode_T_CRIT_Limit");}
      set {__SetValueInt(32, "value__Remote_Diode_T_CRIT_Limit", value);}
    }
       
    /// <summary>
    /// Remote Diode T_CRIT Hysteresis - 
    /// Details: '
    /// </summary>
    public sbyte RemoteDiodeTCRITHysteresis
    {
      get {return (sbyte) __GetValueInt(33, "value__Remote_Diode_T_CRIT_Hysteresis");}
      set {__SetValueInt(33, "value__Remote_Diode_T_CRIT_Hysteresis", value);}
    }
       
    /// <summary>
    /// Comparator Mode - 
    /// Details: '
    /// </summary>
    public TYPIDREMOTEDIODETEMPPERATUREFILTER0 ComparatorMode
    {
      // Slot 34 holds both the comparator mode and the filter setting. Writing one resends the
      // other from the transmit buffer.
      get {return (TYPIDREMOTEDIODETEMPPERATUREFILTER0) __GetValueUInt(34, "value__Comparator_Mode");}
      set {__SetValueUInt(34, "value__Comparator_Mode", (byte) value);}
    }
       
    /// <summary>
    /// Remote Diode Temperature Filter - 
    /// Details: '
    /// </summary>
    public TYPIDREMOTEDIODETEMPPERATUREFILTER1 RemoteDiodeTemperatureFilter
    {
      get {return (TYPIDREMOTEDIODETEMPPERATUREFILTER1) __GetValueUInt(34, "value__Remote_Diode_Temperature_Filter");}
      set {__SetValueUInt(34, "value__Remote_Diode_Temperature_Filter", (byte) value);}
    }
       
    /// <summary>
    /// Tach Alarm - 
    /// Details: '
    /// </summary>
    public TYPIDALERTSTATUSANDMASK10 TachAlarm
    {
      // Slot 35 holds all alarm status flags. Each getter reads the whole group again, so flags
      // read through separate properties are not one snapshot.
      get {return (TYPIDALERTSTATUSANDMASK10) __GetValueUInt(35, "value__Tach_Alarm");}
    }
       
    /// <summary>
    /// Remote T_CRIT Alarm - 
    /// Details: '
    /// </summary>
    public TYPIDALERTSTATUSANDMASK11 RemoteTCRITAlarm
    {
      get {return (TYPIDALERTSTATUSANDMASK11) __GetValueUInt(35, "value__Remote_T_CRIT_Alarm");}
    }
       
    /// <summary>
    /// Remote Diode Fault Alarm - 
    /// Details: '
    /// </summary>
    public TYPIDALERTSTATUSANDMASK12 RemoteDiodeFaultAlarm
    {
      get {return (TYPIDALERTSTATUSANDMASK12) __GetValueUInt(35, "value__Remote_Diode_Fault_Alarm");}
    }
       
    /// <summary>
    /// Remote Low Alarm - 
    /// Details: '
    /// </summary>
    public TYPIDALERTSTATUSANDMASK13 RemoteLowAlarm
    {
      get {return (TYPIDALERTSTATUSANDMASK13) __GetValueUInt(35, "value__Remote_Low_Alarm");}
    }
       
    /// <summary>
    /// Remote High Alarm - 
    /// Details: '
    /// </summary>
    public TYPIDALERTSTATUSANDMASK14 RemoteHighAlarm
    {
      get {return (TYPIDALERTSTATUSANDMASK14) __GetValueUInt(35, "value__Remote_High_Alarm");}
    }
       
    /// <summary>
    /// Local High Alarm - 
    /// Details: '
    /// </summary>
    public TYPIDALERTSTATUSANDMASK15 LocalHighAlarm
    {
      get {return (TYPIDALERTSTATUSANDMASK15) __GetValueUInt(35, "value__Local_High_Alarm");}
    }
       
    /// <summary>
    /// Busy - 
    /// Details: '
    /// </summary>
    public TYPIDALERTSTATUSANDMASK16 Busy
    {
      get {return (TYPIDALERTSTATUSANDMASK16) __GetValueUInt(35, "value__Busy");}
    }
       
    /// <summary>
    /// Tach Alarm Mask - 
    /// Details: '
    /// </summary>
    public TYPIDALERTSTATUSANDMASK20 TachAlarmMask
    {
      // Slot 36 holds all alarm masks. A write to one mask sends every mask from the transmit
      // buffer.
      get {return (TYPIDALERTSTATUSANDMASK20) __GetValueUInt(36, "value__Tach_Alarm_Mask");}
      set {__SetValueUInt(36, "value__Tach_Alarm_Mask", (byte) value);}
    }
       
    /// <summary>
    /// Remote T_CRIT Alarm Mask - 
    /// Details: '
    /// </summary>
    public TYPIDALERTSTATUSANDMASK21 RemoteTCRITAlarmMask
    {
      get {return (TYPIDALERTSTATUSANDMASK21) __GetValueUInt(36, "value__Remote_T_CRIT_Alarm_Mask");}
      set {__SetValueUInt(36, "value__Remote_T_CRIT_Alarm_Mask", (byte) value);}
    }
       
    /// <summary>
    /// Remote Low Alarm Mask - 
    /// Details: '
    /// </summary>
    public TYPIDALERTSTATUSANDMASK22 RemoteLowAlarmMask
    {
      get {return (TYPIDALERTSTATUSANDMASK22) __GetValueUInt(36, "value__Remote_Low_Alarm_Mask");}
      set {__SetValueUInt(36, "value__Remote_Low_Alarm_Mask", (byte) value);}
    }
       
    /// <summary>
    /// Remote High Alarm Mask - 
    /// Details: '
    /// </summary>
    public TYPIDALERTSTATUSANDMASK23 RemoteHighAlarmMask
    {
      get {return (TYPIDALERTSTATUSANDMASK23) __GetValueUInt(36, "value__Remote_High_Alarm_Mask");}
      set {__SetValueUInt(36, "value__Remote_High_Alarm_Mask", (byte) value);}
    }
       
    /// <summary>
    /// Local High Alarm Mask - 
    /// Details: '
    /// </summary>
    public TYPIDALERTSTATUSANDMASK24 LocalHighAlarmMask
    {
      get {return (TYPIDALERTSTATUSANDMASK24) __GetValueUInt(36, "value__Local_High_Alarm_Mask");}
      set {__SetValueUInt(36, "value__Local_High_Alarm_Mask", (byte) value);}
    }
       
    /// <summary>
    /// Conversion Rate Register - 
    /// Details: This register is used to adjust the conversion rate.
    /// 'This register may be read or written.'
    /// </summary>
    public TYPIDCONVERSIONRATEREGISTER0 ConversionRateRegister
    {
      // Slot 37. The enum values are codes 0 to 9. A cast from an out-of-range byte still yields
      // an unnamed enum value.
      get {return (TYPIDCONVERSIONRATEREGISTER0) __GetValueUInt(37, "value__Conversion_Rate_Register");}
      set {__SetValueUInt(37, "value__Conversion_Rate_Register", (byte) value);}
    }
       
    public TYPIDCONVERSIONRATEREGISTER0 ConversionRateRegister__1
    {
      // A separate slot, 38, with its own message. It is not kept in step with slot 37.
      get {return (TYPIDCONVERSIONRATEREGISTER0) __GetValueUInt(38, "value__Conversion_Rate_Register_");}
      set {__SetValueUInt(38, "value__Conversion_Rate_Register_", (byte) value);}
    }
       
    /// <summary>
    /// One- Shot Register - 
    /// Details: '
    /// </summary>
    public byte OneShotRegister
    {
      // Write-only. Each assignment is a write to the device, or one pending flush in buffered
      // mode. The value written is whatever the caller passes.
      set {__SetValueUInt(39, "value__One_Shot_Register", value);}
    }
       
    public byte IDRegisters
    {
      get {return (byte) __GetValueUInt(40, "value__ID_Registers");}
    }
       
    public byte IDRegistersManufacturer
    {
      get {return (byte) __GetValueUInt(41, "value__ID_Registers__Manufacturer_");}
    }
       
    public byte GPI1
    {
      // Slot 42 holds all five inputs. Each property is a separate bus read of the whole group.
      get {return (byte) __GetValueUInt(42, "value__GPI_1");}
    }
    
    public byte GPI2
    {
      get {return (byte) __GetValueUInt(42, "value__GPI_2");}
    }
    
    public byte GPI3
    {
      get {return (byte) __GetValueUInt(42, "value__GPI_3");}
    }
    
    public byte GPI4
    {
      get {return (byte) __GetValueUInt(42, "value__GPI_4");}
    }
    
    public byte GPI5
    {
      get {return (byte) __GetValueUInt(42, "value__GPI_5");}
    }
    
    public byte GPO1
    {
      get {return (byte) __GetValueUInt(43, "value__GPO_1");}
      // Slot 43 holds all five outputs. Setting one output sends all five from the transmit
      // buffer, so outputs never set through this object go out at their defaults from __Init.
      set {__SetValueUInt(43, "value__GPO_1", value);}
    }
    
    public byte GPO2
    {
      get {return (byte) __GetValueUInt(43, "value__GPO_2");}
      set {__SetValueUInt(43, "value__GPO_2", value);}
    }
    
    public byte GPO3
    {
      get {return (byte) __GetValueUInt(43, "value__GPO_3");}
      set {__SetValueUInt(43, "value__GPO_3", value);}
    }
    
    public byte GPO4
    {
      get {return (byte) __GetValueUInt(43, "value__GPO_4");}
      set {__SetValueUInt(43, "value__GPO_4", value);}
    }
    
    public byte GPO5
    {
      get {return (byte) __GetValueUInt(43, "value__GPO_5");}
      set {__SetValueUInt(43, "value__GPO_5", value);}
    }
    
    /// <summary>
    /// Builds the transmit and receive messages for one slot from the value group named by id. id
    /// must be a group present in the description file. With process_call true, reads and writes
    /// share one message, so buffered data and read data mix.
    /// </summary>
    private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
    {
      int group_idx;

      group_idx = value_groups.FindIndexById(id);
      // A missing group means the description file does not match the slots this class hard-codes.
      // Construction fails here rather than on first access.
      if (group_idx == -1)
      {
        throw new Exception("This class has been created using an other version of the DORLENEX file.");
      }
      m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[group_idx]);
      if (process_call == false)
      {
        m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[group_idx]);
      }
      else
      {
        m_msgs_rx[idx] = m_msgs_tx[idx];
      }
    }

    /// <summary>
    /// Fills every one of the 44 slots. The indices here must match those used by the properties.
    /// Any slot left unfilled would leave a null entry that the default-data loop and later
    /// accesses would dereference.
    /// </summary>
    private void __Init()
    {
      DorlenexMaster.ValueGroups value_groups;
      
      value_groups      = m_dorlenex_master.GetValueGroups(m_i2c_addr);
      // The array size must equal the number of slots set up below, which run from 0 to 43.
      m_msgs_tx         = new DorlenexMasterMessageTx[44];
      m_msgs_rx         = new DorlenexMasterMessage[44];
      m_tx_flush_needed = new bool[44];
      // Each slot is registered under the id of one field in its group. The other fields of that
      // group are reached through the same message.
      __InitMsgs(value_groups, 0, "value__Tachometer_Mode", false);
      __InitMsgs(value_groups, 1, "value__PWM_Spin_Up_Time", false);
      __InitMsgs(value_groups, 2, "value__PWM_frequency", false);
      __InitMsgs(value_groups, 3, "value__PWM_Value", false);
      __InitMsgs(value_groups, 4, "value__Lookup_Table_Temperature_Entry_1", false);
      __InitMsgs(value_groups, 5, "value__Lookup_Table_PWM_entry_1", false);
      __InitMsgs(value_groups, 6, "value__Lookup_Table_Temperature_Entry_2", false);
      __InitMsgs(value_groups, 7, "value__Lookup_Table_PWM_entry_2", false);
      __InitMsgs(value_groups, 8, "value__Lookup_Table_Temperature_Entry_3", false);
      __InitMsgs(value_groups, 9, "value__Lookup_Table_PWM_entry_3", false);
      __InitMsgs(value_groups, 10, "value__Lookup_Table_Temperature_Entry_4", false);
      __InitMsgs(value_groups, 11, "value__Lookup_Table_PWM_entry_4", false);
      __InitMsgs(value_groups, 12, "value__Lookup_Table_Temperature_Entry_5", false);
      __InitMsgs(value_groups, 13, "value__Lookup_Table_PWM_entry_5", false);
      __InitMsgs(value_groups, 14, "value__Lookup_Table_Temperature_Entry_6", false);
      __InitMsgs(value_groups, 15, "value__Lookup_Table_PWM_entry_6", false);
      __InitMsgs(value_groups, 16, "value__Lookup_Table_Temperature_Entry_7", false);
      __InitMsgs(value_groups, 17, "value__Lookup_Table_PWM_entry_7", false);
      __InitMsgs(value_groups, 18, "value__Lookup_Table_Temperature_Entry_8", false);
      __InitMsgs(value_groups, 19, "value__Lookup_Table_PWM_entry_8", false);
      __InitMsgs(value_groups, 20, "value__Lookup_Table_Hysteresis", false);
      __InitMsgs(value_groups, 21, "value__Config_Register__RDTS_Fault_Queue", false);
      __InitMsgs(value_groups, 22, "value__Config_Register__Mirrow___RDTS_Fault_Queue", false);
      __InitMsgs(value_groups, 23, "value__Tachometer_Edge_Count", false);
      __InitMsgs(value_groups, 24, "value__Tachometer_Limit", false);
      __InitMsgs(value_groups, 25, "value__Local_Temperatur", false);
      __InitMsgs(value_groups, 26, "value__Local_High_Setpoint", false);
      __InitMsgs(value_groups, 27, "value__Local_High_Setpoint__Mirrow_", false);
      __InitMsgs(value_groups, 28, "value__Remote_Diode_Temperature_Reading", false);
      __InitMsgs(value_groups, 29, "value__Remote_Temperature_OFFSET", false);
      __InitMsgs(value_groups, 30, "value__Remote_HIGH_Setpoint", false);
      __InitMsgs(value_groups, 31, "value__Remote_LOW_Setpoint", false);
      __InitMsgs(value_groups, 32, "value__Remote_Diode_T_CRIT_Limit", false);
      __InitMsgs(value_groups, 33, "value__Remote_Diode_T_CRIT_Hysteresis", false);
      __InitMsgs(value_groups, 34, "value__Comparator_Mode", false);
      __InitMsgs(value_groups, 35, "value__Tach_Alarm", false);
      __InitMsgs(value_groups, 36, "value__Tach_Alarm_Mask", false);
      __InitMsgs(value_groups, 37, "value__Conversion_Rate_Register", false);
      __InitMsgs(value_groups, 38, "value__Conversion_Rate_Register_", false);
      __InitMsgs(value_groups, 39, "value__One_Shot_Register", false);
      __InitMsgs(value_groups, 40, "value__ID_Registers", false);
      __InitMsgs(value_groups, 41, "value__ID_Registers__Manufacturer_", false);
      __InitMsgs(value_groups, 42, "value__GPI_1", false);
      __InitMsgs(value_groups, 43, "value__GPO_1", false);
      // Loads defaults into every transmit buffer. Without this, a write to one field of a shared
      // group would send the other fields with no defined content.
      foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
      {
        msg.SetDefaultData();
      }
    }
    
    /// <summary>
    /// The single point where a write either goes out or is deferred. Both setter paths route
    /// through here after updating the buffer.
    /// </summary>
    private void __TransferDataTx(int idx)
    {
      if (m_tx_auto_flush)
      {
        m_dorlenex_master.TransferData(m_msgs_tx[idx]);
      }
      else
      {
        // Only the flag is set. The data already sits in the transmit buffer, and later writes to
        // the same slot overwrite it before Flush.
        m_tx_flush_needed[idx] = true;
      }
    }

    private UInt32 __GetValueUInt(int idx, string id)
    {
      // Every read is a fresh bus transfer. Pending buffered writes are not reflected until they
      // are flushed.
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      return m_msgs_rx[idx].get_DataAsUInt(id);
    }
    
    private void __SetValueUInt(int idx, string id, UInt32 value)
    {
      // The field is written into the buffer before the transfer decision, so buffered mode keeps
      // the value even though nothing is sent yet.
      m_msgs_tx[idx].set_DataAsUInt(id, value);
      __TransferDataTx(idx);
    }
    
    private Int32 __GetValueInt(int idx, string id)
    {
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      return m_msgs_rx[idx].get_DataAsInt(id);
    }
    
    private void __SetValueInt(int idx, string id, Int32 value)
    {
      m_msgs_tx[idx].set_DataAsInt(id, value);
      __TransferDataTx(idx);
    }
    
    /// <summary>
    /// Sends the pending slots in ascending slot index order, not in the order they were written.
    /// It does nothing when nothing is pending.
    /// </summary>
    public void Flush()
    {
      int idx;
      
      for (idx = 0; idx < m_tx_flush_needed.Length; idx++)
      {
        if (m_tx_flush_needed[idx])
        {
          m_dorlenex_master.TransferData(m_msgs_tx[idx]);
          // The flag is cleared only after the transfer returns. If a transfer throws, that slot
          // and all later ones stay pending for the next Flush.
          m_tx_flush_needed[idx] = false;
        }
      }
    }
    
    /// <summary>
    /// Switching from false to true sends everything pending at once. Switching to false sends
    /// nothing.
    /// </summary>
    public bool AutoFlush
    {
      get {return m_tx_auto_flush;}
      set
      {
        // The flag is set before Flush runs, so writes made after this point go out directly even
        // if Flush throws.
        m_tx_auto_flush = value;
        if (m_tx_auto_flush)
        {
          Flush();
        }
      }
    }
    
    public enum TYPIDALERTSTATUSANDMASK10 : byte
    {
      TachometerCountIsLowerThanOrEqualToTheTachometerLimit = 0,
      TachometerCountIsHigherThanTheTachometerLimit = 1,
    }

    public enum TYPIDALERTSTATUSANDMASK11 : byte
    {
      TemperatureOfTheRemoteDiodeIsAtOrBelowTheTCRITLimit = 0,
      TemperatureOfTheRemoteDiodeIsAboveTheTCRITLimit = 1,
    }

    public enum TYPIDALERTSTATUSANDMASK12 : byte
    {
      RemoteDiodeAppearsToBeCorrectlyConnected = 0,
      RemoteDiodeMayBeDisconnectedOrShorted = 1,
    }

    public enum TYPIDALERTSTATUSANDMASK13 : byte
    {
      TemperatureOfTheRemoteDiodeIsAtOrAboveTheRemoteLowSetpoint = 0,
      TemperatureOfTheRemoteDiodeIsBelowTheRemoteLowSetpoint = 1,
    }

    public enum TYPIDALERTSTATUSANDMASK14 : byte
    {
      TemperatureOfTheRemoteDiodeIsAtOrBelowTheRemoteHighSetpoint = 0,
      TemperatureOfTheRemoteDiodeIsAboveTheRemoteHighSetpoint = 1,
    }

    public enum TYPIDALERTSTATUSANDMASK15 : byte
    {
      InternalTemperatureOfTheLM63IsAtOrBelowTheLocalHighSetpoint = 0,
      InternalTemperatureOfTheLM63IsAboveTheLocalHighSetpoint = 1,
    }

    public enum TYPIDALERTSTATUSANDMASK16 : byte
    {
      ADCIsNotConverting = 0,
      ADCIsPerformingAConversion = 1,
    }

    public enum TYPIDALERTSTATUSANDMASK20 : byte
    {
      ALERTGeneratedByThisFlag = 0,
      ALERTNotGenerateByThisFlag = 1,
    }

    public enum TYPIDALERTSTATUSANDMASK21 : byte
    {
      ALERTGeneratedByThisFlag = 0,
      ALERTNotGenerateByThisFlag = 1,
    }

    public enum TYPIDALERTSTATUSANDMASK22 : byte
    {
      ALERTGeneratedByThisFlag = 0,
      ALERTNotGenerateByThisFlag = 1,
    }

    public enum TYPIDALERTSTATUSANDMASK23 : byte
    {
      ALERTGeneratedByThisFlag = 0,
      ALERTNotGenerateByThisFlag = 1,
    }

    public enum TYPIDALERTSTATUSANDMASK24 : byte
    {
      ALERTGeneratedByThisFlag = 0,
      ALERTNotGenerateByThisFlag = 1,
    }

    public enum TYPIDCONFIGURATIONREGISTER0 : byte
    {
      ALERTIfAnyRemoteDiodeConversionResultAboveBelowTheRemoteHighLowSetPoint = 0,
      ALERTIfOnlyThreeRemoteDiodeConversionsAreAboveBelowTheRemoteHighLowSetPoint = 1,
    }

    public enum TYPIDCONFIGURATIONREGISTER1 : byte
    {
      TCRITLimitCanBeChangedSeveralTimes = 0,
      TCRITLimitCanBeChangedOnceAfterPowerUp = 1,
    }

    public enum TYPIDCONFIGURATIONREGISTER2 : byte
    {
      ALERTTachPinIsAnOpenDrainALERTOutput = 0,
      ALERTTachPinIsAHighImpedanceTachometerInput = 1,
    }

    public enum TYPIDCONFIGURATIONREGISTER3 : byte
    {
      LM63SPWMOutputContinuesToOutputTheCurrentFanControlSignalWhileInSTANDBY = 0,
      PWMOutputIsDisabledAsDefinedByThePWMPolarityBitWhileInSTANDBY = 1,
    }

    public enum TYPIDCONFIGURATIONREGISTER4 : byte
    {
      LM63IsInOperationalMode = 0,
      LM63EntersALowPowerStandbyMode = 1,
    }

    public enum TYPIDCONFIGURATIONREGISTER5 : byte
    {
      ALERTInterruptsAreEnabled = 0,
      ALERTInterruptsMaskedALERTPinHighImpedanceState = 1,
    }

    public enum TYPIDCONVERSIONRATEREGISTER0 : byte
    {
      Value_0_0625 = 0,
      Value_0_125 = 1,
      Value_0_25 = 2,
      Value_0_5 = 3,
      Value_1 = 4,
      Value_2 = 5,
      Value_4 = 6,
      Value_8 = 7,
      Value_16 = 8,
      Value_32 = 9,
    }

    public enum TYPIDFANCONTROLREGISTERS10 : byte
    {
      TraditionalTachInputMonitorFalseReadingsWhenUnderMinimumDetectableRPM = 0,
      TraditionalTachInputMonitorFFFFReadingWhenUnderMinimumDetectableRPM = 1,
      MostAccurateReadingsFFFFReadingWhenUnderMinimumDetectableRPM = 2,
      LeastEffortOnProgrammedPWMOfFanFFFFReadingWhenUnderMinimumDetectableRPM = 3,
    }

    public enum TYPIDFANCONTROLREGISTERS11 : byte
    {
      TheMasterPWMClockIs360KHz = 0,
      TheMasterPWMClockIs14KHz = 1,
    }

    public enum TYPIDFANCONTROLREGISTERS12 : byte
    {
      ThePWMOutputPinWillBe0VForFanOFFAndOpenForFanON = 0,
      ThePWMOutputPinWillBeOpenForFanOFFAnd0VForFanON = 1,
    }

    public enum TYPIDFANCONTROLREGISTERS13 : byte
    {
      PWMValueLookupTableReadOnly = 0,
      PWMValueLookupTableReadWriteEnabled = 1,
    }

    public enum TYPIDFANCONTROLREGISTERS20 : byte
    {
      SpinUpCycleBypassed = 0,
      Value_005S = 1,
      Value_01S = 2,
      Value_02S = 3,
      Value_04S = 4,
      Value_08S = 5,
      Value_16S = 6,
      Value_32S = 7,
    }

    public enum TYPIDFANCONTROLREGISTERS21 : byte
    {
      SpinUpCycleBypassed = 0,
      Value_50 = 1,
      Value_7581DependsOnPWMFrequency = 2,
      Value_100 = 3,
    }

    public enum TYPIDFANCONTROLREGISTERS22 : byte
    {
      TheFanSpinUpUsesTheDutyCycleAndSpinUpTime = 0,
      TheLM63SetsThePWMOutputTo100UntilTheSpinUpTimesOut = 1,
    }

    public enum TYPIDFANPWMFREQUENCY0 : byte
    {
      /// <summary>
      /// Codes 1 and above 31 have no named value. The byte cast in the setter still sends whatever
      /// the caller passes.
      /// </summary>
      PWMFrequ36014KHz180000700 = 0,
      PWMFrequ36014KHz90000350 = 2,
      PWMFrequ36014KHz60000233 = 3,
      PWMFrequ36014KHz45000175 = 4,
      PWMFrequ36014KHz36000140 = 5,
      PWMFrequ36014KHz30000117 = 6,
      PWMFrequ36014KHz25710100 = 7,
      PWMFrequ36014KHz22500088 = 8,
      PWMFrequ36014KHz20000078 = 9,
      PWMFrequ36014KHz18000070 = 10,
      PWMFrequ36014KHz16360064 = 11,
      PWMFrequ36014KHz15000058 = 12,
      PWMFrequ36014KHz13850054 = 13,
      PWMFrequ36014KHz12860050 = 14,
      PWMFrequ36014KHz12000047 = 15,
      PWMFrequ36014KHz11250044 = 16,
      PWMFrequ36014KHz10590041 = 17,
      PWMFrequ36014KHz10000039 = 18,
      PWMFrequ36014KHz9470037 = 19,
      PWMFrequ36014KHz9000035 = 20,
      PWMFrequ36014KHz8570033 = 21,
      PWMFrequ36014KHz8180032 = 22,
      PWMFrequ36014KHz7830030 = 23,
      PWMFrequ36014KHz7500029 = 24,
      PWMFrequ36014KHz7200028 = 25,
      PWMFrequ36014KHz6920027 = 26,
      PWMFrequ36014KHz6670026 = 27,
      PWMFrequ36014KHz6430025 = 28,
      PWMFrequ36014KHz6210024 = 29,
      PWMFrequ36014KHz6000023 = 30,
      PWMFrequ36014KHz5810023 = 31,
    }

    public enum TYPIDREMOTEDIODETEMPPERATUREFILTER0 : byte
    {
      ALERTTachPinFunctionsNormally = 0,
      ALERTTachPinBehavesAsAComparator = 1,
    }

    public enum TYPIDREMOTEDIODETEMPPERATUREFILTER1 : byte
    {
      FilterDisabled = 0,
      FilterLevel1 = 1,
      /// <summary>
      /// Code 2 has no named value.
      /// </summary>
      FilterLevel2 = 3,
    }
    
  }
}

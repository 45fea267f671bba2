/*
 * Drives a second backlight chip through four message slots resolved from "add5203.dorlenex" for
 * one I2C address. Getters perform a bus read on the slot's Rx message and extract one field;
 * setters write a field into the slot's Tx message and send it now or later, depending on
 * AutoFlush. Fault status and identification are read-only. The constructor registers the map,
 * builds the master and runs __Init, and properties rely on __Init having filled the slot arrays.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.AnalogDevices
{
  /// <summary>
  /// Driver for the second LED backlight chip, using "add5203.dorlenex"; the layout matches Add5201:
  /// brightness in 0, device control in 1, fault status in 2, identification in 3.
  /// </summary>
  public class Add5203
  {
  // Enums
    public enum TypeDeviceControlBlCtl : byte
    {
      On = 1,
      Off = 0,
    }
    public enum TypeDeviceControlPwmMd : byte
    {
      AbsoluteBrightness = 1,
      PercentChange = 0,
    }
    public enum TypeDeviceControlPwmSel : byte
    {
      ControlByPWM = 1,
      ControlBySMBus = 0,
    }
    public enum TypeFaultStatus2ChSd1ChSd : byte
    {
      /// <summary>
      /// Raw field values cast into this enum without a check, so a value with no listed member
      /// yields an unnamed enum value.
      /// </summary>
      NoFaults = 0,
      OneStringFault = 1,
      TwoOrMoreStringsFaulted = 3,
    }
    public enum TypeFaultStatusBlStat : byte
    {
      BacklightOn = 1,
      BacklightOff = 0,
    }
    public enum TypeFaultStatusFault : byte
    {
      FaultOccurred = 1,
      NoFaultOccurred = 0,
    }
    public enum TypeFaultStatusOvCurr : byte
    {
      OvercurrentCondition = 1,
      CurrentOk = 0,
    }
    public enum TypeFaultStatusThrmShdn : byte
    {
      ThermalFault = 1,
      ThermalOk = 0,
    }
  // Members
    public byte BrightnessControl
    {
      set
      {
        // The byte widens to UInt32 as is, so the stored field gets 0 to 255 unchanged.
        __SetValueUInt(0, "value__brightness_control", value);
      }
      get
      {
        return (byte)(__GetValueUInt(0, "value__brightness_control"));
      }
    }
    public TypeDeviceControlPwmMd DeviceControlPWMMD
    {
      set
      {
        // PWM mode, PWM select and backlight control all live in slot 1's Tx message, so each
        // write resends the other two as last stored here or as set by SetDefaultData.
        __SetValueUInt(1, "value__device_control_pwm_md", (byte)(value));
      }
      get
      {
        // The getter reads through slot 1's own Rx message, so what it returns never flows back
        // into the Tx buffer used by writes.
        return (TypeDeviceControlPwmMd)(byte)(__GetValueUInt(1, "value__device_control_pwm_md"));
      }
    }
    public TypeDeviceControlPwmSel DeviceControlPWMSEL
    {
      set
      {
        __SetValueUInt(1, "value__device_control_pwm_sel", (byte)(value));
      }
      get
      {
        return (TypeDeviceControlPwmSel)(byte)(__GetValueUInt(1, "value__device_control_pwm_sel"));
      }
    }
    public TypeDeviceControlBlCtl DeviceControlBLCTL
    {
      set
      {
        __SetValueUInt(1, "value__device_control_bl_ctl", (byte)(value));
      }
      get
      {
        return (TypeDeviceControlBlCtl)(byte)(__GetValueUInt(1, "value__device_control_bl_ctl"));
      }
    }
    public TypeFaultStatus2ChSd1ChSd FaultStatus2CHSD1CHSD
    {
      get
      {
        // Every fault getter triggers a separate slot 2 read, so several fault properties read in
        // sequence are not one snapshot.
        return (TypeFaultStatus2ChSd1ChSd)(byte)(__GetValueUInt(2, "value__faultstatus_2_ch_sd_1_ch_sd"));
      }
    }
    public TypeFaultStatusBlStat FaultStatusBLSTAT
    {
      get
      {
        return (TypeFaultStatusBlStat)(byte)(__GetValueUInt(2, "value__faultstatus_bl_stat"));
      }
    }
    public TypeFaultStatusOvCurr FaultStatusOVCURR
    {
      get
      {
        return (TypeFaultStatusOvCurr)(byte)(__GetValueUInt(2, "value__faultstatus_ov_curr"));
      }
    }
    public TypeFaultStatusThrmShdn FaultStatusTHRMSHDN
    {
      get
      {
        return (TypeFaultStatusThrmShdn)(byte)(__GetValueUInt(2, "value__faultstatus_thrm_shdn"));
      }
    }
    public TypeFaultStatusFault FaultStatusFAULT
    {
      get
      {
        return (TypeFaultStatusFault)(byte)(__GetValueUInt(2, "value__faultstatus_fault"));
      }
    }
    public byte IdentificationLEDPanel
    {
      get
      {
        return (byte)(__GetValueUInt(3, "value__identification_led_panel"));
      }
    }
    public byte IdentificationMFG
    {
      get
      {
        return (byte)(__GetValueUInt(3, "value__identification_mfg"));
      }
    }
    public byte IdentificationREV
    {
      get
      {
        return (byte)(__GetValueUInt(3, "value__identification_rev"));
      }
    }
  // Implementation
    public Add5203(Board board, I2cAddress i2c_addr, String dorlenex_directory)
    {
      m_dorlenex_map = new DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "add5203.dorlenex");
      // Directory and file go into the map before DorlenexMaster is built, since __Init resolves value
      // groups through it.
      m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
      // Assigned before __Init runs, because each message built in __InitMsgs takes this address.
      m_i2c_addr = i2c_addr;
      // Sending starts in immediate mode; writes are queued only after AutoFlush is set to false.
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
    /// One pending flag per slot; it is true only for slots written while AutoFlush was off and not
    /// yet flushed.
    /// </summary>
    private Boolean[] m_tx_flush_needed;
    private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, Int32 idx, String id, Boolean process_call)
    {
      // Only one id per group is searched; the other field ids of the slot are resolved later
      // inside the message by get_DataAsUInt and set_DataAsUInt.
      Int32 index = value_groups.FindIndexById(id);
      // Thrown when the DORLENEX file lacks an expected value id, which stops construction before any
      // bus access.
      if (index == -1) { throw new Exception("This class has been created using an other version of the DORLENEX file."); }
      m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[index]);
      // Each __Init call passes false, so Rx and Tx are separate objects; true would make the Rx
      // entry the Tx message itself.
      if (!process_call) { m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[index]); }
      else { m_msgs_rx[idx] = m_msgs_tx[idx]; }
    }
    private void __Init()
    {
      DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
      m_msgs_tx = new DorlenexMasterMessageTx[4];
      m_msgs_rx = new DorlenexMasterMessage[4];
      m_tx_flush_needed = new Boolean[4];
      __InitMsgs(value_groups, 0, "value__brightness_control", false);
      __InitMsgs(value_groups, 1, "value__device_control_pwm_md", false);
      __InitMsgs(value_groups, 2, "value__faultstatus_2_ch_sd_1_ch_sd", false);
      __InitMsgs(value_groups, 3, "value__identification_led_panel", false);
      // Reached only when all four ids were found, so every Tx entry exists when its defaults are
      // loaded.
      foreach (DorlenexMasterMessageTx msg in m_msgs_tx) { msg.SetDefaultData(); }
    }
    private void __TransferDataTx(Int32 idx)
    {
      // Deferred writes set only a flag, so several sets on one slot are sent later as a single
      // transfer holding the newest values.
      if (m_tx_auto_flush) { m_dorlenex_master.TransferData(m_msgs_tx[idx]); }
      else { m_tx_flush_needed[idx] = true; }
    }
    private UInt32 __GetValueUInt(Int32 idx, String id)
    {
      // Reads always transfer at once, even with AutoFlush off, and show the device's values
      // rather than queued writes.
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      return m_msgs_rx[idx].get_DataAsUInt(id);
    }
    private void __SetValueUInt(Int32 idx, String id, UInt32 value)
    {
      m_msgs_tx[idx].set_DataAsUInt(id, value);
      __TransferDataTx(idx);
    }
  // Flush api
    public Boolean AutoFlush
    {
      get { return m_tx_auto_flush; }
      set
      {
        m_tx_auto_flush = value;
        // Switching AutoFlush off sends nothing; switching it back on sends all queued slots
        // immediately.
        if (m_tx_auto_flush) { Flush(); }
      }
    }
    public void Flush()
    {
      // Example: with AutoFlush off, setting DeviceControlPWMMD twice and BrightnessControl once
      // sets flags true, true, false, false. Flush sends slot 0, then slot 1 once with the second
      // PWM mode value.
      for (Int32 n = 0; n < m_tx_flush_needed.Length; ++n)
      {
        if (m_tx_flush_needed[n])
        {
          m_dorlenex_master.TransferData(m_msgs_tx[n]);
          // Cleared after the transfer returns, so a throwing transfer leaves this slot and the
          // later flagged ones pending.
          m_tx_flush_needed[n] = false;
        }
      }
    }
  }
}

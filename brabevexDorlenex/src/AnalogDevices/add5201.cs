/*
 * Exposes the backlight chip's registers as typed properties, each backed by one of four message
 * slots built from the value groups the DORLENEX map gives for this address. Every getter first
 * reads from the bus through that slot's Rx message and then extracts one named field. Every
 * setter stores a field in the slot's Tx message and either sends it at once or, while AutoFlush
 * is off, marks the slot for Flush. Slots 2 and 3 have only getters. All slot arrays are filled in
 * __Init during construction, so the properties rely on the constructor having completed.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.AnalogDevices
{
  /// <summary>
  /// Driver for one LED backlight chip at a single I2C address, described by "add5201.dorlenex". Each
  /// property maps to one of four register messages; writes go out at once unless AutoFlush is off.
  /// </summary>
  public class Add5201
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
      PWMPin = 1,
      SMBusValue = 0,
    }
    public enum TypeFaultStatus2ChSd1ChSd : byte
    {
      /// <summary>
      /// The cast from the raw field does not check membership, so a raw value with no listed
      /// member comes back as an unnamed enum value rather than an error.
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
      CurrentOkay = 0,
    }
    public enum TypeFaultStatusThrmShdn : byte
    {
      ThermalFault = 1,
      ThermalOkay = 0,
    }
  // Members
    public byte BrightnessControl
    {
      set
      {
        // The byte widens to UInt32 unchanged, so 0 to 255 reach set_DataAsUInt as given.
        __SetValueUInt(0, "value__brightness_control", value);
      }
      get
      {
        // Every read goes to the bus first, so two reads in a row can return different values; the
        // byte cast keeps the low 8 bits.
        return (byte)(__GetValueUInt(0, "value__brightness_control"));
      }
    }
    public TypeDeviceControlPwmMd DeviceControlPWMMD
    {
      set
      {
        // The three device control setters share slot 1's Tx message, which keeps whatever each
        // last stored, or the SetDefaultData values. Writing one field therefore also sends the
        // other two from that buffer, not from the device.
        __SetValueUInt(1, "value__device_control_pwm_md", (byte)(value));
      }
      get
      {
        // Reads use slot 1's separate Rx message, so reading never changes the Tx buffer that
        // writes send.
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
        // Each fault property does its own transfer on slot 2. Reading all five costs five bus
        // reads, and the values can come from different moments.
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
    public Add5201(Board board, I2cAddress i2c_addr, String dorlenex_directory)
    {
      m_dorlenex_map = new DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "add5201.dorlenex");
      // The map must have its directory and file registered before DorlenexMaster is built from it,
      // because __Init looks up value groups through this master.
      m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
      // Must be set before __Init, because __InitMsgs builds every message with this address.
      m_i2c_addr = i2c_addr;
      // Writes go out immediately by default; setting AutoFlush to false switches to deferred
      // sending.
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
    /// One flag per slot. A flag is set only while AutoFlush is off and is cleared by Flush after a
    /// successful transfer.
    /// </summary>
    private Boolean[] m_tx_flush_needed;
    private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, Int32 idx, String id, Boolean process_call)
    {
      // Only the first field id of each group is looked up here. The slot's other fields are later
      // found by id inside the same message.
      Int32 index = value_groups.FindIndexById(id);
      // A missing id means the DORLENEX file does not match the fields this class expects; failing here
      // keeps later calls from indexing a null slot.
      if (index == -1) { throw new Exception("This class has been created using an other version of the DORLENEX file."); }
      m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[index]);
      // Every call in __Init passes false, so each slot gets its own Rx message; with true the Rx
      // entry would be the same object as the Tx one.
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
      // All four slots are filled by now, since a missing id has already thrown, so none of these
      // entries is null.
      foreach (DorlenexMasterMessageTx msg in m_msgs_tx) { msg.SetDefaultData(); }
    }
    private void __TransferDataTx(Int32 idx)
    {
      // While deferred, repeated sets on one slot only keep its flag true, so Flush sends that
      // message once with the latest values.
      if (m_tx_auto_flush) { m_dorlenex_master.TransferData(m_msgs_tx[idx]); }
      else { m_tx_flush_needed[idx] = true; }
    }
    private UInt32 __GetValueUInt(Int32 idx, String id)
    {
      // Reads are never deferred: with AutoFlush off they still hit the bus and show device
      // values, not pending writes.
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
        // Turning AutoFlush off sends nothing; turning it on sends every pending slot at once.
        if (m_tx_auto_flush) { Flush(); }
      }
    }
    public void Flush()
    {
      // Example: with AutoFlush off, setting BrightnessControl and then DeviceControlBLCTL leaves
      // the flags true, true, false, false. Flush then sends slot 0, then slot 1, and clears both.
      for (Int32 n = 0; n < m_tx_flush_needed.Length; ++n)
      {
        if (m_tx_flush_needed[n])
        {
          m_dorlenex_master.TransferData(m_msgs_tx[n]);
          // The flag is cleared only after TransferData returns, so if a transfer throws, this
          // slot and any later flagged ones stay pending for the next Flush.
          m_tx_flush_needed[n] = false;
        }
      }
    }
  }
}

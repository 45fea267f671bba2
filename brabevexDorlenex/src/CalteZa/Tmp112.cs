/*
 * Wraps one sensor at one I2C address whose layout comes from "tmp112.dorlenex". It uses the same
 * four slots as the other sensor wrappers: temperature, configuration, low limit and high limit.
 * Each slot has separate transmit and receive messages built in __Init. Getters do a read transfer
 * on every call and pick one field by id, so the normal and extended views of a slot come from
 * separate reads. Setters write into the transmit buffer and send it at once or leave it for Flush
 * when AutoFlush is off. Extended temperature and limit fields can only be read.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.CalteZa {
/// <summary>
/// Same scheme as the other sensors, loaded from "tmp112.dorlenex". Each slot holds two views of one
/// register, normal and extended, that read the same transfer through different field ids.
/// </summary>
public class Tmp112
{
    public enum ConfigSdType: byte {ContinuousConversion = 0x00, Shutdown = 0x01}
    public enum ConfigTmType: byte {ComparatorMode = 0x00, InterruptMode = 0x01}
    public enum ConfigPolType: byte {ALERTOutputActiveLow = 0x00, ALERTOutputActiveHigh = 0x01}
    public enum ConfigFaultType: byte {Value_1 = 0x00, Value_2 = 0x01, Value_4 = 0x02, Value_6 = 0x03}
    /// <summary>
    /// Only raw value 3 has a member. The getter still casts any other raw value, giving an unnamed
    /// member.
    /// </summary>
    public enum ConfigResolutionType: byte {Value_12 = 0x03}
    public enum ConfigOneShotType: byte {Unmodified = 0x00, OneShot = 0x01}
    public enum ConfigConversionReadyType: byte {ConversionCompleted = 0x00, ConversionRunning = 0x01}
    public enum ConfigEmType: byte {Normal = 0x00, Extended = 0x01}
    public enum ConfigConversionRateType: byte {Value_0_25 = 0x00, Value_1 = 0x01, Value_4 = 0x02, Value_8 = 0x03}

    private DorlenexMap m_dorlenex_map;
    private DorlenexMaster m_dorlenex_master;
    private I2cAddress m_i2c_addr;

    /// <summary>
    /// Indexed by slot 0 to 3. The tx and rx messages are separate objects, so reads never update
    /// the write buffer.
    /// </summary>
    private DorlenexMasterMessageTx[] m_msgs_tx = null;
    private DorlenexMasterMessage[] m_msgs_rx = null;

    private bool m_tx_auto_flush;
    /// <summary>
    /// Per-slot flags for writes made while auto flush is off. Flush clears them.
    /// </summary>
    private bool[] m_tx_flush_needed = null;

//-----------------------------------------------------------------------------

    public Tmp112(Board board, I2cAddress i2c_addr, string dorlenex_directory)
    {
      m_dorlenex_map = new DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "tmp112.dorlenex");
      m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
      // Needed by __Init to build every message, so it is set before that call.
      m_i2c_addr = i2c_addr;
      m_tx_auto_flush = true;
      __Init();
    }
    public double TemperatureNormal
    {
      get
      {
        // Raw value over 16, so raw 400 gives 25.0. The normal and extended getters each run their
        // own read of slot 0.
        return (double)__GetValueInt(0, "value__temperature_normal")/ 16;
      }
    }
    public double TemperatureExtended
    {
      get
      {
        return (double)__GetValueInt(0, "value__temperature_extended")/ 16;
      }
    }
    public ConfigSdType ConfigurationShutdownMode
    {
      get
      {
        // Enum casts here have no range check, so unknown raw values return unnamed members.
        return (ConfigSdType)__GetValueUInt(1, "value__configuration_shutdown_mode");
      }
      set
      {
        // Slot 1 holds every configuration field, so a write also resends the others from the tx
        // buffer, starting from defaults.
        __SetValueUInt(1, "value__configuration_shutdown_mode", (uint)value);
      }
    }
    public ConfigTmType ConfigurationThermostatMode
    {
      get
      {
        return (ConfigTmType)__GetValueUInt(1, "value__configuration_thermostat_mode");
      }
      set
      {
        __SetValueUInt(1, "value__configuration_thermostat_mode", (uint)value);
      }
    }
    public ConfigPolType ConfigurationPolarity
    {
      get
      {
        return (ConfigPolType)__GetValueUInt(1, "value__configuration_polarity");
      }
      set
      {
        __SetValueUInt(1, "value__configuration_polarity", (uint)value);
      }
    }
    public ConfigFaultType ConfigurationFaultQueue
    {
      get
      {
        return (ConfigFaultType)__GetValueUInt(1, "value__configuration_fault_queue");
      }
      set
      {
        __SetValueUInt(1, "value__configuration_fault_queue", (uint)value);
      }
    }
    public ConfigResolutionType ConfigurationConverterResolution
    {
      get
      {
        return (ConfigResolutionType)__GetValueUInt(1, "value__configuration_converter_resolution");
      }
    }
    public ConfigOneShotType ConfigurationOneShot
    {
      // Write only, like the resolution getter is read only.
      set
      {
        __SetValueUInt(1, "value__configuration_oneshot", (uint)value);
      }
    }
    public ConfigConversionReadyType ConfigurationConversionReady
    {
      get
      {
        return (ConfigConversionReadyType)__GetValueUInt(1, "value__configuration_conversion_ready");
      }
    }
    public ConfigEmType ConfigurationExtendedMode
    {
      get
      {
        return (ConfigEmType)__GetValueUInt(1, "value__configuration_extended_mode");
      }
      set
      {
        // Changing this field does not change which ids the normal and extended properties read;
        // both stay on the same slots.
        __SetValueUInt(1, "value__configuration_extended_mode", (uint)value);
      }
    }
    public byte ConfigurationALERT
    {
      get
      {
        // The cast keeps only the low 8 bits of the field value.
        return (byte)__GetValueUInt(1, "value__configuration_alert");
      }
    }
    public ConfigConversionRateType ConfigurationConversionRate
    {
      get
      {
        return (ConfigConversionRateType)__GetValueUInt(1, "value__configuration_conversion_rate");
      }
      set
      {
        __SetValueUInt(1, "value__configuration_conversion_rate", (uint)value);
      }
    }
    public double TLOWNormal
    {
      get
      {
        return (double)__GetValueInt(2, "value__t_low_normal") / 16;
      }
      set
      {
        // Multiplies by 16 and truncates toward zero: 75.05 gives 1200.8, which is sent as 1200
        // and reads back as 75.0.
        __SetValueInt(2, "value__t_low_normal", (int)(value * 16));
      }
    }
    public double TLOWExtended
    {
      get
      {
        // Read only; this limit is written only through the normal field of slot 2.
        return (double)__GetValueInt(2, "value__t_low_extended") / 16;
      }
    }
    public double THIGHNormal
    {
      get
      {
        return (double)__GetValueInt(3, "value__t_high_normal") / 16;
      }
      set
      {
        __SetValueInt(3, "value__t_high_normal", (int)(value * 16));
      }
    }
    public double THIGHExtended
    {
      get
      {
        return (double)__GetValueInt(3, "value__t_high_extended") / 16;
      }
    }
    private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
    {
      int i = value_groups.FindIndexById(id);
      // Construction throws when the layout file has no group holding the id.
      if (i == -1)
      {
        // This is an internal error.
        // An old version of this file has been generated with an old DORLENEX file
        // and someone copies a new DORLENEX file
        throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
      }
      m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[i]);
      if (!process_call)
        m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[i]);
      else
        m_msgs_rx[idx] = m_msgs_tx[idx];
    }
    private void __Init()
    {
      DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
      m_msgs_tx = new DorlenexMasterMessageTx[4];
      m_msgs_rx = new DorlenexMasterMessage[4];
      m_tx_flush_needed = new bool[4];
      // Slots are found by their normal field ids. The extended fields are read through the same
      // group messages.
      __InitMsgs(value_groups, 0, "value__temperature_normal", false);
      __InitMsgs(value_groups, 1, "value__configuration_shutdown_mode", false);
      __InitMsgs(value_groups, 2, "value__t_low_normal", false);
      __InitMsgs(value_groups, 3, "value__t_high_normal", false);
      foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx)
        msg_tx.SetDefaultData();
    }
    private void __TransferDataTx(int idx)
    {
      // Sends now, or marks the slot so Flush later sends the buffer with all fields set in the
      // meantime.
      if (m_tx_auto_flush)
        m_dorlenex_master.TransferData(m_msgs_tx[idx]);
      else
        m_tx_flush_needed[idx] = true;
    }
    private uint __GetValueUInt(int idx, string id)
    {
      // Transfers before extracting, so every getter reflects the device rather than pending
      // writes.
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      return m_msgs_rx[idx].get_DataAsUInt(id);
    }
    private void __SetValueUInt(int idx, string id, uint value)
    {
      m_msgs_tx[idx].set_DataAsUInt(id, value);
      __TransferDataTx(idx);
    }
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
    public void Flush()
    {
      // Goes through slots in order and clears a flag only after its transfer returns. A throwing
      // transfer leaves that slot and the later ones pending.
      for (int i = 0; i < m_tx_flush_needed.Length; ++i)
      {
        if (m_tx_flush_needed[i])
        {
          m_dorlenex_master.TransferData(m_msgs_tx[i]);
          m_tx_flush_needed[i] = false;
        }
      }
    }
    public bool AutoFlush
    {
      get
      {
        return m_tx_auto_flush;
      }
      set
      {
        m_tx_auto_flush = value;
        // Re-enabling auto flush sends deferred writes at once.
        if (m_tx_auto_flush)
          Flush();
      }
    }
  }
}

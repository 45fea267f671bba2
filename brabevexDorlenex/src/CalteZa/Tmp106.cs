/*
 * Exposes one sensor's registers as typed properties, resolving the layout from "tmp106.dorlenex"
 * for the given I2C address. __Init looks up four register groups by field id and creates a
 * transmit and a receive message for each. Property getters read from the device on every call.
 * Setters update the transmit buffer and send it at once or leave it for Flush, depending on
 * AutoFlush. Temperature and limit values move as signed integers scaled by 16.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.CalteZa {
/// <summary>
/// Same layout as Tmp101, loaded from "tmp106.dorlenex". Slots are 0 temperature, 1 configuration, 2 low
/// limit, 3 high limit.
/// </summary>
public class Tmp106
{
    public enum ConfigSdType: byte {ContinuousConversion = 0x00, Shutdown = 0x01}
    public enum ConfigTmType: byte {ComparatorMode = 0x00, InterruptMode = 0x01}
    public enum ConfigPolType: byte {ALERTOutputActiveLow = 0x00, ALERTOutputActiveHigh = 0x01}
    public enum ConfigFaultType: byte {Value_1 = 0x00, Value_2 = 0x01, Value_4 = 0x02, Value_6 = 0x03}
    public enum ConfigResolutionType: byte {Value_9 = 0x00, Value_10 = 0x01, Value_11 = 0x02, Value_12 = 0x03}
    public enum ConfigOneShotType: byte {Unmodified = 0x00, OneShot = 0x01}

    private DorlenexMap m_dorlenex_map;
    private DorlenexMaster m_dorlenex_master;
    private I2cAddress m_i2c_addr;

    /// <summary>
    /// Indexed by slot 0 to 3. The rx and tx messages of a slot are separate, so reads do not feed
    /// the next write.
    /// </summary>
    private DorlenexMasterMessageTx[] m_msgs_tx = null;
    private DorlenexMasterMessage[] m_msgs_rx = null;

    private bool m_tx_auto_flush;
    /// <summary>
    /// Per-slot pending-write flags, used only while auto flush is off.
    /// </summary>
    private bool[] m_tx_flush_needed = null;

//-----------------------------------------------------------------------------

    public Tmp106(Board board, I2cAddress i2c_addr, string dorlenex_directory)
    {
      m_dorlenex_map = new DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "tmp106.dorlenex");
      m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
      // Stored before __Init, which uses it to create every message.
      m_i2c_addr = i2c_addr;
      m_tx_auto_flush = true;
      __Init();
    }
    public double Temperature
    {
      get
      {
        // Converts the signed field by dividing by 16, so raw 8 gives 0.5. Each call is its own
        // read transfer.
        return (double)__GetValueInt(0, "value__temperature")/ 16;
      }
    }
    public ConfigSdType ConfigurationShutdownMode
    {
      get
      {
        // A raw value with no matching member is still cast and returned as an unnamed enum value.
        return (ConfigSdType)__GetValueUInt(1, "value__configuration_shutdown_mode");
      }
      set
      {
        // Slot 1 carries every configuration field, so this write resends the group's other fields
        // from the tx buffer.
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
      set
      {
        __SetValueUInt(1, "value__configuration_converter_resolution", (uint)value);
      }
    }
    public ConfigOneShotType ConfigurationOneShot
    {
      set
      {
        // Write only; there is no way to read this field back.
        __SetValueUInt(1, "value__configuration_oneshot", (uint)value);
      }
    }
    public double TLOW
    {
      get
      {
        return (double)__GetValueInt(2, "value__t_low") / 16;
      }
      set
      {
        // The value is scaled by 16 and then truncated toward zero, so 30.1 gives 481.6, which is
        // sent as 481 and reads back as 30.0625.
        __SetValueInt(2, "value__t_low", (int)(value * 16));
      }
    }
    public double THIGH
    {
      get
      {
        return (double)__GetValueInt(3, "value__t_high") / 16;
      }
      set
      {
        __SetValueInt(3, "value__t_high", (int)(value * 16));
      }
    }
    private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
    {
      int i = value_groups.FindIndexById(id);
      // A missing group gives -1 and stops construction with an exception.
      if (i == -1)
      {
        // This is an internal error.
        // An old version of this file has been generated with an old DORLENEX file
        // and someone copies a new DORLENEX file
        throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
      }
      m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[i]);
      // process_call false, as every call passes here, gives the slot its own read message.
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
      // This order defines the slot indexes the properties rely on.
      __InitMsgs(value_groups, 0, "value__temperature", false);
      __InitMsgs(value_groups, 1, "value__configuration_shutdown_mode", false);
      __InitMsgs(value_groups, 2, "value__t_low", false);
      __InitMsgs(value_groups, 3, "value__t_high", false);
      foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx)
        msg_tx.SetDefaultData();
    }
    private void __TransferDataTx(int idx)
    {
      // An immediate send, or a deferred one that Flush performs later with all fields set since.
      if (m_tx_auto_flush)
        m_dorlenex_master.TransferData(m_msgs_tx[idx]);
      else
        m_tx_flush_needed[idx] = true;
    }
    private uint __GetValueUInt(int idx, string id)
    {
      // Reads from the device before every extraction, and ignores writes that are still pending.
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
      // Sends dirty slots in order. A transfer that throws leaves its flag and the later flags
      // set.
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
        // Enabling auto flush flushes pending writes. Disabling it only stores the flag.
        if (m_tx_auto_flush)
          Flush();
      }
    }
  }
}

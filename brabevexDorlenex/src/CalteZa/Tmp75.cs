/*
 * Exposes a temperature sensor at one I2C address as typed properties, backed by a DORLENEX map
 * loaded in the constructor. __Init builds a transmit and a receive message for each of four
 * slots: temperature 0, configuration 1, low threshold 2, high threshold 3. Every getter runs a
 * bus transfer on the slot's receive message and then extracts a named field. Every setter writes
 * a named field into the slot's transmit message and sends it at once when AutoFlush is on, or
 * marks the slot for Flush when it is off.
 */
using System;

namespace brabevex.Dorlenex.CalteZa
{
  public class Tmp75
  {
    public enum ConfigSdType : byte
    {
      Shutdown                = 0x1,
      ContinuousConversion    = 0x0,
    }

    public enum ConfigTmType : byte
    {
      InterruptMode           = 0x1,
      ComparatorMode          = 0x0,
    }

    public enum ConfigPolType : byte
    {
      ALERTOutputActiveHigh   = 0x1,
      ALERTOutputActiveLow    = 0x0,
    }

    public enum ConfigFaultType : byte
    {
      Value_1                 = 0x0,
      Value_2                 = 0x1,
      Value_4                 = 0x2,
      Value_6                 = 0x3,
    }

    public enum ConfigResolutionType : byte
    {
      Value_9                 = 0x0,
      Value_10                = 0x1,
      Value_11                = 0x2,
      Value_12                = 0x3,
    }

    public enum ConfigOneShotType : byte
    {
      OneShot                 = 0x1,
      Unmodified              = 0x0,
    }

    /// <summary>
    /// Loads "tmp75.dorlenex" from the given directory for this address and builds the messages; a
    /// missing value group throws here.
    /// </summary>
    public Tmp75(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
    {
      m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "tmp75.dorlenex");

      m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
      m_i2c_addr = i2c_addr;

      // Writes start out immediate; turning AutoFlush off later defers them to Flush.
      m_tx_auto_flush = true;

      // Must run after m_dorlenex_master and m_i2c_addr are assigned, because it looks up the
      // value groups for this address.
      __Init();
    }

#region Properties
    public double Temperature
    {
      get
      {
        // The raw signed value counts sixteenths of a degree, so a raw 400 reads as 400 / 16.0 =
        // 25.0.
        return __GetValueInt(0x0, "value__temperature") / 16.0;
      }
    }

    public ConfigSdType ConfigurationShutdownMode
    {
      get
      {
        // All configuration fields share slot 1, the message built from the shutdown-mode group,
        // and are picked out by id within it; the getter's cast does not check that the raw value
        // is a defined enum member.
        return (ConfigSdType)__GetValueUInt(0x1, "value__configuration_shutdown_mode");
      }
      set
      {
        // Sends the whole slot 1 transmit message, so the other configuration fields go out as
        // last set through their setters or as the defaults from __Init; values read by getters
        // are never copied into the transmit message.
        __SetValueUInt(0x1, "value__configuration_shutdown_mode", (uint)value);
      }
    }

    public ConfigTmType ConfigurationThermostatMode
    {
      get
      {
        return (ConfigTmType)__GetValueUInt(0x1, "value__configuration_thermostat_mode");
      }
      set
      {
        __SetValueUInt(0x1, "value__configuration_thermostat_mode", (uint)value);
      }
    }

    public ConfigPolType ConfigurationPolarity
    {
      get
      {
        return (ConfigPolType)__GetValueUInt(0x1, "value__configuration_polarity");
      }
      set
      {
        __SetValueUInt(0x1, "value__configuration_polarity", (uint)value);
      }
    }

    public ConfigFaultType ConfigurationFaultQueue
    {
      get
      {
        return (ConfigFaultType)__GetValueUInt(0x1, "value__configuration_fault_queue");
      }
      set
      {
        __SetValueUInt(0x1, "value__configuration_fault_queue", (uint)value);
      }
    }

    public ConfigResolutionType ConfigurationConverterResolution
    {
      get
      {
        return (ConfigResolutionType)__GetValueUInt(0x1, "value__configuration_converter_resolution");
      }
      set
      {
        __SetValueUInt(0x1, "value__configuration_converter_resolution", (uint)value);
      }
    }

    public ConfigOneShotType ConfigurationOneShot
    {
      set
      {
        // Write-only, because the enum value is only passed through the transmit message; it is
        // cast to byte and then widened to uint.
        __SetValueUInt(0x1, "value__configuration_oneshot", (byte)value);
      }
    }

    public double TLOW
    {
      get
      {
        return __GetValueInt(0x2, "value__t_low") / 16.0;
      }
      set
      {
        // The cast truncates toward zero: 25.03 gives 400.48 and then 400, which reads back as
        // 25.0, and -0.07 gives -1.12 and then -1.
        __SetValueInt(0x2, "value__t_low", (int)(value * 16.0));
      }
    }

    public double THIGH
    {
      get
      {
        return __GetValueInt(0x3, "value__t_high") / 16.0;
      }
      set
      {
        __SetValueInt(0x3, "value__t_high", (int)(value * 16.0));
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
        // Switching to true sends every pending slot at once; switching to false sends nothing.
        if (m_tx_auto_flush == true)
          Flush();
      }
    }
#endregion Properties

#region DATA
    private brabevex.I2cApi.DotNet.DorlenexMap                    m_dorlenex_map;
    private brabevex.I2cApi.DotNet.DorlenexMaster                 m_dorlenex_master;
    private brabevex.I2cApi.DotNet.I2cAddress                m_i2c_addr;
    /// <summary>
    /// Indexed by slot 0 to 3; the receive array can hold the transmit object itself when
    /// __InitMsgs is called with process_call true.
    /// </summary>
    private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[]      m_msgs_tx;
    private brabevex.I2cApi.DotNet.DorlenexMasterMessage[]        m_msgs_rx;
    private bool                                          m_tx_auto_flush;
    /// <summary>
    /// One pending-write flag per slot, set only while AutoFlush is off and cleared by Flush.
    /// </summary>
    private bool[]                                        m_tx_flush_needed;
#endregion DATA

#region Private Methods
    private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups
     , int idx, string id, bool process_call)
    {
      int idx_vg = value_groups.FindIndexById(id);
      if (idx_vg == -1)
        throw new Exception("This class has been created using an other version of the DORLENEX file.");

      // Throws when the DORLENEX file lacks this value group, so a mismatched file fails at
      // construction rather than on first access.
      m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[idx_vg]);
      // Every call in __Init passes false, so each slot gets its own receive message, separate
      // from its transmit one.
      if (process_call == false)
        m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[idx_vg]);
      else
        m_msgs_rx[idx] = m_msgs_tx[idx];
    }

    private void __Init()
    {
      brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

      m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[4];
      m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[4];
      // Both arrays and the flags are sized 4 to match the slot indexes used by the properties.
      m_tx_flush_needed = new bool[] { false, false, false, false };

      __InitMsgs(value_groups, 0x0, "value__temperature", false);
      __InitMsgs(value_groups, 0x1, "value__configuration_shutdown_mode", false);
      __InitMsgs(value_groups, 0x2, "value__t_low", false);
      __InitMsgs(value_groups, 0x3, "value__t_high", false);

      // Fills each transmit message with the map's default data, which is what unset fields carry
      // on later writes.
      foreach (brabevex.I2cApi.DotNet.DorlenexMasterMessageTx msg in m_msgs_tx)
        msg.SetDefaultData();
    }

    private void __TransferDataTx(int idx)
    {
      if (m_tx_auto_flush == true)
      {
        m_dorlenex_master.TransferData(m_msgs_tx[idx]);
      }
      else
      {
        // Later sets to the same slot only overwrite the buffered data, so Flush sends each slot
        // once with its latest values.
        m_tx_flush_needed[idx] = true;
      }
    }

    private uint __GetValueUInt(int idx, string id)
    {
      // Reads use the receive message, so a write still pending in the transmit message is not
      // reflected in what a getter returns.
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
      // Pending slots go out in index order, not in the order the properties were set.
      for (int i = 0; i < m_tx_flush_needed.Length; i++)
      {
        if (m_tx_flush_needed[i] == true)
        {
          m_dorlenex_master.TransferData(m_msgs_tx[i]);
          m_tx_flush_needed[i] = false;
        }
      }
    }
#endregion Private Methods
  }
}

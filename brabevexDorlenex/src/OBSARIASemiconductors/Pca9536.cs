/*
 * Drives a 4-pin I2C expander through four register messages built from a DORLENEX description,
 * one per slot. Getters read their register from the device and return one pin's value. Setters
 * change one pin in the register's transmit buffer and send it at once, or leave it for Flush when
 * AutoFlush is off. __Init must run after the master and address are set, since it builds the
 * messages from them.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
  /// <summary>
  /// Driver for a 4-pin expander using "pca9536.dorlenex", with one register per function. Slots are 0
  /// input, 1 output, 2 polarity inversion and 3 configuration.
  /// </summary>
  public class Pca9536
  {
    /// <summary>
    /// Setters pass the enum's number, so Retained is written as 0 and Inverted as 1.
    /// </summary>
    public enum TypePolarityInversion : byte
    {
      Retained = 0,
      Inverted = 1,
    }

    /// <summary>
    /// Setters pass the enum's number, so Output is written as 0 and Input as 1.
    /// </summary>
    public enum TypeConfiguration : byte
    {
      Output = 0,
      Input = 1,
    }

    private DorlenexMap m_dorlenex_map;
    private DorlenexMaster m_dorlenex_master;
    private I2cAddress m_i2c_addr;

    /// <summary>
    /// One transmit and one receive message per register slot, using the same slot numbers as
    /// m_tx_flush_needed.
    /// </summary>
    private DorlenexMasterMessageTx[] m_msgs_tx;
    private DorlenexMasterMessage[] m_msgs_rx;
    private bool m_tx_auto_flush;
    private bool[] m_tx_flush_needed;

    /// <summary>
    /// Throws from __Init if the DORLENEX file lacks any expected value group. Writes go to the bus at
    /// once until AutoFlush is turned off.
    /// </summary>
    public Pca9536(Board board, I2cAddress i2c_addr, string dorlenex_directory)
    {
      m_dorlenex_map = new DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca9536.dorlenex");

      m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
      m_i2c_addr = i2c_addr;
      m_tx_auto_flush = true;
      // __Init runs last because it needs the master and address assigned above.
      __Init();
    }

    /// <summary>
    /// Every get is a separate bus read of the whole input register in slot 0, so reading the four
    /// pins costs four transfers.
    /// </summary>
    public byte InputPortIO3
    {
      get
      {
        return (byte)__GetValueUInt(0, "value__input_port_io3");
      }
    }

    public byte InputPortIO2
    {
      get
      {
        return (byte)__GetValueUInt(0, "value__input_port_io2");
      }
    }

    public byte InputPortIO1
    {
      get
      {
        return (byte)__GetValueUInt(0, "value__input_port_io1");
      }
    }

    public byte InputPortIO0
    {
      get
      {
        return (byte)__GetValueUInt(0, "value__input_port_io0");
      }
    }

    /// <summary>
    /// The getter reads slot 1 back from the device, so with AutoFlush off a value that was set but
    /// not flushed is not seen here.
    /// </summary>
    public byte OutputPortIO3
    {
      get
      {
        return (byte)__GetValueUInt(1, "value__output_port_io3");
      }
      set
      {
        // Only this pin's field changes in the buffer. The other three output pins go out with
        // their last set or default values.
        __SetValueUInt(1, "value__output_port_io3", value);
      }
    }

    public byte OutputPortIO2
    {
      get
      {
        return (byte)__GetValueUInt(1, "value__output_port_io2");
      }
      set
      {
        __SetValueUInt(1, "value__output_port_io2", value);
      }
    }

    public byte OutputPortIO1
    {
      get
      {
        return (byte)__GetValueUInt(1, "value__output_port_io1");
      }
      set
      {
        __SetValueUInt(1, "value__output_port_io1", value);
      }
    }

    public byte OutputPortIO0
    {
      get
      {
        return (byte)__GetValueUInt(1, "value__output_port_io0");
      }
      set
      {
        __SetValueUInt(1, "value__output_port_io0", value);
      }
    }

    /// <summary>
    /// The byte cast keeps the low 8 bits before the value is converted to the enum.
    /// </summary>
    public TypePolarityInversion PolarityInversionIO3
    {
      get
      {
        return (TypePolarityInversion)((byte)__GetValueUInt(2, "value__polarity_inversion_io3"));
      }
      set
      {
        __SetValueUInt(2, "value__polarity_inversion_io3", (uint)value);
      }
    }

    public TypePolarityInversion PolarityInversionIO2
    {
      get
      {
        return (TypePolarityInversion)((byte)__GetValueUInt(2, "value__polarity_inversion_io2"));
      }
      set
      {
        __SetValueUInt(2, "value__polarity_inversion_io2", (uint)value);
      }
    }

    public TypePolarityInversion PolarityInversionIO1
    {
      get
      {
        return (TypePolarityInversion)((byte)__GetValueUInt(2, "value__polarity_inversion_io1"));
      }
      set
      {
        __SetValueUInt(2, "value__polarity_inversion_io1", (uint)value);
      }
    }

    public TypePolarityInversion PolarityInversionIO0
    {
      get
      {
        return (TypePolarityInversion)((byte)__GetValueUInt(2, "value__polarity_inversion_io0"));
      }
      set
      {
        __SetValueUInt(2, "value__polarity_inversion_io0", (uint)value);
      }
    }

    public TypeConfiguration ConfigurationIO3
    {
      get
      {
        return (TypeConfiguration)((byte)__GetValueUInt(3, "value__configuration_io3"));
      }
      set
      {
        __SetValueUInt(3, "value__configuration_io3", (uint)value);
      }
    }

    public TypeConfiguration ConfigurationIO2
    {
      get
      {
        return (TypeConfiguration)((byte)__GetValueUInt(3, "value__configuration_io2"));
      }
      set
      {
        __SetValueUInt(3, "value__configuration_io2", (uint)value);
      }
    }

    public TypeConfiguration ConfigurationIO1
    {
      get
      {
        return (TypeConfiguration)((byte)__GetValueUInt(3, "value__configuration_io1"));
      }
      set
      {
        __SetValueUInt(3, "value__configuration_io1", (uint)value);
      }
    }

    public TypeConfiguration ConfigurationIO0
    {
      get
      {
        return (TypeConfiguration)((byte)__GetValueUInt(3, "value__configuration_io0"));
      }
      set
      {
        __SetValueUInt(3, "value__configuration_io0", (uint)value);
      }
    }

    /// <summary>
    /// Each register is looked up by its pin-3 value id. A missing id means a mismatched DORLENEX file,
    /// so construction throws.
    /// </summary>
    private void __InitMsgs(
        DorlenexMaster.ValueGroups value_groups,
        int idx,
        string id,
        Boolean process_call)
    {
      // -1 means the id is not among the file's value groups.
      int value_groups_idx = value_groups.FindIndexById(id);
      if (value_groups_idx == -1)
      {
        throw new Exception(
            "This class has been created using an other version of the DORLENEX file.");
      }
      m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_groups_idx]);
      // With process_call true, both slots share one message object. Every call in __Init passes
      // false, so each slot gets its own receive message.
      if (process_call)
      {
        m_msgs_rx[idx] = m_msgs_tx[idx];
      }
      else
      {
        m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_groups_idx]);
      }
    }

    /// <summary>
    /// The slot order here must match the slot numbers the properties use.
    /// </summary>
    private void __Init()
    {
      DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
      m_msgs_tx = new DorlenexMasterMessageTx[4];
      m_msgs_rx = new DorlenexMasterMessage[4];
      m_tx_flush_needed = new bool[4];

      __InitMsgs(value_groups, 0, "value__input_port_io3", false);
      __InitMsgs(value_groups, 1, "value__output_port_io3", false);
      __InitMsgs(value_groups, 2, "value__polarity_inversion_io3", false);
      __InitMsgs(value_groups, 3, "value__configuration_io3", false);

      // Transmit buffers start at the DORLENEX defaults, which are sent for any pin not yet set.
      foreach (var msg in m_msgs_tx)
        msg.SetDefaultData();
    }

    /// <summary>
    /// With auto-flush on, the register is sent at once. With it off, the slot is marked, and
    /// repeated sets of one slot still send it only once at Flush.
    /// </summary>
    private void __TransferDataTx(int idx)
    {
      if (m_tx_auto_flush)
      {
        m_dorlenex_master.TransferData(m_msgs_tx[idx]);
      }
      else
      {
        m_tx_flush_needed[idx] = true;
      }
    }

    /// <summary>
    /// The transfer comes before the read so the value reflects the device now, and nothing is
    /// cached.
    /// </summary>
    private uint __GetValueUInt(int idx, string id)
    {
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      return m_msgs_rx[idx].get_DataAsUInt(id);
    }

    private void __SetValueUInt(int idx, string id, uint value)
    {
      m_msgs_tx[idx].set_DataAsUInt(id, value);
      __TransferDataTx(idx);
    }

    /// <summary>
    /// Sends flagged slots in order 0 to 3, clearing each flag only after its transfer returns. A
    /// failed transfer therefore leaves that slot and any later flagged ones pending.
    /// </summary>
    public void Flush()
    {
      for (int idx = 0; idx < m_tx_flush_needed.Length; idx++)
      {
        if (m_tx_flush_needed[idx])
        {
          m_dorlenex_master.TransferData(m_msgs_tx[idx]);
          m_tx_flush_needed[idx] = false;
        }
      }
    }

    /// <summary>
    /// Setting true flushes pending slots first. For example, after OutputPortIO0 and
    /// ConfigurationIO0 are set with AutoFlush false, enabling it sends slot 1 and then slot 3.
    /// </summary>
    public Boolean AutoFlush
    {
      get
      {
        return m_tx_auto_flush;
      }
      set
      {
        m_tx_auto_flush = value;
        if (m_tx_auto_flush)
        {
          Flush();
        }
      }
    }
  }
}

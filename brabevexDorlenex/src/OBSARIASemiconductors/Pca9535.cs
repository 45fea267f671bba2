/*
 * Exposes each pin of a 16-pin I2C expander as a property backed by eight register messages built
 * from a DORLENEX description. Every getter runs a bus read of its register's receive message and
 * picks out one named value. Every setter changes one named value in that register's transmit
 * buffer, then either sends the whole buffer at once or marks the register as pending. The
 * constructor must run __Init after the master and address are set, because __Init builds the
 * messages from them and preloads the transmit buffers. AutoFlush and Flush decide when pending
 * registers reach the device.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
  /// <summary>
  /// Driver for a 16-pin expander whose eight registers are described by the DORLENEX file
  /// "pca9535.dorlenex". Each register has one transmit and one receive message, indexed 0 to 7 in the
  /// order set up by __Init.
  /// </summary>
  public class Pca9535
  {
    /// <summary>
    /// The setters pass the enum's number through a uint cast, so Retained writes 0 into the pin's
    /// polarity field and Inverted writes 1.
    /// </summary>
    public enum TypePolarityInversion : byte
    {
      Retained = 0,
      Inverted = 1,
    }

    /// <summary>
    /// The setters write the numeric value, so Output puts 0 into the pin's configuration field and
    /// Input puts 1.
    /// </summary>
    public enum TypeConfiguration : byte
    {
      Output = 0,
      Input = 1,
    }

    /// <summary>
    /// This map holds only this device's address and DORLENEX file, so each instance loads its own
    /// register description.
    /// </summary>
    private DorlenexMap m_dorlenex_map;
    /// <summary>
    /// Created once per instance over the map above. Every read, write and flush in this class goes
    /// through its TransferData.
    /// </summary>
    private DorlenexMaster m_dorlenex_master;
    /// <summary>
    /// Used both to pick the DORLENEX file in the map and to address each message, so it must be
    /// set before __Init runs.
    /// </summary>
    private I2cAddress m_i2c_addr;

    /// <summary>
    /// One transmit message per register slot. Each holds the last value set for every pin of that
    /// register, starting from the DORLENEX defaults.
    /// </summary>
    private DorlenexMasterMessageTx[] m_msgs_tx;
    /// <summary>
    /// Typed as the common message type so a slot can hold either its own receive message or, when
    /// __InitMsgs is asked to, the same object as the transmit slot.
    /// </summary>
    private DorlenexMasterMessage[] m_msgs_rx;
    /// <summary>
    /// When true, each setter sends its register right away. When false, setters only mark the
    /// register in m_tx_flush_needed.
    /// </summary>
    private bool m_tx_auto_flush;
    /// <summary>
    /// One flag per register slot. A setter sets it while auto-flush is off, and Flush clears it
    /// after that register has been sent.
    /// </summary>
    private bool[] m_tx_flush_needed;

    /// <summary>
    /// Throws from __Init if the DORLENEX file lacks any expected value group. Auto-flush starts on, so
    /// setters write to the bus at once.
    /// </summary>
    public Pca9535(Board board, I2cAddress i2c_addr, string dorlenex_directory)
    {
      m_dorlenex_map = new DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      // The file name is fixed here, so the directory passed in must contain "pca9535.dorlenex".
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca9535.dorlenex");

      m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
      m_i2c_addr = i2c_addr;
      m_tx_auto_flush = true;
      // __Init comes last because it needs the master and address assigned above. If it throws,
      // the constructor fails and no instance is returned.
      __Init();
    }

    /// <summary>
    /// Each get runs one bus transfer of the whole port-0 input register, then picks out this pin's
    /// value. Reading all eight port-0 pins this way costs eight separate transfers, so the pins
    /// may be sampled at different moments. The byte cast keeps only the low 8 bits of the returned
    /// value.
    /// </summary>
    public byte InputPortIO07
    {
      get
      {
        return (byte)__GetValueUInt(0, "value__input_port_io0_7");
      }
    }

    public byte InputPortIO06
    {
      get
      {
        return (byte)__GetValueUInt(0, "value__input_port_io0_6");
      }
    }

    public byte InputPortIO05
    {
      get
      {
        return (byte)__GetValueUInt(0, "value__input_port_io0_5");
      }
    }

    public byte InputPortIO04
    {
      get
      {
        return (byte)__GetValueUInt(0, "value__input_port_io0_4");
      }
    }

    public byte InputPortIO03
    {
      get
      {
        return (byte)__GetValueUInt(0, "value__input_port_io0_3");
      }
    }

    public byte InputPortIO02
    {
      get
      {
        return (byte)__GetValueUInt(0, "value__input_port_io0_2");
      }
    }

    public byte InputPortIO01
    {
      get
      {
        return (byte)__GetValueUInt(0, "value__input_port_io0_1");
      }
    }

    public byte InputPortIO00
    {
      get
      {
        return (byte)__GetValueUInt(0, "value__input_port_io0_0");
      }
    }

    /// <summary>
    /// Port-1 input pins use slot 1, and as with port 0 each get is its own read of the register.
    /// </summary>
    public byte InputPortIO17
    {
      get
      {
        return (byte)__GetValueUInt(1, "value__input_port_io1_7");
      }
    }

    public byte InputPortIO16
    {
      get
      {
        return (byte)__GetValueUInt(1, "value__input_port_io1_6");
      }
    }

    public byte InputPortIO15
    {
      get
      {
        return (byte)__GetValueUInt(1, "value__input_port_io1_5");
      }
    }

    public byte InputPortIO14
    {
      get
      {
        return (byte)__GetValueUInt(1, "value__input_port_io1_4");
      }
    }

    public byte InputPortIO13
    {
      get
      {
        return (byte)__GetValueUInt(1, "value__input_port_io1_3");
      }
    }

    public byte InputPortIO12
    {
      get
      {
        return (byte)__GetValueUInt(1, "value__input_port_io1_2");
      }
    }

    public byte InputPortIO11
    {
      get
      {
        return (byte)__GetValueUInt(1, "value__input_port_io1_1");
      }
    }

    public byte InputPortIO10
    {
      get
      {
        return (byte)__GetValueUInt(1, "value__input_port_io1_0");
      }
    }

    /// <summary>
    /// The getter reads the output register back from the device through the receive message in
    /// slot 2, not from the transmit buffer. While AutoFlush is off it therefore returns what the
    /// device holds, not a value that was set but not yet flushed.
    /// </summary>
    public byte OutputPortIO07
    {
      get
      {
        return (byte)__GetValueUInt(2, "value__output_port_io0_7");
      }
      // With AutoFlush on, setting this pin and then another port-0 pin sends register slot 2
      // twice. With AutoFlush off, the register is sent once at the next Flush and carries both
      // changes.
      set
      {
        __SetValueUInt(2, "value__output_port_io0_7", value);
      }
    }

    public byte OutputPortIO06
    {
      get
      {
        return (byte)__GetValueUInt(2, "value__output_port_io0_6");
      }
      set
      {
        __SetValueUInt(2, "value__output_port_io0_6", value);
      }
    }

    public byte OutputPortIO05
    {
      get
      {
        return (byte)__GetValueUInt(2, "value__output_port_io0_5");
      }
      set
      {
        __SetValueUInt(2, "value__output_port_io0_5", value);
      }
    }

    public byte OutputPortIO04
    {
      get
      {
        return (byte)__GetValueUInt(2, "value__output_port_io0_4");
      }
      set
      {
        __SetValueUInt(2, "value__output_port_io0_4", value);
      }
    }

    public byte OutputPortIO03
    {
      get
      {
        return (byte)__GetValueUInt(2, "value__output_port_io0_3");
      }
      set
      {
        __SetValueUInt(2, "value__output_port_io0_3", value);
      }
    }

    public byte OutputPortIO02
    {
      get
      {
        return (byte)__GetValueUInt(2, "value__output_port_io0_2");
      }
      set
      {
        __SetValueUInt(2, "value__output_port_io0_2", value);
      }
    }

    public byte OutputPortIO01
    {
      get
      {
        return (byte)__GetValueUInt(2, "value__output_port_io0_1");
      }
      set
      {
        __SetValueUInt(2, "value__output_port_io0_1", value);
      }
    }

    public byte OutputPortIO00
    {
      get
      {
        return (byte)__GetValueUInt(2, "value__output_port_io0_0");
      }
      set
      {
        __SetValueUInt(2, "value__output_port_io0_0", value);
      }
    }

    /// <summary>
    /// Setting one pin writes the whole port register from the transmit buffer. The other pins in
    /// that port go out as last set, or as the DORLENEX defaults if never set.
    /// </summary>
    public byte OutputPortIO17
    {
      get
      {
        return (byte)__GetValueUInt(3, "value__output_port_io1_7");
      }
      set
      {
        __SetValueUInt(3, "value__output_port_io1_7", value);
      }
    }

    public byte OutputPortIO16
    {
      get
      {
        return (byte)__GetValueUInt(3, "value__output_port_io1_6");
      }
      set
      {
        __SetValueUInt(3, "value__output_port_io1_6", value);
      }
    }

    public byte OutputPortIO15
    {
      get
      {
        return (byte)__GetValueUInt(3, "value__output_port_io1_5");
      }
      set
      {
        __SetValueUInt(3, "value__output_port_io1_5", value);
      }
    }

    public byte OutputPortIO14
    {
      get
      {
        return (byte)__GetValueUInt(3, "value__output_port_io1_4");
      }
      set
      {
        __SetValueUInt(3, "value__output_port_io1_4", value);
      }
    }

    public byte OutputPortIO13
    {
      get
      {
        return (byte)__GetValueUInt(3, "value__output_port_io1_3");
      }
      set
      {
        __SetValueUInt(3, "value__output_port_io1_3", value);
      }
    }

    public byte OutputPortIO12
    {
      get
      {
        return (byte)__GetValueUInt(3, "value__output_port_io1_2");
      }
      set
      {
        __SetValueUInt(3, "value__output_port_io1_2", value);
      }
    }

    public byte OutputPortIO11
    {
      get
      {
        return (byte)__GetValueUInt(3, "value__output_port_io1_1");
      }
      set
      {
        __SetValueUInt(3, "value__output_port_io1_1", value);
      }
    }

    public byte OutputPortIO10
    {
      get
      {
        return (byte)__GetValueUInt(3, "value__output_port_io1_0");
      }
      set
      {
        __SetValueUInt(3, "value__output_port_io1_0", value);
      }
    }

    /// <summary>
    /// The raw value is cut to a byte before the enum cast, so only its low 8 bits decide the
    /// result.
    /// </summary>
    public TypePolarityInversion PolarityInversionIO07
    {
      get
      {
        return (TypePolarityInversion)((byte)__GetValueUInt(4, "value__polarity_inversion_io0_7"));
      }
      set
      {
        // Retained becomes 0 and Inverted becomes 1 in the transmit buffer for slot 4, and the
        // rest of that register is sent unchanged.
        __SetValueUInt(4, "value__polarity_inversion_io0_7", (uint)value);
      }
    }

    public TypePolarityInversion PolarityInversionIO06
    {
      get
      {
        return (TypePolarityInversion)((byte)__GetValueUInt(4, "value__polarity_inversion_io0_6"));
      }
      set
      {
        __SetValueUInt(4, "value__polarity_inversion_io0_6", (uint)value);
      }
    }

    public TypePolarityInversion PolarityInversionIO05
    {
      get
      {
        return (TypePolarityInversion)((byte)__GetValueUInt(4, "value__polarity_inversion_io0_5"));
      }
      set
      {
        __SetValueUInt(4, "value__polarity_inversion_io0_5", (uint)value);
      }
    }

    public TypePolarityInversion PolarityInversionIO04
    {
      get
      {
        return (TypePolarityInversion)((byte)__GetValueUInt(4, "value__polarity_inversion_io0_4"));
      }
      set
      {
        __SetValueUInt(4, "value__polarity_inversion_io0_4", (uint)value);
      }
    }

    public TypePolarityInversion PolarityInversionIO03
    {
      get
      {
        return (TypePolarityInversion)((byte)__GetValueUInt(4, "value__polarity_inversion_io0_3"));
      }
      set
      {
        __SetValueUInt(4, "value__polarity_inversion_io0_3", (uint)value);
      }
    }

    public TypePolarityInversion PolarityInversionIO02
    {
      get
      {
        return (TypePolarityInversion)((byte)__GetValueUInt(4, "value__polarity_inversion_io0_2"));
      }
      set
      {
        __SetValueUInt(4, "value__polarity_inversion_io0_2", (uint)value);
      }
    }

    public TypePolarityInversion PolarityInversionIO01
    {
      get
      {
        return (TypePolarityInversion)((byte)__GetValueUInt(4, "value__polarity_inversion_io0_1"));
      }
      set
      {
        __SetValueUInt(4, "value__polarity_inversion_io0_1", (uint)value);
      }
    }

    public TypePolarityInversion PolarityInversionIO00
    {
      get
      {
        return (TypePolarityInversion)((byte)__GetValueUInt(4, "value__polarity_inversion_io0_0"));
      }
      set
      {
        __SetValueUInt(4, "value__polarity_inversion_io0_0", (uint)value);
      }
    }

    public TypePolarityInversion PolarityInversionIO17
    {
      get
      {
        return (TypePolarityInversion)((byte)__GetValueUInt(5, "value__polarity_inversion_io1_7"));
      }
      set
      {
        __SetValueUInt(5, "value__polarity_inversion_io1_7", (uint)value);
      }
    }

    public TypePolarityInversion PolarityInversionIO16
    {
      get
      {
        return (TypePolarityInversion)((byte)__GetValueUInt(5, "value__polarity_inversion_io1_6"));
      }
      set
      {
        __SetValueUInt(5, "value__polarity_inversion_io1_6", (uint)value);
      }
    }

    public TypePolarityInversion PolarityInversionIO15
    {
      get
      {
        return (TypePolarityInversion)((byte)__GetValueUInt(5, "value__polarity_inversion_io1_5"));
      }
      set
      {
        __SetValueUInt(5, "value__polarity_inversion_io1_5", (uint)value);
      }
    }

    public TypePolarityInversion PolarityInversionIO14
    {
      get
      {
        return (TypePolarityInversion)((byte)__GetValueUInt(5, "value__polarity_inversion_io1_4"));
      }
      set
      {
        __SetValueUInt(5, "value__polarity_inversion_io1_4", (uint)value);
      }
    }

    public TypePolarityInversion PolarityInversionIO13
    {
      get
      {
        return (TypePolarityInversion)((byte)__GetValueUInt(5, "value__polarity_inversion_io1_3"));
      }
      set
      {
        __SetValueUInt(5, "value__polarity_inversion_io1_3", (uint)value);
      }
    }

    public TypePolarityInversion PolarityInversionIO12
    {
      get
      {
        return (TypePolarityInversion)((byte)__GetValueUInt(5, "value__polarity_inversion_io1_2"));
      }
      set
      {
        __SetValueUInt(5, "value__polarity_inversion_io1_2", (uint)value);
      }
    }

    public TypePolarityInversion PolarityInversionIO11
    {
      get
      {
        return (TypePolarityInversion)((byte)__GetValueUInt(5, "value__polarity_inversion_io1_1"));
      }
      set
      {
        __SetValueUInt(5, "value__polarity_inversion_io1_1", (uint)value);
      }
    }

    public TypePolarityInversion PolarityInversionIO10
    {
      get
      {
        return (TypePolarityInversion)((byte)__GetValueUInt(5, "value__polarity_inversion_io1_0"));
      }
      set
      {
        __SetValueUInt(5, "value__polarity_inversion_io1_0", (uint)value);
      }
    }

    /// <summary>
    /// Port-0 configuration lives in slot 6 and port 1 in slot 7. Reads and writes follow the same
    /// path as the polarity properties.
    /// </summary>
    public TypeConfiguration ConfigurationIO07
    {
      get
      {
        return (TypeConfiguration)((byte)__GetValueUInt(6, "value__configuration_io0_7"));
      }
      set
      {
        __SetValueUInt(6, "value__configuration_io0_7", (uint)value);
      }
    }

    public TypeConfiguration ConfigurationIO06
    {
      get
      {
        return (TypeConfiguration)((byte)__GetValueUInt(6, "value__configuration_io0_6"));
      }
      set
      {
        __SetValueUInt(6, "value__configuration_io0_6", (uint)value);
      }
    }

    public TypeConfiguration ConfigurationIO05
    {
      get
      {
        return (TypeConfiguration)((byte)__GetValueUInt(6, "value__configuration_io0_5"));
      }
      set
      {
        __SetValueUInt(6, "value__configuration_io0_5", (uint)value);
      }
    }

    public TypeConfiguration ConfigurationIO04
    {
      get
      {
        return (TypeConfiguration)((byte)__GetValueUInt(6, "value__configuration_io0_4"));
      }
      set
      {
        __SetValueUInt(6, "value__configuration_io0_4", (uint)value);
      }
    }

    public TypeConfiguration ConfigurationIO03
    {
      get
      {
        return (TypeConfiguration)((byte)__GetValueUInt(6, "value__configuration_io0_3"));
      }
      set
      {
        __SetValueUInt(6, "value__configuration_io0_3", (uint)value);
      }
    }

    public TypeConfiguration ConfigurationIO02
    {
      get
      {
        return (TypeConfiguration)((byte)__GetValueUInt(6, "value__configuration_io0_2"));
      }
      set
      {
        __SetValueUInt(6, "value__configuration_io0_2", (uint)value);
      }
    }

    public TypeConfiguration ConfigurationIO01
    {
      get
      {
        return (TypeConfiguration)((byte)__GetValueUInt(6, "value__configuration_io0_1"));
      }
      set
      {
        __SetValueUInt(6, "value__configuration_io0_1", (uint)value);
      }
    }

    public TypeConfiguration ConfigurationIO00
    {
      get
      {
        return (TypeConfiguration)((byte)__GetValueUInt(6, "value__configuration_io0_0"));
      }
      set
      {
        __SetValueUInt(6, "value__configuration_io0_0", (uint)value);
      }
    }

    public TypeConfiguration ConfigurationIO17
    {
      get
      {
        return (TypeConfiguration)((byte)__GetValueUInt(7, "value__configuration_io1_7"));
      }
      set
      {
        __SetValueUInt(7, "value__configuration_io1_7", (uint)value);
      }
    }

    public TypeConfiguration ConfigurationIO16
    {
      get
      {
        return (TypeConfiguration)((byte)__GetValueUInt(7, "value__configuration_io1_6"));
      }
      set
      {
        __SetValueUInt(7, "value__configuration_io1_6", (uint)value);
      }
    }

    public TypeConfiguration ConfigurationIO15
    {
      get
      {
        return (TypeConfiguration)((byte)__GetValueUInt(7, "value__configuration_io1_5"));
      }
      set
      {
        __SetValueUInt(7, "value__configuration_io1_5", (uint)value);
      }
    }

    public TypeConfiguration ConfigurationIO14
    {
      get
      {
        return (TypeConfiguration)((byte)__GetValueUInt(7, "value__configuration_io1_4"));
      }
      set
      {
        __SetValueUInt(7, "value__configuration_io1_4", (uint)value);
      }
    }

    public TypeConfiguration ConfigurationIO13
    {
      get
      {
        return (TypeConfiguration)((byte)__GetValueUInt(7, "value__configuration_io1_3"));
      }
      set
      {
        __SetValueUInt(7, "value__configuration_io1_3", (uint)value);
      }
    }

    public TypeConfiguration ConfigurationIO12
    {
      get
      {
        return (TypeConfiguration)((byte)__GetValueUInt(7, "value__configuration_io1_2"));
      }
      set
      {
        __SetValueUInt(7, "value__configuration_io1_2", (uint)value);
      }
    }

    public TypeConfiguration ConfigurationIO11
    {
      get
      {
        return (TypeConfiguration)((byte)__GetValueUInt(7, "value__configuration_io1_1"));
      }
      set
      {
        __SetValueUInt(7, "value__configuration_io1_1", (uint)value);
      }
    }

    public TypeConfiguration ConfigurationIO10
    {
      get
      {
        return (TypeConfiguration)((byte)__GetValueUInt(7, "value__configuration_io1_0"));
      }
      set
      {
        __SetValueUInt(7, "value__configuration_io1_0", (uint)value);
      }
    }

    /// <summary>
    /// Binds one register slot to the value group found by id, creating its transmit message and
    /// its receive side.
    /// </summary>
    private void __InitMsgs(
        DorlenexMaster.ValueGroups value_groups,
        int idx,
        string id,
        Boolean process_call)
    {
      int value_groups_idx = value_groups.FindIndexById(id);
      // A missing id means the DORLENEX file does not match the value names this class was written for.
      // Construction fails instead of leaving a null slot.
      if (value_groups_idx == -1)
      {
        throw new Exception(
            "This class has been created using an other version of the DORLENEX file.");
      }
      // The message is built for the whole value group. Every pin id the properties later use for
      // this slot must therefore belong to the group found by the pin-7 id.
      m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_groups_idx]);
      // With process_call true, the receive slot refers to the same object as the transmit slot,
      // so both directions share one message. Otherwise a separate receive message is made for the
      // same value group. Every call in __Init passes false.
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
    /// Builds the eight register slots in a fixed order that the properties' slot numbers depend
    /// on. Swapping two calls here would make properties read and write the wrong register.
    /// </summary>
    private void __Init()
    {
      // The value groups come from the DORLENEX file the constructor set for this address.
      DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
      m_msgs_tx = new DorlenexMasterMessageTx[8];
      m_msgs_rx = new DorlenexMasterMessage[8];
      // All flags start false, so nothing is pending until a setter runs with AutoFlush off.
      m_tx_flush_needed = new bool[8];

      // Each register is found by the id of its pin-7 value. A missing id throws in __InitMsgs and
      // stops construction.
      __InitMsgs(value_groups, 0, "value__input_port_io0_7", false);
      __InitMsgs(value_groups, 1, "value__input_port_io1_7", false);
      __InitMsgs(value_groups, 2, "value__output_port_io0_7", false);
      __InitMsgs(value_groups, 3, "value__output_port_io1_7", false);
      __InitMsgs(value_groups, 4, "value__polarity_inversion_io0_7", false);
      __InitMsgs(value_groups, 5, "value__polarity_inversion_io1_7", false);
      __InitMsgs(value_groups, 6, "value__configuration_io0_7", false);
      __InitMsgs(value_groups, 7, "value__configuration_io1_7", false);

      // Preloads each transmit buffer with the DORLENEX defaults without sending anything. The first
      // single-pin write then sends defaults for the other pins of that register.
      foreach (var msg in m_msgs_tx)
        msg.SetDefaultData();
    }

    /// <summary>
    /// Repeated sets of one register while auto-flush is off leave a single flag, so Flush sends
    /// that register once with all the changes.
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
    /// Each call is a fresh bus read, and nothing is cached between calls. The id must belong to
    /// the value group of slot idx, or the lookup has nothing to return.
    /// </summary>
    private uint __GetValueUInt(int idx, string id)
    {
      // The transfer comes first so the value read next reflects the device now, not an earlier
      // read.
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      return m_msgs_rx[idx].get_DataAsUInt(id);
    }

    /// <summary>
    /// Only the named field in the transmit buffer changes. The other fields keep their last or
    /// default values, and they all go out together when the register is sent.
    /// </summary>
    private void __SetValueUInt(int idx, string id, uint value)
    {
      m_msgs_tx[idx].set_DataAsUInt(id, value);
      __TransferDataTx(idx);
    }

    /// <summary>
    /// Sends pending registers in slot order 0 to 7. Each flag is cleared only after its transfer
    /// returns, so if a transfer throws, that register and any later pending ones stay flagged for
    /// the next Flush. With nothing pending, there is no bus traffic.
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
    /// Turning auto-flush on sends every pending register through Flush before returning, and
    /// turning it off sends nothing. For example, with AutoFlush false, setting OutputPortIO00 and
    /// ConfigurationIO00 flags slots 2 and 6; setting AutoFlush true then sends slot 2 and then
    /// slot 6.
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

using System;

namespace brabevex.Dorlenex.NationalSemiconductor
{
  public class Lm84
  {
    /// <summary>
    /// LTCRIT in config register
    /// </summary>
    /// <remarks>
    /// None
    /// </remarks>
    public enum ConfigType : byte
    {
      /// <summary>
      /// TCRITA Interrupts Masked
      /// </summary>
      TCRITAInterruptsMasked  = 0x1,
      /// <summary>
      /// TCRITA Interrupts Not Masked
      /// </summary>
      TCRITAInterruptsNotMasked  = 0x0,
    }

    /// <summary>
    /// Type for status byte of the RO messages
    /// </summary>
    /// <remarks>
    /// None
    /// </remarks>
    public enum StatusOpenType : byte
    {
      /// <summary>
      /// Remote Diode Disconnected
      /// </summary>
      RemoteDiodeDisconnected  = 0x1,
      /// <summary>
      /// Remote Diode Connected
      /// </summary>
      RemoteDiodeConnected  = 0x0,
    }

    /// <summary>
    /// Fundamental temperature of the remote or local diode has exceeded temperature limit programmed into the respective T-CRIT setpoint register
    /// </summary>
    /// <remarks>
    /// TCRIT Is a comparator output that must return below the
    /// hysteresis value before another interrupt will be
    /// generated.
    /// </remarks>
    public enum StatusTcritType : byte
    {
      /// <summary>
      /// Alarm
      /// </summary>
      Alarm  = 0x1,
      /// <summary>
      /// No TCRIT alarm
      /// </summary>
      NoAlarm  = 0x0,
    }

    brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
    brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
    brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;

    brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
    brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;

    bool m_tx_auto_flush;
    bool[] m_tx_flush_needed;

    /// <summary>
    /// Constructor
    /// </summary>
    public Lm84(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
    {
      m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      // The DORLENEX file for this address must be named lm84.dorlenex and must be found in dorlenex_directory.
      // __Init reads its value groups right after this.
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "lm84.dorlenex");

      m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
      m_i2c_addr = i2c_addr;

      // Auto flush is on by default, so each setter writes to the device at once until AutoFlush
      // is set to false.
      m_tx_auto_flush = true; // call Flush in each setter (to immediately change the value)

      this.__Init();
    }

    /// <summary>
    /// Sign, -LOC& LOC2 - LOC10
    /// </summary>
    public SByte LocalTemperature
    {
      // The raw value is cast to SByte without a range check, so only the low byte of the int
      // survives the cast.
      get { return (SByte)this.__GetValueInt(0, "value__local_temperature"); }
    }

    /// <summary>
    /// Sign, -REM& REM2 - REM10
    /// </summary>
    public SByte RemoteTemperature
    {
      get { return (SByte)this.__GetValueInt(1, "value__remote_temperature"); }
    }

    /// <summary>
    /// Open Diode detector state machine status
    /// </summary>
    public Lm84.StatusOpenType StatusOPEN
    {
      get { return (Lm84.StatusOpenType)this.__GetValueUInt(2, "value__status_open"); }
    }

    /// <summary>
    /// Remote T-CRIT comparator status
    /// </summary>
    public Lm84.StatusTcritType StatusRTCRIT
    {
      // Status register idx 2 is read fresh on every access, so reading StatusOPEN, StatusRTCRIT
      // and StatusLTCRIT in turn makes three bus transfers, and the three values may not come from
      // the same reading.
      get { return (Lm84.StatusTcritType)this.__GetValueUInt(2, "value__status_rtcrit"); }
    }

    /// <summary>
    /// Local T-CRIT comparator status
    /// </summary>
    public Lm84.StatusTcritType StatusLTCRIT
    {
      get { return (Lm84.StatusTcritType)this.__GetValueUInt(2, "value__status_ltcrit"); }
    }

    /// <summary>
    /// T-CRIT interrupt enable
    /// </summary>
    public Lm84.ConfigType ConfigurationTCRITA
    {
      get { return (Lm84.ConfigType)this.__GetValueUInt(3, "value__configuration_t_crit_a"); }
      set { this.__SetValueUInt(3, "value__configuration_t_crit_a", (byte)value); }
    }

    /// <summary>
    /// TI ID in register $FE
    /// </summary>
    public byte ManufacturerID
    {
      get { return (byte)this.__GetValueUInt(4, "value__manufacturer_id"); }
    }

    /// <summary>
    /// Sign, -LOC& LOC2 - LOC10
    /// </summary>
    public SByte LocalTCRITTemperatureSetpoint
    {
      get { return (SByte)this.__GetValueInt(5, "value__local_t_crit_temperature_setpoint"); }
      // The SByte widens to int with its sign kept; the DORLENEX definition decides how that int is
      // packed into the register.
      set { this.__SetValueInt(5, "value__local_t_crit_temperature_setpoint", value); }
    }

    /// <summary>
    /// Sign, -LOC& LOC2 - LOC10
    /// </summary>
    public SByte RemoteTCRITTemperatureSetpoint
    {
      get { return (SByte)this.__GetValueInt(6, "value__remote_t_crit_temperature_setpoint"); }
      set { this.__SetValueInt(6, "value__remote_t_crit_temperature_setpoint", value); }
    }

    private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
    {
      // Each id must exist in the value groups of the DORLENEX file mapped to this address, or
      // construction fails.
      int i = value_groups.FindIndexById(id);
      if (i == -1)
      {
        throw new Exception("This class has been created using an other version of the DORLENEX file.");
      }
      m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[i]);
      // In a process call the same message object is used for both directions, so the read returns
      // data sent and received in one transfer.
      if (process_call)
      {
        m_msgs_rx[idx] = m_msgs_tx[idx];
      }
      else
      {
        m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[i]);
      }
    }

    private void __Init()
    {
      brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

      // The arrays hold seven entries, indexed 0 to 6 as in the calls below. The property
      // accessors use these same indices.
      m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[7];
      m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[7];
      m_tx_flush_needed = new bool[7];

      this.__InitMsgs(value_groups, 0, "value__local_temperature", false);
      this.__InitMsgs(value_groups, 1, "value__remote_temperature", false);
      this.__InitMsgs(value_groups, 2, "value__status_open", false);
      this.__InitMsgs(value_groups, 3, "value__configuration_t_crit_a", false);
      this.__InitMsgs(value_groups, 4, "value__manufacturer_id", false);
      this.__InitMsgs(value_groups, 5, "value__local_t_crit_temperature_setpoint", false);
      this.__InitMsgs(value_groups, 6, "value__remote_t_crit_temperature_setpoint", false);

      // Every message is filled with its default data before any use, so a setter that changes one
      // field of a group sends defaults, not garbage, for the other fields.
      foreach(brabevex.I2cApi.DotNet.DorlenexMasterMessageTx m in m_msgs_tx)
      {
        m.SetDefaultData();
      }
    }

    private void __TransferDataTx(int idx)
    {
      if (m_tx_auto_flush)
      {
        m_dorlenex_master.TransferData(m_msgs_tx[idx]);
      }
      else
      {
        // With auto flush off, only the index is marked, not the value. Setting the same property
        // twice before Flush sends only the last value, in a single transfer.
        m_tx_flush_needed[idx] = true;
      }
    }

    private uint __GetValueUInt(int idx, string id)
    {
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      // The value is taken from the message just received, so a getter always makes a bus read and
      // never returns a cached value.
      return m_msgs_rx[idx].get_DataAsUInt(id);
    }

    private void __SetValueUInt(int idx, string id, uint value)
    {
      m_msgs_tx[idx].set_DataAsUInt(id, value);

      this.__TransferDataTx(idx);
    }

    private int __GetValueInt(int idx, string id)
    {
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      return m_msgs_rx[idx].get_DataAsInt(id);
    }

    private void __SetValueInt(int idx, string id, int value)
    {
      m_msgs_tx[idx].set_DataAsInt(id, value);

      this.__TransferDataTx(idx);
    }

    /// <summary>
    /// Flush the output queue (aka transfer data to the device, if not already done in the auto flush mode).
    /// </summary>
    /// <remarks>
    /// This method does not clear the I2care's output queue but each Transfer after the Flush
    /// will not be queued anymore in the output queue, but send immediately via the board.
    /// </remarks>
    public void Flush()
    {
      // Pending writes go out in index order, not in the order the setters were called.
      for (int i=0; i<m_tx_flush_needed.Length; i++)
      {
        if (m_tx_flush_needed[i])
        {
          m_dorlenex_master.TransferData(m_msgs_tx[i]);
          // The flag is cleared only after TransferData returns, so if a transfer throws, that
          // message and all later ones stay pending for the next Flush.
          m_tx_flush_needed[i] = false;
        }
      }
    }

    /// <summary>
    /// Enable/disable flush after each command.
    /// </summary>
    /// <remarks>
    /// This function performs a flush before exiting if it enables an
    /// automatic flush.
    /// </remarks>
    public bool AutoFlush
    {
      get { return m_tx_auto_flush; }
      // Turning auto flush on sends every write queued while it was off. Turning it off sends
      // nothing.
      set { m_tx_auto_flush = value; if (m_tx_auto_flush) { this.Flush(); } }
    }
  }
}

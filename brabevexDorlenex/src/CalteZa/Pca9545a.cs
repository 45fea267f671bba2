/*
 * Drives a four-channel device at one address through a single DORLENEX message in slot 0. The
 * constructor binds the fixed description file, and __Init builds one transmit and one receive
 * message and seeds the transmit cache with its defaults. Channel setters update one enable field
 * in that cache and send the message at once, or flag it while AutoFlush is off so Flush sends it
 * later. Every getter, including the four read-only interrupt fields, performs its own receive
 * transfer of slot 0 and returns one field.
 */
namespace brabevex.Dorlenex.CalteZa
{
  public class Pca9545a
  {
    public enum TypeEnabledDisabled : byte
    {
      Enabled = 0x01,
      Disabled = 0x00,
    }

    public enum TypeInterrupt : byte
    {
      Interrupt = 0x01,
      NoInterrupt = 0x00,
    }

    /// <summary>
    /// Per instance, binding only this address to its description file.
    /// </summary>
    private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
    private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
    private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
    /// <summary>
    /// Length 1; all eight properties pass slot 0.
    /// </summary>
    private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
    private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
    /// <summary>
    /// True after construction, so each channel write goes out immediately.
    /// </summary>
    private bool m_tx_auto_flush;
    /// <summary>
    /// Single flag covering the one message; several deferred channel writes collapse into one
    /// send.
    /// </summary>
    private bool[] m_tx_flush_needed;

    /// <summary>
    /// Throws from __Init if the description file lacks the group containing the channel fields.
    /// </summary>
    public Pca9545a(
      brabevex.I2cApi.DotNet.Board board,
      brabevex.I2cApi.DotNet.I2cAddress i2c_addr,
      string dorlenex_directory)
    {
      m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca9545a.dorlenex");
      m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
      m_i2c_addr = i2c_addr;
      m_tx_auto_flush = true;
      __Init();
    }

    /// <summary>
    /// Each channel write sends all four enable fields from the transmit cache, so channels not set
    /// since construction go out at their DORLENEX defaults and do not reflect the chip's current state.
    /// </summary>
    public Pca9545a.TypeEnabledDisabled Channel0
    {
      set { __SetValueUInt(0x0000, "value__channel_0", (byte)(value)); }
      get { return ((Pca9545a.TypeEnabledDisabled)__GetValueUInt(0x0000, "value__channel_0")); }
    }

    /// <summary>
    /// Example: with AutoFlush off, setting Channel1 and then Channel2 only updates the cache and
    /// sets one flag; the next Flush sends a single message with both new values.
    /// </summary>
    public Pca9545a.TypeEnabledDisabled Channel1
    {
      set { __SetValueUInt(0x0000, "value__channel_1", (byte)(value)); }
      get { return ((Pca9545a.TypeEnabledDisabled)__GetValueUInt(0x0000, "value__channel_1")); }
    }

    public Pca9545a.TypeEnabledDisabled Channel2
    {
      set { __SetValueUInt(0x0000, "value__channel_2", (byte)(value)); }
      get { return ((Pca9545a.TypeEnabledDisabled)__GetValueUInt(0x0000, "value__channel_2")); }
    }

    public Pca9545a.TypeEnabledDisabled Channel3
    {
      set { __SetValueUInt(0x0000, "value__channel_3", (byte)(value)); }
      get { return ((Pca9545a.TypeEnabledDisabled)__GetValueUInt(0x0000, "value__channel_3")); }
    }

    /// <summary>
    /// Read-only; there is no transmit path for interrupt fields.
    /// </summary>
    public Pca9545a.TypeInterrupt InterruptChannel0
    {
      get { return ((Pca9545a.TypeInterrupt)__GetValueUInt(0x0000, "value__interrupt_channel_0")); }
    }

    public Pca9545a.TypeInterrupt InterruptChannel1
    {
      get { return ((Pca9545a.TypeInterrupt)__GetValueUInt(0x0000, "value__interrupt_channel_1")); }
    }

    /// <summary>
    /// Like the other interrupt getters, costs one full receive transfer per read.
    /// </summary>
    public Pca9545a.TypeInterrupt InterruptChannel2
    {
      get { return ((Pca9545a.TypeInterrupt)__GetValueUInt(0x0000, "value__interrupt_channel_2")); }
    }

    public Pca9545a.TypeInterrupt InterruptChannel3
    {
      get { return ((Pca9545a.TypeInterrupt)__GetValueUInt(0x0000, "value__interrupt_channel_3")); }
    }

    #region Helper Methods
    /// <summary>
    /// With process_call false, as passed here, reads and writes use separate message objects.
    /// </summary>
    private void __InitMsgs(
      brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups,
      int idx,
      string id,
      bool process_call)
    {
      int value_group_idx = value_groups.FindIndexById(id);
      if (value_group_idx == -1)
      {
        throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
      }
      m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);
      if (process_call == false)
      {
        m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_idx]);
      }
      else
      {
        m_msgs_rx[idx] = m_msgs_tx[idx];
      }
    }

    private void __Init()
    {
      var vgl = m_dorlenex_master.GetValueGroups(m_i2c_addr);
      // Sized for the single slot that __InitMsgs fills below; a null slot would break the seeding
      // loop.
      m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[1];
      m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[1];
      m_tx_flush_needed = new bool[1];
      // Located by the channel 0 field id; every other property reads or writes fields of this
      // same message.
      __InitMsgs(vgl, 0x00, "value__channel_0", false);
      foreach (var msg in m_msgs_tx)
      {
        msg.SetDefaultData();
      }
    }

    /// <summary>
    /// Either sends now or defers the send to Flush.
    /// </summary>
    private void __TransferDataTx(int idx)
    {
      if (m_tx_auto_flush == true)
      {
        m_dorlenex_master.TransferData(m_msgs_tx[idx]);
      }
      else
      {
        m_tx_flush_needed[idx] = true;
      }
    }

    /// <summary>
    /// Receives first, then extracts the named field from the freshly received message.
    /// </summary>
    private uint __GetValueUInt(int idx, string id)
    {
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      return m_msgs_rx[idx].get_DataAsUInt(id);
    }

    /// <summary>
    /// The cache changes before the send so the message carries the new value.
    /// </summary>
    private void __SetValueUInt(int idx, string id, uint value)
    {
      m_msgs_tx[idx].set_DataAsUInt(id, value);
      __TransferDataTx(idx);
    }
    #endregion Helper Methods

    #region Public Methods
    /// <summary>
    /// Sends the one message only if a deferred write flagged it; a throwing transfer leaves the
    /// flag set for a retry.
    /// </summary>
    public void Flush()
    {
      for (int idx = 0; idx < m_tx_flush_needed.Length; idx++)
      {
        if (m_tx_flush_needed[idx] == true)
        {
          m_dorlenex_master.TransferData(m_msgs_tx[idx]);
          m_tx_flush_needed[idx] = false;
        }
      }
    }

    /// <summary>
    /// Turning it on sends any pending write at once; turning it off sends nothing.
    /// </summary>
    public bool AutoFlush
    {
      get { return m_tx_auto_flush; }
      set
      {
        m_tx_auto_flush = value;
        if (m_tx_auto_flush == true)
        {
          Flush();
        }
      }
    }
    #endregion Public Methods
  }
}

/*
 * Exposes a clock device's time, date, write-protection and burst fields as Byte or enum
 * properties over ten numbered message slots. The constructor loads max6900.dorlenex for the
 * address, and __Init builds a default-seeded transmit message and a separate receive message per
 * slot. Getters transfer and decode one field on every call. Setters change the cached transmit
 * message and send it, or mark it for Flush when AutoFlush is off. Hours and the 12/24 switch
 * share slot 2, and every other property has a slot of its own.
 */
using System;

namespace brabevex.Dorlenex.Maxim
{
  public class Max6900
  {
    public enum H1224Type : byte
    {
      Value_24Hours = 0,
      Value_12Hours = 1
    }
    public enum ProtectType : byte
    {
      WriteProtectionDisable = 0,
      WriteProtectionEnable = 1
    }

    /// <summary>
    /// Throws during construction if the DORLENEX file does not provide every group that __Init looks
    /// up.
    /// </summary>
    public Max6900(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
    {
      this.m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
      this.m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      this.m_dorlenex_map.SetDorlenexFile(i2c_addr, "max6900.dorlenex");
      this.m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
      this.m_i2c_addr = i2c_addr;
      this.m_tx_auto_flush = true;
      this.__Init();
    }

    /// <summary>
    /// Each field read is its own transfer, so reading Seconds then Minutes takes two transfers
    /// rather than one snapshot. Setters widen the Byte to UInt32 with no range check here, so 59
    /// is stored as 59.
    /// </summary>
    public Byte Seconds { get { return (Byte)__GetValueUInt(0, "value__seconds"); } set { __SetValueUInt(0, "value__seconds", value); } }
    public Byte Minutes { get { return (Byte)__GetValueUInt(1, "value__minutes"); } set { __SetValueUInt(1, "value__minutes", value); } }
    public Byte Hours { get { return (Byte)__GetValueUInt(2, "value__hours"); } set { __SetValueUInt(2, "value__hours", value); } }
    /// <summary>
    /// This shares slot 2 with Hours, so setting it also sends the cached Hours value, and setting
    /// Hours sends the cached switch value. Either one is whatever was last written through this
    /// object or the default, not what the device now holds.
    /// </summary>
    public H1224Type Switch12To24Hours1224 { get { return (H1224Type)__GetValueUInt(2, "value__switch_12_to_24_hours_1224"); } set { __SetValueUInt(2, "value__switch_12_to_24_hours_1224", (uint)value); } }
    public Byte WeekDay { get { return (Byte)__GetValueUInt(3, "value__week_day"); } set { __SetValueUInt(3, "value__week_day", value); } }
    public Byte Date { get { return (Byte)__GetValueUInt(4, "value__date"); } set { __SetValueUInt(4, "value__date", value); } }
    public Byte Month { get { return (Byte)__GetValueUInt(5, "value__month"); } set { __SetValueUInt(5, "value__month", value); } }
    public Byte Year { get { return (Byte)__GetValueUInt(6, "value__year"); } set { __SetValueUInt(6, "value__year", value); } }
    public Byte Century { get { return (Byte)__GetValueUInt(7, "value__century"); } set { __SetValueUInt(7, "value__century", value); } }
    /// <summary>
    /// The enum is cast to uint, so WriteProtectionEnable is sent as 1 and WriteProtectionDisable
    /// as 0.
    /// </summary>
    public ProtectType WriteProtection { get { return (ProtectType)__GetValueUInt(8, "value__write_protection"); } set { __SetValueUInt(8, "value__write_protection", (uint)value); } }
    public Byte ClockBurstMode { get { return (Byte)__GetValueUInt(9, "value__clock_burst_mode"); } set { __SetValueUInt(9, "value__clock_burst_mode", value); } }

    private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
    {
      int value_group_idx = value_groups.FindIndexById(id);
      if (value_group_idx == -1) throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
      this.m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);
      if (process_call)
      {
        this.m_msgs_rx[idx] = this.m_msgs_tx[idx];
      }
      else
      {
        this.m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_idx]);
      }
    }

    private void __Init()
    {
      brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

      // All three arrays are sized 10 to match slots 0 to 9 used by the properties and the calls
      // below.
      m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[10];
      m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[10];
      this.m_tx_flush_needed = new bool[10];

      __InitMsgs(value_groups, 0, "value__seconds", false);
      __InitMsgs(value_groups, 1, "value__minutes", false);
      // Slot 2 is found by value__hours and also carries value__switch_12_to_24_hours_1224, which
      // has no slot of its own.
      __InitMsgs(value_groups, 2, "value__hours", false);
      __InitMsgs(value_groups, 3, "value__week_day", false);
      __InitMsgs(value_groups, 4, "value__date", false);
      __InitMsgs(value_groups, 5, "value__month", false);
      __InitMsgs(value_groups, 6, "value__year", false);
      __InitMsgs(value_groups, 7, "value__century", false);
      __InitMsgs(value_groups, 8, "value__write_protection", false);
      __InitMsgs(value_groups, 9, "value__clock_burst_mode", false);

      // Seeds each transmit message with DORLENEX defaults. Otherwise a first write of one field could
      // send garbage in the other fields of its group.
      foreach (brabevex.I2cApi.DotNet.DorlenexMasterMessageTx msg in m_msgs_tx)
      {
        msg.SetDefaultData();
      }
    }

    /// <summary>
    /// With AutoFlush on, the slot is sent now. Otherwise it is only flagged, and repeated writes
    /// to it collapse into one transfer at Flush.
    /// </summary>
    private void __TransferDataTx(int idx)
    {
      if (this.m_tx_auto_flush)
      {
        m_dorlenex_master.TransferData(m_msgs_tx[idx]);
      }
      else
      {
        this.m_tx_flush_needed[idx] = true;
      }
    }
    /// <summary>
    /// Transfers on every call, even with AutoFlush off. The receive message is separate from the
    /// transmit one, so pending writes to that slot are not reflected in the result.
    /// </summary>
    private UInt32 __GetValueUInt(int idx, string id)
    {
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      return m_msgs_rx[idx].get_DataAsUInt(id);
    }
    /// <summary>
    /// The cached field is updated first, so a deferred write is already in place when Flush sends
    /// the message.
    /// </summary>
    private void __SetValueUInt(int idx, string id, UInt32 value)
    {
      m_msgs_tx[idx].set_DataAsUInt(id, value);
      __TransferDataTx(idx);
    }

    /// <summary>
    /// Sends flagged slots in index order, not in write order. A flag is cleared only after its
    /// transfer returns, so a throw leaves that slot and later ones marked.
    /// </summary>
    public void Flush()
    {
      for (int i = 0; i < this.m_tx_flush_needed.Length; i++)
      {
        if (this.m_tx_flush_needed[i])
        {
          m_dorlenex_master.TransferData(m_msgs_tx[i]);
          this.m_tx_flush_needed[i] = false;
        }
      }
    }

    public bool AutoFlush
    {
      get
      {
        return this.m_tx_auto_flush;
      }
      set
      {
        // Turning AutoFlush on sends any pending writes at once; turning it off sends nothing.
        this.m_tx_auto_flush = value;
        if (this.m_tx_auto_flush) this.Flush();
      }
    }

    private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
    private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
    private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
    private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
    private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;

    private bool m_tx_auto_flush;
    /// <summary>
    /// One flag per slot, indexed like m_msgs_tx; true means that slot's cached message has unsent
    /// changes.
    /// </summary>
    private bool[] m_tx_flush_needed;
  }
}

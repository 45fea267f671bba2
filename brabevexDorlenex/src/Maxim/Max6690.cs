/*
 * Exposes the temperature readings, alarm flags, configuration and limits of one I2C device as
 * typed properties backed by fourteen numbered message slots. The constructor loads the DORLENEX
 * layout for the address, and __Init builds one transmit and one receive message per slot, each
 * found by group id and seeded with defaults. Getters transfer the slot's receive message and then
 * read one named field from it. Setters write one field into the slot's cached transmit message,
 * then either send it at once or, with AutoFlush off, mark the slot for Flush. Several properties
 * share a slot, so they also share one cached transmit message.
 */
using System;

namespace brabevex.Dorlenex.Maxim
{
  public class Max6690
  {
    public enum ConfigEtaType : byte
    {
      LowerTemperatureRangeNotExtended = 0,
      LowerTemperatureRangeExtended = 1
    }
    public enum ConfigMaskType : byte
    {
      ALERTInterruptsNotMasked = 0,
      ALERTInterruptsMasked = 1
    }
    public enum ConfigPrcmType : byte
    {
      ParasiticResistanceCancellationDisabled = 0,
      ParasiticResistanceCancellationEnabled = 1
    }
    public enum ConfigRunType : byte
    {
      Autoconvert = 0,
      Standby = 1
    }
    /// <summary>
    /// Getters cast the raw field straight to this type without checking, so a field value with no
    /// named member comes back as an unnamed ConversionRateType.
    /// </summary>
    public enum ConversionRateType : byte
    {
      Value_0_0625 = 0,
      Value_0_125 = 1,
      Value_0_25 = 2,
      Value_0_5 = 3,
      Value_1 = 4,
      Value_2 = 5,
      Value_4 = 6,
      Value_8 = 7
    }
    public enum StatusBusyType : byte
    {
      ADCNotBusyConverting = 0,
      ADCBusyConverting = 1
    }
    public enum StatusLhighType : byte
    {
      LocalHighTemperatureAlarmNotTripped = 0,
      LocalHighTemperatureAlarmTripped = 1
    }
    public enum StatusLlowType : byte
    {
      LocalLowTemperatureAlarmNotTripped = 0,
      LocalLowTemperatureAlarmTripped = 1
    }
    public enum StatusOpenType : byte
    {
      ExternalDiodeOK = 0,
      ExternalDiodeOpen = 1
    }
    public enum StatusRhighType : byte
    {
      ExternalHighTemperatureAlarmNotTripped = 0,
      ExternalHighTemperatureAlarmTripped = 1
    }
    public enum StatusRlowType : byte
    {
      ExternalLowTemperatureAlarmNotTripped = 0,
      ExternalLowTemperatureAlarmTripped = 1
    }
    /// <summary>
    /// Raw field values 0 to 7 are named by fractions in steps of 0.125; for example, raw 5 is
    /// Value_0_625.
    /// </summary>
    public enum TempExtType : byte
    {
      Value_0_000 = 0,
      Value_0_125 = 1,
      Value_0_250 = 2,
      Value_0_375 = 3,
      Value_0_500 = 4,
      Value_0_625 = 5,
      Value_0_750 = 6,
      Value_0_875 = 7
    }
    /// <summary>
    /// Only DiodeFault is named, so any other reading is a plain signed value cast to this type: a
    /// reading of 25 comes back as (TempType)25, and callers cast it back to a number. The sbyte
    /// base limits values to -128..127.
    /// </summary>
    public enum TempType : sbyte
    {
      DiodeFault = -128
    }

    /// <summary>
    /// Constructing this talks to the board. __Init reads the register layout from the DORLENEX file and
    /// throws if any expected group is missing.
    /// </summary>
    public Max6690(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
    {
      this.m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
      this.m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      this.m_dorlenex_map.SetDorlenexFile(i2c_addr, "max6690.dorlenex");
      // The master is built over a map that already names the file for this address, so __Init can
      // fetch that address's value groups from it.
      this.m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
      this.m_i2c_addr = i2c_addr;
      // Writes start out sent immediately; setting AutoFlush to false switches to deferred
      // sending.
      this.m_tx_auto_flush = true;
      this.__Init();
    }

    /// <summary>
    /// __GetValueInt reads the field as a signed Int32, and the cast keeps negative readings, so
    /// -128 compares equal to TempType.DiodeFault.
    /// </summary>
    public TempType InternalTemperature { get { return (TempType)__GetValueInt(0, "value__internal_temperature"); } }
    public TempType ExternalTemperature { get { return (TempType)__GetValueInt(1, "value__external_temperature"); } }
    /// <summary>
    /// All six status properties read slot 2, and each one performs its own transfer, so reading
    /// several flags gives values from separate transfers, not one snapshot.
    /// </summary>
    public StatusBusyType StatusBUSY { get { return (StatusBusyType)__GetValueUInt(2, "value__status_busy"); } }
    public StatusLhighType StatusLHIGH { get { return (StatusLhighType)__GetValueUInt(2, "value__status_lhigh"); } }
    public StatusLlowType StatusLLOW { get { return (StatusLlowType)__GetValueUInt(2, "value__status_llow"); } }
    public StatusRhighType StatusRHIGH { get { return (StatusRhighType)__GetValueUInt(2, "value__status_rhigh"); } }
    public StatusRlowType StatusRLOW { get { return (StatusRlowType)__GetValueUInt(2, "value__status_rlow"); } }
    public StatusOpenType StatusOPEN { get { return (StatusOpenType)__GetValueUInt(2, "value__status_open"); } }
    /// <summary>
    /// A setter changes only this field in the cached transmit message, then sends the whole group.
    /// The other fields in that group keep whatever was last set here or their DORLENEX defaults, not
    /// what the chip holds now.
    /// </summary>
    public ConfigMaskType ConfigurationMASK1 { get { return (ConfigMaskType)__GetValueUInt(3, "value__configuration_mask1"); } set { __SetValueUInt(3, "value__configuration_mask1", (uint)value); } }
    public ConfigRunType ConfigurationRUNSTOP { get { return (ConfigRunType)__GetValueUInt(3, "value__configuration_runstop"); } set { __SetValueUInt(3, "value__configuration_runstop", (uint)value); } }
    public ConfigEtaType ConfigurationETA { get { return (ConfigEtaType)__GetValueUInt(3, "value__configuration_eta"); } set { __SetValueUInt(3, "value__configuration_eta", (uint)value); } }
    public ConfigPrcmType ConfigurationPRCM { get { return (ConfigPrcmType)__GetValueUInt(3, "value__configuration_prcm"); } set { __SetValueUInt(3, "value__configuration_prcm", (uint)value); } }
    /// <summary>
    /// Conversion rate has slot 4 to itself, so setting it sends only that group's cached message.
    /// </summary>
    public ConversionRateType ConversionRate { get { return (ConversionRateType)__GetValueUInt(4, "value__conversion_rate"); } set { __SetValueUInt(4, "value__conversion_rate", (uint)value); } }
    /// <summary>
    /// Limit setters widen the enum to int, so DiodeFault is written as -128 through the signed
    /// field setter.
    /// </summary>
    public TempType InternalHighLimit { get { return (TempType)__GetValueInt(5, "value__internal_high_limit"); } set { __SetValueInt(5, "value__internal_high_limit", (int)value); } }
    public TempType InternalLowLimit { get { return (TempType)__GetValueInt(6, "value__internal_low_limit"); } set { __SetValueInt(6, "value__internal_low_limit", (int)value); } }
    public TempType ExternalHighLimit { get { return (TempType)__GetValueInt(7, "value__external_high_limit"); } set { __SetValueInt(7, "value__external_high_limit", (int)value); } }
    public TempType ExternalLowLimit { get { return (TempType)__GetValueInt(8, "value__external_low_limit"); } set { __SetValueInt(8, "value__external_low_limit", (int)value); } }
    /// <summary>
    /// No field is changed; the slot's default-seeded transmit message is sent as it is. When
    /// AutoFlush is off, the slot is only marked, and nothing goes out until Flush.
    /// </summary>
    public void OneShot() { __TriggerValueEmpty(9); }
    public TempExtType ExternalExtendedTemperature { get { return (TempExtType)__GetValueUInt(10, "value__external_extended_temperature"); } }
    public TempExtType InternalExtendedTemperature { get { return (TempExtType)__GetValueUInt(11, "value__internal_extended_temperature"); } }
    /// <summary>
    /// The Byte cast keeps only the low eight bits of the UInt32 field value; for example, 0x1234
    /// would become 0x34.
    /// </summary>
    public Byte DeviceID { get { return (Byte)__GetValueUInt(12, "value__device_id"); } }
    public Byte DeviceRevision { get { return (Byte)__GetValueUInt(13, "value__device_revision"); } }

    /// <summary>
    /// Builds slot idx from the value group with the given id. The transmit message always gets its
    /// own object, while the receive entry is either that same object (process_call true) or a
    /// separate receive message for the same group. The receive array uses the common base type so
    /// it can hold either.
    /// </summary>
    private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
    {
      int value_group_idx = value_groups.FindIndexById(id);
      // A missing id means the DORLENEX file does not match the slots this class expects, so
      // construction stops here rather than failing on first use.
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
      // The value groups are fetched once for this address, and every slot is resolved from this
      // one list.
      brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

      // All three arrays are sized 14 to match slots 0 to 13 used by the properties and the calls
      // below. Adding a slot means raising all three sizes and adding an __InitMsgs call together.
      m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[14];
      m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[14];
      this.m_tx_flush_needed = new bool[14];

      // Each call must use the same index the properties pass for that group. Slot 2 is looked up
      // by value__status_busy yet serves all six status properties, and slot 3 serves all four
      // configuration properties.
      __InitMsgs(value_groups, 0, "value__internal_temperature", false);
      __InitMsgs(value_groups, 1, "value__external_temperature", false);
      __InitMsgs(value_groups, 2, "value__status_busy", false);
      __InitMsgs(value_groups, 3, "value__configuration_mask1", false);
      __InitMsgs(value_groups, 4, "value__conversion_rate", false);
      __InitMsgs(value_groups, 5, "value__internal_high_limit", false);
      __InitMsgs(value_groups, 6, "value__internal_low_limit", false);
      __InitMsgs(value_groups, 7, "value__external_high_limit", false);
      __InitMsgs(value_groups, 8, "value__external_low_limit", false);
      __InitMsgs(value_groups, 9, "value__oneshot", false);
      __InitMsgs(value_groups, 10, "value__external_extended_temperature", false);
      __InitMsgs(value_groups, 11, "value__internal_extended_temperature", false);
      __InitMsgs(value_groups, 12, "value__device_id", false);
      __InitMsgs(value_groups, 13, "value__device_revision", false);

      // Default data is loaded so the first partial write to a group sends DORLENEX defaults in the
      // untouched fields instead of uninitialised data.
      foreach (brabevex.I2cApi.DotNet.DorlenexMasterMessageTx msg in m_msgs_tx)
      {
        msg.SetDefaultData();
      }
    }

    /// <summary>
    /// Every write goes through this choice: with AutoFlush on, the slot's cached message goes out
    /// now; otherwise only its flag is set. Repeated writes to one slot before Flush therefore
    /// merge into a single later transfer that carries the latest cached values.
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
    private UInt32 __GetValueUInt(int idx, string id)
    {
      // Reads are never deferred, whatever the AutoFlush setting. Because the receive message is a
      // separate object from the transmit message here, a read does not include values still
      // waiting for Flush.
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      return m_msgs_rx[idx].get_DataAsUInt(id);
    }
    private System.Int32 __GetValueInt(int idx, string id)
    {
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      return m_msgs_rx[idx].get_DataAsInt(id);
    }
    private void __SetValueUInt(int idx, string id, UInt32 value)
    {
      // The field is changed before the send-or-defer choice, so even a deferred write is already
      // in the cached message that Flush will send.
      m_msgs_tx[idx].set_DataAsUInt(id, value);
      __TransferDataTx(idx);
    }
    private void __SetValueInt(int idx, string id, System.Int32 value)
    {
      m_msgs_tx[idx].set_DataAsInt(id, value);
      __TransferDataTx(idx);
    }
    private void __TriggerValueEmpty(int idx)
    {
      __TransferDataTx(idx);
    }

    /// <summary>
    /// Sends marked slots in ascending index order, not in the order the writes were made. Each
    /// flag is cleared only after its transfer returns, so if a transfer throws, that slot and
    /// every later one stay marked for the next Flush.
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
        this.m_tx_auto_flush = value;
        // Switching on sends pending writes at once; switching off sends nothing and leaves
        // existing flags as they are.
        if (this.m_tx_auto_flush) this.Flush();
      }
    }

    /// <summary>
    /// This is the map the master was built from; nothing reads it after construction.
    /// </summary>
    private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
    private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
    private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
    private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
    private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;

    private bool m_tx_auto_flush;
    /// <summary>
    /// One flag per slot, indexed like m_msgs_tx; true means that slot's cached transmit message
    /// holds changes not yet sent.
    /// </summary>
    private bool[] m_tx_flush_needed;
  }
}

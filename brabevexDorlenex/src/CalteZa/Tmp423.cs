/*
 * Wraps one temperature-sensor chip at a single I2C address as typed properties, reaching each
 * register field by name through a DORLENEX description file. The constructor loads that file,
 * then __Init builds a transmit message and a receive message for each of 19 slots, each tied to
 * the value group that holds a given field id. Each getter runs a bus transfer on its receive
 * message and then pulls its field out. Each setter writes its field into the transmit message and
 * either sends it at once or, while AutoFlush is off, marks the slot so Flush sends it later.
 * Slots 5 and 6 are shared by several properties, so their transmit buffers carry more than one
 * field.
 */
using System;

namespace brabevex.Dorlenex.CalteZa
{
  public class Tmp423
  {
    /// <summary>
    /// Holds only the one directory passed to the constructor, with the fixed file name bound to
    /// m_i2c_addr.
    /// </summary>
    private brabevex.I2cApi.DotNet.DorlenexMap          m_dorlenex_map;
    private brabevex.I2cApi.DotNet.DorlenexMaster       m_dorlenex_master;
    private brabevex.I2cApi.DotNet.I2cAddress      m_i2c_addr;
    /// <summary>
    /// Indexed by slot number 0 to 18, matching the first argument each property passes to the get
    /// and set helpers.
    /// </summary>
    private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
    /// <summary>
    /// Typed as the base message class so a slot can hold either its own receive message or, for a
    /// process call, the same object as its transmit message.
    /// </summary>
    private brabevex.I2cApi.DotNet.DorlenexMasterMessage[]   m_msgs_rx;
    /// <summary>
    /// When true, a setter transfers at once. When false, setters only mark m_tx_flush_needed.
    /// </summary>
    private          bool m_tx_auto_flush;
    /// <summary>
    /// One flag per slot, set only while auto flush is off and cleared by Flush after that slot's
    /// message is sent.
    /// </summary>
    private           bool[]          m_tx_flush_needed;

    /// <summary>
    /// The DORLENEX file is looked up by a fixed name in dorlenex_directory and bound to i2c_addr. All
    /// message slots are built and set to defaults before the constructor returns. Auto flush
    /// starts on.
    /// </summary>
    public Tmp423(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
    {
      m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "tmp423.dorlenex");
      m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
      m_i2c_addr = i2c_addr;

      m_tx_auto_flush = true;
      // Must run after m_dorlenex_master and m_i2c_addr are assigned, because __Init reads both to
      // fetch the value groups and build messages.
      __Init();
    }

    public SByte LocalTemperatureHigh
    {
      get
      {
        // Every read is a fresh bus transfer, not a cached value. The unchecked cast keeps only
        // the low 8 bits, so an int of 200 would come back as -56.
        return unchecked((SByte) __GetValueInt(0, "value__local_temperature_high"));
      }
    }

    public SByte RemoteTemperature1High
    {
      get
      {
        return unchecked((SByte) __GetValueInt(1, "value__remote_temperature_1_high"));
      }
    }

    public SByte RemoteTemperature2High
    {
      get
      {
        return unchecked((SByte) __GetValueInt(2, "value__remote_temperature_2_high"));
      }
    }

    public SByte RemoteTemperature3High
    {
      get
      {
        return unchecked((SByte) __GetValueInt(3, "value__remote_temperature_3_high"));
      }
    }

    public TypeBool StatusBusy
    {
      get
      {
        // Unchecked cast of the raw uint to the byte-backed enum keeps the low 8 bits. A raw value
        // other than 0 or 1 yields an unnamed TypeBool value rather than an exception.
        return unchecked((TypeBool) __GetValueUInt(4, "value__status_busy"));
      }
    }

    public TypeSd Configuration1SD
    {
      get
      {
        // Reads the whole slot-5 group from the chip, then extracts only the SD field.
        return unchecked((TypeSd) __GetValueUInt(5, "value__configuration_1_sd"));
      }
      set
      {
        // Only this field changes in the slot-5 transmit buffer. The other fields of the group go
        // out with whatever that buffer already holds.
        __SetValueUInt(5, "value__configuration_1_sd", (byte)value);
      }
    }

    public TypeTempRange Configuration1TemperatureRange
    {
      get
      {
        return unchecked((TypeTempRange) __GetValueUInt(5, "value__configuration_1_temperature_range"));
      }
      set
      {
        __SetValueUInt(5, "value__configuration_1_temperature_range", (byte)value);
      }
    }

    public TypeRen2 Configuration2REN3
    {
      get
      {
        // Slot 6 is registered under the ren3 id, so the REN2, REN, LEN and RC properties below
        // depend on all five fields sharing that value group.
        return unchecked((TypeRen2) __GetValueUInt(6, "value__configuration_2_ren3"));
      }
      set
      {
        __SetValueUInt(6, "value__configuration_2_ren3", (byte)value);
      }
    }

    public TypeRen2 Configuration2REN2
    {
      get
      {
        return unchecked((TypeRen2) __GetValueUInt(6, "value__configuration_2_ren2"));
      }
      set
      {
        // Each slot-6 setter resends the whole group. With auto flush off, several setters on slot
        // 6 mark the one slot, and Flush sends them together in a single transfer.
        __SetValueUInt(6, "value__configuration_2_ren2", (byte)value);
      }
    }

    public TypeRen Configuration2REN
    {
      get
      {
        return unchecked((TypeRen) __GetValueUInt(6, "value__configuration_2_ren"));
      }
      set
      {
        __SetValueUInt(6, "value__configuration_2_ren", (byte)value);
      }
    }

    public TypeLen Configuration2LEN
    {
      get
      {
        return unchecked((TypeLen) __GetValueUInt(6, "value__configuration_2_len"));
      }
      set
      {
        __SetValueUInt(6, "value__configuration_2_len", (byte)value);
      }
    }

    public TypeRc Configuration2RC
    {
      get
      {
        return unchecked((TypeRc) __GetValueUInt(6, "value__configuration_2_rc"));
      }
      set
      {
        __SetValueUInt(6, "value__configuration_2_rc", (byte)value);
      }
    }

    public TypeConversationRate ConversationRate
    {
      get
      {
        return unchecked((TypeConversationRate) __GetValueUInt(7, "value__conversation_rate"));
      }
      set
      {
        __SetValueUInt(7, "value__conversation_rate", (byte)value);
      }
    }

    /// <summary>
    /// Write-only: TypeTrigger has the single member Trigger = 0, so a set writes 0 into this
    /// field. With auto flush off, the write waits until Flush.
    /// </summary>
    public TypeTrigger OneShotStart
    {
      set
      {
        __SetValueUInt(8, "value__oneshot_start", (byte)value);
      }
    }

    public double LocalTemperatureLowByte
    {
      get
      {
        // Divides the raw unsigned field by 16. For example, a raw value of 8 gives 0.5 and a raw
        // value of 24 gives 1.5.
        return __GetValueUInt(9, "value__local_temperature_low_byte") / 16.0;
      }
    }

    public double RemoteTemperature1LowByte
    {
      get
      {
        return __GetValueUInt(10, "value__remote_temperature_1_low_byte") / 16.0;
      }
    }

    public double RemoteTemperature2LowByte
    {
      get
      {
        return __GetValueUInt(11, "value__remote_temperature_2_low_byte") / 16.0;
      }
    }

    public double RemoteTemperature3LowByte
    {
      get
      {
        return __GetValueUInt(12, "value__remote_temperature_3_low_byte") / 16.0;
      }
    }

    public TypeNCorrect NCorrection1
    {
      get
      {
        // Read as a signed int and cast to the sbyte-backed enum. Every value from -128 to 127 has
        // a named member, so any 8-bit result maps to a name.
        return unchecked((TypeNCorrect) __GetValueInt(13, "value__n_correction_1"));
      }
      set
      {
        // The enum goes to sbyte and is then widened to int, so negative codes keep their sign for
        // set_DataAsInt.
        __SetValueInt(13, "value__n_correction_1", (sbyte)value);
      }
    }

    public TypeNCorrect NCorrection2
    {
      get
      {
        return unchecked((TypeNCorrect) __GetValueInt(14, "value__n_correction_2"));
      }
      set
      {
        __SetValueInt(14, "value__n_correction_2", (sbyte)value);
      }
    }

    public TypeNCorrect NCorrection3
    {
      get
      {
        return unchecked((TypeNCorrect) __GetValueInt(15, "value__n_correction_3"));
      }
      set
      {
        __SetValueInt(15, "value__n_correction_3", (sbyte)value);
      }
    }

    public TypeTrigger SoftwareReset
    {
      set
      {
        // Write-only, like OneShotStart. The value is always the single TypeTrigger code, 0.
        __SetValueUInt(16, "value__software_reset", (byte)value);
      }
    }

    public Byte ManufacturerID
    {
      get
      {
        // Read-only. The unchecked cast keeps the low 8 bits of the raw field.
        return unchecked((Byte) __GetValueUInt(17, "value__manufacturer_id"));
      }
    }

    public Byte DeviceID
    {
      get
      {
        return unchecked((Byte) __GetValueUInt(18, "value__device_id"));
      }
    }

    /// <summary>
    /// Binds slot idx to the value group that contains id, creating a transmit message and a
    /// receive message for it. A missing id throws, so a mismatched DORLENEX file fails in the
    /// constructor rather than on first access.
    /// </summary>
    private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
    {
      // -1 means no value group in the file contains this id, and the constructor then fails with
      // the exception below.
      int value_group_idx = value_groups.FindIndexById(id);
      if (value_group_idx == -1)
      {
        throw new Exception("This class has been created using an other version of the DORLENEX file.");
      }

      // The transmit message is built for every slot, including read-only ones, so the defaults
      // loop in __Init never meets a null entry.
      m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);

      if (!process_call)
      {
        // With a separate receive message, reads never overwrite the transmit buffer, so a later
        // set does not pick up values read from the chip.
        m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_idx]);
      }
      else
      {
        // A process call shares one object, so the same message serves both sending and receiving.
        // Every call in __Init passes false, so this branch is not taken here.
        m_msgs_rx[idx] = m_msgs_tx[idx];
      }
    }

    private void __Init()
    {
      // The groups come from the DORLENEX file bound to this address in the constructor.
      brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
      // The size 19 must stay one more than the highest slot index used by the properties, or
      // indexing throws.
      m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[19];
      m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[19];
      m_tx_flush_needed = new bool[19];
      __InitMsgs(value_groups, 0, "value__local_temperature_high", false);
      __InitMsgs(value_groups, 1, "value__remote_temperature_1_high", false);
      __InitMsgs(value_groups, 2, "value__remote_temperature_2_high", false);
      __InitMsgs(value_groups, 3, "value__remote_temperature_3_high", false);
      __InitMsgs(value_groups, 4, "value__status_busy", false);
      // Index 5 is registered under the SD id only, but the TemperatureRange accessors also use
      // index 5. Those fields must live in the same value group of the DORLENEX file, or their get and
      // set calls on this message will not find their id.
      __InitMsgs(value_groups, 5, "value__configuration_1_sd", false);
      __InitMsgs(value_groups, 6, "value__configuration_2_ren3", false);
      __InitMsgs(value_groups, 7, "value__conversation_rate", false);
      __InitMsgs(value_groups, 8, "value__oneshot_start", false);
      __InitMsgs(value_groups, 9, "value__local_temperature_low_byte", false);
      __InitMsgs(value_groups, 10, "value__remote_temperature_1_low_byte", false);
      __InitMsgs(value_groups, 11, "value__remote_temperature_2_low_byte", false);
      __InitMsgs(value_groups, 12, "value__remote_temperature_3_low_byte", false);
      __InitMsgs(value_groups, 13, "value__n_correction_1", false);
      __InitMsgs(value_groups, 14, "value__n_correction_2", false);
      __InitMsgs(value_groups, 15, "value__n_correction_3", false);
      __InitMsgs(value_groups, 16, "value__software_reset", false);
      __InitMsgs(value_groups, 17, "value__manufacturer_id", false);
      __InitMsgs(value_groups, 18, "value__device_id", false);

      // Transmit buffers start from the DORLENEX defaults and are never refreshed from reads. Setting
      // one field of a shared group sends the other fields as they were last set here, or as
      // defaults, not as the chip currently holds them. For example, setting Configuration1SD also
      // writes the TemperatureRange value held in the transmit buffer.
      foreach (var msg in m_msgs_tx)
      {
        // Every entry is non-null here, because each __InitMsgs call either filled its slot or
        // threw before reaching this loop.
        msg.SetDefaultData();
      }
    }

    private void __TransferDataTx(int idx)
    {
      if (this.m_tx_auto_flush)
      {
        // Sends at once. A failure in TransferData propagates straight to the property setter's
        // caller.
        m_dorlenex_master.TransferData(m_msgs_tx[idx]);
      }
      else
      {
        // Setting the flag twice has no extra effect. Flush sends the slot once, with the last
        // values written into its buffer.
        m_tx_flush_needed[idx] = true;
      }
    }

    private uint __GetValueUInt(int idx, string id)
    {
      // The transfer must come before get_DataAsUInt, otherwise the field would be read from the
      // buffer left by the previous transfer.
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      return m_msgs_rx[idx].get_DataAsUInt(id);
    }

    private void __SetValueUInt(int idx, string id, uint value)
    {
      // Writes into the transmit buffer only. Nothing reaches the bus until __TransferDataTx or
      // Flush.
      m_msgs_tx[idx].set_DataAsUInt(id, value);
      __TransferDataTx(idx);
    }

    private int __GetValueInt(int idx, string id)
    {
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      // Same order as __GetValueUInt, but the field is taken as a signed int.
      return m_msgs_rx[idx].get_DataAsInt(id);
    }

    private void __SetValueInt(int idx, string id, int value)
    {
      m_msgs_tx[idx].set_DataAsInt(id, value);
      __TransferDataTx(idx);
    }

    public void Flush()
    {
      // Sends in slot order 0 to 18, not in the order the setters were called. For example,
      // setting ConversationRate (slot 7) and then Configuration1SD (slot 5) transfers slot 5
      // first.
      for (int idx = 0; idx < m_tx_flush_needed.Length; idx += 1)
      {
        if (m_tx_flush_needed[idx])
        {
          m_dorlenex_master.TransferData(m_msgs_tx[idx]);
          // The flag is cleared only after a successful transfer. If TransferData throws, this
          // slot and every later slot stay marked for the next Flush.
          m_tx_flush_needed[idx] = false;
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
        if (m_tx_auto_flush)
        {
          // Turning auto flush back on sends all pending writes at once. Turning it off sends
          // nothing, and the pending flags simply start to accumulate.
          Flush();
        }
      }
    }

    public enum TypeBool : byte
    {
      False = 0,
      True = 1,
    }

    /// <summary>
    /// Raw codes 0 to 7, in the order they are written into the conversation rate field.
    /// </summary>
    public enum TypeConversationRate : byte
    {
      Value_0_0625 = 0,
      Value_0_125 = 1,
      Value_0_25 = 2,
      Value_0_5 = 3,
      Value_1 = 4,
      Value_2 = 5,
      Value_4 = 6,
      Value_8 = 7,
    }

    public enum TypeLen : byte
    {
      LocalChannelDisabled = 0,
      LocalChannelEnabled = 1,
    }

    public enum TypeNCorrect : sbyte
    {
      /// <summary>
      /// Contains all 256 sbyte codes, from -128 named 0.706542 up to 127 named 1.747977, with code
      /// 0 named 1.008000.
      /// </summary>
      Value_0_706542 = -128,
      Value_0_708197 = -127,
      Value_0_709859 = -126,
      Value_0_711529 = -125,
      Value_0_713208 = -124,
      Value_0_714894 = -123,
      Value_0_716588 = -122,
      Value_0_718290 = -121,
      Value_0_720000 = -120,
      Value_0_721718 = -119,
      Value_0_723445 = -118,
      Value_0_725180 = -117,
      Value_0_726923 = -116,
      Value_0_728675 = -115,
      Value_0_730435 = -114,
      Value_0_732203 = -113,
      Value_0_733981 = -112,
      Value_0_735766 = -111,
      Value_0_737561 = -110,
      Value_0_739364 = -109,
      Value_0_741176 = -108,
      Value_0_742998 = -107,
      Value_0_744828 = -106,
      Value_0_746667 = -105,
      Value_0_748515 = -104,
      Value_0_750372 = -103,
      Value_0_752239 = -102,
      Value_0_754115 = -101,
      Value_0_756000 = -100,
      Value_0_757895 = -99,
      Value_0_759799 = -98,
      Value_0_761713 = -97,
      Value_0_763636 = -96,
      Value_0_765570 = -95,
      Value_0_767513 = -94,
      Value_0_769466 = -93,
      Value_0_771429 = -92,
      Value_0_773402 = -91,
      Value_0_775385 = -90,
      Value_0_777378 = -89,
      Value_0_779381 = -88,
      Value_0_781395 = -87,
      Value_0_783420 = -86,
      Value_0_785455 = -85,
      Value_0_787500 = -84,
      Value_0_789556 = -83,
      Value_0_791623 = -82,
      Value_0_793701 = -81,
      Value_0_795789 = -80,
      Value_0_797889 = -79,
      Value_0_800000 = -78,
      Value_0_802122 = -77,
      Value_0_804255 = -76,
      Value_0_806400 = -75,
      Value_0_808556 = -74,
      Value_0_810724 = -73,
      Value_0_812903 = -72,
      Value_0_815094 = -71,
      Value_0_817297 = -70,
      Value_0_819512 = -69,
      Value_0_821739 = -68,
      Value_0_823978 = -67,
      Value_0_826230 = -66,
      Value_0_828493 = -65,
      Value_0_830769 = -64,
      Value_0_833058 = -63,
      Value_0_835359 = -62,
      Value_0_837673 = -61,
      Value_0_840000 = -60,
      Value_0_842340 = -59,
      Value_0_844693 = -58,
      Value_0_847059 = -57,
      Value_0_849438 = -56,
      Value_0_851831 = -55,
      Value_0_854237 = -54,
      Value_0_856657 = -53,
      Value_0_859091 = -52,
      Value_0_861538 = -51,
      Value_0_864000 = -50,
      Value_0_866476 = -49,
      Value_0_868966 = -48,
      Value_0_871470 = -47,
      Value_0_873988 = -46,
      Value_0_876522 = -45,
      Value_0_879070 = -44,
      Value_0_881633 = -43,
      Value_0_884211 = -42,
      Value_0_886804 = -41,
      Value_0_889412 = -40,
      Value_0_892035 = -39,
      Value_0_894675 = -38,
      Value_0_897329 = -37,
      Value_0_900000 = -36,
      Value_0_902687 = -35,
      Value_0_905389 = -34,
      Value_0_908108 = -33,
      Value_0_910843 = -32,
      Value_0_913595 = -31,
      Value_0_916364 = -30,
      Value_0_919149 = -29,
      Value_0_921951 = -28,
      Value_0_924771 = -27,
      Value_0_927607 = -26,
      Value_0_930462 = -25,
      Value_0_933333 = -24,
      Value_0_936223 = -23,
      Value_0_939130 = -22,
      Value_0_942056 = -21,
      Value_0_945000 = -20,
      Value_0_947962 = -19,
      Value_0_950943 = -18,
      Value_0_953943 = -17,
      Value_0_956962 = -16,
      Value_0_960000 = -15,
      Value_0_963057 = -14,
      Value_0_966134 = -13,
      Value_0_969231 = -12,
      Value_0_972347 = -11,
      Value_0_975484 = -10,
      Value_0_978641 = -9,
      Value_0_981818 = -8,
      Value_0_985016 = -7,
      Value_0_988235 = -6,
      Value_0_991475 = -5,
      Value_0_994737 = -4,
      Value_0_998020 = -3,
      Value_1_001325 = -2,
      Value_1_004651 = -1,
      Value_1_008000 = 0,
      Value_1_011371 = 1,
      Value_1_014765 = 2,
      Value_1_018182 = 3,
      Value_1_021622 = 4,
      Value_1_025085 = 5,
      Value_1_028571 = 6,
      Value_1_032082 = 7,
      Value_1_035616 = 8,
      Value_1_039175 = 9,
      Value_1_042759 = 10,
      Value_1_046367 = 11,
      Value_1_050000 = 12,
      Value_1_053659 = 13,
      Value_1_057343 = 14,
      Value_1_061053 = 15,
      Value_1_064789 = 16,
      Value_1_068551 = 17,
      Value_1_072340 = 18,
      Value_1_076157 = 19,
      Value_1_080000 = 20,
      Value_1_083871 = 21,
      Value_1_087770 = 22,
      Value_1_091697 = 23,
      Value_1_095652 = 24,
      Value_1_099636 = 25,
      Value_1_103650 = 26,
      Value_1_107692 = 27,
      Value_1_111765 = 28,
      Value_1_115867 = 29,
      Value_1_120000 = 30,
      Value_1_124164 = 31,
      Value_1_128358 = 32,
      Value_1_132584 = 33,
      Value_1_136842 = 34,
      Value_1_141132 = 35,
      Value_1_145455 = 36,
      Value_1_149810 = 37,
      Value_1_154198 = 38,
      Value_1_158621 = 39,
      Value_1_163077 = 40,
      Value_1_167568 = 41,
      Value_1_172093 = 42,
      Value_1_176654 = 43,
      Value_1_181250 = 44,
      Value_1_185882 = 45,
      Value_1_190551 = 46,
      Value_1_195257 = 47,
      Value_1_200000 = 48,
      Value_1_204781 = 49,
      Value_1_209600 = 50,
      Value_1_214458 = 51,
      Value_1_219355 = 52,
      Value_1_224291 = 53,
      Value_1_229268 = 54,
      Value_1_234286 = 55,
      Value_1_239344 = 56,
      Value_1_244444 = 57,
      Value_1_249587 = 58,
      Value_1_254772 = 59,
      Value_1_260000 = 60,
      Value_1_265272 = 61,
      Value_1_270588 = 62,
      Value_1_275949 = 63,
      Value_1_281356 = 64,
      Value_1_286809 = 65,
      Value_1_292308 = 66,
      Value_1_297854 = 67,
      Value_1_303448 = 68,
      Value_1_309091 = 69,
      Value_1_314783 = 70,
      Value_1_320524 = 71,
      Value_1_326316 = 72,
      Value_1_332159 = 73,
      Value_1_338053 = 74,
      Value_1_344000 = 75,
      Value_1_350000 = 76,
      Value_1_356054 = 77,
      Value_1_362162 = 78,
      Value_1_368326 = 79,
      Value_1_374545 = 80,
      Value_1_380822 = 81,
      Value_1_387156 = 82,
      Value_1_393548 = 83,
      Value_1_400000 = 84,
      Value_1_406512 = 85,
      Value_1_413084 = 86,
      Value_1_419718 = 87,
      Value_1_426415 = 88,
      Value_1_433175 = 89,
      Value_1_440000 = 90,
      Value_1_446890 = 91,
      Value_1_453846 = 92,
      Value_1_460870 = 93,
      Value_1_467961 = 94,
      Value_1_475122 = 95,
      Value_1_482353 = 96,
      Value_1_489655 = 97,
      Value_1_497030 = 98,
      Value_1_504478 = 99,
      Value_1_512000 = 100,
      Value_1_519598 = 101,
      Value_1_527273 = 102,
      Value_1_535025 = 103,
      Value_1_542857 = 104,
      Value_1_550769 = 105,
      Value_1_558763 = 106,
      Value_1_566839 = 107,
      Value_1_575000 = 108,
      Value_1_583246 = 109,
      Value_1_591579 = 110,
      Value_1_600000 = 111,
      Value_1_608511 = 112,
      Value_1_617112 = 113,
      Value_1_625806 = 114,
      Value_1_634595 = 115,
      Value_1_643478 = 116,
      Value_1_652459 = 117,
      Value_1_661538 = 118,
      Value_1_670718 = 119,
      Value_1_680000 = 120,
      Value_1_689385 = 121,
      Value_1_698876 = 122,
      Value_1_708475 = 123,
      Value_1_718182 = 124,
      Value_1_728000 = 125,
      Value_1_737931 = 126,
      Value_1_747977 = 127,
    }

    public enum TypeRc : byte
    {
      ResistanceCorrectionDisabled = 0,
      ResistanceCorrectionEnabled = 1,
    }

    public enum TypeRen : byte
    {
      ExternalChannel1Disabled = 0,
      ExternalChannel1Enabled = 1,
    }

    public enum TypeRen2 : byte
    {
      ExternalChannel2Disabled = 0,
      ExternalChannel2Enabled = 1,
    }

    public enum TypeRen3 : byte
    {
      ExternalChannel3Disabled = 0,
      ExternalChannel3Enabled = 1,
    }

    public enum TypeSd : byte
    {
      Run = 0,
      ShutDown = 1,
    }

    public enum TypeTempRange : byte
    {
      /// <summary>
      /// Codes 0 and 1 for the single temperature-range field in the slot-5 group.
      /// </summary>
      Value_55C127C = 0,
      Value_55C150C = 1,
    }

    public enum TypeTrigger : byte
    {
      /// <summary>
      /// The only member, so setting OneShotStart or SoftwareReset always writes 0.
      /// </summary>
      Trigger = 0,
    }
  }
}

/*
 * Exposes each pin of a 16-pin expander as a typed property whose reads and writes travel over I2C
 * through DORLENEX messages, one per group of eight pins. The constructor binds the fixed
 * description file to the given address, then __Init builds a transmit and a receive message for
 * each of the eight slots and seeds the transmit caches with defaults. A getter transfers its
 * slot's receive message and extracts one field, so every read costs one bus transfer. A setter
 * changes one field in its slot's transmit cache, then either sends the whole message at once or,
 * with AutoFlush off, marks the slot for a later Flush. The slot index each property passes must
 * match the slot __Init filled for that group.
 */
namespace brabevex.Dorlenex.CalteZa
{
  /// <summary>
  /// Driver for a 16-bit expander reached through an DORLENEX description file. Each of the eight
  /// message slots covers one group of eight pins, and every pin property reads or writes its own
  /// field within that slot's message.
  /// </summary>
  public class Pca9539
  {
    /// <summary>
    /// Members hold the raw one-bit field values; casting a field value other than 0 or 1 to this
    /// enum yields an unnamed value rather than an error.
    /// </summary>
    public enum TypeConfiguration : byte
    {
      Input = 0x01,
      Output = 0x00,
    }

    /// <summary>
    /// Used both for the read-only input fields and for the writable output fields.
    /// </summary>
    public enum TypeLevel : byte
    {
      High = 0x01,
      Low = 0x00,
    }

    /// <summary>
    /// Inverted is 1 and Normal is 0, so the byte cast in a setter writes exactly these numbers
    /// into the field.
    /// </summary>
    public enum TypePolarity : byte
    {
      Inverted = 0x01,
      Normal = 0x00,
    }

    /// <summary>
    /// The map is per instance and binds only this address to its DORLENEX file, so each driver object
    /// owns its own master.
    /// </summary>
    private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
    /// <summary>
    /// Performs every transfer, both sends from the transmit cache and reads into the receive
    /// messages, using the map to resolve the address to its value groups.
    /// </summary>
    private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
    /// <summary>
    /// Used both to fetch the value groups and to address every message built in __InitMsgs.
    /// </summary>
    private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
    /// <summary>
    /// Indexed by slot 0 to 7; holds the cached values of all fields in a group, so sending one
    /// slot also resends every field of that group that was not touched.
    /// </summary>
    private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
    /// <summary>
    /// Typed as the base message so a slot can hold either its own receive message or, for a
    /// process call, the transmit message itself.
    /// </summary>
    private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
    /// <summary>
    /// True after construction, so each setter sends its message immediately until AutoFlush is set
    /// to false.
    /// </summary>
    private bool m_tx_auto_flush;
    /// <summary>
    /// One flag per slot, set only while auto flush is off; Flush clears a flag after that slot has
    /// been sent.
    /// </summary>
    private bool[] m_tx_flush_needed;

    /// <summary>
    /// Loads the DORLENEX file from the given directory and builds all messages up front; throws if the
    /// file lacks any expected value group.
    /// </summary>
    public Pca9539(
      brabevex.I2cApi.DotNet.Board board,
      brabevex.I2cApi.DotNet.I2cAddress i2c_addr,
      string dorlenex_directory)
    {
      m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca9539.dorlenex");
      m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
      // Must be set before __Init, which reads it to fetch the value groups and to build every
      // message.
      m_i2c_addr = i2c_addr;
      m_tx_auto_flush = true;
      // Runs last because it needs both the master and the address; any exception it throws ends
      // construction.
      __Init();
    }

    /// <summary>
    /// Each read performs a receive transfer of the whole slot 0 message and returns only this
    /// field, so reading all eight inputs one by one costs eight transfers.
    /// </summary>
    public Pca9539.TypeLevel InputI00
    {
      get { return ((Pca9539.TypeLevel)__GetValueUInt(0x0000, "value__input_i00")); }
    }

    public Pca9539.TypeLevel InputI01
    {
      get { return ((Pca9539.TypeLevel)__GetValueUInt(0x0000, "value__input_i01")); }
    }

    public Pca9539.TypeLevel InputI02
    {
      get { return ((Pca9539.TypeLevel)__GetValueUInt(0x0000, "value__input_i02")); }
    }

    public Pca9539.TypeLevel InputI03
    {
      get { return ((Pca9539.TypeLevel)__GetValueUInt(0x0000, "value__input_i03")); }
    }

    public Pca9539.TypeLevel InputI04
    {
      get { return ((Pca9539.TypeLevel)__GetValueUInt(0x0000, "value__input_i04")); }
    }

    public Pca9539.TypeLevel InputI05
    {
      get { return ((Pca9539.TypeLevel)__GetValueUInt(0x0000, "value__input_i05")); }
    }

    public Pca9539.TypeLevel InputI06
    {
      get { return ((Pca9539.TypeLevel)__GetValueUInt(0x0000, "value__input_i06")); }
    }

    public Pca9539.TypeLevel InputI07
    {
      get { return ((Pca9539.TypeLevel)__GetValueUInt(0x0000, "value__input_i07")); }
    }

    /// <summary>
    /// The second group of inputs lives in slot 1; the getters only differ from slot 0 by index and
    /// field id.
    /// </summary>
    public Pca9539.TypeLevel InputI10
    {
      get { return ((Pca9539.TypeLevel)__GetValueUInt(0x0001, "value__input_i10")); }
    }

    public Pca9539.TypeLevel InputI11
    {
      get { return ((Pca9539.TypeLevel)__GetValueUInt(0x0001, "value__input_i11")); }
    }

    public Pca9539.TypeLevel InputI12
    {
      get { return ((Pca9539.TypeLevel)__GetValueUInt(0x0001, "value__input_i12")); }
    }

    public Pca9539.TypeLevel InputI13
    {
      get { return ((Pca9539.TypeLevel)__GetValueUInt(0x0001, "value__input_i13")); }
    }

    public Pca9539.TypeLevel InputI14
    {
      get { return ((Pca9539.TypeLevel)__GetValueUInt(0x0001, "value__input_i14")); }
    }

    public Pca9539.TypeLevel InputI15
    {
      get { return ((Pca9539.TypeLevel)__GetValueUInt(0x0001, "value__input_i15")); }
    }

    public Pca9539.TypeLevel InputI16
    {
      get { return ((Pca9539.TypeLevel)__GetValueUInt(0x0001, "value__input_i16")); }
    }

    public Pca9539.TypeLevel InputI17
    {
      get { return ((Pca9539.TypeLevel)__GetValueUInt(0x0001, "value__input_i17")); }
    }

    /// <summary>
    /// Example: setting High stores 1 in this field of slot 2's transmit cache; with AutoFlush on,
    /// the whole slot 2 message goes out at once, carrying O01 to O07 at their cached values. The
    /// getter reads through the receive message, not the cache.
    /// </summary>
    public Pca9539.TypeLevel OutputO00
    {
      set { __SetValueUInt(0x0002, "value__output_o00", (byte)(value)); }
      get { return ((Pca9539.TypeLevel)__GetValueUInt(0x0002, "value__output_o00")); }
    }

    public Pca9539.TypeLevel OutputO01
    {
      set { __SetValueUInt(0x0002, "value__output_o01", (byte)(value)); }
      get { return ((Pca9539.TypeLevel)__GetValueUInt(0x0002, "value__output_o01")); }
    }

    public Pca9539.TypeLevel OutputO02
    {
      set { __SetValueUInt(0x0002, "value__output_o02", (byte)(value)); }
      get { return ((Pca9539.TypeLevel)__GetValueUInt(0x0002, "value__output_o02")); }
    }

    public Pca9539.TypeLevel OutputO03
    {
      set { __SetValueUInt(0x0002, "value__output_o03", (byte)(value)); }
      get { return ((Pca9539.TypeLevel)__GetValueUInt(0x0002, "value__output_o03")); }
    }

    public Pca9539.TypeLevel OutputO04
    {
      set { __SetValueUInt(0x0002, "value__output_o04", (byte)(value)); }
      get { return ((Pca9539.TypeLevel)__GetValueUInt(0x0002, "value__output_o04")); }
    }

    public Pca9539.TypeLevel OutputO05
    {
      set { __SetValueUInt(0x0002, "value__output_o05", (byte)(value)); }
      get { return ((Pca9539.TypeLevel)__GetValueUInt(0x0002, "value__output_o05")); }
    }

    public Pca9539.TypeLevel OutputO06
    {
      set { __SetValueUInt(0x0002, "value__output_o06", (byte)(value)); }
      get { return ((Pca9539.TypeLevel)__GetValueUInt(0x0002, "value__output_o06")); }
    }

    public Pca9539.TypeLevel OutputO07
    {
      set { __SetValueUInt(0x0002, "value__output_o07", (byte)(value)); }
      get { return ((Pca9539.TypeLevel)__GetValueUInt(0x0002, "value__output_o07")); }
    }

    /// <summary>
    /// Outputs O10 to O17 share slot 3, so a write here resends the other seven outputs of that
    /// group from the cache.
    /// </summary>
    public Pca9539.TypeLevel OutputO10
    {
      set { __SetValueUInt(0x0003, "value__output_o10", (byte)(value)); }
      get { return ((Pca9539.TypeLevel)__GetValueUInt(0x0003, "value__output_o10")); }
    }

    public Pca9539.TypeLevel OutputO11
    {
      set { __SetValueUInt(0x0003, "value__output_o11", (byte)(value)); }
      get { return ((Pca9539.TypeLevel)__GetValueUInt(0x0003, "value__output_o11")); }
    }

    public Pca9539.TypeLevel OutputO12
    {
      set { __SetValueUInt(0x0003, "value__output_o12", (byte)(value)); }
      get { return ((Pca9539.TypeLevel)__GetValueUInt(0x0003, "value__output_o12")); }
    }

    public Pca9539.TypeLevel OutputO13
    {
      set { __SetValueUInt(0x0003, "value__output_o13", (byte)(value)); }
      get { return ((Pca9539.TypeLevel)__GetValueUInt(0x0003, "value__output_o13")); }
    }

    public Pca9539.TypeLevel OutputO14
    {
      set { __SetValueUInt(0x0003, "value__output_o14", (byte)(value)); }
      get { return ((Pca9539.TypeLevel)__GetValueUInt(0x0003, "value__output_o14")); }
    }

    public Pca9539.TypeLevel OutputO15
    {
      set { __SetValueUInt(0x0003, "value__output_o15", (byte)(value)); }
      get { return ((Pca9539.TypeLevel)__GetValueUInt(0x0003, "value__output_o15")); }
    }

    public Pca9539.TypeLevel OutputO16
    {
      set { __SetValueUInt(0x0003, "value__output_o16", (byte)(value)); }
      get { return ((Pca9539.TypeLevel)__GetValueUInt(0x0003, "value__output_o16")); }
    }

    public Pca9539.TypeLevel OutputO17
    {
      set { __SetValueUInt(0x0003, "value__output_o17", (byte)(value)); }
      get { return ((Pca9539.TypeLevel)__GetValueUInt(0x0003, "value__output_o17")); }
    }

    /// <summary>
    /// Polarity fields of the first group share slot 4 and follow the same cache-and-send path as
    /// the outputs.
    /// </summary>
    public Pca9539.TypePolarity PolarityInversionP00
    {
      set { __SetValueUInt(0x0004, "value__polarity_inversion_p00", (byte)(value)); }
      get { return ((Pca9539.TypePolarity)__GetValueUInt(0x0004, "value__polarity_inversion_p00")); }
    }

    public Pca9539.TypePolarity PolarityInversionP01
    {
      set { __SetValueUInt(0x0004, "value__polarity_inversion_p01", (byte)(value)); }
      get { return ((Pca9539.TypePolarity)__GetValueUInt(0x0004, "value__polarity_inversion_p01")); }
    }

    public Pca9539.TypePolarity PolarityInversionP02
    {
      set { __SetValueUInt(0x0004, "value__polarity_inversion_p02", (byte)(value)); }
      get { return ((Pca9539.TypePolarity)__GetValueUInt(0x0004, "value__polarity_inversion_p02")); }
    }

    public Pca9539.TypePolarity PolarityInversionP03
    {
      set { __SetValueUInt(0x0004, "value__polarity_inversion_p03", (byte)(value)); }
      get { return ((Pca9539.TypePolarity)__GetValueUInt(0x0004, "value__polarity_inversion_p03")); }
    }

    public Pca9539.TypePolarity PolarityInversionP04
    {
      set { __SetValueUInt(0x0004, "value__polarity_inversion_p04", (byte)(value)); }
      get { return ((Pca9539.TypePolarity)__GetValueUInt(0x0004, "value__polarity_inversion_p04")); }
    }

    public Pca9539.TypePolarity PolarityInversionP05
    {
      set { __SetValueUInt(0x0004, "value__polarity_inversion_p05", (byte)(value)); }
      get { return ((Pca9539.TypePolarity)__GetValueUInt(0x0004, "value__polarity_inversion_p05")); }
    }

    public Pca9539.TypePolarity PolarityInversionP06
    {
      set { __SetValueUInt(0x0004, "value__polarity_inversion_p06", (byte)(value)); }
      get { return ((Pca9539.TypePolarity)__GetValueUInt(0x0004, "value__polarity_inversion_p06")); }
    }

    public Pca9539.TypePolarity PolarityInversionP07
    {
      set { __SetValueUInt(0x0004, "value__polarity_inversion_p07", (byte)(value)); }
      get { return ((Pca9539.TypePolarity)__GetValueUInt(0x0004, "value__polarity_inversion_p07")); }
    }

    /// <summary>
    /// Second-group polarity fields share slot 5.
    /// </summary>
    public Pca9539.TypePolarity PolarityInversionP10
    {
      set { __SetValueUInt(0x0005, "value__polarity_inversion_p10", (byte)(value)); }
      get { return ((Pca9539.TypePolarity)__GetValueUInt(0x0005, "value__polarity_inversion_p10")); }
    }

    public Pca9539.TypePolarity PolarityInversionP11
    {
      set { __SetValueUInt(0x0005, "value__polarity_inversion_p11", (byte)(value)); }
      get { return ((Pca9539.TypePolarity)__GetValueUInt(0x0005, "value__polarity_inversion_p11")); }
    }

    public Pca9539.TypePolarity PolarityInversionP12
    {
      set { __SetValueUInt(0x0005, "value__polarity_inversion_p12", (byte)(value)); }
      get { return ((Pca9539.TypePolarity)__GetValueUInt(0x0005, "value__polarity_inversion_p12")); }
    }

    public Pca9539.TypePolarity PolarityInversionP13
    {
      set { __SetValueUInt(0x0005, "value__polarity_inversion_p13", (byte)(value)); }
      get { return ((Pca9539.TypePolarity)__GetValueUInt(0x0005, "value__polarity_inversion_p13")); }
    }

    public Pca9539.TypePolarity PolarityInversionP14
    {
      set { __SetValueUInt(0x0005, "value__polarity_inversion_p14", (byte)(value)); }
      get { return ((Pca9539.TypePolarity)__GetValueUInt(0x0005, "value__polarity_inversion_p14")); }
    }

    public Pca9539.TypePolarity PolarityInversionP15
    {
      set { __SetValueUInt(0x0005, "value__polarity_inversion_p15", (byte)(value)); }
      get { return ((Pca9539.TypePolarity)__GetValueUInt(0x0005, "value__polarity_inversion_p15")); }
    }

    public Pca9539.TypePolarity PolarityInversionP16
    {
      set { __SetValueUInt(0x0005, "value__polarity_inversion_p16", (byte)(value)); }
      get { return ((Pca9539.TypePolarity)__GetValueUInt(0x0005, "value__polarity_inversion_p16")); }
    }

    public Pca9539.TypePolarity PolarityInversionP17
    {
      set { __SetValueUInt(0x0005, "value__polarity_inversion_p17", (byte)(value)); }
      get { return ((Pca9539.TypePolarity)__GetValueUInt(0x0005, "value__polarity_inversion_p17")); }
    }

    /// <summary>
    /// Configuration fields of the first group share slot 6; Input is 1 and Output is 0 in the
    /// written field.
    /// </summary>
    public Pca9539.TypeConfiguration ConfigurationC00
    {
      set { __SetValueUInt(0x0006, "value__configuration_c00", (byte)(value)); }
      get { return ((Pca9539.TypeConfiguration)__GetValueUInt(0x0006, "value__configuration_c00")); }
    }

    public Pca9539.TypeConfiguration ConfigurationC01
    {
      set { __SetValueUInt(0x0006, "value__configuration_c01", (byte)(value)); }
      get { return ((Pca9539.TypeConfiguration)__GetValueUInt(0x0006, "value__configuration_c01")); }
    }

    public Pca9539.TypeConfiguration ConfigurationC02
    {
      set { __SetValueUInt(0x0006, "value__configuration_c02", (byte)(value)); }
      get { return ((Pca9539.TypeConfiguration)__GetValueUInt(0x0006, "value__configuration_c02")); }
    }

    public Pca9539.TypeConfiguration ConfigurationC03
    {
      set { __SetValueUInt(0x0006, "value__configuration_c03", (byte)(value)); }
      get { return ((Pca9539.TypeConfiguration)__GetValueUInt(0x0006, "value__configuration_c03")); }
    }

    public Pca9539.TypeConfiguration ConfigurationC04
    {
      set { __SetValueUInt(0x0006, "value__configuration_c04", (byte)(value)); }
      get { return ((Pca9539.TypeConfiguration)__GetValueUInt(0x0006, "value__configuration_c04")); }
    }

    public Pca9539.TypeConfiguration ConfigurationC05
    {
      set { __SetValueUInt(0x0006, "value__configuration_c05", (byte)(value)); }
      get { return ((Pca9539.TypeConfiguration)__GetValueUInt(0x0006, "value__configuration_c05")); }
    }

    public Pca9539.TypeConfiguration ConfigurationC06
    {
      set { __SetValueUInt(0x0006, "value__configuration_c06", (byte)(value)); }
      get { return ((Pca9539.TypeConfiguration)__GetValueUInt(0x0006, "value__configuration_c06")); }
    }

    public Pca9539.TypeConfiguration ConfigurationC07
    {
      set { __SetValueUInt(0x0006, "value__configuration_c07", (byte)(value)); }
      get { return ((Pca9539.TypeConfiguration)__GetValueUInt(0x0006, "value__configuration_c07")); }
    }

    /// <summary>
    /// Second-group configuration fields share slot 7, the last slot __Init fills.
    /// </summary>
    public Pca9539.TypeConfiguration ConfigurationC10
    {
      set { __SetValueUInt(0x0007, "value__configuration_c10", (byte)(value)); }
      get { return ((Pca9539.TypeConfiguration)__GetValueUInt(0x0007, "value__configuration_c10")); }
    }

    public Pca9539.TypeConfiguration ConfigurationC11
    {
      set { __SetValueUInt(0x0007, "value__configuration_c11", (byte)(value)); }
      get { return ((Pca9539.TypeConfiguration)__GetValueUInt(0x0007, "value__configuration_c11")); }
    }

    public Pca9539.TypeConfiguration ConfigurationC12
    {
      set { __SetValueUInt(0x0007, "value__configuration_c12", (byte)(value)); }
      get { return ((Pca9539.TypeConfiguration)__GetValueUInt(0x0007, "value__configuration_c12")); }
    }

    public Pca9539.TypeConfiguration ConfigurationC13
    {
      set { __SetValueUInt(0x0007, "value__configuration_c13", (byte)(value)); }
      get { return ((Pca9539.TypeConfiguration)__GetValueUInt(0x0007, "value__configuration_c13")); }
    }

    public Pca9539.TypeConfiguration ConfigurationC14
    {
      set { __SetValueUInt(0x0007, "value__configuration_c14", (byte)(value)); }
      get { return ((Pca9539.TypeConfiguration)__GetValueUInt(0x0007, "value__configuration_c14")); }
    }

    public Pca9539.TypeConfiguration ConfigurationC15
    {
      set { __SetValueUInt(0x0007, "value__configuration_c15", (byte)(value)); }
      get { return ((Pca9539.TypeConfiguration)__GetValueUInt(0x0007, "value__configuration_c15")); }
    }

    public Pca9539.TypeConfiguration ConfigurationC16
    {
      set { __SetValueUInt(0x0007, "value__configuration_c16", (byte)(value)); }
      get { return ((Pca9539.TypeConfiguration)__GetValueUInt(0x0007, "value__configuration_c16")); }
    }

    public Pca9539.TypeConfiguration ConfigurationC17
    {
      set { __SetValueUInt(0x0007, "value__configuration_c17", (byte)(value)); }
      get { return ((Pca9539.TypeConfiguration)__GetValueUInt(0x0007, "value__configuration_c17")); }
    }

    #region Helper Methods
    /// <summary>
    /// Fills slot idx with a transmit message and a receive message built from the value group that
    /// id belongs to. When process_call is true one transmit object fills both arrays, so reads and
    /// writes share a single cache; each call in this class passes false.
    /// </summary>
    private void __InitMsgs(
      brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups,
      int idx,
      string id,
      bool process_call)
    {
      int value_group_idx = value_groups.FindIndexById(id);
      // A missing id means the DORLENEX file does not match the fields these properties expect, so
      // construction fails rather than leaving a null slot.
      if (value_group_idx == -1)
      {
        throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
      }
      // Built from the same value group as the receive message, so both carry the same field ids
      // for this slot.
      m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);
      if (process_call == false)
      {
        m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_idx]);
      }
      else
      {
        // The read path then transfers the transmit message, and whatever it receives lands in the
        // cache that setters also use.
        m_msgs_rx[idx] = m_msgs_tx[idx];
      }
    }

    private void __Init()
    {
      // Fetched once and shared by all eight lookups below.
      var vgl = m_dorlenex_master.GetValueGroups(m_i2c_addr);
      // All three arrays have length 8, one entry per __InitMsgs call; a slot left unfilled would
      // stay null, and the SetDefaultData loop would then throw a NullReferenceException.
      m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[8];
      m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[8];
      m_tx_flush_needed = new bool[8];
      // Each group is found through one of its field ids; the slot number given here is the one
      // its properties pass.
      __InitMsgs(vgl, 0x00, "value__input_i00", false);
      __InitMsgs(vgl, 0x01, "value__input_i10", false);
      __InitMsgs(vgl, 0x02, "value__output_o00", false);
      __InitMsgs(vgl, 0x03, "value__output_o10", false);
      __InitMsgs(vgl, 0x04, "value__polarity_inversion_p00", false);
      __InitMsgs(vgl, 0x05, "value__polarity_inversion_p10", false);
      __InitMsgs(vgl, 0x06, "value__configuration_c00", false);
      __InitMsgs(vgl, 0x07, "value__configuration_c10", false);
      // Seeds each transmit cache with the DORLENEX defaults, so the first write of one field sends
      // defaults for its siblings rather than zeros.
      foreach (var msg in m_msgs_tx)
      {
        msg.SetDefaultData();
      }
    }

    /// <summary>
    /// Chooses between sending the slot at once and deferring it; the cache was already updated by
    /// the caller either way.
    /// </summary>
    private void __TransferDataTx(int idx)
    {
      if (m_tx_auto_flush == true)
      {
        m_dorlenex_master.TransferData(m_msgs_tx[idx]);
      }
      else
      {
        // Repeated writes to one slot while deferred only set the same flag, so Flush later sends
        // that slot once with all its latest values.
        m_tx_flush_needed[idx] = true;
      }
    }

    /// <summary>
    /// Transfers first and then extracts, so the result comes from the message just received.
    /// Pending deferred writes are neither flushed nor consulted here.
    /// </summary>
    private uint __GetValueUInt(int idx, string id)
    {
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      return m_msgs_rx[idx].get_DataAsUInt(id);
    }

    /// <summary>
    /// The cache is updated before the transfer so the message sent already carries the new value;
    /// swapping these lines would send the old one.
    /// </summary>
    private void __SetValueUInt(int idx, string id, uint value)
    {
      m_msgs_tx[idx].set_DataAsUInt(id, value);
      __TransferDataTx(idx);
    }
    #endregion Helper Methods

    #region Public Methods
    /// <summary>
    /// Walks the slots in ascending order and sends only the flagged ones. If a transfer throws,
    /// that slot keeps its flag and later slots are not reached, so a second Flush call resends
    /// from the failing slot.
    /// </summary>
    public void Flush()
    {
      for (int idx = 0; idx < m_tx_flush_needed.Length; idx++)
      {
        if (m_tx_flush_needed[idx] == true)
        {
          m_dorlenex_master.TransferData(m_msgs_tx[idx]);
          // Cleared only after a send that did not throw.
          m_tx_flush_needed[idx] = false;
        }
      }
    }

    /// <summary>
    /// Setting true sends anything pending at once; setting false sends nothing and makes later
    /// setters only mark their slots.
    /// </summary>
    public bool AutoFlush
    {
      get { return m_tx_auto_flush; }
      set
      {
        m_tx_auto_flush = value;
        if (m_tx_auto_flush == true)
        {
          // Also runs when the value was already true, which is harmless because unflagged slots
          // are skipped.
          Flush();
        }
      }
    }
    #endregion Public Methods
  }
}

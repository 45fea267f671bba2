using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.NationalSemiconductor
{
  /// <summary>
  /// Control class for one chip at a fixed I2C address; every setting lives in a single message
  /// (idx 0), so each property write sends the whole message again, carrying the other fields'
  /// current values.
  /// </summary>
  public class Lm48821
  {
    #region Enumerations
    public enum TypeEnableDisable : byte {
      Disabled = 0, // Disabled
      Enabled = 1, // Enabled
    }

    public enum TypeVd : byte {
      Value_M_76 = 0, // ( max attenuation ) -76dB
      Value_M_62 = 1, // -62dB
      Value_M_52 = 2, // -52dB
      Value_M_44 = 3, // -44dB
      Value_M_38 = 4, // -38dB
      Value_M_34 = 5, // -34dB
      Value_M_30 = 6, // -30dB
      Value_M_27 = 7, // -27dB
      Value_M_24 = 8, // -24dB
      Value_M_21 = 9, // -21dB
      Value_M_18 = 10, // -18dB
      Value_M_16 = 11, // -16dB
      Value_M_14 = 12, // -14dB
      Value_M_12 = 13, // -12dB
      Value_M_10 = 14, // -10dB
      Value_M_8 = 15, // -8dB
      Value_M_6 = 16, // -6dB
      Value_M_4 = 17, // -4dB
      Value_M_2 = 18, // -2dB
      Value_0 = 19, // 0dB
      Value_2 = 20, // 2dB
      Value_4 = 21, // 4dB
      Value_6 = 22, // 6dB
      Value_8 = 23, // 8dB
      Value_10 = 24, // 10dB
      Value_12 = 25, // 12dB
      Value_13 = 26, // 13dB
      Value_14 = 27, // 14dB
      Value_15 = 28, // 15dB
      Value_16 = 29, // 16dB
      Value_17 = 30, // 17dB
      Value_18 = 31, // ( max gain ) 18dB
    }
    #endregion

    #region Class Internals
    private DorlenexMap m_dorlenex_map;
    private DorlenexMaster m_dorlenex_master;
    private I2cAddress m_i2c_addr;
    private DorlenexMasterMessageTx[] m_msgs_tx;
    private DorlenexMasterMessage[] m_msgs_rx;
    private bool m_tx_auto_flush;
    private bool[] m_tx_flush_needed;
    
    /// <summary>
    /// Loads "lm48821.dorlenex" from dorlenex_directory and binds it to i2c_addr; __Init throws if that file
    /// lacks the expected value group.
    /// </summary>
    public Lm48821(Board board, I2cAddress i2c_addr, string dorlenex_directory)
    {
      // build an dorlenex file map structure
      m_dorlenex_map = new DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);

      // set all dorlenex files for this board type
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "lm48821.dorlenex");

      // build dorlenex master structure
      m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);

      // set parameter
      m_i2c_addr = i2c_addr;
      // Writes go to the chip at once until AutoFlush is set to false.
      m_tx_auto_flush = true;

      // perfom class initializations
      __Init();
    }
    #endregion

    #region Register Layout
    /// <summary>
    /// Write-only: no getter exists, since this class never reads the chip back. The enum value is
    /// the raw register code, 0 to 31.
    /// </summary>
    public TypeVd VolumeControl {
      set {
        __SetValueUInt(0, "value__volume_control", (byte) value); // idx 0
      }
    }

    public TypeEnableDisable Mute {
      set {
        __SetValueUInt(0, "value__mute", (byte) value); // idx 0
      }
    }

    public TypeEnableDisable LF {
      set {
        __SetValueUInt(0, "value__lf", (byte) value); // idx 0
      }
    }

    public TypeEnableDisable RT {
      set {
        __SetValueUInt(0, "value__rt", (byte) value); // idx 0
      }
    }
    #endregion

    #region Internal Methods
    /// <summary>
    /// Binds message slot idx to the value group that contains id. When process_call is true, the
    /// receive slot reuses the transmit message object instead of a separate receive message.
    /// </summary>
    private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
    {
      int value_group_idx = value_groups.FindIndexById(id);
      
      // error for wrong dorlenex file
      if (value_group_idx == -1)
      {
        // Thrown when the loaded register description has no group with this id.
        throw new Exception("This class has been created using an other version of the DORLENEX file.");
      }

      //create tx message
      m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);

      //create rx message
      if (process_call)
      {
        m_msgs_rx[idx] = m_msgs_tx[idx];
      }
      else
      {
        m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_idx]);
      }
    }
    
    private void __Init()
    {
      // collect value groups
      DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
      
      // allocate messages; tx and rx
      m_msgs_tx = new DorlenexMasterMessageTx[1];
      m_msgs_rx = new DorlenexMasterMessage[1];
      m_tx_flush_needed = new bool[1];
      
      // init all messages
      __InitMsgs(value_groups, 0, "value__volume_control", false);
      
      // fill data interpretations with default values
      foreach(DorlenexMasterMessageTx msg_tx in m_msgs_tx) msg_tx.SetDefaultData();
    }

    #region Transfer Handle
    private void __TransferDataTx(int idx)
    {
      // When buffering, only a dirty flag is kept; later writes to the same message merge into it,
      // so Flush sends it once with the latest values.
      if (m_tx_auto_flush)
        m_dorlenex_master.TransferData(m_msgs_tx[idx]);
      else
        m_tx_flush_needed[idx] = true;
    }
    #endregion

    #region SetValue
    private void __SetValueUInt(int idx, string id, uint value)
    {
      m_msgs_tx[idx].set_DataAsUInt(id, value);
      __TransferDataTx(idx);
    }
    #endregion
    #endregion

    #region Manual Chip Control
    /// <summary>
    /// Sends each buffered message once and clears its flag only after TransferData returns, so a
    /// failing transfer leaves it pending.
    /// </summary>
    public void Flush()
    {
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
      get { return m_tx_auto_flush; }
      set
      {
        m_tx_auto_flush = value;
        // Switching back to true sends everything buffered meanwhile; setting false sends nothing.
        if (m_tx_auto_flush) Flush();
      }
    }
    #endregion
  }
}

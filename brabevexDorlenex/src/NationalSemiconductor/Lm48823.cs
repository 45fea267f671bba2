using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.NationalSemiconductor
{
  /// <summary>
  /// Control class for one chip at a fixed I2C address; all settings share message idx 0, so each
  /// property write sends the whole message with the other fields' current values.
  /// </summary>
  public class Lm48823
  {
    #region Enumerations
    public enum TypeEnableDisable : byte {
      Disabled = 0, // Disable
      Enabled = 1, // Enable
    }

    /// <summary>
    /// Raw register codes 0 to 31, not dB values; the member names give the dB step for each code.
    /// </summary>
    public enum TypeVolumne : byte {
      Value_M_70 = 0, // ( MAX ATTENUATION ) -70dB
      Value_M_56 = 1, // -56dB
      Value_M_46 = 2, // -46dB
      Value_M_38 = 3, // -38dB
      Value_M_32 = 4, // -32dB
      Value_M_28 = 5, // -28dB
      Value_M_24 = 6, // -24dB
      Value_M_21 = 7, // -21dB
      Value_M_18 = 8, // -18dB
      Value_M_15 = 9, // -15dB
      Value_M_12 = 10, // -12dB
      Value_M_10 = 11, // -10dB
      Value_M_8 = 12, // -8dB
      Value_M_6 = 13, // -6dB
      Value_M_4 = 14, // -4dB
      Value_M_2 = 15, // -2dB
      Value_0 = 16, // 0dB
      Value_2 = 17, // 2dB
      Value_4 = 18, // 4dB
      Value_6 = 19, // 6dB
      Value_8 = 20, // 8dB
      Value_10 = 21, // 10dB
      Value_12 = 22, // 12dB
      Value_16 = 23, // 16dB
      Value_14 = 24, // 14dB
      Value_15 = 25, // 15dB
      Value_16__1 = 26, // 16dB
      Value_17 = 27, // 17dB
      Value_18 = 28, // 18dB
      Value_22 = 29, // 22dB
      Value_23 = 30, // 23dB
      Value_24 = 31, // ( MAX GAIN ) 24dB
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
    /// Loads "lm48823.dorlenex" from dorlenex_directory for i2c_addr; __Init throws if the file lacks
    /// "value__volume_control".
    /// </summary>
    public Lm48823(Board board, I2cAddress i2c_addr, string dorlenex_directory)
    {
      // build an dorlenex file map structure
      m_dorlenex_map = new DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);

      // set all dorlenex files for this board type
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "lm48823.dorlenex");

      // build dorlenex master structure
      m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);

      // set parameter
      m_i2c_addr = i2c_addr;
      // Writes go out immediately until AutoFlush is set to false.
      m_tx_auto_flush = true;

      // perfom class initializations
      __Init();
    }
    #endregion

    #region Register Layout
    /// <summary>
    /// Write-only; this class never reads the chip, so the only record of the current setting is
    /// the buffered message data.
    /// </summary>
    public TypeVolumne VolumeControl {
      set {
        __SetValueUInt(0, "value__volume_control", (byte) value); // idx 0
      }
    }

    public TypeEnableDisable ENABLEA {
      set {
        __SetValueUInt(0, "value__enable_a", (byte) value); // idx 0
      }
    }

    public TypeEnableDisable ENABLEB {
      set {
        __SetValueUInt(0, "value__enable_b", (byte) value); // idx 0
      }
    }
    #endregion

    #region Internal Methods
    /// <summary>
    /// Maps slot idx to the value group holding id; process_call makes the receive slot the same
    /// object as the transmit one.
    /// </summary>
    private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
    {
      int value_group_idx = value_groups.FindIndexById(id);
      
      // error for wrong dorlenex file
      if (value_group_idx == -1)
      {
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
      // With auto flush off, only a pending flag is set; repeated writes to one message merge and
      // go out once on Flush.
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
    /// Clears each flag only after its transfer returns, so a throwing transfer keeps that message
    /// pending.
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
        // Turning auto flush on sends any pending messages; turning it off sends nothing.
        if (m_tx_auto_flush) Flush();
      }
    }
    #endregion
  }
}

using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.NationalSemiconductor
{
  /// <summary>
  /// Control class for one chip with four messages, each grouping the fields of one register: 0
  /// mode control, 1 volume control, 2 output control, 3 device information. Setting one property
  /// sends its whole message.
  /// </summary>
  public class Lm48824
  {
    #region Enumerations
    public enum TypeHizL : byte {
      LeftChannelHighImpedanceModeDisabled = 0, // Left Channel High Impedance mode disabled for normal operation
      LeftChannelHighImpedanceModeEnabled = 1, // Left Channel High Impedance mode enabled
    }

    public enum TypeHizR : byte {
      RightChannelHighImpedanceModeDisabled = 0, // Right Channel High Impedance mode disabled for normal operation
      RightChannelHighImpedanceModeEnabled = 1, // Right Channel High Impedance mode enabled
    }

    public enum TypeHplEn : byte {
      LeftChannelAmplifierDisabled = 0, // Disables Left Channel Amplifier
      LeftChannelAmplifierEnabled = 1, // Enables Left Channel Amplifier.
    }

    public enum TypeHprEn : byte {
      RightChannelAmplifierDisabled = 0, // Disables Right Channel Amplifier
      RightChannelAmplifierEnabled = 1, // Enables Right Channel Amplifier
    }

    public enum TypeLowThd : byte {
      LOWTHDModeDisabled = 0, // Disables LOWTHD Mode
      LOWTHDModeEnabled = 1, // Enable LOWTHD Mode
    }

    public enum TypeMuteL : byte {
      LeftChannelMuteDisabled = 0, // Disables Left Channel Mute
      LeftChannelMuteEnabled = 1, // Enable Left Channel Mute
    }

    public enum TypeMuteR : byte {
      RightChannelMuteDisabled = 0, // Disables Right Channel Mute
      RightChannelMuteEnabled = 1, // Enables Right Channel Mute
    }

    public enum TypeShdn : byte {
      DeviceEnabled = 0, // Device enabled
      DeviceDisabled = 1, // All blocks disabled
    }

    /// <summary>
    /// Exposed with a setter like the other fields; what a write here does on the chip depends on
    /// the register description file.
    /// </summary>
    public enum TypeThrm : byte {
      ThermalProtectionInactive = 0, // Thermal Protection Inactive
      ThermalProtectionActive = 1, // Thermal Protection Active
    }

    public enum TypeVol : byte {
      Value_M_59 = 0, // ( max attenuation ) -59dB
      Value_M_55 = 1, // -55dB
      Value_M_51 = 2, // -51dB
      Value_M_47 = 3, // -47dB
      Value_M_43 = 4, // -43dB
      Value_M_39 = 5, // -39dB
      Value_M_35 = 6, // -35dB
      Value_M_31 = 7, // -31dB
      Value_M_27 = 8, // -27dB
      Value_M_25 = 9, // -25dB
      Value_M_23 = 10, // -23dB
      Value_M_21 = 11, // -21dB
      Value_M_19 = 12, // -19dB
      Value_M_17 = 13, // -17dB
      Value_M_15 = 14, // -15dB
      Value_M_13 = 15, // -13dB
      Value_M_11 = 16, // -11dB
      Value_M_10 = 17, // -10dB
      Value_M_9 = 18, // -9dB
      Value_M_8 = 19, // -8dB
      Value_M_7 = 20, // -7dB
      Value_M_6 = 21, // -6dB
      Value_M_5 = 22, // -5dB
      Value_M_4 = 23, // -4dB
      Value_M_3 = 24, // -3dB
      Value_M_2 = 25, // -2dB
      Value_M_1 = 26, // -1dB
      Value_0 = 27, // 0dB
      Value_1 = 28, // 1dB
      Value_2 = 29, // 2dB
      Value_3 = 30, // 3dB
      Value_4 = 31, // ( max gain ) 4dB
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
    
    public Lm48824(Board board, I2cAddress i2c_addr, string dorlenex_directory)
    {
      // build an dorlenex file map structure
      m_dorlenex_map = new DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);

      // set all dorlenex files for this board type
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "lm48824.dorlenex");

      // build dorlenex master structure
      m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);

      // set parameter
      m_i2c_addr = i2c_addr;
      m_tx_auto_flush = true;

      // perfom class initializations
      __Init();
    }
    #endregion

    #region Register Layout
    /// <summary>
    /// The getter always performs a bus read, even while AutoFlush is false, and does not include
    /// buffered changes or clear their pending flag.
    /// </summary>
    public TypeHplEn ModeControlHPLEN
    {
      get { return (TypeHplEn) __GetValueUInt(0, "value__mode_control_hpl_en"); } // idx 0
      set { __SetValueUInt(0, "value__mode_control_hpl_en", (byte) value); } // idx 0
    }

    public TypeHprEn ModeControlHPREN
    {
      get { return (TypeHprEn) __GetValueUInt(0, "value__mode_control_hpr_en"); } // idx 0
      set { __SetValueUInt(0, "value__mode_control_hpr_en", (byte) value); } // idx 0
    }

    public TypeThrm ModeControlTHRM
    {
      get { return (TypeThrm) __GetValueUInt(0, "value__mode_control_thrm"); } // idx 0
      set { __SetValueUInt(0, "value__mode_control_thrm", (byte) value); } // idx 0
    }

    public TypeShdn ModeControlSHDN
    {
      get { return (TypeShdn) __GetValueUInt(0, "value__mode_control_shdn"); } // idx 0
      set { __SetValueUInt(0, "value__mode_control_shdn", (byte) value); } // idx 0
    }

    /// <summary>
    /// Mute flags and volume share message 1, so setting any of them sends the other two again from
    /// the transmit buffer.
    /// </summary>
    public TypeMuteL VolumeControlMUTEL
    {
      get { return (TypeMuteL) __GetValueUInt(1, "value__volume_control_mute_l"); } // idx 1
      set { __SetValueUInt(1, "value__volume_control_mute_l", (byte) value); } // idx 1
    }

    public TypeMuteR VolumeControlMUTER
    {
      get { return (TypeMuteR) __GetValueUInt(1, "value__volume_control_mute_r"); } // idx 1
      set { __SetValueUInt(1, "value__volume_control_mute_r", (byte) value); } // idx 1
    }

    public TypeVol VolumeControlVOL
    {
      get { return (TypeVol) __GetValueUInt(1, "value__volume_control_vol"); } // idx 1
      set { __SetValueUInt(1, "value__volume_control_vol", (byte) value); } // idx 1
    }

    public TypeLowThd OutputControlLOWTHD
    {
      get { return (TypeLowThd) __GetValueUInt(2, "value__output_control_low_thd"); } // idx 2
      set { __SetValueUInt(2, "value__output_control_low_thd", (byte) value); } // idx 2
    }

    public TypeHizL OutputControlHiZL
    {
      get { return (TypeHizL) __GetValueUInt(2, "value__output_control_hiz_l"); } // idx 2
      set { __SetValueUInt(2, "value__output_control_hiz_l", (byte) value); } // idx 2
    }

    public TypeHizR OutputControlHiZR
    {
      get { return (TypeHizR) __GetValueUInt(2, "value__output_control_hiz_r"); } // idx 2
      set { __SetValueUInt(2, "value__output_control_hiz_r", (byte) value); } // idx 2
    }

    /// <summary>
    /// Read-only. Message 3 still gets a transmit slot, but no setter writes to it, so Flush never
    /// has it pending.
    /// </summary>
    public byte DeviceInformation {
      get {
        return (byte) __GetValueUInt(3, "value__device_information"); // idx 3
      }
    }
    #endregion

    #region Internal Methods
    /// <summary>
    /// process_call true would make reads and writes use one object, so a read would overwrite the
    /// values waiting to be sent; every call here passes false.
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
      m_msgs_tx = new DorlenexMasterMessageTx[4];
      m_msgs_rx = new DorlenexMasterMessage[4];
      m_tx_flush_needed = new bool[4];
      
      // init all messages
      __InitMsgs(value_groups, 0, "value__mode_control_hpl_en", false);
      __InitMsgs(value_groups, 1, "value__volume_control_mute_l", false);
      __InitMsgs(value_groups, 2, "value__output_control_low_thd", false);
      __InitMsgs(value_groups, 3, "value__device_information", false);
      
      // fill data interpretations with default values
      foreach(DorlenexMasterMessageTx msg_tx in m_msgs_tx) msg_tx.SetDefaultData();
    }

    #region Transfer Handle
    private void __TransferDataTx(int idx)
    {
      if (m_tx_auto_flush)
        m_dorlenex_master.TransferData(m_msgs_tx[idx]);
      else
        m_tx_flush_needed[idx] = true;
    }
    #endregion

    #region GetValue
    /// <summary>
    /// Always reads the chip over I2C on every call; there is no caching, so each property get is
    /// one bus transfer, and a transfer failure reaches the caller.
    /// </summary>
    private uint __GetValueUInt(int idx, string id)
    {
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      return m_msgs_rx[idx].get_DataAsUInt(id);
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
    /// Transfers pending messages in index order; each flag is cleared only after its transfer
    /// returns, so if a transfer throws, that message and the ones after it stay pending.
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
        // Re-enabling auto flush sends everything buffered since it was turned off.
        if (m_tx_auto_flush) Flush();
      }
    }
    #endregion
  }
}

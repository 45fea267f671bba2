using System;
using brabevex.I2cApi.DotNet;



namespace brabevex.Dorlenex.NationalSemiconductor
{
  ///////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// This class is used to access the fields of the device and transfer
  /// over registers to/from the device.
  /// </summary>
  ///////////////////////////////////////////////////////////////////////////
  public class Lmv1089
  {
    //-------------------------------------------------------------------------
    // enum's
    //-------------------------------------------------------------------------
    public enum TypeAGain : byte
    {
      Value_6 = 0,
      Value_8 = 1,
      Value_10 = 2,
      Value_12 = 3,
      Value_14 = 4,
      Value_16 = 5,
      Value_18 = 6,
      Value_20 = 7,
      Value_22 = 8,
      Value_24 = 9,
      Value_26 = 10,
      Value_28 = 11,
      Value_30 = 12,
      Value_32 = 13,
      Value_34 = 14,
      Value_36 = 15,
    }

    public enum TypeAMute : byte
    {
      On = 0,
      Mute = 1,
    }

    public enum TypeEnabledDisabled : byte
    {
      Disabled = 0,
      Enabled = 1,
    }

    public enum TypeBGain : byte
    {
      Value_6 = 0,
      Value_9 = 1,
      Value_12 = 2,
      Value_15 = 3,
      Value_18 = 4,
    }

    public enum TypeBMicSelect : byte
    {
      NoiseCancellingMode = 0,
      OnlyMicrophone1Enabled = 1,
      OnlyMicrophone2Enabled = 2,
      Microphone12Enabled = 3,
    }

    public enum TypeNReady : byte
    {
      ProgramCycleInProgress = 0,
      Ready = 1,
    }

    public enum TypeOpGainCompensation : byte
    {
      Value_0_0 = 0,
      Value_0_5 = 1,
      Value_1_0 = 2,
      Value_1_5 = 3,
      Value_2_0 = 4,
      Value_2_5 = 5,
      Value_3_0 = 6,
      Value_0_0__1 = 8,
      Value_M_0_5 = 9,
      Value_M_1_0 = 10,
      Value_M_1_5 = 11,
      Value_M_2_0 = 12,
      Value_M_2_5 = 13,
      Value_M_3_0 = 14,
    }

    public enum TypeQStoreBar : byte
    {
      EEPROMProgrammingEnabled = 0,
      DataClockIntoEEPROMRegister = 1,
    }

    public enum TypeRStartCalibration : byte
    {
      Idle = 0,
      Calibration = 1,
    }


    //-------------------------------------------------------------------------
    // private fields
    //-------------------------------------------------------------------------
    private DorlenexMap m_dorlenex_map;
    private DorlenexMaster m_dorlenex_master;
    private I2cAddress m_i2c_addr;
    private DorlenexMasterMessageTx[] m_msgs_tx;
    private DorlenexMasterMessage[] m_msgs_rx;

    private bool m_tx_auto_flush;
    private bool[] m_tx_flush_needed;








    /// <summary>
    ///  This method initializes the message object at the offset in the 
    ///  m_msgs_tx or m_msgs_rx (depending if the process_call is true of false)
    ///  array for the corresponding value group and the specified I2C address.
    ///  
    ///  This method will throw an exception if the try group does not
    ///  exist in the given I2C address.
    /// </summary>
    private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
    {
      // The id names a value group in the DORLENEX file loaded for this address; if it is not found,
      // the object cannot be built and construction fails with this exception.
      int group_index = value_groups.FindIndexById(id);
      if (group_index == -1)
      {
        throw new Exception("This class has been created using an other version of the DORLENEX file.");
      }

      m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[group_index]);
      // Every call in this class passes false, so reads use a separate receive message and never
      // see unsent transmit data.
      if (!process_call) m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[group_index]);
      else m_msgs_rx[idx] = m_msgs_tx[idx];
    }






    /// <summary>
    ///  This methods initializes the internal class data.
    /// </summary>
    private void __Init()
    {
      DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

      // The size 9 must match the number of Tid values, because each Tid value is used directly as
      // an index into these arrays.
      m_msgs_tx = new DorlenexMasterMessageTx[9];
      m_msgs_rx = new DorlenexMasterMessage[9];

      m_tx_flush_needed = new bool[9];


      __InitMsgs(value_groups, (int)Tid.MicrophonePreamplifierGain, "value__microphone_preamplifier_gain", false);
      __InitMsgs(value_groups, (int)Tid.PostAmplifierGain, "value__post_amplifier_gain", false);
      __InitMsgs(value_groups, (int)Tid.Eepromln, "value__eeprom_l", false);
      __InitMsgs(value_groups, (int)Tid.Eepromlm, "value__eeprom_m", false);
      __InitMsgs(value_groups, (int)Tid.Epprom_n, "value__epprom_n", false);
      __InitMsgs(value_groups, (int)Tid.GainCompenstationBetweenTheTwoMics3Khz, "value__gain_compensation_between_the_two_mics_3_khz", false);
      // This slot is named for the left channel but also carries the right-channel field.
      __InitMsgs(value_groups, (int)Tid.GainCompensationLeftChannel, "value__gain_compensation_left_channel", false);
      __InitMsgs(value_groups, (int)Tid.Eepromq, "value__eeprom_q", false);
      __InitMsgs(value_groups, (int)Tid.Calibration, "value__calibration", false);

      // Transmit buffers start from default data, not from the device, so the first write to a
      // group also sends defaults for its other fields.
      foreach(DorlenexMasterMessageTx msg in m_msgs_tx) msg.SetDefaultData();
    }







    /// <summary>
    ///  This method can either flushes the transmit message to hardware
    ///  if auto flush is enabled, or marks the message for flushing when
    ///  the Flush() method is called by the user.
    /// </summary>
    /// <param name="idx">The message index to operate on</param>
    private void __TransferDataTx(int idx)
    {
      if (m_tx_auto_flush)
      {
        m_dorlenex_master.TransferData(m_msgs_tx[idx]);
      }
      else
      {
        // Repeated sets to one group before Flush() send only its latest contents, once.
        m_tx_flush_needed[idx] = true;
      }
    }
    
    



    /// <summary>
    ///  This method reads the associated rx message and extracts the given
    ///  value group id as an unsigned integer.
    /// </summary>
    /// <param name="idx">The message index to operate on</param>
    /// <param name="id">The id of the value group to get</param>
    private uint __GetValueUInt(int idx, string id)
    {
      // Every get performs a bus read, and while AutoFlush is false it returns the device value,
      // not a pending write.
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      return m_msgs_rx[idx].get_DataAsUInt(id);
    }

    



    /// <summary>
    ///  This method assigns the given unsigned integer value to the associated
    ///  value group id within the correct tx message.
    ///  
    ///  Note that this method will actually perform a transfer operation on the tx
    ///  message so that the rx message always is the same at all times.
    /// </summary>
    /// <param name="idx">The message index to operate on</param>
    /// <param name="id">The id of the value group to set</param>
    /// <param name="value">The unsigned integer value to assign</param>
    private void __SetValueUInt(int idx, string id, uint value)
    {
      // Only this field changes in the buffer. The rest of the group keeps what was last set here,
      // or the defaults.
      m_msgs_tx[idx].set_DataAsUInt(id, value);
      __TransferDataTx(idx);
    }




    /// <summary>
    ///  This method will send all pending tx messages to hardware (as long
    ///  as auto_flush is turn off).
    /// </summary>
    public void Flush()
    {
      // Pending groups go out in Tid index order, not in the order they were set.
      for (int i = 0; i < m_tx_flush_needed.Length; i++)
      {
        if (m_tx_flush_needed[i])
        {
          m_dorlenex_master.TransferData(m_msgs_tx[i]);
          // The flag is cleared only after the transfer returns, so a throw leaves this group and
          // later ones pending.
          m_tx_flush_needed[i] = false;
        }
      }
    }


    /// <summary>
    /// These values are array indices and must stay 0..8 with no gaps.
    /// </summary>
    private enum Tid
    {
      MicrophonePreamplifierGain = 0,
      PostAmplifierGain = 1,
      Eepromln = 2,
      Eepromlm = 3,
      Epprom_n = 4,
      GainCompenstationBetweenTheTwoMics3Khz = 5,
      GainCompensationLeftChannel = 6,
      Eepromq = 7,
      Calibration = 8,
    }

    //-------------------------------------------------------------------------
    // public methods
    //-------------------------------------------------------------------------
    /// <summary>
    ///  This class is used to access the fields of the device and transfer
    ///  over registers to/from the device.
    /// </summary>
    /// <param name="board">The board to use for communications with the device</param>
    /// <param name="i2c_addr">The I2C address of the device</param>
    /// <param name="dorlenex_directory">The path to the DORLENEX file</param>
    public Lmv1089(Board board, I2cAddress i2c_addr, string dorlenex_directory)
    {
      m_dorlenex_map = new DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "lmv1089.dorlenex");
      m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
      // This must be assigned before __Init, which reads it.
      m_i2c_addr = i2c_addr;

      m_tx_auto_flush = true;

      __Init();
    }







    public TypeAGain MicrophonePreamplifierGain
    {
      get
      {
        return (TypeAGain)(byte)__GetValueUInt((int)Tid.MicrophonePreamplifierGain, "value__microphone_preamplifier_gain");
      }
      set
      {
        __SetValueUInt((int)Tid.MicrophonePreamplifierGain, "value__microphone_preamplifier_gain", (byte)value);
      }
    }
    public TypeAMute MuteMicrophone1
    {
      get
      {
        return (TypeAMute)(byte)__GetValueUInt((int)Tid.MicrophonePreamplifierGain, "value__mute_microphone_1");
      }
      set
      {
        __SetValueUInt((int)Tid.MicrophonePreamplifierGain, "value__mute_microphone_1", (byte)value);
      }
    }
    public TypeAMute MuteMicrophone2
    {
      get
      {
        return (TypeAMute)(byte)__GetValueUInt((int)Tid.MicrophonePreamplifierGain, "value__mute_microphone_2");
      }
      set
      {
        __SetValueUInt((int)Tid.MicrophonePreamplifierGain, "value__mute_microphone_2", (byte)value);
      }
    }
    public TypeEnabledDisabled Microphone1
    {
      get
      {
        return (TypeEnabledDisabled)(byte)__GetValueUInt((int)Tid.MicrophonePreamplifierGain, "value__microphone_1");
      }
      set
      {
        __SetValueUInt((int)Tid.MicrophonePreamplifierGain, "value__microphone_1", (byte)value);
      }
    }
    public TypeEnabledDisabled Microphone2
    {
      get
      {
        return (TypeEnabledDisabled)(byte)__GetValueUInt((int)Tid.MicrophonePreamplifierGain, "value__microphone_2");
      }
      set
      {
        __SetValueUInt((int)Tid.MicrophonePreamplifierGain, "value__microphone_2", (byte)value);
      }
    }
    public TypeBGain PostAmplifierGain
    {
      get
      {
        return (TypeBGain)(byte)__GetValueUInt((int)Tid.PostAmplifierGain, "value__post_amplifier_gain");
      }
      set
      {
        __SetValueUInt((int)Tid.PostAmplifierGain, "value__post_amplifier_gain", (byte)value);
      }
    }
    public TypeBMicSelect MicrophoneSelect
    {
      get
      {
        return (TypeBMicSelect)(byte)__GetValueUInt((int)Tid.PostAmplifierGain, "value__microphone_select");
      }
      set
      {
        __SetValueUInt((int)Tid.PostAmplifierGain, "value__microphone_select", (byte)value);
      }
    }
    public byte EEPROML
    {
      get
      {
        return (byte)__GetValueUInt((int)Tid.Eepromln, "value__eeprom_l");
      }
    }
    public byte EEPROMM
    {
      get
      {
        return (byte)__GetValueUInt((int)Tid.Eepromlm, "value__eeprom_m");
      }
    }
    public byte EPPROMN
    {
      get
      {
        return (byte)__GetValueUInt((int)Tid.Epprom_n, "value__epprom_n");
      }
    }
    public TypeNReady Ready
    {
      get
      {
        return (TypeNReady)(byte)__GetValueUInt((int)Tid.Epprom_n, "value__ready");
      }
    }
    public TypeOpGainCompensation GainCompensationBetweenTheTwoMics3KHz
    {
      get
      {
        return (TypeOpGainCompensation)(byte)__GetValueUInt((int)Tid.GainCompenstationBetweenTheTwoMics3Khz, "value__gain_compensation_between_the_two_mics_3_khz");
      }
      set
      {
        __SetValueUInt((int)Tid.GainCompenstationBetweenTheTwoMics3Khz, "value__gain_compensation_between_the_two_mics_3_khz", (byte)value);
      }
    }
    public TypeOpGainCompensation GainCompensationBetweenTheTwoMics300KHz
    {
      get
      {
        return (TypeOpGainCompensation)(byte)__GetValueUInt((int)Tid.GainCompenstationBetweenTheTwoMics3Khz, "value__gain_compensation_between_the_two_mics_300_khz");
      }
      set
      {
        __SetValueUInt((int)Tid.GainCompenstationBetweenTheTwoMics3Khz, "value__gain_compensation_between_the_two_mics_300_khz", (byte)value);
      }
    }
    public TypeOpGainCompensation GainCompensationLeftChannel
    {
      get
      {
        return (TypeOpGainCompensation)(byte)__GetValueUInt((int)Tid.GainCompensationLeftChannel, "value__gain_compensation_left_channel");
      }
      set
      {
        __SetValueUInt((int)Tid.GainCompensationLeftChannel, "value__gain_compensation_left_channel", (byte)value);
      }
    }
    public TypeOpGainCompensation GainCompensationRightChannel
    {
      get
      {
        // This field shares the left-channel group, so setting right also resends left.
        return (TypeOpGainCompensation)(byte)__GetValueUInt((int)Tid.GainCompensationLeftChannel, "value__gain_compensation_right_channel");
      }
      set
      {
        __SetValueUInt((int)Tid.GainCompensationLeftChannel, "value__gain_compensation_right_channel", (byte)value);
      }
    }
    public byte EEPROMQ
    {
      set
      {
        __SetValueUInt((int)Tid.Eepromq, "value__eeprom_q", value);
      }
    }
    public TypeQStoreBar StoreBar
    {
      get
      {
        return (TypeQStoreBar)(byte)__GetValueUInt((int)Tid.Eepromq, "value__store_bar");
      }
      set
      {
        __SetValueUInt((int)Tid.Eepromq, "value__store_bar", (byte)value);
      }
    }
    public TypeRStartCalibration Calibration
    {
      get
      {
        return (TypeRStartCalibration)(byte)__GetValueUInt((int)Tid.Calibration, "value__calibration");
      }
      set
      {
        __SetValueUInt((int)Tid.Calibration, "value__calibration", (byte)value);
      }
    }
    
    


    


    /// <summary>
    ///  This property gets or sets whether or not data group value assignments
    ///  are automatically transferred (flushed) to the device when they are assigned.
    ///  
    ///  If this property is set false, the user MUST call the Flush() method after
    ///  setting data in order to transfer the messages to hardware. 
    ///  
    ///  The Flush() method performs all pending transmit messages to the device.
    ///  This is useful when you need to only send the minimal amount of traffic
    ///  to the device at a time because it is busy (for example an isp memory programming
    ///  operation is in progress).
    /// </summary>
    public bool AutoFlush
    {
      get
      {
        return m_tx_auto_flush;
      }
      set
      {
        m_tx_auto_flush = value;
        // Turning auto flush on sends every pending group immediately.
        if (m_tx_auto_flush) Flush();
      }
    }
    
  }
}

using System;
using brabevex.I2cApi.DotNet;



namespace brabevex.Dorlenex.Maxim
{
  ///////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// This class is used to access the fields of the device and transfer
  /// over registers to/from the device.
  /// </summary>
  ///////////////////////////////////////////////////////////////////////////
  public class Ds1307
  {
    //-------------------------------------------------------------------------
    // enum's
    //-------------------------------------------------------------------------
    public enum ChType : byte
    {
      /// <summary>
      /// Here 1 stops the oscillator and 0 runs it, the reverse of the usual enabled-equals-1
      /// pattern.
      /// </summary>
      OscillatorDisabled = 1,
      OscillatorEnabled = 0,
    }

    public enum H1224Type : byte
    {
      Value_12HourMode = 1,
      Value_24HourMode = 0,
    }

    public enum OutType : byte
    {
      OUT1 = 1,
      OUT0 = 0,
    }

    public enum RateType : byte
    {
      Value_32768 = 3,
      Value_8192 = 2,
      Value_4096 = 1,
      Value_1 = 0,
    }

    public enum SqweType : byte
    {
      OutputEnabled = 1,
      OutputDisabled = 0,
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
      // The id must exist in ds1307.dorlenex for this address, or construction fails with this
      // exception.
      int group_index = value_groups.FindIndexById(id);
      if (group_index == -1)
      {
        throw new Exception("This class has been created using an other version of the DORLENEX file.");
      }

      m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[group_index]);
      // Every call here passes false, so reads never see unsent transmit data.
      if (!process_call) m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[group_index]);
      else m_msgs_rx[idx] = m_msgs_tx[idx];
    }






    /// <summary>
    ///  This methods initializes the internal class data.
    /// </summary>
    private void __Init()
    {
      DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

      // The size 8 must match the number of Tid values used as indices.
      m_msgs_tx = new DorlenexMasterMessageTx[8];
      m_msgs_rx = new DorlenexMasterMessage[8];

      m_tx_flush_needed = new bool[8];


      // The Ch group also holds Seconds, so CH and Seconds always travel together.
      __InitMsgs(value_groups, (int)Tid.Ch, "value__ch", false);
      __InitMsgs(value_groups, (int)Tid.Minuteswr, "value__minutes", false);
      // The hours group is looked up by its mode field's id, and Hours is read from the same
      // message.
      __InitMsgs(value_groups, (int)Tid.Hourswr, "value__1224hour_mode", false);
      __InitMsgs(value_groups, (int)Tid.Day, "value__day", false);
      __InitMsgs(value_groups, (int)Tid.Date, "value__date", false);
      __InitMsgs(value_groups, (int)Tid.Month, "value__month", false);
      __InitMsgs(value_groups, (int)Tid.Year, "value__year", false);
      __InitMsgs(value_groups, (int)Tid.OutputControlOut, "value__output_control_out", false);

      // Defaults, not device values, fill the transmit buffers. Setting Seconds alone therefore
      // also writes CH from the default data.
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
      // Each get is a separate bus read, so reading the time field by field can mix values from
      // before and after a rollover.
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
      // Pending groups go out in Tid index order, Ch first, whatever order they were set in.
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
    /// These values are array indices and must stay 0..7 with no gaps.
    /// </summary>
    private enum Tid
    {
      Ch = 0,
      Minuteswr = 1,
      Hourswr = 2,
      Day = 3,
      Date = 4,
      Month = 5,
      Year = 6,
      OutputControlOut = 7,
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
    public Ds1307(Board board, I2cAddress i2c_addr, string dorlenex_directory)
    {
      m_dorlenex_map = new DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "ds1307.dorlenex");
      m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
      // This must be assigned before __Init, which reads it.
      m_i2c_addr = i2c_addr;

      m_tx_auto_flush = true;

      __Init();
    }







    /// <summary>
    ///  CH is bit #7 of the second register. This bit enables and disables
    ///  the crystal oscillator.
    /// </summary>
    public ChType CH
    {
      get
      {
        return (ChType)(byte)__GetValueUInt((int)Tid.Ch, "value__ch");
      }
      set
      {
        __SetValueUInt((int)Tid.Ch, "value__ch", (byte)value);
      }
    }
    public byte Seconds
    {
      get
      {
        // The raw register field is returned as is, with no number conversion in this class.
        return (byte)__GetValueUInt((int)Tid.Ch, "value__seconds");
      }
      set
      {
        __SetValueUInt((int)Tid.Ch, "value__seconds", value);
      }
    }
    public byte Minutes
    {
      get
      {
        return (byte)__GetValueUInt((int)Tid.Minuteswr, "value__minutes");
      }
      set
      {
        __SetValueUInt((int)Tid.Minuteswr, "value__minutes", value);
      }
    }
    public H1224Type Property_1224HourMode
    {
      get
      {
        return (H1224Type)(byte)__GetValueUInt((int)Tid.Hourswr, "value__1224hour_mode");
      }
      set
      {
        // This shares its message with Hours, so changing the mode also resends Hours from the
        // transmit buffer.
        __SetValueUInt((int)Tid.Hourswr, "value__1224hour_mode", (byte)value);
      }
    }
    public byte Hours
    {
      get
      {
        return (byte)__GetValueUInt((int)Tid.Hourswr, "value__hours");
      }
      set
      {
        __SetValueUInt((int)Tid.Hourswr, "value__hours", value);
      }
    }
    public byte Day
    {
      get
      {
        return (byte)__GetValueUInt((int)Tid.Day, "value__day");
      }
      set
      {
        __SetValueUInt((int)Tid.Day, "value__day", value);
      }
    }
    public byte Date
    {
      get
      {
        return (byte)__GetValueUInt((int)Tid.Date, "value__date");
      }
      set
      {
        __SetValueUInt((int)Tid.Date, "value__date", value);
      }
    }
    public byte Month
    {
      get
      {
        return (byte)__GetValueUInt((int)Tid.Month, "value__month");
      }
      set
      {
        __SetValueUInt((int)Tid.Month, "value__month", value);
      }
    }
    public byte Year
    {
      get
      {
        return (byte)__GetValueUInt((int)Tid.Year, "value__year");
      }
      set
      {
        __SetValueUInt((int)Tid.Year, "value__year", value);
      }
    }
    public OutType OutputControlOUT
    {
      get
      {
        return (OutType)(byte)__GetValueUInt((int)Tid.OutputControlOut, "value__output_control_out");
      }
      set
      {
        // OUT, SQWE and rate select share one group, so setting any one of them resends all three.
        __SetValueUInt((int)Tid.OutputControlOut, "value__output_control_out", (byte)value);
      }
    }
    public SqweType SquareWaveEnableSQWE
    {
      get
      {
        return (SqweType)(byte)__GetValueUInt((int)Tid.OutputControlOut, "value__squarewave_enable_sqwe");
      }
      set
      {
        __SetValueUInt((int)Tid.OutputControlOut, "value__squarewave_enable_sqwe", (byte)value);
      }
    }
    public RateType RateSelectRS1RS0
    {
      get
      {
        return (RateType)(byte)__GetValueUInt((int)Tid.OutputControlOut, "value__rate_select_rs1_rs0");
      }
      set
      {
        __SetValueUInt((int)Tid.OutputControlOut, "value__rate_select_rs1_rs0", (byte)value);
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
        // Setting this true sends every pending group immediately. Setting it false only changes
        // later sets.
        if (m_tx_auto_flush) Flush();
      }
    }
    
  }
}

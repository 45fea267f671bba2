/*
 * Exposes the registers of an I2C temperature sensor as typed properties. It does this by
 * exchanging fixed messages through a DorlenexMaster, which is built from one definition file
 * looked up in the given directory. __Init finds five value groups by id and creates a transmit
 * message and a separate receive message for each slot. Every getter runs a bus transfer on its
 * slot's receive message and extracts one named field. Every setter writes one field into the
 * slot's transmit message and either sends it at once or, when AutoFlush is false, marks the slot
 * for a later Flush.
 */
using brabevex.I2cApi.DotNet;
using System;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
  public class Pct2075
  {

    private DorlenexMap m_dorlenex_map;
    private DorlenexMaster m_dorlenex_master;
    private I2cAddress m_i2c_addr;

    /// <summary>
    /// Parallel arrays indexed by slot 0 to 4 in the order __Init assigns them. The properties
    /// hard-code these indexes, so each index passed to the get and set helpers must match the id
    /// that __Init bound to that slot.
    /// </summary>
    private DorlenexMasterMessageTx[] m_msgs_tx;
    private DorlenexMasterMessage[] m_msgs_rx;

    private bool m_tx_auto_flush;
    /// <summary>
    /// One pending-write flag per slot. Because it is a bool, several buffered writes to the same
    /// slot before Flush end in a single transfer carrying the latest data.
    /// </summary>
    private bool[] m_tx_flush_needed;

    /// <summary>
    /// Order matters: the address and master must be set before __Init, which asks the master for
    /// the value groups of m_i2c_addr. __Init throws if the definition file lacks any expected id.
    /// </summary>
    public Pct2075(Board board, I2cAddress i2c_addr, String dorlenex_directory)
    {
      m_dorlenex_map = new DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "pct2075.dorlenex");
      m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
      m_i2c_addr = i2c_addr;
      m_tx_auto_flush = true;
      __Init();
    }

    #region Public properties

    /// <summary>
    /// Slot 0 holds the group found by the fault-queue id and is shared with the next three
    /// properties. Each get reads the whole group over the bus and picks one field. Each set
    /// resends the whole group from the transmit buffer, whose other fields keep what was last set
    /// through it or the defaults from __Init.
    /// </summary>
    public TypeOsFaultQueue FaultQueueOSFQUE
    {
      get 
      {
        return (TypeOsFaultQueue)__GetValueUInt(0, "value__fault_queue_os_f_que");
      }
      set
      {
        __SetValueUInt(0, "value__fault_queue_os_f_que", (byte)value);
      }
    }

    public TypeOsPolaritySelection PolarityOSPOL
    {
      get 
      {
        return (TypeOsPolaritySelection)__GetValueUInt(0, "value__polarity_os_pol");
      }
      set
      {
        __SetValueUInt(0, "value__polarity_os_pol", (byte)value);
      }
    }

    public TypeOsOperationModeSelection OSOperationOSCOMPINT
    {
      get 
      {
        return (TypeOsOperationModeSelection)__GetValueUInt(0, "value__os_operation_os_comp_int");
      }
      set
      {
        __SetValueUInt(0, "value__os_operation_os_comp_int", (byte)value);
      }
    }

    public TypeOperationMode DeviceOperationSHUTDOWN
    {
      get 
      {
        return (TypeOperationMode)__GetValueUInt(0, "value__device_operation_shutdown");
      }
      set
      {
        __SetValueUInt(0, "value__device_operation_shutdown", (byte)value);
      }
    }

    /// <summary>
    /// Read-only. The raw signed count is divided by 8, so raw 200 gives 25.0 and raw -8 gives
    /// -1.0.
    /// </summary>
    public double TemperatureTEMP
    {
      get 
      {
        return __GetValueInt(1, "value__temperature_temp") / 8.0;
      }
    }

    public double OverTemperatureTOS
    {
      get 
      {
        return __GetValueInt(2, "value__overtemperature_tos") / 2.0;
      }
      set
      {
        // The int cast truncates toward zero: 25.3 becomes 50.6, then 50, and reads back as 25.0;
        // -0.7 becomes -1.4, then -1, and reads back as -0.5.
        __SetValueInt(2, "value__overtemperature_tos", (int)(value * 2.0));
      }
    }

    public double HysteresisTHYST
    {
      get 
      {
        return __GetValueInt(3, "value__hysteresis_thyst") / 2.0;
      }
      set
      {
        __SetValueInt(3, "value__hysteresis_thyst", (int)(value * 2.0));
      }
    }

    public double TemperatureIdleTIDLE
    {
      get 
      {
        // Dividing by 0.01 scales the raw count up about a hundredfold, so raw 3 reads as roughly
        // 300. The setter scales by 0.01, and the uint cast drops the fraction.
        return __GetValueUInt(4, "value__temperature_idle_tidle") / 0.01;
      }
      set
      {
        __SetValueUInt(4, "value__temperature_idle_tidle", (uint)(value * 0.01));
      }
    }

    #endregion

    #region Public enums

    /// <summary>
    /// Member values are the raw field codes. Casting an unexpected raw value in a getter gives an
    /// unnamed enum value, not an exception.
    /// </summary>
    public enum TypeOperationMode : byte
    {
      Normal = 0,
      Shutdown = 1,
    }

    public enum TypeOsFaultQueue : byte
    {
      QueueValue1 = 0,
      QueueValue2 = 1,
      QueueValue4 = 2,
      QueueValue6 = 3,
    }

    public enum TypeOsOperationModeSelection : byte
    {
      OSComparator = 0,
      OSInterrupt = 1,
    }

    public enum TypeOsPolaritySelection : byte
    {
      OSActiveLow = 0,
      OSActiveHigh = 1,
    }

    #endregion

    #region Private methods

    /// <summary>
    /// Binds slot idx to the group with the given id. With process_call true, the receive slot
    /// would reuse the transmit message; every call here passes false, so each slot gets two
    /// distinct objects.
    /// </summary>
    private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, String id, bool process_call)
    {
      int vg_idx = value_groups.FindIndexById(id);
      if (vg_idx == -1)
        throw new Exception("This class has been created using an other version of the DORLENEX file.");
      m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[vg_idx]);
      if (!process_call)
        m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[vg_idx]);
      else
        m_msgs_rx[idx] = m_msgs_tx[idx];
    }
    
    private void __Init()
    {
      DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
      m_msgs_tx = new DorlenexMasterMessageTx[5];
      m_msgs_rx = new DorlenexMasterMessage[5];
      m_tx_flush_needed = new bool[5];
      __InitMsgs(value_groups, 0, "value__fault_queue_os_f_que", false);
      __InitMsgs(value_groups, 1, "value__temperature_temp", false);
      __InitMsgs(value_groups, 2, "value__overtemperature_tos", false);
      __InitMsgs(value_groups, 3, "value__hysteresis_thyst", false);
      __InitMsgs(value_groups, 4, "value__temperature_idle_tidle", false);
      // Loads default data into every transmit message, so the first write to any slot starts from
      // defined values for the fields it does not set.
      foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx)
        msg_tx.SetDefaultData();
    }

    private void __TransferDataTx(int idx)
    {
      // Every setter goes through this switch between an immediate send and a deferred one.
      if (m_tx_auto_flush)
        m_dorlenex_master.TransferData(m_msgs_tx[idx]);
      else
        m_tx_flush_needed[idx] = true;
    }
    
    private uint __GetValueUInt(int idx, String id)
    {
      // A bus transfer happens on every read, so values buffered while AutoFlush is false are not
      // sent by a read and do not appear in its result.
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      return m_msgs_rx[idx].get_DataAsUInt(id);
    }

    private void __SetValueUInt(int idx, String id, uint value)
    {
      m_msgs_tx[idx].set_DataAsUInt(id, value);
      __TransferDataTx(idx);
    }
    
    private int __GetValueInt(int idx, String id)
    {
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      return m_msgs_rx[idx].get_DataAsInt(id);
    }

    private void __SetValueInt(int idx, String id, int value)
    {
      m_msgs_tx[idx].set_DataAsInt(id, value);
      __TransferDataTx(idx);
    }
    
    #endregion

    #region Public methods

    /// <summary>
    /// Flush previously buffers and not sent write commands.
    /// </summary>
    public void Flush()
    {
      // Sends flagged slots in index order and clears each flag only after its transfer returns.
      // If a transfer throws, that slot and later ones stay pending.
      for (int i=0; i<m_tx_flush_needed.Length; i++)
      {
        if (m_tx_flush_needed[i])
        {
          m_dorlenex_master.TransferData(m_msgs_tx[i]);
          m_tx_flush_needed[i] = false;
        }
      }
    }

    #endregion

    #region Public properties
    /// <summary>
    /// By default 'AutoFlush' is set to 'true' and each write operation to a device will be sent to bus
    /// immediately. Alternatively 'AutoFlush' can be set to 'false' and write operations to a device will
    /// be buffered. The write operations can be than send to bus by calling the 'Flush' method.
    /// </summary>
    public bool AutoFlush
    {
      get 
      { 
        return m_tx_auto_flush; 
      }
      set 
      {
        // Turning auto-flush on sends everything buffered so far; turning it off only changes the
        // mode.
        m_tx_auto_flush = value; 
        if (m_tx_auto_flush) 
          Flush();
      }
    }

    #endregion
  }
}

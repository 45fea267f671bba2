/*----------------------------------------------------------------------------
  Template Name      : CodeTemplatesCSharp.tpl

  Description        : Implements the class representing LM75A.

  Version Control    : $Revision: 2.14 $
                       $Date: 2021/11/11 $

  Fileformat Version : 2.14

  Warning            : This is a code generated file, manual changes of this
                       file are not recommended!
----------------------------------------------------------------------------*/
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    /// <summary>
    /// Driver for an LM75A reached through an DorlenexMaster. Each field property maps to one register
    /// message by index: 0 holds the configuration fields, 1 the temperature, 2 the
    /// over-temperature limit and 3 the hysteresis.
    /// </summary>
    public class Lm75a
    {
        #region Enumerations
        /// <summary>
        /// The member values are the raw numbers that the setter writes into the device field and
        /// that the getter casts back, so changing a value changes what goes over the bus.
        /// </summary>
        public enum TypeOperationMode : byte
        {
            Normal = 0x00,
            Shutdown = 0x01
        }

        public enum TypeOsFaultQueue : byte
        {
            QueueValue1 = 0x00,
            QueueValue2 = 0x01,
            QueueValue4 = 0x02,
            QueueValue6 = 0x03
        }

        public enum TypeOsOperationModeSelection : byte
        {
            OSComparator = 0x00,
            OSInterrupt = 0x01
        }

        public enum TypeOsPolaritySelection : byte
        {
            OSActiveLow = 0x00,
            OSActiveHigh = 0x01
        }

        #endregion Enumerations
        #region Constructors

        public Lm75a(Board board,
                     I2cAddress i2c_addr,
                     String dorlenex_directory)
        {
            // Create the DORLENEX map
            m_dorlenex_map = new DorlenexMap();
            // Add the directory path containing the Meta-DORLENEX file to the DORLENEX maps directories member
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // This sets the appropiate i2c_addr / dorlenex_file pair in the DORLENEX map
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "lm75a.dorlenex");
            // Create the IIC-Processor instance by using the board object and the DorlenexMap
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            // Use the property to specify for what address to work with
            m_i2c_addr = i2c_addr;
            // Initialize general helper members and the field value members
            m_tx_auto_flush = true;
            // __Init must run after m_i2c_addr and m_dorlenex_master are set, because it looks up the
            // value groups and builds the messages from both.
            __Init();
        }

        #endregion
        #region Field value members

        /// <summary>
        /// All four configuration properties use message 0. Every get does its own bus read of that
        /// message, and every set sends the whole message.
        /// </summary>
        public TypeOsFaultQueue FaultQueueOSFQUE
        {
            get
            {
                // An enum cast never throws. If the raw value has no named member, it still comes
                // back as a TypeOsFaultQueue holding that number.
                return (TypeOsFaultQueue)__GetValueUInt(0, "value__fault_queue_os_f_que");
            }
            set
            {
                // Only this field changes in the transmit message. The other fields of message 0
                // go out with whatever this object last set, or with the defaults from __Init,
                // because reads never update the transmit message.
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
        /// This property is read-only, so nothing writes message 1, although __Init still builds
        /// and defaults a transmit message for it.
        /// </summary>
        public double TemperatureTEMP
        {
            get
            {
                // The signed raw count is scaled at 0.125 per step. For example, 200 gives 25.0
                // and -8 gives -1.0.
                return (double)__GetValueInt(1, "value__temperature_temp") * 0.1250;
            }
        }

        public double OverTemperatureTOS
        {
            get
            {
                // The raw count is scaled at 0.5 per step, so 160 reads as 80.0.
                return (double)__GetValueInt(2, "value__overtemperature_tos") * 0.50;
            }
            set
            {
                // The value is divided by the 0.5 step and the cast truncates toward zero. So 80.7
                // becomes 161 and reads back as 80.5, while -10.3 becomes -20 and reads back as
                // -10.0.
                __SetValueInt(2, "value__overtemperature_tos", (int)((double)value / 0.50));
            }
        }
        public double HysteresisTHYST
        {
            get
            {
                return (double)__GetValueInt(3, "value__hysteresis_thyst") * 0.50;
            }
            set
            {
                __SetValueInt(3, "value__hysteresis_thyst", (int)((double)value / 0.50));
            }
        }

        #endregion Field value members
        #region Private helper
        /// <summary>
        /// Looks up the value group by id and throws if it is absent, then fills slot idx of both
        /// message arrays. With process_call true, one object would serve both directions; every
        /// call in this class passes false, so reads and writes use separate messages.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups,
                                Int32 idx,
                                String id,
                                bool process_call)
        {
            Int32 index = value_groups.FindIndexById(id);
            if (index == -1)
            {
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }
            // Both messages are bound to the same address and value group, so the read side and
            // the write side cover the same fields.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[index]);
            if (process_call == false)
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[index]);
            }
            else
            {
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }
        /// <summary>
        /// The array length 4 must match the slots filled below, because the closing loop calls
        /// SetDefaultData on every transmit entry.
        /// </summary>
        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            m_msgs_tx = new DorlenexMasterMessageTx[4];
            m_msgs_rx = new DorlenexMasterMessage[4];
            m_tx_flush_needed = new bool[4];

            __InitMsgs(value_groups, 0, "value__fault_queue_os_f_que", false);
            __InitMsgs(value_groups, 1, "value__temperature_temp", false);
            __InitMsgs(value_groups, 2, "value__overtemperature_tos", false);
            __InitMsgs(value_groups, 3, "value__hysteresis_thyst", false);

            // These defaults are what a later write sends for any field of the same message that
            // was never set.
            foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
            {
                msg.SetDefaultData();
            }
        }
        /// <summary>
        /// With AutoFlush on, the message goes out at once. Otherwise only the slot is marked, so
        /// several sets to one message before Flush become a single transfer carrying the latest
        /// values.
        /// </summary>
        private void __TransferDataTx(Int32 idx)
        {
            if (m_tx_auto_flush == true)
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                m_tx_flush_needed[idx] = true;
            }
        }
        /// <summary>
        /// The read always hits the bus through the receive message, whatever AutoFlush is. A
        /// pending write still held in the transmit message is therefore not returned.
        /// </summary>
        private UInt32 __GetValueUInt(Int32 idx, String id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }
        private void __SetValueUInt(Int32 idx, String id, UInt32 value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }
        private Int32 __GetValueInt(Int32 idx, String id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsInt(id);
        }
        private void __SetValueInt(Int32 idx, String id, Int32 value)
        {
            m_msgs_tx[idx].set_DataAsInt(id, value);
            __TransferDataTx(idx);
        }

        #endregion Private helper
        #region Public helper (Flushing TX messages, AutoFlush)

        /// <summary>
        /// Sends pending messages in ascending index order. Each flag is cleared only after its
        /// transfer returns, so if TransferData throws, that message and any later ones stay
        /// pending.
        /// </summary>
        public void Flush()
        {
            Int32 idx;
            for (idx = 0; idx < m_tx_flush_needed.Length; idx++)
            {
                if (m_tx_flush_needed[idx] == true)
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                    m_tx_flush_needed[idx] = false;
                }
            }
        }
        /// <summary>
        /// Setting it to true sends anything pending. Setting it to false leaves existing flags
        /// alone and only defers later writes.
        /// </summary>
        public Boolean AutoFlush
        {
            get
            {
                return m_tx_auto_flush;
            }
            set
            {
                m_tx_auto_flush = value;
                if (m_tx_auto_flush == true)
                {
                    Flush();
                }
            }
        }

        #endregion Public helper

        #region Object data
        private DorlenexMap m_dorlenex_map;
        private DorlenexMaster m_dorlenex_master;
        private I2cAddress m_i2c_addr;
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// This array is typed as the base message class so that a slot could hold the transmit
        /// message itself when process_call is true.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;
        private Boolean m_tx_auto_flush;
        /// <summary>
        /// Holds one flag per message slot, and flags are only set while AutoFlush is off.
        /// </summary>
        private Boolean[] m_tx_flush_needed;
        #endregion Object data;

    }//class
} //namespace brabevex.Dorlenex.OBSARIASemiconductors

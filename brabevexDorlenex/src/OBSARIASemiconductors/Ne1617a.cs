/*----------------------------------------------------------------------------
  Template Name      : CodeTemplatesCSharp.tpl

  Description        : Implements the class representing NE1617A.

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
    /// Driver for an NE1617A reached through a DorlenexMaster, with properties mapped to ten
    /// message slots. Slot 0 is configuration, 1 and 2 are temperatures, 3 is conversion rate, 4 to
    /// 7 are the limits, 8 is the one-shot command and 9 is status.
    /// </summary>
    public class Ne1617a
    {
        #region Enumerations
        public enum TypeConfigurationMask : byte
        {
            MaskAlertInterruptEnabled = 0x00,
            MaskAlertInterruptDisabled = 0x01
        }

        public enum TypeConfigurationRunStop : byte
        {
            RunningModeEnabled = 0x00,
            StandbyModeInitiated = 0x01
        }

        /// <summary>
        /// The eight codes 0x00 to 0x07 are the raw field values written by the setter; the names
        /// only label them.
        /// </summary>
        public enum TypeConversionRate : byte
        {
            ConversionRate00625 = 0x00,
            ConversionRate0125 = 0x01,
            ConversionRate025 = 0x02,
            ConversionRate05 = 0x03,
            ConversionRate1 = 0x04,
            ConversionRate2 = 0x05,
            ConversionRate4 = 0x06,
            ConversionRate8 = 0x07
        }
        /// <summary>
        /// All five status enums, and TypeStatusOpen below, are read from message 9.
        /// </summary>
        public enum TypeStatusBusy : byte
        {
            ADCConvertingNotBusy = 0x00,
            ADCConvertingBusy = 0x01
        }
        public enum TypeStatusInternalTempHighLimit : byte
        {
            InternalTemperatureHighLimitNotExceeded = 0x00,
            InternalTemperatureHighLimitExceeded = 0x01
        }
        public enum TypeStatusInternalTempLowLimit : byte
        {
            InternalTemperatureLowLimitNotExceeded = 0x00,
            InternalTemperatureLowLimitExceeded = 0x01
        }
        public enum TypeStatusExternalTempHighLimit : byte
        {
            ExternalTemperatureHighLimitNotExceeded = 0x00,
            ExternalTemperatureHighLimitExceeded = 0x01
        }
        public enum TypeStatusExternalTempLowLimit : byte
        {
            ExternalTemperatureLowLimitNotExceeded = 0x00,
            ExternalTemperatureLowLimitExceeded = 0x01
        }
        public enum TypeStatusOpen : byte
        {
            ExternalDiodesNotOpen = 0x00,
            ExternalDiodesOpen = 0x01
        }

        #endregion Enumerations
        #region Constructors

        public Ne1617a(Board board,
                       I2cAddress i2c_addr,
                       String dorlenex_directory)
        {
            // Create the DORLENEX map
            m_dorlenex_map = new DorlenexMap();
            // Add the directory path containing the Meta-DORLENEX file to the DORLENEX maps directories member
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // This sets the appropiate i2c_addr / dorlenex_file pair in the DORLENEX map
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "ne1617a.dorlenex");
            // Create the IIC-Processor instance by using the board object and the DorlenexMap
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            // Use the property to specify for what address to work with
            m_i2c_addr = i2c_addr;
            // Initialize general helper members and the field value members
            m_tx_auto_flush = true;
            // This call must stay last, because the message lookup uses the address and master
            // assigned above.
            __Init();
        }

        #endregion
        #region Field value members

        /// <summary>
        /// Both configuration properties share message 0, so each get is a separate bus read and
        /// each set writes the whole message.
        /// </summary>
        public TypeConfigurationMask ConfigurationMASK
        {
            get
            {
                return (TypeConfigurationMask)__GetValueUInt(0, "value__configuration_mask");
            }
            set
            {
                // The other field of message 0 is sent from this object's own transmit copy, which
                // starts from the __Init defaults, not from what the chip currently holds.
                __SetValueUInt(0, "value__configuration_mask", (byte)value);
            }
        }
        public TypeConfigurationRunStop ConfigurationRUNSTOP
        {
            get
            {
                return (TypeConfigurationRunStop)__GetValueUInt(0, "value__configuration_runstop");
            }
            set
            {
                __SetValueUInt(0, "value__configuration_runstop", (byte)value);
            }
        }

        /// <summary>
        /// This property is read-only, so message 1 is only ever read.
        /// </summary>
        public SByte InternalTemperature
        {
            get
            {
                // In the default unchecked context, the SByte cast keeps the low 8 bits of the
                // Int32, so raw values from -128 to 127 pass through unchanged.
                return (SByte)__GetValueInt(1, "value__internal_temperature");
            }
        }

        public SByte ExternalTemperature
        {
            get
            {
                return (SByte)__GetValueInt(2, "value__external_temperature");
            }
        }
        public TypeConversionRate ConversionRate
        {
            get
            {
                // A raw value outside 0x00 to 0x07 still casts without error and yields an unnamed
                // TypeConversionRate.
                return (TypeConversionRate)__GetValueUInt(3, "value__conversion_rate");
            }
            set
            {
                __SetValueUInt(3, "value__conversion_rate", (byte)value);
            }
        }
        public SByte InternalTemperatureLowLimit
        {
            get
            {
                // The read goes to the chip through the receive message. After a set with
                // AutoFlush off, the old chip value comes back until Flush sends the new one.
                return (SByte)__GetValueInt(4, "value__internal_temperature_low_limit");
            }
            set
            {
                // The SByte widens to Int32 with its sign, so -10 is passed as -10 and not as
                // 246.
                __SetValueInt(4, "value__internal_temperature_low_limit", value);
            }
        }
        public SByte InternalTemperatureHighLimit
        {
            get
            {
                return (SByte)__GetValueInt(5, "value__internal_temperature_high_limit");
            }
            set
            {
                __SetValueInt(5, "value__internal_temperature_high_limit", value);
            }
        }
        public SByte ExternalTemperatureLowLimit
        {
            get
            {
                return (SByte)__GetValueInt(6, "value__external_temperature_low_limit");
            }
            set
            {
                __SetValueInt(6, "value__external_temperature_low_limit", value);
            }
        }
        /// <summary>
        /// Each of the four limits has its own message, so with AutoFlush off, setting all four and
        /// then calling Flush makes four transfers, one per slot.
        /// </summary>
        public SByte ExternalTemperatureHighLimit
        {
            get
            {
                return (SByte)__GetValueInt(7, "value__external_temperature_high_limit");
            }
            set
            {
                __SetValueInt(7, "value__external_temperature_high_limit", value);
            }
        }

        /// <summary>
        /// Sends message 8 with the data its transmit message holds; no property sets that message,
        /// so this is the __Init defaults. With AutoFlush off the command is only queued, and
        /// repeated calls before Flush send it once.
        /// </summary>
        public void OneShotCommand()
        {
            __TriggerValueEmpty(8);
        }
        /// <summary>
        /// Each status property reads message 9 on its own, so reading several flags takes several
        /// bus transfers and the flags may come from different moments.
        /// </summary>
        public TypeStatusBusy StatusBUSY
        {
            get
            {
                return (TypeStatusBusy)__GetValueUInt(9, "value__status_busy");
            }
        }
        public TypeStatusInternalTempHighLimit StatusIHLF
        {
            get
            {
                return (TypeStatusInternalTempHighLimit)__GetValueUInt(9, "value__status_ihlf");
            }
        }
        public TypeStatusInternalTempLowLimit StatusILLF
        {
            get
            {
                return (TypeStatusInternalTempLowLimit)__GetValueUInt(9, "value__status_illf");
            }
        }
        public TypeStatusExternalTempHighLimit StatusEHLF
        {
            get
            {
                return (TypeStatusExternalTempHighLimit)__GetValueUInt(9, "value__status_ehlf");
            }
        }
        public TypeStatusExternalTempLowLimit StatusELLF
        {
            get
            {
                return (TypeStatusExternalTempLowLimit)__GetValueUInt(9, "value__status_ellf");
            }
        }
        public TypeStatusOpen StatusOPEN
        {
            get
            {
                return (TypeStatusOpen)__GetValueUInt(9, "value__status_open");
            }
        }

        #endregion Field value members
        #region Private helper
        /// <summary>
        /// Throws when the id is not found. Otherwise it binds a transmit message and a receive
        /// message to the same group; process_call true would make both slots the same object.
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
        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // The ten slots must all be filled below, because the default-data loop touches every
            // transmit entry.
            m_msgs_tx = new DorlenexMasterMessageTx[10];
            m_msgs_rx = new DorlenexMasterMessage[10];
            m_tx_flush_needed = new bool[10];

            __InitMsgs(value_groups, 0, "value__configuration_mask", false);
            __InitMsgs(value_groups, 1, "value__internal_temperature", false);
            __InitMsgs(value_groups, 2, "value__external_temperature", false);
            __InitMsgs(value_groups, 3, "value__conversion_rate", false);
            __InitMsgs(value_groups, 4, "value__internal_temperature_low_limit", false);
            __InitMsgs(value_groups, 5, "value__internal_temperature_high_limit", false);
            __InitMsgs(value_groups, 6, "value__external_temperature_low_limit", false);
            __InitMsgs(value_groups, 7, "value__external_temperature_high_limit", false);
            __InitMsgs(value_groups, 8, "value__one_shot_command", false);
            // Message 9 is looked up by the busy field, and the other status getters read their
            // own ids from that same message.
            __InitMsgs(value_groups, 9, "value__status_busy", false);

            // Sets defaults for all ten transmit messages, including those only ever read and the
            // one-shot message sent by OneShotCommand.
            foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
            {
                msg.SetDefaultData();
            }
        }
        /// <summary>
        /// With AutoFlush on this transfers at once; otherwise it marks the slot, and repeated
        /// writes to the slot collapse into one transfer at Flush.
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
        /// Always transfers before reading, so every getter call costs one bus read.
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
        /// <summary>
        /// The signed value goes into the transmit message by id; the limit setters rely on this
        /// path to keep negative values.
        /// </summary>
        private void __SetValueInt(Int32 idx, String id, Int32 value)
        {
            m_msgs_tx[idx].set_DataAsInt(id, value);
            __TransferDataTx(idx);
        }
        /// <summary>
        /// Changes no data, so the transfer carries whatever the transmit message already holds.
        /// </summary>
        private void __TriggerValueEmpty(Int32 idx)
        {
            __TransferDataTx(idx);
        }

        #endregion Private helper
        #region Public helper (Flushing TX messages, AutoFlush)

        /// <summary>
        /// Walks all ten slots in order and sends only the marked ones. A flag is cleared after its
        /// transfer, so an exception leaves the rest pending.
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
        /// Switching to true sends pending writes immediately; switching to false sends nothing.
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
        /// Typed as the base message class so a slot could share the transmit object when
        /// process_call is true.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;
        private Boolean m_tx_auto_flush;
        /// <summary>
        /// Has ten flags, one per slot, and a flag is only set while AutoFlush is off.
        /// </summary>
        private Boolean[] m_tx_flush_needed;
        #endregion Object data;

    }//class
} //namespace brabevex.Dorlenex.OBSARIASemiconductors

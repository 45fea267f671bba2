/*
 * Reads and writes an LTC4151-style monitor over I2C through four value groups of
 * "ltc4151.dorlenex", each with a transmit message and a separate receive message. Each getter
 * transfers the receive message for its slot and then reads one field. Voltage getters scale the
 * raw unsigned value down, and their setters scale it back up. Setters store a field in the
 * transmit message, then send it at once or mark it for Flush while AutoFlush is off.
 */
using System;

namespace brabevex.Dorlenex.LinearTechnology
{
    public class Ltc4151
    {
        #region Private Variables /////////////////////////////////////////////////////////////////////////////////////////////////////
        private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
        private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
        private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
        private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Used by __GetValueUInt for every read; these are distinct objects from m_msgs_tx, so
        /// reading never shows values staged for sending.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
        private bool m_tx_auto_flush;
        /// <summary>
        /// Pending-send flags for the four transmit slots; only setters set them.
        /// </summary>
        private bool[] m_tx_flush_needed;
        #endregion
        #region Constructor ///////////////////////////////////////////////////////////////////////////////////////////////////////////
        /// <param name="i2c_addr">Wherever is on the I2C bus the card is plugged into, must match the hardware EEPROM configuration</param>
        /// <param name="dorlenex_directory">Usually found in the Brabevex 'Common' directory which is part of the I2C bus' 'data_dir' folder</param>
        public Ltc4151(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory) 
        {
            // A map per instance binds "ltc4151.dorlenex" to this address before the master is
            // built over it.
            m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "ltc4151.dorlenex");
            m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            // Auto flush is on and m_i2c_addr is stored before __Init, which builds every message
            // with that address.
            m_tx_auto_flush = true;
            __Init();
        }
        #endregion
        #region Command Properties ////////////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// The raw field is divided by 50.0; for example, raw 125 reads as 2.5. The setter
        /// multiplies by 50.0 before storing.
        /// </summary>
        public Double SENSEVoltageData
        {
            get { return __GetValueUInt(0, "value__sense_voltage_data")/50.0; }
            // The cast to UInt32 truncates; for example, 2.519 * 50.0 = 125.95 is stored as 125,
            // which reads back as 2.5.
            set { __SetValueUInt(0, "value__sense_voltage_data", (UInt32)(value*50.0)); }
        }

        /// <summary>
        /// Reads slot 0 again, so reading this and SENSEVoltageData makes two transfers, and the
        /// two values may come from different reads.
        /// </summary>
        public TypeSenseAdcBusy SENSEADCBusyInSnapshotMode
        {
            get { return (TypeSenseAdcBusy)__GetValueUInt(0, "value__sense_adc_busy_in_snapshot_mode"); }
            set { __SetValueUInt(0, "value__sense_adc_busy_in_snapshot_mode", (byte)value); }
        }

        public Double VINVoltageData
        {
            // The scale here is 40.0; for example, raw 480 reads as 12.0, and setting 12.0 stores
            // 480.
            get { return __GetValueUInt(1, "value__v_in_voltage_data")/40.0; }
            set { __SetValueUInt(1, "value__v_in_voltage_data", (UInt32)(value*40.0)); }
        }

        public TypeVinAdcBusy VINADCBusyInSnapshotMode
        {
            get { return (TypeVinAdcBusy)__GetValueUInt(1, "value__v_in_adc_busy_in_snapshot_mode"); }
            set { __SetValueUInt(1, "value__v_in_adc_busy_in_snapshot_mode", (byte)value); }
        }

        public Double ADINVoltageData
        {
            // The scale here is 2.0; for example, raw 3 reads as 1.5, and setting 1.5 stores 3.
            get { return __GetValueUInt(2, "value__adin_voltage_data")/2.0; }
            set { __SetValueUInt(2, "value__adin_voltage_data", (UInt32)(value*2.0)); }
        }

        public TypeControlAdcSnapshotModeEnabled ADCSnapshotModeEnable
        {
            // Getters cast the raw value to the enum without checking it, so a value outside the
            // defined members comes back as an unnamed enum value rather than an error.
            get { return (TypeControlAdcSnapshotModeEnabled)__GetValueUInt(3, "value__adc_snapshot_mode_enable"); }
            set { __SetValueUInt(3, "value__adc_snapshot_mode_enable", (byte)value); }
        }

        /// <summary>
        /// The five control properties share slot 3; setting one sends message 3 with the other
        /// fields at their defaults or last-set values, not values read from the chip.
        /// </summary>
        public TypeControlAdcChannelLabelForSnapshotMode ADCChannelLabelForSnapshotMode
        {
            get { return (TypeControlAdcChannelLabelForSnapshotMode)__GetValueUInt(3, "value__adc_channel_label_for_snapshot_mode"); }
            set { __SetValueUInt(3, "value__adc_channel_label_for_snapshot_mode", (byte)value); }
        }

        public TypeControlTestModeEnable TestModeEnable
        {
            get { return (TypeControlTestModeEnable)__GetValueUInt(3, "value__test_mode_enable"); }
            set { __SetValueUInt(3, "value__test_mode_enable", (byte)value); }
        }

        public TypeControlPageReadWriteEnable PageReadWriteEnable
        {
            get { return (TypeControlPageReadWriteEnable)__GetValueUInt(3, "value__page_readwrite_enable"); }
            set { __SetValueUInt(3, "value__page_readwrite_enable", (byte)value); }
        }

        public TypeControlStuckBusTimerEnable StuckBusTimerEnable
        {
            get { return (TypeControlStuckBusTimerEnable)__GetValueUInt(3, "value__stuckbus_timer_enable"); }
            set { __SetValueUInt(3, "value__stuckbus_timer_enable", (byte)value); }
        }

        #endregion
        #region Flow Control //////////////////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Builds the transmit message for slot idx and, with process_call false as in every call
        /// here, a separate receive message for the same value group.
        /// </summary>
        private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int val_grp_idx = value_groups.FindIndexById(id);
            // Thrown when the loaded file lacks the id, so construction fails before any slot can
            // stay null.
            if (val_grp_idx == -1) throw new Exception("This class has been created using an other version of the DORLENEX file.");

            m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[val_grp_idx]);
            if (!process_call)
            {
                m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[val_grp_idx]);
            }
            else
            {
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }
        private void __Init()
        {
            brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // Slots 0 to 3 follow the order of the calls below; the index in each property must
            // match one of them.
            m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[4];
            m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[4];
            m_tx_flush_needed = new bool[4];
            __InitMsgs(value_groups, 0, "value__sense_voltage_data", false);
            __InitMsgs(value_groups, 1, "value__v_in_voltage_data", false);
            __InitMsgs(value_groups, 2, "value__adin_voltage_data", false);
            // Slot 3 is keyed by the snapshot-enable id, yet every control-field property also
            // reads and writes through this message.
            __InitMsgs(value_groups, 3, "value__adc_snapshot_mode_enable", false);

            for (int i = 0; i < m_msgs_tx.Length; i++) 
            {
                // Only transmit messages get defaults; receive messages hold data only after a
                // getter's transfer.
                m_msgs_tx[i].SetDefaultData();
            }
        }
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
        /// Every call makes a bus transfer, whatever AutoFlush says. Pending writes are not sent
        /// first, so a get after unflushed sets does not reflect them.
        /// </summary>
        private UInt32 __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }
        /// <summary>
        /// Stores before deciding whether to send, so a later Flush sends the last value set for
        /// each field of the slot.
        /// </summary>
        private void __SetValueUInt(int idx, string id, UInt32 value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }
        /// <summary>
        /// Assure all 'non-auto_flush' writes are executed; only needed when auto_flush is disabled
        /// </summary>
        public void Flush()
        {
            // Sends pending slots in order 0 to 3 and clears each flag only after its transfer
            // returns.
            for (int i = 0; i < m_tx_flush_needed.Length; i++)
            {
                if (m_tx_flush_needed[i])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }
        /// <summary>
        /// On by default; can be switched to off, then call 'Flush' when all needed data was loaded.
        /// </summary>
        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            set
            {
                // Turning auto flush on sends all pending writes; turning it off leaves them
                // queued.
                m_tx_auto_flush = value;
                if (m_tx_auto_flush) Flush();
                
            }
        }
        #endregion
        #region Enum Definitions //////////////////////////////////////////////////////////////////////////////////////////////////////
        public enum TypeAdinAdcBusy : byte
        {
            ADINConversionCompleted = 0x00,
            ADINBeingConverted = 0x01,
        }
        /// <summary>
        /// The values 0x00 to 0x02 select SENSE, VIN or ADIN and are stored in slot 3 through
        /// ADCChannelLabelForSnapshotMode.
        /// </summary>
        public enum TypeControlAdcChannelLabelForSnapshotMode : byte
        {
            SENSE = 0x00,
            VIN = 0x01,
            ADIN = 0x02,
        }
        public enum TypeControlAdcSnapshotModeEnabled : byte
        {
            SnapshotModeDisabled = 0x00,
            SnapshotModeEnabled = 0x01,
        }
        public enum TypeControlPageReadWriteEnable : byte
        {
            I2CPageReadWriteDisabled = 0x00,
            I2CPageReadWriteEnabled = 0x01,
        }
        public enum TypeControlStuckBusTimerEnable : byte
        {
            StuckBusTimerDisabled = 0x00,
            StuckBusTimerEnabled = 0x01,
        }
        public enum TypeControlTestModeEnable : byte
        {
            TestModeDisabled = 0x00,
            TestModeEnabled = 0x01,
        }
        /// <summary>
        /// Read through SENSEADCBusyInSnapshotMode: 0x00 means completed and 0x01 means converting.
        /// </summary>
        public enum TypeSenseAdcBusy : byte
        {
            SENSEConversionCompleted = 0x00,
            SENSEBeingConverted = 0x01,
        }
        /// <summary>
        /// Same 0x00 and 0x01 pattern as TypeSenseAdcBusy, read through VINADCBusyInSnapshotMode
        /// from slot 1.
        /// </summary>
        public enum TypeVinAdcBusy : byte
        {
            VINConversionCompleted = 0x00,
            VINBeginConverted = 0x01,
        }
        #endregion
    }
}

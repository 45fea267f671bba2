/*
 * Drives an I2C temperature sensor with five value groups through a DorlenexMaster built from a
 * register description file. It creates one receive message and one transmit message per group at
 * fixed indices. Each read transfers its group from the device and extracts a named field, scaling
 * the temperature values by 16. Each write edits the buffered transmit message, which is sent at
 * once or, when AutoFlush is off, marked pending until Flush.
 */
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.AnalogDevices
{

    public class Adt75
    {

        #region Definition of types
        public enum TypeConfigurationCmpInt: byte
        {
            ComparatorMode = 0x00,
            InterruptMode = 0x01,
        }

        public enum TypeConfigurationFaultQueue: byte
        {
            Value_1Fault = 0x00,
            Value_2Faults = 0x01,
            Value_4Faults = 0x02,
            Value_6Faults = 0x03,
        }

        public enum TypeConfigurationOneShot: byte
        {
            NormalMode = 0x00,
            OneShotMode = 0x01,
        }

        public enum TypeConfigurationOsAlert: byte
        {
            ActiveLow = 0x00,
            ActiveHigh = 0x01,
        }

        public enum TypeConfigurationOsSmbusAlertMode: byte
        {
            SMBusAlertDisabled = 0x00,
            SMBusAlertEnabled = 0x01,
        }

        public enum TypeConfigurationShutdown: byte
        {
            Default = 0x00,
            Shutdown = 0x01,
        }

        #endregion
        private DorlenexMap m_dorlenex_map;
        private DorlenexMaster m_dorlenex_master;
        private I2cAddress m_i2c_addr;

        /// <summary>
        /// Holds one message per group, indices 0 to 4. Values persist between writes, and every
        /// field starts from the default data set in __Init.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;

        private DorlenexMasterMessage[] m_msgs_rx;

        private bool m_tx_auto_flush;
        /// <summary>
        /// These are pending-write markers parallel to m_msgs_tx and are cleared by Flush.
        /// </summary>
        private bool[] m_tx_flush_needed;

        /// <summary>
        /// The field assignments must precede __Init, which needs both the master and the address.
        /// Writes start out immediate.
        /// </summary>
        public Adt75(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "adt75.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;
            __Init();
        }

        #region Definition of properties

        public double TemperatureValue 
        {
            // Fresh read on every access. A raw value of 408 yields 408 / 16.0 = 25.5.
            get { return __GetValueInt(0, "value__temperature_value") / 16.0; }
        }

        public TypeConfigurationShutdown ConfigurationShutdown 
        {
            get { return (TypeConfigurationShutdown)__GetValueUInt(1, "value__configuration_shutdown"); }
            // Group 1 carries all six configuration fields. Any setter here transmits the full
            // buffered group, not a merge with what the device currently holds.
            set { __SetValueUInt(1, "value__configuration_shutdown", (byte)value); }
        }

        public TypeConfigurationCmpInt ConfigurationCmpInt 
        {
            get { return (TypeConfigurationCmpInt)__GetValueUInt(1, "value__configuration_cmpint"); }
            set { __SetValueUInt(1, "value__configuration_cmpint", (byte)value); }
        }

        public TypeConfigurationOsAlert ConfigurationOSALERT 
        {
            get { return (TypeConfigurationOsAlert)__GetValueUInt(1, "value__configuration_osalert"); }
            set { __SetValueUInt(1, "value__configuration_osalert", (byte)value); }
        }

        public TypeConfigurationFaultQueue ConfigurationFaultQueue 
        {
            get { return (TypeConfigurationFaultQueue)__GetValueUInt(1, "value__configuration_fault_queue"); }
            set { __SetValueUInt(1, "value__configuration_fault_queue", (byte)value); }
        }

        public TypeConfigurationOneShot ConfigurationOneShot 
        {
            get { return (TypeConfigurationOneShot)__GetValueUInt(1, "value__configuration_oneshot"); }
            set { __SetValueUInt(1, "value__configuration_oneshot", (byte)value); }
        }

        public TypeConfigurationOsSmbusAlertMode ConfigurationOSSMBusAlertMode 
        {
            get { return (TypeConfigurationOsSmbusAlertMode)__GetValueUInt(1, "value__configuration_ossmbus_alert_mode"); }
            set { __SetValueUInt(1, "value__configuration_ossmbus_alert_mode", (byte)value); }
        }

        public double THYSTSetpoint 
        {
            get { return __GetValueInt(2, "value__t_hyst_setpoint") / 16.0; }
            // Scaled by 16 in both directions. For example, 75.0 is sent as 1200, and 75.07 × 16 =
            // 1201.12 truncates to 1201.
            set { __SetValueInt(2, "value__t_hyst_setpoint", (int)(value * 16)); }
        }

        public double TOSSetpoint 
        {
            get { return __GetValueInt(3, "value__t_os_setpoint") / 16.0; }
            set { __SetValueInt(3, "value__t_os_setpoint", (int)(value * 16)); }
        }
        #endregion

        #region Definition of methods
        public void OneShot()
        {
            // Sends group 4's transmit message unchanged, with only its default data. While
            // AutoFlush is off, it waits for Flush.
            __TriggerValueEmpty(4);
        }
        #endregion
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int i = value_groups.FindIndexById(id);
            // Raised when the description file lacks the requested group id, which stops
            // construction.
            if (i == -1) throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[i]);
            // Every call below passes false, so each slot gets a separate receive message.
            if (process_call == false) { m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[i]); }
            else { m_msgs_rx[idx] = m_msgs_tx[idx]; }
        }

        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // The length 5 equals the number of groups bound below and the indices the properties
            // use.
            m_msgs_tx = new DorlenexMasterMessageTx[5];
            m_msgs_rx = new DorlenexMasterMessage[5];
            m_tx_flush_needed = new bool[5];
            __InitMsgs(value_groups, 0, "value__temperature_value", false);
            __InitMsgs(value_groups, 1, "value__configuration_shutdown", false);
            __InitMsgs(value_groups, 2, "value__t_hyst_setpoint", false);
            __InitMsgs(value_groups, 3, "value__t_os_setpoint", false);
            __InitMsgs(value_groups, 4, "value__oneshot", false);
            foreach (DorlenexMasterMessageTx msg in m_msgs_tx) { msg.SetDefaultData(); }
        }

        private void __TransferDataTx(int idx)
        {
            // Decides between sending now and marking the index for Flush. Several deferred writes
            // to one group result in one transfer.
            if (m_tx_auto_flush) m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            else m_tx_flush_needed[idx] = true;
        }

        private uint __GetValueUInt(int idx, string id)
        {
            // Deferred writes are not flushed before reading, so a pending setting is not visible
            // here.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        private int __GetValueInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsInt(id);
        }

        private void __SetValueInt(int idx, string id, int value)
        {
            m_msgs_tx[idx].set_DataAsInt(id, value);
            __TransferDataTx(idx);
        }

        private void __TriggerValueEmpty(int idx)
        {
            __TransferDataTx(idx);
        }

        public void Flush()
        {
            // Goes over all five slots in order, sending and clearing only those marked.
            for (int i = 0 ; i < m_tx_flush_needed.Length; i++) {
                if (m_tx_flush_needed[i])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        public bool AutoFlush {
            get { return m_tx_auto_flush; }
            // Re-enabling this sends every queued write immediately.
            set { m_tx_auto_flush = value; if (m_tx_auto_flush) Flush(); }
        }
    }
}

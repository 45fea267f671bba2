/*
 * Drives an I2C temperature sensor through a DorlenexMaster that is built from a register
 * description file, and exposes the sensor's fields as typed properties. The constructor registers
 * the file for one address. __Init then looks up nine value groups and creates a transmit message
 * and a receive message for each one, at fixed indices that the properties use. Every getter reads
 * its group from the device at once and extracts one named field, scaling some of them. Setters
 * and Reset only change the transmit message. They send it immediately while AutoFlush is on;
 * otherwise they mark the index pending until Flush runs or AutoFlush is turned back on.
 */
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.AnalogDevices
{

    public class Adt7420
    {

        #region Definition of types
        public enum TypeConfigurationIntCtMode: byte
        {
            InterruptMode = 0x00,
            ComparatorMode = 0x01,
        }

        public enum TypeConfigurationIntCtPinPolarity: byte
        {
            ActiveLow = 0x00,
            ActiveHigh = 0x01,
        }

        public enum TypeConfigurationOperationMode: byte
        {
            ContinuousConversion = 0x00,
            OneShot = 0x01,
            Value_1SPS = 0x02,
            Shutdown = 0x03,
        }

        public enum TypeConfigurationResolution: byte
        {
            Value_13Bit = 0x00,
            Value_16Bit = 0x01,
        }

        public enum TypeStatus: byte
        {
            NotSet = 0x00,
            Set = 0x01,
        }

        public enum TypeTempFlag: byte
        {
            NotSet = 0x00,
            Set = 0x01,
        }

        #endregion
        private DorlenexMap m_dorlenex_map;
        private DorlenexMaster m_dorlenex_master;
        private I2cAddress m_i2c_addr;

        /// <summary>
        /// Transmit messages, one per value group, indexed 0 to 8 in the order __Init creates them.
        /// Each keeps the last value written to every field of its group, or the default data if
        /// that field was never written.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;

        /// <summary>
        /// Receive messages, at the same indices as m_msgs_tx. Reads never update the transmit
        /// side.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;

        private bool m_tx_auto_flush;
        /// <summary>
        /// One flag per transmit index. A flag is set when a write is deferred and cleared once
        /// Flush sends that message.
        /// </summary>
        private bool[] m_tx_flush_needed;

        /// <summary>
        /// The address must be assigned before __Init runs, because __InitMsgs builds every message
        /// with it. AutoFlush starts on, so writes go to the device immediately unless the caller
        /// turns it off.
        /// </summary>
        public Adt7420(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "adt7420.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;
            __Init();
        }

        #region Definition of properties

        public double Temperature 
        {
            // Reads the device every time it is accessed. A raw value of 400 gives 400 / 16.0 =
            // 25.0, and a raw value of -80 gives -5.0.
            get { return __GetValueInt(0, "value__temperature") / 16.0; }
        }

        public TypeTempFlag TemperatureTLOWFlag 
        {
            // A raw value outside 0 and 1 still casts without error, giving an unnamed enum value.
            get { return (TypeTempFlag)__GetValueUInt(0, "value__temperature_t_low_flag"); }
        }

        public TypeTempFlag TemperatureTHIGHFlag 
        {
            get { return (TypeTempFlag)__GetValueUInt(0, "value__temperature_t_high_flag"); }
        }

        public TypeTempFlag TemperatureTCRITFlag 
        {
            get { return (TypeTempFlag)__GetValueUInt(0, "value__temperature_t_crit_flag"); }
        }

        public TypeStatus StatusTLOW 
        {
            get { return (TypeStatus)__GetValueUInt(1, "value__status_t_low"); }
        }

        public TypeStatus StatusTHIGH 
        {
            get { return (TypeStatus)__GetValueUInt(1, "value__status_t_high"); }
        }

        public TypeStatus StatusTCRIT 
        {
            get { return (TypeStatus)__GetValueUInt(1, "value__status_t_crit"); }
        }

        public TypeStatus StatusRDY 
        {
            get { return (TypeStatus)__GetValueUInt(1, "value__status_rdy"); }
        }

        public byte ConfigurationFaultQueue 
        {
            get { return (byte)__GetValueUInt(2, "value__configuration_fault_queue"); }
            // All configuration fields share group 2. Setting one of them sends the whole transmit
            // message, so the other fields carry their last written or default values, not values
            // read from the device.
            set { __SetValueUInt(2, "value__configuration_fault_queue", value); }
        }

        public TypeConfigurationIntCtPinPolarity ConfigurationCTPinPolarity 
        {
            get { return (TypeConfigurationIntCtPinPolarity)__GetValueUInt(2, "value__configuration_ct_pin_polarity"); }
            set { __SetValueUInt(2, "value__configuration_ct_pin_polarity", (byte)value); }
        }

        public TypeConfigurationIntCtPinPolarity ConfigurationINTPinPolarity 
        {
            get { return (TypeConfigurationIntCtPinPolarity)__GetValueUInt(2, "value__configuration_int_pin_polarity"); }
            set { __SetValueUInt(2, "value__configuration_int_pin_polarity", (byte)value); }
        }

        public TypeConfigurationIntCtMode ConfigurationINTCTMode 
        {
            get { return (TypeConfigurationIntCtMode)__GetValueUInt(2, "value__configuration_intct_mode"); }
            set { __SetValueUInt(2, "value__configuration_intct_mode", (byte)value); }
        }

        public TypeConfigurationOperationMode ConfigurationOperationMode 
        {
            get { return (TypeConfigurationOperationMode)__GetValueUInt(2, "value__configuration_operation_mode"); }
            set { __SetValueUInt(2, "value__configuration_operation_mode", (byte)value); }
        }

        public TypeConfigurationResolution ConfigurationResolution 
        {
            get { return (TypeConfigurationResolution)__GetValueUInt(2, "value__configuration_resolution"); }
            set { __SetValueUInt(2, "value__configuration_resolution", (byte)value); }
        }

        public double THIGHSetpoint 
        {
            get { return __GetValueInt(3, "value__t_high_setpoint") / 128.0; }
            // Uses a scale factor of 128. For example, 30.5 becomes 3904. The int cast truncates
            // toward zero, so 30.51 × 128 = 3905.28 is sent as 3905.
            set { __SetValueInt(3, "value__t_high_setpoint", (int)(value * 128)); }
        }

        public double TLOWSetpoint 
        {
            get { return __GetValueInt(4, "value__t_low_setpoint") / 128.0; }
            set { __SetValueInt(4, "value__t_low_setpoint", (int)(value * 128)); }
        }

        public double TCRITSetpoint 
        {
            get { return __GetValueInt(5, "value__t_crit_setpoint") / 128.0; }
            set { __SetValueInt(5, "value__t_crit_setpoint", (int)(value * 128)); }
        }

        public byte THYSTSetpoint 
        {
            // Unlike the other setpoints, this value is passed through unscaled, as a raw byte.
            get { return (byte)__GetValueUInt(6, "value__t_hyst_setpoint"); }
            set { __SetValueUInt(6, "value__t_hyst_setpoint", value); }
        }

        public byte IDRevisionID 
        {
            get { return (byte)__GetValueUInt(7, "value__id_revision_id"); }
        }

        public byte IDManufacturerID 
        {
            get { return (byte)__GetValueUInt(7, "value__id_manufacturer_id"); }
        }
        #endregion

        #region Definition of methods
        public void Reset()
        {
            // No field is set here. Group 8's transmit message is sent with its default data, and
            // it is deferred like any write while AutoFlush is off.
            __TriggerValueEmpty(8);
        }
        #endregion
        /// <summary>
        /// Binds one array slot to the value group whose id matches. With process_call true,
        /// receive and transmit share one message object; every call in __Init passes false.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int i = value_groups.FindIndexById(id);
            // Fails construction when the loaded file has no group with this id.
            if (i == -1) throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[i]);
            if (process_call == false) { m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[i]); }
            else { m_msgs_rx[idx] = m_msgs_tx[idx]; }
        }

        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // Size 9 matches the nine __InitMsgs calls below. Each property hard-codes one of
            // these indices.
            m_msgs_tx = new DorlenexMasterMessageTx[9];
            m_msgs_rx = new DorlenexMasterMessage[9];
            m_tx_flush_needed = new bool[9];
            __InitMsgs(value_groups, 0, "value__temperature", false);
            __InitMsgs(value_groups, 1, "value__status_t_low", false);
            __InitMsgs(value_groups, 2, "value__configuration_fault_queue", false);
            __InitMsgs(value_groups, 3, "value__t_high_setpoint", false);
            __InitMsgs(value_groups, 4, "value__t_low_setpoint", false);
            __InitMsgs(value_groups, 5, "value__t_crit_setpoint", false);
            __InitMsgs(value_groups, 6, "value__t_hyst_setpoint", false);
            __InitMsgs(value_groups, 7, "value__id_revision_id", false);
            __InitMsgs(value_groups, 8, "value__reset", false);
            // Fills every transmit message with its default data, so a later single-field write
            // sends defined values in the other fields.
            foreach (DorlenexMasterMessageTx msg in m_msgs_tx) { msg.SetDefaultData(); }
        }

        /// <summary>
        /// The single place where writes either go out or are queued. Repeated writes to one index
        /// while deferred collapse into one transfer carrying the latest buffer contents.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush) m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            else m_tx_flush_needed[idx] = true;
        }

        private uint __GetValueUInt(int idx, string id)
        {
            // Pending deferred writes are not sent first, so the value returned reflects the
            // device, not unflushed settings.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void __SetValueUInt(int idx, string id, uint value)
        {
            // Only the named field is changed; the other fields of the group keep their buffered
            // values.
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

        /// <summary>
        /// Sends pending messages in index order, from 0 up to 8.
        /// </summary>
        public void Flush()
        {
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
            // Turning this on sends anything queued while it was off. Turning it off sends
            // nothing.
            set { m_tx_auto_flush = value; if (m_tx_auto_flush) Flush(); }
        }
    }
}

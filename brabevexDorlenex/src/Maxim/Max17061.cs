using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.Maxim
{
    /// <summary>
    /// Driver for one device at one I2C address; each property getter does a fresh bus read, and
    /// setters either write at once or are buffered until Flush.
    /// </summary>
    public class Max17061
    {
        // ---------------------------------------------------------------------
        public byte BrightnessControlBRT
        {
            // Every read goes to the bus; the value is not cached, so two reads may differ and
            // each costs one transfer.
            get { return (byte) __GetValueUInt(0, "value__brightness_control_brt"); }
            // The whole transmit buffer of group 0 is sent, not just this field, so other fields
            // in the group go out with whatever the buffer holds.
            set { __SetValueUInt(0, "value__brightness_control_brt", value); }
        }

        public enum TypeDeviceControlBacklightControl: byte
        {
            BacklightOff = 0,
            BacklightOn = 1,
        }

        // ---------------------------------------------------------------------
        public TypeDeviceControlBacklightControl DeviceControlBLCTL
        {
            // Group index 1 is shared by the bl_ctl, pwm_sel and pwm_md fields; they are read and
            // written as one group.
            get { return (TypeDeviceControlBacklightControl) __GetValueUInt(1, "value__device_control_bl_ctl_"); }
            // Setting one field of group 1 resends the buffered values of the other fields too,
            // which start as the defaults from SetDefaultData, not as what the device currently
            // holds.
            set { __SetValueUInt(1, "value__device_control_bl_ctl_", (byte) value); }
        }

        public enum TypeDeviceControlBrightnessMux: byte
        {
            BrightnessMUXSelectSMBusValue = 0,
            BrightnessMUXSelectPWMPin = 1,
        }

        // ---------------------------------------------------------------------
        public TypeDeviceControlBrightnessMux DeviceControlPWMSEL
        {
            get { return (TypeDeviceControlBrightnessMux) __GetValueUInt(1, "value__device_control_pwm_sel"); }
            set { __SetValueUInt(1, "value__device_control_pwm_sel", (byte) value); }
        }

        public enum TypeDeviceControlPwmMode: byte
        {
            PWMModeSelectPercentageChange = 0,
            PWMModeSelectAbsoluteBrightness = 1,
        }

        // ---------------------------------------------------------------------
        public TypeDeviceControlPwmMode DeviceControlPWMMD
        {
            get { return (TypeDeviceControlPwmMode) __GetValueUInt(1, "value__device_control_pwm_md"); }
            set { __SetValueUInt(1, "value__device_control_pwm_md", (byte) value); }
        }

        // ---------------------------------------------------------------------
        public enum TypeFaultStatusFaultCondition: byte
        {
            NoFault = 0,
            FaultConditionAnyFaultExceptLEDOpenShort = 1,
        }

        // ---------------------------------------------------------------------
        public TypeFaultStatusFaultCondition FaultStatusFAULT
        {
            // Group 2 is only read; its transmit buffer is built and defaulted but no setter ever
            // sends it.
            get { return (TypeFaultStatusFaultCondition) __GetValueUInt(2, "value__fault_status_fault"); }
        }

        // ---------------------------------------------------------------------
        public enum TypeFaultStatusThermalShutdown: byte
        {
            ThermalOK = 0,
            ThermalFault = 1,
        }

        // ---------------------------------------------------------------------
        public TypeFaultStatusThermalShutdown FaultStatusTHRMSHD
        {
            // Each fault getter does its own read of group 2, so reading all fault fields costs
            // one transfer per field and they may come from different moments.
            get { return((TypeFaultStatusThermalShutdown) __GetValueUInt(2, "value__fault_status_thrm_shd")); }
        }

        // ---------------------------------------------------------------------
        public enum TypeFaultStatusInputOvercurrent: byte
        {
            CurrentOK = 0,
            OvercurrentCondition = 1,
        }

        // ---------------------------------------------------------------------
        public TypeFaultStatusInputOvercurrent FaultStatusOVCURR
        {
            get {return ((TypeFaultStatusInputOvercurrent) __GetValueUInt(2, "value__fault_status_ov_curr")); }
        }
        // ---------------------------------------------------------------------
        public enum TypeFaultStatusBacklightStatus: byte
        {
            BacklightOff = 0,
            BacklightOn = 1,
        }

        // ---------------------------------------------------------------------
        public TypeFaultStatusBacklightStatus FaultStatusBLSTAT
        {
            get { return((TypeFaultStatusBacklightStatus) __GetValueUInt(2, "value__fault_status_bl_stat")); }
        }

        // ---------------------------------------------------------------------
        public enum TypeFaultStatusSingleLedOutput: byte
        {
            LEDOutputChannelOK = 0,
            LEDOutputChannelFaulted = 1,
        }

        // ---------------------------------------------------------------------
        public TypeFaultStatusSingleLedOutput FaultStatus1CHSD
        {
            get { return((TypeFaultStatusSingleLedOutput) __GetValueUInt(2, "value__fault_status_1_ch_sd")); }
        }

        // ---------------------------------------------------------------------
        public enum TypeFaultStatusMultiLedOutput: byte
        {
            MultiLEDOutputChannelOK = 0,
            MultiLEDOutputChannelFaulted = 1,
        }

        // ---------------------------------------------------------------------
        public TypeFaultStatusMultiLedOutput FaultStatus2CHSD
        {
            get { return((TypeFaultStatusMultiLedOutput) __GetValueUInt(2, "value__fault_status_2_ch_sd")); }
        }

        // ---------------------------------------------------------------------
        public byte IdentificationREV
        {
            // Group 3 is read only; the rev, mfg and led_panel fields all come from the same
            // group.
            get { return (byte) __GetValueUInt(3, "value__identification_rev"); }
        }

        // ---------------------------------------------------------------------
        public enum TypeIdentificationManufacturerId: byte
        {
            Maxim = 0,
            MicroSemi = 1,
            MPS = 2,
            O2Micro = 3,
            TI = 4,
            ST = 5,
            AnalogDevices = 6,
            Reserved = 7,
            VendorIDRegisterNotImplemented = 15,
        }

        // ---------------------------------------------------------------------
        public TypeIdentificationManufacturerId IdentificationMFG
        {
            // Any raw value without a named member, such as 8 to 14, is still cast and returned as
            // an unnamed enum value.
            get { return (TypeIdentificationManufacturerId)((byte) __GetValueUInt(3, "value__identification_mfg")); }
        }

        public enum TypeIdentificationLedPanel: byte
        {
            DisplayUsingLEDBacklightOff = 0,
            DisplayUsingLEDBacklightOn = 1,
        }

        // ---------------------------------------------------------------------
        public TypeIdentificationLedPanel IdentificationLEDPANEL
        {
            get { return (TypeIdentificationLedPanel) __GetValueUInt(3, "value__identification_led_panel"); }
        }


        // ---------------------------------------------------------------------
        // ---------------------------------------------------------------------
        // Implementation

        // auto generated methods to initialize internal fields
        void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // The value group is found by the id of its first field, so the id passed here must
            // match a field name in the loaded DORLENEX file.
            int vg_idx = value_groups.FindIndexById(id);
            
            if (vg_idx == -1)
            {
                // Thrown when the DORLENEX file lacks the group, which also aborts the constructor.
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            }
            // tx buffer
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[vg_idx]);
            // rx buffer
            if (process_call)
            {
                // With process_call, reads reuse the transmit message, so a read overwrites the
                // data that later writes of this group would send; every call here passes false.
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
            else
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[vg_idx]);
            }
        }

        // auto generated methods to initialize internal fields
        void __Init()
        {
            // The DORLENEX file must already be set for m_i2c_addr, so the constructor has to call
            // SetDorlenexFile before this runs.
            DorlenexMaster.ValueGroups value_groups = 
                m_dorlenex_master.GetValueGroups(m_i2c_addr);
            
            // buffers
            m_msgs_tx = new DorlenexMasterMessageTx[4];
            // All three arrays must have the same length as the number of groups; Flush walks
            // m_tx_flush_needed and indexes m_msgs_tx with it.
            m_msgs_rx = new DorlenexMasterMessage[4];
            m_tx_flush_needed = new bool[4];
            // tx buffer
            __InitMsgs(value_groups, 0, "value__brightness_control_brt", false);
            // tx buffer
            __InitMsgs(value_groups, 1, "value__device_control_bl_ctl_", false);
            // tx buffer
            __InitMsgs(value_groups, 2, "value__fault_status_fault", false);
            // tx buffer
            __InitMsgs(value_groups, 3, "value__identification_rev", false);
            // initialize with default values
            // by setting the initial value inside
            // each transmit buffer to the default value
            foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
            {
                // Only fills the local buffers; nothing is sent to the device here, so the device
                // keeps its own state until a setter runs.
                msg.SetDefaultData();
            }
        }

        // auto generated methods to send a write transfer
        void __TransferDataTx(int idx)
        {
            // do transfer directly if auto update is enabled,
            // otherwise remember that a transfer is needed
            if (m_tx_auto_flush)
            {
                // Sent immediately; m_tx_flush_needed is left unchanged, so a pending mark set
                // earlier stays until Flush.
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                // Several writes to the same group before a flush collapse into one transfer of
                // the latest buffer contents.
                m_tx_flush_needed[idx] = true;
            }
        }

        // auto generated method to send a master read transfer
        uint __GetValueUInt(int idx, string id)
        {
            // read data from the device
			// note that there is no "write" done before the "read" transfer,
			// the query is responsibilityily which group of values is actually read!
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            // extract value
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }
        
        // auto generated method to send a master write transfer
        void __SetValueUInt(int idx, string id, uint value)
        {
            // set value inside addreeses transfer buffer
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            // send data
            __TransferDataTx(idx);
        }

        // auto generated method to flush auto flush
        public void Flush()
        {
            // Groups are sent in index order, and a group marked twice is sent once.
            for (int idx = 0; idx < m_tx_flush_needed.Length; ++idx)
            {
                if (m_tx_flush_needed[idx])
                {
                    // If this transfer throws, the mark stays set for this and later groups, so a
                    // second Flush retries them.
                    m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                    m_tx_flush_needed[idx] = false;
                }
            }
        }

        // auto generated method to enable auto flush
        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            set
            {
                // Turning auto flush off sends nothing; pending writes wait for Flush or for
                // turning it back on.
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                {
                    // Pending writes go out only after the flag is set, so a setter called during
                    // Flush would also transfer at once.
                    Flush();
                }
            }
        }

        // ---------------------------------------------------------------------
        // Var declaration

        DorlenexMap m_dorlenex_map;
        DorlenexMaster m_dorlenex_master;
        I2cAddress m_i2c_addr;

        DorlenexMasterMessageTx[] m_msgs_tx;
        DorlenexMasterMessage[] m_msgs_rx;

        bool m_tx_auto_flush;
        // the following variable is necessary to remember
        // which transmit buffers have been modified
        // and still have to be sent to the device
        bool[] m_tx_flush_needed;

        // ---------------------------------------------------------------------
        // constructor
        public Max17061(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            // create dorlenex
            m_dorlenex_map = new DorlenexMap();
            // The given directory is added to the search list for the DORLENEX file named below.
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "max17061.dorlenex");
            // create dorlenex master
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            // remebmer i2c address
            m_i2c_addr = i2c_addr;
            // set default values
            m_tx_auto_flush = true;
            // auto generated init function
            __Init();
        }


    }
}

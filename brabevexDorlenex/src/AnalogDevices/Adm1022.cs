/*
 * Exposes the registers of a device at one I2C address as typed properties, using a register
 * description loaded from a .dorlenex file. The constructor loads that description, and __Init
 * fills 20 numbered slots, each with one message for writing and one for reading the value group
 * that holds a given field. Each getter runs a bus transfer on its slot's read message and
 * extracts one named field. Each setter stores a field into its slot's write message, then either
 * sends it at once or, when AutoFlush is off, marks the slot pending until Flush. Several
 * properties share a slot when their fields lie in the same value group.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.AnalogDevices
{
    public class Adm1022
    {
        /// <summary>
        /// Holds the search directory and the file bound to m_i2c_addr, and is handed to the
        /// DorlenexMaster built in the constructor.
        /// </summary>
        private DorlenexMap m_dorlenex_map;
        private DorlenexMaster m_dorlenex_master;
        private I2cAddress m_i2c_addr;

        /// <summary>
        /// Indexed by slot number 0 to 19. Each slot's write and read messages are built from the
        /// same value group as separate objects. m_msgs_rx is typed as the base
        /// DorlenexMasterMessage so that a slot could point at its write message instead, which
        /// __InitMsgs does when asked.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        private DorlenexMasterMessage[] m_msgs_rx;

        /// <summary>
        /// When true, setters send at once. m_tx_flush_needed keeps one flag per slot; deferred
        /// writes set it and Flush clears it.
        /// </summary>
        private bool m_tx_auto_flush;
        private bool[] m_tx_flush_needed;


        /// <summary>
        /// The register layout comes from "adm1022.dorlenex" in dorlenex_directory. If the file lacks any
        /// field id used below, construction throws before the object is usable.
        /// </summary>
        public Adm1022(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            // The map gets only this directory and binds the file name to i2c_addr. __Init later
            // asks the master for the value groups of that same address.
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "adm1022.dorlenex");

            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;

            // Auto flush starts on, so each setter writes to the device immediately until
            // AutoFlush is set to false.
            m_tx_auto_flush = true;


            // __Init must run after m_dorlenex_master and m_i2c_addr are set, because it builds
            // messages from both.
            __Init();

        }

        /// <summary>
        /// Every enum in this class names the values 1 and 0 of a one-bit field. Fields are read as
        /// a number and cast through byte with no range check, so an unexpected value still yields
        /// an unnamed enum value.
        /// </summary>
        public enum Bool : byte
        {
            True = 0x1,
            False = 0x0,
        }

        public enum ConfClearType : byte
        {
            Clear = 0x1,
            Unmodified = 0x0,
        }

        public enum ConfD2Type : byte
        {
            Pin1112DiodeInput = 0x1,
            Pin11THERMOutputPin12GPI = 0x0,
        }

        public enum ConfFanType : byte
        {
            Floating = 0x1,
            DrivenLow = 0x0,
        }

        public enum ConfInvertType : byte
        {
            Invert = 0x1,
            Unmodified = 0x0,
        }

        public enum ConfLockType : byte
        {
            Lock = 0x1,
            Unmodified = 0x0,
        }

        public enum ConfResetType : byte
        {
            Reset = 0x1,
            Unmodified = 0x0,
        }

        public enum ConfStartType : byte
        {
            Startup = 0x1,
            Standby = 0x0,
        }

        public enum EnabledDisabledType : byte
        {
            Enabled = 0x1,
            Disabled = 0x0,
        }

        /// <summary>
        /// The sense is inverted: a mask field of 1 is Disabled and 0 is Enabled.
        /// </summary>
        public enum IrqMaskType : byte
        {
            Disabled = 0x1,
            Enabled = 0x0,
        }


        /// <summary>
        /// __GetValueInt returns an int that is narrowed to sbyte, and the setter widens the sbyte
        /// back to int, so any value from -128 to 127 can be passed.
        /// </summary>
        public sbyte LocalTemperatureTripPoint
        {
            get { return (sbyte)__GetValueInt(0, "value__local_temperature_trip_point"); }
            set { __SetValueInt(0, "value__local_temperature_trip_point", value); }
        }

        public sbyte RemoteTemperatureTripPoint
        {
            get { return (sbyte)__GetValueInt(1, "value__remote_temperature_trip_point"); }
            set { __SetValueInt(1, "value__remote_temperature_trip_point", value); }
        }

        /// <summary>
        /// Read-only here: no setter marks slot 2 or 3, so only their read messages are
        /// transferred.
        /// </summary>
        public sbyte DefaultLocalTemperatureTripPoint
        {
            get { return (sbyte)__GetValueInt(2, "value__default_local_temperature_trip_point"); }
        }

        public sbyte DefaultRemoteTemperatureTripPoint
        {
            get { return (sbyte)__GetValueInt(3, "value__default_remote_temperature_trip_point"); }
        }

        /// <summary>
        /// Unsigned byte, read through the UInt path and narrowed to byte.
        /// </summary>
        public byte AnalogOutputFANSPD
        {
            get { return (byte)__GetValueUInt(4, "value__analog_output__fan_spd"); }
            set { __SetValueUInt(4, "value__analog_output__fan_spd", value); }
        }

        /// <summary>
        /// Every read of a measured value runs a new bus transfer on the slot's read message, so
        /// two reads in a row can return different temperatures.
        /// </summary>
        public sbyte ExternalTemperatureValueDiode2
        {
            get { return (sbyte)__GetValueInt(5, "value__external_temperature_value_diode_2"); }
        }

        public sbyte ExternalTemperatureValueDiode1
        {
            get { return (sbyte)__GetValueInt(6, "value__external_temperature_value_diode_1"); }
        }

        public sbyte InternalTemperatureValue
        {
            get { return (sbyte)__GetValueInt(7, "value__internal_temperature_value"); }
        }

        public sbyte ExternalTemperatureDiode2HighLimit
        {
            get { return (sbyte)__GetValueInt(8, "value__external_temperature_diode_2_high_limit"); }
            set { __SetValueInt(8, "value__external_temperature_diode_2_high_limit", value); }
        }

        public sbyte ExternalTemperatureDiode2LowLimit
        {
            get { return (sbyte)__GetValueInt(9, "value__external_temperature_diode_2_low_limit"); }
            set { __SetValueInt(9, "value__external_temperature_diode_2_low_limit", value); }
        }

        public sbyte ExternalTemperatureDiode1HighLimit
        {
            get { return (sbyte)__GetValueInt(10, "value__external_temperature_diode_1_high_limit"); }
            set { __SetValueInt(10, "value__external_temperature_diode_1_high_limit", value); }
        }

        public sbyte ExternalTemperatureDiode1LowLimit
        {
            get { return (sbyte)__GetValueInt(11, "value__external_temperature_diode_1_low_limit"); }
            set { __SetValueInt(11, "value__external_temperature_diode_1_low_limit", value); }
        }

        public sbyte InternalTemperatureHighLimit
        {
            get { return (sbyte)__GetValueInt(12, "value__internal_temperature_high_limit"); }
            set { __SetValueInt(12, "value__internal_temperature_high_limit", value); }
        }

        public sbyte InternalTemperatureLowLimit
        {
            get { return (sbyte)__GetValueInt(13, "value__internal_temperature_low_limit"); }
            set { __SetValueInt(13, "value__internal_temperature_low_limit", value); }
        }

        public byte CompanyID
        {
            get { return (byte)__GetValueUInt(14, "value__company_id"); }
        }

        /// <summary>
        /// Revision and Version share slot 15, whose group was located through value__revision.
        /// Each getter does its own transfer, so reading both costs two transfers.
        /// </summary>
        public byte Revision
        {
            get { return (byte)__GetValueUInt(15, "value__revision"); }
        }

        public byte Version
        {
            get { return (byte)__GetValueUInt(15, "value__version"); }
        }


        /// <summary>
        /// All configuration fields share slot 16. A setter stores its field into slot 16's write
        /// message, which also carries the other configuration fields as left by SetDefaultData in
        /// __Init or by earlier setters. Getters read through the separate read message.
        /// </summary>
        public ConfStartType ConfigurationSTART
        {
            get { return (ConfStartType)(byte)__GetValueUInt(16, "value__configuration_start"); }
            set { __SetValueUInt(16, "value__configuration_start", (byte)value); }
        }

        public EnabledDisabledType ConfigurationINTEnable
        {
            get { return (EnabledDisabledType)(byte)__GetValueUInt(16, "value__configuration_int_enable"); }
            set { __SetValueUInt(16, "value__configuration_int_enable", (byte)value); }
        }

        public ConfClearType ConfigurationINTClear
        {
            get { return (ConfClearType)(byte)__GetValueUInt(16, "value__configuration_int_clear"); }
            set { __SetValueUInt(16, "value__configuration_int_clear", (byte)value); }
        }

        public ConfLockType ConfigurationAutomaticTripPointLock
        {
            get { return (ConfLockType)(byte)__GetValueUInt(16, "value__configuration_automatic_trip_point_lock"); }
            set { __SetValueUInt(16, "value__configuration_automatic_trip_point_lock", (byte)value); }
        }

        public ConfResetType ConfigurationSoftReset
        {
            get { return (ConfResetType)(byte)__GetValueUInt(16, "value__configuration_soft_reset"); }
            set { __SetValueUInt(16, "value__configuration_soft_reset", (byte)value); }
        }

        public ConfFanType ConfigurationFANOFF
        {
            get { return (ConfFanType)(byte)__GetValueUInt(16, "value__configuration_fan_off"); }
            set { __SetValueUInt(16, "value__configuration_fan_off", (byte)value); }
        }

        public ConfInvertType ConfigurationGPIInvert
        {
            get { return (ConfInvertType)(byte)__GetValueUInt(16, "value__configuration_gpi_invert"); }
            set { __SetValueUInt(16, "value__configuration_gpi_invert", (byte)value); }
        }

        public ConfD2Type ConfigurationD2
        {
            get { return (ConfD2Type)(byte)__GetValueUInt(16, "value__configuration_d2"); }
            set { __SetValueUInt(16, "value__configuration_d2", (byte)value); }
        }


        /// <summary>
        /// The seven status flags share slot 17, and each getter transfers again. Reading all seven
        /// therefore takes seven transfers, each of which may see the device at a different moment.
        /// </summary>
        public Bool InterruptStatusIntTempError
        {
            get { return (Bool)(byte)__GetValueUInt(17, "value__interrupt_status_int_temp_error"); }
        }

        public Bool InterruptStatusExtTemp2Error
        {
            get { return (Bool)(byte)__GetValueUInt(17, "value__interrupt_status_ext_temp_2_error"); }
        }

        public Bool InterruptStatusDiode2Fault
        {
            get { return (Bool)(byte)__GetValueUInt(17, "value__interrupt_status_diode_2_fault"); }
        }

        public Bool InterruptStatusGPIInput
        {
            get { return (Bool)(byte)__GetValueUInt(17, "value__interrupt_status_gpi_input"); }
        }

        public Bool InterruptStatusExtTemp1Error
        {
            get { return (Bool)(byte)__GetValueUInt(17, "value__interrupt_status_ext_temp_1_error"); }
        }

        public Bool InterruptStatusTHERMInput
        {
            get { return (Bool)(byte)__GetValueUInt(17, "value__interrupt_status_therm_input"); }
        }

        public Bool InterruptStatusDiode1Fault
        {
            get { return (Bool)(byte)__GetValueUInt(17, "value__interrupt_status_diode_1_fault"); }
        }


        /// <summary>
        /// Mask fields share slot 18. The first three have only getters, so their bits in the write
        /// message keep the data set in __Init whenever one of the settable mask fields is written.
        /// </summary>
        public IrqMaskType InterruptMaskIntTempError
        {
            get { return (IrqMaskType)(byte)__GetValueUInt(18, "value__interrupt_mask_int_temp_error"); }
        }

        public IrqMaskType InterruptMaskExtTemp2Error
        {
            get { return (IrqMaskType)(byte)__GetValueUInt(18, "value__interrupt_mask_ext_temp_2_error"); }
        }

        public IrqMaskType InterruptMaskDiode2Fault
        {
            get { return (IrqMaskType)(byte)__GetValueUInt(18, "value__interrupt_mask_diode_2_fault"); }
        }

        public IrqMaskType InterruptMaskGPIInput
        {
            get { return (IrqMaskType)(byte)__GetValueUInt(18, "value__interrupt_mask_gpi_input"); }
            set { __SetValueUInt(18, "value__interrupt_mask_gpi_input", (byte)value); }
        }

        public IrqMaskType InterruptMaskExtTemp1Error
        {
            get { return (IrqMaskType)(byte)__GetValueUInt(18, "value__interrupt_mask_ext_temp_1_error"); }
            set { __SetValueUInt(18, "value__interrupt_mask_ext_temp_1_error", (byte)value); }
        }

        public IrqMaskType InterruptMaskTHERMInput
        {
            get { return (IrqMaskType)(byte)__GetValueUInt(18, "value__interrupt_mask_therm_input"); }
            set { __SetValueUInt(18, "value__interrupt_mask_therm_input", (byte)value); }
        }

        public IrqMaskType InterruptMaskDiode1Fault
        {
            get { return (IrqMaskType)(byte)__GetValueUInt(18, "value__interrupt_mask_diode_1_fault"); }
            set { __SetValueUInt(18, "value__interrupt_mask_diode_1_fault", (byte)value); }
        }


        /// <summary>
        /// The mirror fields in slot 19 are read-only, and each getter runs its own transfer like
        /// the status flags.
        /// </summary>
        public Bool InterruptStatusMirrorIntTempError
        {
            get { return (Bool)(byte)__GetValueUInt(19, "value__interrupt_status_mirror_int_temp_error"); }
        }

        public Bool InterruptStatusMirrorExtTemp2Error
        {
            get { return (Bool)(byte)__GetValueUInt(19, "value__interrupt_status_mirror_ext_temp_2_error"); }
        }

        public Bool InterruptStatusMirrorDiode2Fault
        {
            get { return (Bool)(byte)__GetValueUInt(19, "value__interrupt_status_mirror_diode_2_fault"); }
        }

        public Bool InterruptStatusMirrorGPIInput
        {
            get { return (Bool)(byte)__GetValueUInt(19, "value__interrupt_status_mirror_gpi_input"); }
        }

        public Bool InterruptStatusMirrorExtTemp1Error
        {
            get { return (Bool)(byte)__GetValueUInt(19, "value__interrupt_status_mirror_ext_temp_1_error"); }
        }

        public Bool InterruptStatusMirrorTHERMInput
        {
            get { return (Bool)(byte)__GetValueUInt(19, "value__interrupt_status_mirror_therm_input"); }
        }

        public Bool InterruptStatusMirrorDiode1Fault
        {
            get { return (Bool)(byte)__GetValueUInt(19, "value__interrupt_status_mirror_diode_1_fault"); }
        }


        /// <summary>
        /// Finds the value group that contains field id and fills slot idx from it. Getters and
        /// setters later use other field names of that same group on the slot's messages. When
        /// process_call is true, the read slot points at the write message itself instead of a new
        /// read message; every call in __Init passes false.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int res = value_groups.FindIndexById(id);
            // A missing id means the .dorlenex file does not match the properties of this class, so
            // construction fails here instead of on the first access.
            if (res == -1)
                throw new Exception("This class has been created using an other version of the DORLENEX file.");

            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[res]);
            if (!process_call)
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[res]);
            else
                m_msgs_rx[idx] = m_msgs_tx[idx];
        }


        /// <summary>
        /// Builds all 20 slots from the value groups the master holds for this address. Each slot
        /// is looked up through one field of its group; for example, slot 16 is found by
        /// value__configuration_start, and the other configuration properties then use that slot. A
        /// missing id throws from __InitMsgs, so the constructor fails.
        /// </summary>
        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups;
            value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // The array length has to be one more than the highest slot index the properties use.
            // m_tx_flush_needed shares that length, and Flush walks it.
            m_msgs_tx = new DorlenexMasterMessageTx[20];
            m_msgs_rx = new DorlenexMasterMessage[20];
            m_tx_flush_needed = new bool[20];

            __InitMsgs(value_groups, 0, "value__local_temperature_trip_point", false);
            __InitMsgs(value_groups, 1, "value__remote_temperature_trip_point", false);
            __InitMsgs(value_groups, 2, "value__default_local_temperature_trip_point", false);
            __InitMsgs(value_groups, 3, "value__default_remote_temperature_trip_point", false);
            __InitMsgs(value_groups, 4, "value__analog_output__fan_spd", false);
            __InitMsgs(value_groups, 5, "value__external_temperature_value_diode_2", false);
            __InitMsgs(value_groups, 6, "value__external_temperature_value_diode_1", false);
            __InitMsgs(value_groups, 7, "value__internal_temperature_value", false);
            __InitMsgs(value_groups, 8, "value__external_temperature_diode_2_high_limit", false);
            __InitMsgs(value_groups, 9, "value__external_temperature_diode_2_low_limit", false);
            __InitMsgs(value_groups, 10, "value__external_temperature_diode_1_high_limit", false);
            __InitMsgs(value_groups, 11, "value__external_temperature_diode_1_low_limit", false);
            __InitMsgs(value_groups, 12, "value__internal_temperature_high_limit", false);
            __InitMsgs(value_groups, 13, "value__internal_temperature_low_limit", false);
            __InitMsgs(value_groups, 14, "value__company_id", false);
            __InitMsgs(value_groups, 15, "value__revision", false);
            __InitMsgs(value_groups, 16, "value__configuration_start", false);
            __InitMsgs(value_groups, 17, "value__interrupt_status_int_temp_error", false);
            __InitMsgs(value_groups, 18, "value__interrupt_mask_int_temp_error", false);
            __InitMsgs(value_groups, 19, "value__interrupt_status_mirror_int_temp_error", false);

            // This runs only after every slot is filled, so the loop meets no null entry. It gives
            // each write message its default data, which the fields no setter has touched keep
            // when a slot is sent.
            foreach (DorlenexMasterMessageTx tx in m_msgs_tx)
                tx.SetDefaultData();
        }

        /// <summary>
        /// With auto flush on, the slot's write message goes out now; otherwise only its flag is
        /// set. Repeated writes to one slot before Flush then become a single transfer of the
        /// latest data. Example: with AutoFlush false, setting InternalTemperatureHighLimit and
        /// then InternalTemperatureLowLimit marks slots 12 and 13, and Flush sends slot 12, then
        /// slot 13.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            else
                m_tx_flush_needed[idx] = true;
        }

        /// <summary>
        /// Reads ignore pending flags: with AutoFlush off, a getter returns what the transfer
        /// brings back, not a value that was set but not yet flushed.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Signed variant of the read path; the calling property narrows the int to sbyte.
        /// </summary>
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


        /// <summary>
        /// Sends pending slots in ascending index order and clears each flag only after its
        /// transfer. If a transfer throws, that slot and all later ones stay pending, so a later
        /// Flush retries them. With nothing pending, the call does nothing.
        /// </summary>
        public void Flush()
        {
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
        /// Turning this on stores true first and then flushes, so writes queued while it was off go
        /// out in slot order. Turning it off sends nothing. Setting true while already true still
        /// calls Flush, which then finds only what is pending.
        /// </summary>
        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            set
            {
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                    Flush();
            }
        }

    }

}

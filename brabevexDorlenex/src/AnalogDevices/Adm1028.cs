/*
 * Wraps a device at one I2C address and exposes its register fields as typed properties, using a
 * register description file found in a caller-given directory. The constructor builds a map and
 * master for that address, then __Init looks up nineteen register groups by field id and creates
 * one TX and one RX message for each group, indexed 0 to 18. Getters transfer the RX message from
 * the device and read one named field out of it. Setters write one field into the cached TX
 * message and either send it at once or, while AutoFlush is off, mark it pending for Flush.
 * Properties that pass the same index share one register group and one message pair.
 */
namespace brabevex.Dorlenex.AnalogDevices {
    using System;

    public class Adm1028
    {
        /// <summary>
        /// Holds the directory list and the address-to-file binding that the master below is built
        /// from.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Performs every bus transfer, both the reads in the getters and the writes from setters
        /// and Flush.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
        /// <summary>
        /// Address of the device; every message created in __InitMsgs is addressed with it.
        /// </summary>
        private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;

        /// <summary>
        /// One write message per register group, indexed as in __Init; each keeps the field values
        /// last set through this class, or the defaults from SetDefaultData.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Typed as the base message class so that a slot can hold either its own RX message or the
        /// TX message of the same index, which is what __InitMsgs stores when process_call is true.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;

        /// <summary>
        /// When true, each setter sends its TX message immediately; when false, writes only
        /// accumulate in m_msgs_tx until Flush or until AutoFlush is turned back on.
        /// </summary>
        private bool m_tx_auto_flush;
        /// <summary>
        /// One pending-write flag per message index, set by __TransferDataTx while auto flush is
        /// off and cleared by Flush after the message is sent.
        /// </summary>
        private bool[] m_tx_flush_needed;

        /// <summary>
        /// Building an instance talks to the device: __Init asks the master for the register groups
        /// of this address. It throws if a required field id is missing from the description file.
        /// </summary>
        public Adm1028(brabevex.I2cApi.DotNet.Board board,
            brabevex.I2cApi.DotNet.I2cAddress i2c_addr,
            string dorlenex_directory)
        {
            m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // The description file is registered for this address before the DorlenexMaster is built
            // from the map, and __Init later resolves its register groups through that master.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "adm1028.dorlenex");
            m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
            // The address must be stored before __Init runs, because __InitMsgs creates every
            // message with m_i2c_addr.
            m_i2c_addr = i2c_addr;

            // With this default, a freshly built object writes to the device on every property
            // set.
            m_tx_auto_flush = true;

            // Runs last, because it needs both the master and the address set above.
            __Init();
        }

        // Local Temperature Trip Point (WR)
        #region InternalTemperatureTripPoint

        public sbyte InternalTemperatureTripPoint
        {
            get
            {
                // In the default unchecked context the cast keeps only the low eight bits of the
                // int, so an in-range field such as -5 comes back as -5, while 200 would come back
                // as -56.
                return (sbyte)__GetValueInt(  0, "value__internal_temperature_trip_point");
            }
            set
            {
                             // The sbyte is widened to int, so a negative limit such as -10 is
                             // passed to set_DataAsInt as -10.
                             __SetValueInt(  0, "value__internal_temperature_trip_point", value);
            }
        }

        #endregion // InternalTemperatureTripPoint

        // External Temperature Trip Point (WR)
        #region RemoteTemperatureTripPoint

        public sbyte RemoteTemperatureTripPoint
        {
            get
            {
                return (sbyte)__GetValueInt(  1, "value__remote_temperature_trip_point");
            }
            set
            {
                             __SetValueInt(  1, "value__remote_temperature_trip_point", value);
            }
        }

        #endregion // RemoteTemperatureTripPoint

        // Default Local Temperature Trip Point (RO)
        #region DefaultInternalTemperatureTripPoint

        public sbyte DefaultInternalTemperatureTripPoint
        {
            get
            {
                // Read-only: no setter exists, but the getter still performs a full device
                // transfer on each access.
                return (sbyte)__GetValueInt(  2, "value__default_internal_temperature_trip_point");
            }
        }

        #endregion // DefaultInternalTemperatureTripPoint

        // Default External Temperature Trip Point (RO)
        #region DefaultRemoteTemperatureTripPoint

        public sbyte DefaultRemoteTemperatureTripPoint
        {
            get
            {
                return (sbyte)__GetValueInt(  3, "value__default_remote_temperature_trip_point");
            }
        }

        #endregion // DefaultRemoteTemperatureTripPoint

        // Fan Interface Value (WR)
        #region AnalogOutputFANSPD

        public double AnalogOutputFANSPD
        {
            get
            {
                // The raw field is divided by 102.0, so a raw 51 reads as 0.5 and a raw 204 reads
                // as 2.0.
                return __GetValueUInt(  4, "value__analog_outputfan_spd") / 102.0;
            }
            set
            {
                             // The inverse scaling truncates toward zero after multiplying: 1.5
                             // gives 153.0 and stores 153, while 0.99 gives 100.98 and stores 100.
                             // Reading back then yields 100 / 102.0, not 0.99.
                             __SetValueUInt(  4, "value__analog_outputfan_spd", (uint)(value * 102.0));
            }
        }

        #endregion // AnalogOutputFANSPD

        // External Temperature (RO)
        #region ExternalRemoteTemperatureValue

        public sbyte ExternalRemoteTemperatureValue
        {
            get
            {
                // Each read triggers a fresh transfer, so two successive reads can return
                // different temperatures.
                return (sbyte)__GetValueInt(  5, "value__externalremote_temperature_value");
            }
        }

        #endregion // ExternalRemoteTemperatureValue

        // Local Temperature (RO)
        #region InternalTemperatureValue

        public sbyte InternalTemperatureValue
        {
            get
            {
                return (sbyte)__GetValueInt(  6, "value__internal_temperature_value");
            }
        }

        #endregion // InternalTemperatureValue

        // External High Limit (WR)
        #region ExternalRemoteTemperatureHighLimit

        public sbyte ExternalRemoteTemperatureHighLimit
        {
            get
            {
                return (sbyte)__GetValueInt(  7, "value__externalremote_temperature_high_limit");
            }
            set
            {
                             __SetValueInt(  7, "value__externalremote_temperature_high_limit", value);
            }
        }

        #endregion // ExternalRemoteTemperatureHighLimit

        // External Low Limit (WR)
        #region ExternalRemoteTemperatureLowLimit

        public sbyte ExternalRemoteTemperatureLowLimit
        {
            get
            {
                return (sbyte)__GetValueInt(  8, "value__externalremote_temperature_low_limit");
            }
            set
            {
                             __SetValueInt(  8, "value__externalremote_temperature_low_limit", value);
            }
        }

        #endregion // ExternalRemoteTemperatureLowLimit

        // Local High Limit (WR)
        #region InternalTemperatureHighLimit

        public sbyte InternalTemperatureHighLimit
        {
            get
            {
                return (sbyte)__GetValueInt(  9, "value__internal_temperature_high_limit");
            }
            set
            {
                             __SetValueInt(  9, "value__internal_temperature_high_limit", value);
            }
        }

        #endregion // InternalTemperatureHighLimit

        // Local Low Limit (WR)
        #region InternalTemperatureLowLimit

        public sbyte InternalTemperatureLowLimit
        {
            get
            {
                return (sbyte)__GetValueInt( 10, "value__internal_temperature_low_limit");
            }
            set
            {
                             __SetValueInt( 10, "value__internal_temperature_low_limit", value);
            }
        }

        #endregion // InternalTemperatureLowLimit

        // Company ID (RO)
        #region CompanyID

        public byte CompanyID
        {
            get
            {
                // The uint field is narrowed to byte, keeping only its low eight bits.
                return (byte)__GetValueUInt( 11, "value__company_id");
            }
        }

        #endregion // CompanyID

        // Version/Revision (RO)
        #region Revision

        public byte Revision
        {
            get
            {
                // Revision and Version both use index 12 and differ only in the field id read.
                // Reading both costs two transfers, and the two fields may come from different
                // reads of the device.
                return (byte)__GetValueUInt( 12, "value__revision");
            }
        }

        #endregion // Revision

        #region Version

        public byte Version
        {
            get
            {
                // Same message as Revision, but a separate transfer is made for this read.
                return (byte)__GetValueUInt( 12, "value__version");
            }
        }

        #endregion // Version

        // Configuration (WR)
        #region ConfigurationSTART

        public ConfStartType ConfigurationSTART
        {
            get
            {
                // Index 13 is shared by six configuration properties, each a different field of
                // one register group. The enum cast does not check the value, so a raw value
                // outside the declared members still yields an unnamed enum value.
                return (ConfStartType)(byte)__GetValueUInt( 13, "value__configuration_start");
            }
            set
            {
                                    // The write sends the whole index-13 TX message, so the other
                                    // five configuration fields go out with the values last set
                                    // through this class or with the defaults, not with values
                                    // just read by a getter.
                                    __SetValueUInt( 13, "value__configuration_start", (byte)value);
            }
        }

        #endregion // ConfigurationSTART

        #region ConfigurationINTEnable

        public EnabledDisabledType ConfigurationINTEnable
        {
            get
            {
                return (EnabledDisabledType)(byte)__GetValueUInt( 13, "value__configuration_int_enable");
            }
            set
            {
                                    __SetValueUInt( 13, "value__configuration_int_enable", (byte)value);
            }
        }

        #endregion // ConfigurationINTEnable

        #region ConfigurationProgrammableThermLimitLock

        public ConfLockType ConfigurationProgrammableThermLimitLock
        {
            get
            {
                return (ConfLockType)(byte)__GetValueUInt( 13, "value__configuration_programmable_therm_limit_lock");
            }
            set
            {
                                    __SetValueUInt( 13, "value__configuration_programmable_therm_limit_lock", (byte)value);
            }
        }

        #endregion // ConfigurationProgrammableThermLimitLock

        #region ConfigurationSoftReset

        public ConfResetType ConfigurationSoftReset
        {
            get
            {
                return (ConfResetType)(byte)__GetValueUInt( 13, "value__configuration_soft_reset");
            }
            set
            {
                                    __SetValueUInt( 13, "value__configuration_soft_reset", (byte)value);
            }
        }

        #endregion // ConfigurationSoftReset

        #region ConfigurationFANOFF

        public ConfFanType ConfigurationFANOFF
        {
            get
            {
                return (ConfFanType)(byte)__GetValueUInt( 13, "value__configuration_fan_off");
            }
            set
            {
                                    __SetValueUInt( 13, "value__configuration_fan_off", (byte)value);
            }
        }

        #endregion // ConfigurationFANOFF

        #region ConfigurationGPIInvert

        public ConfInvertType ConfigurationGPIInvert
        {
            get
            {
                return (ConfInvertType)(byte)__GetValueUInt( 13, "value__configuration_gpi_invert");
            }
            set
            {
                                    __SetValueUInt( 13, "value__configuration_gpi_invert", (byte)value);
            }
        }

        #endregion // ConfigurationGPIInvert

        // Interrupt Status, alert and error are Clear on read (RO)
        #region InterruptStatusIntTempError

        public BoolType InterruptStatusIntTempError
        {
            get
            {
                // The RX message for index 14 was located by this "_r" field id in __Init. The
                // other status getters read their own fields out of the same register group.
                return (BoolType)(byte)__GetValueUInt( 14, "value__interrupt_status_int_temp_error_r");
            }
        }

        #endregion // InterruptStatusIntTempError

        #region InterruptStatusFlag1

        public BoolType InterruptStatusFlag1
        {
            get
            {
                return (BoolType)(byte)__GetValueUInt( 14, "value__interrupt_status_flag_1_r");
            }
        }

        #endregion // InterruptStatusFlag1

        #region InterruptStatusFlag2

        public BoolType InterruptStatusFlag2
        {
            get
            {
                return (BoolType)(byte)__GetValueUInt( 14, "value__interrupt_status_flag_2_r");
            }
        }

        #endregion // InterruptStatusFlag2

        #region InterruptStatusIntTHERM

        public BoolType InterruptStatusIntTHERM
        {
            get
            {
                return (BoolType)(byte)__GetValueUInt( 14, "value__interrupt_status_int_therm_r");
            }
        }

        #endregion // InterruptStatusIntTHERM

        #region InterruptStatusGPIInput

        public BoolType InterruptStatusGPIInput
        {
            get
            {
                // Unlike the other status fields, this one has no "_r" suffix and no write-only
                // counterpart below.
                return (BoolType)(byte)__GetValueUInt( 14, "value__interrupt_status_gpi_input");
            }
        }

        #endregion // InterruptStatusGPIInput

        #region InterruptStatusExtTempError

        public BoolType InterruptStatusExtTempError
        {
            get
            {
                return (BoolType)(byte)__GetValueUInt( 14, "value__interrupt_status_ext_temp_error_r");
            }
        }

        #endregion // InterruptStatusExtTempError

        #region InterruptStatusExtTHERM

        public BoolType InterruptStatusExtTHERM
        {
            get
            {
                return (BoolType)(byte)__GetValueUInt( 14, "value__interrupt_status_ext_therm_r");
            }
        }

        #endregion // InterruptStatusExtTHERM

        #region InterruptStatusExtDiodeFault

        public BoolType InterruptStatusExtDiodeFault
        {
            get
            {
                return (BoolType)(byte)__GetValueUInt( 14, "value__interrupt_status_ext_diode_fault_r");
            }
        }

        #endregion // InterruptStatusExtDiodeFault

        // Interrupt Status, alert and error are Clear on read
        #region InterruptStatusIntTempError

        public IrqStatusClearType InterruptStatusIntTempError__1
        {
            // Write-only counterpart that shares index 14 with the getters above. It writes a
            // field id without the "_r" suffix into the index-14 TX message, and any other __1
            // fields already set go out with it in the same transfer.
            set
            {
                                    __SetValueUInt( 14, "value__interrupt_status_int_temp_error", (byte)value);
            }
        }

        #endregion // InterruptStatusIntTempError

        #region InterruptStatusFlag1

        public IrqStatusFlagType InterruptStatusFlag1__1
        {
            set
            {
                                    // Takes IrqStatusFlagType rather than IrqStatusClearType, so 1
                                    // and 0 are written under the names SetTo1 and SetTo0.
                                    __SetValueUInt( 14, "value__interrupt_status_flag_1", (byte)value);
            }
        }

        #endregion // InterruptStatusFlag1

        #region InterruptStatusFlag2

        public IrqStatusFlagType InterruptStatusFlag2__1
        {
            set
            {
                                    __SetValueUInt( 14, "value__interrupt_status_flag_2", (byte)value);
            }
        }

        #endregion // InterruptStatusFlag2

        #region InterruptStatusIntTHERM

        public IrqStatusClearType InterruptStatusIntTHERM__1
        {
            set
            {
                                    __SetValueUInt( 14, "value__interrupt_status_int_therm", (byte)value);
            }
        }

        #endregion // InterruptStatusIntTHERM

        #region InterruptStatusExtTempError

        public IrqStatusClearType InterruptStatusExtTempError__1
        {
            set
            {
                                    __SetValueUInt( 14, "value__interrupt_status_ext_temp_error", (byte)value);
            }
        }

        #endregion // InterruptStatusExtTempError

        #region InterruptStatusExtTHERM

        public IrqStatusClearType InterruptStatusExtTHERM__1
        {
            set
            {
                                    __SetValueUInt( 14, "value__interrupt_status_ext_therm", (byte)value);
            }
        }

        #endregion // InterruptStatusExtTHERM

        #region InterruptStatusExtDiodeFault

        public IrqStatusClearType InterruptStatusExtDiodeFault__1
        {
            set
            {
                                    __SetValueUInt( 14, "value__interrupt_status_ext_diode_fault", (byte)value);
            }
        }

        #endregion // InterruptStatusExtDiodeFault

        // Interrupt Mask (WR)
        #region InterruptMaskIntTempError

        public IrqMaskType InterruptMaskIntTempError
        {
            get
            {
                // IrqMaskType is inverted relative to EnabledDisabledType: a raw 1 reads as
                // Disabled and a raw 0 reads as Enabled.
                return (IrqMaskType)(byte)__GetValueUInt( 15, "value__interrupt_mask_int_temp_error");
            }
            set
            {
                                    // The enum is narrowed to byte and then widened to uint, so
                                    // only the values 0 and 1 declared in IrqMaskType reach the
                                    // field, unless a cast enum value is passed.
                                    __SetValueUInt( 15, "value__interrupt_mask_int_temp_error", (byte)value);
            }
        }

        #endregion // InterruptMaskIntTempError

        #region InterruptMaskFlag1

        public IrqMaskType InterruptMaskFlag1
        {
            get
            {
                return (IrqMaskType)(byte)__GetValueUInt( 15, "value__interrupt_mask_flag_1");
            }
            set
            {
                                    __SetValueUInt( 15, "value__interrupt_mask_flag_1", (byte)value);
            }
        }

        #endregion // InterruptMaskFlag1

        #region InterruptMaskFlag2

        public IrqMaskType InterruptMaskFlag2
        {
            get
            {
                return (IrqMaskType)(byte)__GetValueUInt( 15, "value__interrupt_mask_flag_2");
            }
            set
            {
                                    __SetValueUInt( 15, "value__interrupt_mask_flag_2", (byte)value);
            }
        }

        #endregion // InterruptMaskFlag2

        #region InterruptMaskIntTHERM

        public IrqMaskType InterruptMaskIntTHERM
        {
            get
            {
                return (IrqMaskType)(byte)__GetValueUInt( 15, "value__interrupt_mask_int_therm");
            }
            set
            {
                                    __SetValueUInt( 15, "value__interrupt_mask_int_therm", (byte)value);
            }
        }

        #endregion // InterruptMaskIntTHERM

        #region InterruptMaskGPI

        public IrqMaskType InterruptMaskGPI
        {
            get
            {
                return (IrqMaskType)(byte)__GetValueUInt( 15, "value__interrupt_mask_gpi");
            }
            set
            {
                                    __SetValueUInt( 15, "value__interrupt_mask_gpi", (byte)value);
            }
        }

        #endregion // InterruptMaskGPI

        #region InterruptMaskExtTempError

        public IrqMaskType InterruptMaskExtTempError
        {
            get
            {
                return (IrqMaskType)(byte)__GetValueUInt( 15, "value__interrupt_mask_ext_temp_error");
            }
            set
            {
                                    __SetValueUInt( 15, "value__interrupt_mask_ext_temp_error", (byte)value);
            }
        }

        #endregion // InterruptMaskExtTempError

        #region InterruptMaskExtTHERM

        public IrqMaskType InterruptMaskExtTHERM
        {
            get
            {
                return (IrqMaskType)(byte)__GetValueUInt( 15, "value__interrupt_mask_ext_therm");
            }
            set
            {
                                    __SetValueUInt( 15, "value__interrupt_mask_ext_therm", (byte)value);
            }
        }

        #endregion // InterruptMaskExtTHERM

        #region InterruptMaskExtDiodeFault

        public IrqMaskType InterruptMaskExtDiodeFault
        {
            get
            {
                return (IrqMaskType)(byte)__GetValueUInt( 15, "value__interrupt_mask_ext_diode_fault");
            }
            set
            {
                                    __SetValueUInt( 15, "value__interrupt_mask_ext_diode_fault", (byte)value);
            }
        }

        #endregion // InterruptMaskExtDiodeFault

        // Remote Function Determination (WR)
        #region RemoteFunctionRRST

        public RemoteFctRstType RemoteFunctionRRST
        {
            get
            {
                // Index 16 holds both this field and RemoteFunctionROFF, so a set on either one
                // sends the cached value of the other.
                return (RemoteFctRstType)(byte)__GetValueUInt( 16, "value__remote_function_r_rst");
            }
            set
            {
                                    __SetValueUInt( 16, "value__remote_function_r_rst", (byte)value);
            }
        }

        #endregion // RemoteFunctionRRST

        #region RemoteFunctionROFF

        public EnabledDisabledType RemoteFunctionROFF
        {
            get
            {
                return (EnabledDisabledType)(byte)__GetValueUInt( 16, "value__remote_function_r_off");
            }
            set
            {
                                    __SetValueUInt( 16, "value__remote_function_r_off", (byte)value);
            }
        }

        #endregion // RemoteFunctionROFF

        // Alert Status (RO)
        #region AlertStatusExtTHERMAlert

        public BoolType AlertStatusExtTHERMAlert
        {
            get
            {
                // All three alert getters read index 17, and each read is a separate transfer.
                return (BoolType)(byte)__GetValueUInt( 17, "value__alert_status_ext_therm_alert");
            }
        }

        #endregion // AlertStatusExtTHERMAlert

        #region AlertStatusGPIAlert

        public BoolType AlertStatusGPIAlert
        {
            get
            {
                return (BoolType)(byte)__GetValueUInt( 17, "value__alert_status_gpi_alert");
            }
        }

        #endregion // AlertStatusGPIAlert

        #region AlertStatusIntTHERMAlert

        public BoolType AlertStatusIntTHERMAlert
        {
            get
            {
                return (BoolType)(byte)__GetValueUInt( 17, "value__alert_status_int_therm_alert");
            }
        }

        #endregion // AlertStatusIntTHERMAlert

        // Fan Speed Ramp (WR)
        #region FanSpeedRampEnable

        public EnabledDisabledType FanSpeedRampEnable
        {
            get
            {
                return (EnabledDisabledType)(byte)__GetValueUInt( 18, "value__fan_speed_ramp_enable");
            }
            set
            {
                                    __SetValueUInt( 18, "value__fan_speed_ramp_enable", (byte)value);
            }
        }

        #endregion // FanSpeedRampEnable

        #region FanSpeedRampRate

        public FanSpeedRampRateType FanSpeedRampRate
        {
            get
            {
                // FanSpeedRampRate and FanSpeedRampEnable share index 18, so setting one also
                // resends the cached value of the other.
                return (FanSpeedRampRateType)(byte)__GetValueUInt( 18, "value__fan_speed_ramp_rate");
            }
            set
            {
                                    __SetValueUInt( 18, "value__fan_speed_ramp_rate", (byte)value);
            }
        }

        #endregion // FanSpeedRampRate

        /// <summary>
        /// Fills slot idx of both message arrays from the register group that contains field id.
        /// The idx value is the same one the properties pass to the get and set helpers.
        /// </summary>
        private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups,
            int idx, string id, bool process_call)
        {
            // Any field of a group can find it; __Init passes the first field that each property
            // group uses.
            int index = value_groups.FindIndexById(id);
            // A missing id means the loaded description file does not define that field, and
            // construction stops with this exception.
            if (index == -1)
            {
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }
            m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(
                m_i2c_addr, value_groups[index]);

            // Every call in __Init passes false, so each index has separate RX and TX messages
            // built from the same group.
            if (!process_call)
            {
                m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(
                    m_i2c_addr, value_groups[index]);
            }
            else
            {
                // With process_call true, the read and the write would use one shared message
                // object.
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

        private void __Init()
        {
            // Retrieve list of register definitions from device
            brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // The size 19 must match the highest index used, 18, plus one. Adding a register group
            // needs a larger size here in all three arrays and another __InitMsgs call.
            m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[19];
            m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[19];
            m_tx_flush_needed = new bool[19];

            // Specify which registers to use for TX and RX (may be the same)
            //      Register                         TX  RX  PC
            __InitMsgs(value_groups , 0, "value__internal_temperature_trip_point", false);
            // Each call binds one index to one group, and the index must match the constant used
            // by the properties of that group.
            __InitMsgs(value_groups , 1, "value__remote_temperature_trip_point", false);
            __InitMsgs(value_groups , 2, "value__default_internal_temperature_trip_point", false);
            __InitMsgs(value_groups , 3, "value__default_remote_temperature_trip_point", false);
            __InitMsgs(value_groups , 4, "value__analog_outputfan_spd", false);
            __InitMsgs(value_groups , 5, "value__externalremote_temperature_value", false);
            __InitMsgs(value_groups , 6, "value__internal_temperature_value", false);
            __InitMsgs(value_groups , 7, "value__externalremote_temperature_high_limit", false);
            __InitMsgs(value_groups , 8, "value__externalremote_temperature_low_limit", false);
            __InitMsgs(value_groups , 9, "value__internal_temperature_high_limit", false);
            __InitMsgs(value_groups , 10, "value__internal_temperature_low_limit", false);
            __InitMsgs(value_groups , 11, "value__company_id", false);
            __InitMsgs(value_groups , 12, "value__revision", false);
            __InitMsgs(value_groups , 13, "value__configuration_start", false);
            // Index 14 is located by a read-side "_r" id, while the __1 setters write ids without
            // that suffix into the TX message of the same group.
            __InitMsgs(value_groups , 14, "value__interrupt_status_int_temp_error_r", false);
            __InitMsgs(value_groups , 15, "value__interrupt_mask_int_temp_error", false);
            __InitMsgs(value_groups , 16, "value__remote_function_r_rst", false);
            __InitMsgs(value_groups , 17, "value__alert_status_ext_therm_alert", false);
            __InitMsgs(value_groups , 18, "value__fan_speed_ramp_enable", false);

            // Set the default data in TX messages so that they don't
            // overwrite registers not used by this library.
            foreach (brabevex.I2cApi.DotNet.DorlenexMasterMessageTx msg in m_msgs_tx)
            {
                // This runs before any setter, so the first write to one field of a group sends
                // defaults for its sibling fields.
                msg.SetDefaultData();
            }
        }

        /// <summary>
        /// Auto flush on means the transfer happens now. Auto flush off means only the pending flag
        /// is set, so repeated sets to one index while off collapse into a single later transfer
        /// that carries the latest values.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
            {
                // If this transfer throws, the exception reaches the property setter's caller and
                // no pending flag is recorded.
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                m_tx_flush_needed[idx] = true;
            }
        }

        /// <summary>
        /// Always reads from the device first and then extracts the field, so there is no caching
        /// between property reads.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// Updates only the cached TX message, then leaves the choice of sending now or later to
        /// __TransferDataTx.
        /// </summary>
        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Same as __GetValueUInt but with a signed field accessor, used by the temperature and
        /// limit properties.
        /// </summary>
        private int __GetValueInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsInt(id);
        }

        /// <summary>
        /// Signed counterpart of __SetValueUInt, with the same send-now-or-defer behaviour.
        /// </summary>
        private void __SetValueInt(int idx, string id, int value)
        {
            m_msgs_tx[idx].set_DataAsInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Sends each pending TX message in index order, 0 to 18, and clears its flag only after
        /// its transfer returns. If a transfer throws, that index and any later pending ones stay
        /// flagged for the next call. With nothing pending, no transfer is made.
        /// </summary>
        public void Flush()
        {
            for (int i = 0; i < m_tx_flush_needed.Length; ++i)
            {
                if (m_tx_flush_needed[i])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <summary>
        /// Turning this off only stops immediate writes. Turning it on also sends everything that
        /// is pending, so values set while it was off reach the device at that moment.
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
                // Setting true while already true still calls Flush, which does nothing when no
                // flags are set.
                if (m_tx_auto_flush)
                {
                    Flush();
                }
            }
        }

        /// <summary>
        /// True is 1 and False is 0; any other raw byte read into this type becomes an unnamed
        /// value.
        /// </summary>
        public enum BoolType : byte {
            True = 1,
            False = 0,
        }

        /// <summary>
        /// The raw 1 is named Floating and the raw 0 is named DrivenLow.
        /// </summary>
        public enum ConfFanType : byte {
            Floating = 1,
            DrivenLow = 0,
        }

        public enum ConfInvertType : byte {
            Inverted = 1,
            Unmodified = 0,
        }

        public enum ConfLockType : byte {
            Lock = 1,
            Unmodified = 0,
        }

        public enum ConfResetType : byte {
            Reset = 1,
            Unmodified = 0,
        }

        /// <summary>
        /// The raw 1 is named Startup and the raw 0 is named Standby.
        /// </summary>
        public enum ConfStartType : byte {
            Startup = 1,
            Standby = 0,
        }

        public enum EnabledDisabledType : byte {
            Enabled = 1,
            Disabled = 0,
        }

        /// <summary>
        /// Members 0 to 3 are written as the raw byte. A device value above 3 reads back as an
        /// unnamed enum value, because the getter casts without checking.
        /// </summary>
        public enum FanSpeedRampRateType : byte {
            CountRate10S = 0,
            CountRate025S = 1,
            CountRate0125S = 2,
            CountRate00625S = 3,
        }

        /// <summary>
        /// The polarity is the reverse of EnabledDisabledType, so one of these values cannot be
        /// substituted for the other by numeric value.
        /// </summary>
        public enum IrqMaskType : byte {
            Disabled = 1,
            Enabled = 0,
        }

        /// <summary>
        /// Only 1 (Clear) and 0 (Unmodified) are named. These are the values the write-only status
        /// properties send.
        /// </summary>
        public enum IrqStatusClearType : byte {
            Clear = 1,
            Unmodified = 0,
        }

        public enum IrqStatusFlagType : byte {
            SetTo1 = 1,
            SetTo0 = 0,
        }

        /// <summary>
        /// The raw 1 is named RRSTPulsingFor125Us and the raw 0 is named RRSTNoPulsing.
        /// </summary>
        public enum RemoteFctRstType : byte {
            RRSTPulsingFor125Us = 1,
            RRSTNoPulsing = 0,
        }
    }
}

/*
 * Gives typed access to the values of one device at one I2C address, built from the
 * "max6660.dorlenex" file. Each value group gets a numbered slot holding a tx message and a
 * separate rx message, and properties that share a slot number read or write different named
 * fields of the same message. A getter transfers the rx message and then pulls its field. A setter
 * writes its field into the tx message and then either sends it at once or, when AutoFlush is off,
 * only flags the slot for Flush. The constructor must set the master and address before __Init
 * builds the slots.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.Maxim
{

    public class Max6660
    {

        /// <summary>
        /// Owned by this instance alone: it lists only the given directory and maps only m_i2c_addr
        /// to its file, so the master built from it gets that single address-to-file entry.
        /// </summary>
        DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Every transfer in this class goes through TransferData on this object: each get, each
        /// immediate set or trigger, and Flush.
        /// </summary>
        DorlenexMaster m_dorlenex_master;
        /// <summary>
        /// Passed to GetValueGroups and to every message constructor, so all slots target this one
        /// address.
        /// </summary>
        brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
        /// <summary>
        /// Indexed by the slot numbers the properties pass (0 to 19 here). One message per value
        /// group, shared by every property that names a field of that group.
        /// </summary>
        DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Same indices as m_msgs_tx. It is typed as the base DorlenexMasterMessage so a slot can
        /// hold the tx object itself when process_call is true. Every call in __Init passes false,
        /// so each slot here is a separate rx object and reads never touch tx contents.
        /// </summary>
        DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// True sends each set or trigger at once. False only marks m_tx_flush_needed. The
        /// constructor starts it as true.
        /// </summary>
        bool m_tx_auto_flush;
        /// <summary>
        /// Parallel to m_msgs_tx. True means that slot was set or triggered since its last send and
        /// Flush will transfer it.
        /// </summary>
        bool[] m_tx_flush_needed;

        /// <summary>
        /// Builds a private DorlenexMap that knows only this address and "max6660.dorlenex" from the given
        /// directory, then builds all messages. Throws from __Init if the file lacks any of the
        /// expected value groups.
        /// </summary>
        public Max6660(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "max6660.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;
            // Must run last: __Init needs m_dorlenex_master and m_i2c_addr already set.
            __Init();
        }

        // value__remote_temperature
        //
        // Function
        //    Remote Temperature Measurement
        //
        // Address
        //    0
        //
        public double RemoteTemperature
        {
            // Reads the signed raw field and divides by 8.0, so each count is one eighth. A raw
            // 200 gives 25.0 and a raw -16 gives -2.0.
            get { return (__GetValueInt(0, "value__remote_temperature")) / 8.0; }
        }


        // value__status_overheat
        //
        // Function
        //    Status Overheat Fan Driver
        //
        // Address
        //    1
        //
        public StatusOverheatType StatusOverheat
        {
            // Each status getter transfers slot 1 again before pulling its own field, so reading
            // several flags costs several transfers and the flags may come from different reads. A
            // raw value other than 0 or 1 casts to an unnamed enum value instead of failing.
            get { return (StatusOverheatType)__GetValueUInt(1, "value__status_overheat"); }
        }
        public enum StatusOverheatType : byte {
            FanDriverOverheated = 1,
            FanDriverNotOverheated = 0,
        };

        // value__status_alert
        //
        // Function
        //    Status Alert
        //
        // Address
        //    1
        //
        public StatusAlertType StatusALERT
        {
            get { return (StatusAlertType)__GetValueUInt(1, "value__status_alert"); }
        }
        public enum StatusAlertType : byte {
            ALERTActivated = 1,
            ALERTNotActivated = 0,
        };

        // value__status_fan_driver_full_scale
        //
        // Function
        //    Status Fan Driver Full-Scale
        //
        // Address
        //    1
        //
        public StatusScaleType StatusFanDriverFullScale
        {
            get { return (StatusScaleType)__GetValueUInt(1, "value__status_fan_driver_full_scale"); }
        }
        public enum StatusScaleType : byte {
            FanDriverFullScale = 1,
            FanDriverNotFullScale = 0,
        };

        // value__status_remote_high
        //
        // Function
        //    Status Remote High
        //
        // Address
        //    1
        //
        public StatusRemoteHighType StatusRemoteHigh
        {
            get { return (StatusRemoteHighType)__GetValueUInt(1, "value__status_remote_high"); }
        }
        public enum StatusRemoteHighType : byte {
            RemoteJunctionTemperatureExceeded = 1,
            RemoteJunctionTemperatureNotExceeded = 0,
        };

        // value__status_remote_low
        //
        // Function
        //    Status Remote Low
        //
        // Address
        //    1
        //
        public StatusRemoteLowType StatusRemoteLow
        {
            get { return (StatusRemoteLowType)__GetValueUInt(1, "value__status_remote_low"); }
        }
        public enum StatusRemoteLowType : byte {
            RemoteJunctionTemperatureLower = 1,
            RemoteJunctionTemperatureNotLower = 0,
        };

        // value__status_diode_open
        //
        // Function
        //    Status Remote Junction Temperature Open
        //
        // Address
        //    1
        //
        public StatusOpenType StatusDiodeOpen
        {
            get { return (StatusOpenType)__GetValueUInt(1, "value__status_diode_open"); }
        }
        public enum StatusOpenType : byte {
            RemoteJunctionDiodeOpen = 1,
            RemoteJunctionDiodeOK = 0,
        };

        // value__status_overt
        //
        // Function
        //    Status OVERT
        //
        // Address
        //    1
        //
        public StatusOvertType StatusOVERT
        {
            get { return (StatusOvertType)__GetValueUInt(1, "value__status_overt"); }
        }
        public enum StatusOvertType : byte {
            OVERTActivated = 1,
            OVERTNotActivated = 0,
        };

        // value__status_fan_failure
        //
        // Function
        //    Status Fan Failure
        //
        // Address
        //    1
        //
        public StatusFanFailureType StatusFanFailure
        {
            get { return (StatusFanFailureType)__GetValueUInt(1, "value__status_fan_failure"); }
        }
        public enum StatusFanFailureType : byte {
            FanTachometerCountLimitExceeded = 1,
            FanTachometerCountLimitNotExceeded = 0,
        };

        // value__configuration_alert_mask
        //
        // Function
        //    Configuration Register ALERT Mask
        //
        // Address
        //    2
        //
        public ConfigMaskType ConfigurationALERTMASK
        {
            // All slot-2 fields live in one tx message. A set writes only the named field and then
            // sends the whole message, so the other configuration fields go out with whatever the
            // tx message already holds: the defaults from __Init or earlier sets through this
            // object, not values read back from the device.
            get { return (ConfigMaskType)__GetValueUInt(2, "value__configuration_alert_mask"); }
            set { __SetValueUInt(2, "value__configuration_alert_mask", (uint)value); }
        }
        public enum ConfigMaskType : byte {
            ALERTMasked = 1,
            ALERTNotMasked = 0,
        };

        // value__configuration_runstop
        //
        // Function
        //    Configuration Register RUN/STOP*
        //
        // Address
        //    2
        //
        public ConfigRunType ConfigurationRUNSTOP
        {
            get { return (ConfigRunType)__GetValueUInt(2, "value__configuration_runstop"); }
            set { __SetValueUInt(2, "value__configuration_runstop", (uint)value); }
        }
        public enum ConfigRunType : byte {
            Standby = 1,
            Autoconvert = 0,
        };

        // value__configuration_overt_polarity
        //
        // Function
        //    Configuration Register OVERT Polarity
        //
        // Address
        //    2
        //
        public ConfigPolType ConfigurationOVERTPolarity
        {
            get { return (ConfigPolType)__GetValueUInt(2, "value__configuration_overt_polarity"); }
            set { __SetValueUInt(2, "value__configuration_overt_polarity", (uint)value); }
        }
        public enum ConfigPolType : byte {
            ActiveHigh = 1,
            ActiveLow = 0,
        };

        // value__configuration_write_protect
        //
        // Function
        //    Configuration Register Write Protect
        //
        // Address
        //    2
        //
        public ConfigWpType ConfigurationWriteProtect
        {
            get { return (ConfigWpType)__GetValueUInt(2, "value__configuration_write_protect"); }
            set { __SetValueUInt(2, "value__configuration_write_protect", (uint)value); }
        }
        public enum ConfigWpType : byte {
            WriteProtectEnabled = 1,
            WriteProtectDisabled = 0,
        };

        // value__configuration_thermal_closed__open_loop
        //
        // Function
        //    Configuration Register Thermal Loop Closed/Open Configuration
        //
        // Address
        //    2
        //
        public ConfigThermalLoopType ConfigurationThermalClosedOpenLoop
        {
            get { return (ConfigThermalLoopType)__GetValueUInt(2, "value__configuration_thermal_closed__open_loop"); }
            set { __SetValueUInt(2, "value__configuration_thermal_closed__open_loop", (uint)value); }
        }
        public enum ConfigThermalLoopType : byte {
            ThermalLoopOpen = 1,
            ThermalLoopClose = 0,
        };

        // value__configuration_overt_input_inhibit
        //
        // Function
        //    Configuration Register OVERT Input Inhibit
        //
        // Address
        //    2
        //
        public ConfigOvertType ConfigurationOVERTInputInhibit
        {
            get { return (ConfigOvertType)__GetValueUInt(2, "value__configuration_overt_input_inhibit"); }
            set { __SetValueUInt(2, "value__configuration_overt_input_inhibit", (uint)value); }
        }
        public enum ConfigOvertType : byte {
            OVERTMasked = 1,
            OVERTNotMasked = 0,
        };

        // value__configuration_mask_overt_output
        //
        // Function
        //    Configuration Register Mask OVERT Output
        //
        // Address
        //    2
        //
        public ConfigOvertType ConfigurationMaskOVERTOutput
        {
            // Reuses ConfigOvertType from ConfigurationOVERTInputInhibit, so raw 1 and 0 carry the
            // same member names in both properties.
            get { return (ConfigOvertType)__GetValueUInt(2, "value__configuration_mask_overt_output"); }
            set { __SetValueUInt(2, "value__configuration_mask_overt_output", (uint)value); }
        }

        // value__configuration_alert_clear_mode
        //
        // Function
        //    Configuration Register ALERT Clear Mode
        //
        // Address
        //    2
        //
        public ConfigAlertClearType ConfigurationALERTClearMode
        {
            get { return (ConfigAlertClearType)__GetValueUInt(2, "value__configuration_alert_clear_mode"); }
            set { __SetValueUInt(2, "value__configuration_alert_clear_mode", (uint)value); }
        }
        public enum ConfigAlertClearType : byte {
            ReadingStatusRegisterClearsALERT = 1,
            ReadingStatusRegisterDoesNotClearALERT = 0,
        };

        // value__fanconversion_rate
        //
        // Function
        //    FAN Configuration Conversion Rate
        //
        // Address
        //    3
        //
        public FcrType FanConversionRate
        {
            // FcrType names raw values 0 to 6. A read of 7 or more yields an unnamed FcrType
            // rather than an error, and a set passes the enum's number straight through as uint.
            get { return (FcrType)__GetValueUInt(3, "value__fanconversion_rate"); }
            set { __SetValueUInt(3, "value__fanconversion_rate", (uint)value); }
        }
        public enum FcrType : byte {
            Value_0_0625 = 0,
            Value_0_125 = 1,
            Value_0_25 = 2,
            Value_0_5 = 3,
            Value_1 = 4,
            Value_2 = 5,
            Value_4 = 6,
        };

        // value__remote_t_high
        //
        // Function
        //    Remote Temperature THIGH Limit
        //
        // Address
        //    4
        //
        public sbyte RemoteTHIGH
        {
            // In the default unchecked context, the (sbyte) cast keeps only the low 8 bits, so an
            // int from get_DataAsInt outside -128..127 wraps; 200 becomes -56. The setter widens
            // the sbyte to int, so -5 is written as -5.
            get { return (sbyte)__GetValueInt(4, "value__remote_t_high"); }
            set { __SetValueInt(4, "value__remote_t_high", value); }
        }

        // value__remote_t_low
        //
        // Function
        //    Remote Temperature TLOW Limit
        //
        // Address
        //    5
        //
        public sbyte RemoteTLOW
        {
            get { return (sbyte)__GetValueInt(5, "value__remote_t_low"); }
            set { __SetValueInt(5, "value__remote_t_low", value); }
        }

        // value__remote_t_max
        //
        // Function
        //    Remote Temperature TMAX Limit
        //
        // Address
        //    6
        //
        public sbyte RemoteTMAX
        {
            get { return (sbyte)__GetValueInt(6, "value__remote_t_max"); }
            set { __SetValueInt(6, "value__remote_t_max", value); }
        }

        // value__remote_t_hyst
        //
        // Function
        //    Remote Temperature THYST Limit
        //
        // Address
        //    7
        //
        public sbyte RemoteTHYST
        {
            get { return (sbyte)__GetValueInt(7, "value__remote_t_hyst"); }
            set { __SetValueInt(7, "value__remote_t_hyst", value); }
        }

        // value__oneshot_temperature_conversion
        //
        // Function
        //    One Shot Temperature Conversion
        //
        // Address
        //    8
        //
        public void OneShotTemperatureConversion()
        {
            // Sends the slot-8 tx message with no field changed, so it goes out as SetDefaultData
            // left it in __Init. With AutoFlush off, repeated calls before Flush collapse into one
            // transfer.
            __TriggerValueEmpty(8);
        }

        // value__software_por
        //
        // Function
        //    Software Power-On Reset
        //
        // Address
        //    9
        //
        public void SoftwarePOR()
        {
            // Same path as OneShotTemperatureConversion but on slot 9. With AutoFlush off, nothing
            // is sent until Flush runs or AutoFlush is set to true.
            __TriggerValueEmpty(9);
        }

        // value__fancontrol_threshold_temperature_t_fan
        //
        // Function
        //    Fan Control Threshold Temperature FAN_OFF>T FAN_ON
        //
        // Address
        //    10
        //
        public sbyte FanControlThresholdTemperatureTFAN
        {
            get { return (sbyte)__GetValueInt(10, "value__fancontrol_threshold_temperature_t_fan"); }
            set { __SetValueInt(10, "value__fancontrol_threshold_temperature_t_fan", value); }
        }

        // value__fanspeed_control
        //
        // Function
        //    Fan Speed Control
        //
        // Address
        //    11
        //
        public byte FanSpeedControl
        {
            // The unsigned field is cast to byte, so only the low 8 bits survive; a raw 300 would
            // read as 44.
            get { return (byte)__GetValueUInt(11, "value__fanspeed_control"); }
            set { __SetValueUInt(11, "value__fanspeed_control", value); }
        }

        // value__fan_gain
        //
        // Function
        //    Fan Gain
        //
        // Address
        //    12
        //
        public byte FanGain
        {
            // FanGain, SMBusTimeout, FanFeedbackMode and FanDriverMode all use slot 12. __Init
            // located that group through the value__fan_gain id, and the other three ids are
            // looked up inside that same message, so setting one resends the current values of all
            // four.
            get { return (byte)__GetValueUInt(12, "value__fan_gain"); }
            set { __SetValueUInt(12, "value__fan_gain", value); }
        }

        // value__smbus_timeout
        //
        // Function
        //    FAN_gain SMBus Timeout
        //
        // Address
        //    12
        //
        public FanGainSmbusType SMBusTimeout
        {
            get { return (FanGainSmbusType)__GetValueUInt(12, "value__smbus_timeout"); }
            set { __SetValueUInt(12, "value__smbus_timeout", (uint)value); }
        }
        public enum FanGainSmbusType : byte {
            Disabled = 1,
            Enabled = 0,
        };

        // value__fan_feedback_mode
        //
        // Function
        //    FAN_gain Feedback Mode
        //
        // Address
        //    12
        //
        public FanGainFeedbackType FanFeedbackMode
        {
            get { return (FanGainFeedbackType)__GetValueUInt(12, "value__fan_feedback_mode"); }
            set { __SetValueUInt(12, "value__fan_feedback_mode", (uint)value); }
        }
        public enum FanGainFeedbackType : byte {
            DriverCurrentSensing = 1,
            TachometerFeedback = 0,
        };

        // value__fan_driver_mode
        //
        // Function
        //    Fan_gain Fan Driver Mode
        //
        // Address
        //    12
        //
        public FanGainModeType FanDriverMode
        {
            get { return (FanGainModeType)__GetValueUInt(12, "value__fan_driver_mode"); }
            set { __SetValueUInt(12, "value__fan_driver_mode", (uint)value); }
        }
        public enum FanGainModeType : byte {
            OpenLoopEnabled = 1,
            OpenLoopDisabled = 0,
        };

        // value__fan_tachometer_count
        //
        // Function
        //    Fan Tachometer Count
        //
        // Address
        //    13
        //
        public byte FanTachometerCount
        {
            get { return (byte)__GetValueUInt(13, "value__fan_tachometer_count"); }
        }

        // value__fan_tachometer_count_limit
        //
        // Function
        //    Fan Tachometer Count Limit
        //
        // Address
        //    14
        //
        public byte FanTachometerCountLimit
        {
            get { return (byte)__GetValueUInt(14, "value__fan_tachometer_count_limit"); }
            set { __SetValueUInt(14, "value__fan_tachometer_count_limit", value); }
        }

        // value__fan_count_divisor
        //
        // Function
        //    Fan Count Divisor
        //
        // Address
        //    15
        //
        public byte FanCountDivisor
        {
            get { return (byte)__GetValueUInt(15, "value__fan_count_divisor"); }
            set { __SetValueUInt(15, "value__fan_count_divisor", value); }
        }

        // value__fullscale
        //
        // Function
        //    Full-Scale
        //
        // Address
        //    16
        //
        public byte FullScale
        {
            get { return (byte)__GetValueUInt(16, "value__fullscale"); }
            set { __SetValueUInt(16, "value__fullscale", value); }
        }

        // value__mode_parasitic_resistance_cancellation
        //
        // Function
        //    Mode register Parasitic Resistance Cancellation
        //
        // Address
        //    17
        //
        public ModePrcType ModeParasiticResistanceCancellation
        {
            get { return (ModePrcType)__GetValueUInt(17, "value__mode_parasitic_resistance_cancellation"); }
            set { __SetValueUInt(17, "value__mode_parasitic_resistance_cancellation", (uint)value); }
        }
        public enum ModePrcType : byte {
            Enabled = 1,
            Disabled = 0,
        };

        // value__mode_adc_gain
        //
        // Function
        //    Mode register ADC Gain
        //
        // Address
        //    17
        //
        public double ModeADCGain
        {
            // Stored in half steps. The getter divides the raw int by 2.0, and the setter
            // multiplies by 2 and truncates toward zero. So 1.5 is written as 3, but 1.25 becomes
            // (int)2.5 = 2 and reads back as 1.0.
            get { return (__GetValueInt(17, "value__mode_adc_gain")) / 2.0; }
            set { __SetValueInt(17, "value__mode_adc_gain", (int)(value * 2)); }
        }

        // value__device_id
        //
        // Function
        //    Device ID
        //
        // Address
        //    18
        //
        public byte DeviceID
        {
            get { return (byte)__GetValueUInt(18, "value__device_id"); }
        }

        // value__manufacturer_id
        //
        // Function
        //    Manufacturer ID
        //
        // Address
        //    19
        //
        public byte ManufacturerID
        {
            get { return (byte)__GetValueUInt(19, "value__manufacturer_id"); }
        }


        /// <summary>
        /// Finds a value group by id and builds both messages for slot idx from it. The id only
        /// locates the group; properties sharing idx later read other named fields of that same
        /// group.
        /// </summary>
        void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int vg_idx = value_groups.FindIndexById(id);
            // An id missing from the DORLENEX file means the file does not match this class, so
            // construction stops here.
            if (vg_idx == -1)
            {
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            }
            

            // The tx message is always a new object. With process_call true, the rx slot would
            // reuse this very object, so reads and writes would share one buffer.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[vg_idx]);
            if (!process_call)
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[vg_idx]);
            }
            else
            {
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }

        }

        // Initialize the DORLENEX message containers for all the rx/tx DORLENEX messages
        void __Init()
        {
            // Fetched once; all 20 slots are built from this one collection for this address.
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // Size 20 must cover every slot number used by the properties and by the calls below
            // (0 to 19). Adding a value group means growing all three arrays together.
            m_msgs_tx = new DorlenexMasterMessageTx[20];
            m_msgs_rx = new DorlenexMasterMessage[20];
            m_tx_flush_needed = new bool[20];

            // Each idx must match the number its properties pass; a wrong pairing makes a property
            // read or write a different message. The first id the file lacks throws, and the
            // constructor fails with it.
            __InitMsgs(value_groups, 0, "value__remote_temperature", false);
            __InitMsgs(value_groups, 1, "value__status_overheat", false);
            __InitMsgs(value_groups, 2, "value__configuration_alert_mask", false);
            __InitMsgs(value_groups, 3, "value__fanconversion_rate", false);
            __InitMsgs(value_groups, 4, "value__remote_t_high", false);
            __InitMsgs(value_groups, 5, "value__remote_t_low", false);
            __InitMsgs(value_groups, 6, "value__remote_t_max", false);
            __InitMsgs(value_groups, 7, "value__remote_t_hyst", false);
            __InitMsgs(value_groups, 8, "value__oneshot_temperature_conversion", false);
            __InitMsgs(value_groups, 9, "value__software_por", false);
            __InitMsgs(value_groups, 10, "value__fancontrol_threshold_temperature_t_fan", false);
            __InitMsgs(value_groups, 11, "value__fanspeed_control", false);
            __InitMsgs(value_groups, 12, "value__fan_gain", false);
            __InitMsgs(value_groups, 13, "value__fan_tachometer_count", false);
            __InitMsgs(value_groups, 14, "value__fan_tachometer_count_limit", false);
            __InitMsgs(value_groups, 15, "value__fan_count_divisor", false);
            __InitMsgs(value_groups, 16, "value__fullscale", false);
            __InitMsgs(value_groups, 17, "value__mode_parasitic_resistance_cancellation", false);
            __InitMsgs(value_groups, 18, "value__device_id", false);
            __InitMsgs(value_groups, 19, "value__manufacturer_id", false);


            // No entry is null here, because every slot was filled above or an exception already
            // left __Init. Loading defaults means the first set on a slot sends the file defaults
            // for every field it does not name.
            foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
            {
                msg.SetDefaultData();
            }
        }

        void __TransferDataTx(int idx)
        {
            // Immediate mode sends now. Deferred mode only flags the slot, so several sets to one
            // slot before Flush go out once, with all their fields combined.
            if (m_tx_auto_flush)
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                m_tx_flush_needed[idx] = true;
            }
        }

        uint __GetValueUInt(int idx, string id)
        {
            // Reads ignore AutoFlush. A deferred set has not been sent yet, so the value returned
            // here is what the rx transfer brings back, not the pending value.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        void __SetValueUInt(int idx, string id, uint value)
        {
            // The field is written into the tx message first, so both an immediate transfer and a
            // later Flush send the new value.
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        int __GetValueInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsInt(id);
        }

        void __SetValueInt(int idx, string id, int value)
        {
            m_msgs_tx[idx].set_DataAsInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Acts like a set that writes no field: the slot's message goes out, or is flagged, with
        /// its current contents.
        /// </summary>
        void __TriggerValueEmpty(int idx)
        {
            __TransferDataTx(idx);
        }

        public void Flush()
        {
            // Walks slots in index order, so with deferred writes to slots 4 and 2, slot 2 is sent
            // first. Each flag is cleared only after its transfer returns. If TransferData throws,
            // that slot and all later ones stay flagged for the next Flush.
            for (int idx = 0; idx < m_tx_flush_needed.Length; idx++)
            {
                if (m_tx_flush_needed[idx])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                    m_tx_flush_needed[idx] = false;
                }
            }
        }

        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            set
            {
                // Turning it on sends every pending slot at once. Turning it off sends nothing and
                // only makes later sets and triggers wait for Flush.
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                {
                    Flush();
                }
            }
        }


    }
}

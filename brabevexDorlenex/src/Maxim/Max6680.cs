/*
 * Wraps the device at one I2C address through the "max6680.dorlenex" file and gives it 18 numbered
 * slots, each with a tx message and its own rx message. Getters transfer their slot's rx message
 * and decode one named field. Setters and triggers change the tx message and then either send it
 * at once or leave it for Flush, depending on AutoFlush. Several properties name fields inside one
 * shared slot, so a write to one of them resends that whole message.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.Maxim
{

    public class Max6680
    {

        /// <summary>
        /// Private to this instance: it registers only the given directory and the max6680 file for
        /// m_i2c_addr.
        /// </summary>
        DorlenexMap m_dorlenex_map;
        DorlenexMaster m_dorlenex_master;
        brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
        DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Holds the read side of slots 0 to 17. Each is a separate rx object, because every
        /// __InitMsgs call below passes process_call false.
        /// </summary>
        DorlenexMasterMessage[] m_msgs_rx;
        bool m_tx_auto_flush;
        /// <summary>
        /// One flag per tx slot. Deferred sets and triggers set it, and Flush clears it.
        /// </summary>
        bool[] m_tx_flush_needed;

        /// <summary>
        /// Uses "max6680.dorlenex" from the given directory. It throws during __Init if any expected
        /// value group is missing from that file.
        /// </summary>
        public Max6680(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "max6680.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;
            // Must come after the assignments above, because __InitMsgs reads m_i2c_addr and
            // __Init calls m_dorlenex_master; calling it earlier would use an unset address and
            // master.
            __Init();
        }

        // value__internal_temperature
        //
        // Function
        //    Internal Temperature
        //
        // Address
        //    0
        //
        public TempType InternalTemperature
        {
            // TempType names only DiodeFault (-128). Every other reading is an unnamed TempType
            // whose underlying sbyte is the raw value, so callers cast it with (sbyte) to get the
            // number; a raw 25 gives (sbyte)result == 25. The int-to-enum conversion keeps only
            // the low 8 bits.
            get { return (TempType)(__GetValueInt(0, "value__internal_temperature")); }
        }
        public enum TempType : sbyte {
            DiodeFault = -128,
        };

        // value__external_temperature
        //
        // Function
        //    External Temperature
        //
        // Address
        //    1
        //
        public TempType ExternalTemperature
        {
            // Decoded the same way as InternalTemperature, but from slot 1 with its own transfer,
            // so the two readings come from separate reads.
            get { return (TempType)(__GetValueInt(1, "value__external_temperature")); }
        }


        // value__status_busy
        //
        // Function
        //    Status BUSY
        //
        // Address
        //    2
        //
        public StatusBusyType StatusBUSY
        {
            // All eight status getters use slot 2. __Init found that group by the
            // value__status_busy id, and the other seven ids are looked up inside that same
            // message. Each getter transfers again, so flags read one after another may come from
            // different reads.
            get { return (StatusBusyType)__GetValueUInt(2, "value__status_busy"); }
        }
        public enum StatusBusyType : byte {
            ADCBusyConverting = 1,
            ADCNotBusyConverting = 0,
        };

        // value__status_lhigh
        //
        // Function
        //    Status LHIGH
        //
        // Address
        //    2
        //
        public StatusLhighType StatusLHIGH
        {
            get { return (StatusLhighType)__GetValueUInt(2, "value__status_lhigh"); }
        }
        public enum StatusLhighType : byte {
            InternalHighTemperatureAlarmTripped = 1,
            InternalHighTemperatureAlarmNotTripped = 0,
        };

        // value__status_llow
        //
        // Function
        //    Status LLOW
        //
        // Address
        //    2
        //
        public StatusLlowType StatusLLOW
        {
            get { return (StatusLlowType)__GetValueUInt(2, "value__status_llow"); }
        }
        public enum StatusLlowType : byte {
            InternalLowTemperatureAlarmTripped = 1,
            InternalLowTemperatureAlarmNotTripped = 0,
        };

        // value__status_rhigh
        //
        // Function
        //    Status RHIGH
        //
        // Address
        //    2
        //
        public StatusRhighType StatusRHIGH
        {
            get { return (StatusRhighType)__GetValueUInt(2, "value__status_rhigh"); }
        }
        public enum StatusRhighType : byte {
            ExternalHighTemperatureAlarmTripped = 1,
            ExternalHighTemperatureAlarmNotTripped = 0,
        };

        // value__status_rlow
        //
        // Function
        //    Status RLOW
        //
        // Address
        //    2
        //
        public StatusRlowType StatusRLOW
        {
            get { return (StatusRlowType)__GetValueUInt(2, "value__status_rlow"); }
        }
        public enum StatusRlowType : byte {
            ExternalLowTemperatureAlarmTripped = 1,
            ExternalLowTemperatureAlarmNotTripped = 0,
        };

        // value__status_open
        //
        // Function
        //    Status OPEN
        //
        // Address
        //    2
        //
        public StatusOpenType StatusOPEN
        {
            get { return (StatusOpenType)__GetValueUInt(2, "value__status_open"); }
        }
        public enum StatusOpenType : byte {
            ExternalDiodeOpen = 1,
            ExternalDiodeOK = 0,
        };

        // value__status_ovi
        //
        // Function
        //    Status OVI
        //
        // Address
        //    2
        //
        public StatusOviType StatusOVI
        {
            get { return (StatusOviType)__GetValueUInt(2, "value__status_ovi"); }
        }
        public enum StatusOviType : byte {
            RWOILimitExceeded = 1,
            RWOILimitNotExceeded = 0,
        };

        // value__status_ove
        //
        // Function
        //    Status OVE
        //
        // Address
        //    2
        //
        public StatusOveType StatusOVE
        {
            get { return (StatusOveType)__GetValueUInt(2, "value__status_ove"); }
        }
        public enum StatusOveType : byte {
            RWOELimitExceeded = 1,
            RWOELimitNotExceeded = 0,
        };

        // value__configuration_alert_mask
        //
        // Function
        //    Configuration Register ALERT Mask
        //
        // Address
        //    3
        //
        public ConfigMaskType ConfigurationALERTMASK
        {
            // A set writes one named field into the shared slot-3 tx message and sends all of it.
            // The mask, RUN/STOP, SPNP, resolution, range, timeout and reset fields therefore go
            // out together, with whatever values the tx message already holds.
            get { return (ConfigMaskType)__GetValueUInt(3, "value__configuration_alert_mask"); }
            set { __SetValueUInt(3, "value__configuration_alert_mask", (uint)value); }
        }
        public enum ConfigMaskType : byte {
            ALERTInterruptsMasked = 1,
            ALERTInterruptsNotMasked = 0,
        };

        // value__configuration_runstop
        //
        // Function
        //    Configuration Register RUN/STOP*
        //
        // Address
        //    3
        //
        public ConfigRunType ConfigurationRUNSTOP
        {
            get { return (ConfigRunType)__GetValueUInt(3, "value__configuration_runstop"); }
            set { __SetValueUInt(3, "value__configuration_runstop", (uint)value); }
        }
        public enum ConfigRunType : byte {
            Standby = 1,
            OneShotTimerMode = 0,
        };

        // value__configuration_spnp
        //
        // Function
        //    Configuration Register External Sensor PNP/NPN
        //
        // Address
        //    3
        //
        public ConfigSpnpType ConfigurationSPNP
        {
            get { return (ConfigSpnpType)__GetValueUInt(3, "value__configuration_spnp"); }
            set { __SetValueUInt(3, "value__configuration_spnp", (uint)value); }
        }
        public enum ConfigSpnpType : byte {
            RemoteSensorCommonCollectorSubstratePNP = 1,
            RemoteSensorDiodeConntectedTransistor = 0,
        };

        // value__configuration_extended_resolution
        //
        // Function
        //    Configuration Register Extended Resolution
        //
        // Address
        //    3
        //
        public ConfigExtResType ConfigurationExtendedResolution
        {
            get { return (ConfigExtResType)__GetValueUInt(3, "value__configuration_extended_resolution"); }
            set { __SetValueUInt(3, "value__configuration_extended_resolution", (uint)value); }
        }
        public enum ConfigExtResType : byte {
            RemoteSensorResolutionExtended = 1,
            RemoteSensorResolutionNormal = 0,
        };

        // value__configuration_extended_range
        //
        // Function
        //    Configuration Register Extended Range
        //
        // Address
        //    3
        //
        public ConfigExtRangeType ConfigurationExtendedRange
        {
            get { return (ConfigExtRangeType)__GetValueUInt(3, "value__configuration_extended_range"); }
            set { __SetValueUInt(3, "value__configuration_extended_range", (uint)value); }
        }
        public enum ConfigExtRangeType : byte {
            TemperatureRangeExtendedTo64C = 1,
            TemperatureRangeNormal = 0,
        };

        // value__configuration_smbus_timeout
        //
        // Function
        //    Configuration Register SMBus Timeout
        //
        // Address
        //    3
        //
        public ConfigSmbusType ConfigurationSMBusTimeout
        {
            get { return (ConfigSmbusType)__GetValueUInt(3, "value__configuration_smbus_timeout"); }
            set { __SetValueUInt(3, "value__configuration_smbus_timeout", (uint)value); }
        }
        public enum ConfigSmbusType : byte {
            SMBUSTimeoutALERTResponseDisabled = 1,
            SMBUSTimeoutALERTResponseEnabled = 0,
        };

        // value__configuration_software_reset
        //
        // Function
        //    Configuration Software Reset
        //
        // Address
        //    3
        //
        public ConfigResetType ConfigurationSoftwareReset
        {
            get { return (ConfigResetType)__GetValueUInt(3, "value__configuration_software_reset"); }
            // Because slot 3 is sent whole, writing SoftwareReset also sends the other
            // configuration fields as the tx message holds them, not as the device last reported
            // them.
            set { __SetValueUInt(3, "value__configuration_software_reset", (uint)value); }
        }
        public enum ConfigResetType : byte {
            SoftwareReset = 1,
            Unmodified = 0,
        };

        // value__conversion_rate
        //
        // Function
        //    Conversion Rate
        //
        // Address
        //    4
        //
        public ConversionRateType ConversionRate
        {
            // ConversionRateType covers raw values 0 to 7; anything higher reads back as an
            // unnamed value.
            get { return (ConversionRateType)__GetValueUInt(4, "value__conversion_rate"); }
            set { __SetValueUInt(4, "value__conversion_rate", (uint)value); }
        }
        public enum ConversionRateType : byte {
            Value_0_0625 = 0,
            Value_0_125 = 1,
            Value_0_25 = 2,
            Value_0_5 = 3,
            Value_1 = 4,
            Value_2 = 5,
            Value_4 = 6,
            Value_8 = 7,
        };

        // value__internal_alert_high_limit
        //
        // Function
        //    Internal Temperature ALERT HIGH Limit
        //
        // Address
        //    5
        //
        public sbyte InternalALERTHighLimit
        {
            // The (sbyte) cast keeps the low 8 bits of the int from get_DataAsInt, so a raw 130
            // reads as -126. The setter sends the sbyte widened to int.
            get { return (sbyte)__GetValueInt(5, "value__internal_alert_high_limit"); }
            set { __SetValueInt(5, "value__internal_alert_high_limit", value); }
        }

        // value__internal_alert_low_limit
        //
        // Function
        //    Internal Temperature ALERT LOW Limit
        //
        // Address
        //    6
        //
        public sbyte InternalALERTLowLimit
        {
            get { return (sbyte)__GetValueInt(6, "value__internal_alert_low_limit"); }
            set { __SetValueInt(6, "value__internal_alert_low_limit", value); }
        }

        // value__external_alert_high_limit
        //
        // Function
        //    External Temperature ALERT HIGH Limit
        //
        // Address
        //    7
        //
        public sbyte ExternalALERTHighLimit
        {
            get { return (sbyte)__GetValueInt(7, "value__external_alert_high_limit"); }
            set { __SetValueInt(7, "value__external_alert_high_limit", value); }
        }

        // value__external_alert_low_limit
        //
        // Function
        //    External Temperature ALERT LOW Limit
        //
        // Address
        //    8
        //
        public sbyte ExternalALERTLowLimit
        {
            get { return (sbyte)__GetValueInt(8, "value__external_alert_low_limit"); }
            set { __SetValueInt(8, "value__external_alert_low_limit", value); }
        }

        // value__oneshot
        //
        // Function
        //    One Shot
        //
        // Address
        //    9
        //
        public void OneShot()
        {
            // Sends slot 9 as its tx message currently stands. With AutoFlush off, several calls
            // before Flush become one transfer.
            __TriggerValueEmpty(9);
        }

        // value__external_extended_temperature
        //
        // Function
        //    External Temperature Extended Resoultion
        //
        // Address
        //    10
        //
        public TempExtType ExternalExtendedTemperature
        {
            // TempExtType pairs each raw n from 0 to 7 with a name of n × 0.125, so 3 is
            // Value_0_375. An out-of-range raw value casts to an unnamed member.
            get { return (TempExtType)__GetValueUInt(10, "value__external_extended_temperature"); }
        }
        public enum TempExtType : byte {
            Value_0_000 = 0,
            Value_0_125 = 1,
            Value_0_250 = 2,
            Value_0_375 = 3,
            Value_0_500 = 4,
            Value_0_625 = 5,
            Value_0_750 = 6,
            Value_0_875 = 7,
        };

        // value__external_offset_high_byte
        //
        // Function
        //    Offset High Byte
        //
        // Address
        //    11
        //
        public sbyte ExternalOffsetHighByte
        {
            // The high and low offset bytes are separate slots (11 and 12), so writing both means
            // two transfers. With AutoFlush off, Flush sends 11 before 12 because it walks in
            // index order.
            get { return (sbyte)__GetValueInt(11, "value__external_offset_high_byte"); }
            set { __SetValueInt(11, "value__external_offset_high_byte", value); }
        }

        // value__external_offset_low_byte
        //
        // Function
        //    Offset Low Byte
        //
        // Address
        //    12
        //
        public TempExtType ExternalOffsetLowByte
        {
            // Reuses TempExtType for the low byte, so it takes and returns the same eight named
            // raw values, 0 to 7.
            get { return (TempExtType)__GetValueUInt(12, "value__external_offset_low_byte"); }
            set { __SetValueUInt(12, "value__external_offset_low_byte", (uint)value); }
        }

        // value__external_overt_limit
        //
        // Function
        //    External Temperature OVERT Limit
        //
        // Address
        //    13
        //
        public sbyte ExternalOVERTLimit
        {
            get { return (sbyte)__GetValueInt(13, "value__external_overt_limit"); }
            set { __SetValueInt(13, "value__external_overt_limit", value); }
        }

        // value__internal_overt_limit
        //
        // Function
        //    Internal Temperature OVERT Limit
        //
        // Address
        //    14
        //
        public sbyte InternalOVERTLimit
        {
            get { return (sbyte)__GetValueInt(14, "value__internal_overt_limit"); }
            set { __SetValueInt(14, "value__internal_overt_limit", value); }
        }

        // value__overt_hysteresis
        //
        // Function
        //    OVERT Hysteresis
        //
        // Address
        //    15
        //
        public sbyte OVERTHysteresis
        {
            get { return (sbyte)__GetValueInt(15, "value__overt_hysteresis"); }
            set { __SetValueInt(15, "value__overt_hysteresis", value); }
        }

        // value__manufacturer_id
        //
        // Function
        //    Manufacturer ID
        //
        // Address
        //    16
        //
        public byte ManufacturerID
        {
            get { return (byte)__GetValueUInt(16, "value__manufacturer_id"); }
        }

        // value__device_revision
        //
        // Function
        //    Device Information
        //
        // Address
        //    17
        //
        public byte DeviceRevision
        {
            get { return (byte)__GetValueUInt(17, "value__device_revision"); }
        }


        /// <summary>
        /// Builds slot idx from the group found by id. The first id not found fails the whole
        /// construction before any later slot is built.
        /// </summary>
        void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int vg_idx = value_groups.FindIndexById(id);
            // The code treats -1 as the not-found result; any other index is used directly below.
            if (vg_idx == -1)
            {
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            }
            

            // The tx side always gets its own object. The rx side gets a second object from the
            // same group unless process_call is true.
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
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // 18 slots, matching indices 0 to 17 used by the properties. The three arrays must
            // keep the same length, because Flush loops over m_tx_flush_needed but indexes
            // m_msgs_tx with the same counter.
            m_msgs_tx = new DorlenexMasterMessageTx[18];
            m_msgs_rx = new DorlenexMasterMessage[18];
            m_tx_flush_needed = new bool[18];

            __InitMsgs(value_groups, 0, "value__internal_temperature", false);
            __InitMsgs(value_groups, 1, "value__external_temperature", false);
            __InitMsgs(value_groups, 2, "value__status_busy", false);
            __InitMsgs(value_groups, 3, "value__configuration_alert_mask", false);
            __InitMsgs(value_groups, 4, "value__conversion_rate", false);
            __InitMsgs(value_groups, 5, "value__internal_alert_high_limit", false);
            __InitMsgs(value_groups, 6, "value__internal_alert_low_limit", false);
            __InitMsgs(value_groups, 7, "value__external_alert_high_limit", false);
            __InitMsgs(value_groups, 8, "value__external_alert_low_limit", false);
            __InitMsgs(value_groups, 9, "value__oneshot", false);
            __InitMsgs(value_groups, 10, "value__external_extended_temperature", false);
            __InitMsgs(value_groups, 11, "value__external_offset_high_byte", false);
            __InitMsgs(value_groups, 12, "value__external_offset_low_byte", false);
            __InitMsgs(value_groups, 13, "value__external_overt_limit", false);
            __InitMsgs(value_groups, 14, "value__internal_overt_limit", false);
            __InitMsgs(value_groups, 15, "value__overt_hysteresis", false);
            __InitMsgs(value_groups, 16, "value__manufacturer_id", false);
            __InitMsgs(value_groups, 17, "value__device_revision", false);


            // Every tx message starts from the DORLENEX file defaults before any set.
            foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
            {
                // Runs over all 18 slots; none is null, because every __InitMsgs above either
                // filled its slot or threw.
                msg.SetDefaultData();
            }
        }

        void __TransferDataTx(int idx)
        {
            // Either an immediate send or just a flag that Flush will act on later.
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
            // Every read is a fresh transfer of the rx message. A deferred set on the same slot
            // has not been sent, so it is not reflected in the result.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        void __SetValueUInt(int idx, string id, uint value)
        {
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

        void __TriggerValueEmpty(int idx)
        {
            __TransferDataTx(idx);
        }

        public void Flush()
        {
            // Sends only flagged slots, lowest index first, and clears each flag after its
            // transfer. An exception from TransferData stops the loop with that flag and every
            // later one still set.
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
                // Switching on empties the pending set right away. Switching off only defers later
                // writes and leaves existing flags as they are.
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                {
                    Flush();
                }
            }
        }


    }
}

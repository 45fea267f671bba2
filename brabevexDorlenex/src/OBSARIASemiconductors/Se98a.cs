/*
 * Exposes a temperature sensor reached over I2C as typed properties that read and write bit fields
 * through messages described by a .dorlenex file. The constructor registers that file for the
 * device address and creates a master. It then calls __Init, which binds nine slots (0 to 8). Each
 * slot has a transmit and a receive message for one value group. Every getter performs a fresh
 * receive transfer on its slot and then extracts the named field. Every setter edits the field in
 * the slot's transmit message and either sends it at once or marks the slot for Flush while
 * AutoFlush is off.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    /// <summary>
    /// Slots group the fields: 0 capability, 1 configuration, 2 upper, 3 lower, 4 critical trip, 5
    /// temperature and its flags, 6 manufacturer, 7 device, 8 SMBus.
    /// </summary>
    public class Se98a
    {
        /*
         * Enumerations
         */

        public enum TypeCapabilityBasicCapability : byte
        {
            BasicCapabilityDisable                      = 0, 
            AlarmAndCriticalTripsInterruptCapability    = 1, 
        }

        public enum TypeCapabilityHighVoltageStandoff : byte
        {
            HighVoltageStandoffPinA0Disable             = 0, 
            HighVoltageStandoffPinA0Enable              = 1, 
        }

        public enum TypeCapabilityHigherAccuracy : byte
        {
            HigherAccuracyDisable                       = 0, 
            BGradeAccuracy                              = 1, 
        }

        public enum TypeCapabilityTemperatureResolution : byte
        {
            /// <summary>
            /// Only raw value 2 is named here; casting any other raw field value still succeeds and
            /// yields an unnamed enum value rather than throwing.
            /// </summary>
            Resolution0125C11Bit                        = 2, 
        }

        public enum TypeCapabilityWideRange : byte
        {
            WideRangeDisable                                = 0, 
            ReadTemperatureBelow0CAndSetSignBit             = 1, 
        }

        public enum TypeConfigurationAlarmWindowLock : byte
        {
            UpperAndLowerAlarmTripRegisterNotLockedCanBeAltered = 0, 
            UpperAndLowerAlarmTripRegisterCannotBeAltered       = 1, 
        }

        public enum TypeConfigurationClearEvent : byte
        {
            NoEffect                                    = 0, 
            ClearActiveEventInInterruptMode             = 1, 
        }

        public enum TypeConfigurationCriticalEventOnly : byte
        {
            EventOutputOnAlarmOrCriticalTemperature     = 0, 
            EventOnlyIfTemperatureIsAboveValueInCriticalTempRegister = 1,
        }

        public enum TypeConfigurationCriticalTripLock : byte
        {
            CriticalAlarmTripRegisterNotLockedCanBeAltered = 0, 
            CriticalAlarmTripRegisterCannotBeAltered    = 1, 
        }

        public enum TypeConfigurationEventMode : byte
        {
            ComparatorOutputMode                        = 0, 
            InterruptMode                               = 1, 
        }

        public enum TypeConfigurationEventOutputControl : byte
        {
            EventOutputDisable                          = 0, 
            EventOutputEnable                           = 1, 
        }

        public enum TypeConfigurationEventPolarity : byte
        {
            ActiveLow                                   = 0, 
            ActiveHigh                                  = 1, 
        }

        public enum TypeConfigurationEventStatus : byte
        {
            EventOutputConditionIsNotBeeingAsserted     = 0, 
            EventOutputPinIsBeeingAsserted              = 1, 
        }

        public enum TypeConfigurationHysteresisEnable : byte
        {
            HysteresisDisable                           = 0, 
            HysteresisEnableAt15C                       = 1, 
            /// <summary>
            /// Raw field values run 0 to 3. Setters cast the enum straight to uint with no range
            /// check, so an out-of-range value such as (TypeConfigurationHysteresisEnable)4 is
            /// passed on unchanged.
            /// </summary>
            HysteresisEnableAt3C                        = 2, 
            HysteresisEnableAt6C                        = 3, 
        }

        public enum TypeConfigurationShutdownMode : byte
        {
            TemperatureSensorEnable                     = 0, 
            TemperatureSensorDisable                    = 1, 
        }

        /// <summary>
        /// Here 0 means enabled and 1 disabled, the opposite of most enable flags in this class.
        /// </summary>
        public enum TypeSmbusAlert : byte
        {
            SMBusAlertEnable                            = 0, 
            SMBusAlertDisable                           = 1, 
        }

        public enum TypeSmbusTimeout : byte
        {
            SMBusTimeoutEnabled                         = 0, 
            SMBusTimeoutDisabled                        = 1, 
        }

        public enum TypeTemperatureAboveAlarmWindow : byte
        {
            IncreasingTambTtripUDecreasingTambTtripUThys = 0, 
            /// <summary>
            /// The two members differ only by the __1 suffix and stand for raw 0 and raw 1.
            /// </summary>
            IncreasingTambTtripUDecreasingTambTtripUThys__1 = 1,
        }

        public enum TypeTemperatureAboveCriticalTrip : byte
        {
            IncreasingTambTthCritDecreasingTambTthCritThys = 0, 
            IncreasingTambTthCritDecreasingTambTthCritThys__1 = 1,
        }

        public enum TypeTemperatureBelowAlarmWindow : byte
        {
            IncreasingTambTtripIDecreasingTambTtripIThys = 0, 
            IncreasingTambTtripIDecreasingTambTtripIThys__1 = 1,
        }

        /*
         * Public member
         */

        public Se98a(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            // The driver maps se98a.dorlenex to this address, and looks it up in the given directory.
            m_dorlenex_map   = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "se98a.dorlenex");

            // The master receives the map only after the file has been registered for the address.
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);

            m_i2c_addr = i2c_addr;
            // Defaults to sending each write immediately; set AutoFlush to false to batch writes
            // and send them with Flush.
            m_tx_auto_flush = true;

            // __Init requires m_i2c_addr and m_dorlenex_master to be set first, because it resolves the
            // value groups through them.
            __Init();
        }

        // Attribute CapabilityVHV

        public TypeCapabilityHighVoltageStandoff CapabilityVHV
        {
            // All capability fields share slot 0, but each getter does its own bus read, so
            // reading all five properties costs five transfers of the same group.
            get { return (TypeCapabilityHighVoltageStandoff)__GetValueUInt(0, "value__capability_vhv"); }
        }

        // Attribute CapabilityTRES

        public TypeCapabilityTemperatureResolution CapabilityTRES
        {
            get { return (TypeCapabilityTemperatureResolution)__GetValueUInt(0, "value__capability_tres"); }
        }

        // Attribute CapabilityWRNG

        public TypeCapabilityWideRange CapabilityWRNG
        {
            get { return (TypeCapabilityWideRange)__GetValueUInt(0, "value__capability_wrng"); }
        }

        // Attribute CapabilityHACC

        public TypeCapabilityHigherAccuracy CapabilityHACC
        {
            get { return (TypeCapabilityHigherAccuracy)__GetValueUInt(0, "value__capability_hacc"); }
        }

        // Attribute CapabilityBCAP

        public TypeCapabilityBasicCapability CapabilityBCAP
        {
            get { return (TypeCapabilityBasicCapability)__GetValueUInt(0, "value__capability_bcap"); }
        }

        // Attribute ConfigurationHEN

        public TypeConfigurationHysteresisEnable ConfigurationHEN
        {
            // Writing one configuration field sends the whole slot 1 transmit message. Its other
            // fields hold defaults or values set earlier through this object, not what the last
            // read returned.
            get { return (TypeConfigurationHysteresisEnable)__GetValueUInt(1, "value__configuration_hen"); }
            set { __SetValueUInt(1, "value__configuration_hen", (uint)value); }
        }

        // Attribute ConfigurationSHMD

        public TypeConfigurationShutdownMode ConfigurationSHMD
        {
            get { return (TypeConfigurationShutdownMode)__GetValueUInt(1, "value__configuration_shmd"); }
            set { __SetValueUInt(1, "value__configuration_shmd", (uint)value); }
        }

        // Attribute ConfigurationCTLB

        public TypeConfigurationCriticalTripLock ConfigurationCTLB
        {
            get { return (TypeConfigurationCriticalTripLock)__GetValueUInt(1, "value__configuration_ctlb"); }
            set { __SetValueUInt(1, "value__configuration_ctlb", (uint)value); }
        }

        // Attribute ConfigurationAWLB

        public TypeConfigurationAlarmWindowLock ConfigurationAWLB
        {
            get { return (TypeConfigurationAlarmWindowLock)__GetValueUInt(1, "value__configuration_awlb"); }
            set { __SetValueUInt(1, "value__configuration_awlb", (uint)value); }
        }

        // Attribute ConfigurationCEVNT

        public TypeConfigurationClearEvent ConfigurationCEVNT
        {
            // Write-only: there is no getter, so this field is only ever sent, never read back.
            set { __SetValueUInt(1, "value__configuration_cevnt", (uint)value); }
        }

        // Attribute ConfigurationESTAT

        public TypeConfigurationEventStatus ConfigurationESTAT
        {
            // Read-only status. It comes from the receive message on each access, so it reflects
            // the device at that moment.
            get { return (TypeConfigurationEventStatus)__GetValueUInt(1, "value__configuration_estat"); }
        }

        // Attribute ConfigurationEOCTL

        public TypeConfigurationEventOutputControl ConfigurationEOCTL
        {
            get { return (TypeConfigurationEventOutputControl)__GetValueUInt(1, "value__configuration_eoctl"); }
            set { __SetValueUInt(1, "value__configuration_eoctl", (uint)value); }
        }

        // Attribute ConfigurationCVO

        public TypeConfigurationCriticalEventOnly ConfigurationCVO
        {
            get { return (TypeConfigurationCriticalEventOnly)__GetValueUInt(1, "value__configuration_cvo"); }
            set { __SetValueUInt(1, "value__configuration_cvo", (uint)value); }
        }

        // Attribute ConfigurationEP

        public TypeConfigurationEventPolarity ConfigurationEP
        {
            get { return (TypeConfigurationEventPolarity)__GetValueUInt(1, "value__configuration_ep"); }
            set { __SetValueUInt(1, "value__configuration_ep", (uint)value); }
        }

        // Attribute ConfigurationEMD

        public TypeConfigurationEventMode ConfigurationEMD
        {
            get { return (TypeConfigurationEventMode)__GetValueUInt(1, "value__configuration_emd"); }
            set { __SetValueUInt(1, "value__configuration_emd", (uint)value); }
        }

        // Attribute UpperBoundaryAlarmTripUBT

        public Double UpperBoundaryAlarmTripUBT
        {
            // The getter scales the raw field by 0.25, so raw 100 gives 25.0. The setter divides
            // by 0.25 and truncates toward zero: 25.3 becomes 101.2, then 101, which reads back as
            // 25.25. For -10.1 the steps are -40.4, then -40, which reads back as -10.0.
            get { return ((Double)__GetValueInt(2, "value__upper_boundary_alarm_trip_ubt")) * 0.25F; }
            set { __SetValueInt(2, "value__upper_boundary_alarm_trip_ubt", (int)(value / 0.25F)); }
        }

        // Attribute LowerBoundaryAlarmTripLBT

        public Double LowerBoundaryAlarmTripLBT
        {
            // Same 0.25 scaling and truncation toward zero as the upper boundary, applied to slot
            // 3.
            get { return ((Double)__GetValueInt(3, "value__lower_boundary_alarm_trip_lbt")) * 0.25F; }
            set { __SetValueInt(3, "value__lower_boundary_alarm_trip_lbt", (int)(value / 0.25F)); }
        }

        // Attribute CriticalAlarmTripCT

        public Double CriticalAlarmTripCT
        {
            // Same 0.25 scaling and truncation as the other trip limits, applied to slot 4.
            get { return ((Double)__GetValueInt(4, "value__critical_alarm_trip_ct")) * 0.25F; }
            set { __SetValueInt(4, "value__critical_alarm_trip_ct", (int)(value / 0.25F)); }
        }

        // Attribute TemperatureACT

        public TypeTemperatureAboveCriticalTrip TemperatureACT
        {
            // Temperature flags and the reading share slot 5, but each property does its own
            // transfer, so values read one after another can come from different moments.
            get { return (TypeTemperatureAboveCriticalTrip)__GetValueUInt(5, "value__temperature_act"); }
        }

        // Attribute TemperatureAAW

        public TypeTemperatureAboveAlarmWindow TemperatureAAW
        {
            get { return (TypeTemperatureAboveAlarmWindow)__GetValueUInt(5, "value__temperature_aaw"); }
        }

        // Attribute TemperatureBAW

        public TypeTemperatureBelowAlarmWindow TemperatureBAW
        {
            get { return (TypeTemperatureBelowAlarmWindow)__GetValueUInt(5, "value__temperature_baw"); }
        }

        // Attribute TemperatureTEMP

        public Double TemperatureTEMP
        {
            // Read-only, scaled by 0.125 from a signed field: raw 200 gives 25.0 and raw -8 gives
            // -1.0.
            get { return ((Double)__GetValueInt(5, "value__temperature_temp")) * 0.125F; }
        }

        // Attribute ManufacturerID

        public UInt16 ManufacturerID
        {
            // The cast to UInt16 keeps only the low 16 bits of the extracted value.
            get { return (UInt16)__GetValueUInt(6, "value__manufacturer_id"); }
        }

        // Attribute DeviceID

        public UInt16 DeviceID
        {
            get { return (UInt16)__GetValueUInt(7, "value__device_id"); }
        }

        // Attribute SMBusSTMOUT

        public TypeSmbusTimeout SMBusSTMOUT
        {
            // Both SMBus fields live in slot 8, so setting one also sends the other's current
            // transmit value.
            get { return (TypeSmbusTimeout)__GetValueUInt(8, "value__sm_bus_stmout"); }
            set { __SetValueUInt(8, "value__sm_bus_stmout", (uint)value); }
        }

        // Attribute SMBusSALRT

        public TypeSmbusAlert SMBusSALRT
        {
            get { return (TypeSmbusAlert)__GetValueUInt(8, "value__sm_bus_salrt"); }
            set { __SetValueUInt(8, "value__sm_bus_salrt", (uint)value); }
        }

        // Transmission

        public void Flush()
        {
            // Slots are sent in index order. A slot's flag is cleared only after its transfer
            // returns, so if TransferData throws, that slot and every later pending slot stay
            // flagged for the next Flush.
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
        /// Setting false only defers later writes. Setting true sends everything pending, and
        /// setting true again with nothing pending sends nothing.
        /// </summary>
        public Boolean AutoFlush
        {
            get { return m_tx_auto_flush; }
            set
            {
                m_tx_auto_flush = value;
                if (m_tx_auto_flush) Flush();
            }
        }

        /*
         * Private
         */

        private readonly DorlenexMap m_dorlenex_map;
        private readonly DorlenexMaster m_dorlenex_master;
        private readonly I2cAddress m_i2c_addr;

        /// <summary>
        /// Binds one slot to a value group by id and creates its transmit and receive messages. A
        /// missing id means the .dorlenex file does not define this value group, which is reported at
        /// construction rather than on first access.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // Each slot is located by the id of one field in its group; the other fields of that
            // group are then reached by id inside the same message.
            int vg_index = value_groups.FindIndexById(id);
            if (vg_index == -1)
            {
                // Thrown during construction, so the object is never created with a missing slot.
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }
            // The transmit message persists for the object's lifetime, so fields set through it
            // accumulate across setter calls.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[vg_index]);
            if (!process_call)
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[vg_index]);
            }
            else
            {
                // With process_call, reads and writes share one message, so a read would overwrite
                // pending edits; every call in __Init passes false.
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

        /// <summary>
        /// The arrays are sized 9 to match slot indices 0 to 8, and all nine slots are filled
        /// before the loop, so no entry is null there.
        /// </summary>
        private void __Init()
        {
            var vg = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            m_msgs_tx = new DorlenexMasterMessageTx[0x9];
            m_msgs_rx = new DorlenexMasterMessage[0x9];
            m_tx_flush_needed = new Boolean[0x9];
            __InitMsgs(vg, 0, "value__capability_vhv", false);
            __InitMsgs(vg, 1, "value__configuration_hen", false);
            __InitMsgs(vg, 2, "value__upper_boundary_alarm_trip_ubt", false);
            __InitMsgs(vg, 3, "value__lower_boundary_alarm_trip_lbt", false);
            __InitMsgs(vg, 4, "value__critical_alarm_trip_ct", false);
            __InitMsgs(vg, 5, "value__temperature_act", false);
            __InitMsgs(vg, 6, "value__manufacturer_id", false);
            __InitMsgs(vg, 7, "value__device_id", false);
            __InitMsgs(vg, 8, "value__sm_bus_stmout", false);
            foreach (var vg_e in m_msgs_tx)
            {
                // Only transmit messages get default data; receive messages are filled by their
                // first transfer.
                vg_e.SetDefaultData();
            }
        }

        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Typed as the base message class so a slot can hold either a receive message or the
        /// aliased transmit message.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;

        /// <summary>
        /// Shared by both setters: either transfers now or records the slot for Flush, depending on
        /// m_tx_auto_flush at the moment of the write.
        /// </summary>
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

        private UInt32 __GetValueUInt(int idx, string id)
        {
            // Reads always go to the device before extracting; nothing is cached, and pending
            // unflushed writes are not visible here.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void __SetValueUInt(int idx, string id, UInt32 value)
        {
            // Only the named field changes in the buffer; the transfer that follows carries the
            // whole group.
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        private Int32 __GetValueInt(int idx, string id)
        {
            // Same read-then-extract path as the unsigned getter, but extracts a signed value for
            // the scaled temperature fields.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsInt(id);
        }

        private void __SetValueInt(int idx, string id, Int32 value)
        {
            // Receives the already-truncated integer from the scaled setters, so no rounding
            // happens here.
            m_msgs_tx[idx].set_DataAsInt(id, value);
            __TransferDataTx(idx);
        }

        private Boolean m_tx_auto_flush;
        /// <summary>
        /// One flag per slot, parallel to m_msgs_tx; set by deferred writes and cleared by Flush.
        /// </summary>
        private Boolean[] m_tx_flush_needed;
    }
}

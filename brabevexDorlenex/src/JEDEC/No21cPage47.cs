/*
 * Reads and writes a temperature sensor's register page over I2C through eight message slots, one
 * per value group described in a dorlenex file. The constructor binds that file to the device
 * address, and __Init then looks up each slot's value group by a field id and builds a transmit
 * and a receive message for it. Every property getter runs a transfer on its slot's receive
 * message and decodes one named field. Every setter stores one field in the slot's transmit
 * message, then either sends it at once or marks the slot pending. While AutoFlush is off, pending
 * slots go out only on Flush or when AutoFlush is switched back on.
 */
using System;

using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.JEDEC
{
    /// <summary>
    /// Several properties share one slot: slot 0 holds the capability fields, slot 1 the
    /// configuration fields, slot 5 the temperature and its three window flags, and slot 7 the
    /// device id and revision. Each property read therefore fetches the whole slot again just to
    /// decode one field.
    /// </summary>
    public class No21cPage47
    {

        public enum TypeCapabilityBasicCapability : byte
        {
            HasAlarmCriticalTripsCapability = 1
        }

        public TypeCapabilityBasicCapability CapabilityBasicCapability
        {
            get
            {
                // The cast does not check the value, so a raw field value with no matching member
                // still comes back as an unnamed enum value.
                return (TypeCapabilityBasicCapability)__GetValueUInt(0, "value__capability_basic_capability");
            }
        }

        public enum TypeCapabilityAccuracy : byte
        {
            DefaultAccuracy2COverTheActiveAnd3CMonitorRanges = 0x0,
            HighAccuracy1COverTheActiveAnd2CMonitorRanges    = 0x1
        }

        public TypeCapabilityAccuracy CapabilityAccuracy
        {
            get
            {
                return (TypeCapabilityAccuracy)__GetValueUInt(0, "value__capability_accuracy");
            }
        }

        public enum TypeCapabilityWiderRange : byte
        {
            ValuesLowerThan0CWillBeClampedAndRepresentedAsBinaryValue0 = 0x0,
            CanReadTemperaturesBelow0CAndSetSignBitAccordingly         = 0x1
        }

        public TypeCapabilityWiderRange CapabilityWiderRange
        {
            get
            {
                return (TypeCapabilityWiderRange)__GetValueUInt(0, "value__capability_wider_range");
            }
        }

        public enum TypeCapabilityTemperatureResolution : byte
        {
            Value_0_5     = 0x0,
            Value_0_25    = 0x1,
            Value_0_125   = 0x2,
            Value_0_0625  = 0x3
        }

        public TypeCapabilityTemperatureResolution CapabilityTemperatureResolution
        {
            get
            {
                return (TypeCapabilityTemperatureResolution)__GetValueUInt(0, "value__capability_temperature_resolution");
            }
        }

        public enum TypeConfigurationEventMode : byte
        {
            ComparatorMode = 0x0,
            InterruptMode  = 0x1
        }

        public TypeConfigurationEventMode ConfigurationEventMode
        {
            get
            {
                return (TypeConfigurationEventMode)__GetValueUInt(1, "value__configuration_event_mode");
            }
            set
            {
                // This writes one field into the slot 1 transmit buffer, and sending that buffer
                // sends every configuration field it holds. Reads go through the separate receive
                // message, so values read from the device never reach this buffer. Its other
                // fields keep the defaults from __Init or whatever was last set through these
                // setters.
                __SetValueUInt(1, "value__configuration_event_mode", (byte) value);
            }
        }

        public enum TypeConfigurationEventPolarity : byte
        {
            ActiveLow   = 0x0,
            ActiveHigh  = 0x1
        }

        public TypeConfigurationEventPolarity ConfigurationEventPolarity
        {
            get
            {
                return (TypeConfigurationEventPolarity)__GetValueUInt(1, "value__configuration_event_polarity");
            }
            set
            {
                __SetValueUInt(1, "value__configuration_event_polarity", (byte) value);
            }
        }

        public enum TypeConfigurationCriticalEventOnly : byte
        {
            EventOutputOnAlarmOrCriticalTemperatureEvent = 0x0,
            EventOutputOnCriticalTemperatureEvent        = 0x1
        }

        public TypeConfigurationCriticalEventOnly ConfigurationCriticalEventOnly
        {
            get
            {
                return (TypeConfigurationCriticalEventOnly)__GetValueUInt(1, "value__configuration_critical_event_only");
            }
            set
            {
                __SetValueUInt(1, "value__configuration_critical_event_only", (byte) value);
            }
        }

        public enum TypeConfigurationEventOutputControl : byte
        {
            EventOutputDisabled = 0x0,
            EventOutputEnabled  = 0x1
        }

        public TypeConfigurationEventOutputControl ConfigurationEventOutputControl
        {
            get
            {
                return (TypeConfigurationEventOutputControl)__GetValueUInt(1, "value__configuration_event_output_control");
            }
            set
            {
                __SetValueUInt(1, "value__configuration_event_output_control", (byte) value);
            }
        }

        public enum TypeConfigurationEventStatus : byte
        {
            EventOutputNotAsserted = 0x0,
            EventOutputByAlarmWindowOrCriticalTripCondition = 0x1
        }

        public TypeConfigurationEventStatus ConfigurationEventStatus
        {
            get
            {
                return (TypeConfigurationEventStatus)__GetValueUInt(1, "value__configuration_event_status");
            }
        }

        public enum TypeConfigurationClearEvent : byte
        {
            NoEffect                        = 0x0,
            ClearsActiveEventInInterruptMode = 0x1
        }

        public TypeConfigurationClearEvent ConfigurationClearEvent
        {
            set
            {
                // This property is write-only. The value is stored in the slot 1 transmit buffer
                // next to the other configuration fields and is sent with them.
                __SetValueUInt(1, "value__configuration_clear_event", (byte) value);
            }
        }

        public enum TypeConfigurationAlarmWindowLockBit : byte
        {
            AlarmTripsNotLockedCanBeAltered = 0x0,
            AlarmTripsLockedCannotBeAltered = 0x1
        }

        public TypeConfigurationAlarmWindowLockBit ConfigurationAlarmWindowLockBit
        {
            get
            {
                return (TypeConfigurationAlarmWindowLockBit)__GetValueUInt(1, "value__configuration_alarm_window_lock_bit");
            }
            set
            {
                __SetValueUInt(1, "value__configuration_alarm_window_lock_bit", (byte) value);
            }
        }

        public enum TypeConfigurationCriticalTripLockBit : byte
        {
            CriticalTripNotLockedCanBeAltered = 0x0,
            CriticalTripLockedCannotBeAltered = 0x1
        }

        public TypeConfigurationCriticalTripLockBit ConfigurationCriticalTripLockBit
        {
            get
            {
                return (TypeConfigurationCriticalTripLockBit)__GetValueUInt(1, "value__configuration_critical_trip_lock_bit");
            }
            set
            {
                __SetValueUInt(1, "value__configuration_critical_trip_lock_bit", (byte) value);
            }
        }

        public enum TypeConfigurationShutdownMode : byte
        {
            EnabledTS   = 0x0,
            ShutdownTS  = 0x1
        }

        public TypeConfigurationShutdownMode ConfigurationShutdownMode
        {
            get
            {
                return (TypeConfigurationShutdownMode)__GetValueUInt(1, "value__configuration_shutdown_mode");
            }
            set
            {
                __SetValueUInt(1, "value__configuration_shutdown_mode", (byte) value);
            }
        }

        public enum TypeConfigurationHysteresisEnable : byte
        {
            DisableHysteresis    = 0x0,
            EnableHysteresisAt15C = 0x1,
            EnableHysteresisAt3C  = 0x2,
            EnableHysteresisAt6C  = 0x3
        }

        public TypeConfigurationHysteresisEnable ConfigurationEnabledHysteresis
        {
            get
            {
                return (TypeConfigurationHysteresisEnable)__GetValueUInt(1, "value__configuration_enabled_hysteresis");
            }
            set
            {
                __SetValueUInt(1, "value__configuration_enabled_hysteresis", (byte) value);
            }
        }

        public double AlarmTemperatureUpperBoundaryTrip
        {
            get
            {
                // The raw field is a signed count of quarter degrees, so raw 340 reads as 85.0.
                // The setter divides by 0.25 and the int cast truncates toward zero: 85.1 gives
                // 340.4, stored as 340 and read back as 85.0, and -0.3 gives -1.2, stored as -1
                // and read back as -0.25.
                return __GetValueInt(2, "value__alarm_temperature_upper_boundary_trip") * 0.25;
            }
            set
            {
                __SetValueInt(2, "value__alarm_temperature_upper_boundary_trip", (int) (value / 0.25));
            }
        }

        public double AlarmTemperatureLowerBoundaryTrip
        {
            get
            {
                return __GetValueInt(3, "value__alarm_temperature_lower_boundary_trip") * 0.25;
            }
            set
            {
                __SetValueInt(3, "value__alarm_temperature_lower_boundary_trip", (int) (value / 0.25));
            }
        }

        public double CriticalTemperature
        {
            get
            {
                return __GetValueInt(4, "value__critical_temperature") * 0.25;
            }
            set
            {
                __SetValueInt(4, "value__critical_temperature", (int) (value / 0.25));
            }
        }

        public double Temperature
        {
            get
            {
                // The temperature field counts sixteenths of a degree, so raw 400 reads as 25.0
                // and raw -16 as -1.0. This property has no setter.
                return __GetValueInt(5, "value__temperature") * 0.0625;
            }
        }

        public enum TypeTemperatureBelowAlarmWindow : byte
        {
            TemperatureAlarmTemperatureLowerBoundaryTrip = 0x0,
            TemperatureAlarmTemperatureLowerBoundaryTrip__1 = 0x1
        }

        public TypeTemperatureBelowAlarmWindow TemperatureBelowAlarmWindow
        {
            get
            {
                // This flag lives in slot 5 with the temperature, but each property does its own
                // transfer. Reading Temperature and then this flag therefore gives two separate
                // samples that may not match each other.
                return (TypeTemperatureBelowAlarmWindow)__GetValueUInt(5, "value__temperature_below_alarm_window");
            }
        }

        public enum TypeTemperatureAboveAlarmWindow : byte
        {
            TemperatureAlarmTemperatureUpperBoundaryTrip = 0x0,
            TemperatureAlarmTemperatureUpperBoundaryTrip__1 = 0x1
        }

        public TypeTemperatureAboveAlarmWindow TemperatureAboveAlarmWindow
        {
            get
            {
                return (TypeTemperatureAboveAlarmWindow)__GetValueUInt(5, "value__temperature_above_alarm_window");
            }
        }

        public enum TypeTemperatureAboveCriticalTrip : byte
        {
            TemperatureCriticalTemperature = 0x0,
            TemperatureCriticalTemperature__1 = 0x1
        }

        public TypeTemperatureAboveCriticalTrip TemperatureAboveCriticalTrip
        {
            get
            {
                return (TypeTemperatureAboveCriticalTrip)__GetValueUInt(5, "value__temperature_above_critical_trip");
            }
        }

        public UInt16 ManufacturerID
        {
            get
            {
                // The cast keeps only the low 16 bits of the decoded value.
                return (UInt16)__GetValueUInt(6, "value__manufacturer_id");
            }
        }

        public byte DeviceID
        {
            get
            {
                // DeviceID and DeviceRevision both decode from slot 7, and each of them fetches
                // that slot on its own.
                return (byte)__GetValueUInt(7, "value__device_id");
            }
        }

        public byte DeviceRevision
        {
            get
            {
                return (byte)__GetValueUInt(7, "value__device_revision");
            }
        }

        private DorlenexMap           m_dorlenex_map;
        private DorlenexMaster        m_dorlenex_master;
        private I2cAddress       m_i2c_addr;
        /// <summary>
        /// The array index is the slot number that the properties pass to the get and set helpers.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// This array is typed as the base message type because, for a process call, a slot's
        /// receive entry is the transmit message itself.
        /// </summary>
        private DorlenexMasterMessage[]   m_msgs_rx;

        private bool             m_tx_auto_flush;
        /// <summary>
        /// There is one flag per slot. A flag is set only by writes made while auto flush is off,
        /// and only Flush clears it.
        /// </summary>
        private bool[]           m_tx_flush_needed;

        /// <summary>
        /// The map gets a single search directory and one file bound to this address. The address
        /// must be stored before __Init runs, because __Init uses it both to look up the value
        /// groups and to build every message.
        /// </summary>
        public No21cPage47(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "no21c_page_4_7.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);

            m_i2c_addr    = i2c_addr;

            m_tx_auto_flush = true;

            __Init();
        }

        /// <summary>
        /// The id only has to name some field inside the wanted group. Slot 1 is found through
        /// event_mode, for example, yet its messages also serve every other configuration field. An
        /// id missing from the file throws, so construction fails rather than leaving a slot empty.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int value_group_idx = value_groups.FindIndexById(id);

            if (value_group_idx == -1)
                throw new Exception("This class has been created using an other version of the DORLENEX file.");

            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);
            // Every call in __Init passes false, so each slot here gets its own receive message,
            // separate from its transmit message.
            if (!process_call)
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_idx]);
            else
                m_msgs_rx[idx] = m_msgs_tx[idx];
        }

        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // The size 8 must match both the slots filled below and the highest slot index used by
            // the properties. Any entry left null would make the foreach below throw.
            m_msgs_tx = new DorlenexMasterMessageTx[8];
            m_msgs_rx = new DorlenexMasterMessage[8];

            m_tx_flush_needed = new bool[8];

            __InitMsgs(value_groups, 0, "value__capability_basic_capability", false);
            __InitMsgs(value_groups, 1, "value__configuration_event_mode", false);
            __InitMsgs(value_groups, 2, "value__alarm_temperature_upper_boundary_trip", false);
            __InitMsgs(value_groups, 3, "value__alarm_temperature_lower_boundary_trip", false);
            __InitMsgs(value_groups, 4, "value__critical_temperature", false);
            __InitMsgs(value_groups, 5, "value__temperature", false);
            __InitMsgs(value_groups, 6, "value__manufacturer_id", false);
            __InitMsgs(value_groups, 7, "value__device_id", false);

            // Defaults go into every transmit buffer first, so the first write to a slot sends
            // defined values for the fields that were never set.
            foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx)
                msg_tx.SetDefaultData();
        }

        /// <summary>
        /// Called right after a field is stored in the transmit buffer. With auto flush off, only
        /// the pending flag is set, so repeated writes to one slot merge into one later transfer.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            else
                m_tx_flush_needed[idx] = true;
        }

        private UInt32 __GetValueUInt(int idx, string id)
        {
            // Nothing is cached: each read transfers the receive message before decoding, so it
            // always reflects a fresh transfer.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void __SetValueUInt(int idx, string id, UInt32 value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        private Int32 __GetValueInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsInt(id);
        }

        private void __SetValueInt(int idx, string id, Int32 value)
        {
            m_msgs_tx[idx].set_DataAsInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// This goes through the slots in index order and sends each pending one once, however many
        /// writes it collected. A slot's flag is cleared only after its transfer returns. If a
        /// transfer throws, that slot stays pending and the slots after it are not tried.
        /// </summary>
        public void Flush()
        {
            for (int m = 0; m < m_tx_flush_needed.Length; m++)
            {
                if (m_tx_flush_needed[m])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[m]);
                    m_tx_flush_needed[m] = false;
                }
            }
        }

        public bool AutoFlush
        {
            get
            {
                return m_tx_auto_flush;
            }
            set
            {
                // The field is set before Flush runs, so writes made from here on go out at once.
                // Switching auto flush on sends anything still pending, while switching it off
                // sends nothing.
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                    Flush();
            }
        }
    }
}

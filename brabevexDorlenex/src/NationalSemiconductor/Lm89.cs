/*
 * Exposes the registers of a temperature sensor at one I2C address as typed C# properties, built
 * on a DorlenexMaster that takes its field layout from lm89.dorlenex in a given directory. The
 * constructor builds the map and master, then __Init looks up 17 value groups by id and creates a
 * Tx and an Rx message for each, in slots 0 to 16. Every getter transfers its slot's Rx message
 * and then reads one named field, scaling the remote temperature values by 1/8. Every setter
 * writes one field into the slot's Tx message and sends it at once, or, when AutoFlush is false,
 * marks the slot for a later Flush. Several properties share a slot, so one group carries several
 * fields.
 */
using System;
using brabevex.I2cApi.DotNet;
namespace brabevex.Dorlenex.NationalSemiconductor
{
    public class Lm89
    {

        /// <summary>
        /// Passed to the DorlenexMaster constructor together with the board; it carries the search
        /// directory and the file name set for m_i2c_addr.
        /// </summary>
        DorlenexMap m_dorlenex_map;
        DorlenexMaster m_dorlenex_master;
        I2cAddress m_i2c_addr;

        /// <summary>
        /// Both arrays are indexed by slot, one entry per value group. The Rx array uses the base
        /// DorlenexMasterMessage type so that a slot can hold either a DorlenexMasterMessageRx or
        /// the Tx message itself.
        /// </summary>
        DorlenexMasterMessageTx[] m_msgs_tx;
        DorlenexMasterMessage[] m_msgs_rx;

        /// <summary>
        /// When true, each setter sends its Tx message immediately. When false, setters only raise
        /// the matching m_tx_flush_needed entry, which Flush clears after sending; the flag array
        /// has the same length as the message arrays, so a slot index is valid in all three.
        /// </summary>
        bool m_tx_auto_flush;
        bool[] m_tx_flush_needed;

        /// <summary>
        /// The map and master are built first and the address is stored before __Init runs, because
        /// __Init uses both m_i2c_addr and m_dorlenex_master to fetch value groups and create
        /// messages.
        /// </summary>
        public Lm89(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
        {

            m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "lm89.dorlenex");

            m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);

            m_i2c_addr = i2c_addr;

            m_tx_auto_flush = true;
            __Init();
        }

        /// <summary>
        /// The raw signed field is cast to sbyte, so only values in -128..127 pass through
        /// unchanged; in the default unchecked context a wider value would wrap.
        /// </summary>
        public sbyte LocalTemperature
        {
            get
            {
                return (sbyte)__GetValueInt(0, "value__local_temperature");
            }
        }

        /// <summary>
        /// The raw signed field counts in steps of 1/8: a raw value of 203 returns 203 / 8.0 =
        /// 25.375, and -20 returns -2.5.
        /// </summary>
        public double RemoteTemperature
        {
            get
            {
                return (((double)__GetValueInt(1, "value__remote_temperature")) / 8.0);
            }
        }

        /// <summary>
        /// All status properties share slot 2, so each one runs its own transfer of that group and
        /// reads one field from the result. Reading all eight statuses costs eight transfers, and
        /// two statuses read one after another may come from different transfers.
        /// </summary>
        public Lm89.TypeStatusLcrit StatusLCRIT
        {
            get
            {
                return (Lm89.TypeStatusLcrit)(byte)__GetValueUInt(2, "value__status_lcrit");
            }
        }

        public Lm89.TypeStatusRcrit StatusRCRIT
        {
            get
            {
                return (Lm89.TypeStatusRcrit)(byte)__GetValueUInt(2, "value__status_rcrit");
            }
        }

        public Lm89.TypeStatusOpen StatusOPEN
        {
            get
            {
                return (Lm89.TypeStatusOpen)(byte)__GetValueUInt(2, "value__status_open");
            }
        }

        public Lm89.TypeStatusRlow StatusRLOW
        {
            get
            {
                return (Lm89.TypeStatusRlow)(byte)__GetValueUInt(2, "value__status_rlow");
            }
        }

        public Lm89.TypeStatusRhigh StatusRHIGH
        {
            get
            {
                return (Lm89.TypeStatusRhigh)(byte)__GetValueUInt(2, "value__status_rhigh");
            }
        }

        public Lm89.TypeStatusLlow StatusLLOW
        {
            get
            {
                return (Lm89.TypeStatusLlow)(byte)__GetValueUInt(2, "value__status_llow");
            }
        }

        public Lm89.TypeStatusLhigh StatusLHIGH
        {
            get
            {
                return (Lm89.TypeStatusLhigh)(byte)__GetValueUInt(2, "value__status_lhigh");
            }
        }

        public Lm89.TypeStatusBusy StatusBusy
        {
            get
            {
                return (Lm89.TypeStatusBusy)(byte)__GetValueUInt(2, "value__status_busy");
            }
        }

        /// <summary>
        /// The five configuration properties share slot 3. A setter writes only its own field into
        /// the Tx message and then sends the whole group, so the other configuration fields go out
        /// with what the Tx message already holds: defaults from __Init or earlier set calls, not
        /// values returned by getters, which fill the separate Rx message.
        /// </summary>
        public Lm89.TypeConfigurationAlertMask ConfigurationALERTMask
        {
            get
            {
                return (Lm89.TypeConfigurationAlertMask)(byte)__GetValueUInt(3, "value__configuration_alert_mask");
            }
            set
            {
                __SetValueUInt(3, "value__configuration_alert_mask", (byte)value);
            }
        }

        public Lm89.TypeConfigurationRunStop ConfigurationRUNSTOP
        {
            get
            {
                return (Lm89.TypeConfigurationRunStop)(byte)__GetValueUInt(3, "value__configuration_runstop");
            }
            set
            {
                __SetValueUInt(3, "value__configuration_runstop", (byte)value);
            }
        }

        public Lm89.TypeConfigurationRemoteTCritMask ConfigurationRemoteTCRITAMask
        {
            get
            {
                return (Lm89.TypeConfigurationRemoteTCritMask)(byte)__GetValueUInt(3, "value__configuration_remote_t_crit_a_mask");
            }
            set
            {
                __SetValueUInt(3, "value__configuration_remote_t_crit_a_mask", (byte)value);
            }
        }

        public Lm89.TypeConfigurationLocalTCritMask ConfigurationLocalTCRITAMask
        {
            get
            {
                return (Lm89.TypeConfigurationLocalTCritMask)(byte)__GetValueUInt(3, "value__configuration_local_t_crit_a_mask");
            }
            set
            {
                __SetValueUInt(3, "value__configuration_local_t_crit_a_mask", (byte)value);
            }
        }

        public Lm89.TypeConfigurationFaultQueue ConfigurationFaultQueue
        {
            get
            {
                return (Lm89.TypeConfigurationFaultQueue)(byte)__GetValueUInt(3, "value__configuration_fault_queue");
            }
            set
            {
                __SetValueUInt(3, "value__configuration_fault_queue", (byte)value);
            }
        }

        /// <summary>
        /// Enum members are numbered from 0 in declaration order, so the byte written is the
        /// member's position; for example, Value_1Hz sends 4 and Value_32Hz sends 9.
        /// </summary>
        public Lm89.TypeConversionRate ConversionRate
        {
            get
            {
                return (Lm89.TypeConversionRate)(byte)__GetValueUInt(4, "value__conversion_rate");
            }
            set
            {
                __SetValueUInt(4, "value__conversion_rate", (byte)value);
            }
        }

        /// <summary>
        /// The sbyte widens to int for the Tx field and is narrowed back with an sbyte cast on
        /// read.
        /// </summary>
        public sbyte LocalHIGHSetpoint
        {
            get
            {
                return (sbyte)__GetValueInt(5, "value__local_high_setpoint");
            }
            set
            {
                __SetValueInt(5, "value__local_high_setpoint", value);
            }
        }

        public sbyte LocalLOWSetpoint
        {
            get
            {
                return (sbyte)__GetValueInt(6, "value__local_low_setpoint");
            }
            set
            {
                __SetValueInt(6, "value__local_low_setpoint", value);
            }
        }

        /// <summary>
        /// The setter multiplies by 8 and truncates toward zero: 80.3 * 8 = 642.4 is written as
        /// 642, which reads back as 80.25, and -0.1 becomes (int)-0.8 = 0.
        /// </summary>
        public double RemoteHIGHSetpoint
        {
            get
            {
                return (((double)__GetValueInt(7, "value__remote_high_setpoint")) / 8.0);
            }
            set
            {
                __SetValueInt(7, "value__remote_high_setpoint", (int)(value * 8.0));
            }
        }

        public double RemoteLOWSetpoint
        {
            get
            {
                return (((double)__GetValueInt(8, "value__remote_low_setpoint")) / 8.0);
            }
            set
            {
                __SetValueInt(8, "value__remote_low_setpoint", (int)(value * 8.0));
            }
        }

        /// <summary>
        /// Uses the same 1/8 scale and truncation as the remote setpoints, so an offset of 1.5 is
        /// stored as 12 and 1.6 is also stored as 12.
        /// </summary>
        public double RemoteTemperatureOffset
        {
            get
            {
                return (((double)__GetValueInt(9, "value__remote_temperature_offset")) / 8.0);
            }
            set
            {
                __SetValueInt(9, "value__remote_temperature_offset", (int)(value * 8.0));
            }
        }

        public sbyte RemoteTCRITSetpoint
        {
            get
            {
                return (sbyte)__GetValueInt(10, "value__remote_t_crit_setpoint");
            }
            set
            {
                __SetValueInt(10, "value__remote_t_crit_setpoint", value);
            }
        }

        public sbyte LocalTCRITSetpoint
        {
            get
            {
                return (sbyte)__GetValueInt(11, "value__local_t_crit_setpoint");
            }
            set
            {
                __SetValueInt(11, "value__local_t_crit_setpoint", value);
            }
        }

        /// <summary>
        /// Unlike the temperature setpoints, this field goes through the unsigned path via uint and
        /// is narrowed to byte on read.
        /// </summary>
        public byte TCRITHysteresis
        {
            get
            {
                return (byte)__GetValueUInt(12, "value__t_crit_hysteresis");
            }
            set
            {
                __SetValueUInt(12, "value__t_crit_hysteresis", value);
            }
        }

        /// <summary>
        /// FilterLevel and ALERTConfigure share slot 13, so setting one also sends the other's
        /// current Tx value.
        /// </summary>
        public Lm89.TypeFilterLevel FilterLevel
        {
            get
            {
                return (Lm89.TypeFilterLevel)(byte)__GetValueUInt(13, "value__filter_level");
            }
            set
            {
                __SetValueUInt(13, "value__filter_level", (byte)value);
            }
        }

        public Lm89.TypeAlertConfigure ALERTConfigure
        {
            get
            {
                return (Lm89.TypeAlertConfigure)(byte)__GetValueUInt(13, "value__alert_configure");
            }
            set
            {
                __SetValueUInt(13, "value__alert_configure", (byte)value);
            }
        }

        public byte ManufacturerSID
        {
            get
            {
                return (byte)__GetValueUInt(14, "value__manufacturers_id");
            }
        }

        public byte SteppingOrDieRevisionCode
        {
            get
            {
                return (byte)__GetValueUInt(15, "value__stepping_or_die_revision_code");
            }
        }

        /// <summary>
        /// Sends slot 16's Tx message with the data it already holds. No property sets that data,
        /// so the content is what SetDefaultData put there in __Init. With AutoFlush off the send
        /// is only queued, and repeated calls before Flush collapse into one transfer.
        /// </summary>
        public void OneShot()
        {
            __TriggerValueEmpty(16);
        }

        public enum TypeAlertConfigure : byte
        {
            ComparatorModeDisabled,
            ComparatorModeEnabled,
        }
        public enum TypeConfigurationAlertMask : byte
        {
            ALERTInterruptsNotMasked,
            ALERTInterruptsMasked,
        }
        public enum TypeConfigurationFaultQueue : byte
        {
            OutsideLimitDoNoTrigger,
            OutsideLimitTrigger,
        }
        public enum TypeConfigurationLocalTCritMask : byte
        {
            TCRITADoNotTrigger,
            TCRITATrigger,
        }
        public enum TypeConfigurationRemoteTCritMask : byte
        {
            TCRITADoNotTrigger,
            TCRITATrigger,
        }
        public enum TypeConfigurationRunStop : byte
        {
            Running,
            Shutdown,
        }
        /// <summary>
        /// Members are numbered 0 to 9 in declaration order, and that number is the byte that gets
        /// written.
        /// </summary>
        public enum TypeConversionRate : byte
        {
            Value_625MHz,
            Value_125MHz,
            Value_250MHz,
            Value_500MHz,
            Value_1Hz,
            Value_2Hz,
            Value_4Hz,
            Value_8Hz,
            Value_16Hz,
            Value_32Hz,
        }
        public enum TypeFilterLevel : byte
        {
            NoFilter,
            Level1,
            Level2,
            Level3,
        }
        public enum TypeStatusBusy : byte
        {
            ADCNotBusy,
            ADCBusy,
        }
        public enum TypeStatusLcrit : byte
        {
            LocalCriticalTemperatureNoAlarm,
            LocalCriticalTemperatureAlarm,
        }
        public enum TypeStatusLhigh : byte
        {
            LocalHIGHTemperatureNoAlarm,
            LocalHIGHTemperatureAlarm,
        }
        public enum TypeStatusLlow : byte
        {
            LocalLOWTemperatureNoAlarm,
            LocalLOWTemperatureAlarm,
        }
        public enum TypeStatusOpen : byte
        {
            RemoteDiodeConnected,
            RemoteDiodeDisconnected,
        }
        public enum TypeStatusRcrit : byte
        {
            RemoteDiodeCriticalTemperatureNoAlarm,
            RemoteDiodeCriticalTemperatureAlarm,
        }
        public enum TypeStatusRhigh : byte
        {
            RemoteDiodeHighTemperatureNoAlarm,
            RemoteDiodeHighTemperatureAlarm,
        }
        public enum TypeStatusRlow : byte
        {
            RemoteDiodeLOWTemperatureNoAlarm,
            RemoteDiodeLOWTemperatureAlarm,
        }

        /// <summary>
        /// Resolves one value group by id and creates the messages for slot idx from it. With
        /// process_call false the slot gets its own Rx message. With process_call true the Rx slot
        /// refers to the same Tx object, so reads transfer and read back through the message used
        /// for writing.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int group_num = value_groups.FindIndexById(id);
            if (group_num == -1)
            {
                // A missing id means the loaded file has no group for a slot this class uses;
                // construction fails here instead of leaving a null slot for a later property call
                // to hit.
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }

            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[group_num]);
            if (!process_call)
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[group_num]);
            }
            else
            {
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

        /// <summary>
        /// Runs once, from the constructor. The slot numbers assigned here are the first arguments
        /// passed by every property, so these calls fix which group each property touches.
        /// </summary>
        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // This count must equal the number of __InitMsgs calls below. A larger count leaves
            // null entries, and the SetDefaultData loop then throws a NullReferenceException; a
            // smaller one makes the later calls index out of range.
            const int MSGS_NUM_TOTAL = 17;
            m_msgs_tx = new DorlenexMasterMessageTx[MSGS_NUM_TOTAL];
            m_msgs_rx = new DorlenexMasterMessage[MSGS_NUM_TOTAL];

            m_tx_flush_needed = new bool[MSGS_NUM_TOTAL];

            __InitMsgs(value_groups, 0, "value__local_temperature", false);
            __InitMsgs(value_groups, 1, "value__remote_temperature", false);
            __InitMsgs(value_groups, 2, "value__status_lcrit", false);
            __InitMsgs(value_groups, 3, "value__configuration_alert_mask", false);
            __InitMsgs(value_groups, 4, "value__conversion_rate", false);
            __InitMsgs(value_groups, 5, "value__local_high_setpoint", false);
            __InitMsgs(value_groups, 6, "value__local_low_setpoint", false);
            __InitMsgs(value_groups, 7, "value__remote_high_setpoint", false);
            __InitMsgs(value_groups, 8, "value__remote_low_setpoint", false);
            __InitMsgs(value_groups, 9, "value__remote_temperature_offset", false);
            __InitMsgs(value_groups, 10, "value__remote_t_crit_setpoint", false);
            __InitMsgs(value_groups, 11, "value__local_t_crit_setpoint", false);
            __InitMsgs(value_groups, 12, "value__t_crit_hysteresis", false);
            __InitMsgs(value_groups, 13, "value__filter_level", false);
            __InitMsgs(value_groups, 14, "value__manufacturers_id", false);
            __InitMsgs(value_groups, 15, "value__stepping_or_die_revision_code", false);
            __InitMsgs(value_groups, 16, "value__one_shot", false);

            // Gives every Tx message its default contents before any setter runs, so a setter that
            // changes one field of a shared group sends those defaults for the rest.
            foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
            {
                msg.SetDefaultData();
            }
        }

        /// <summary>
        /// Every write path, OneShot included, passes through here to choose between sending now
        /// and deferring to Flush.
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

        /// <summary>
        /// Every read performs a transfer of the Rx message and takes the field from its data.
        /// Reads ignore pending Tx changes, so with AutoFlush off a getter can return a value that
        /// differs from one just set.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// Writes one field of the Tx message and hands the slot to __TransferDataTx. This unsigned
        /// form serves the enum and unsigned byte fields.
        /// </summary>
        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Signed counterpart of __GetValueUInt, used by the temperature and setpoint properties so
        /// that negative raw values keep their sign before scaling.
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

        private void __TriggerValueEmpty(int idx)
        {
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Sends each pending Tx message once, in slot order, however many setters touched it, so
        /// only the latest value of each field goes out.
        /// </summary>
        public void Flush()
        {
            for (int i = 0; i < m_tx_flush_needed.Length; i++)
            {
                if (m_tx_flush_needed[i])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    // The flag is cleared only after TransferData returns. If a transfer throws,
                    // this slot and all later ones stay pending for the next Flush.
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <summary>
        /// Switching to true sends everything queued while it was false. Switching to false sends
        /// nothing and only changes how later setters behave.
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
                if (m_tx_auto_flush)
                {
                    Flush();
                }
            }
        }
    }
}

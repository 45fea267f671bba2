/*
 * Wraps one I2C device at a fixed address as typed properties, driven by a DORLENEX description
 * file loaded from a directory the caller gives. The constructor registers that file, builds a
 * DorlenexMaster, and __Init pairs each of 36 slots with a transmit message and a receive message
 * taken from named value groups. Every getter transfers its slot's receive message over the bus,
 * pulls one named field out of it, and scales or casts the raw number. Every setter stages one
 * field into the slot's transmit message and hands the slot to __TransferDataTx. With AutoFlush
 * on, that write is sent at once; with it off, the slot is only marked and goes out on Flush or
 * when AutoFlush is turned back on.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.NationalSemiconductor
{
    /// <summary>
    /// Each instance builds its own DorlenexMap and DorlenexMaster, so two instances for different
    /// addresses do not share either object. Several properties share one slot, and so share that
    /// slot's messages.
    /// </summary>
    public class Lm95214
    {
        /// <summary>
        /// Tells the master which directory to search and which description file belongs to
        /// m_i2c_addr. It is filled once, in the constructor.
        /// </summary>
        DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Performs every bus transfer: reads, immediate writes, flushed writes and the one-shot
        /// trigger all go through its TransferData.
        /// </summary>
        DorlenexMaster m_dorlenex_master;
        /// <summary>
        /// Used both to look up this device's value groups and to address every message built in
        /// __InitMsgs.
        /// </summary>
        I2cAddress m_i2c_addr;
        /// <summary>
        /// Outgoing messages, one per slot, indexed 0 to 35. A slot keeps its staged data between
        /// writes, so a write also carries whatever the slot's other fields were last set to.
        /// </summary>
        DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Messages used by the getters, indexed like m_msgs_tx. The array is declared with the
        /// base type so a slot can hold either a separate receive message or, for a process call,
        /// the transmit message itself.
        /// </summary>
        DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// When true, each write is sent at once; when false, writes wait for Flush. The
        /// constructor sets it to true.
        /// </summary>
        bool m_tx_auto_flush;
        /// <summary>
        /// One flag per slot, set only by deferred writes and cleared by Flush once that slot is
        /// sent. Several writes to the same slot before a flush collapse into one transfer of the
        /// latest staged data.
        /// </summary>
        bool[] m_tx_flush_needed;

    /// <summary>
    /// The enums below hold raw field values: getters cast the read uint straight to the enum, and
    /// setters send (byte)value, so a member's number is exactly what is staged. A raw value with
    /// no member still casts and yields an unnamed enum value rather than an exception.
    /// </summary>
    public enum TypeCommonStatusNr : byte
    {
        Ready = 0,
        NotReady = 1,
    }

    public enum TypeStatusFault : byte
    {
        NoFault = 0,
        Fault = 1,
    }

    public enum TypeMask : byte
    {
        PinTriggered = 0,
        PinNotTriggered = 1,
    }

    public enum TypeConfigurationFaultQueue : byte
    {
        Disabled = 0,
        Enabled = 1,
    }

    public enum TypeStatusTcrit : byte
    {
        TTCRITTCRITHYSTERESIS = 0,
        TTCRIT = 1,
    }

    public enum TypeConfigurationStby : byte
    {
        ActiveConverting = 0,
        Standby = 1,
    }

    public enum TypeCommonStatusSr : byte
    {
        AllBitsAreCleared = 0,
        AtLeastOneBitSet = 1,
    }

    public enum TypeCommonStatusBusy : byte
    {
        NotBusy = 0,
        Busy = 1,
    }

    /// <summary>
    /// Four members for the raw values 0 to 3; ConversionRate reads and writes this field through
    /// slot 14.
    /// </summary>
    public enum TypeConversionRate : byte
    {
        Continuous30MsTo104Ms = 0,
        Value_0364S = 1,
        Value_1S = 2,
        Value_25S = 3,
    }

    public enum TypeChannelConversionEnable : byte
    {
        Disabled = 0,
        Enabled = 1,
    }

    /// <summary>
    /// Raw value 2 maps to Reserved, so FilterSettingRemote1 and FilterSettingRemote2 return
    /// Reserved when the read field holds 2, and their setters accept it like any other member.
    /// </summary>
    public enum TypeFilterSetting : byte
    {
        DisableAllDigitalFiltering = 0,
        EnableBasicFilter = 1,
        Reserved = 2,
        EnableEnhancedFilter = 3,
    }


        /// <summary>
        /// Builds the transmit and receive messages for one slot from the value group named by id.
        /// The id must exist in the loaded DORLENEX description, or construction fails with an
        /// exception.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // FindIndexById returns -1 when no value group has this id, and the next line treats
            // that as a mismatch between this class and the loaded description file.
            int value_group_idx = value_groups.FindIndexById(id);
            if (value_group_idx == -1)
            {
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }
            // The transmit message is always built as its own object, bound to this device's
            // address and to the value group that was found.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);
            // Every call in __Init passes false, so each slot gets its own receive message, and
            // reads never touch the data staged for writing.
            if (!process_call)
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_idx]);
            }
            else
            {
                // In a process call, reads and writes share one message object, so a getter would
                // transfer the very message a setter staged data into.
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

        /// <summary>
        /// All setup happens here. A missing file or an unknown value group id therefore surfaces
        /// as an exception from the constructor, and no partly built object reaches the caller.
        /// </summary>
        public Lm95214(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            // A fresh map per instance, searching only the directory passed in.
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // The DORLENEX file has to be registered for this address before the DorlenexMaster is created
            // from the map, since __Init asks the master for this address's value groups.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "lm95214.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            // Must be set before __Init runs, because __Init uses it to fetch the value groups and
            // to address every message.
            m_i2c_addr = i2c_addr;
            // Writes go straight to the device by default; callers switch to deferred writes
            // through AutoFlush.
            m_tx_auto_flush = true;
            __Init();
        }


        private void __Init()
        {
            // These value groups come from the file that the constructor registered for
            // m_i2c_addr.
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // All three arrays have 36 entries, one for each slot index 0 to 35 used below. Adding
            // a slot means growing all three sizes; otherwise the new index throws
            // IndexOutOfRangeException.
            m_msgs_tx = new DorlenexMasterMessageTx[36];
            m_msgs_rx = new DorlenexMasterMessage[36];
            m_tx_flush_needed = new bool[36];

// Each index here is the one the properties below pass to the get and set helpers, so index and
// value group id must stay in step. For example, slot 13 holds the group read by
// ConfigurationStandby and by both fault-queue properties.
__InitMsgs(value_groups, 0, "value__local_temp", false);
__InitMsgs(value_groups, 1, "value__remote_temp_1__signed", false);
__InitMsgs(value_groups, 2, "value__remote_temp_2__signed", false);
__InitMsgs(value_groups, 3, "value__remote_temp_3__signed", false);
__InitMsgs(value_groups, 4, "value__remote_temp_4__signed", false);
__InitMsgs(value_groups, 5, "value__remote_temp_1__unsigned", false);
__InitMsgs(value_groups, 6, "value__remote_temp_2__unsigned", false);
__InitMsgs(value_groups, 7, "value__remote_temp_3__unsigned", false);
__InitMsgs(value_groups, 8, "value__remote_temp_4__unsigned", false);
__InitMsgs(value_groups, 9, "value__remote_1_offset", false);
__InitMsgs(value_groups, 10, "value__remote_2_offset", false);
__InitMsgs(value_groups, 11, "value__remote_3_offset", false);
__InitMsgs(value_groups, 12, "value__remote_4_offset", false);
__InitMsgs(value_groups, 13, "value__configuration_standby", false);
__InitMsgs(value_groups, 14, "value__conversion_rate", false);
__InitMsgs(value_groups, 15, "value__channel_conversion_enable_remote_4", false);
__InitMsgs(value_groups, 16, "value__filter_setting_remote_2", false);
__InitMsgs(value_groups, 17, "value__1shot", false);
__InitMsgs(value_groups, 18, "value__common_status_busy", false);
__InitMsgs(value_groups, 19, "value__status_remote_4_diode_open_fault", false);
__InitMsgs(value_groups, 20, "value__status_tcrit1_remote_4", false);
__InitMsgs(value_groups, 21, "value__status_tcrit2_remote_4", false);
__InitMsgs(value_groups, 22, "value__status_tcrit3_remote_4", false);
__InitMsgs(value_groups, 23, "value__tcrit1_mask_remote_4", false);
__InitMsgs(value_groups, 24, "value__tcrit2_mask_remote_4", false);
__InitMsgs(value_groups, 25, "value__tcrit3_mask_remote_4", false);
__InitMsgs(value_groups, 26, "value__local_tcrit_limit", false);
__InitMsgs(value_groups, 27, "value__remote_1_tcrit1_limit", false);
__InitMsgs(value_groups, 28, "value__remote_2_tcrit1_limit", false);
__InitMsgs(value_groups, 29, "value__remote_3_tcrit1_limit", false);
__InitMsgs(value_groups, 30, "value__remote_4_tcrit1_limit", false);
__InitMsgs(value_groups, 31, "value__remote_1_tcrit2_and_tcrit3_limit", false);
__InitMsgs(value_groups, 32, "value__remote_2_tcrit2_and_tcrit3_limit", false);
__InitMsgs(value_groups, 33, "value__common_tcrit_hysteresis", false);
__InitMsgs(value_groups, 34, "value__manufacturer_id", false);
__InitMsgs(value_groups, 35, "value__revision_id", false);

            // This must run after all 36 slots are filled, or the foreach would reach a null
            // entry. It gives every transmit message its default data, and this class sends
            // nothing during construction, so the first write to a slot carries these defaults for
            // every field it does not set.
            foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
            {
                msg.SetDefaultData();
            }
         }


        /// <summary>
        /// Central write path for the setters and Method_1Shot; callers have already staged their
        /// data in m_msgs_tx[idx].
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            // The flag is checked at every write, so toggling AutoFlush changes the behaviour of
            // the very next setter.
            if (m_tx_auto_flush)
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                // Only the flag is set and the data stays in the message, so later writes to the
                // same slot overwrite it and Flush sends the final state once.
                m_tx_flush_needed[idx] = true;
            }
        }


    

        //////////////////////////////// VALUE-UInt ////////////////////////////////
        uint __GetValueUInt(int idx, string id)
        {
            // Each read is a fresh bus transfer of the whole slot before one field is taken from
            // the reply. Pending deferred writes are not sent first, so with AutoFlush off a
            // getter can return the device's old value for a field that was just set.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            // The id picks one field out of the slot's message. Several properties read different
            // ids from the same slot, and each pays for its own transfer.
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }
        void __SetValueUInt(int idx, string id, uint value)
        {
            // Only this field changes in the staged message; the slot's other fields keep their
            // defaults or earlier staged values.
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            // The write is sent or deferred according to AutoFlush.
            __TransferDataTx(idx);
        }

    

        /// <summary>
        /// Signed counterpart of __GetValueUInt, used by the temperature and offset properties
        /// whose fields can be negative.
        /// </summary>
        int __GetValueInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsInt(id);
        }
        /// <summary>
        /// Signed counterpart of __SetValueUInt, with the same staging and transfer rules.
        /// </summary>
        void __SetValueInt(int idx, string id, int value)
        {
            m_msgs_tx[idx].set_DataAsInt(id, value);
            __TransferDataTx(idx);
        }

    
        /// <summary>
        /// Sends the slot's transmit message without changing any field, for a command that needs
        /// only the transfer itself. With deferred writes it is just marked for Flush, like any
        /// other write.
        /// </summary>
        void __TriggerValueEmpty(int idx)
        {
            __TransferDataTx(idx);
        }







    

        /// <summary>
        /// Sends every marked slot in ascending index order and clears each flag right after that
        /// slot's transfer. If a transfer throws, earlier slots are already cleared, while the
        /// failing slot and all later ones stay marked for the next Flush. With AutoFlush on
        /// nothing is ever marked, so the loop sends nothing.
        /// </summary>
        public void Flush()
        {
            for (int idx = 0; idx < m_tx_flush_needed.Length; ++idx)
            {
                if (m_tx_flush_needed[idx])
                {
                    // Sends the transmit message as it stands now, including every field staged
                    // since the slot was marked.
                    m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                    // The flag is cleared only after the transfer returns, so a failing transfer
                    // leaves the slot marked.
                    m_tx_flush_needed[idx] = false;
                }
            }
        }

        /// <summary>
        /// Turning auto-flush on sends all pending writes at once. Turning it off means nothing is
        /// sent until Flush is called or auto-flush is turned back on.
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
                // Setting true while already true still calls Flush, which then finds nothing
                // marked.
                if (m_tx_auto_flush)
                {
                    Flush();
                }
            }
        }



          /// <summary>
          /// The signed raw field is divided by 8.0, so a raw 200 reads as 25.0 and a raw -8 as
          /// -1.0.
          /// </summary>
          public double LocalTemp
                {
                    get
                    {
                        var val = __GetValueInt(0, "value__local_temp");
                        return (double)val/8.0;
                    }
                }

          /// <summary>
          /// Remote readings divide by 32.0 instead: a raw 800 reads as 25.0 and a raw -64 as -2.0.
          /// </summary>
          public double RemoteTemp1Signed
                {
                    get
                    {
                        var val = __GetValueInt(1, "value__remote_temp_1__signed");
                        return (double)val/32.0;
                    }
                }

          public double RemoteTemp2Signed
                {
                    get
                    {
                        var val = __GetValueInt(2, "value__remote_temp_2__signed");
                        return (double)val/32.0;
                    }
                }

          public double RemoteTemp3Signed
                {
                    get
                    {
                        var val = __GetValueInt(3, "value__remote_temp_3__signed");
                        return (double)val/32.0;
                    }
                }

          public double RemoteTemp4Signed
                {
                    get
                    {
                        var val = __GetValueInt(4, "value__remote_temp_4__signed");
                        return (double)val/32.0;
                    }
                }

          /// <summary>
          /// Uses the same 32.0 divisor as the signed reading, but on an unsigned raw field, so the
          /// result is never negative; a raw 3200 reads as 100.0.
          /// </summary>
          public double RemoteTemp1Unsigned
                {
                    get
                    {
                        var val = __GetValueUInt(5, "value__remote_temp_1__unsigned");
                        return (double)val/32.0;
                    }
                }

          public double RemoteTemp2Unsigned
                {
                    get
                    {
                        var val = __GetValueUInt(6, "value__remote_temp_2__unsigned");
                        return (double)val/32.0;
                    }
                }

          public double RemoteTemp3Unsigned
                {
                    get
                    {
                        var val = __GetValueUInt(7, "value__remote_temp_3__unsigned");
                        return (double)val/32.0;
                    }
                }

          public double RemoteTemp4Unsigned
                {
                    get
                    {
                        var val = __GetValueUInt(8, "value__remote_temp_4__unsigned");
                        return (double)val/32.0;
                    }
                }

          /// <summary>
          /// Read and write use the same factor, 2.0, so values on a 0.5 step round-trip exactly:
          /// setting 1.5 stages raw 3, which reads back as 1.5.
          /// </summary>
          public double Remote1Offset
                {
                    get
                    {
                        var val = __GetValueInt(9, "value__remote_1_offset");
                        return (double)val/2.0;
                    }
                    set
                    {
                        var val = value * 2.0;
                        // The (int) cast truncates toward zero. 1.7 becomes 3.4 and is sent as 3,
                        // reading back as 1.5; -0.7 becomes -1.4 and is sent as -1, reading back
                        // as -0.5.
                        __SetValueInt(9, "value__remote_1_offset", (int)val);
                    }
                }

          public double Remote2Offset
                {
                    get
                    {
                        var val = __GetValueInt(10, "value__remote_2_offset");
                        return (double)val/2.0;
                    }
                    set
                    {
                        var val = value * 2.0;
                        __SetValueInt(10, "value__remote_2_offset", (int)val);
                    }
                }

          public double Remote3Offset
                {
                    get
                    {
                        var val = __GetValueInt(11, "value__remote_3_offset");
                        return (double)val/2.0;
                    }
                    set
                    {
                        var val = value * 2.0;
                        __SetValueInt(11, "value__remote_3_offset", (int)val);
                    }
                }

          public double Remote4Offset
                {
                    get
                    {
                        var val = __GetValueInt(12, "value__remote_4_offset");
                        return (double)val/2.0;
                    }
                    set
                    {
                        var val = value * 2.0;
                        __SetValueInt(12, "value__remote_4_offset", (int)val);
                    }
                }

          /// <summary>
          /// Slot 13's messages also carry the two fault-queue fields below. Writing standby
          /// therefore resends their staged values, and writing either of them resends standby's.
          /// </summary>
          public TypeConfigurationStby ConfigurationStandby
                {
                    get
                    {
                        var value = __GetValueUInt(13, "value__configuration_standby");
                        return (TypeConfigurationStby)value;
                    }
                    set
                    {
                        // (byte)value gives 0 or 1 here, which widens to uint for the field.
                        __SetValueUInt(13, "value__configuration_standby", (byte)value);
                    }
                }

          public TypeConfigurationFaultQueue ConfigurationFaultQueueRemote4
                {
                    get
                    {
                        // Reads slot 13 through its own transfer, the same slot
                        // ConfigurationStandby uses, but picks a different field id.
                        var value = __GetValueUInt(13, "value__configuration_fault_queue_remote_4");
                        return (TypeConfigurationFaultQueue)value;
                    }
                    set
                    {
                        __SetValueUInt(13, "value__configuration_fault_queue_remote_4", (byte)value);
                    }
                }

          public TypeConfigurationFaultQueue ConfigurationFaultQueueRemote3
                {
                    get
                    {
                        var value = __GetValueUInt(13, "value__configuration_fault_queue_remote_3");
                        return (TypeConfigurationFaultQueue)value;
                    }
                    set
                    {
                        __SetValueUInt(13, "value__configuration_fault_queue_remote_3", (byte)value);
                    }
                }

          public TypeConversionRate ConversionRate
                {
                    get
                    {
                        var value = __GetValueUInt(14, "value__conversion_rate");
                        return (TypeConversionRate)value;
                    }
                    set
                    {
                        // The member's number is staged directly; Value_1S, for example, stages 2.
                        __SetValueUInt(14, "value__conversion_rate", (byte)value);
                    }
                }

          /// <summary>
          /// All five conversion-enable properties share slot 15, so a write to one sends the
          /// staged values of the other four with it. Reading them does not change what a write
          /// sends, because reads go through the separate receive message.
          /// </summary>
          public TypeChannelConversionEnable ChannelConversionEnableRemote4
                {
                    get
                    {
                        var value = __GetValueUInt(15, "value__channel_conversion_enable_remote_4");
                        return (TypeChannelConversionEnable)value;
                    }
                    set
                    {
                        __SetValueUInt(15, "value__channel_conversion_enable_remote_4", (byte)value);
                    }
                }

          public TypeChannelConversionEnable ChannelConversionEnableRemote3
                {
                    get
                    {
                        var value = __GetValueUInt(15, "value__channel_conversion_enable_remote_3");
                        return (TypeChannelConversionEnable)value;
                    }
                    set
                    {
                        __SetValueUInt(15, "value__channel_conversion_enable_remote_3", (byte)value);
                    }
                }

          public TypeChannelConversionEnable ChannelConversionEnableRemote2
                {
                    get
                    {
                        var value = __GetValueUInt(15, "value__channel_conversion_enable_remote_2");
                        return (TypeChannelConversionEnable)value;
                    }
                    set
                    {
                        __SetValueUInt(15, "value__channel_conversion_enable_remote_2", (byte)value);
                    }
                }

          public TypeChannelConversionEnable ChannelConversionEnableRemote1
                {
                    get
                    {
                        var value = __GetValueUInt(15, "value__channel_conversion_enable_remote_1");
                        return (TypeChannelConversionEnable)value;
                    }
                    set
                    {
                        __SetValueUInt(15, "value__channel_conversion_enable_remote_1", (byte)value);
                    }
                }

          public TypeChannelConversionEnable ChannelConversionEnableLocal
                {
                    get
                    {
                        var value = __GetValueUInt(15, "value__channel_conversion_enable_local");
                        return (TypeChannelConversionEnable)value;
                    }
                    set
                    {
                        __SetValueUInt(15, "value__channel_conversion_enable_local", (byte)value);
                    }
                }

          public TypeFilterSetting FilterSettingRemote2
                {
                    get
                    {
                        var value = __GetValueUInt(16, "value__filter_setting_remote_2");
                        return (TypeFilterSetting)value;
                    }
                    set
                    {
                        __SetValueUInt(16, "value__filter_setting_remote_2", (byte)value);
                    }
                }

          public TypeFilterSetting FilterSettingRemote1
                {
                    get
                    {
                        var value = __GetValueUInt(16, "value__filter_setting_remote_1");
                        return (TypeFilterSetting)value;
                    }
                    set
                    {
                        __SetValueUInt(16, "value__filter_setting_remote_1", (byte)value);
                    }
                }

          /// <summary>
          /// Transfers slot 17's transmit message with the data SetDefaultData gave it, since no
          /// property writes a field there. With AutoFlush off it waits for Flush.
          /// </summary>
          public void Method_1Shot()
                {
                    __TriggerValueEmpty(17);
                }

          /// <summary>
          /// Read-only: slot 18 has no setter here, so its transmit message is built and defaulted
          /// but never sent.
          /// </summary>
          public TypeCommonStatusBusy CommonStatusBusy
                {
                    get
                    {
                        var value = __GetValueUInt(18, "value__common_status_busy");
                        return (TypeCommonStatusBusy)value;
                    }
                }

          /// <summary>
          /// Each status property makes its own transfer, so reading the busy flag and then this
          /// one samples the device twice, and the two values can come from different moments.
          /// </summary>
          public TypeCommonStatusNr CommonStatusNR
                {
                    get
                    {
                        var value = __GetValueUInt(18, "value__common_status_nr");
                        return (TypeCommonStatusNr)value;
                    }
                }

          public TypeCommonStatusSr CommonStatusStatusRegister4Flag
                {
                    get
                    {
                        var value = __GetValueUInt(18, "value__common_status_status_register_4_flag");
                        return (TypeCommonStatusSr)value;
                    }
                }

          public TypeCommonStatusSr CommonStatusStatusRegister3Flag
                {
                    get
                    {
                        var value = __GetValueUInt(18, "value__common_status_status_register_3_flag");
                        return (TypeCommonStatusSr)value;
                    }
                }

          public TypeCommonStatusSr CommonStatusStatusRegister2Flag
                {
                    get
                    {
                        var value = __GetValueUInt(18, "value__common_status_status_register_2_flag");
                        return (TypeCommonStatusSr)value;
                    }
                }

          public TypeCommonStatusSr CommonStatusStatusRegister1Flag
                {
                    get
                    {
                        var value = __GetValueUInt(18, "value__common_status_status_register_1_flag");
                        return (TypeCommonStatusSr)value;
                    }
                }

          /// <summary>
          /// The eight diode-fault properties read different fields from slot 19, each with its own
          /// transfer.
          /// </summary>
          public TypeStatusFault StatusRemote4DiodeOpenFault
                {
                    get
                    {
                        var value = __GetValueUInt(19, "value__status_remote_4_diode_open_fault");
                        return (TypeStatusFault)value;
                    }
                }

          public TypeStatusFault StatusRemote4DiodeShortFault
                {
                    get
                    {
                        var value = __GetValueUInt(19, "value__status_remote_4_diode_short_fault");
                        return (TypeStatusFault)value;
                    }
                }

          public TypeStatusFault StatusRemote3DiodeOpenFault
                {
                    get
                    {
                        var value = __GetValueUInt(19, "value__status_remote_3_diode_open_fault");
                        return (TypeStatusFault)value;
                    }
                }

          public TypeStatusFault StatusRemote3DiodeShortFault
                {
                    get
                    {
                        var value = __GetValueUInt(19, "value__status_remote_3_diode_short_fault");
                        return (TypeStatusFault)value;
                    }
                }

          public TypeStatusFault StatusRemote2DiodeOpenFault
                {
                    get
                    {
                        var value = __GetValueUInt(19, "value__status_remote_2_diode_open_fault");
                        return (TypeStatusFault)value;
                    }
                }

          public TypeStatusFault StatusRemote2DiodeShortFault
                {
                    get
                    {
                        var value = __GetValueUInt(19, "value__status_remote_2_diode_short_fault");
                        return (TypeStatusFault)value;
                    }
                }

          public TypeStatusFault StatusRemote1DiodeOpenFault
                {
                    get
                    {
                        var value = __GetValueUInt(19, "value__status_remote_1_diode_open_fault");
                        return (TypeStatusFault)value;
                    }
                }

          public TypeStatusFault StatusRemote1DiodeShortFault
                {
                    get
                    {
                        var value = __GetValueUInt(19, "value__status_remote_1_diode_short_fault");
                        return (TypeStatusFault)value;
                    }
                }

          /// <summary>
          /// The TCRIT status properties use slots 20, 21 and 22, one slot per number in their
          /// names, and each slot holds five fields running from remote 4 down to local.
          /// </summary>
          public TypeStatusTcrit StatusTCRIT1Remote4
                {
                    get
                    {
                        var value = __GetValueUInt(20, "value__status_tcrit1_remote_4");
                        return (TypeStatusTcrit)value;
                    }
                }

          public TypeStatusTcrit StatusTCRIT1Remote3
                {
                    get
                    {
                        var value = __GetValueUInt(20, "value__status_tcrit1_remote_3");
                        return (TypeStatusTcrit)value;
                    }
                }

          public TypeStatusTcrit StatusTCRIT1Remote2
                {
                    get
                    {
                        var value = __GetValueUInt(20, "value__status_tcrit1_remote_2");
                        return (TypeStatusTcrit)value;
                    }
                }

          public TypeStatusTcrit StatusTCRIT1Remote1
                {
                    get
                    {
                        var value = __GetValueUInt(20, "value__status_tcrit1_remote_1");
                        return (TypeStatusTcrit)value;
                    }
                }

          public TypeStatusTcrit StatusTCRIT1Local
                {
                    get
                    {
                        var value = __GetValueUInt(20, "value__status_tcrit1_local");
                        return (TypeStatusTcrit)value;
                    }
                }

          public TypeStatusTcrit StatusTCRIT2Remote4
                {
                    get
                    {
                        var value = __GetValueUInt(21, "value__status_tcrit2_remote_4");
                        return (TypeStatusTcrit)value;
                    }
                }

          public TypeStatusTcrit StatusTCRIT2Remote3
                {
                    get
                    {
                        var value = __GetValueUInt(21, "value__status_tcrit2_remote_3");
                        return (TypeStatusTcrit)value;
                    }
                }

          public TypeStatusTcrit StatusTCRIT2Remote2
                {
                    get
                    {
                        var value = __GetValueUInt(21, "value__status_tcrit2_remote_2");
                        return (TypeStatusTcrit)value;
                    }
                }

          public TypeStatusTcrit StatusTCRIT2Remote1
                {
                    get
                    {
                        var value = __GetValueUInt(21, "value__status_tcrit2_remote_1");
                        return (TypeStatusTcrit)value;
                    }
                }

          public TypeStatusTcrit StatusTCRIT2Local
                {
                    get
                    {
                        var value = __GetValueUInt(21, "value__status_tcrit2_local");
                        return (TypeStatusTcrit)value;
                    }
                }

          public TypeStatusTcrit StatusTCRIT3Remote4
                {
                    get
                    {
                        var value = __GetValueUInt(22, "value__status_tcrit3_remote_4");
                        return (TypeStatusTcrit)value;
                    }
                }

          public TypeStatusTcrit StatusTCRIT3Remote3
                {
                    get
                    {
                        var value = __GetValueUInt(22, "value__status_tcrit3_remote_3");
                        return (TypeStatusTcrit)value;
                    }
                }

          public TypeStatusTcrit StatusTCRIT3Remote2
                {
                    get
                    {
                        var value = __GetValueUInt(22, "value__status_tcrit3_remote_2");
                        return (TypeStatusTcrit)value;
                    }
                }

          public TypeStatusTcrit StatusTCRIT3Remote1
                {
                    get
                    {
                        var value = __GetValueUInt(22, "value__status_tcrit3_remote_1");
                        return (TypeStatusTcrit)value;
                    }
                }

          public TypeStatusTcrit StatusTCRIT3Local
                {
                    get
                    {
                        var value = __GetValueUInt(22, "value__status_tcrit3_local");
                        return (TypeStatusTcrit)value;
                    }
                }

          /// <summary>
          /// Mask properties use slots 23 to 25, just as the status properties use 20 to 22, and
          /// every mask write resends the other four staged masks in its slot.
          /// </summary>
          public TypeMask TCRIT1MaskRemote4
                {
                    get
                    {
                        var value = __GetValueUInt(23, "value__tcrit1_mask_remote_4");
                        return (TypeMask)value;
                    }
                    set
                    {
                        __SetValueUInt(23, "value__tcrit1_mask_remote_4", (byte)value);
                    }
                }

          public TypeMask TCRIT1MaskRemote3
                {
                    get
                    {
                        var value = __GetValueUInt(23, "value__tcrit1_mask_remote_3");
                        return (TypeMask)value;
                    }
                    set
                    {
                        __SetValueUInt(23, "value__tcrit1_mask_remote_3", (byte)value);
                    }
                }

          public TypeMask TCRIT1MaskRemote2
                {
                    get
                    {
                        var value = __GetValueUInt(23, "value__tcrit1_mask_remote_2");
                        return (TypeMask)value;
                    }
                    set
                    {
                        __SetValueUInt(23, "value__tcrit1_mask_remote_2", (byte)value);
                    }
                }

          public TypeMask TCRIT1MaskRemote1
                {
                    get
                    {
                        var value = __GetValueUInt(23, "value__tcrit1_mask_remote_1");
                        return (TypeMask)value;
                    }
                    set
                    {
                        __SetValueUInt(23, "value__tcrit1_mask_remote_1", (byte)value);
                    }
                }

          public TypeMask TCRIT1MaskLocal
                {
                    get
                    {
                        var value = __GetValueUInt(23, "value__tcrit1_mask_local");
                        return (TypeMask)value;
                    }
                    set
                    {
                        __SetValueUInt(23, "value__tcrit1_mask_local", (byte)value);
                    }
                }

          public TypeMask TCRIT2MaskRemote4
                {
                    get
                    {
                        var value = __GetValueUInt(24, "value__tcrit2_mask_remote_4");
                        return (TypeMask)value;
                    }
                    set
                    {
                        __SetValueUInt(24, "value__tcrit2_mask_remote_4", (byte)value);
                    }
                }

          public TypeMask TCRIT2MaskRemote3
                {
                    get
                    {
                        var value = __GetValueUInt(24, "value__tcrit2_mask_remote_3");
                        return (TypeMask)value;
                    }
                    set
                    {
                        __SetValueUInt(24, "value__tcrit2_mask_remote_3", (byte)value);
                    }
                }

          public TypeMask TCRIT2MaskRemote2
                {
                    get
                    {
                        var value = __GetValueUInt(24, "value__tcrit2_mask_remote_2");
                        return (TypeMask)value;
                    }
                    set
                    {
                        __SetValueUInt(24, "value__tcrit2_mask_remote_2", (byte)value);
                    }
                }

          public TypeMask TCRIT2MaskRemote1
                {
                    get
                    {
                        var value = __GetValueUInt(24, "value__tcrit2_mask_remote_1");
                        return (TypeMask)value;
                    }
                    set
                    {
                        __SetValueUInt(24, "value__tcrit2_mask_remote_1", (byte)value);
                    }
                }

          public TypeMask TCRIT2MaskLocal
                {
                    get
                    {
                        var value = __GetValueUInt(24, "value__tcrit2_mask_local");
                        return (TypeMask)value;
                    }
                    set
                    {
                        __SetValueUInt(24, "value__tcrit2_mask_local", (byte)value);
                    }
                }

          public TypeMask TCRIT3MaskRemote4
                {
                    get
                    {
                        var value = __GetValueUInt(25, "value__tcrit3_mask_remote_4");
                        return (TypeMask)value;
                    }
                    set
                    {
                        __SetValueUInt(25, "value__tcrit3_mask_remote_4", (byte)value);
                    }
                }

          public TypeMask TCRIT3MaskRemote3
                {
                    get
                    {
                        var value = __GetValueUInt(25, "value__tcrit3_mask_remote_3");
                        return (TypeMask)value;
                    }
                    set
                    {
                        __SetValueUInt(25, "value__tcrit3_mask_remote_3", (byte)value);
                    }
                }

          public TypeMask TCRIT3MaskRemote2
                {
                    get
                    {
                        var value = __GetValueUInt(25, "value__tcrit3_mask_remote_2");
                        return (TypeMask)value;
                    }
                    set
                    {
                        __SetValueUInt(25, "value__tcrit3_mask_remote_2", (byte)value);
                    }
                }

          public TypeMask TCRIT3MaskRemote1
                {
                    get
                    {
                        var value = __GetValueUInt(25, "value__tcrit3_mask_remote_1");
                        return (TypeMask)value;
                    }
                    set
                    {
                        __SetValueUInt(25, "value__tcrit3_mask_remote_1", (byte)value);
                    }
                }

          public TypeMask TCRIT3MaskLocal
                {
                    get
                    {
                        var value = __GetValueUInt(25, "value__tcrit3_mask_local");
                        return (TypeMask)value;
                    }
                    set
                    {
                        __SetValueUInt(25, "value__tcrit3_mask_local", (byte)value);
                    }
                }

          /// <summary>
          /// Limits and hysteresis are plain raw bytes with no scaling, unlike the temperature and
          /// offset properties.
          /// </summary>
          public byte LocalTCRITLimit
                {
                    get
                    {
                        // The (byte) cast keeps only the low eight bits of the read value, so a
                        // raw 300 would come back as 44.
                        return (byte)__GetValueUInt(26, "value__local_tcrit_limit");
                    }
                    set
                    {
                        // The byte widens to uint unchanged, so any value from 0 to 255 can be
                        // staged.
                        __SetValueUInt(26, "value__local_tcrit_limit", value);
                    }
                }

          public byte Remote1TCRIT1Limit
                {
                    get
                    {
                        return (byte)__GetValueUInt(27, "value__remote_1_tcrit1_limit");
                    }
                    set
                    {
                        __SetValueUInt(27, "value__remote_1_tcrit1_limit", value);
                    }
                }

          public byte Remote2TCRIT1Limit
                {
                    get
                    {
                        return (byte)__GetValueUInt(28, "value__remote_2_tcrit1_limit");
                    }
                    set
                    {
                        __SetValueUInt(28, "value__remote_2_tcrit1_limit", value);
                    }
                }

          /// <summary>
          /// Uses slot 29 and the field value__remote_3_tcrit1_limit, following the pattern of
          /// Remote1TCRIT1Limit and Remote2TCRIT1Limit.
          /// </summary>
          public byte Remote3TCRITLimit
                {
                    get
                    {
                        return (byte)__GetValueUInt(29, "value__remote_3_tcrit1_limit");
                    }
                    set
                    {
                        __SetValueUInt(29, "value__remote_3_tcrit1_limit", value);
                    }
                }

          public byte Remote4TCRITLimit
                {
                    get
                    {
                        return (byte)__GetValueUInt(30, "value__remote_4_tcrit1_limit");
                    }
                    set
                    {
                        __SetValueUInt(30, "value__remote_4_tcrit1_limit", value);
                    }
                }

          /// <summary>
          /// Only remotes 1 and 2 have a combined second-and-third limit property here, in slots 31
          /// and 32.
          /// </summary>
          public byte Remote1TCRIT2AndTCRIT3Limit
                {
                    get
                    {
                        return (byte)__GetValueUInt(31, "value__remote_1_tcrit2_and_tcrit3_limit");
                    }
                    set
                    {
                        __SetValueUInt(31, "value__remote_1_tcrit2_and_tcrit3_limit", value);
                    }
                }

          public byte Remote2TCRIT2AndTCRIT3Limit
                {
                    get
                    {
                        return (byte)__GetValueUInt(32, "value__remote_2_tcrit2_and_tcrit3_limit");
                    }
                    set
                    {
                        __SetValueUInt(32, "value__remote_2_tcrit2_and_tcrit3_limit", value);
                    }
                }

          /// <summary>
          /// Among the properties here, slot 33 holds only this field, so a write resends nothing
          /// else this class sets.
          /// </summary>
          public byte CommonTCRITHysteresis
                {
                    get
                    {
                        return (byte)__GetValueUInt(33, "value__common_tcrit_hysteresis");
                    }
                    set
                    {
                        // As with the limits, the value is staged unscaled.
                        __SetValueUInt(33, "value__common_tcrit_hysteresis", value);
                    }
                }

          /// <summary>
          /// Read-only identification bytes in slots 34 and 35; their transmit messages are
          /// defaulted in __Init but never sent.
          /// </summary>
          public byte ManufacturerID
                {
                    get
                    {
                        return (byte)__GetValueUInt(34, "value__manufacturer_id");
                    }
                }

          /// <summary>
          /// Like ManufacturerID, it makes a fresh transfer each time it is read.
          /// </summary>
          public byte RevisionID
                {
                    get
                    {
                        return (byte)__GetValueUInt(35, "value__revision_id");
                    }
                }
    }
}

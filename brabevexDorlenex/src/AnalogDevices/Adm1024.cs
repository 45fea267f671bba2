/*
 * Maps the registers of one I2C monitoring device onto typed properties. The constructor binds a
 * .dorlenex description to the address, and __Init builds one transmit and one receive message for
 * each of 49 value-group indices. Getters run a receive transfer on their index and take one named
 * field from it, then narrow, sign or scale it. Setters write one named field into the index's
 * transmit message and pass the index to __TransferDataTx. That method either sends the whole
 * group at once or, while AutoFlush is off, marks it until Flush sends it. The message and flag
 * arrays are shared by every accessor, so a property's index must match the index its group was
 * built under in __Init.
 */
using System;

using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.AnalogDevices
{
    public class Adm1024
    {
        /// <summary>
        /// Holds the directory list and the binding of the address to adm1024.dorlenex; it is fully
        /// configured before the master is constructed from it.
        /// </summary>
        private DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Performs every bus transfer in this class and supplies the value groups for the address;
        /// getters, setters, Flush and __Init all go through it.
        /// </summary>
        private DorlenexMaster m_dorlenex_master;

        /// <summary>
        /// Address used for the value-group lookup and for every message built in __InitMsgs; it is
        /// not changed after construction.
        /// </summary>
        private I2cAddress m_i2c_addr;

        /// <summary>
        /// One transmit message per index, filled with file defaults in __Init; it keeps the staged
        /// value of every field in its group between writes, and nothing in this class resets it
        /// after a send.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// One receive message per index, typed as the base message so a slot could also hold the
        /// tx message when process_call is set; each getter call refreshes it from the chip.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;

        /// <summary>
        /// Read by __TransferDataTx on every setter call to choose between an immediate transfer
        /// and a deferred one.
        /// </summary>
        private bool m_tx_auto_flush;
        /// <summary>
        /// Indexed the same way as the two message arrays, one entry per value group.
        /// </summary>
        private bool[] m_tx_flush_needed;

        /// <summary>
        /// The .dorlenex file adm1024.dorlenex is looked up in dorlenex_directory and bound to this I2C address.
        /// __Init then builds all messages, so an unknown address or mismatched file fails here,
        /// not at first access.
        /// </summary>
        public Adm1024(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "adm1024.dorlenex");
            // The map already holds the directory and the file binding when it is handed to the
            // master.
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);

            // Stored before __Init runs, because __Init passes it to GetValueGroups and to every
            // message it creates.
            m_i2c_addr = i2c_addr;

            // Writes go out immediately by default; set AutoFlush to false to batch them.
            m_tx_auto_flush = true;

            // Must come last: it needs m_dorlenex_master and m_i2c_addr, and it allocates the
            // arrays that every property indexes into, so any property used before it would fail.
            __Init();
        }

        /// <summary>
        /// Signed raw value of its own group (index 0); the cast to sbyte keeps -128 to 127.
        /// </summary>
        public sbyte InternalTemperatureHardwareTripPoint
        {
            get
            {
                // __GetValueInt returns an int; the cast keeps only the low 8 bits, so an int such
                // as 200 would become -56.
                return (sbyte)__GetValueInt(0, "value__internal_temperature_hardware_trip_point");
            }
            set
            {
                // The sbyte widens to int implicitly, so a value of -5 reaches set_DataAsInt as -5
                // with its sign kept.
                __SetValueInt(0, "value__internal_temperature_hardware_trip_point", value);
            }
        }

        /// <summary>
        /// Same signed handling as the internal trip point, but in its own group at index 1 with
        /// its own tx message.
        /// </summary>
        public sbyte ExternalTemperatureHardwareTripPoint
        {
            get
            {
                return (sbyte)__GetValueInt(1, "value__external_temperature_hardware_trip_point");
            }
            set
            {
                __SetValueInt(1, "value__external_temperature_hardware_trip_point", value);
            }
        }

        public TestType Test
        {
            get
            {
                // The uint is narrowed to byte before the enum cast, so only the low 8 bits pick
                // the member; a field value of 1 gives Shutdown and 0 gives Unmodified.
                return (TestType)((byte)__GetValueUInt(2, "value__test"));
            }
            set
            {
                // The enum is cast to byte and then widened to uint for set_DataAsUInt; an enum
                // value outside the declared members is passed through as its number.
                __SetValueUInt(2, "value__test", (byte)value);
            }
        }

        /// <summary>
        /// Index 3 holds all seven channel-mode properties; each getter reads the whole group again
        /// but returns only its own field.
        /// </summary>
        public ChannelFan1Type ChannelModeFAN1AIN1
        {
            get
            {
                return (ChannelFan1Type)((byte)__GetValueUInt(3, "value__channel_mode_fan1ain1"));
            }
            set
            {
                // Sending group 3 also sends the six other channel-mode fields exactly as they are
                // staged in the tx message, not as they were last read.
                __SetValueUInt(3, "value__channel_mode_fan1ain1", (byte)value);
            }
        }

        public ChannelFan2Type ChannelModeFAN2AIN2
        {
            get
            {
                return (ChannelFan2Type)((byte)__GetValueUInt(3, "value__channel_mode_fan2ain2"));
            }
            set
            {
                __SetValueUInt(3, "value__channel_mode_fan2ain2", (byte)value);
            }
        }

        /// <summary>
        /// Decides which meaning applies to the reading at index 9 and the limits at indices 19 and
        /// 20; those properties return raw bytes in both settings.
        /// </summary>
        public Channel25Type ChannelModeVCPP225VD2
        {
            get
            {
                return (Channel25Type)((byte)__GetValueUInt(3, "value__channel_mode_v_cpp2_25v__d2"));
            }
            set
            {
                __SetValueUInt(3, "value__channel_mode_v_cpp2_25v__d2", (byte)value);
            }
        }

        /// <summary>
        /// VCCValue and its limits stay raw bytes whichever supply value is chosen here, so a
        /// caller has to apply the matching scale itself.
        /// </summary>
        public ChannelIntVccType ChannelModeIntVCC
        {
            get
            {
                return (ChannelIntVccType)((byte)__GetValueUInt(3, "value__channel_mode_int_v_cc"));
            }
            set
            {
                __SetValueUInt(3, "value__channel_mode_int_v_cc", (byte)value);
            }
        }

        /// <summary>
        /// The three IRQ enable fields in group 3 share EnabledDisabledType, where 1 is Enabled and
        /// 0 is Disabled.
        /// </summary>
        public EnabledDisabledType ChannelModeIRQ0EN
        {
            get
            {
                return (EnabledDisabledType)((byte)__GetValueUInt(3, "value__channel_mode_irq_0_en"));
            }
            set
            {
                __SetValueUInt(3, "value__channel_mode_irq_0_en", (byte)value);
            }
        }

        public EnabledDisabledType ChannelModeIRQ1EN
        {
            get
            {
                return (EnabledDisabledType)((byte)__GetValueUInt(3, "value__channel_mode_irq_1_en"));
            }
            set
            {
                __SetValueUInt(3, "value__channel_mode_irq_1_en", (byte)value);
            }
        }

        public EnabledDisabledType ChannelModeIRQ2EN
        {
            get
            {
                return (EnabledDisabledType)((byte)__GetValueUInt(3, "value__channel_mode_irq_2_en"));
            }
            set
            {
                __SetValueUInt(3, "value__channel_mode_irq_2_en", (byte)value);
            }
        }

        public ChannelVidType ChannelModeVIDIRQ
        {
            get
            {
                return (ChannelVidType)((byte)__GetValueUInt(3, "value__channel_mode_vidirq"));
            }
            set
            {
                __SetValueUInt(3, "value__channel_mode_vidirq", (byte)value);
            }
        }

        /// <summary>
        /// Read only; no setter is exposed for indices 4 and 5.
        /// </summary>
        public sbyte InternalTemperatureFixedHardwareTripPoint
        {
            get
            {
                // A tx message is still built and filled with defaults for index 4 in __Init, but
                // no setter ever transfers it.
                return (sbyte)__GetValueInt(4, "value__internal_temperature_fixed_hardware_trip_point");
            }
        }

        public sbyte ExternalTemperatureFixedHardwareTripPoint
        {
            get
            {
                return (sbyte)__GetValueInt(5, "value__external_temperature_fixed_hardware_trip_point");
            }
        }

        public byte AnalogOutput
        {
            get
            {
                // The value is read back from the chip, so after a write with AutoFlush off this
                // still returns the old value until Flush sends the group.
                return (byte)__GetValueUInt(6, "value__analog_output");
            }
            set
            {
                // A byte widens to uint unchanged, so 0 to 255 is the only range this setter can
                // pass.
                __SetValueUInt(6, "value__analog_output", value);
            }
        }

        /// <summary>
        /// Raw counts are divided by 102.4 to give volts; setting 1.0 stores 102. The setter
        /// truncates toward zero, and a negative value or one above the register width does not fit
        /// the field.
        /// </summary>
        public double AIN1LowLimit
        {
            get
            {
                // The raw count is converted to double before dividing; a raw 51 reads as about
                // 0.498 V.
                return (double)__GetValueUInt(7, "value__ain1_low_limit") / (double)(102.4);
            }
            set
            {
                // 0.5 V gives 51.2, stored as 51, which reads back as about 0.498, so a written
                // limit can read back slightly lower than the value set.
                __SetValueUInt(7, "value__ain1_low_limit", (uint)(value * (double)(102.4)));
            }
        }

        public double AIN2LowLimit
        {
            get
            {
                // Index 8 uses the same 102.4 counts per volt as AIN1, so the two low limits
                // convert identically.
                return (double)__GetValueUInt(8, "value__ain2_low_limit") / (double)(102.4);
            }
            set
            {
                __SetValueUInt(8, "value__ain2_low_limit", (uint)(value * (double)(102.4)));
            }
        }

        /// <summary>
        /// Returned as the raw byte with no scaling, because the same register serves two channel
        /// modes.
        /// </summary>
        public byte Property_25VValueExternalTemperature2Value
        {
            get
            {
                return (byte)__GetValueUInt(9, "value__25v_value__external_temperature_2_value");
            }
        }

        /// <summary>
        /// 71.11111111 counts per volt: a raw 128 reads as about 1.80 V.
        /// </summary>
        public double VCCP1Value
        {
            get
            {
                // The division maps the whole byte range: a raw 255 reads as about 3.59 V.
                return (double)__GetValueUInt(10, "value__v_ccp1_value") / (double)(71.11111111);
            }
        }

        /// <summary>
        /// Unscaled raw count, unlike the other supply readings.
        /// </summary>
        public byte VCCValue
        {
            get
            {
                return (byte)__GetValueUInt(11, "value__v_cc_value");
            }
        }

        /// <summary>
        /// 38.4 counts per volt: a raw 192 reads as 5.0 V.
        /// </summary>
        public double Property_5VValue
        {
            get
            {
                // Unlike VCCValue this reading is scaled; a raw 96 reads as 2.5 V.
                return (double)__GetValueUInt(12, "value__5v_value") / (double)(38.4);
            }
        }

        /// <summary>
        /// 16 counts per volt: a raw 192 reads as 12.0 V.
        /// </summary>
        public double Property_12VValue
        {
            get
            {
                // Division by 16 keeps fractions, so a raw 200 reads as 12.5 V.
                return (double)__GetValueUInt(13, "value__12v_value") / (double)(16);
            }
        }

        public double VCCP2Value
        {
            get
            {
                // Scaled like VCCP1Value but read from its own group at index 14.
                return (double)__GetValueUInt(14, "value__v_ccp2_value") / (double)(71.11111111);
            }
        }

        public sbyte ExternalTemperature1Value
        {
            get
            {
                // Read through __GetValueInt so the field's sign survives; a negative temperature
                // comes back as a negative sbyte.
                return (sbyte)__GetValueInt(15, "value__external_temperature_1_value");
            }
        }

        public sbyte InternalTemperatureValue
        {
            get
            {
                // Signed like the external reading; index 16 is transferred again on every call.
                return (sbyte)__GetValueInt(16, "value__internal_temperature_value");
            }
        }

        public byte FAN1AIN1Value
        {
            get
            {
                // Returned raw; this class does not adjust the count by the fan divisor stored at
                // index 44.
                return (byte)__GetValueUInt(17, "value__fan1ain1_value");
            }
        }

        public byte FAN2AIN2Value
        {
            get
            {
                return (byte)__GetValueUInt(18, "value__fan2ain2_value");
            }
        }

        public byte Property_25VExternalTemp2HighLimit
        {
            get
            {
                // Raw byte in either channel mode, matching the unscaled reading at index 9 so
                // limit and reading compare in the same counts.
                return (byte)__GetValueUInt(19, "value__25v__external_temp_2_high_limit");
            }
            set
            {
                // Each limit has its own group and tx message, so writing this one never resends
                // the low limit at index 20.
                __SetValueUInt(19, "value__25v__external_temp_2_high_limit", value);
            }
        }

        public byte Property_25VExternalTemp2LowLimit
        {
            get
            {
                return (byte)__GetValueUInt(20, "value__25v__external_temp_2_low_limit");
            }
            set
            {
                __SetValueUInt(20, "value__25v__external_temp_2_low_limit", value);
            }
        }

        /// <summary>
        /// The limit uses the same scale as VCCP1Value, so limits and readings compare directly.
        /// Setting 1.8 stores 127 after truncation, which reads back as about 1.786.
        /// </summary>
        public double VCCP1HighLimit
        {
            get
            {
                return (double)__GetValueUInt(21, "value__v_ccp1_high_limit") / (double)(71.11111111);
            }
            set
            {
                // 2.0 gives 142.2, stored as 142, which reads back as about 1.997.
                __SetValueUInt(21, "value__v_ccp1_high_limit", (uint)(value * (double)(71.11111111)));
            }
        }

        public double VCCP1LowLimit
        {
            get
            {
                return (double)__GetValueUInt(22, "value__v_ccp1_low_limit") / (double)(71.11111111);
            }
            set
            {
                // The low limit at index 22 uses the identical conversion, so 1.0 stores 71 and
                // reads back as about 0.998.
                __SetValueUInt(22, "value__v_ccp1_low_limit", (uint)(value * (double)(71.11111111)));
            }
        }

        public byte VCCHighLimit
        {
            get
            {
                // Raw like VCCValue, so the limit and the reading are in the same unscaled counts.
                return (byte)__GetValueUInt(23, "value__v_cc_high_limit");
            }
            set
            {
                __SetValueUInt(23, "value__v_cc_high_limit", value);
            }
        }

        public byte VCCLowLimit
        {
            get
            {
                return (byte)__GetValueUInt(24, "value__v_cc_low_limit");
            }
            set
            {
                __SetValueUInt(24, "value__v_cc_low_limit", value);
            }
        }

        /// <summary>
        /// Same 38.4 scale as Property_5VValue; 5.0 stores 192.
        /// </summary>
        public double Property_5VHighLimit
        {
            get
            {
                return (double)__GetValueUInt(25, "value__5v_high_limit") / (double)(38.4);
            }
            set
            {
                // 4.5 gives 172.8, stored as 172, which reads back as about 4.479.
                __SetValueUInt(25, "value__5v_high_limit", (uint)(value * (double)(38.4)));
            }
        }

        public double Property_5VLowLimit
        {
            get
            {
                return (double)__GetValueUInt(26, "value__5v_low_limit") / (double)(38.4);
            }
            set
            {
                // Same truncation as the high limit; 4.75 gives 182.4 and is stored as 182, about
                // 4.740 on read back.
                __SetValueUInt(26, "value__5v_low_limit", (uint)(value * (double)(38.4)));
            }
        }

        /// <summary>
        /// Same 16 scale as Property_12VValue; 12.0 stores 192. A fraction below 1/16 V is dropped.
        /// </summary>
        public double Property_12VHighLimit
        {
            get
            {
                return (double)__GetValueUInt(27, "value__12v_high_limit") / (double)(16);
            }
            set
            {
                // 11.4 gives 182.4, stored as 182, which reads back as 11.375.
                __SetValueUInt(27, "value__12v_high_limit", (uint)(value * (double)(16)));
            }
        }

        public double Property_12VLowLimit
        {
            get
            {
                return (double)__GetValueUInt(28, "value__12v_low_limit") / (double)(16);
            }
            set
            {
                // Same scale as the high limit; 10.8 gives 172.8, stored as 172, which reads back
                // as 10.75.
                __SetValueUInt(28, "value__12v_low_limit", (uint)(value * (double)(16)));
            }
        }

        public double VCCP2HighLimit
        {
            get
            {
                return (double)__GetValueUInt(29, "value__v_ccp2_high_limit") / (double)(71.11111111);
            }
            set
            {
                // 1.5 gives about 106.67, stored as 106, which reads back as about 1.491.
                __SetValueUInt(29, "value__v_ccp2_high_limit", (uint)(value * (double)(71.11111111)));
            }
        }

        public double VCCP2LowLimit
        {
            get
            {
                return (double)__GetValueUInt(30, "value__v_ccp2_low_limit") / (double)(71.11111111);
            }
            set
            {
                __SetValueUInt(30, "value__v_ccp2_low_limit", (uint)(value * (double)(71.11111111)));
            }
        }

        /// <summary>
        /// Temperature limits are written signed, so negative thresholds round-trip through the
        /// sbyte cast.
        /// </summary>
        public sbyte ExternalTemp1HighLimit
        {
            get
            {
                return (sbyte)__GetValueInt(31, "value__external_temp_1_high_limit");
            }
            set
            {
                __SetValueInt(31, "value__external_temp_1_high_limit", value);
            }
        }

        public sbyte ExternalTemp1LowLimit
        {
            get
            {
                return (sbyte)__GetValueInt(32, "value__external_temp_1_low_limit");
            }
            set
            {
                __SetValueInt(32, "value__external_temp_1_low_limit", value);
            }
        }

        /// <summary>
        /// The internal limits sit at indices 33 and 34 and pair with the signed internal reading
        /// at index 16.
        /// </summary>
        public sbyte InternalTempHighLimit
        {
            get
            {
                return (sbyte)__GetValueInt(33, "value__internal_temp_high_limit");
            }
            set
            {
                __SetValueInt(33, "value__internal_temp_high_limit", value);
            }
        }

        public sbyte InternalTempLowLimit
        {
            get
            {
                return (sbyte)__GetValueInt(34, "value__internal_temp_low_limit");
            }
            set
            {
                __SetValueInt(34, "value__internal_temp_low_limit", value);
            }
        }

        /// <summary>
        /// This class exposes no low limits for the fan channels; each high limit is a raw byte in
        /// its own group.
        /// </summary>
        public byte FAN1AIN1HighLimit
        {
            get
            {
                return (byte)__GetValueUInt(35, "value__fan1ain1_high_limit");
            }
            set
            {
                __SetValueUInt(35, "value__fan1ain1_high_limit", value);
            }
        }

        public byte FAN2AIN2HighLimit
        {
            get
            {
                return (byte)__GetValueUInt(36, "value__fan2ain2_high_limit");
            }
            set
            {
                __SetValueUInt(36, "value__fan2ain2_high_limit", value);
            }
        }

        public byte CompanyID
        {
            get
            {
                // Read only; index 37 still gets a tx message with defaults in __Init, which is
                // never sent.
                return (byte)__GetValueUInt(37, "value__company_id");
            }
        }

        public byte Revision
        {
            get
            {
                // Read only like CompanyID, with its own group at index 38.
                return (byte)__GetValueUInt(38, "value__revision");
            }
        }

        /// <summary>
        /// All seven Configuration1 properties share group 39; see the note on shared tx messages.
        /// </summary>
        public ConfStartType Configuration1START
        {
            get
            {
                // Read from the chip, not from the staged tx message, so it shows the device state
                // after any write that has been sent.
                return (ConfStartType)((byte)__GetValueUInt(39, "value__configuration_1_start"));
            }
            set
            {
                // Sends every Configuration1 field as staged; a clear, reset or init value set
                // earlier is still in the tx message and goes out again with this write.
                __SetValueUInt(39, "value__configuration_1_start", (byte)value);
            }
        }

        public EnabledDisabledType Configuration1INTEnable
        {
            get
            {
                return (EnabledDisabledType)((byte)__GetValueUInt(39, "value__configuration_1_int_enable"));
            }
            set
            {
                __SetValueUInt(39, "value__configuration_1_int_enable", (byte)value);
            }
        }

        public EnabledDisabledType Configuration1THERMEnable
        {
            get
            {
                return (EnabledDisabledType)((byte)__GetValueUInt(39, "value__configuration_1_therm_enable"));
            }
            set
            {
                __SetValueUInt(39, "value__configuration_1_therm_enable", (byte)value);
            }
        }

        public ConfClearType Configuration1INTClear
        {
            get
            {
                return (ConfClearType)((byte)__GetValueUInt(39, "value__configuration_1_int_clear"));
            }
            set
            {
                // After Clear is sent the tx message still holds Clear, and it stays staged until
                // this setter is called with Unmodified.
                __SetValueUInt(39, "value__configuration_1_int_clear", (byte)value);
            }
        }

        public ConfResetType Configuration1RESET
        {
            get
            {
                return (ConfResetType)((byte)__GetValueUInt(39, "value__configuration_1_reset"));
            }
            set
            {
                // Follows the same staging rule as the clear fields: Reset stays in the group-39
                // tx message after it is sent.
                __SetValueUInt(39, "value__configuration_1_reset", (byte)value);
            }
        }

        public ConfClearType Configuration1THERMCLR
        {
            get
            {
                return (ConfClearType)((byte)__GetValueUInt(39, "value__configuration_1_therm_clr"));
            }
            set
            {
                __SetValueUInt(39, "value__configuration_1_therm_clr", (byte)value);
            }
        }

        public ConfInitType Configuration1Initialization
        {
            get
            {
                return (ConfInitType)((byte)__GetValueUInt(39, "value__configuration_1_initialization"));
            }
            set
            {
                // Init also stays staged after sending, like the other one-shot fields of group
                // 39.
                __SetValueUInt(39, "value__configuration_1_initialization", (byte)value);
            }
        }

        /// <summary>
        /// Status fields are read only. Each getter reads the whole status group again, so reading
        /// the fields one by one may see different snapshots.
        /// </summary>
        public HighLowExceededType InterruptINTStatus125VExternalTemp2Error
        {
            get
            {
                return (HighLowExceededType)((byte)__GetValueUInt(40, "value__interrupt_int_status_1_25v__external_temp_2_error"));
            }
        }

        public HighLowExceededType InterruptINTStatus1VCCP1Error
        {
            get
            {
                return (HighLowExceededType)((byte)__GetValueUInt(40, "value__interrupt_int_status_1_v_ccp1_error"));
            }
        }

        public HighLowExceededType InterruptINTStatus1VCCError
        {
            get
            {
                return (HighLowExceededType)((byte)__GetValueUInt(40, "value__interrupt_int_status_1_v_cc_error"));
            }
        }

        public HighLowExceededType InterruptINTStatus15VError
        {
            get
            {
                return (HighLowExceededType)((byte)__GetValueUInt(40, "value__interrupt_int_status_1_5v_error"));
            }
        }

        public HighLowExceededType InterruptINTStatus1InternalTempError
        {
            get
            {
                return (HighLowExceededType)((byte)__GetValueUInt(40, "value__interrupt_int_status_1_internal_temp_error"));
            }
        }

        public HighLowExceededType InterruptINTStatus1ExternalTemp1Error
        {
            get
            {
                return (HighLowExceededType)((byte)__GetValueUInt(40, "value__interrupt_int_status_1_external_temp_1_error"));
            }
        }

        public HighLowExceededType InterruptINTStatus1FAN1AIN1Error
        {
            get
            {
                return (HighLowExceededType)((byte)__GetValueUInt(40, "value__interrupt_int_status_1_fan1ain1_error"));
            }
        }

        public HighLowExceededType InterruptINTStatus1FAN2AIN2Error
        {
            get
            {
                return (HighLowExceededType)((byte)__GetValueUInt(40, "value__interrupt_int_status_1_fan2ain2_error"));
            }
        }

        public HighLowExceededType InterruptINTStatus212VError
        {
            get
            {
                // The second status group at index 41 is read on its own transfer, so the two
                // halves of the status are never taken in one read by these getters.
                return (HighLowExceededType)((byte)__GetValueUInt(41, "value__interrupt_int_status_2_12v_error"));
            }
        }

        public HighLowExceededType InterruptINTStatus2VCCP2Error
        {
            get
            {
                return (HighLowExceededType)((byte)__GetValueUInt(41, "value__interrupt_int_status_2_v_ccp2_error"));
            }
        }

        public IrqStatusChassisType InterruptINTStatus2ChassisError
        {
            get
            {
                // The chassis field has its own enum because it reports an intrusion input rather
                // than a limit.
                return (IrqStatusChassisType)((byte)__GetValueUInt(41, "value__interrupt_int_status_2_chassis_error"));
            }
        }

        public IrqStatusThermType InterruptINTStatus2THERMInterrupt
        {
            get
            {
                return (IrqStatusThermType)((byte)__GetValueUInt(41, "value__interrupt_int_status_2_therm_interrupt"));
            }
        }

        public IrqStatusDiodeType InterruptINTStatus2D1Fault
        {
            get
            {
                return (IrqStatusDiodeType)((byte)__GetValueUInt(41, "value__interrupt_int_status_2_d1_fault"));
            }
        }

        public IrqStatusDiodeType InterruptINTStatus2D2Fault
        {
            get
            {
                return (IrqStatusDiodeType)((byte)__GetValueUInt(41, "value__interrupt_int_status_2_d2_fault"));
            }
        }

        /// <summary>
        /// Mask fields in groups 42 and 43 share one tx message each; ChassisIntrusionClear also
        /// lives in group 43, so a mask write also sends its staged value.
        /// </summary>
        public IrqMaskType INTMask125VExtTemp2
        {
            get
            {
                // The getter reads the chip while the setter changes the tx message, so with
                // AutoFlush off the two can differ until Flush.
                return (IrqMaskType)((byte)__GetValueUInt(42, "value__int_mask_1_25v__ext_temp_2"));
            }
            set
            {
                // Sends all eight mask fields of group 42 as staged in the tx message.
                __SetValueUInt(42, "value__int_mask_1_25v__ext_temp_2", (byte)value);
            }
        }

        public IrqMaskType INTMask1VCCP1
        {
            get
            {
                return (IrqMaskType)((byte)__GetValueUInt(42, "value__int_mask_1_v_ccp1"));
            }
            set
            {
                __SetValueUInt(42, "value__int_mask_1_v_ccp1", (byte)value);
            }
        }

        public IrqMaskType INTMask1VCC
        {
            get
            {
                return (IrqMaskType)((byte)__GetValueUInt(42, "value__int_mask_1_v_cc"));
            }
            set
            {
                __SetValueUInt(42, "value__int_mask_1_v_cc", (byte)value);
            }
        }

        public IrqMaskType INTMask15V
        {
            get
            {
                return (IrqMaskType)((byte)__GetValueUInt(42, "value__int_mask_1_5v"));
            }
            set
            {
                __SetValueUInt(42, "value__int_mask_1_5v", (byte)value);
            }
        }

        public IrqMaskType INTMask1IntTemp
        {
            get
            {
                return (IrqMaskType)((byte)__GetValueUInt(42, "value__int_mask_1_int_temp"));
            }
            set
            {
                __SetValueUInt(42, "value__int_mask_1_int_temp", (byte)value);
            }
        }

        public IrqMaskType INTMask1ExtTemp1
        {
            get
            {
                return (IrqMaskType)((byte)__GetValueUInt(42, "value__int_mask_1_ext_temp_1"));
            }
            set
            {
                __SetValueUInt(42, "value__int_mask_1_ext_temp_1", (byte)value);
            }
        }

        public IrqMaskType INTMask1FAN1AIN1
        {
            get
            {
                return (IrqMaskType)((byte)__GetValueUInt(42, "value__int_mask_1_fan1ain1"));
            }
            set
            {
                __SetValueUInt(42, "value__int_mask_1_fan1ain1", (byte)value);
            }
        }

        public IrqMaskType INTMask1FAN2AIN2
        {
            get
            {
                return (IrqMaskType)((byte)__GetValueUInt(42, "value__int_mask_1_fan2ain2"));
            }
            set
            {
                __SetValueUInt(42, "value__int_mask_1_fan2ain2", (byte)value);
            }
        }

        public IrqMaskType INTMask212V
        {
            get
            {
                return (IrqMaskType)((byte)__GetValueUInt(43, "value__int_mask_2_12v"));
            }
            set
            {
                __SetValueUInt(43, "value__int_mask_2_12v", (byte)value);
            }
        }

        public IrqMaskType INTMask2VCCP2
        {
            get
            {
                return (IrqMaskType)((byte)__GetValueUInt(43, "value__int_mask_2_v_ccp2"));
            }
            set
            {
                __SetValueUInt(43, "value__int_mask_2_v_ccp2", (byte)value);
            }
        }

        public IrqMaskType INTMask2CI
        {
            get
            {
                return (IrqMaskType)((byte)__GetValueUInt(43, "value__int_mask_2_ci"));
            }
            set
            {
                __SetValueUInt(43, "value__int_mask_2_ci", (byte)value);
            }
        }

        public IrqMaskType INTMask2THERM
        {
            get
            {
                return (IrqMaskType)((byte)__GetValueUInt(43, "value__int_mask_2_therm"));
            }
            set
            {
                __SetValueUInt(43, "value__int_mask_2_therm", (byte)value);
            }
        }

        public IrqMaskType INTMask2D1Fault
        {
            get
            {
                return (IrqMaskType)((byte)__GetValueUInt(43, "value__int_mask_2_d1_fault"));
            }
            set
            {
                __SetValueUInt(43, "value__int_mask_2_d1_fault", (byte)value);
            }
        }

        public IrqMaskType INTMask2D2Fault
        {
            get
            {
                return (IrqMaskType)((byte)__GetValueUInt(43, "value__int_mask_2_d2_fault"));
            }
            set
            {
                __SetValueUInt(43, "value__int_mask_2_d2_fault", (byte)value);
            }
        }

        public CiClearType ChassisIntrusionClear
        {
            get
            {
                return (CiClearType)((byte)__GetValueUInt(43, "value__chassis_intrusion_clear"));
            }
            set
            {
                // Once Clear is staged it stays in the group-43 tx message, so every later mask-2
                // write repeats it until Unmodified is set here.
                __SetValueUInt(43, "value__chassis_intrusion_clear", (byte)value);
            }
        }

        /// <summary>
        /// VID bits share group 44 with the fan divisors but are only readable here.
        /// </summary>
        public byte VID03FanDivisorVID
        {
            get
            {
                // Raw VID bits from group 44; no enum or scaling is applied.
                return (byte)__GetValueUInt(44, "value__vid_03__fan_divisor_vid");
            }
        }

        public FanDivisorType VID03FanDivisorFAN1Divisor
        {
            get
            {
                return (FanDivisorType)((byte)__GetValueUInt(44, "value__vid_03__fan_divisor_fan1_divisor"));
            }
            set
            {
                // Writes group 44, so the VID field is sent as well with its staged content, which
                // stays the file default because no setter changes it.
                __SetValueUInt(44, "value__vid_03__fan_divisor_fan1_divisor", (byte)value);
            }
        }

        public FanDivisorType VID03FanDivisorFAN2Divisor
        {
            get
            {
                return (FanDivisorType)((byte)__GetValueUInt(44, "value__vid_03__fan_divisor_fan2_divisor"));
            }
            set
            {
                __SetValueUInt(44, "value__vid_03__fan_divisor_fan2_divisor", (byte)value);
            }
        }

        public byte VID4
        {
            get
            {
                // VID4 is a separate group at index 45, so combining it with VID03FanDivisorVID
                // takes two transfers.
                return (byte)__GetValueUInt(45, "value__vid_4");
            }
        }

        public Conf2ThermIrqMaskType Configuration2ThermalINTMask
        {
            get
            {
                // Group 46 holds all six Configuration2 fields, and they share one tx message like
                // the other grouped indices.
                return (Conf2ThermIrqMaskType)((byte)__GetValueUInt(46, "value__configuration_2_thermal_int_mask"));
            }
            set
            {
                __SetValueUInt(46, "value__configuration_2_thermal_int_mask", (byte)value);
            }
        }

        public Conf2LockType Configuration2AmbientTempFanControl
        {
            get
            {
                return (Conf2LockType)((byte)__GetValueUInt(46, "value__configuration_2_ambient_temp_fan_control"));
            }
            set
            {
                // Lock is 1; once written it stays staged, so any later write to group 46 sends
                // Lock again.
                __SetValueUInt(46, "value__configuration_2_ambient_temp_fan_control", (byte)value);
            }
        }

        public Conf2LockType Configuration2RemoteTempFanControl
        {
            get
            {
                return (Conf2LockType)((byte)__GetValueUInt(46, "value__configuration_2_remote_temp_fan_control"));
            }
            set
            {
                __SetValueUInt(46, "value__configuration_2_remote_temp_fan_control", (byte)value);
            }
        }

        public Conf2ThermIrqType Configuration2THERMInterruptMode
        {
            get
            {
                return (Conf2ThermIrqType)((byte)__GetValueUInt(46, "value__configuration_2_therm_interrupt_mode"));
            }
            set
            {
                __SetValueUInt(46, "value__configuration_2_therm_interrupt_mode", (byte)value);
            }
        }

        public EnabledDisabledType Configuration2IRQ3EN
        {
            get
            {
                return (EnabledDisabledType)((byte)__GetValueUInt(46, "value__configuration_2_irq3_en"));
            }
            set
            {
                __SetValueUInt(46, "value__configuration_2_irq3_en", (byte)value);
            }
        }

        public EnabledDisabledType Configuration2IRQ4EN
        {
            get
            {
                return (EnabledDisabledType)((byte)__GetValueUInt(46, "value__configuration_2_irq4_en"));
            }
            set
            {
                __SetValueUInt(46, "value__configuration_2_irq4_en", (byte)value);
            }
        }

        public HighLowExceededType InterruptStatusMirror125VExternalTemp2Error
        {
            get
            {
                // The mirror groups at indices 47 and 48 use the same enums as status groups 40
                // and 41 but are read through their own messages.
                return (HighLowExceededType)((byte)__GetValueUInt(47, "value__interrupt_status_mirror_1_25v__external_temp_2_error"));
            }
        }

        public HighLowExceededType InterruptStatusMirror1VCCP1Error
        {
            get
            {
                return (HighLowExceededType)((byte)__GetValueUInt(47, "value__interrupt_status_mirror_1_v_ccp1_error"));
            }
        }

        public HighLowExceededType InterruptStatusMirror1VCCError
        {
            get
            {
                return (HighLowExceededType)((byte)__GetValueUInt(47, "value__interrupt_status_mirror_1_v_cc_error"));
            }
        }

        public HighLowExceededType InterruptStatusMirror15VError
        {
            get
            {
                return (HighLowExceededType)((byte)__GetValueUInt(47, "value__interrupt_status_mirror_1_5v_error"));
            }
        }

        public HighLowExceededType InterruptStatusMirror1InternalTempError
        {
            get
            {
                return (HighLowExceededType)((byte)__GetValueUInt(47, "value__interrupt_status_mirror_1_internal_temp_error"));
            }
        }

        public HighLowExceededType InterruptStatusMirror1ExternalTemp1Error
        {
            get
            {
                return (HighLowExceededType)((byte)__GetValueUInt(47, "value__interrupt_status_mirror_1_external_temp_1_error"));
            }
        }

        public HighLowExceededType InterruptStatusMirror1FAN1AIN1Error
        {
            get
            {
                return (HighLowExceededType)((byte)__GetValueUInt(47, "value__interrupt_status_mirror_1_fan1ain1_error"));
            }
        }

        public HighLowExceededType InterruptStatusMirror1FAN2AIN2Error
        {
            get
            {
                return (HighLowExceededType)((byte)__GetValueUInt(47, "value__interrupt_status_mirror_1_fan2ain2_error"));
            }
        }

        public HighLowExceededType InterruptStatusMirror212VError
        {
            get
            {
                // Second mirror group, index 48, read separately from index 47.
                return (HighLowExceededType)((byte)__GetValueUInt(48, "value__interrupt_status_mirror_2_12v_error"));
            }
        }

        public HighLowExceededType InterruptStatusMirror2VCCP2Error
        {
            get
            {
                return (HighLowExceededType)((byte)__GetValueUInt(48, "value__interrupt_status_mirror_2_v_ccp2_error"));
            }
        }

        public IrqStatusChassisType InterruptStatusMirror2ChassisError
        {
            get
            {
                return (IrqStatusChassisType)((byte)__GetValueUInt(48, "value__interrupt_status_mirror_2_chassis_error"));
            }
        }

        public IrqStatusThermType InterruptStatusMirror2THERMInterrupt
        {
            get
            {
                return (IrqStatusThermType)((byte)__GetValueUInt(48, "value__interrupt_status_mirror_2_therm_interrupt"));
            }
        }

        public IrqStatusDiodeType InterruptStatusMirror2D1Fault
        {
            get
            {
                return (IrqStatusDiodeType)((byte)__GetValueUInt(48, "value__interrupt_status_mirror_2_d1_fault"));
            }
        }

        public IrqStatusDiodeType InterruptStatusMirror2D2Fault
        {
            get
            {
                return (IrqStatusDiodeType)((byte)__GetValueUInt(48, "value__interrupt_status_mirror_2_d2_fault"));
            }
        }

        /// <summary>
        /// Called once per index by __Init; idx must be below 49 or the array store throws, and a
        /// repeated idx would replace the messages built before it.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // The id only has to name one value in the group; the group found is then used for
            // every property sharing that index.
            int value_group_idx = value_groups.FindIndexById(id);
            // A missing id means the .dorlenex file loaded does not match the ids hard-coded in this
            // class, so construction stops rather than leaving a null message.
            if (-1 == value_group_idx)
            {
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            }

            // Each index gets one tx message bound to a whole value group, so several properties
            // that share an index (for example all the Configuration1 fields at 39) write into the
            // same message. Setting one field and flushing sends every field of that group as held
            // in the tx message, not as last read from the chip.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);
            // Rx and tx are separate messages unless process_call is set. A read therefore never
            // updates the staged tx data, and a write is not seen by getters until the chip is
            // read back.
            if (!process_call)
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_idx]);
            }
            else
            {
                // With process_call the same message object serves both directions, so a read
                // would overwrite staged tx data. Every call in __Init passes false.
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

        /// <summary>
        /// Runs once, from the constructor; running it again would replace every message and drop
        /// staged tx data and dirty flags.
        /// </summary>
        private void __Init()
        {
            // All groups for the address are fetched once here and then searched by FindIndexById
            // in each __InitMsgs call.
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // The array size 49 must equal the number of __InitMsgs calls below (indices 0 to 48).
            // A null slot would fail in the SetDefaultData loop.
            m_msgs_tx = new DorlenexMasterMessageTx[49];
            m_msgs_rx = new DorlenexMasterMessage[49];

            // One dirty flag per value group; the flags are only set while AutoFlush is off and
            // cleared by Flush.
            m_tx_flush_needed = new bool[49];

            // Each index here matches the number the properties pass to the get and set helpers,
            // and each id is one field of the group those properties read.
            __InitMsgs(value_groups, 0, "value__internal_temperature_hardware_trip_point", false);
            __InitMsgs(value_groups, 1, "value__external_temperature_hardware_trip_point", false);
            __InitMsgs(value_groups, 2, "value__test", false);
            // Group 3 is located through the FAN1 channel-mode id; the six other channel-mode
            // properties rely on their fields being in that same group.
            __InitMsgs(value_groups, 3, "value__channel_mode_fan1ain1", false);
            __InitMsgs(value_groups, 4, "value__internal_temperature_fixed_hardware_trip_point", false);
            __InitMsgs(value_groups, 5, "value__external_temperature_fixed_hardware_trip_point", false);
            __InitMsgs(value_groups, 6, "value__analog_output", false);
            __InitMsgs(value_groups, 7, "value__ain1_low_limit", false);
            __InitMsgs(value_groups, 8, "value__ain2_low_limit", false);
            __InitMsgs(value_groups, 9, "value__25v_value__external_temperature_2_value", false);
            __InitMsgs(value_groups, 10, "value__v_ccp1_value", false);
            __InitMsgs(value_groups, 11, "value__v_cc_value", false);
            __InitMsgs(value_groups, 12, "value__5v_value", false);
            __InitMsgs(value_groups, 13, "value__12v_value", false);
            __InitMsgs(value_groups, 14, "value__v_ccp2_value", false);
            __InitMsgs(value_groups, 15, "value__external_temperature_1_value", false);
            __InitMsgs(value_groups, 16, "value__internal_temperature_value", false);
            __InitMsgs(value_groups, 17, "value__fan1ain1_value", false);
            __InitMsgs(value_groups, 18, "value__fan2ain2_value", false);
            __InitMsgs(value_groups, 19, "value__25v__external_temp_2_high_limit", false);
            __InitMsgs(value_groups, 20, "value__25v__external_temp_2_low_limit", false);
            __InitMsgs(value_groups, 21, "value__v_ccp1_high_limit", false);
            __InitMsgs(value_groups, 22, "value__v_ccp1_low_limit", false);
            __InitMsgs(value_groups, 23, "value__v_cc_high_limit", false);
            __InitMsgs(value_groups, 24, "value__v_cc_low_limit", false);
            __InitMsgs(value_groups, 25, "value__5v_high_limit", false);
            __InitMsgs(value_groups, 26, "value__5v_low_limit", false);
            __InitMsgs(value_groups, 27, "value__12v_high_limit", false);
            __InitMsgs(value_groups, 28, "value__12v_low_limit", false);
            __InitMsgs(value_groups, 29, "value__v_ccp2_high_limit", false);
            __InitMsgs(value_groups, 30, "value__v_ccp2_low_limit", false);
            __InitMsgs(value_groups, 31, "value__external_temp_1_high_limit", false);
            __InitMsgs(value_groups, 32, "value__external_temp_1_low_limit", false);
            __InitMsgs(value_groups, 33, "value__internal_temp_high_limit", false);
            __InitMsgs(value_groups, 34, "value__internal_temp_low_limit", false);
            __InitMsgs(value_groups, 35, "value__fan1ain1_high_limit", false);
            __InitMsgs(value_groups, 36, "value__fan2ain2_high_limit", false);
            __InitMsgs(value_groups, 37, "value__company_id", false);
            __InitMsgs(value_groups, 38, "value__revision", false);
            // Only the START id is looked up for index 39; the other six Configuration1 properties
            // rely on their fields being in that group.
            __InitMsgs(value_groups, 39, "value__configuration_1_start", false);
            __InitMsgs(value_groups, 40, "value__interrupt_int_status_1_25v__external_temp_2_error", false);
            __InitMsgs(value_groups, 41, "value__interrupt_int_status_2_12v_error", false);
            __InitMsgs(value_groups, 42, "value__int_mask_1_25v__ext_temp_2", false);
            __InitMsgs(value_groups, 43, "value__int_mask_2_12v", false);
            // Index 44 is found by its VID id; the fan-divisor setters write this same group.
            __InitMsgs(value_groups, 44, "value__vid_03__fan_divisor_vid", false);
            __InitMsgs(value_groups, 45, "value__vid_4", false);
            __InitMsgs(value_groups, 46, "value__configuration_2_thermal_int_mask", false);
            __InitMsgs(value_groups, 47, "value__interrupt_status_mirror_1_25v__external_temp_2_error", false);
            // Index 48 fills the last slot of the 49-element arrays.
            __InitMsgs(value_groups, 48, "value__interrupt_status_mirror_2_12v_error", false);

            // Tx messages start from the defaults of the .dorlenex file, not from the chip's current
            // contents. The first write to a shared group therefore also writes default values
            // into its sibling fields unless they were set first.
            foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx)
            {
                msg_tx.SetDefaultData();
            }
        }

        /// <summary>
        /// With AutoFlush on, a setter sends its value group over the bus at once; otherwise the
        /// index is only marked, and the value waits in the tx message until Flush. Repeated sets
        /// of one group before a flush send just the latest staged contents, once.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
            {
                // The transfer uses the tx message as it stands, carrying every staged field of
                // the group.
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                m_tx_flush_needed[idx] = true;
            }
        }

        /// <summary>
        /// Every getter performs a bus read; nothing is cached, so reading several fields of one
        /// group costs one transfer each.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            // The rx message is transferred before extraction, so the value comes from this call's
            // own bus read.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            // Returns the field unsigned; callers narrow it with a byte or enum cast or divide it
            // into scaled units.
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// Stages the value first and transfers second, so the group that is sent or marked already
        /// contains it.
        /// </summary>
        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Signed counterpart used by the temperatures and trip points; callers cast the int to
        /// sbyte.
        /// </summary>
        private int __GetValueInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsInt(id);
        }

        private void __SetValueInt(int idx, string id, int value)
        {
            // Temperature setters pass a widened sbyte, so negative values arrive here signed.
            m_msgs_tx[idx].set_DataAsInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Sends the marked groups in ascending index order and clears each flag only after its
        /// transfer returns. If a transfer throws, that group and the ones after it stay marked for
        /// the next Flush.
        /// </summary>
        public void Flush()
        {
            // The flag array has 49 entries, the same as the message arrays, so each index is
            // checked once per call.
            for (int idx = 0; idx < m_tx_flush_needed.Length; idx++)
            {
                if (m_tx_flush_needed[idx])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                    m_tx_flush_needed[idx] = false;
                }
            }
        }

        /// <summary>
        /// Switching from false to true flushes; setting true while already true finds no marks,
        /// because flags are only set while auto flush is off.
        /// </summary>
        public bool AutoFlush
        {
            get
            {
                return m_tx_auto_flush;
            }
            // Turning auto flush back on sends everything staged, so no write stays pending once
            // auto mode resumes. Turning it off sends nothing.
            set
            {
                // The field changes before Flush runs, though Flush sends the marked groups
                // whatever this flag holds.
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                {
                    this.Flush();
                }
            }
        }

        /// <summary>
        /// Byte-backed so the setters' byte cast yields the field value directly.
        /// </summary>
        public enum TestType : byte
        {
                    Shutdown = 1,
			Unmodified = 0,
	}

        public enum ChannelFan1Type : byte
        {
                    Pin5AIN1 = 1,
			Pin5FAN1 = 0,
	}

        public enum ChannelFan2Type : byte
        {
                    Pin6AIN2 = 1,
			Pin6FAN2 = 0,
	}

        public enum Channel25Type : byte
        {
                    Pin1718TemperatureDiode = 1,
			Pin1718VCCP225V = 0,
	}

        public enum ChannelIntVccType : byte
        {
                    Value_5V = 1,
			Value_33V = 0,
	}

        /// <summary>
        /// Shared by the IRQ enables in groups 3 and 46 and by the INT and THERM enables in group
        /// 39.
        /// </summary>
        public enum EnabledDisabledType : byte
        {
                    Enabled = 1,
			Disabled = 0,
	}

        public enum ChannelVidType : byte
        {
                    Pin2024IRQInputs = 1,
			Pin2024VIDInputs = 0,
	}

        /// <summary>
        /// Written into group 39 together with the other Configuration1 fields.
        /// </summary>
        public enum ConfStartType : byte
        {
                    Startup = 1,
			Standby = 0,
	}

        /// <summary>
        /// Used by both the INT clear and the THERM clear fields in group 39.
        /// </summary>
        public enum ConfClearType : byte
        {
                    Clear = 1,
			Unmodified = 0,
	}

        public enum ConfResetType : byte
        {
                    Reset = 1,
			Unmodified = 0,
	}

        public enum ConfInitType : byte
        {
                    Init = 1,
			Unmodified = 0,
	}

        /// <summary>
        /// Used by the status groups 40 and 41 and by the mirror groups 47 and 48.
        /// </summary>
        public enum HighLowExceededType : byte
        {
                    HighLowExceeded = 1,
			HighLowNotExceeded = 0,
	}

        public enum IrqStatusChassisType : byte
        {
                    ChassisIntrusionHigh = 1,
			ChassisIntrusionNotHigh = 0,
	}

        public enum IrqStatusThermType : byte
        {
                    THERMPulledLow = 1,
			THERMNotPulledLow = 0,
	}

        /// <summary>
        /// Reported separately for each diode by the D1 and D2 fault fields.
        /// </summary>
        public enum IrqStatusDiodeType : byte
        {
                    ShortOrOpenCircuit = 1,
			NoError = 0,
	}

        /// <summary>
        /// 1 masks the source: DoNotTriggerINT is the set bit.
        /// </summary>
        public enum IrqMaskType : byte
        {
                    DoNotTriggerINT = 1,
			TriggerINT = 0,
	}

        /// <summary>
        /// Only ChassisIntrusionClear in group 43 uses it.
        /// </summary>
        public enum CiClearType : byte
        {
                    Clear = 1,
			Unmodified = 0,
	}

        /// <summary>
        /// Enum value is the 2-bit field code: the divisor is 2 to the power of the code, so 3
        /// means divide by 8.
        /// </summary>
        public enum FanDivisorType : byte
        {
                    Divider8 = 3,
			Divider4 = 2,
			Divider2 = 1,
			Divider1 = 0,
	}

        /// <summary>
        /// Used only by Configuration2ThermalINTMask.
        /// </summary>
        public enum Conf2ThermIrqMaskType : byte
        {
                    Mask = 1,
			DoNotMask = 0,
	}

        /// <summary>
        /// Used by both fan-control fields in group 46.
        /// </summary>
        public enum Conf2LockType : byte
        {
                    Lock = 1,
			Unmodified = 0,
	}

        /// <summary>
        /// Selects the THERM interrupt mode field at index 46.
        /// </summary>
        public enum Conf2ThermIrqType : byte
        {
                    ACPIMode = 1,
			DefaultMode = 0,
	}

    }
}

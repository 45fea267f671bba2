/*
 * Exposes one I2C temperature-sensor device as typed C# properties, driven by a DORLENEX
 * description file that names each register field. Every property maps to a slot index 0..29 and a
 * field id. The slot picks a message pair built once in the constructor, and the id picks a field
 * inside that message. Getters always run a bus transfer on the slot's rx message, then extract
 * and scale the field. Setters write the field into the slot's tx buffer and either send it at
 * once or mark it pending for Flush, depending on AutoFlush. Several properties share a slot, so
 * they read and write one group of fields together.
 */
namespace brabevex.Dorlenex.NationalSemiconductor
{
    using brabevex.I2cApi.DotNet;

    /// <summary>
    /// All hardware access goes through m_dorlenex_master. An instance keeps one tx message and one
    /// rx message per slot for its whole lifetime.
    /// </summary>
    public class Lm95233
    {
        /// <summary>
        /// The enums below name raw field values. Properties cast the raw uint first to byte and
        /// then to the enum, so a raw value with no named member still comes back as an unnamed
        /// enum value, since C# enum casts do not check range.
        /// </summary>
        public enum TypeChannelConversionEnable : byte
        {
            Disabled = 0, 
            Enabled = 1, 
        }

        public enum TypeCommonStatusBusy : byte
        {
            NotBusy = 0, 
            Busy = 1, 
        }

        public enum TypeCommonStatusNr : byte
        {
            Ready = 0, 
            NotReady = 1, 
        }

        public enum TypeCommonStatusSr : byte
        {
            AllBitsAreCleared = 0, 
            AtLeastOneBitSet = 1, 
        }

        public enum TypeConfigurationStby : byte
        {
            ActiveConverting = 0, 
            Standby = 1, 
        }

        public enum TypeConversionRate : byte
        {
            Continuous30MsTo143Ms = 0, 
            Value_0364S = 1, 
            Value_1S = 2, 
            Value_25S = 3, 
        }

        public enum TypeDiodeModelSelect : byte
        {
            Disabled = 0, 
            Enabled = 1, 
        }

        public enum TypeDiodeModelStatus : byte
        {
            ProperOperation = 0, 
            TruThermOnAnd3904Connected = 1, 
        }

        public enum TypeFilterSetting : byte
        {
            DisableAllDigitalFiltering = 0, 
            EnableBasicFilter = 1, 
            /// <summary>
            /// Reserved gives each value 0..3 a name; the setter sends it like any other member.
            /// </summary>
            Reserved = 2, 
            EnableEnhancedFilter = 3, 
        }

        public enum TypeMask : byte
        {
            PinTriggered = 0, 
            PinNotTriggered = 1, 
        }

        public enum TypeStatusFault : byte
        {
            NoFault = 0, 
            Fault = 1, 
        }

        public enum TypeStatusTcrit : byte
        {
            TTCRITTCRITHYSTERESIS = 0, 
            TTCRIT = 1, 
        }

        /// <summary>
        /// Holds the directory list and the binding of m_i2c_addr to its DORLENEX file; the master
        /// is built on it.
        /// </summary>
        private DorlenexMap m_dorlenex_map;

        /// <summary>
        /// Performs every bus transfer, both the immediate ones and those issued by Flush.
        /// </summary>
        private DorlenexMaster m_dorlenex_master;

        /// <summary>
        /// Passed to every message, so each transfer targets this one device.
        /// </summary>
        private I2cAddress m_i2c_addr;

        /// <summary>
        /// One tx message per slot, indexed by the slot numbers used in the properties; it holds
        /// the field values that a write sends.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;

        /// <summary>
        /// Parallel to m_msgs_tx; getters transfer and decode these. Typed as the base message so
        /// that a slot built with process_call set could reuse its tx object.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;

        /// <summary>
        /// True by default from the constructor; when true, setters and Method_1Shot transfer at
        /// once.
        /// </summary>
        private bool m_tx_auto_flush;

        /// <summary>
        /// Per-slot pending marks, set only while AutoFlush is false. Being boolean, repeated
        /// writes to one slot before Flush collapse into a single transfer carrying the last
        /// values.
        /// </summary>
        private bool[] m_tx_flush_needed;

        /// <summary>
        /// Order matters here. The map must know the file for i2c_addr before DorlenexMaster is
        /// built on it. m_i2c_addr must be set before __Init, which uses it to look up value groups
        /// and to build each message. A mismatched file makes __Init throw, so construction fails.
        /// </summary>
        public Lm95233(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "lm95233.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;
            this.__Init();
        }

        public double LocalTemp
        {
            get
            {
                // Each read runs a bus transfer, even for back-to-back reads. The signed raw count
                // is divided by 8, a step of 0.125: a raw 200 gives 25.0 and a raw -16 gives -2.0.
                return this.__GetValueInt(0, "value__local_temp") / 8d;
            }
        }

        public double RemoteTemp1Signed
        {
            get
            {
                // Divided by 32 instead of 8, a step of 0.03125: a raw 813 gives 25.40625 and a
                // raw -64 gives -2.0.
                return this.__GetValueInt(1, "value__remote_temp_1__signed") / 32d;
            }
        }

        public double RemoteTemp2Signed
        {
            get
            {
                return this.__GetValueInt(2, "value__remote_temp_2__signed") / 32d;
            }
        }

        public double RemoteTemp1Unsigned
        {
            get
            {
                // Reads the unsigned field through its own slot 3 with the same divisor of 32; a
                // raw 3200 gives 100.0, and the result is never negative because the uint is never
                // below zero.
                return this.__GetValueUInt(3, "value__remote_temp_1__unsigned") / 32d;
            }
        }

        public double RemoteTemp2Unsigned
        {
            get
            {
                return this.__GetValueUInt(4, "value__remote_temp_2__unsigned") / 32d;
            }
        }

        public TypeDiodeModelSelect DiodeModelSelectRemote2TruTherm
        {
            get
            {
                // Slot 5 holds both diode model select fields. Reading one transfers the whole
                // slot, and writing one resends its sibling from the tx buffer, not from the last
                // read.
                return (TypeDiodeModelSelect)(byte)this.__GetValueUInt(5, "value__diode_model_select_remote_2_trutherm");
            }

            set
            {
                this.__SetValueUInt(5, "value__diode_model_select_remote_2_trutherm", (byte)value);
            }
        }

        public TypeDiodeModelSelect DiodeModelSelectRemote1TruTherm
        {
            get
            {
                return (TypeDiodeModelSelect)(byte)this.__GetValueUInt(5, "value__diode_model_select_remote_1_trutherm");
            }

            set
            {
                this.__SetValueUInt(5, "value__diode_model_select_remote_1_trutherm", (byte)value);
            }
        }

        public double Remote1Offset
        {
            get
            {
                return this.__GetValueInt(6, "value__remote_1_offset") / 2d;
            }

            set
            {
                // The setter doubles and truncates toward zero, so only half-step values
                // round-trip. 1.7 becomes 3.4, then 3, and reads back as 1.5; -1.7 reads back as
                // -1.5. The int is passed on with no range check here.
                this.__SetValueInt(6, "value__remote_1_offset", (int)(value * 2d));
            }
        }

        public double Remote2Offset
        {
            get
            {
                return this.__GetValueInt(7, "value__remote_2_offset") / 2d;
            }

            set
            {
                this.__SetValueInt(7, "value__remote_2_offset", (int)(value * 2d));
            }
        }

        public TypeConfigurationStby ConfigurationStandby
        {
            get
            {
                return (TypeConfigurationStby)(byte)this.__GetValueUInt(8, "value__configuration_standby");
            }

            set
            {
                this.__SetValueUInt(8, "value__configuration_standby", (byte)value);
            }
        }

        public TypeConversionRate ConversionRate
        {
            get
            {
                return (TypeConversionRate)(byte)this.__GetValueUInt(9, "value__conversion_rate");
            }

            set
            {
                // The enum is narrowed to byte and widened to uint, so its numeric member value is
                // what goes into the field.
                this.__SetValueUInt(9, "value__conversion_rate", (byte)value);
            }
        }

        public TypeChannelConversionEnable ChannelConversionEnableRemote2
        {
            get
            {
                return (TypeChannelConversionEnable)(byte)this.__GetValueUInt(10, "value__channel_conversion_enable_remote_2");
            }

            set
            {
                // Slot 10 carries three enable fields. On a fresh instance, setting one channel
                // also writes the tx-buffer defaults for the other two, whatever the chip
                // currently holds.
                this.__SetValueUInt(10, "value__channel_conversion_enable_remote_2", (byte)value);
            }
        }

        public TypeChannelConversionEnable ChannelConversionEnableRemote1
        {
            get
            {
                return (TypeChannelConversionEnable)(byte)this.__GetValueUInt(10, "value__channel_conversion_enable_remote_1");
            }

            set
            {
                this.__SetValueUInt(10, "value__channel_conversion_enable_remote_1", (byte)value);
            }
        }

        public TypeChannelConversionEnable ChannelConversionEnableLocal
        {
            get
            {
                return (TypeChannelConversionEnable)(byte)this.__GetValueUInt(10, "value__channel_conversion_enable_local");
            }

            set
            {
                this.__SetValueUInt(10, "value__channel_conversion_enable_local", (byte)value);
            }
        }

        public TypeFilterSetting FilterSettingRemote2
        {
            get
            {
                return (TypeFilterSetting)(byte)this.__GetValueUInt(11, "value__filter_setting_remote_2");
            }

            set
            {
                this.__SetValueUInt(11, "value__filter_setting_remote_2", (byte)value);
            }
        }

        public TypeFilterSetting FilterSettingRemote1
        {
            get
            {
                return (TypeFilterSetting)(byte)this.__GetValueUInt(11, "value__filter_setting_remote_1");
            }

            set
            {
                this.__SetValueUInt(11, "value__filter_setting_remote_1", (byte)value);
            }
        }

        public void Method_1Shot()
        {
            // Sends the slot-12 tx buffer without setting any field, so what goes out is the
            // default data loaded in __Init. In manual mode the call only marks slot 12, and
            // several calls before Flush produce one transfer.
            this.__TriggerValueEmpty(12);
        }

        public TypeCommonStatusBusy CommonStatusBusy
        {
            get
            {
                // Slot 13 holds the busy, not-ready and four status-flag fields. Each of these six
                // getters runs its own transfer, so flags read by two calls may come from
                // different moments.
                return (TypeCommonStatusBusy)(byte)this.__GetValueUInt(13, "value__common_status_busy");
            }
        }

        public TypeCommonStatusNr CommonStatusNR
        {
            get
            {
                return (TypeCommonStatusNr)(byte)this.__GetValueUInt(13, "value__common_status_nr");
            }
        }

        public TypeCommonStatusSr CommonStatusStatusRegister4Flag
        {
            get
            {
                return (TypeCommonStatusSr)(byte)this.__GetValueUInt(13, "value__common_status_status_register_4_flag");
            }
        }

        public TypeCommonStatusSr CommonStatusStatusRegister3Flag
        {
            get
            {
                return (TypeCommonStatusSr)(byte)this.__GetValueUInt(13, "value__common_status_status_register_3_flag");
            }
        }

        public TypeCommonStatusSr CommonStatusStatusRegister2Flag
        {
            get
            {
                return (TypeCommonStatusSr)(byte)this.__GetValueUInt(13, "value__common_status_status_register_2_flag");
            }
        }

        public TypeCommonStatusSr CommonStatusStatusRegister1Flag
        {
            get
            {
                return (TypeCommonStatusSr)(byte)this.__GetValueUInt(13, "value__common_status_status_register_1_flag");
            }
        }

        public TypeStatusFault StatusRemote2DiodeOpenFault
        {
            get
            {
                // Slot 14 bundles the four diode fault flags; the same one-transfer-per-read rule
                // as slot 13 applies.
                return (TypeStatusFault)(byte)this.__GetValueUInt(14, "value__status_remote_2_diode_open_fault");
            }
        }

        public TypeStatusFault StatusRemote2DiodeShortFault
        {
            get
            {
                return (TypeStatusFault)(byte)this.__GetValueUInt(14, "value__status_remote_2_diode_short_fault");
            }
        }

        public TypeStatusFault StatusRemote1DiodeOpenFault
        {
            get
            {
                return (TypeStatusFault)(byte)this.__GetValueUInt(14, "value__status_remote_1_diode_open_fault");
            }
        }

        public TypeStatusFault StatusRemote1DiodeShortFault
        {
            get
            {
                return (TypeStatusFault)(byte)this.__GetValueUInt(14, "value__status_remote_1_diode_short_fault");
            }
        }

        public TypeStatusTcrit StatusTCRIT1Remote2
        {
            get
            {
                // Slots 15, 16 and 17 each hold three fields for one TCRIT level, for Remote2,
                // Remote1 and Local.
                return (TypeStatusTcrit)(byte)this.__GetValueUInt(15, "value__status_tcrit1_remote_2");
            }
        }

        public TypeStatusTcrit StatusTCRIT1Remote1
        {
            get
            {
                return (TypeStatusTcrit)(byte)this.__GetValueUInt(15, "value__status_tcrit1_remote_1");
            }
        }

        public TypeStatusTcrit StatusTCRIT1Local
        {
            get
            {
                return (TypeStatusTcrit)(byte)this.__GetValueUInt(15, "value__status_tcrit1_local");
            }
        }

        public TypeStatusTcrit StatusTCRIT2Remote2
        {
            get
            {
                return (TypeStatusTcrit)(byte)this.__GetValueUInt(16, "value__status_tcrit2_remote_2");
            }
        }

        public TypeStatusTcrit StatusTCRIT2Remote1
        {
            get
            {
                return (TypeStatusTcrit)(byte)this.__GetValueUInt(16, "value__status_tcrit2_remote_1");
            }
        }

        public TypeStatusTcrit StatusTCRIT2Local
        {
            get
            {
                return (TypeStatusTcrit)(byte)this.__GetValueUInt(16, "value__status_tcrit2_local");
            }
        }

        public TypeStatusTcrit StatusTCRIT3Remote2
        {
            get
            {
                return (TypeStatusTcrit)(byte)this.__GetValueUInt(17, "value__status_tcrit3_remote_2");
            }
        }

        public TypeStatusTcrit StatusTCRIT3Remote1
        {
            get
            {
                return (TypeStatusTcrit)(byte)this.__GetValueUInt(17, "value__status_tcrit3_remote_1");
            }
        }

        public TypeStatusTcrit StatusTCRIT3Local
        {
            get
            {
                return (TypeStatusTcrit)(byte)this.__GetValueUInt(17, "value__status_tcrit3_local");
            }
        }

        public TypeDiodeModelStatus DiodeModelStatusRemote2
        {
            get
            {
                // Slot 18 has no setter; the writable diode model select fields live in slot 5.
                return (TypeDiodeModelStatus)(byte)this.__GetValueUInt(18, "value__diode_model_status_remote_2");
            }
        }

        public TypeDiodeModelStatus DiodeModelStatusRemote1
        {
            get
            {
                return (TypeDiodeModelStatus)(byte)this.__GetValueUInt(18, "value__diode_model_status_remote_1");
            }
        }

        public TypeMask TCRIT1MaskRemote2
        {
            get
            {
                // Slots 19 to 21 mirror the layout of slots 15 to 17 but are writable. Setting one
                // mask resends the other two fields of its slot from the tx buffer.
                return (TypeMask)(byte)this.__GetValueUInt(19, "value__tcrit1_mask_remote_2");
            }

            set
            {
                this.__SetValueUInt(19, "value__tcrit1_mask_remote_2", (byte)value);
            }
        }

        public TypeMask TCRIT1MaskRemote1
        {
            get
            {
                return (TypeMask)(byte)this.__GetValueUInt(19, "value__tcrit1_mask_remote_1");
            }

            set
            {
                this.__SetValueUInt(19, "value__tcrit1_mask_remote_1", (byte)value);
            }
        }

        public TypeMask TCRIT1MaskLocal
        {
            get
            {
                return (TypeMask)(byte)this.__GetValueUInt(19, "value__tcrit1_mask_local");
            }

            set
            {
                this.__SetValueUInt(19, "value__tcrit1_mask_local", (byte)value);
            }
        }

        public TypeMask TCRIT2MaskRemote2
        {
            get
            {
                return (TypeMask)(byte)this.__GetValueUInt(20, "value__tcrit2_mask_remote_2");
            }

            set
            {
                this.__SetValueUInt(20, "value__tcrit2_mask_remote_2", (byte)value);
            }
        }

        public TypeMask TCRIT2MaskRemote1
        {
            get
            {
                return (TypeMask)(byte)this.__GetValueUInt(20, "value__tcrit2_mask_remote_1");
            }

            set
            {
                this.__SetValueUInt(20, "value__tcrit2_mask_remote_1", (byte)value);
            }
        }

        public TypeMask TCRIT2MaskLocal
        {
            get
            {
                return (TypeMask)(byte)this.__GetValueUInt(20, "value__tcrit2_mask_local");
            }

            set
            {
                this.__SetValueUInt(20, "value__tcrit2_mask_local", (byte)value);
            }
        }

        public TypeMask TCRIT3MaskRemote2
        {
            get
            {
                return (TypeMask)(byte)this.__GetValueUInt(21, "value__tcrit3_mask_remote_2");
            }

            set
            {
                this.__SetValueUInt(21, "value__tcrit3_mask_remote_2", (byte)value);
            }
        }

        public TypeMask TCRIT3MaskRemote1
        {
            get
            {
                return (TypeMask)(byte)this.__GetValueUInt(21, "value__tcrit3_mask_remote_1");
            }

            set
            {
                this.__SetValueUInt(21, "value__tcrit3_mask_remote_1", (byte)value);
            }
        }

        public TypeMask TCRIT3MaskLocal
        {
            get
            {
                return (TypeMask)(byte)this.__GetValueUInt(21, "value__tcrit3_mask_local");
            }

            set
            {
                this.__SetValueUInt(21, "value__tcrit3_mask_local", (byte)value);
            }
        }

        public byte LocalTCRITLimit
        {
            get
            {
                // Limits and hysteresis come back as raw bytes with no scaling, unlike the
                // temperature properties. The uint is cast to byte, keeping only its low eight
                // bits.
                return (byte)this.__GetValueUInt(22, "value__local_tcrit_limit");
            }

            set
            {
                // A byte widens to uint, so the written value is always 0..255.
                this.__SetValueUInt(22, "value__local_tcrit_limit", value);
            }
        }

        public byte Remote1TCRIT1Limit
        {
            get
            {
                return (byte)this.__GetValueUInt(23, "value__remote_1_tcrit1_limit");
            }

            set
            {
                this.__SetValueUInt(23, "value__remote_1_tcrit1_limit", value);
            }
        }

        public byte Remote2TCRIT1Limit
        {
            get
            {
                return (byte)this.__GetValueUInt(24, "value__remote_2_tcrit1_limit");
            }

            set
            {
                this.__SetValueUInt(24, "value__remote_2_tcrit1_limit", value);
            }
        }

        public byte Remote1TCRIT2AndTCRIT3Limit
        {
            get
            {
                return (byte)this.__GetValueUInt(25, "value__remote_1_tcrit2_and_tcrit3_limit");
            }

            set
            {
                this.__SetValueUInt(25, "value__remote_1_tcrit2_and_tcrit3_limit", value);
            }
        }

        public byte Remote2TCRIT2AndTCRIT3Limit
        {
            get
            {
                return (byte)this.__GetValueUInt(26, "value__remote_2_tcrit2_and_tcrit3_limit");
            }

            set
            {
                this.__SetValueUInt(26, "value__remote_2_tcrit2_and_tcrit3_limit", value);
            }
        }

        public byte CommonTCRITHysteresis
        {
            get
            {
                return (byte)this.__GetValueUInt(27, "value__common_tcrit_hysteresis");
            }

            set
            {
                this.__SetValueUInt(27, "value__common_tcrit_hysteresis", value);
            }
        }

        public byte ManufacturerID
        {
            get
            {
                // Read-only identification field in its own slot, read with a fresh transfer on
                // each access.
                return (byte)this.__GetValueUInt(28, "value__manufacturer_id");
            }
        }

        public byte RevisionID
        {
            get
            {
                return (byte)this.__GetValueUInt(29, "value__revision_id");
            }
        }

        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // Resolves the id to a value group once at construction, so later accesses address the
            // message by slot index without a search.
            int indexById = value_groups.FindIndexById(id);
            // A missing id means the DORLENEX file does not match the ids built into this class. The
            // constructor fails here instead of failing later on first access.
            if (indexById == -1)
            {
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            }

            // The tx message is created in every case; only the rx side depends on process_call.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[indexById]);
            if (!process_call)
            {
                m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[indexById]);
            }
            else
            {
                // With process_call, reads and writes would share one object and its data. Every
                // call in __Init passes false.
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

        private void __Init()
        {
            // Value groups for this address come from the file bound in the constructor.
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // Thirty slots, matching the indices 0..29 used by the properties; the three arrays
            // are parallel.
            m_msgs_tx = new DorlenexMasterMessageTx[30];
            m_msgs_rx = new DorlenexMasterMessage[30];
            m_tx_flush_needed = new bool[30];
            this.__InitMsgs(value_groups, 0, "value__local_temp", false);
            this.__InitMsgs(value_groups, 1, "value__remote_temp_1__signed", false);
            this.__InitMsgs(value_groups, 2, "value__remote_temp_2__signed", false);
            this.__InitMsgs(value_groups, 3, "value__remote_temp_1__unsigned", false);
            this.__InitMsgs(value_groups, 4, "value__remote_temp_2__unsigned", false);
            this.__InitMsgs(value_groups, 5, "value__diode_model_select_remote_2_trutherm", false);
            this.__InitMsgs(value_groups, 6, "value__remote_1_offset", false);
            this.__InitMsgs(value_groups, 7, "value__remote_2_offset", false);
            this.__InitMsgs(value_groups, 8, "value__configuration_standby", false);
            this.__InitMsgs(value_groups, 9, "value__conversion_rate", false);
            // Only the first id of each shared slot is looked up. Sibling ids such as
            // value__channel_conversion_enable_local or value__filter_setting_remote_1 are not
            // checked here; the message resolves them only when their property is used.
            this.__InitMsgs(value_groups, 10, "value__channel_conversion_enable_remote_2", false);
            this.__InitMsgs(value_groups, 11, "value__filter_setting_remote_2", false);
            this.__InitMsgs(value_groups, 12, "value__1shot", false);
            this.__InitMsgs(value_groups, 13, "value__common_status_busy", false);
            this.__InitMsgs(value_groups, 14, "value__status_remote_2_diode_open_fault", false);
            this.__InitMsgs(value_groups, 15, "value__status_tcrit1_remote_2", false);
            this.__InitMsgs(value_groups, 16, "value__status_tcrit2_remote_2", false);
            this.__InitMsgs(value_groups, 17, "value__status_tcrit3_remote_2", false);
            this.__InitMsgs(value_groups, 18, "value__diode_model_status_remote_2", false);
            this.__InitMsgs(value_groups, 19, "value__tcrit1_mask_remote_2", false);
            this.__InitMsgs(value_groups, 20, "value__tcrit2_mask_remote_2", false);
            this.__InitMsgs(value_groups, 21, "value__tcrit3_mask_remote_2", false);
            this.__InitMsgs(value_groups, 22, "value__local_tcrit_limit", false);
            this.__InitMsgs(value_groups, 23, "value__remote_1_tcrit1_limit", false);
            this.__InitMsgs(value_groups, 24, "value__remote_2_tcrit1_limit", false);
            this.__InitMsgs(value_groups, 25, "value__remote_1_tcrit2_and_tcrit3_limit", false);
            this.__InitMsgs(value_groups, 26, "value__remote_2_tcrit2_and_tcrit3_limit", false);
            this.__InitMsgs(value_groups, 27, "value__common_tcrit_hysteresis", false);
            this.__InitMsgs(value_groups, 28, "value__manufacturer_id", false);
            this.__InitMsgs(value_groups, 29, "value__revision_id", false);

            // Each tx buffer starts from the DORLENEX defaults. The first write to any field of a group
            // therefore sends defaults for its sibling fields, not values read back from the chip.
            foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx)
            {
                // Runs only after all thirty slots are filled above; an unfilled slot would be
                // null here.
                msg_tx.SetDefaultData();
            }
        }

        private void __TransferDataTx(int idx)
        {
            // AutoFlush decides here whether a write goes out now or waits.
            if (m_tx_auto_flush)
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                // Only the mark is stored. The data stays in m_msgs_tx[idx], and a later write to
                // the same slot changes it before Flush sends it.
                m_tx_flush_needed[idx] = true;
            }
        }

        private uint __GetValueUInt(int idx, string id)
        {
            // Transfers first, then decodes, so each call returns a fresh value. Getters ignore
            // AutoFlush: while writes are pending, the value read reflects the device before those
            // writes.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void __SetValueUInt(int idx, string id, uint value)
        {
            // The field is changed in the tx buffer first, so the transfer carries it whether it
            // runs now or at Flush.
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            this.__TransferDataTx(idx);
        }

        private int __GetValueInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            // Signed decode, used for the fields the properties treat as signed: the temperatures
            // and the offsets.
            return m_msgs_rx[idx].get_DataAsInt(id);
        }

        private void __SetValueInt(int idx, string id, int value)
        {
            m_msgs_tx[idx].set_DataAsInt(id, value);
            this.__TransferDataTx(idx);
        }

        private void __TriggerValueEmpty(int idx)
        {
            // No field is touched; this only sends or queues the slot as it stands.
            this.__TransferDataTx(idx);
        }

        public void Flush()
        {
            // Walks slots in index order, so pending writes go out by slot number, not in the
            // order they were made. A write to slot 20 followed by one to slot 9 sends 9 first.
            for (int idx = 0; idx < m_tx_flush_needed.Length; idx++)
            {
                if (m_tx_flush_needed[idx])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                    // The mark clears only after its transfer returns. If TransferData throws,
                    // that slot and any later pending slots stay marked for the next Flush.
                    m_tx_flush_needed[idx] = false;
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
                // Stored before Flush, so the flush runs under the new mode.
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                {
                    // Turning AutoFlush on sends everything queued while it was off; turning it
                    // off sends nothing. Setting it true while already true finds no marks and
                    // transfers nothing.
                    this.Flush();
                }
            }
        }
    }
}

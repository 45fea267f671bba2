/*
 * Two device wrapper classes, Ad7291 and Ad7414, each read and write named fields on one I2C
 * address through a DorlenexMaster. Each instance builds its own map from one description file,
 * then fills fixed-size arrays of message slots in Init. Every property uses one slot. A getter
 * transfers that slot's receive message and then decodes its named field. A setter encodes its
 * field into the transmit message, then either transfers it at once or marks the slot for a later
 * Flush, depending on AutoFlush. Slot numbers in the properties must match the order of the
 * InitMsgs calls in Init.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.AnalogDevices
{
    /// <summary>
    /// Exposes 30 message slots. Slot 0 carries every command field, and slots 1 to 3 carry
    /// conversion results. Slots 4 to 27 hold the per-channel high, low and hysteresis triples for
    /// channels 0 to 7 (channel n starts at slot 4 + 3n). Slots 28 and 29 hold the two alert status
    /// groups.
    /// </summary>
    public class Ad7291
    {
        /// <summary>
        /// This map is built per instance and holds only the one directory and file given to the
        /// constructor.
        /// </summary>
        private DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Every transfer in this class, in either direction, goes through this master.
        /// </summary>
        private DorlenexMaster m_dorlenex_master;
        private I2cAddress m_i2c_addr;
        /// <summary>
        /// Indexed by slot number. Setters write their fields here, and Flush or auto flush sends
        /// these objects.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Indexed like m_msgs_tx. It is typed as the base message so a slot can hold either a
        /// separate receive message or the transmit message itself, as InitMsgs decides.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// When true, each setter transfers at once. When false, setters only mark
        /// m_tx_flush_needed.
        /// </summary>
        private bool m_tx_auto_flush;
        /// <summary>
        /// One flag per slot. A flag is set by a deferred write and cleared by Flush once that slot
        /// has been transferred.
        /// </summary>
        private bool[] m_tx_flush_needed;

        /// <summary>
        /// Loads the description file "ad7291.dorlenex" from the given directory for this address, then
        /// builds all messages. Construction fails if the file lacks any group this class expects.
        /// </summary>
        public Ad7291(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            // The map gets its directory and its file for this address before the master is built
            // from it.
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "ad7291.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);

            m_i2c_addr = i2c_addr;
            // Writes start out immediate, so a caller must set AutoFlush to false to batch
            // setters.
            m_tx_auto_flush = true;
            // Init runs after m_i2c_addr is assigned because InitMsgs builds every message with
            // that address.
            Init();
        }

        /// <summary>
        /// All command setters share slot 0. Each one changes only its own field, then sends the
        /// whole slot 0 message, so the other command fields go out with whatever the buffer holds.
        /// That is the SetDefaultData content from Init or the last value set.
        /// </summary>
        public TypeCommandEnabledDisabled CommandCH0 { set { SetValueUInt(0, "value__command_ch0", (byte)value); } }
        public TypeCommandEnabledDisabled CommandCH1 { set { SetValueUInt(0, "value__command_ch1", (byte)value); } }
        public TypeCommandEnabledDisabled CommandCH2 { set { SetValueUInt(0, "value__command_ch2", (byte)value); } }
        public TypeCommandEnabledDisabled CommandCH3 { set { SetValueUInt(0, "value__command_ch3", (byte)value); } }
        public TypeCommandEnabledDisabled CommandCH4 { set { SetValueUInt(0, "value__command_ch4", (byte)value); } }
        public TypeCommandEnabledDisabled CommandCH5 { set { SetValueUInt(0, "value__command_ch5", (byte)value); } }
        public TypeCommandEnabledDisabled CommandCH6 { set { SetValueUInt(0, "value__command_ch6", (byte)value); } }
        public TypeCommandEnabledDisabled CommandCH7 { set { SetValueUInt(0, "value__command_ch7", (byte)value); } }
        public TypeCommandEnabledDisabled CommandTSENSE { set { SetValueUInt(0, "value__command_tsense", (byte)value); } }
        public TypeCommandEnabledDisabled CommandNoiseDelayedTrialAndSampling { set { SetValueUInt(0, "value__command_noise_delayed_trial_and_sampling", (byte)value); } }
        public TypeCommandExtRef CommandEXTREF { set { SetValueUInt(0, "value__command_ext_ref", (byte)value); } }
        public TypeCommandPolarityAlertPin CommandPolarityALERTPin { set { SetValueUInt(0, "value__command_polarity_alert_pin", (byte)value); } }
        /// <summary>
        /// The value set here stays in the slot 0 buffer after it is sent, so any later command
        /// setter transfers this field again with the same value.
        /// </summary>
        public TypeCommandClearAlert CommandClearAlert { set { SetValueUInt(0, "value__command_clear_alert", (byte)value); } }
        /// <summary>
        /// Like CommandClearAlert, a value written here remains in the shared slot 0 buffer and is
        /// sent again with every later command write.
        /// </summary>
        public TypeCommandReset CommandRESET { set { SetValueUInt(0, "value__command_reset", (byte)value); } }
        public TypeCommandEnabledDisabled CommandAutocycleMode { set { SetValueUInt(0, "value__command_autocycle_mode", (byte)value); } }

        /// <summary>
        /// Each getter transfers on its own. Reading the channel address and then the data of the
        /// same slot makes two transfers, so the two values may come from different reads.
        /// </summary>
        public TypeChannelAddress VoltageConversionResultChannelAddress { get { return (TypeChannelAddress)(byte)GetValueUInt(1, "value__voltage_conversion_result_channel_address"); } }
        /// <summary>
        /// The signed raw value is divided by 4, giving steps of 0.25. A raw 101 reads as 25.25,
        /// and a raw -1 reads as -0.25.
        /// </summary>
        public double VoltageConversionResultData { get { return ((double)GetValueInt(1, "value__voltage_conversion_result_data")) / ((double)4); } }
        public TypeChannelAddress TSENSEConversionResultChannelAddress { get { return (TypeChannelAddress)(byte)GetValueUInt(2, "value__t_sense_conversion_result_channel_address"); } }
        public double TSENSEConversionResultData { get { return ((double)GetValueInt(2, "value__t_sense_conversion_result_data")) / ((double)4); } }
        public TypeChannelAddress TSENSEAverageResultChannelAddress { get { return (TypeChannelAddress)(byte)GetValueUInt(3, "value__t_sense_average_result_channel_address"); } }
        public double TSENSEAverageResultData { get { return ((double)GetValueInt(3, "value__t_sense_average_result_data")) / ((double)4); } }

        /// <summary>
        /// The setter multiplies by 4 and the int cast truncates toward zero. Writing 25.3 stores
        /// 101, which reads back as 25.25, and writing -0.3 stores -1, which reads back as -0.25.
        /// </summary>
        public double CH0DATAHIGH { get { return ((double)GetValueInt(4, "value__ch0_data_high")) / ((double)4); } set { SetValueInt(4, "value__ch0_data_high", (int)(value * ((double)4))); } }
        public double CH0DATALOW { get { return ((double)GetValueInt(5, "value__ch0_data_low")) / ((double)4); } set { SetValueInt(5, "value__ch0_data_low", (int)(value * ((double)4))); } }
        /// <summary>
        /// The uint from the message is cast to ushort, so only its low 16 bits are returned. The
        /// setter widens the ushort to uint.
        /// </summary>
        public ushort CH0Hysteresis { get { return (ushort)GetValueUInt(6, "value__ch0_hysteresis"); } set { SetValueUInt(6, "value__ch0_hysteresis", value); } }
        public double CH1DATAHIGH { get { return ((double)GetValueInt(7, "value__ch1_data_high")) / ((double)4); } set { SetValueInt(7, "value__ch1_data_high", (int)(value * ((double)4))); } }
        public double CH1DATALOW { get { return ((double)GetValueInt(8, "value__ch1_data_low")) / ((double)4); } set { SetValueInt(8, "value__ch1_data_low", (int)(value * ((double)4))); } }
        public ushort CH1Hysteresis { get { return (ushort)GetValueUInt(9, "value__ch1_hysteresis"); } set { SetValueUInt(9, "value__ch1_hysteresis", value); } }
        public double CH2DATAHIGH { get { return ((double)GetValueInt(10, "value__ch2_data_high")) / ((double)4); } set { SetValueInt(10, "value__ch2_data_high", (int)(value * ((double)4))); } }
        public double CH2DATALOW { get { return ((double)GetValueInt(11, "value__ch2_data_low")) / ((double)4); } set { SetValueInt(11, "value__ch2_data_low", (int)(value * ((double)4))); } }
        public ushort CH2Hysteresis { get { return (ushort)GetValueUInt(12, "value__ch2_hysteresis"); } set { SetValueUInt(12, "value__ch2_hysteresis", value); } }
        public double CH3DATAHIGH { get { return ((double)GetValueInt(13, "value__ch3_data_high")) / ((double)4); } set { SetValueInt(13, "value__ch3_data_high", (int)(value * ((double)4))); } }
        public double CH3DATALOW { get { return ((double)GetValueInt(14, "value__ch3_data_low")) / ((double)4); } set { SetValueInt(14, "value__ch3_data_low", (int)(value * ((double)4))); } }
        public ushort CH3Hysteresis { get { return (ushort)GetValueUInt(15, "value__ch3_hysteresis"); } set { SetValueUInt(15, "value__ch3_hysteresis", value); } }
        public double CH4DATAHIGH { get { return ((double)GetValueInt(16, "value__ch4_data_high")) / ((double)4); } set { SetValueInt(16, "value__ch4_data_high", (int)(value * ((double)4))); } }
        public double CH4DATALOW { get { return ((double)GetValueInt(17, "value__ch4_data_low")) / ((double)4); } set { SetValueInt(17, "value__ch4_data_low", (int)(value * ((double)4))); } }
        public ushort CH4Hysteresis { get { return (ushort)GetValueUInt(18, "value__ch4_hysteresis"); } set { SetValueUInt(18, "value__ch4_hysteresis", value); } }
        public double CH5DATAHIGH { get { return ((double)GetValueInt(19, "value__ch5_data_high")) / ((double)4); } set { SetValueInt(19, "value__ch5_data_high", (int)(value * ((double)4))); } }
        public double CH5DATALOW { get { return ((double)GetValueInt(20, "value__ch5_data_low")) / ((double)4); } set { SetValueInt(20, "value__ch5_data_low", (int)(value * ((double)4))); } }
        public ushort CH5Hysteresis { get { return (ushort)GetValueUInt(21, "value__ch5_hysteresis"); } set { SetValueUInt(21, "value__ch5_hysteresis", value); } }
        public double CH6DATAHIGH { get { return ((double)GetValueInt(22, "value__ch6_data_high")) / ((double)4); } set { SetValueInt(22, "value__ch6_data_high", (int)(value * ((double)4))); } }
        public double CH6DATALOW { get { return ((double)GetValueInt(23, "value__ch6_data_low")) / ((double)4); } set { SetValueInt(23, "value__ch6_data_low", (int)(value * ((double)4))); } }
        public ushort CH6Hysteresis { get { return (ushort)GetValueUInt(24, "value__ch6_hysteresis"); } set { SetValueUInt(24, "value__ch6_hysteresis", value); } }
        public double CH7DATAHIGH { get { return ((double)GetValueInt(25, "value__ch7_data_high")) / ((double)4); } set { SetValueInt(25, "value__ch7_data_high", (int)(value * ((double)4))); } }
        public double CH7DATALOW { get { return ((double)GetValueInt(26, "value__ch7_data_low")) / ((double)4); } set { SetValueInt(26, "value__ch7_data_low", (int)(value * ((double)4))); } }
        public ushort CH7Hysteresis { get { return (ushort)GetValueUInt(27, "value__ch7_hysteresis"); } set { SetValueUInt(27, "value__ch7_hysteresis", value); } }

        /// <summary>
        /// All sixteen status A properties decode different fields of slot 28, and each one does
        /// its own transfer. Reading all of them costs sixteen transfers. The uint is cut to its
        /// low byte before the enum cast, and values outside NoAlert and Alert are passed through
        /// unchecked.
        /// </summary>
        public TypeAlertStatus AlertStatusACH7HIGH { get { return (TypeAlertStatus)(byte)GetValueUInt(28, "value__alert_status_a_ch7_high"); } }
        public TypeAlertStatus AlertStatusACH7LOW { get { return (TypeAlertStatus)(byte)GetValueUInt(28, "value__alert_status_a_ch7_low"); } }
        public TypeAlertStatus AlertStatusACH6HIGH { get { return (TypeAlertStatus)(byte)GetValueUInt(28, "value__alert_status_a_ch6_high"); } }
        public TypeAlertStatus AlertStatusACH6LOW { get { return (TypeAlertStatus)(byte)GetValueUInt(28, "value__alert_status_a_ch6_low"); } }
        public TypeAlertStatus AlertStatusACH5HIGH { get { return (TypeAlertStatus)(byte)GetValueUInt(28, "value__alert_status_a_ch5_high"); } }
        public TypeAlertStatus AlertStatusACH5LOW { get { return (TypeAlertStatus)(byte)GetValueUInt(28, "value__alert_status_a_ch5_low"); } }
        public TypeAlertStatus AlertStatusACH4HIGH { get { return (TypeAlertStatus)(byte)GetValueUInt(28, "value__alert_status_a_ch4_high"); } }
        public TypeAlertStatus AlertStatusACH4LOW { get { return (TypeAlertStatus)(byte)GetValueUInt(28, "value__alert_status_a_ch4_low"); } }
        public TypeAlertStatus AlertStatusACH3HIGH { get { return (TypeAlertStatus)(byte)GetValueUInt(28, "value__alert_status_a_ch3_high"); } }
        public TypeAlertStatus AlertStatusACH3LOW { get { return (TypeAlertStatus)(byte)GetValueUInt(28, "value__alert_status_a_ch3_low"); } }
        public TypeAlertStatus AlertStatusACH2HIGH { get { return (TypeAlertStatus)(byte)GetValueUInt(28, "value__alert_status_a_ch2_high"); } }
        public TypeAlertStatus AlertStatusACH2LOW { get { return (TypeAlertStatus)(byte)GetValueUInt(28, "value__alert_status_a_ch2_low"); } }
        public TypeAlertStatus AlertStatusACH1HIGH { get { return (TypeAlertStatus)(byte)GetValueUInt(28, "value__alert_status_a_ch1_high"); } }
        public TypeAlertStatus AlertStatusACH1LOW { get { return (TypeAlertStatus)(byte)GetValueUInt(28, "value__alert_status_a_ch1_low"); } }
        public TypeAlertStatus AlertStatusACH0HIGH { get { return (TypeAlertStatus)(byte)GetValueUInt(28, "value__alert_status_a_ch0_high"); } }
        public TypeAlertStatus AlertStatusACH0LOW { get { return (TypeAlertStatus)(byte)GetValueUInt(28, "value__alert_status_a_ch0_low"); } }

        /// <summary>
        /// The four status B properties read slot 29 the same way slot 28 is read above.
        /// </summary>
        public TypeAlertStatus AlertStatusBTSENSEAVGHIGH { get { return (TypeAlertStatus)(byte)GetValueUInt(29, "value__alert_status_b_tsense_avg_high"); } }
        public TypeAlertStatus AlertStatusBTSENSEAVGLOW { get { return (TypeAlertStatus)(byte)GetValueUInt(29, "value__alert_status_b_tsense_avg_low"); } }
        public TypeAlertStatus AlertStatusBTSENSEHIGH { get { return (TypeAlertStatus)(byte)GetValueUInt(29, "value__alert_status_b_tsense_high"); } }
        public TypeAlertStatus AlertStatusBTSENSELOW { get { return (TypeAlertStatus)(byte)GetValueUInt(29, "value__alert_status_b_tsense_low"); } }

        /// <summary>
        /// Fills slot idx from the value group that FindIndexById reports for id. The slot number
        /// in this class and the group index in the description file are separate numbers, mapped
        /// only here. Properties that use other ids on the same slot rely on those fields being in
        /// the same group.
        /// </summary>
        private void InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // A result of -1 means no group matched id, and the exception stops the constructor.
            // No slot is left half built for a later call.
            int idx_dorlenex = value_groups.FindIndexById(id);
            if (idx_dorlenex == -1)
            {
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            }

            // A transmit message is always created, even for slots that only have getters.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[idx_dorlenex]);
            // With process_call false, the slot gets a separate receive message over the same
            // group, so a read does not see values pending in the transmit buffer.
            if (!process_call)
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[idx_dorlenex]);
                return;
            }

            // With process_call true, reads and writes share one object. Every call in Init passes
            // false, so this path is not taken here.
            m_msgs_rx[idx] = m_msgs_tx[idx];
        }

        /// <summary>
        /// Builds all slots from the value groups for this address, then puts default data into
        /// every transmit message. Nothing in Init calls TransferData.
        /// </summary>
        private void Init()
        {
            DorlenexMaster.ValueGroups dorlenex_value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // The array size 30 must match the number of InitMsgs calls below. Adding a slot needs
            // a new call, a larger size here, and the same size for the two arrays that follow.
            m_msgs_tx = new DorlenexMasterMessageTx[30];
            m_msgs_rx = new DorlenexMasterMessage[30];
            m_tx_flush_needed = new bool[30];
            // Slot 0 is found by its first command field. The other command setters write their
            // own ids into this same message.
            InitMsgs(dorlenex_value_groups, 0, "value__command_ch0", false);
            InitMsgs(dorlenex_value_groups, 1, "value__voltage_conversion_result_channel_address", false);
            InitMsgs(dorlenex_value_groups, 2, "value__t_sense_conversion_result_channel_address", false);
            InitMsgs(dorlenex_value_groups, 3, "value__t_sense_average_result_channel_address", false);
            InitMsgs(dorlenex_value_groups, 4, "value__ch0_data_high", false);
            InitMsgs(dorlenex_value_groups, 5, "value__ch0_data_low", false);
            InitMsgs(dorlenex_value_groups, 6, "value__ch0_hysteresis", false);
            InitMsgs(dorlenex_value_groups, 7, "value__ch1_data_high", false);
            InitMsgs(dorlenex_value_groups, 8, "value__ch1_data_low", false);
            InitMsgs(dorlenex_value_groups, 9, "value__ch1_hysteresis", false);
            InitMsgs(dorlenex_value_groups, 10, "value__ch2_data_high", false);
            InitMsgs(dorlenex_value_groups, 11, "value__ch2_data_low", false);
            InitMsgs(dorlenex_value_groups, 12, "value__ch2_hysteresis", false);
            InitMsgs(dorlenex_value_groups, 13, "value__ch3_data_high", false);
            InitMsgs(dorlenex_value_groups, 14, "value__ch3_data_low", false);
            InitMsgs(dorlenex_value_groups, 15, "value__ch3_hysteresis", false);
            InitMsgs(dorlenex_value_groups, 16, "value__ch4_data_high", false);
            InitMsgs(dorlenex_value_groups, 17, "value__ch4_data_low", false);
            InitMsgs(dorlenex_value_groups, 18, "value__ch4_hysteresis", false);
            InitMsgs(dorlenex_value_groups, 19, "value__ch5_data_high", false);
            InitMsgs(dorlenex_value_groups, 20, "value__ch5_data_low", false);
            InitMsgs(dorlenex_value_groups, 21, "value__ch5_hysteresis", false);
            InitMsgs(dorlenex_value_groups, 22, "value__ch6_data_high", false);
            InitMsgs(dorlenex_value_groups, 23, "value__ch6_data_low", false);
            InitMsgs(dorlenex_value_groups, 24, "value__ch6_hysteresis", false);
            InitMsgs(dorlenex_value_groups, 25, "value__ch7_data_high", false);
            InitMsgs(dorlenex_value_groups, 26, "value__ch7_data_low", false);
            InitMsgs(dorlenex_value_groups, 27, "value__ch7_hysteresis", false);
            InitMsgs(dorlenex_value_groups, 28, "value__alert_status_a_ch7_high", false);
            InitMsgs(dorlenex_value_groups, 29, "value__alert_status_b_tsense_avg_high", false);
            // Every index from 0 to 29 is filled above, so no element here is null. A missing
            // InitMsgs call would make SetDefaultData fail on a null entry.
            foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx)
            {
                msg_tx.SetDefaultData();
            }
        }

        /// <summary>
        /// Called only after a setter has changed m_msgs_tx[idx]. It decides whether that slot is
        /// sent now or later.
        /// </summary>
        private void TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                return;
            }
            // Repeated sets on one slot before a Flush merge into a single transfer that carries
            // the last values written.
            m_tx_flush_needed[idx] = true;
        }

        /// <summary>
        /// Every read transfers first, so the returned value is fresh from that transfer, not a
        /// cached copy. The field is then decoded by id from the receive message of the slot.
        /// </summary>
        private uint GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// The field is written into the transmit buffer before the transfer decision, so a
        /// deferred write keeps the value until Flush sends it.
        /// </summary>
        private void SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            TransferDataTx(idx);
        }

        /// <summary>
        /// Same as GetValueUInt, but the field is decoded as a signed value, which the scaled data
        /// properties rely on.
        /// </summary>
        private int GetValueInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsInt(id);
        }

        private void SetValueInt(int idx, string id, int value)
        {
            m_msgs_tx[idx].set_DataAsInt(id, value);
            TransferDataTx(idx);
        }

        /// <summary>
        /// Sends each marked slot in ascending slot order, not in the order the setters ran. It
        /// does nothing when no flag is set.
        /// </summary>
        public void Flush()
        {
            for (int idx=0;idx<m_tx_flush_needed.Length;idx++)
            {
                if (m_tx_flush_needed[idx])
                {
                    // The flag is cleared only after TransferData returns. If that call throws,
                    // this slot and the later ones stay marked, and the next Flush tries them
                    // again.
                    m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                    m_tx_flush_needed[idx] = false;
                }
            }
        }

        /// <summary>
        /// Turning this on also sends every pending write. Turning it off only changes how later
        /// setters behave.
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
                // Setting true while already true calls Flush, but no flag can be set in that
                // state, so nothing is sent.
                if (m_tx_auto_flush)
                {
                    Flush();
                }
            }
        }

        /// <summary>
        /// Decoded from a single field per alert source. Only 0 and 1 are named, and the getters do
        /// not check the raw byte against them.
        /// </summary>
        public enum TypeAlertStatus : byte
        {
            /// <summary>
            /// No Alert
            /// </summary>
            NoAlert = 0,
            /// <summary>
            /// Alert
            /// </summary>
            Alert = 1,
        }

        /// <summary>
        /// Names the values 0 to 9 returned by the channel address getters. A byte outside that
        /// range still casts without error.
        /// </summary>
        public enum TypeChannelAddress : byte
        {
            /// <summary>
            /// VIN0
            /// </summary>
            VIN0 = 0,
            /// <summary>
            /// VIN1
            /// </summary>
            VIN1 = 1,
            /// <summary>
            /// VIN2
            /// </summary>
            VIN2 = 2,
            /// <summary>
            /// VIN3
            /// </summary>
            VIN3 = 3,
            /// <summary>
            /// VIN4
            /// </summary>
            VIN4 = 4,
            /// <summary>
            /// VIN5
            /// </summary>
            VIN5 = 5,
            /// <summary>
            /// VIN6
            /// </summary>
            VIN6 = 6,
            /// <summary>
            /// VIN7
            /// </summary>
            VIN7 = 7,
            /// <summary>
            /// TSENSE
            /// </summary>
            TSENSE = 8,
            /// <summary>
            /// TSENSE Average Result
            /// </summary>
            TSENSEAverageResult = 9,
        }

        /// <summary>
        /// Command: clear alert command, see also Table 16
        /// </summary>
        public enum TypeCommandClearAlert : byte
        {
            /// <summary>
            /// Default
            /// </summary>
            Default = 0,
            /// <summary>
            /// Clear Alert Status
            /// </summary>
            ClearAlertStatus = 1,
        }

        /// <summary>
        /// Command: Selected channel is disabled or enabled.
        /// </summary>
        public enum TypeCommandEnabledDisabled : byte
        {
            /// <summary>
            /// Disabled
            /// </summary>
            Disabled = 0,
            /// <summary>
            /// Enabled
            /// </summary>
            Enabled = 1,
        }

        /// <summary>
        /// Command: Select the external reference voltage connected to the VREF pin (see EXT VREF Selection section for details)
        /// </summary>
        public enum TypeCommandExtRef : byte
        {
            /// <summary>
            /// Internel reference
            /// </summary>
            InternelReference = 0,
            /// <summary>
            /// External reference
            /// </summary>
            ExternalReference = 1,
        }

        /// <summary>
        /// Command: Control the polarity of the ALERT/BUSY pin (see ALERT/BUSY Pin section for details)
        /// </summary>
        public enum TypeCommandPolarityAlertPin : byte
        {
            /// <summary>
            /// ALERT/BUSY pin active high
            /// </summary>
            ActiveHigh = 0,
            /// <summary>
            /// ALERT/BUSY pin active low
            /// </summary>
            ActiveLow = 1,
        }

        /// <summary>
        /// Write-only through CommandRESET, and sent as part of slot 0 with every command write.
        /// </summary>
        public enum TypeCommandReset : byte
        {
            /// <summary>
            /// Default
            /// </summary>
            Default = 0,
            /// <summary>
            /// Reset all registers to their default values
            /// </summary>
            ResetAllRegisters = 1,
        }
    }

    /// <summary>
    /// Built the same way as Ad7291, but with four slots. Slot 0 holds the temperature and its
    /// flags, slot 1 the configuration fields, and slots 2 and 3 the high and low limits.
    /// </summary>
    public class Ad7414
    {
        /// <summary>
        /// Per-instance map pointing only at the file given to the constructor.
        /// </summary>
        private DorlenexMap m_dorlenex_map;
        private DorlenexMaster m_dorlenex_master;
        private I2cAddress m_i2c_addr;
        /// <summary>
        /// Indexed by slot 0 to 3 and sent by setters, auto flush or Flush.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Filled with separate receive messages by InitMsgs, since every call passes false.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;
        private bool m_tx_auto_flush;
        /// <summary>
        /// Pending flags, one per slot, cleared by Flush.
        /// </summary>
        private bool[] m_tx_flush_needed;

        /// <summary>
        /// Loads the description file "ad7414.dorlenex" for this address and builds four message slots.
        /// </summary>
        public Ad7414(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "ad7414.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);

            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;
            // Runs last because InitMsgs needs m_i2c_addr.
            Init();
        }

        /// <summary>
        /// The signed raw value is divided by 4. A raw 100 gives 25.0, and a raw -3 gives -0.75.
        /// </summary>
        public double Temperature { get { return ((double)GetValueInt(0, "value__temperature")) / ((double)4); } }
        /// <summary>
        /// Returns the low byte of the field with no enum mapping, unlike the two flag getters that
        /// follow.
        /// </summary>
        public byte ALERTFlag { get { return (byte)GetValueUInt(0, "value__alert_flag"); } }
        /// <summary>
        /// Each of these slot 0 getters makes its own transfer, so the temperature and flags read
        /// in sequence may come from different transfers.
        /// </summary>
        public TypeTHighFlag THIGHFlag { get { return (TypeTHighFlag)(byte)GetValueUInt(0, "value__t_high_flag"); } }
        public TypeTLowFlag TLOWFlag { get { return (TypeTLowFlag)(byte)GetValueUInt(0, "value__t_low_flag"); } }
        /// <summary>
        /// Configuration fields share slot 1. Each setter sends the whole slot 1 message with the
        /// other configuration fields as last set or as SetDefaultData left them.
        /// </summary>
        public TypeConfigurationPd ConfigurationPD { get { return (TypeConfigurationPd)(byte)GetValueUInt(1, "value__configuration_pd"); } set { SetValueUInt(1, "value__configuration_pd", (byte)value); } }
        public TypeConfigurationFltr ConfigurationFLTR { get { return (TypeConfigurationFltr)(byte)GetValueUInt(1, "value__configuration_fltr"); } set { SetValueUInt(1, "value__configuration_fltr", (byte)value); } }
        public TypeConfigurationAlertEn ConfigurationALERTEN { get { return (TypeConfigurationAlertEn)(byte)GetValueUInt(1, "value__configuration_alert_en"); } set { SetValueUInt(1, "value__configuration_alert_en", (byte)value); } }
        public TypeConfigurationAlertPolarity ConfigurationALERTPOLARITY { get { return (TypeConfigurationAlertPolarity)(byte)GetValueUInt(1, "value__configuration_alert_polarity"); } set { SetValueUInt(1, "value__configuration_alert_polarity", (byte)value); } }
        /// <summary>
        /// Write-only. The value stays in the slot 1 buffer and is sent again by any later
        /// configuration setter.
        /// </summary>
        public TypeConfigurationAlertReset ConfigurationALERTRESET { set { SetValueUInt(1, "value__configuration_alert_reset", (byte)value); } }
        /// <summary>
        /// Write-only, like ConfigurationALERTRESET. A written TriggerConversion stays in the
        /// buffer and goes out with each later slot 1 write.
        /// </summary>
        public TypeConfigurationOneShot ConfigurationONESHOT { set { SetValueUInt(1, "value__configuration_one_shot", (byte)value); } }
        /// <summary>
        /// The getter keeps only the low 8 bits of the signed value, and the setter widens the
        /// sbyte to int. Unlike Temperature, this field has no divide by 4.
        /// </summary>
        public sbyte THIGH { get { return (sbyte)GetValueInt(2, "value__t_high"); } set { SetValueInt(2, "value__t_high", value); } }
        /// <summary>
        /// Uses slot 3 with the same 8-bit cast rules as THIGH.
        /// </summary>
        public sbyte TLOW { get { return (sbyte)GetValueInt(3, "value__t_low"); } set { SetValueInt(3, "value__t_low", value); } }

        /// <summary>
        /// Maps slot idx to the group FindIndexById finds for id. It throws if no group matches,
        /// and with process_call false it pairs the transmit message with a separate receive
        /// message.
        /// </summary>
        private void InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int idx_dorlenex = value_groups.FindIndexById(id);
            if (idx_dorlenex == -1)
            {
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            }

            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[idx_dorlenex]);
            if (!process_call)
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[idx_dorlenex]);
                return;
            }

            m_msgs_rx[idx] = m_msgs_tx[idx];
        }

        /// <summary>
        /// Builds slots 0 to 3 and loads default data into each transmit message, without any
        /// transfer.
        /// </summary>
        private void Init()
        {
            DorlenexMaster.ValueGroups dorlenex_value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // The size 4 must equal the number of InitMsgs calls below.
            m_msgs_tx = new DorlenexMasterMessageTx[4];
            m_msgs_rx = new DorlenexMasterMessage[4];
            m_tx_flush_needed = new bool[4];
            // Slot 0 is found by the temperature field. ALERTFlag and the two flag getters read
            // other fields of that same group.
            InitMsgs(dorlenex_value_groups, 0, "value__temperature", false);
            InitMsgs(dorlenex_value_groups, 1, "value__configuration_pd", false);
            InitMsgs(dorlenex_value_groups, 2, "value__t_high", false);
            InitMsgs(dorlenex_value_groups, 3, "value__t_low", false);
            // Safe from null entries only because all four slots are filled above.
            foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx)
            {
                msg_tx.SetDefaultData();
            }
        }

        /// <summary>
        /// Sends slot idx now if auto flush is on, otherwise marks it so that Flush sends it later.
        /// </summary>
        private void TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                return;
            }
            m_tx_flush_needed[idx] = true;
        }

        /// <summary>
        /// Transfers the receive message of the slot, then decodes the named field as unsigned.
        /// </summary>
        private uint GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// Stores the value in the transmit buffer before deciding whether to send, so deferred
        /// values survive until Flush.
        /// </summary>
        private void SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            TransferDataTx(idx);
        }

        private int GetValueInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsInt(id);
        }

        /// <summary>
        /// Signed counterpart of SetValueUInt, used by THIGH and TLOW.
        /// </summary>
        private void SetValueInt(int idx, string id, int value)
        {
            m_msgs_tx[idx].set_DataAsInt(id, value);
            TransferDataTx(idx);
        }

        /// <summary>
        /// Sends marked slots 0 to 3 in index order and clears each flag after its transfer
        /// returns.
        /// </summary>
        public void Flush()
        {
            for (int idx=0;idx<m_tx_flush_needed.Length;idx++)
            {
                if (m_tx_flush_needed[idx])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                    m_tx_flush_needed[idx] = false;
                }
            }
        }

        /// <summary>
        /// Setting true flushes all pending writes at once. Setting false defers later setters
        /// until Flush or until this is set true again.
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

        /// <summary>
        /// Configuration ALERT enable/disable
        /// </summary>
        public enum TypeConfigurationAlertEn : byte
        {
            /// <summary>
            /// ALERT enabled
            /// </summary>
            ALERTEnabled = 0,
            /// <summary>
            /// ALERT disabled
            /// </summary>
            ALERTDisabled = 1,
        }

        /// <summary>
        /// Configuration ALERT polarity
        /// </summary>
        public enum TypeConfigurationAlertPolarity : byte
        {
            /// <summary>
            /// ALERT active low
            /// </summary>
            ALERTActiveLow = 0,
            /// <summary>
            /// ALERT active high
            /// </summary>
            ALERTActiveHigh = 1,
        }

        /// <summary>
        /// Configuration ALERT RESET
        /// </summary>
        public enum TypeConfigurationAlertReset : byte
        {
            /// <summary>
            /// ALERT unmodified
            /// </summary>
            ALERTUnmodified = 0,
            /// <summary>
            /// ALERT reset
            /// </summary>
            ALERTReset = 1,
        }

        /// <summary>
        /// Configuration filtering
        /// </summary>
        public enum TypeConfigurationFltr : byte
        {
            /// <summary>
            /// SDA and SCL filtering bypassed
            /// </summary>
            SDASCLFilteringBypassed = 0,
            /// <summary>
            /// SDA and SCL filtering normal
            /// </summary>
            SDASCLFilteringNormal = 1,
        }

        /// <summary>
        /// Configuration one-shot
        /// </summary>
        public enum TypeConfigurationOneShot : byte
        {
            /// <summary>
            /// Unmodified
            /// </summary>
            Unmodified = 0,
            /// <summary>
            /// Trigger conversion
            /// </summary>
            TriggerConversion = 1,
        }

        /// <summary>
        /// Configuration power-down
        /// </summary>
        public enum TypeConfigurationPd : byte
        {
            /// <summary>
            /// Power on
            /// </summary>
            PowerOn = 0,
            /// <summary>
            /// Full power-down
            /// </summary>
            FullPowerDown = 1,
        }

        /// <summary>
        /// T HIGH flag
        /// </summary>
        public enum TypeTHighFlag : byte
        {
            /// <summary>
            /// T &lt; T HIGH
            /// </summary>
            TTHIGH = 0,
            /// <summary>
            /// T &gt; T HIGH
            /// </summary>
            TTHIGH__1 = 1,
        }

        /// <summary>
        /// T LOW flag
        /// </summary>
        public enum TypeTLowFlag : byte
        {
            /// <summary>
            /// T &gt; T LOW
            /// </summary>
            TTLOW = 0,
            /// <summary>
            /// T &lt; T LOW
            /// </summary>
            TTLOW__1 = 1,
        }
    }
}

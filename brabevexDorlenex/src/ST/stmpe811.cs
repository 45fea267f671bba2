/*
 * Exposes the fields of a register-mapped I2C device as typed properties. The register layout
 * comes from a description file, not from constants in the code. The constructor binds that file
 * through DorlenexMap, and __Init builds one transmit message and one receive message for each
 * register group, in slots 0 to 49. Every getter does a fresh bus read of its group's receive
 * message and pulls out one named field. Every setter writes one named field into the group's
 * transmit buffer and then either sends the whole buffer or marks it pending. With AutoFlush off,
 * pending groups build up until Flush runs or AutoFlush is turned back on.
 */
using System;

using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.ST
{
    public class Stmpe811
    {
        /// <summary>
        /// Holds the layout source given to the master. The directory and this address's file
        /// binding are set on it before the master is created from it.
        /// </summary>
        private DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Carries out every bus transfer in this class, for reads and writes alike, and supplies
        /// the value groups that __Init turns into messages.
        /// </summary>
        private DorlenexMaster m_dorlenex_master;
        /// <summary>
        /// The one device address used for every message. The same address keys the file binding in
        /// the map and the group lookup in __Init.
        /// </summary>
        private I2cAddress m_i2c_addr;
        /// <summary>
        /// One transmit message per register group, in the same slots the properties use. Each
        /// buffer starts from SetDefaultData, not from the device, and after that keeps whatever
        /// the setters last wrote.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Typed as the common message base, so a slot can hold either its own receive message or,
        /// for a process call, the same object as the matching transmit slot.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// When true, each setter sends its group at once. When false, setters only mark the group
        /// in m_tx_flush_needed.
        /// </summary>
        private bool m_tx_auto_flush;
        /// <summary>
        /// Runs parallel to m_msgs_tx. A set flag means that slot's transmit buffer holds changes
        /// that have not been sent yet.
        /// </summary>
        private bool[] m_tx_flush_needed;

        /// <summary>
        /// The register layout is always loaded from a file named stmpe811.dorlenex, searched for in
        /// dorlenex_directory and bound to i2c_addr. An id or group that the file lacks makes __Init
        /// throw, so construction fails rather than yielding a partly working object.
        /// </summary>
        public Stmpe811(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "stmpe811.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;
            this.__Init();
        }

        public UInt16 CHIPID
        {
            // Each read goes to the bus and nothing is cached, so two reads of related fields can
            // see different device states.
            get { return (UInt16)this.__GetValueUInt(0, "value__chip_id"); }
        }

        public byte IDVER
        {
            get { return (byte)this.__GetValueUInt(1, "value__id_ver"); }
        }

        public byte SYSCTRL1SOFTRESET
        {
            get { return (byte)this.__GetValueUInt(2, "value__sys_ctrl1_soft_reset"); }
            // Shares slot 2 with SYSCTRL1HIBERNATE, and a write sends the whole transmit buffer.
            // The hibernate field therefore goes out with the value last set through this object,
            // or its default, not with what the device currently reports.
            set { this.__SetValueUInt(2, "value__sys_ctrl1_soft_reset", value); }
        }

        public byte SYSCTRL1HIBERNATE
        {
            get { return (byte)this.__GetValueUInt(2, "value__sys_ctrl1_hibernate"); }
            set { this.__SetValueUInt(2, "value__sys_ctrl1_hibernate", value); }
        }

        public byte SYSCTRL2TSOFF
        {
            get { return (byte)this.__GetValueUInt(3, "value__sys_ctrl2_ts_off"); }
            // Four properties share slot 3. With AutoFlush off, setting all four marks one flag,
            // so Flush sends message 3 once with all four values.
            set { this.__SetValueUInt(3, "value__sys_ctrl2_ts_off", value); }
        }

        public byte SYSCTRL2GPIOOFF
        {
            get { return (byte)this.__GetValueUInt(3, "value__sys_ctrl2_gpio_off"); }
            set { this.__SetValueUInt(3, "value__sys_ctrl2_gpio_off", value); }
        }

        public byte SYSCTRL2TSCOFF
        {
            get { return (byte)this.__GetValueUInt(3, "value__sys_ctrl2_tsc_off"); }
            set { this.__SetValueUInt(3, "value__sys_ctrl2_tsc_off", value); }
        }

        public byte SYSCTRL2ADCOFF
        {
            get { return (byte)this.__GetValueUInt(3, "value__sys_ctrl2_adc_off"); }
            set { this.__SetValueUInt(3, "value__sys_ctrl2_adc_off", value); }
        }

        public byte SPICFGAUTOINCR
        {
            get { return (byte)this.__GetValueUInt(4, "value__spi_cfg_auto_incr"); }
            set { this.__SetValueUInt(4, "value__spi_cfg_auto_incr", value); }
        }

        public byte SPICFGSPICLKMOD1
        {
            get { return (byte)this.__GetValueUInt(4, "value__spi_cfg_spi_clk_mod1"); }
            set { this.__SetValueUInt(4, "value__spi_cfg_spi_clk_mod1", value); }
        }

        public byte SPICFGSPICLKMOD0
        {
            get { return (byte)this.__GetValueUInt(4, "value__spi_cfg_spi_clk_mod0"); }
            set { this.__SetValueUInt(4, "value__spi_cfg_spi_clk_mod0", value); }
        }

        public IntCtrlPolarity INTCTRLINTPOLARITY
        {
            // The raw field is cast straight to the enum. A code with no named member still
            // converts and gives an unnamed enum value, not an error.
            get { return (IntCtrlPolarity)this.__GetValueUInt(5, "value__int_ctrl_int_polarity"); }
            // The cast passes the enum's numeric code: ActiveHighRisingEdge goes out as 1 and
            // ActiveLowFallingEdge as 0.
            set { this.__SetValueUInt(5, "value__int_ctrl_int_polarity", (uint) value); }
        }

        public IntCtrlType INTCTRLINTTYPE
        {
            get { return (IntCtrlType)this.__GetValueUInt(5, "value__int_ctrl_int_type"); }
            set { this.__SetValueUInt(5, "value__int_ctrl_int_type", (uint) value); }
        }

        public IntCtrlGlobalInt INTCTRLGLOBALINT
        {
            get { return (IntCtrlGlobalInt)this.__GetValueUInt(5, "value__int_ctrl_global_int"); }
            set { this.__SetValueUInt(5, "value__int_ctrl_global_int", (uint) value); }
        }

        public byte INTENGPIO
        {
            get { return (byte)this.__GetValueUInt(6, "value__int_en_gpio"); }
            set { this.__SetValueUInt(6, "value__int_en_gpio", value); }
        }

        public byte INTENADC
        {
            get { return (byte)this.__GetValueUInt(6, "value__int_en_adc"); }
            set { this.__SetValueUInt(6, "value__int_en_adc", value); }
        }

        public byte INTENTEMPSENS
        {
            get { return (byte)this.__GetValueUInt(6, "value__int_en_temp_sens"); }
            set { this.__SetValueUInt(6, "value__int_en_temp_sens", value); }
        }

        public byte INTENFIFOEMPTY
        {
            get { return (byte)this.__GetValueUInt(6, "value__int_en_fifo_empty"); }
            set { this.__SetValueUInt(6, "value__int_en_fifo_empty", value); }
        }

        public byte INTENFIFOFULL
        {
            get { return (byte)this.__GetValueUInt(6, "value__int_en_fifo_full"); }
            set { this.__SetValueUInt(6, "value__int_en_fifo_full", value); }
        }

        public byte INTENFIFOOFLOW
        {
            get { return (byte)this.__GetValueUInt(6, "value__int_en_fifo_oflow"); }
            set { this.__SetValueUInt(6, "value__int_en_fifo_oflow", value); }
        }

        public byte GPIOINTEN
        {
            // Uses slot 6, the same message as the INTEN properties. It reaches its field only
            // through that slot number, because __Init looks up slot 6 by a different id.
            get { return (byte)this.__GetValueUInt(6, "value__gpio_int_en"); }
            set { this.__SetValueUInt(6, "value__gpio_int_en", value); }
        }

        public byte INTENFIFOTH
        {
            get { return (byte)this.__GetValueUInt(7, "value__int_en_fifo_th"); }
            set { this.__SetValueUInt(7, "value__int_en_fifo_th", value); }
        }

        public byte INTENTOUCHDET
        {
            get { return (byte)this.__GetValueUInt(7, "value__int_en_touch_det"); }
            set { this.__SetValueUInt(7, "value__int_en_touch_det", value); }
        }

        public byte INTSTAGPIO
        {
            // Slot 8 has only getters, so nothing here ever sets its flag. Its transmit message is
            // built and defaulted in __Init but never sent.
            get { return (byte)this.__GetValueUInt(8, "value__int_sta_gpio"); }
        }

        public byte INTSTAADC
        {
            get { return (byte)this.__GetValueUInt(8, "value__int_sta_adc"); }
        }

        public byte INTSTATEMPSENS
        {
            get { return (byte)this.__GetValueUInt(8, "value__int_sta_temp_sens"); }
        }

        public byte INTSTAFIFOEMPTY
        {
            get { return (byte)this.__GetValueUInt(8, "value__int_sta_fifo_empty"); }
        }

        public byte INTSTAFIFOFULL
        {
            get { return (byte)this.__GetValueUInt(8, "value__int_sta_fifo_full"); }
        }

        public byte INTSTAFIFOOFLOW
        {
            get { return (byte)this.__GetValueUInt(8, "value__int_sta_fifo_oflow"); }
        }

        public byte INTSTAFIFOTH
        {
            get { return (byte)this.__GetValueUInt(8, "value__int_sta_fifo_th"); }
        }

        public byte INTSTATOUCHDET
        {
            get { return (byte)this.__GetValueUInt(8, "value__int_sta_touch_det"); }
        }

        public byte GPIOINTSTA
        {
            get { return (byte)this.__GetValueUInt(9, "value__gpio_int_sta"); }
        }

        public byte ADCINTEN
        {
            get { return (byte)this.__GetValueUInt(10, "value__adc_int_en"); }
            set { this.__SetValueUInt(10, "value__adc_int_en", value); }
        }

        public byte ADCINTSTA
        {
            get { return (byte)this.__GetValueUInt(11, "value__adc_int_sta"); }
        }

        public byte GPIOSETPIN
        {
            get { return (byte)this.__GetValueUInt(12, "value__gpio_set_pin"); }
            // Like every setter, this changes only the named field in the transmit buffer before
            // the send. Any other fields that message holds go out unchanged.
            set { this.__SetValueUInt(12, "value__gpio_set_pin", value); }
        }

        public byte GPIOCLRPIN
        {
            get { return (byte)this.__GetValueUInt(13, "value__gpio_clr_pin"); }
            set { this.__SetValueUInt(13, "value__gpio_clr_pin", value); }
        }

        public byte GPIOMPSTA
        {
            get { return (byte)this.__GetValueUInt(14, "value__gpio_mp_sta"); }
            set { this.__SetValueUInt(14, "value__gpio_mp_sta", value); }
        }

        public byte GPIODIR
        {
            get { return (byte)this.__GetValueUInt(15, "value__gpio_dir"); }
            set { this.__SetValueUInt(15, "value__gpio_dir", value); }
        }

        public byte GPIOEDSTA
        {
            get { return (byte)this.__GetValueUInt(16, "value__gpio_ed_sta"); }
            set { this.__SetValueUInt(16, "value__gpio_ed_sta", value); }
        }

        public byte GPIORE
        {
            get { return (byte)this.__GetValueUInt(17, "value__gpio_re"); }
            set { this.__SetValueUInt(17, "value__gpio_re", value); }
        }

        public byte GPIOFE
        {
            get { return (byte)this.__GetValueUInt(18, "value__gpio_fe"); }
            set { this.__SetValueUInt(18, "value__gpio_fe", value); }
        }

        public byte GPIOALTFUNCT
        {
            get { return (byte)this.__GetValueUInt(19, "value__gpio_alt_funct"); }
            set { this.__SetValueUInt(19, "value__gpio_alt_funct", value); }
        }

        public AdcCtrl1SampleTime ADCCTRL1SAMPLETIME
        {
            get { return (AdcCtrl1SampleTime)this.__GetValueUInt(20, "value__adc_ctrl1_sample_time"); }
            set { this.__SetValueUInt(20, "value__adc_ctrl1_sample_time", (uint) value); }
        }

        public AdcCtrl1Mod12b ADCCTRL1MOD12B
        {
            get { return (AdcCtrl1Mod12b)this.__GetValueUInt(20, "value__adc_ctrl1_mod_12b"); }
            set { this.__SetValueUInt(20, "value__adc_ctrl1_mod_12b", (uint) value); }
        }

        public AdcCtrl1RefSel ADCCTRL1REFSEL
        {
            get { return (AdcCtrl1RefSel)this.__GetValueUInt(20, "value__adc_ctrl1_ref_sel"); }
            set { this.__SetValueUInt(20, "value__adc_ctrl1_ref_sel", (uint) value); }
        }

        public AdcCtrl2AdcFreq ADCCTRL2ADCFREQ
        {
            // AdcCtrl2AdcFreq names only codes 0 to 2. If the field holds any other code, the
            // result matches no member, so code that switches on it needs a default branch.
            get { return (AdcCtrl2AdcFreq)this.__GetValueUInt(21, "value__adc_ctrl2_adc_freq"); }
            set { this.__SetValueUInt(21, "value__adc_ctrl2_adc_freq", (uint) value); }
        }

        public byte ADCCAPT
        {
            get { return (byte)this.__GetValueUInt(22, "value__adc_capt"); }
            set { this.__SetValueUInt(22, "value__adc_capt", value); }
        }

        public UInt16 ADCDATACH0
        {
            // In C#'s default unchecked context, the UInt16 cast drops any bits above the low 16
            // of the extracted value.
            get { return (UInt16)this.__GetValueUInt(23, "value__adc_data_ch0"); }
        }

        public UInt16 ADCDATACH1
        {
            get { return (UInt16)this.__GetValueUInt(24, "value__adc_data_ch1"); }
        }

        public UInt16 ADCDATACH2
        {
            get { return (UInt16)this.__GetValueUInt(25, "value__adc_data_ch2"); }
        }

        public UInt16 ADCDATACH3
        {
            get { return (UInt16)this.__GetValueUInt(26, "value__adc_data_ch3"); }
        }

        public UInt16 ADCDATACH4
        {
            get { return (UInt16)this.__GetValueUInt(27, "value__adc_data_ch4"); }
        }

        public UInt16 ADCDATACH5
        {
            get { return (UInt16)this.__GetValueUInt(28, "value__adc_data_ch5"); }
        }

        public UInt16 ADCDATACH6
        {
            get { return (UInt16)this.__GetValueUInt(29, "value__adc_data_ch6"); }
        }

        public UInt16 ADCDATACH7
        {
            get { return (UInt16)this.__GetValueUInt(30, "value__adc_data_ch7"); }
        }

        public TscCtrlSta TSCCTRLTSCSTA
        {
            get { return (TscCtrlSta)this.__GetValueUInt(31, "value__tsc_ctrl_tsc_sta"); }
            // Read-write even though the enum describes a detection state. A write sends the whole
            // slot 31 buffer, including TRACK, OPMOD and EN as last set.
            set { this.__SetValueUInt(31, "value__tsc_ctrl_tsc_sta", (uint) value); }
        }

        public TscCtrlTrack TSCCTRLTRACK
        {
            get { return (TscCtrlTrack)this.__GetValueUInt(31, "value__tsc_ctrl_track"); }
            set { this.__SetValueUInt(31, "value__tsc_ctrl_track", (uint) value); }
        }

        public TscCtrlOpMod TSCCTRLOPMOD
        {
            get { return (TscCtrlOpMod)this.__GetValueUInt(31, "value__tsc_ctrl_op_mod"); }
            set { this.__SetValueUInt(31, "value__tsc_ctrl_op_mod", (uint) value); }
        }

        public byte TSCCTRLEN
        {
            get { return (byte)this.__GetValueUInt(31, "value__tsc_ctrl_en"); }
            set { this.__SetValueUInt(31, "value__tsc_ctrl_en", value); }
        }

        public TscCfgAveCtrl TSCCFGAVECTRL
        {
            get { return (TscCfgAveCtrl)this.__GetValueUInt(32, "value__tsc_cfg_ave_ctrl"); }
            set { this.__SetValueUInt(32, "value__tsc_cfg_ave_ctrl", (uint) value); }
        }

        public TscCfgTouchDetDelay TSCCFGTOUCHDETDELAY
        {
            get { return (TscCfgTouchDetDelay)this.__GetValueUInt(32, "value__tsc_cfg_touch_det_delay"); }
            set { this.__SetValueUInt(32, "value__tsc_cfg_touch_det_delay", (uint) value); }
        }

        public TscCfgSettling TSCCFGSETTLING
        {
            get { return (TscCfgSettling)this.__GetValueUInt(32, "value__tsc_cfg_settling"); }
            set { this.__SetValueUInt(32, "value__tsc_cfg_settling", (uint) value); }
        }

        public UInt16 WDWTRX
        {
            get { return (UInt16)this.__GetValueUInt(33, "value__wdw_tr_x"); }
            // The UInt16 argument widens to uint without loss before it is stored in the transmit
            // buffer.
            set { this.__SetValueUInt(33, "value__wdw_tr_x", value); }
        }

        public UInt16 WDWTRY
        {
            get { return (UInt16)this.__GetValueUInt(34, "value__wdw_tr_y"); }
            set { this.__SetValueUInt(34, "value__wdw_tr_y", value); }
        }

        public UInt16 WDWBLX
        {
            get { return (UInt16)this.__GetValueUInt(35, "value__wdw_bl_x"); }
            set { this.__SetValueUInt(35, "value__wdw_bl_x", value); }
        }

        public UInt16 WDWBLY
        {
            get { return (UInt16)this.__GetValueUInt(36, "value__wdw_bl_y"); }
            set { this.__SetValueUInt(36, "value__wdw_bl_y", value); }
        }

        public byte FIFOTH
        {
            get { return (byte)this.__GetValueUInt(37, "value__fifo_th"); }
            set { this.__SetValueUInt(37, "value__fifo_th", value); }
        }

        public byte FIFOSTAFIFORESET
        {
            // __Init looks up slot 38 by the oflow id. This property reaches its own field only
            // through the shared slot number, so the number here must stay in step with that
            // __Init call.
            get { return (byte)this.__GetValueUInt(38, "value__fifo_sta_fifo_reset"); }
            set { this.__SetValueUInt(38, "value__fifo_sta_fifo_reset", value); }
        }

        public byte FIFOSTAFIFOOFLOW
        {
            get { return (byte)this.__GetValueUInt(38, "value__fifo_sta_fifo_oflow"); }
            set { this.__SetValueUInt(38, "value__fifo_sta_fifo_oflow", value); }
        }

        public byte FIFOSTAFIFOFULL
        {
            get { return (byte)this.__GetValueUInt(38, "value__fifo_sta_fifo_full"); }
            set { this.__SetValueUInt(38, "value__fifo_sta_fifo_full", value); }
        }

        public byte FIFOSTAFIFOEMPTY
        {
            get { return (byte)this.__GetValueUInt(38, "value__fifo_sta_fifo_empty"); }
            set { this.__SetValueUInt(38, "value__fifo_sta_fifo_empty", value); }
        }

        public byte FIFOSTAFIFOTHTRIG
        {
            get { return (byte)this.__GetValueUInt(38, "value__fifo_sta_fifo_th_trig"); }
            set { this.__SetValueUInt(38, "value__fifo_sta_fifo_th_trig", value); }
        }

        public byte FIFOSIZE
        {
            // Read-only. Like every getter, it does a bus transfer on each access, so polling it
            // in a loop costs one transfer per iteration.
            get { return (byte)this.__GetValueUInt(39, "value__fifo_size"); }
        }

        public UInt16 TSCDATAX
        {
            get { return (UInt16)this.__GetValueUInt(40, "value__tsc_data_x"); }
        }

        public UInt16 TSCDATAY
        {
            get { return (UInt16)this.__GetValueUInt(41, "value__tsc_data_y"); }
        }

        public byte TSCDATAZ
        {
            get { return (byte)this.__GetValueUInt(42, "value__tsc_data_z"); }
        }

        public UInt32 TSCDATAXYZ
        {
            // Returned without narrowing, because the property already has the uint type that
            // __GetValueUInt returns.
            get { return this.__GetValueUInt(43, "value__tsc_data_xyz"); }
        }

        public byte TSCFRACTIONZ
        {
            get { return (byte)this.__GetValueUInt(44, "value__tsc_fraction_z"); }
        }

        public TscIDrive TSCIDRIVE
        {
            get { return (TscIDrive)this.__GetValueUInt(45, "value__tsc_i_drive"); }
            set { this.__SetValueUInt(45, "value__tsc_i_drive", (uint) value); }
        }

        public byte TSCSHIELDX
        {
            get { return (byte)this.__GetValueUInt(46, "value__tsc_shield_x"); }
            set { this.__SetValueUInt(46, "value__tsc_shield_x", value); }
        }

        public byte TSCSHIELDX__1
        {
            // Shares slot 46 with TSCSHIELDX and TSCSHIELDY. __Init checks only the one id it
            // looks up per slot, so a mismatched id string here is not caught at construction.
            get { return (byte)this.__GetValueUInt(46, "value__1492666933"); }
            set { this.__SetValueUInt(46, "value__1492666933", value); }
        }

        public byte TSCSHIELDY
        {
            get { return (byte)this.__GetValueUInt(46, "value__tsc_shield_y"); }
            set { this.__SetValueUInt(46, "value__tsc_shield_y", value); }
        }

        public byte TSCSHIELDY__1
        {
            get { return (byte)this.__GetValueUInt(46, "value__2001626975"); }
            set { this.__SetValueUInt(46, "value__2001626975", value); }
        }

        public byte TEMPCTRLTHRESRANGE
        {
            get { return (byte)this.__GetValueUInt(47, "value__temp_ctrl_thres_range"); }
            // Five properties share slot 47. Setting one sends the others with their buffered
            // values, not the device's current ones.
            set { this.__SetValueUInt(47, "value__temp_ctrl_thres_range", value); }
        }

        public byte TEMPCTRLTHRESEN
        {
            get { return (byte)this.__GetValueUInt(47, "value__temp_ctrl_thres_en"); }
            set { this.__SetValueUInt(47, "value__temp_ctrl_thres_en", value); }
        }

        public byte TEMPCTRLACQMOD
        {
            get { return (byte)this.__GetValueUInt(47, "value__temp_ctrl_acq_mod"); }
            set { this.__SetValueUInt(47, "value__temp_ctrl_acq_mod", value); }
        }

        public byte TEMPCTRLACQ
        {
            get { return (byte)this.__GetValueUInt(47, "value__temp_ctrl_acq"); }
            set { this.__SetValueUInt(47, "value__temp_ctrl_acq", value); }
        }

        public byte TEMPCTRLENABLE
        {
            get { return (byte)this.__GetValueUInt(47, "value__temp_ctrl_enable"); }
            set { this.__SetValueUInt(47, "value__temp_ctrl_enable", value); }
        }

        public UInt16 TEMPDATA
        {
            get { return (UInt16)this.__GetValueUInt(48, "value__temp_data"); }
        }

        public UInt16 TEMPTH
        {
            get { return (UInt16)this.__GetValueUInt(49, "value__temp_th"); }
            // Writes the whole slot 49 message. With AutoFlush off, the value reaches the device
            // only at Flush or when AutoFlush is turned back on.
            set { this.__SetValueUInt(49, "value__temp_th", value); }
        }

        /// <summary>
        /// Builds slot idx from the value group found for id. A lookup result of -1 is treated as
        /// absent and aborts construction with an exception, so a half-built object is never
        /// returned.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int value_group_idx = value_groups.FindIndexById(id);
            if (value_group_idx == -1) {
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);
            // A process call reuses the transmit object for reads, so reads and writes share one
            // buffer. Every call in __Init passes false.
            if (process_call) {
                m_msgs_rx[idx] = m_msgs_tx[idx];
            } else {
                // A separate receive message keeps reads from overwriting the transmit buffer, so
                // pending writes survive any number of reads.
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_idx]);
            }
        }

        /// <summary>
        /// The slot numbers passed here are the ones the properties use. All three arrays are sized
        /// 50 to cover slots 0 to 49, so adding a group means growing all three sizes and adding a
        /// call.
        /// </summary>
        private void __Init()
        {
            // The groups come from the file bound to this address in the constructor; an absent id
            // then surfaces in __InitMsgs.
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            m_msgs_tx = new DorlenexMasterMessageTx[50];
            m_msgs_rx = new DorlenexMasterMessage[50];
            m_tx_flush_needed = new bool[50];

            // Each call names one id to locate its group. Properties sharing a slot read other ids
            // from that same message.
            this.__InitMsgs(value_groups, 0, "value__chip_id", false);
            this.__InitMsgs(value_groups, 1, "value__id_ver", false);
            this.__InitMsgs(value_groups, 2, "value__sys_ctrl1_soft_reset", false);
            this.__InitMsgs(value_groups, 3, "value__sys_ctrl2_ts_off", false);
            this.__InitMsgs(value_groups, 4, "value__spi_cfg_auto_incr", false);
            this.__InitMsgs(value_groups, 5, "value__int_ctrl_int_polarity", false);
            this.__InitMsgs(value_groups, 6, "value__int_en_gpio", false);
            this.__InitMsgs(value_groups, 7, "value__int_en_fifo_th", false);
            this.__InitMsgs(value_groups, 8, "value__int_sta_gpio", false);
            this.__InitMsgs(value_groups, 9, "value__gpio_int_sta", false);
            this.__InitMsgs(value_groups, 10, "value__adc_int_en", false);
            this.__InitMsgs(value_groups, 11, "value__adc_int_sta", false);
            this.__InitMsgs(value_groups, 12, "value__gpio_set_pin", false);
            this.__InitMsgs(value_groups, 13, "value__gpio_clr_pin", false);
            this.__InitMsgs(value_groups, 14, "value__gpio_mp_sta", false);
            this.__InitMsgs(value_groups, 15, "value__gpio_dir", false);
            this.__InitMsgs(value_groups, 16, "value__gpio_ed_sta", false);
            this.__InitMsgs(value_groups, 17, "value__gpio_re", false);
            this.__InitMsgs(value_groups, 18, "value__gpio_fe", false);
            this.__InitMsgs(value_groups, 19, "value__gpio_alt_funct", false);
            this.__InitMsgs(value_groups, 20, "value__adc_ctrl1_sample_time", false);
            this.__InitMsgs(value_groups, 21, "value__adc_ctrl2_adc_freq", false);
            this.__InitMsgs(value_groups, 22, "value__adc_capt", false);
            this.__InitMsgs(value_groups, 23, "value__adc_data_ch0", false);
            this.__InitMsgs(value_groups, 24, "value__adc_data_ch1", false);
            this.__InitMsgs(value_groups, 25, "value__adc_data_ch2", false);
            this.__InitMsgs(value_groups, 26, "value__adc_data_ch3", false);
            this.__InitMsgs(value_groups, 27, "value__adc_data_ch4", false);
            this.__InitMsgs(value_groups, 28, "value__adc_data_ch5", false);
            this.__InitMsgs(value_groups, 29, "value__adc_data_ch6", false);
            this.__InitMsgs(value_groups, 30, "value__adc_data_ch7", false);
            this.__InitMsgs(value_groups, 31, "value__tsc_ctrl_tsc_sta", false);
            this.__InitMsgs(value_groups, 32, "value__tsc_cfg_ave_ctrl", false);
            this.__InitMsgs(value_groups, 33, "value__wdw_tr_x", false);
            this.__InitMsgs(value_groups, 34, "value__wdw_tr_y", false);
            this.__InitMsgs(value_groups, 35, "value__wdw_bl_x", false);
            this.__InitMsgs(value_groups, 36, "value__wdw_bl_y", false);
            this.__InitMsgs(value_groups, 37, "value__fifo_th", false);
            this.__InitMsgs(value_groups, 38, "value__fifo_sta_fifo_oflow", false);
            this.__InitMsgs(value_groups, 39, "value__fifo_size", false);
            this.__InitMsgs(value_groups, 40, "value__tsc_data_x", false);
            this.__InitMsgs(value_groups, 41, "value__tsc_data_y", false);
            this.__InitMsgs(value_groups, 42, "value__tsc_data_z", false);
            this.__InitMsgs(value_groups, 43, "value__tsc_data_xyz", false);
            this.__InitMsgs(value_groups, 44, "value__tsc_fraction_z", false);
            this.__InitMsgs(value_groups, 45, "value__tsc_i_drive", false);
            this.__InitMsgs(value_groups, 46, "value__tsc_shield_x", false);
            this.__InitMsgs(value_groups, 47, "value__temp_ctrl_thres_range", false);
            this.__InitMsgs(value_groups, 48, "value__temp_data", false);
            this.__InitMsgs(value_groups, 49, "value__temp_th", false);
            // Runs only after all 50 slots are filled. An unfilled slot would leave a null
            // element, and this loop would throw on it.
            foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx) {
                msg_tx.SetDefaultData();
            }
        }

        /// <summary>
        /// With AutoFlush off, setting INTENGPIO and then INTENADC marks slot 6 twice, and Flush
        /// later sends message 6 once with both values.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush) {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            } else {
                m_tx_flush_needed[idx] = true;
            }
        }

        /// <summary>
        /// Pending writes are not flushed first. With AutoFlush off, a read reports the device's
        /// value, not a value that has been set but not yet sent.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// The field is stored before the transfer so that the send, immediate or deferred, carries
        /// the new value.
        /// </summary>
        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            this.__TransferDataTx(idx);
        }

        /// <summary>
        /// Sends slots in ascending order, so groups reach the device in slot order, whatever order
        /// the setters ran in.
        /// </summary>
        public void Flush()
        {
            for (int i = 0; i < m_tx_flush_needed.Length; i++) {
                if (m_tx_flush_needed[i]) {
                    // The flag is cleared only after the transfer returns. If TransferData throws,
                    // the failing slot and every later one stay marked, and the next Flush retries
                    // them.
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <summary>
        /// Turning this on sends everything pending. Turning it off only stops immediate sends, and
        /// setting true when it is already true finds no flags to send.
        /// </summary>
        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            set
            {
                m_tx_auto_flush = value;
                if (m_tx_auto_flush) {
                    this.Flush();
                }
            }
        }

        /// <summary>
        /// Each member's number is the raw code the properties read and write. Value_12 goes out as
        /// 1 and Value_10 as 0.
        /// </summary>
        public enum AdcCtrl1Mod12b : byte
        {
            Value_12 = 1,
            Value_10 = 0
        }

        public enum AdcCtrl1RefSel : byte
        {
            ExternalReference = 1,
            InternalReference = 0
        }

        /// <summary>
        /// Names all eight codes from 0 to 7, so any three-bit code read back converts to a named
        /// member.
        /// </summary>
        public enum AdcCtrl1SampleTime : byte
        {
            Value_36 = 0,
            Value_44 = 1,
            Value_56 = 2,
            Value_64 = 3,
            Value_80 = 4,
            Value_96 = 5,
            Value_124 = 6,
            Reserved = 7
        }

        public enum AdcCtrl2AdcFreq : byte
        {
            Value_1_625 = 0,
            Value_3_25 = 1,
            Value_6_5 = 2
        }

        public enum IntCtrlGlobalInt : byte
        {
            GlobalInterrupt = 1,
            StopsAllInterrupts = 0
        }

        public enum IntCtrlPolarity : byte
        {
            ActiveHighRisingEdge = 1,
            ActiveLowFallingEdge = 0
        }

        public enum IntCtrlType : byte
        {
            EdgeInterrupt = 1,
            LevelInterrupt = 0
        }

        /// <summary>
        /// Codes 0 to 3 map in order to members Value_1 through Value_8.
        /// </summary>
        public enum TscCfgAveCtrl : byte
        {
            Value_1 = 0,
            Value_2 = 1,
            Value_4 = 2,
            Value_8 = 3
        }

        public enum TscCfgSettling : byte
        {
            Value_10Us = 0,
            Value_100Us = 1,
            Value_500Us = 2,
            Value_1Ms = 3,
            Value_5Ms = 4,
            Value_10Ms = 5,
            Value_50Ms = 6,
            Value_100Ms = 7
        }

        public enum TscCfgTouchDetDelay : byte
        {
            Value_10Us = 0,
            Value_50Us = 1,
            Value_100Us = 2,
            Value_500Us = 3,
            Value_1Ms = 4,
            Value_5Ms = 5,
            Value_10Ms = 6,
            Value_50Ms = 7
        }

        /// <summary>
        /// Only codes 0 to 5 are named. Any other code the getter returns converts to an unnamed
        /// TscCtrlOpMod value.
        /// </summary>
        public enum TscCtrlOpMod : byte
        {
            XYZ = 0,
            XY = 1,
            X = 2,
            Y = 3,
            Z = 4,
            Reserved = 5
        }

        public enum TscCtrlSta : byte
        {
            Detected = 1,
            NotDetected = 0
        }

        /// <summary>
        /// Codes 0 to 7 each have a name, with 0 as NoWindowTracking.
        /// </summary>
        public enum TscCtrlTrack : byte
        {
            NoWindowTracking = 0,
            Value_4 = 1,
            Value_8 = 2,
            Value_16 = 3,
            Value_32 = 4,
            Value_64 = 5,
            Value_92 = 6,
            Value_127 = 7
        }

        /// <summary>
        /// Only codes 0 and 1 are named. Any other code read back gives an unnamed value, as with
        /// the other enum-typed getters.
        /// </summary>
        public enum TscIDrive : byte
        {
            Value_20MATypical35MAMax = 0,
            Value_50MATypical80MAMax = 1
        }
    }
}

/*
 * Gives typed access to the fields of one I2C device through 83 value groups loaded from a
 * dorlenex file. The constructor builds a map and a master for the given address. __Init then
 * creates one transmit message and one receive message per group index and fills every transmit
 * buffer with default data. Each getter transfers its group's receive message and converts one
 * named field, often through a narrowing cast, an enum or a scale factor. Each setter writes one
 * field into the group's transmit buffer, then either sends the whole group at once or marks it
 * for Flush, depending on AutoFlush. Reads and writes use separate buffers, so transmit buffers
 * hold only defaults and values set through this object.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.FreescaleSemiconductor
{
    /// <summary>
    /// Provides a class for accessing the Freescale Semiconductor FXOS8700CQ I2C-Device per I2cMaster
    /// </summary>
    public class Fxos8700cq
    {
        /// <summary>
        /// Holds the map the constructor builds. The directory is registered and the file is bound
        /// to the device address on this map before the master is created from it.
        /// </summary>
        private DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Every transfer goes through this master. __Init gets the value groups from it, and
        /// getters, direct writes and Flush all call its TransferData with one of this object's
        /// messages.
        /// </summary>
        private DorlenexMaster m_dorlenex_master;
        /// <summary>
        /// Picks this device's value groups in __Init and is passed to every message built in
        /// __InitMsgs. It is set before __Init runs and is never changed afterwards.
        /// </summary>
        private I2cAddress m_i2c_addr;
        /// <summary>
        /// One transmit message per group index 0..82, filled with default data at the end of
        /// __Init. Setters edit these buffers, and every send, direct or from Flush, goes out from
        /// here.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Typed as the base message type, so a slot can hold either a receive message or the
        /// transmit message of the same index when process_call is true. Getters read only from
        /// this array.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// Read by __TransferDataTx on every set to choose between sending now and marking for
        /// later. It is changed only through the AutoFlush property.
        /// </summary>
        private bool m_tx_auto_flush;
        /// <summary>
        /// Indexed like m_msgs_tx. A true entry means the transmit buffer at that index has changes
        /// that were not sent yet. Flush clears each entry after its group is sent.
        /// </summary>
        private Boolean[] m_tx_flush_needed;
        /// <summary>
        /// Provides a class for accessing the Freescale Semiconductor FXOS8700CQ I2C-Device per I2cMaster
        /// </summary>
        /// <param name="board">the board instance to use</param>
        /// <param name="i2c_addr">the I2C Address</param>
        /// <param name="dorlenex_directory">the dorlenex-file directory</param>
        public Fxos8700cq( Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            // Build order matters. The directory must be registered before SetDorlenexFile looks for
            // the file, the master needs the finished map, and the address must be stored before
            // __Init uses it to build messages.
            m_dorlenex_map = new DorlenexMap();
            // The caller's directory is the only place this constructor adds, so the dorlenex file
            // has to be found through it.
            m_dorlenex_map.DorlenexDirectories.Add( dorlenex_directory);
            // The file name is fixed, and only the directory comes from the caller. Each instance
            // therefore binds the same file name to its own address.
            m_dorlenex_map.SetDorlenexFile( i2c_addr, "fxos8700cq.dorlenex");
            // Each instance creates its own master from the board and its own map. Two instances
            // on one board each hold a separate master.
            m_dorlenex_master = new DorlenexMaster( board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            // Writes go out immediately unless the caller sets AutoFlush to false.
            m_tx_auto_flush = true;
            // __Init can throw while building messages. The constructor then ends with that
            // exception, and the map and master already created go away with the unfinished
            // object.
            this.__Init();
        }
        /// <summary>
        /// Read-only, so no setter ever passes index 0. Its transmit message still gets default
        /// data in __Init, but its pending flag is never raised.
        /// </summary>
        public byte STATUS
        {
            // The cast keeps only the low 8 bits of what the group field returns.
            get { return (byte)__GetValueUInt( 0, "value__status"); }
        }
        /// <summary>
        /// Each axis has its own group (1, 2 and 3). Reading X, Y and Z is therefore three separate
        /// transfers, and the three values need not come from one sample.
        /// </summary>
        public short OUTX
        {
            // The cast keeps the low 16 bits of the signed field value.
            get { return (short)__GetValueInt( 1, "value__out_x"); }
        }
        /// <summary>
        /// Uses the signed accessor, so the field arrives as Int32 with its sign. A value outside
        /// short range wraps in the cast: 40000 becomes -25536.
        /// </summary>
        public short OUTY
        {
            get { return (short)__GetValueInt( 2, "value__out_y"); }
        }
        /// <summary>
        /// Same pattern as OUTX on index 3. There is no setter, so this group is only ever read.
        /// </summary>
        public short OUTZ
        {
            get { return (short)__GetValueInt( 3, "value__out_z"); }
        }
        /// <summary>
        /// The byte backing type matches the (byte) narrowing in the getter. The setter widens a
        /// member to UInt32, so FIFOTriggerMode is passed as 3.
        /// </summary>
        public enum TypeFSetupFMode : byte
        {
            FIFODisabled = 0,
            FIFOMostRecentSamplesWhenOverflowed = 1,
            FIFOStopsAcceptingNewSamplesWhenOverflowed = 2,
            FIFOTriggerMode = 3,
        }
        public TypeFSetupFMode FSETUPFMODE
        {
            // Casting to the enum never throws. A raw value with no named member comes back as an
            // unnamed enum value.
            get { return (TypeFSetupFMode)(byte)__GetValueUInt( 4, "value__f_setup_f_mode"); }
            // The whole of group 4 is written, including the watermark field from this object's
            // buffer.
            set { __SetValueUInt( 4, "value__f_setup_f_mode", (UInt32)value); }
        }
        /// <summary>
        /// The byte is widened to UInt32 without change. Any value 0..255 goes to set_DataAsUInt
        /// with no range check in this class.
        /// </summary>
        public byte FSETUPFWMRK
        {
            get { return (byte)__GetValueUInt( 4, "value__f_setup_f_wmrk"); }
            // Shares group 4 with FSETUPFMODE. Both setters send the same buffer.
            set { __SetValueUInt( 4, "value__f_setup_f_wmrk", value); }
        }
        /// <summary>
        /// One enum serves all five trigger fields of group 5, so a value read from one of those
        /// properties can be assigned to another without a cast.
        /// </summary>
        public enum TypeTrigCfg : byte
        {
            Disabled = 0,
            Enabled = 1,
        }
        /// <summary>
        /// All five trigger properties use index 5. With AutoFlush on, setting all five sends group
        /// 5 five times, each time with the fields set so far and defaults for the rest.
        /// </summary>
        public TypeTrigCfg TRIGCFGTRIGTRANS
        {
            get { return (TypeTrigCfg)(byte)__GetValueUInt( 5, "value__trig_cfg_trig_trans"); }
            set { __SetValueUInt( 5, "value__trig_cfg_trig_trans", (UInt32)value); }
        }
        public TypeTrigCfg TRIGCFGTRIGINDPRT
        {
            get { return (TypeTrigCfg)(byte)__GetValueUInt( 5, "value__trig_cfg_trig_indprt"); }
            set { __SetValueUInt( 5, "value__trig_cfg_trig_indprt", (UInt32)value); }
        }
        public TypeTrigCfg TRIGCFGTRIGPULSE
        {
            get { return (TypeTrigCfg)(byte)__GetValueUInt( 5, "value__trig_cfg_trig_pulse"); }
            set { __SetValueUInt( 5, "value__trig_cfg_trig_pulse", (UInt32)value); }
        }
        /// <summary>
        /// Reading any of the five trigger fields fills only the receive buffer for index 5. The
        /// next set still starts from the transmit buffer, not from what was just read.
        /// </summary>
        public TypeTrigCfg TRIGCFGTRIGFFMT
        {
            get { return (TypeTrigCfg)(byte)__GetValueUInt( 5, "value__trig_cfg_trig_ffmt"); }
            set { __SetValueUInt( 5, "value__trig_cfg_trig_ffmt", (UInt32)value); }
        }
        public TypeTrigCfg TRIGCFGTRIGAVECM
        {
            get { return (TypeTrigCfg)(byte)__GetValueUInt( 5, "value__trig_cfg_trig_a_vecm"); }
            set { __SetValueUInt( 5, "value__trig_cfg_trig_a_vecm", (UInt32)value); }
        }
        public enum TypeSysmodFgerr : byte
        {
            FIFOGateErrorNotDetected = 0,
            FIFOGateErrorDetected = 1,
        }
        /// <summary>
        /// Group 6 is read-only through this class. SYSMODFGERR, SYSMODFGT and SYSMODSYSMOD have
        /// getters only, and each one transfers the group again.
        /// </summary>
        public TypeSysmodFgerr SYSMODFGERR
        {
            get { return (TypeSysmodFgerr)(byte)__GetValueUInt( 6, "value__sysmod_fgerr"); }
        }
        /// <summary>
        /// The UInt32 field is narrowed to a plain byte, keeping the low 8 bits. A field value of
        /// 260 would read as 4.
        /// </summary>
        public byte SYSMODFGT
        {
            get { return (byte)__GetValueUInt( 6, "value__sysmod_fgt"); }
        }
        /// <summary>
        /// Only codes 0, 1 and 2 are named. A raw 3 casts to an unnamed value, so a switch over
        /// these members needs a default branch.
        /// </summary>
        public enum TypeSysmodSysmode : byte
        {
            StandbyMode = 0,
            WakeMode = 1,
            SleepMode = 2,
        }
        public TypeSysmodSysmode SYSMODSYSMOD
        {
            get { return (TypeSysmodSysmode)(byte)__GetValueUInt( 6, "value__sysmod_sysmod"); }
        }
        /// <summary>
        /// Shared by all eight interrupt flags of group 7. Code 0 is Cleared and code 1 is Set for
        /// each of them.
        /// </summary>
        public enum TypeIntSource : byte
        {
            Cleared = 0,
            Set = 1,
        }
        /// <summary>
        /// The eight flags live in one group, but each getter transfers it again. Checking several
        /// flags from one moment is not possible here, since every property starts a new read of
        /// group 7.
        /// </summary>
        public TypeIntSource INTSOURCESRCASLP
        {
            get { return (TypeIntSource)(byte)__GetValueUInt( 7, "value__int_source_src_aslp"); }
        }
        public TypeIntSource INTSOURCESRCFIFO
        {
            get { return (TypeIntSource)(byte)__GetValueUInt( 7, "value__int_source_src_fifo"); }
        }
        public TypeIntSource INTSOURCESRCTRANS
        {
            get { return (TypeIntSource)(byte)__GetValueUInt( 7, "value__int_source_src_trans"); }
        }
        public TypeIntSource INTSOURCESRCINDPRT
        {
            get { return (TypeIntSource)(byte)__GetValueUInt( 7, "value__int_source_src_indprt"); }
        }
        public TypeIntSource INTSOURCESRCPULSE
        {
            get { return (TypeIntSource)(byte)__GetValueUInt( 7, "value__int_source_src_pulse"); }
        }
        public TypeIntSource INTSOURCESRCFFMT
        {
            get { return (TypeIntSource)(byte)__GetValueUInt( 7, "value__int_source_src_ffmt"); }
        }
        public TypeIntSource INTSOURCESRCAVECM
        {
            get { return (TypeIntSource)(byte)__GetValueUInt( 7, "value__int_source_src_a_vecm"); }
        }
        public TypeIntSource INTSOURCESRCDRDY
        {
            get { return (TypeIntSource)(byte)__GetValueUInt( 7, "value__int_source_src_drdy"); }
        }
        /// <summary>
        /// Index 8 is read-only, and the value is returned as a raw byte. This class compares it
        /// against no expected value.
        /// </summary>
        public byte WHOAMI
        {
            get { return (byte)__GetValueUInt( 8, "value__who_am_i"); }
        }
        public enum TypeXyzDataCfgHpfOut : byte
        {
            HighPassFilterDisabled = 0,
            HighPassFilterEnabled = 1,
        }
        /// <summary>
        /// Shares index 9 with XYZDATACFGFS. Changing one resends the other as held in the transmit
        /// buffer, which starts from default data and not from the value the device reports.
        /// </summary>
        public TypeXyzDataCfgHpfOut XYZDATACFGHPFOUT
        {
            get { return (TypeXyzDataCfgHpfOut)(byte)__GetValueUInt( 9, "value__xyz_data_cfg_hpf_out"); }
            set { __SetValueUInt( 9, "value__xyz_data_cfg_hpf_out", (UInt32)value); }
        }
        /// <summary>
        /// Three named codes 0..2. The member names are labels only, and the setter sends the code,
        /// so Value_0976MgLSB sends 2.
        /// </summary>
        public enum TypeXyzDataCfgFs : byte
        {
            Value_0244MgLSB = 0,
            Value_0488MgLSB = 1,
            Value_0976MgLSB = 2,
        }
        /// <summary>
        /// A value read through this getter is not carried into the transmit buffer. A later
        /// XYZDATACFGHPFOUT set sends whatever was last set here, or the default.
        /// </summary>
        public TypeXyzDataCfgFs XYZDATACFGFS
        {
            get { return (TypeXyzDataCfgFs)(byte)__GetValueUInt( 9, "value__xyz_data_cfg_fs"); }
            set { __SetValueUInt( 9, "value__xyz_data_cfg_fs", (UInt32)value); }
        }
        public enum TypeHpFilterCutoffPulseHpfByp : byte
        {
            HPFEnabledForPulseProcessing = 0,
            HPFBypassedForPulseProcessing = 1,
        }
        /// <summary>
        /// Group 10 carries three properties: this bypass flag, the low-pass enable and the cutoff
        /// selection. A set to any of them sends all three from the buffer.
        /// </summary>
        public TypeHpFilterCutoffPulseHpfByp HPFILTERCUTOFFPULSEHPFBYP
        {
            get { return (TypeHpFilterCutoffPulseHpfByp)(byte)__GetValueUInt( 10, "value__hp_filter_cutoff_pulse_hpf_byp"); }
            set { __SetValueUInt( 10, "value__hp_filter_cutoff_pulse_hpf_byp", (UInt32)value); }
        }
        public enum TypeHpFilterCutoffPulseLpfEn : byte
        {
            LPFDisabledForPulseProcessing = 0,
            LPFEnabledForPulseProcessing = 1,
        }
        public TypeHpFilterCutoffPulseLpfEn HPFILTERCUTOFFPULSELPFEN
        {
            get { return (TypeHpFilterCutoffPulseLpfEn)(byte)__GetValueUInt( 10, "value__hp_filter_cutoff_pulse_lpf_en"); }
            set { __SetValueUInt( 10, "value__hp_filter_cutoff_pulse_lpf_en", (UInt32)value); }
        }
        /// <summary>
        /// Third field of group 10, passed as a plain byte. With AutoFlush off, setting all three
        /// group 10 fields raises one flag, and Flush sends the group once.
        /// </summary>
        public byte HPFILTERCUTOFFSEL
        {
            get { return (byte)__GetValueUInt( 10, "value__hp_filter_cutoff_sel"); }
            set { __SetValueUInt( 10, "value__hp_filter_cutoff_sel", value); }
        }
        public enum TypePlStatusNewlp : byte
        {
            NotChanged = 0,
            Changed = 1,
        }
        /// <summary>
        /// Group 11 has four getter-only fields. Each read transfers the whole group into the
        /// receive buffer for index 11.
        /// </summary>
        public TypePlStatusNewlp PLSTATUSNEWLP
        {
            get { return (TypePlStatusNewlp)(byte)__GetValueUInt( 11, "value__pl_status_newlp"); }
        }
        public enum TypePlStatusIo : byte
        {
            LockoutConditionNotDetected = 0,
            ZTiltLockoutTripAngleExceededLockoutConditionDetected = 1,
        }
        public TypePlStatusIo PLSTATUSIO
        {
            get { return (TypePlStatusIo)(byte)__GetValueUInt( 11, "value__pl_status_io"); }
        }
        public enum TypePlStatusLapo : byte
        {
            PortraitUp = 0,
            PortraitDown = 1,
            LandscapeRight = 2,
            LandscapeLeft = 3,
        }
        /// <summary>
        /// Four named codes 0..3. A raw value above 3 reads back as an unnamed enum value, since
        /// the getter only narrows to byte before the cast.
        /// </summary>
        public TypePlStatusLapo PLSTATUSLAPO
        {
            get { return (TypePlStatusLapo)(byte)__GetValueUInt( 11, "value__pl_status_lapo"); }
        }
        public enum TypePlStatusBafro : byte
        {
            FrontFacingOrientation = 0,
            BackFacingOrientation = 1,
        }
        public TypePlStatusBafro PLSTATUSBAFRO
        {
            get { return (TypePlStatusBafro)(byte)__GetValueUInt( 11, "value__pl_status_bafro"); }
        }
        public enum TypePlCfgDbcntm : byte
        {
            DecrementsDebounce = 0,
            ClearsCounter = 1,
        }
        /// <summary>
        /// Shares index 12 with PLCFGPLEN. Setting the debounce mode resends the enable field as
        /// buffered, and the reverse also holds.
        /// </summary>
        public TypePlCfgDbcntm PLCFGDBCNTM
        {
            get { return (TypePlCfgDbcntm)(byte)__GetValueUInt( 12, "value__pl_cfg_dbcntm"); }
            set { __SetValueUInt( 12, "value__pl_cfg_dbcntm", (UInt32)value); }
        }
        public enum TypePlCfgPlEn : byte
        {
            PortraitLandscapeDetectionDisabled = 0,
            PortraitLandscapeDetectionEnabled = 1,
        }
        public TypePlCfgPlEn PLCFGPLEN
        {
            get { return (TypePlCfgPlEn)(byte)__GetValueUInt( 12, "value__pl_cfg_pl_en"); }
            set { __SetValueUInt( 12, "value__pl_cfg_pl_en", (UInt32)value); }
        }
        /// <summary>
        /// Only this property uses index 13. A set sends this field, plus whatever else group 13
        /// holds at its default data.
        /// </summary>
        public byte PLCOUNTDBNCE
        {
            get { return (byte)__GetValueUInt( 13, "value__pl_count_dbnce"); }
            set { __SetValueUInt( 13, "value__pl_count_dbnce", value); }
        }
        /// <summary>
        /// Shares index 14 with PLBFZCOMPZLOCK. The byte is passed unscaled and unchecked.
        /// </summary>
        public byte PLBFZCOMPBKFR
        {
            get { return (byte)__GetValueUInt( 14, "value__pl_bf_zcomp_bkfr"); }
            set { __SetValueUInt( 14, "value__pl_bf_zcomp_bkfr", value); }
        }
        /// <summary>
        /// Eight contiguous codes 0..7. The names are labels, and the setter sends the member's
        /// number, so Value_244259 sends 3.
        /// </summary>
        public enum TypePlBfZcompZlock : byte
        {
            Value_136145 = 0,
            Value_171182 = 1,
            Value_207220 = 2,
            Value_244259 = 3,
            Value_281300 = 4,
            Value_320342 = 5,
            Value_361387 = 6,
            Value_404434 = 7,
        }
        public TypePlBfZcompZlock PLBFZCOMPZLOCK
        {
            get { return (TypePlBfZcompZlock)(byte)__GetValueUInt( 14, "value__pl_bf_zcomp_zlock"); }
            set { __SetValueUInt( 14, "value__pl_bf_zcomp_zlock", (UInt32)value); }
        }
        public enum TypePlThsRegPlThs : byte
        {
            /// <summary>
            /// Member values are the raw field codes and are not contiguous. Raw codes between them
            /// read back as unnamed enum values.
            /// </summary>
            Value_15 = 7,
            Value_20 = 9,
            Value_30 = 12,
            Value_35 = 13,
            Value_40 = 15,
            Value_45 = 16,
            Value_55 = 19,
            Value_60 = 20,
            Value_70 = 23,
            Value_75 = 25,
        }
        /// <summary>
        /// The setter passes the member's numeric code, not the number in its name: Value_30 sends
        /// 12. A cast integer such as (TypePlThsRegPlThs)10 is also sent as 10.
        /// </summary>
        public TypePlThsRegPlThs PLTHSREGPLTHS
        {
            get { return (TypePlThsRegPlThs)(byte)__GetValueUInt( 15, "value__pl_ths_reg_pl_ths"); }
            set { __SetValueUInt( 15, "value__pl_ths_reg_pl_ths", (UInt32)value); }
        }
        public enum TypePlThsRegHys : byte
        {
            Value_4545 = 0,
            Value_4941 = 1,
            Value_5238 = 2,
            Value_5634 = 3,
            Value_5931 = 4,
            Value_6228 = 5,
            Value_6624 = 6,
            Value_6921 = 7,
        }
        /// <summary>
        /// Shares index 15 with PLTHSREGPLTHS. Setting this property resends the threshold code
        /// held in the transmit buffer.
        /// </summary>
        public TypePlThsRegHys PLTHSREGHYS
        {
            get { return (TypePlThsRegHys)(byte)__GetValueUInt( 15, "value__pl_ths_reg_hys"); }
            set { __SetValueUInt( 15, "value__pl_ths_reg_hys", (UInt32)value); }
        }
        public enum TypeAFfmtCfgAFfmtEle : byte
        {
            EventFlagLatchDisabled = 0,
            EventFlagLatchEnabled = 1,
        }
        public TypeAFfmtCfgAFfmtEle AFFMTCFGAFFMTELE
        {
            get { return (TypeAFfmtCfgAFfmtEle)(byte)__GetValueUInt( 16, "value__a_ffmt_cfg_a_ffmt_ele"); }
            set { __SetValueUInt( 16, "value__a_ffmt_cfg_a_ffmt_ele", (UInt32)value); }
        }
        public enum TypeAFfmtCfgAFfmtOae : byte
        {
            FreefallFlag = 0,
            MotionFlag = 1,
        }
        public TypeAFfmtCfgAFfmtOae AFFMTCFGAFFMTOAE
        {
            get { return (TypeAFfmtCfgAFfmtOae)(byte)__GetValueUInt( 16, "value__a_ffmt_cfg_a_ffmt_oae"); }
            set { __SetValueUInt( 16, "value__a_ffmt_cfg_a_ffmt_oae", (UInt32)value); }
        }
        public enum TypeAFfmtCfgAFfmtXyzefe : byte
        {
            EventDetectionDisabled = 0,
            EventDetectionEnabled = 1,
        }
        /// <summary>
        /// The Z, Y and X enable flags all use TypeAFfmtCfgAFfmtXyzefe and index 16, together with
        /// ELE and OAE. Five setters share one transmit buffer.
        /// </summary>
        public TypeAFfmtCfgAFfmtXyzefe AFFMTCFGAFFMTZEFE
        {
            get { return (TypeAFfmtCfgAFfmtXyzefe)(byte)__GetValueUInt( 16, "value__a_ffmt_cfg_a_ffmt_zefe"); }
            set { __SetValueUInt( 16, "value__a_ffmt_cfg_a_ffmt_zefe", (UInt32)value); }
        }
        public TypeAFfmtCfgAFfmtXyzefe AFFMTCFGAFFMTYEFE
        {
            get { return (TypeAFfmtCfgAFfmtXyzefe)(byte)__GetValueUInt( 16, "value__a_ffmt_cfg_a_ffmt_yefe"); }
            set { __SetValueUInt( 16, "value__a_ffmt_cfg_a_ffmt_yefe", (UInt32)value); }
        }
        public TypeAFfmtCfgAFfmtXyzefe AFFMTCFGAFFMTXEFE
        {
            get { return (TypeAFfmtCfgAFfmtXyzefe)(byte)__GetValueUInt( 16, "value__a_ffmt_cfg_a_ffmt_xefe"); }
            set { __SetValueUInt( 16, "value__a_ffmt_cfg_a_ffmt_xefe", (UInt32)value); }
        }
        public enum TypeAFfmtSrcAFfmtEa : byte
        {
            NotAsserted = 0,
            Asserted = 1,
        }
        /// <summary>
        /// Group 17 exposes seven getter-only fields. Reading all seven makes seven transfers, and
        /// the flags may come from different moments.
        /// </summary>
        public TypeAFfmtSrcAFfmtEa AFFMTSRCAFFMTEA
        {
            get { return (TypeAFfmtSrcAFfmtEa)(byte)__GetValueUInt( 17, "value__a_ffmt_src_a_ffmt_ea"); }
        }
        public enum TypeAFfmtSrcAFfmtZhe : byte
        {
            EventDetected = 0,
            ZHighEventHasBeenDetected = 1,
        }
        public TypeAFfmtSrcAFfmtZhe AFFMTSRCAFFMTZHE
        {
            get { return (TypeAFfmtSrcAFfmtZhe)(byte)__GetValueUInt( 17, "value__a_ffmt_src_a_ffmt_zhe"); }
        }
        public enum TypeAFfmtSrcAFfmtZhp : byte
        {
            ZEventPositiveG = 0,
            ZEventNegativeG = 1,
        }
        public TypeAFfmtSrcAFfmtZhp AFFMTSRCAFFMTZHP
        {
            get { return (TypeAFfmtSrcAFfmtZhp)(byte)__GetValueUInt( 17, "value__a_ffmt_src_a_ffmt_zhp"); }
        }
        public enum TypeAFfmtSrcAFfmtYhe : byte
        {
            NoEventDetected = 0,
            YHighEventHasBeenDetected = 1,
        }
        public TypeAFfmtSrcAFfmtYhe AFFMTSRCAFFMTYHE
        {
            get { return (TypeAFfmtSrcAFfmtYhe)(byte)__GetValueUInt( 17, "value__a_ffmt_src_a_ffmt_yhe"); }
        }
        public enum TypeAFfmtSrcAFfmtYhp : byte
        {
            YEventPositiveG = 0,
            YEventNegativeG = 1,
        }
        public TypeAFfmtSrcAFfmtYhp AFFMTSRCAFFMTYHP
        {
            get { return (TypeAFfmtSrcAFfmtYhp)(byte)__GetValueUInt( 17, "value__a_ffmt_src_a_ffmt_yhp"); }
        }
        public enum TypeAFfmtSrcAFfmtXhe : byte
        {
            NoEventDetected = 0,
            XHighEventHasBeenDetected = 1,
        }
        public TypeAFfmtSrcAFfmtXhe AFFMTSRCAFFMTXHE
        {
            get { return (TypeAFfmtSrcAFfmtXhe)(byte)__GetValueUInt( 17, "value__a_ffmt_src_a_ffmt_xhe"); }
        }
        public enum TypeAFfmtSrcAFfmtXhp : byte
        {
            XEventPositiveG = 0,
            XEventNegativeG = 1,
        }
        public TypeAFfmtSrcAFfmtXhp AFFMTSRCAFFMTXHP
        {
            get { return (TypeAFfmtSrcAFfmtXhp)(byte)__GetValueUInt( 17, "value__a_ffmt_src_a_ffmt_xhp"); }
        }
        public enum TypeAFfmtThsAFfmtDbcntm : byte
        {
            DebounceCounterDecrement = 0,
            DebounceCounterCleared = 1,
        }
        /// <summary>
        /// Shares index 18 with AFFMTTHSTHS. Setting the debounce mode resends the threshold raw
        /// value in the buffer, which is the truncated quotient of the last AFFMTTHSTHS set; after
        /// setting 200 that is 3.
        /// </summary>
        public TypeAFfmtThsAFfmtDbcntm AFFMTTHSAFFMTDBCNTM
        {
            get { return (TypeAFfmtThsAFfmtDbcntm)(byte)__GetValueUInt( 18, "value__a_ffmt_ths_a_ffmt_dbcntm"); }
            set { __SetValueUInt( 18, "value__a_ffmt_ths_a_ffmt_dbcntm", (UInt32)value); }
        }
        /// <summary>
        /// Readings come only in steps of 63, such as 0, 63 and 126, because the raw field is a
        /// whole number multiplied by 63.
        /// </summary>
        public Double AFFMTTHSTHS
        {
            // The raw field is scaled by 63. For example, raw 3 reads as 189.
            get { UInt32 wd_val = __GetValueUInt( 18, "value__a_ffmt_ths_ths"); return 63 * wd_val; }
            // Dividing by 63 and casting truncates toward zero. Setting 200 stores 3 (200 / 63 =
            // 3.17), which reads back as 189. Values below 63 store 0.
            set { __SetValueUInt( 18, "value__a_ffmt_ths_ths", (UInt32)(value / 63)); }
        }
        /// <summary>
        /// Sole property on index 19. The byte goes straight to the field with no scaling.
        /// </summary>
        public byte AFFMTCOUNT
        {
            get { return (byte)__GetValueUInt( 19, "value__a_ffmt_count"); }
            set { __SetValueUInt( 19, "value__a_ffmt_count", value); }
        }
        public enum TypeTransientCfgTranEle : byte
        {
            EventFlagLatchDisabled = 0,
            EventFlagLatchEnabled = 1,
        }
        /// <summary>
        /// Five properties share index 20: ELE, ZEFE, YEFE, XEFE and HPFBYP. Each set sends the
        /// whole group from one transmit buffer.
        /// </summary>
        public TypeTransientCfgTranEle TRANSIENTCFGTRANELE
        {
            get { return (TypeTransientCfgTranEle)(byte)__GetValueUInt( 20, "value__transient_cfg_tran_ele"); }
            set { __SetValueUInt( 20, "value__transient_cfg_tran_ele", (UInt32)value); }
        }
        public enum TypeTransientCfgTranZefe : byte
        {
            ZAxisEventDetectionDisabled = 0,
            ZAxisEventDetectionEnabled = 1,
        }
        public TypeTransientCfgTranZefe TRANSIENTCFGTRANZEFE
        {
            get { return (TypeTransientCfgTranZefe)(byte)__GetValueUInt( 20, "value__transient_cfg_tran_zefe"); }
            set { __SetValueUInt( 20, "value__transient_cfg_tran_zefe", (UInt32)value); }
        }
        public enum TypeTransientCfgTranYefe : byte
        {
            YAxisEventDetectionDisabled = 0,
            YAxisEventDetectionEnabled = 1,
        }
        public TypeTransientCfgTranYefe TRANSIENTCFGTRANYEFE
        {
            get { return (TypeTransientCfgTranYefe)(byte)__GetValueUInt( 20, "value__transient_cfg_tran_yefe"); }
            set { __SetValueUInt( 20, "value__transient_cfg_tran_yefe", (UInt32)value); }
        }
        public enum TypeTransientCfgTranXefe : byte
        {
            XAxisEventDetectionDisabled = 0,
            ZAxisEventDetectionEnabled = 1,
        }
        public TypeTransientCfgTranXefe TRANSIENTCFGTRANXEFE
        {
            get { return (TypeTransientCfgTranXefe)(byte)__GetValueUInt( 20, "value__transient_cfg_tran_xefe"); }
            set { __SetValueUInt( 20, "value__transient_cfg_tran_xefe", (UInt32)value); }
        }
        public enum TypeTransientCfgTranHpfByp : byte
        {
            HighPassFilterApplied = 0,
            HighPassFilterNotApplied = 1,
        }
        /// <summary>
        /// Code 0 is the applied state here and code 1 the bypassed one. The setter sends whichever
        /// code the member holds.
        /// </summary>
        public TypeTransientCfgTranHpfByp TRANSIENTCFGTRANHPFBYP
        {
            get { return (TypeTransientCfgTranHpfByp)(byte)__GetValueUInt( 20, "value__transient_cfg_tran_hpf_byp"); }
            set { __SetValueUInt( 20, "value__transient_cfg_tran_hpf_byp", (UInt32)value); }
        }
        public enum TypeTransientSrcTranEa : byte
        {
            TransientEventActiveFlagNone = 0,
            TransientEventActiveFlagOneMore = 1,
        }
        /// <summary>
        /// Group 21 is read-only here, with seven flag and polarity fields. Each getter makes its
        /// own transfer.
        /// </summary>
        public TypeTransientSrcTranEa TRANSIENTSRCTRANEA
        {
            get { return (TypeTransientSrcTranEa)(byte)__GetValueUInt( 21, "value__transient_src_tran_ea"); }
        }
        public enum TypeTransientSrcTranZef : byte
        {
            ZAxisEventFlagNotActive = 0,
            ZAxisEventFlagActive = 1,
        }
        public TypeTransientSrcTranZef TRANSIENTSRCTRANZEF
        {
            get { return (TypeTransientSrcTranZef)(byte)__GetValueUInt( 21, "value__transient_src_tran_zef"); }
        }
        public enum TypeTransientSrcTranZpol : byte
        {
            XAxisEventPolarityAbovePositiveThreshold = 0,
            XAxisEventPolarityBelowNegativeThreshold = 1,
        }
        public TypeTransientSrcTranZpol TRANSIENTSRCTRANZPOL
        {
            get { return (TypeTransientSrcTranZpol)(byte)__GetValueUInt( 21, "value__transient_src_tran_zpol"); }
        }
        public enum TypeTransientSrcTranYef : byte
        {
            YAxisEventFlagNotActive = 0,
            YAxisEventFlagActive = 1,
        }
        public TypeTransientSrcTranYef TRANSIENTSRCTRANYEF
        {
            get { return (TypeTransientSrcTranYef)(byte)__GetValueUInt( 21, "value__transient_src_tran_yef"); }
        }
        public enum TypeTransientSrcTranYpol : byte
        {
            YAxisEventPolarityAbovePositiveThreshold = 0,
            YAxisEventPolarityBelowNegativeThreshold = 1,
        }
        public TypeTransientSrcTranYpol TRANSIENTSRCTRANYPOL
        {
            get { return (TypeTransientSrcTranYpol)(byte)__GetValueUInt( 21, "value__transient_src_tran_ypol"); }
        }
        public enum TypeTransientSrcTranXef : byte
        {
            ZAxisEventFlagNotActive = 0,
            ZAxisEventFlagActive = 1,
        }
        public TypeTransientSrcTranXef TRANSIENTSRCTRANXEF
        {
            get { return (TypeTransientSrcTranXef)(byte)__GetValueUInt( 21, "value__transient_src_tran_xef"); }
        }
        public enum TypeTransientSrcTranXpol : byte
        {
            ZAxisEventPolarityAbovePositiveThreshold = 0,
            ZAxisEventPolarityBelowNegativeThreshold = 1,
        }
        public TypeTransientSrcTranXpol TRANSIENTSRCTRANXPOL
        {
            get { return (TypeTransientSrcTranXpol)(byte)__GetValueUInt( 21, "value__transient_src_tran_xpol"); }
        }
        public enum TypeTransientThsTrDbcntm : byte
        {
            DebounceCounterModeSelectionDecrementCounter = 0,
            DebounceCounterModeSelectionClearCounter = 1,
        }
        /// <summary>
        /// Shares index 22 with TRANSIENTTHSTRTHS. Setting the mode resends the truncated threshold
        /// quotient kept in the buffer.
        /// </summary>
        public TypeTransientThsTrDbcntm TRANSIENTTHSTRDBCNTM
        {
            get { return (TypeTransientThsTrDbcntm)(byte)__GetValueUInt( 22, "value__transient_ths_tr_dbcntm"); }
            set { __SetValueUInt( 22, "value__transient_ths_tr_dbcntm", (UInt32)value); }
        }
        public Double TRANSIENTTHSTRTHS
        {
            // Same scaling as AFFMTTHSTHS: raw 2 reads as 126. Setting 130 stores 2.
            get { UInt32 wd_val = __GetValueUInt( 22, "value__transient_ths_tr_ths"); return 63 * wd_val; }
            // Truncates like the other 63-scaled setters, so the value read back can be lower than
            // the value set.
            set { __SetValueUInt( 22, "value__transient_ths_tr_ths", (UInt32)(value / 63)); }
        }
        /// <summary>
        /// Sole property on index 23. The byte passes through unscaled.
        /// </summary>
        public byte TRANSIENTCOUNT
        {
            get { return (byte)__GetValueUInt( 23, "value__transient_count"); }
            set { __SetValueUInt( 23, "value__transient_count", value); }
        }
        public enum TypePulseCfgPlsDpa : byte
        {
            DoublePulseAbortNotAborted = 0,
            DoublePulseAbortAborted = 1,
        }
        /// <summary>
        /// Eight properties write into index 24. With AutoFlush off they share one pending flag, so
        /// configuring them all before Flush sends group 24 only once.
        /// </summary>
        public TypePulseCfgPlsDpa PULSECFGPLSDPA
        {
            get { return (TypePulseCfgPlsDpa)(byte)__GetValueUInt( 24, "value__pulse_cfg_pls_dpa"); }
            set { __SetValueUInt( 24, "value__pulse_cfg_pls_dpa", (UInt32)value); }
        }
        public enum TypePulseCfgPlsEle : byte
        {
            PulseEventFlagLatchDisabled = 0,
            PulseEventFlagLatchEnabled = 1,
        }
        public TypePulseCfgPlsEle PULSECFGPLSELE
        {
            get { return (TypePulseCfgPlsEle)(byte)__GetValueUInt( 24, "value__pulse_cfg_pls_ele"); }
            set { __SetValueUInt( 24, "value__pulse_cfg_pls_ele", (UInt32)value); }
        }
        public enum TypePulseCfgPlsZdpefe : byte
        {
            EventFlagOnDoublePulseEventOnZAxisDisabled = 0,
            EventFlagOnDoublePulseEventOnZAxisEnabled = 1,
        }
        public TypePulseCfgPlsZdpefe PULSECFGPLSZDPEFE
        {
            get { return (TypePulseCfgPlsZdpefe)(byte)__GetValueUInt( 24, "value__pulse_cfg_pls_zdpefe"); }
            set { __SetValueUInt( 24, "value__pulse_cfg_pls_zdpefe", (UInt32)value); }
        }
        public enum TypePulseCfgPlsZspefe : byte
        {
            EventFlagOnSinglePulseEventOnZAxisDisabled = 0,
            EventFlagOnSinglePulseEventOnZAxisEnabled = 1,
        }
        public TypePulseCfgPlsZspefe PULSECFGPLSZSPEFE
        {
            get { return (TypePulseCfgPlsZspefe)(byte)__GetValueUInt( 24, "value__pulse_cfg_pls_zspefe"); }
            set { __SetValueUInt( 24, "value__pulse_cfg_pls_zspefe", (UInt32)value); }
        }
        public enum TypePulseCfgPlsYdpefe : byte
        {
            EventFlagOnDoublePulseEventOnYAxisDisabled = 0,
            EventFlagOnDoublePulseEventOnYAxisEnabled = 1,
        }
        public TypePulseCfgPlsYdpefe PULSECFGPLSYDPEFE
        {
            get { return (TypePulseCfgPlsYdpefe)(byte)__GetValueUInt( 24, "value__pulse_cfg_pls_ydpefe"); }
            set { __SetValueUInt( 24, "value__pulse_cfg_pls_ydpefe", (UInt32)value); }
        }
        public enum TypePulseCfgPlsYspefe : byte
        {
            EventFlagOnSinglePulseEventOnYAxisDisabled = 0,
            EventFlagOnSinglePulseEventOnYAxisEnabled = 1,
        }
        public TypePulseCfgPlsYspefe PULSECFGPLSYSPEFE
        {
            get { return (TypePulseCfgPlsYspefe)(byte)__GetValueUInt( 24, "value__pulse_cfg_pls_yspefe"); }
            set { __SetValueUInt( 24, "value__pulse_cfg_pls_yspefe", (UInt32)value); }
        }
        public enum TypePulseCfgPlsXdpefe : byte
        {
            EventFlagOnDoublePulseEventOnXAxisDisabled = 0,
            EventFlagOnDoublePulseEventOnXAxisEnabled = 1,
        }
        public TypePulseCfgPlsXdpefe PULSECFGPLSXDPEFE
        {
            get { return (TypePulseCfgPlsXdpefe)(byte)__GetValueUInt( 24, "value__pulse_cfg_pls_xdpefe"); }
            set { __SetValueUInt( 24, "value__pulse_cfg_pls_xdpefe", (UInt32)value); }
        }
        public enum TypePulseCfgPlsXspefe : byte
        {
            EventFlagOnSinglePulseEventOnXAxisDisabled = 0,
            EventFlagOnSinglePulseEventOnXAxisEnabled = 1,
        }
        public TypePulseCfgPlsXspefe PULSECFGPLSXSPEFE
        {
            get { return (TypePulseCfgPlsXspefe)(byte)__GetValueUInt( 24, "value__pulse_cfg_pls_xspefe"); }
            set { __SetValueUInt( 24, "value__pulse_cfg_pls_xspefe", (UInt32)value); }
        }
        public enum TypePulseSrcPlsSrcEa : byte
        {
            EventActiveFlagNone = 0,
            EventActiveFlagOneMore = 1,
        }
        /// <summary>
        /// Group 25 has eight getter-only fields, the event flag, three axis flags, DPE and three
        /// polarities. Each read is a separate transfer.
        /// </summary>
        public TypePulseSrcPlsSrcEa PULSESRCPLSSRCEA
        {
            get { return (TypePulseSrcPlsSrcEa)(byte)__GetValueUInt( 25, "value__pulse_src_pls_src_ea"); }
        }
        public enum TypePulseSrcPlsSrcAxz : byte
        {
            ZAxisEventFlagNoInterrupt = 0,
            ZAxisEventFlagInterrupt = 1,
        }
        public TypePulseSrcPlsSrcAxz PULSESRCPLSSRCAXZ
        {
            get { return (TypePulseSrcPlsSrcAxz)(byte)__GetValueUInt( 25, "value__pulse_src_pls_src_axz"); }
        }
        public enum TypePulseSrcPlsSrcAxy : byte
        {
            YAxisEventFlagNoInterrupt = 0,
            YAxisEventFlagInterrupt = 1,
        }
        public TypePulseSrcPlsSrcAxy PULSESRCPLSSRCAXY
        {
            get { return (TypePulseSrcPlsSrcAxy)(byte)__GetValueUInt( 25, "value__pulse_src_pls_src_axy"); }
        }
        public enum TypePulseSrcPlsSrcAxx : byte
        {
            XAxisEventFlagNoInterrupt = 0,
            XAxisEventFlagInterrupt = 1,
        }
        public TypePulseSrcPlsSrcAxx PULSESRCPLSSRCAXX
        {
            get { return (TypePulseSrcPlsSrcAxx)(byte)__GetValueUInt( 25, "value__pulse_src_pls_src_axx"); }
        }
        public enum TypePulseSrcPlsSrcDpe : byte
        {
            DoublePluseOnFirstEventSinglePulse = 0,
            DoublePluseOnFirstEventDoublePulse = 1,
        }
        public TypePulseSrcPlsSrcDpe PULSESRCPLSSRCDPE
        {
            get { return (TypePulseSrcPlsSrcDpe)(byte)__GetValueUInt( 25, "value__pulse_src_pls_src_dpe"); }
        }
        public enum TypePulseSrcPlsSrcPolz : byte
        {
            PulsePolarityOfZAxisPositive = 0,
            PulsePolarityOfZAxisNegative = 1,
        }
        public TypePulseSrcPlsSrcPolz PULSESRCPLSSRCPOLZ
        {
            get { return (TypePulseSrcPlsSrcPolz)(byte)__GetValueUInt( 25, "value__pulse_src_pls_src_polz"); }
        }
        public enum TypePulseSrcPlsSrcPoly : byte
        {
            PulsePolarityOfYAxisPositive = 0,
            PulsePolarityOfYAxisNegative = 1,
        }
        public TypePulseSrcPlsSrcPoly PULSESRCPLSSRCPOLY
        {
            get { return (TypePulseSrcPlsSrcPoly)(byte)__GetValueUInt( 25, "value__pulse_src_pls_src_poly"); }
        }
        public enum TypePulseSrcPlsSrcPolx : byte
        {
            PulsePolarityOfXAxisPositive = 0,
            PulsePolarityOfXAxisNegative = 1,
        }
        public TypePulseSrcPlsSrcPolx PULSESRCPLSSRCPOLX
        {
            get { return (TypePulseSrcPlsSrcPolx)(byte)__GetValueUInt( 25, "value__pulse_src_pls_src_polx"); }
        }
        public Double PULSETHSX
        {
            // Raw times 63. For example, raw 10 reads as 630.
            get { UInt32 wd_val = __GetValueUInt( 26, "value__pulse_thsx"); return 63 * wd_val; }
            // Setting 650 stores 10 (650 / 63 = 10.3), which reads back as 630.
            set { __SetValueUInt( 26, "value__pulse_thsx", (UInt32)(value / 63)); }
        }
        /// <summary>
        /// Same 63 scaling on its own index 27. Setting 62.9 stores 0, because 62.9 / 63 is below
        /// 1, and it reads back as 0.
        /// </summary>
        public Double PULSETHSY
        {
            get { UInt32 wd_val = __GetValueUInt( 27, "value__pulse_thsy"); return 63 * wd_val; }
            set { __SetValueUInt( 27, "value__pulse_thsy", (UInt32)(value / 63)); }
        }
        /// <summary>
        /// Index 28. Setting exactly 126 stores 2, because 126 / 63 is exactly 2.0, and it reads
        /// back as 126.
        /// </summary>
        public Double PULSETHSZ
        {
            get { UInt32 wd_val = __GetValueUInt( 28, "value__pulse_thsz"); return 63 * wd_val; }
            set { __SetValueUInt( 28, "value__pulse_thsz", (UInt32)(value / 63)); }
        }
        /// <summary>
        /// Own index 29. A plain byte with no scaling, unlike the three threshold properties before
        /// it.
        /// </summary>
        public byte PULSETMLT
        {
            get { return (byte)__GetValueUInt( 29, "value__pulse_tmlt"); }
            set { __SetValueUInt( 29, "value__pulse_tmlt", value); }
        }
        public byte PULSELTCY
        {
            get { return (byte)__GetValueUInt( 30, "value__pulse_ltcy"); }
            set { __SetValueUInt( 30, "value__pulse_ltcy", value); }
        }
        /// <summary>
        /// Own index 31. The byte is widened and sent without checking.
        /// </summary>
        public byte PULSEWIND
        {
            get { return (byte)__GetValueUInt( 31, "value__pulse_wind"); }
            set { __SetValueUInt( 31, "value__pulse_wind", value); }
        }
        /// <summary>
        /// Own index 32. With AutoFlush on, each set is one transfer of this group.
        /// </summary>
        public byte ASLPCOUNT
        {
            get { return (byte)__GetValueUInt( 32, "value__aslp_count"); }
            set { __SetValueUInt( 32, "value__aslp_count", value); }
        }
        /// <summary>
        /// The names are labels only. Codes 0..3 are sent, so Value_6_25 sends 2.
        /// </summary>
        public enum TypeCtrlReg1AslpRate : byte
        {
            Value_50 = 0,
            Value_12_5 = 1,
            Value_6_25 = 2,
            Value_1_56 = 3,
        }
        /// <summary>
        /// Index 33 also holds DR, INOISE, FREAD and ACTIVE. This setter resends all of them as
        /// buffered.
        /// </summary>
        public TypeCtrlReg1AslpRate CTRLREG1ASLPRATE
        {
            get { return (TypeCtrlReg1AslpRate)(byte)__GetValueUInt( 33, "value__ctrl_reg1_aslp_rate"); }
            set { __SetValueUInt( 33, "value__ctrl_reg1_aslp_rate", (UInt32)value); }
        }
        /// <summary>
        /// A plain byte for a field in group 33. Any value 0..255 is handed to set_DataAsUInt with
        /// no range check in this class.
        /// </summary>
        public byte CTRLREG1DR
        {
            get { return (byte)__GetValueUInt( 33, "value__ctrl_reg1_dr"); }
            set { __SetValueUInt( 33, "value__ctrl_reg1_dr", value); }
        }
        public enum TypeCtrlReg1Inoise : byte
        {
            NormalMode = 0,
            ReducedNoiseMode = 1,
        }
        public TypeCtrlReg1Inoise CTRLREG1INOISE
        {
            get { return (TypeCtrlReg1Inoise)(byte)__GetValueUInt( 33, "value__ctrl_reg1_inoise"); }
            set { __SetValueUInt( 33, "value__ctrl_reg1_inoise", (UInt32)value); }
        }
        public enum TypeCtrlReg1FRead : byte
        {
            NormalMode = 0,
            FastReadMode = 1,
        }
        public TypeCtrlReg1FRead CTRLREG1FREAD
        {
            get { return (TypeCtrlReg1FRead)(byte)__GetValueUInt( 33, "value__ctrl_reg1_f_read"); }
            set { __SetValueUInt( 33, "value__ctrl_reg1_f_read", (UInt32)value); }
        }
        public enum TypeCtrlReg1Active : byte
        {
            StandbyMode = 0,
            ActiveMode = 1,
        }
        public TypeCtrlReg1Active CTRLREG1ACTIVE
        {
            get { return (TypeCtrlReg1Active)(byte)__GetValueUInt( 33, "value__ctrl_reg1_active"); }
            // Shares group 33 with the data rate, noise and fast read fields. Setting this sends
            // all of them from this object's buffer, not the device's current values.
            set { __SetValueUInt( 33, "value__ctrl_reg1_active", (UInt32)value); }
        }
        public enum TypeCtrlReg2St : byte
        {
            SelfTestDisabled = 0,
            SelfTestEnabled = 1,
        }
        /// <summary>
        /// Index 34 carries ST, RST, SMODS, SLPE and MODS. Any set sends all five from the buffer.
        /// </summary>
        public TypeCtrlReg2St CTRLREG2ST
        {
            get { return (TypeCtrlReg2St)(byte)__GetValueUInt( 34, "value__ctrl_reg2_st"); }
            set { __SetValueUInt( 34, "value__ctrl_reg2_st", (UInt32)value); }
        }
        public enum TypeCtrlReg2Rst : byte
        {
            DeviceResetDisabled = 0,
            DeviceResetEnabled = 1,
        }
        public TypeCtrlReg2Rst CTRLREG2RST
        {
            get { return (TypeCtrlReg2Rst)(byte)__GetValueUInt( 34, "value__ctrl_reg2_rst"); }
            // Shares group 34 with the self test, sleep and mode fields, which are sent together
            // with this one.
            set { __SetValueUInt( 34, "value__ctrl_reg2_rst", (UInt32)value); }
        }
        /// <summary>
        /// TypeCtrlReg2Smods and TypeCtrlReg2Mods list the same codes but are distinct types. A
        /// value of one must be cast before it can be assigned to the other property.
        /// </summary>
        public enum TypeCtrlReg2Smods : byte
        {
            PowerModeNormal = 0,
            PowerModeLowNoiseLowPower = 1,
            PowerModeHighResolution = 2,
            PowerModeLowPower = 3,
        }
        public TypeCtrlReg2Smods CTRLREG2SMODS
        {
            get { return (TypeCtrlReg2Smods)(byte)__GetValueUInt( 34, "value__ctrl_reg2_smods"); }
            set { __SetValueUInt( 34, "value__ctrl_reg2_smods", (UInt32)value); }
        }
        public enum TypeCtrlReg2Slpe : byte
        {
            AutoSleepDisabled = 0,
            AutoSleepEnabled = 1,
        }
        /// <summary>
        /// Code 1 is the enabled state. The code stays in the index 34 buffer and goes out with
        /// every later set to that group.
        /// </summary>
        public TypeCtrlReg2Slpe CTRLREG2SLPE
        {
            get { return (TypeCtrlReg2Slpe)(byte)__GetValueUInt( 34, "value__ctrl_reg2_slpe"); }
            set { __SetValueUInt( 34, "value__ctrl_reg2_slpe", (UInt32)value); }
        }
        public enum TypeCtrlReg2Mods : byte
        {
            PowerModeNormal = 0,
            PowerModeLowNoiseLowPower = 1,
            PowerModeHighResolution = 2,
            PowerModeLowPower = 3,
        }
        public TypeCtrlReg2Mods CTRLREG2MODS
        {
            get { return (TypeCtrlReg2Mods)(byte)__GetValueUInt( 34, "value__ctrl_reg2_mods"); }
            set { __SetValueUInt( 34, "value__ctrl_reg2_mods", (UInt32)value); }
        }
        public enum TypeCtrlReg3FifoGate : byte
        {
            FIFOGateBypassed = 0,
            FIFOGateNotBypassed = 1,
        }
        /// <summary>
        /// Index 35 holds eight properties: FIFOGATE, the five WAKE fields, IPOL and PPOD. Each set
        /// sends the whole group.
        /// </summary>
        public TypeCtrlReg3FifoGate CTRLREG3FIFOGATE
        {
            get { return (TypeCtrlReg3FifoGate)(byte)__GetValueUInt( 35, "value__ctrl_reg3_fifo_gate"); }
            set { __SetValueUInt( 35, "value__ctrl_reg3_fifo_gate", (UInt32)value); }
        }
        public enum TypeCtrlReg3WakeTran : byte
        {
            TransientFunctionInSleepModeDisabled = 0,
            TransientFunctionInSleepModeEnabled = 1,
        }
        public TypeCtrlReg3WakeTran CTRLREG3WAKETRAN
        {
            get { return (TypeCtrlReg3WakeTran)(byte)__GetValueUInt( 35, "value__ctrl_reg3_wake_tran"); }
            set { __SetValueUInt( 35, "value__ctrl_reg3_wake_tran", (UInt32)value); }
        }
        public enum TypeCtrlReg3WakeLndprt : byte
        {
            OrientationFunctionInSleepModeDisabled = 0,
            OrientationFunctionInSleepModeEnabled = 1,
        }
        public TypeCtrlReg3WakeLndprt CTRLREG3WAKELNDPRT
        {
            get { return (TypeCtrlReg3WakeLndprt)(byte)__GetValueUInt( 35, "value__ctrl_reg3_wake_lndprt"); }
            set { __SetValueUInt( 35, "value__ctrl_reg3_wake_lndprt", (UInt32)value); }
        }
        public enum TypeCtrlReg3WakePulse : byte
        {
            PulseFunctionInSleepModeDisabled = 0,
            PulseFunctionInSleepModeEnabled = 1,
        }
        public TypeCtrlReg3WakePulse CTRLREG3WAKEPULSE
        {
            get { return (TypeCtrlReg3WakePulse)(byte)__GetValueUInt( 35, "value__ctrl_reg3_wake_pulse"); }
            set { __SetValueUInt( 35, "value__ctrl_reg3_wake_pulse", (UInt32)value); }
        }
        public enum TypeCtrlReg3WakeFfmt : byte
        {
            FreefallMotionFunctionInSleepModeDisabled = 0,
            FreefallMotionFunctionInSleepModeEnabled = 1,
        }
        public TypeCtrlReg3WakeFfmt CTRLREG3WAKEFFMT
        {
            get { return (TypeCtrlReg3WakeFfmt)(byte)__GetValueUInt( 35, "value__ctrl_reg3_wake_ffmt"); }
            set { __SetValueUInt( 35, "value__ctrl_reg3_wake_ffmt", (UInt32)value); }
        }
        public enum TypeCtrlReg3WakeAVecm : byte
        {
            AccelerationVectorMagnitudeFunctionInSleepModeDisabled = 0,
            AccelerationVectorMagnitudeFunctionInSleepModeEnabled = 1,
        }
        public TypeCtrlReg3WakeAVecm CTRLREG3WAKEAVECM
        {
            get { return (TypeCtrlReg3WakeAVecm)(byte)__GetValueUInt( 35, "value__ctrl_reg3_wake_a_vecm"); }
            set { __SetValueUInt( 35, "value__ctrl_reg3_wake_a_vecm", (UInt32)value); }
        }
        public enum TypeCtrlReg3WakeIpol : byte
        {
            IRQPolarityActiveLow = 0,
            IRQPolarityActiveHigh = 1,
        }
        /// <summary>
        /// Once set, this code goes out with every later set to any index 35 property, because they
        /// all send the same buffer.
        /// </summary>
        public TypeCtrlReg3WakeIpol CTRLREG3IPOL
        {
            get { return (TypeCtrlReg3WakeIpol)(byte)__GetValueUInt( 35, "value__ctrl_reg3_ipol"); }
            set { __SetValueUInt( 35, "value__ctrl_reg3_ipol", (UInt32)value); }
        }
        public enum TypeCtrlReg3WakePpOd : byte
        {
            IRQOutputModePushPull = 0,
            IRQOutputModeOpenDrain = 1,
        }
        public TypeCtrlReg3WakePpOd CTRLREG3PPOD
        {
            get { return (TypeCtrlReg3WakePpOd)(byte)__GetValueUInt( 35, "value__ctrl_reg3_pp_od"); }
            set { __SetValueUInt( 35, "value__ctrl_reg3_pp_od", (UInt32)value); }
        }
        public enum TypeCtrlReg4IntEnAslp : byte
        {
            SleepInterruptDisabled = 0,
            SleepInterruptEnabled = 1,
        }
        /// <summary>
        /// Index 36 holds eight interrupt enable properties. With AutoFlush on, enabling all eight
        /// is eight transfers of the same group.
        /// </summary>
        public TypeCtrlReg4IntEnAslp CTRLREG4INTENASLP
        {
            get { return (TypeCtrlReg4IntEnAslp)(byte)__GetValueUInt( 36, "value__ctrl_reg4_int_en_aslp"); }
            set { __SetValueUInt( 36, "value__ctrl_reg4_int_en_aslp", (UInt32)value); }
        }
        public enum TypeCtrlReg4IntEnFifo : byte
        {
            FIFOInterruptDisabled = 0,
            FIFOInterruptEnabled = 1,
        }
        public TypeCtrlReg4IntEnFifo CTRLREG4INTENFIFO
        {
            get { return (TypeCtrlReg4IntEnFifo)(byte)__GetValueUInt( 36, "value__ctrl_reg4_int_en_fifo"); }
            set { __SetValueUInt( 36, "value__ctrl_reg4_int_en_fifo", (UInt32)value); }
        }
        public enum TypeCtrlReg4IntEnTrans : byte
        {
            TransientInterruptDisabled = 0,
            TransientInterruptEnabled = 1,
        }
        public TypeCtrlReg4IntEnTrans CTRLREG4INTENTRANS
        {
            get { return (TypeCtrlReg4IntEnTrans)(byte)__GetValueUInt( 36, "value__ctrl_reg4_int_en_trans"); }
            set { __SetValueUInt( 36, "value__ctrl_reg4_int_en_trans", (UInt32)value); }
        }
        public enum TypeCtrlReg4IntEnLndprt : byte
        {
            OrientationInterruptDisabled = 0,
            OrientationInterruptEnabled = 1,
        }
        public TypeCtrlReg4IntEnLndprt CTRLREG4INTENLNDPRT
        {
            get { return (TypeCtrlReg4IntEnLndprt)(byte)__GetValueUInt( 36, "value__ctrl_reg4_int_en_lndprt"); }
            set { __SetValueUInt( 36, "value__ctrl_reg4_int_en_lndprt", (UInt32)value); }
        }
        public enum TypeCtrlReg4IntEnPulse : byte
        {
            PulseInterruptDisabled = 0,
            PulseInterruptEnabled = 1,
        }
        public TypeCtrlReg4IntEnPulse CTRLREG4INTENPULSE
        {
            get { return (TypeCtrlReg4IntEnPulse)(byte)__GetValueUInt( 36, "value__ctrl_reg4_int_en_pulse"); }
            set { __SetValueUInt( 36, "value__ctrl_reg4_int_en_pulse", (UInt32)value); }
        }
        public enum TypeCtrlReg4IntEnFfmt : byte
        {
            FreefallMotionInterruptDisabled = 0,
            FreefallMotionInterruptEnabled = 1,
        }
        public TypeCtrlReg4IntEnFfmt CTRLREG4INTENFFMT
        {
            get { return (TypeCtrlReg4IntEnFfmt)(byte)__GetValueUInt( 36, "value__ctrl_reg4_int_en_ffmt"); }
            set { __SetValueUInt( 36, "value__ctrl_reg4_int_en_ffmt", (UInt32)value); }
        }
        public enum TypeCtrlReg4IntEnAVecm : byte
        {
            AccelerationVectorMagnitudeInterruptDisabled = 0,
            AccelerationVectorMagnitudeInterruptEnabled = 1,
        }
        public TypeCtrlReg4IntEnAVecm CTRLREG4INTENAVECM
        {
            get { return (TypeCtrlReg4IntEnAVecm)(byte)__GetValueUInt( 36, "value__ctrl_reg4_int_en_a_vecm"); }
            set { __SetValueUInt( 36, "value__ctrl_reg4_int_en_a_vecm", (UInt32)value); }
        }
        public enum TypeCtrlReg4IntEnDrdy : byte
        {
            DataReadyInterruptDisabled = 0,
            DataReadyInterruptEnabled = 1,
        }
        public TypeCtrlReg4IntEnDrdy CTRLREG4INTENDRDY
        {
            get { return (TypeCtrlReg4IntEnDrdy)(byte)__GetValueUInt( 36, "value__ctrl_reg4_int_en_drdy"); }
            set { __SetValueUInt( 36, "value__ctrl_reg4_int_en_drdy", (UInt32)value); }
        }
        public enum TypeCtrlReg5IntCfgAslp : byte
        {
            SleepInterruptRoutedToINT2 = 0,
            SleepInterruptRoutedToINT1 = 1,
        }
        /// <summary>
        /// Index 37 holds eight routing properties. Following the member names, code 0 routes to
        /// INT2 and 1 to INT1, and the setter passes only the number.
        /// </summary>
        public TypeCtrlReg5IntCfgAslp CTRLREG5INTCFGASLP
        {
            get { return (TypeCtrlReg5IntCfgAslp)(byte)__GetValueUInt( 37, "value__ctrl_reg5_int_cfg_aslp"); }
            set { __SetValueUInt( 37, "value__ctrl_reg5_int_cfg_aslp", (UInt32)value); }
        }
        public enum TypeCtrlReg5IntCfgFifo : byte
        {
            FIFOInterruptRoutedToINT2 = 0,
            FIFOInterruptRoutedToINT1 = 1,
        }
        public TypeCtrlReg5IntCfgFifo CTRLREG5INTCFGFIFO
        {
            get { return (TypeCtrlReg5IntCfgFifo)(byte)__GetValueUInt( 37, "value__ctrl_reg5_int_cfg_fifo"); }
            set { __SetValueUInt( 37, "value__ctrl_reg5_int_cfg_fifo", (UInt32)value); }
        }
        public enum TypeCtrlReg5IntCfgTrans : byte
        {
            TransientInterruptRoutedToINT2 = 0,
            TransientInterruptRoutedToINT1 = 1,
        }
        public TypeCtrlReg5IntCfgTrans CTRLREG5INTCFGTRANS
        {
            get { return (TypeCtrlReg5IntCfgTrans)(byte)__GetValueUInt( 37, "value__ctrl_reg5_int_cfg_trans"); }
            set { __SetValueUInt( 37, "value__ctrl_reg5_int_cfg_trans", (UInt32)value); }
        }
        public enum TypeCtrlReg5IntCfgLndprt : byte
        {
            OrientationDetectionInterruptRoutedToINT2 = 0,
            OrientationDetectionInterruptRoutedToINT1 = 1,
        }
        public TypeCtrlReg5IntCfgLndprt CTRLREG5INTCFGLNDPRT
        {
            get { return (TypeCtrlReg5IntCfgLndprt)(byte)__GetValueUInt( 37, "value__ctrl_reg5_int_cfg_lndprt"); }
            set { __SetValueUInt( 37, "value__ctrl_reg5_int_cfg_lndprt", (UInt32)value); }
        }
        public enum TypeCtrlReg5IntCfgPulse : byte
        {
            PulseDetectionInterruptRoutedToINT2 = 0,
            PulseDetectionInterruptRoutedToINT1 = 1,
        }
        public TypeCtrlReg5IntCfgPulse CTRLREG5INTCFGPULSE
        {
            get { return (TypeCtrlReg5IntCfgPulse)(byte)__GetValueUInt( 37, "value__ctrl_reg5_int_cfg_pulse"); }
            set { __SetValueUInt( 37, "value__ctrl_reg5_int_cfg_pulse", (UInt32)value); }
        }
        public enum TypeCtrlReg5IntCfgFfmt : byte
        {
            FreefallMotionDetectionInterruptRoutedToINT2 = 0,
            FreefallMotionDetectionInterruptRoutedToINT1 = 1,
        }
        public TypeCtrlReg5IntCfgFfmt CTRLREG5INTCFGFFMT
        {
            get { return (TypeCtrlReg5IntCfgFfmt)(byte)__GetValueUInt( 37, "value__ctrl_reg5_int_cfg_ffmt"); }
            set { __SetValueUInt( 37, "value__ctrl_reg5_int_cfg_ffmt", (UInt32)value); }
        }
        public enum TypeCtrlReg5IntCfgAVecm : byte
        {
            AccelerationVectorMagnitudeDetectionInterruptRoutedToINT2 = 0,
            AccelerationVectorMagnitudeDetectionInterruptRoutedToINT1 = 1,
        }
        public TypeCtrlReg5IntCfgAVecm CTRLREG5INTCFGAVECM
        {
            get { return (TypeCtrlReg5IntCfgAVecm)(byte)__GetValueUInt( 37, "value__ctrl_reg5_int_cfg_a_vecm"); }
            set { __SetValueUInt( 37, "value__ctrl_reg5_int_cfg_a_vecm", (UInt32)value); }
        }
        public enum TypeCtrlReg5IntCfgDrdy : byte
        {
            DataReadyInterruptRoutedToINT2 = 0,
            DataReadyInterruptRoutedToINT1 = 1,
        }
        public TypeCtrlReg5IntCfgDrdy CTRLREG5INTCFGDRDY
        {
            get { return (TypeCtrlReg5IntCfgDrdy)(byte)__GetValueUInt( 37, "value__ctrl_reg5_int_cfg_drdy"); }
            set { __SetValueUInt( 37, "value__ctrl_reg5_int_cfg_drdy", (UInt32)value); }
        }
        /// <summary>
        /// The getter narrows the Int32 field to sbyte, keeping the low 8 bits, so a field value of
        /// 200 reads as -56.
        /// </summary>
        public sbyte OFFX
        {
            get { return (sbyte)__GetValueInt( 38, "value__off_x"); }
            // The sbyte is widened to int with its sign, so -1 is passed as -1, not 255.
            set { __SetValueInt( 38, "value__off_x", value); }
        }
        /// <summary>
        /// Own index 39. The three offsets are separate groups, so setting all three with AutoFlush
        /// on takes three transfers.
        /// </summary>
        public sbyte OFFY
        {
            get { return (sbyte)__GetValueInt( 39, "value__off_y"); }
            set { __SetValueInt( 39, "value__off_y", value); }
        }
        public sbyte OFFZ
        {
            get { return (sbyte)__GetValueInt( 40, "value__off_z"); }
            set { __SetValueInt( 40, "value__off_z", value); }
        }
        public enum TypeMDrStatusZyxow : byte
        {
            XYZAxisMagneticDataNotOverwritten = 0,
            XYZAxisMagneticDataOverwritten = 1,
        }
        /// <summary>
        /// Group 41 is read-only, with eight status flags. Each getter transfers it again.
        /// </summary>
        public TypeMDrStatusZyxow MDRSTATUSZYXOW
        {
            get { return (TypeMDrStatusZyxow)(byte)__GetValueUInt( 41, "value__m_dr_status_zyxow"); }
        }
        public enum TypeMDrStatusZow : byte
        {
            ZAxisMagneticDataNotOverwritten = 0,
            ZAxisMagneticDataOverwritten = 1,
        }
        public TypeMDrStatusZow MDRSTATUSZOW
        {
            get { return (TypeMDrStatusZow)(byte)__GetValueUInt( 41, "value__m_dr_status_zow"); }
        }
        public enum TypeMDrStatusYow : byte
        {
            YAxisMagneticDataNotOverwritten = 0,
            YAxisMagneticDataOverwritten = 1,
        }
        public TypeMDrStatusYow MDRSTATUSYOW
        {
            get { return (TypeMDrStatusYow)(byte)__GetValueUInt( 41, "value__m_dr_status_yow"); }
        }
        public enum TypeMDrStatusXow : byte
        {
            XAxisMagneticDataNotOverwritten = 0,
            XAxisMagneticDataOverwritten = 1,
        }
        public TypeMDrStatusXow MDRSTATUSXOW
        {
            get { return (TypeMDrStatusXow)(byte)__GetValueUInt( 41, "value__m_dr_status_xow"); }
        }
        public enum TypeMDrStatusZyxdr : byte
        {
            XYZAxisNewMagneticDataNotAvailable = 0,
            XYZAxisNewMagneticDataAvailable = 1,
        }
        public TypeMDrStatusZyxdr MDRSTATUSZYXDR
        {
            get { return (TypeMDrStatusZyxdr)(byte)__GetValueUInt( 41, "value__m_dr_status_zyxdr"); }
        }
        public enum TypeMDrStatusZdr : byte
        {
            ZAxisNewMagneticDataNotAvailable = 0,
            ZAxisNewMagneticDataAvailable = 1,
        }
        public TypeMDrStatusZdr MDRSTATUSZDR
        {
            get { return (TypeMDrStatusZdr)(byte)__GetValueUInt( 41, "value__m_dr_status_zdr"); }
        }
        public enum TypeMDrStatusYdr : byte
        {
            YAxisNewMagneticDataNotAvailable = 0,
            YAxisNewMagneticDataAvailable = 1,
        }
        public TypeMDrStatusYdr MDRSTATUSYDR
        {
            get { return (TypeMDrStatusYdr)(byte)__GetValueUInt( 41, "value__m_dr_status_ydr"); }
        }
        public enum TypeMDrStatusXdr : byte
        {
            XAxisNewMagneticDataNotAvailable = 0,
            XAxisNewMagneticDataAvailable = 1,
        }
        public TypeMDrStatusXdr MDRSTATUSXDR
        {
            get { return (TypeMDrStatusXdr)(byte)__GetValueUInt( 41, "value__m_dr_status_xdr"); }
        }
        public Double MOUTX
        {
            // Raw signed value divided by 10. For example, raw -123 reads as -12.3.
            get { Int32 wd_val = __GetValueInt( 42, "value__m_out_x"); return wd_val / 10.0; }
        }
        /// <summary>
        /// Own index 43. The division by 10.0 is done in double, so raw 5 gives 0.5 and not the 0
        /// that integer division would give.
        /// </summary>
        public Double MOUTY
        {
            get { Int32 wd_val = __GetValueInt( 43, "value__m_out_y"); return wd_val / 10.0; }
        }
        public Double MOUTZ
        {
            get { Int32 wd_val = __GetValueInt( 44, "value__m_out_z"); return wd_val / 10.0; }
        }
        /// <summary>
        /// The signed field is narrowed to Int16 with no scaling, unlike MOUTX, which divides by
        /// 10.
        /// </summary>
        public Int16 CMPX
        {
            get { return (Int16)__GetValueInt( 45, "value__cmp_x"); }
        }
        public Int16 CMPY
        {
            get { return (Int16)__GetValueInt( 46, "value__cmp_y"); }
        }
        public Int16 CMPZ
        {
            get { return (Int16)__GetValueInt( 47, "value__cmp_z"); }
        }
        public Double MOFFX
        {
            // Read as raw divided by 10: raw 57 reads as 5.7.
            get { Int32 wd_val = __GetValueInt( 48, "value__m_off_x"); return wd_val / 10.0; }
            // Multiplied by 10 and cast, which truncates toward zero. Setting 5.78 stores 57, and
            // setting -5.78 stores -57.
            set { __SetValueInt( 48, "value__m_off_x", (Int32)(value * 10)); }
        }
        /// <summary>
        /// The round trip loses precision: setting 1.25 stores 12, because 12.5 is truncated, and
        /// reads back as 1.2.
        /// </summary>
        public Double MOFFY
        {
            get { Int32 wd_val = __GetValueInt( 49, "value__m_off_y"); return wd_val / 10.0; }
            set { __SetValueInt( 49, "value__m_off_y", (Int32)(value * 10)); }
        }
        /// <summary>
        /// Truncation toward zero is symmetric: setting -1.25 stores -12, which reads back as -1.2.
        /// </summary>
        public Double MOFFZ
        {
            get { Int32 wd_val = __GetValueInt( 50, "value__m_off_z"); return wd_val / 10.0; }
            set { __SetValueInt( 50, "value__m_off_z", (Int32)(value * 10)); }
        }
        /// <summary>
        /// Getter only, scaled like MOUTX. Raw -7 reads as -0.7.
        /// </summary>
        public Double MAXX
        {
            get { Int32 wd_val = __GetValueInt( 51, "value__max_x"); return wd_val / 10.0; }
        }
        public Double MAXY
        {
            get { Int32 wd_val = __GetValueInt( 52, "value__max_y"); return wd_val / 10.0; }
        }
        public Double MAXZ
        {
            get { Int32 wd_val = __GetValueInt( 53, "value__max_z"); return wd_val / 10.0; }
        }
        /// <summary>
        /// Getter only, on its own index 54. The raw signed value is divided by 10.0.
        /// </summary>
        public Double MINX
        {
            get { Int32 wd_val = __GetValueInt( 54, "value__min_x"); return wd_val / 10.0; }
        }
        public Double MINY
        {
            get { Int32 wd_val = __GetValueInt( 55, "value__min_y"); return wd_val / 10.0; }
        }
        public Double MINZ
        {
            get { Int32 wd_val = __GetValueInt( 56, "value__min_z"); return wd_val / 10.0; }
        }
        public Double TEMP
        {
            // Raw times 0.96. For example, raw 25 reads as 24.0, and raw -10 reads as -9.6.
            get { Int32 wd_val = __GetValueInt( 57, "value__temp"); return 0.96 * wd_val; }
        }
        public enum TypeMThsCfgMThsEle : byte
        {
            MagneticThresholdEventLatchDisabled = 0,
            MagneticThresholdEventLatchEnabled = 1,
        }
        /// <summary>
        /// Index 58 holds eight properties: ELE, OAE, the three axis enables, WAKEEN, INTEN and
        /// INTCFG. Any set sends all of them.
        /// </summary>
        public TypeMThsCfgMThsEle MTHSCFGMTHSELE
        {
            get { return (TypeMThsCfgMThsEle)(byte)__GetValueUInt( 58, "value__m_ths_cfg_m_ths_ele"); }
            set { __SetValueUInt( 58, "value__m_ths_cfg_m_ths_ele", (UInt32)value); }
        }
        public enum TypeMThsCfgMThsOae : byte
        {
            MagneticThresholdEventLogicAND = 0,
            MagneticThresholdEventLogicOR = 1,
        }
        public TypeMThsCfgMThsOae MTHSCFGMTHSOAE
        {
            get { return (TypeMThsCfgMThsOae)(byte)__GetValueUInt( 58, "value__m_ths_cfg_m_ths_oae"); }
            set { __SetValueUInt( 58, "value__m_ths_cfg_m_ths_oae", (UInt32)value); }
        }
        public enum TypeMThsCfgMThsZefe : byte
        {
            EventFlagZAxisDisabled = 0,
            EventFlagZAxisEnabled = 1,
        }
        public TypeMThsCfgMThsZefe MTHSCFGMTHSZEFE
        {
            get { return (TypeMThsCfgMThsZefe)(byte)__GetValueUInt( 58, "value__m_ths_cfg_m_ths_zefe"); }
            set { __SetValueUInt( 58, "value__m_ths_cfg_m_ths_zefe", (UInt32)value); }
        }
        public enum TypeMThsCfgMThsYefe : byte
        {
            EventFlagYAxisDisabled = 0,
            EventFlagYAxisEnabled = 1,
        }
        public TypeMThsCfgMThsYefe MTHSCFGMTHSYEFE
        {
            get { return (TypeMThsCfgMThsYefe)(byte)__GetValueUInt( 58, "value__m_ths_cfg_m_ths_yefe"); }
            set { __SetValueUInt( 58, "value__m_ths_cfg_m_ths_yefe", (UInt32)value); }
        }
        public enum TypeMThsCfgMThsXefe : byte
        {
            EventFlagXAxisDisabled = 0,
            EventFlagXAxisEnabled = 1,
        }
        public TypeMThsCfgMThsXefe MTHSCFGMTHSXEFE
        {
            get { return (TypeMThsCfgMThsXefe)(byte)__GetValueUInt( 58, "value__m_ths_cfg_m_ths_xefe"); }
            set { __SetValueUInt( 58, "value__m_ths_cfg_m_ths_xefe", (UInt32)value); }
        }
        public enum TypeMThsCfgMThsWakeEn : byte
        {
            MagneticThresholdEventFlagExcluded = 0,
            MagneticThresholdEventFlagIncluded = 1,
        }
        public TypeMThsCfgMThsWakeEn MTHSCFGMTHSWAKEEN
        {
            get { return (TypeMThsCfgMThsWakeEn)(byte)__GetValueUInt( 58, "value__m_ths_cfg_m_ths_wake_en"); }
            set { __SetValueUInt( 58, "value__m_ths_cfg_m_ths_wake_en", (UInt32)value); }
        }
        public enum TypeMThsCfgMThsIntEn : byte
        {
            MagneticThresholdInterruptDisabled = 0,
            MagneticThresholdInterruptEnabled = 1,
        }
        public TypeMThsCfgMThsIntEn MTHSCFGMTHSINTEN
        {
            get { return (TypeMThsCfgMThsIntEn)(byte)__GetValueUInt( 58, "value__m_ths_cfg_m_ths_int_en"); }
            set { __SetValueUInt( 58, "value__m_ths_cfg_m_ths_int_en", (UInt32)value); }
        }
        public enum TypeMThsCfgMThsIntCfg : byte
        {
            MagneticThresholdEventFlagOutputINT2 = 0,
            MagneticThresholdEventFlagOutputINT1 = 1,
        }
        public TypeMThsCfgMThsIntCfg MTHSCFGMTHSINTCFG
        {
            get { return (TypeMThsCfgMThsIntCfg)(byte)__GetValueUInt( 58, "value__m_ths_cfg_m_ths_int_cfg"); }
            set { __SetValueUInt( 58, "value__m_ths_cfg_m_ths_int_cfg", (UInt32)value); }
        }
        public enum TypeMThsSrcMThsEa : byte
        {
            EventActiveFlagNone = 0,
            EventActiveFlagOneMore = 1,
        }
        /// <summary>
        /// Group 59 has seven getter-only fields. Each read is a separate transfer of the group.
        /// </summary>
        public TypeMThsSrcMThsEa MTHSSRCMTHSEA
        {
            get { return (TypeMThsSrcMThsEa)(byte)__GetValueUInt( 59, "value__m_ths_src_m_ths_ea"); }
        }
        public enum TypeMThsSrcMThsZhe : byte
        {
            ZHighEventFlagNotDetected = 0,
            ZHighEventFlagDetected = 1,
        }
        public TypeMThsSrcMThsZhe MTHSSRCMTHSZHE
        {
            get { return (TypeMThsSrcMThsZhe)(byte)__GetValueUInt( 59, "value__m_ths_src_m_ths_zhe"); }
        }
        public enum TypeMThsSrcMThsZhp : byte
        {
            ZHighEventPolarityFlagPositive = 0,
            ZHighEventPolarityFlagNegative = 1,
        }
        public TypeMThsSrcMThsZhp MTHSSRCMTHSZHP
        {
            get { return (TypeMThsSrcMThsZhp)(byte)__GetValueUInt( 59, "value__m_ths_src_m_ths_zhp"); }
        }
        public enum TypeMThsSrcMThsYhe : byte
        {
            YHighEventFlagNotDetected = 0,
            YHighEventFlagDetected = 1,
        }
        public TypeMThsSrcMThsYhe MTHSSRCMTHSYHE
        {
            get { return (TypeMThsSrcMThsYhe)(byte)__GetValueUInt( 59, "value__m_ths_src_m_ths_yhe"); }
        }
        public enum TypeMThsSrcMThsYhp : byte
        {
            YHighEventPolarityFlagPositive = 0,
            YHighEventPolarityFlagNegative = 1,
        }
        public TypeMThsSrcMThsYhp MTHSSRCMTHSYHP
        {
            get { return (TypeMThsSrcMThsYhp)(byte)__GetValueUInt( 59, "value__m_ths_src_m_ths_yhp"); }
        }
        public enum TypeMThsSrcMThsXhe : byte
        {
            XHighEventFlagNotDetected = 0,
            XHighEventFlagDetected = 1,
        }
        public TypeMThsSrcMThsXhe MTHSSRCMTHSXHE
        {
            get { return (TypeMThsSrcMThsXhe)(byte)__GetValueUInt( 59, "value__m_ths_src_m_ths_xhe"); }
        }
        public enum TypeMThsSrcMThsXhp : byte
        {
            XHighEventPolarityFlagPositive = 0,
            XHighEventPolarityFlagNegative = 1,
        }
        public TypeMThsSrcMThsXhp MTHSSRCMTHSXHP
        {
            get { return (TypeMThsSrcMThsXhp)(byte)__GetValueUInt( 59, "value__m_ths_src_m_ths_xhp"); }
        }
        /// <summary>
        /// Code 0 is the cleared member here. The setter passes the member's number as it is.
        /// </summary>
        public enum TypeMThsXMThsDbcntm : byte
        {
            DebounceCounterCleared = 0,
            DebounceCounterDecremented = 1,
        }
        /// <summary>
        /// Shares index 60 with MTHSXMTHSX. Setting the mode resends the scaled threshold held in
        /// the buffer.
        /// </summary>
        public TypeMThsXMThsDbcntm MTHSXMTHSDBCNTM
        {
            get { return (TypeMThsXMThsDbcntm)(byte)__GetValueUInt( 60, "value__m_ths_x_m_ths_dbcntm"); }
            set { __SetValueUInt( 60, "value__m_ths_x_m_ths_dbcntm", (UInt32)value); }
        }
        public Double MTHSXMTHSX
        {
            get { Int32 wd_val = __GetValueInt( 60, "value__m_ths_x_m_ths_x"); return wd_val / 10.0; }
            // Scaled by 10 with truncation: setting 3.49 stores 34, which reads back as 3.4. This
            // field shares group 60 with the debounce mode field.
            set { __SetValueInt( 60, "value__m_ths_x_m_ths_x", (Int32)(value * 10)); }
        }
        /// <summary>
        /// Signed scaling on own index 61. Setting -0.35 stores -3, after truncation toward zero,
        /// and reads back as -0.3.
        /// </summary>
        public Double MTHSY
        {
            get { Int32 wd_val = __GetValueInt( 61, "value__m_ths_y"); return wd_val / 10.0; }
            set { __SetValueInt( 61, "value__m_ths_y", (Int32)(value * 10)); }
        }
        /// <summary>
        /// Own index 62. Setting 0.05 stores 0, because the product is below 1, so small values
        /// vanish.
        /// </summary>
        public Double MTHSZ
        {
            get { Int32 wd_val = __GetValueInt( 62, "value__m_ths_z"); return wd_val / 10.0; }
            set { __SetValueInt( 62, "value__m_ths_z", (Int32)(value * 10)); }
        }
        /// <summary>
        /// Sole property on index 63. A plain byte with no scaling.
        /// </summary>
        public byte MTHSCOUNT
        {
            get { return (byte)__GetValueUInt( 63, "value__m_ths_count"); }
            set { __SetValueUInt( 63, "value__m_ths_count", value); }
        }
        public enum TypeMCtrlReg1MAcal : byte
        {
            MagneticHardIronOffsetAutoCalibrationDisabled = 0,
            MagneticHardIronOffsetAutoCalibrationEnabled = 1,
        }
        /// <summary>
        /// Index 64 holds five properties: MACAL, MRST, MOST, MOS and MHMS. Each set sends all five
        /// from the buffer.
        /// </summary>
        public TypeMCtrlReg1MAcal MCTRLREG1MACAL
        {
            get { return (TypeMCtrlReg1MAcal)(byte)__GetValueUInt( 64, "value__m_ctrl_reg1_m_acal"); }
            set { __SetValueUInt( 64, "value__m_ctrl_reg1_m_acal", (UInt32)value); }
        }
        public enum TypeMCtrlReg1MRst : byte
        {
            OneShotMagneticResetDisabled = 0,
            OneShotMagneticResetEnabled = 1,
        }
        public TypeMCtrlReg1MRst MCTRLREG1MRST
        {
            get { return (TypeMCtrlReg1MRst)(byte)__GetValueUInt( 64, "value__m_ctrl_reg1_m_rst"); }
            // Sends all of group 64, including the other fields of that group held in this
            // object's buffer.
            set { __SetValueUInt( 64, "value__m_ctrl_reg1_m_rst", (UInt32)value); }
        }
        public enum TypeMCtrlReg1MOst : byte
        {
            OneShotTriggeredMagneticMeasurementModeDisabled = 0,
            OneShotTriggeredMagneticMeasurementModeEnabled = 1,
        }
        /// <summary>
        /// After code 1 is set here, it stays in the transmit buffer and goes out again with any
        /// later index 64 set, until this property is set to code 0.
        /// </summary>
        public TypeMCtrlReg1MOst MCTRLREG1MOST
        {
            get { return (TypeMCtrlReg1MOst)(byte)__GetValueUInt( 64, "value__m_ctrl_reg1_m_ost"); }
            set { __SetValueUInt( 64, "value__m_ctrl_reg1_m_ost", (UInt32)value); }
        }
        /// <summary>
        /// A plain byte in group 64, passed to set_DataAsUInt without a range check.
        /// </summary>
        public byte MCTRLREG1MOS
        {
            get { return (byte)__GetValueUInt( 64, "value__m_ctrl_reg1_m_os"); }
            set { __SetValueUInt( 64, "value__m_ctrl_reg1_m_os", value); }
        }
        /// <summary>
        /// Three named codes 0..2. A raw 3 reads as an unnamed value.
        /// </summary>
        public enum TypeMCtrlReg1MHms : byte
        {
            AccelerometerSensorActive = 0,
            MagnetometerSensorActive = 1,
            AccelerometerMagnetometerSensorsActive = 2,
        }
        public TypeMCtrlReg1MHms MCTRLREG1MHMS
        {
            get { return (TypeMCtrlReg1MHms)(byte)__GetValueUInt( 64, "value__m_ctrl_reg1_m_hms"); }
            set { __SetValueUInt( 64, "value__m_ctrl_reg1_m_hms", (UInt32)value); }
        }
        /// <summary>
        /// Index 65 holds five properties: HYBAUTOINCMODE, MAXMINDIS, MAXMINDISTHS, MAXMINRST and
        /// MAXMINCNT.
        /// </summary>
        public byte MCTRLREG2HYBAUTOINCMODE
        {
            get { return (byte)__GetValueUInt( 65, "value__m_ctrl_reg2_hyb_autoinc_mode"); }
            set { __SetValueUInt( 65, "value__m_ctrl_reg2_hyb_autoinc_mode", value); }
        }
        /// <summary>
        /// Code 1 is the disabled state here, and code 0 the enabled one.
        /// </summary>
        public enum TypeMCtrlReg2MMaxminDis : byte
        {
            MagneticMeasurementMaxMinDetectionEnabled = 0,
            MagneticMeasurementMaxMinDetectionDisabled = 1,
        }
        public TypeMCtrlReg2MMaxminDis MCTRLREG2MMAXMINDIS
        {
            get { return (TypeMCtrlReg2MMaxminDis)(byte)__GetValueUInt( 65, "value__m_ctrl_reg2_m_maxmin_dis"); }
            set { __SetValueUInt( 65, "value__m_ctrl_reg2_m_maxmin_dis", (UInt32)value); }
        }
        public enum TypeMCtrlReg2MMaxminDisThs : byte
        {
            MagneticThresholdEventTriggerNoImpactToMinMax = 0,
            MagneticThresholdEventTriggerImpactToMinMax = 1,
        }
        public TypeMCtrlReg2MMaxminDisThs MCTRLREG2MMAXMINDISTHS
        {
            get { return (TypeMCtrlReg2MMaxminDisThs)(byte)__GetValueUInt( 65, "value__m_ctrl_reg2_m_maxmin_dis_ths"); }
            set { __SetValueUInt( 65, "value__m_ctrl_reg2_m_maxmin_dis_ths", (UInt32)value); }
        }
        public enum TypeMCtrlReg2MMaxminRst : byte
        {
            MagneticMeasurementMaxMinDetectionNoReset = 0,
            MagneticMeasurementMaxMinDetectionReset = 1,
        }
        public TypeMCtrlReg2MMaxminRst MCTRLREG2MMAXMINRST
        {
            get { return (TypeMCtrlReg2MMaxminRst)(byte)__GetValueUInt( 65, "value__m_ctrl_reg2_m_maxmin_rst"); }
            // Sends all of group 65 with the other fields as held in this object's buffer.
            set { __SetValueUInt( 65, "value__m_ctrl_reg2_m_maxmin_rst", (UInt32)value); }
        }
        /// <summary>
        /// Four codes 0..3, where code 3 is the disabled member.
        /// </summary>
        public enum TypeMCtrlReg2MMaxminCnt : byte
        {
            MagneticSensorResetFrequencyBeginningOfEachODRCycle = 0,
            MagneticSensorResetFrequencyEvery16ODRCycles = 1,
            MagneticSensorResetFrequencyEvery512ODRCycles = 2,
            MagneticSensorResetFrequencyDisabled = 3,
        }
        public TypeMCtrlReg2MMaxminCnt MCTRLREG2MMAXMINCNT
        {
            get { return (TypeMCtrlReg2MMaxminCnt)(byte)__GetValueUInt( 65, "value__m_ctrl_reg2_m_maxmin_cnt"); }
            set { __SetValueUInt( 65, "value__m_ctrl_reg2_m_maxmin_cnt", (UInt32)value); }
        }
        public enum TypeMCtrlReg3MRaw : byte
        {
            MagneticMeasurementRAWModeDisabled = 0,
            MagneticMeasurementRAWModeEnabled = 1,
        }
        /// <summary>
        /// Index 66 holds five properties: MRAW, MASLPOS, MTHSXYZUPDATE, MSTZ and MSTXY.
        /// </summary>
        public TypeMCtrlReg3MRaw MCTRLREG3MRAW
        {
            get { return (TypeMCtrlReg3MRaw)(byte)__GetValueUInt( 66, "value__m_ctrl_reg3_m_raw"); }
            set { __SetValueUInt( 66, "value__m_ctrl_reg3_m_raw", (UInt32)value); }
        }
        public byte MCTRLREG3MASLPOS
        {
            get { return (byte)__GetValueUInt( 66, "value__m_ctrl_reg3_m_aslp_os"); }
            set { __SetValueUInt( 66, "value__m_ctrl_reg3_m_aslp_os", value); }
        }
        public enum TypeMCtrlReg3MThsXyzUpdate : byte
        {
            UpdateXYZReference = 0,
            UpdateOnlyReferenceTriggeringDetectionEvent = 1,
        }
        public TypeMCtrlReg3MThsXyzUpdate MCTRLREG3MTHSXYZUPDATE
        {
            get { return (TypeMCtrlReg3MThsXyzUpdate)(byte)__GetValueUInt( 66, "value__m_ctrl_reg3_m_ths_xyz_update"); }
            set { __SetValueUInt( 66, "value__m_ctrl_reg3_m_ths_xyz_update", (UInt32)value); }
        }
        public enum TypeMCtrlReg3MStZ : byte
        {
            ZAxisMagneticSelfTestDisabled = 0,
            ZAxisMagneticSelfTestEnabled = 1,
        }
        /// <summary>
        /// A code set here stays in the group 66 buffer and is resent by every later set to that
        /// index.
        /// </summary>
        public TypeMCtrlReg3MStZ MCTRLREG3MSTZ
        {
            get { return (TypeMCtrlReg3MStZ)(byte)__GetValueUInt( 66, "value__m_ctrl_reg3_m_st_z"); }
            set { __SetValueUInt( 66, "value__m_ctrl_reg3_m_st_z", (UInt32)value); }
        }
        public enum TypeMCtrlReg3MStXy : byte
        {
            XYAxisMagneticSelfTestDisabled = 0,
            XYAxisMagneticSelfTestEnabled = 1,
        }
        public TypeMCtrlReg3MStXy MCTRLREG3MSTXY
        {
            get { return (TypeMCtrlReg3MStXy)(byte)__GetValueUInt( 66, "value__m_ctrl_reg3_m_st_xy"); }
            set { __SetValueUInt( 66, "value__m_ctrl_reg3_m_st_xy", (UInt32)value); }
        }
        public enum TypeMIntSrcSrcMThs : byte
        {
            MagneticThresholdInterruptFlagNotDetected = 0,
            MagneticThresholdInterruptFlagDetected = 1,
        }
        /// <summary>
        /// Group 67 has three getter-only flags. Each read transfers the group.
        /// </summary>
        public TypeMIntSrcSrcMThs MINTSRCSRCMTHS
        {
            get { return (TypeMIntSrcSrcMThs)(byte)__GetValueUInt( 67, "value__m_int_src_src_m_ths"); }
        }
        public enum TypeMIntSrcSrcMVecm : byte
        {
            MagneticVectorMagnitudeInterruptFlagNotDetected = 0,
            MagneticVectorMagnitudeInterruptFlagDetected = 1,
        }
        public TypeMIntSrcSrcMVecm MINTSRCSRCMVECM
        {
            get { return (TypeMIntSrcSrcMVecm)(byte)__GetValueUInt( 67, "value__m_int_src_src_m_vecm"); }
        }
        public enum TypeMIntSrcSrcMDrdy : byte
        {
            MagneticDataReadyInterruptFlagNotDetected = 0,
            MagneticDataReadyInterruptFlagDetected = 1,
        }
        public TypeMIntSrcSrcMDrdy MINTSRCSRCMDRDY
        {
            get { return (TypeMIntSrcSrcMDrdy)(byte)__GetValueUInt( 67, "value__m_int_src_src_m_drdy"); }
        }
        public enum TypeAVecmCfgAVecmEle : byte
        {
            EventLatchDisabled = 0,
            EventLatchEnabled = 1,
        }
        /// <summary>
        /// Index 68 holds four properties: ELE, INITM, UPDM and EN.
        /// </summary>
        public TypeAVecmCfgAVecmEle AVECMCFGAVECMELE
        {
            get { return (TypeAVecmCfgAVecmEle)(byte)__GetValueUInt( 68, "value__a_vecm_cfg_a_vecm_ele"); }
            set { __SetValueUInt( 68, "value__a_vecm_cfg_a_vecm_ele", (UInt32)value); }
        }
        public enum TypeAVecmCfgAVecmInitm : byte
        {
            InitialReferenceValuesCurrentData = 0,
            InitialReferenceValuesFromAVECMINITXYZ = 1,
        }
        public TypeAVecmCfgAVecmInitm AVECMCFGAVECMINITM
        {
            get { return (TypeAVecmCfgAVecmInitm)(byte)__GetValueUInt( 68, "value__a_vecm_cfg_a_vecm_initm"); }
            set { __SetValueUInt( 68, "value__a_vecm_cfg_a_vecm_initm", (UInt32)value); }
        }
        public enum TypeAVecmCfgAVecmUpdm : byte
        {
            ReferenceValuesUpdated = 0,
            ReferenceValuesNotUpdated = 1,
        }
        public TypeAVecmCfgAVecmUpdm AVECMCFGAVECMUPDM
        {
            get { return (TypeAVecmCfgAVecmUpdm)(byte)__GetValueUInt( 68, "value__a_vecm_cfg_a_vecm_updm"); }
            set { __SetValueUInt( 68, "value__a_vecm_cfg_a_vecm_updm", (UInt32)value); }
        }
        public enum TypeAVecmCfgAVecmEn : byte
        {
            AccelerometerVectorMagnitudeDisabled = 0,
            AccelerometerVectorMagnitudeEnabled = 1,
        }
        public TypeAVecmCfgAVecmEn AVECMCFGAVECMEN
        {
            get { return (TypeAVecmCfgAVecmEn)(byte)__GetValueUInt( 68, "value__a_vecm_cfg_a_vecm_en"); }
            set { __SetValueUInt( 68, "value__a_vecm_cfg_a_vecm_en", (UInt32)value); }
        }
        public enum TypeAVecmThsAVecmDbcntm : byte
        {
            DebounceCounterDecremented = 0,
            DebounceCounterCleared = 1,
        }
        /// <summary>
        /// Shares index 69 with AVECMTHSAVECMTHS. Setting one resends the other as buffered.
        /// </summary>
        public TypeAVecmThsAVecmDbcntm AVECMTHSAVECMDBCNTM
        {
            get { return (TypeAVecmThsAVecmDbcntm)(byte)__GetValueUInt( 69, "value__a_vecm_ths_a_vecm_dbcntm"); }
            set { __SetValueUInt( 69, "value__a_vecm_ths_a_vecm_dbcntm", (UInt32)value); }
        }
        public UInt16 AVECMTHSAVECMTHS
        {
            // The cast keeps only the low 16 bits of the field value.
            get { return (UInt16)__GetValueUInt( 69, "value__a_vecm_ths_a_vecm_ths"); }
            // The UInt16 is widened to UInt32 without change, so 65535 is passed as 65535.
            set { __SetValueUInt( 69, "value__a_vecm_ths_a_vecm_ths", value); }
        }
        /// <summary>
        /// Sole property on index 70. The byte goes through unscaled.
        /// </summary>
        public byte AVECMCNT
        {
            get { return (byte)__GetValueUInt( 70, "value__a_vecm_cnt"); }
            set { __SetValueUInt( 70, "value__a_vecm_cnt", value); }
        }
        /// <summary>
        /// Setting widens the Int16 with its sign to Int32, so -1 is passed as -1. The getter
        /// narrows back, so a field value of 65535 reads as -1.
        /// </summary>
        public Int16 AVECMINITX
        {
            get { return (Int16)__GetValueInt( 71, "value__a_vecm_initx"); }
            set { __SetValueInt( 71, "value__a_vecm_initx", value); }
        }
        public Int16 AVECMINITY
        {
            get { return (Int16)__GetValueInt( 72, "value__a_vecm_inity"); }
            set { __SetValueInt( 72, "value__a_vecm_inity", value); }
        }
        public Int16 AVECMINITZ
        {
            get { return (Int16)__GetValueInt( 73, "value__a_vecm_initz"); }
            set { __SetValueInt( 73, "value__a_vecm_initz", value); }
        }
        public enum TypeMVecmCfgMVecmEle : byte
        {
            MagneticVectorMagnitudeEventLatchDisabled = 0,
            MagneticVectorMagnitudeEventLatchEnabled = 1,
        }
        /// <summary>
        /// Index 74 holds seven properties: ELE, INITM, UPDM, EN, WAKEEN, INTEN and INTCFG.
        /// </summary>
        public TypeMVecmCfgMVecmEle MVECMCFGMVECMELE
        {
            get { return (TypeMVecmCfgMVecmEle)(byte)__GetValueUInt( 74, "value__m_vecm_cfg_m_vecm_ele"); }
            set { __SetValueUInt( 74, "value__m_vecm_cfg_m_vecm_ele", (UInt32)value); }
        }
        public enum TypeMVecmCfgMVecmInitm : byte
        {
            MagneticVectorMagnitudeInitializationModeCurrentData = 0,
            MagneticVectorMagnitudeInitializationModeFromMVECMXYZINIT = 1,
        }
        public TypeMVecmCfgMVecmInitm MVECMCFGMVECMINITM
        {
            get { return (TypeMVecmCfgMVecmInitm)(byte)__GetValueUInt( 74, "value__m_vecm_cfg_m_vecm_initm"); }
            set { __SetValueUInt( 74, "value__m_vecm_cfg_m_vecm_initm", (UInt32)value); }
        }
        public enum TypeMVecmCfgMVecmUpdm : byte
        {
            MagneticVectorMagnitudeReferenceValueUpdateModeFromCurrentData = 0,
            MagneticVectorMagnitudeReferenceValueUpdateModeNotUpdated = 1,
        }
        public TypeMVecmCfgMVecmUpdm MVECMCFGMVECMUPDM
        {
            get { return (TypeMVecmCfgMVecmUpdm)(byte)__GetValueUInt( 74, "value__m_vecm_cfg_m_vecm_updm"); }
            set { __SetValueUInt( 74, "value__m_vecm_cfg_m_vecm_updm", (UInt32)value); }
        }
        public enum TypeMVecmCfgMVecmEn : byte
        {
            MagneticVectorMagnitudeDisabled = 0,
            MagneticVectorMagnitudeEnabled = 1,
        }
        public TypeMVecmCfgMVecmEn MVECMCFGMVECMEN
        {
            get { return (TypeMVecmCfgMVecmEn)(byte)__GetValueUInt( 74, "value__m_vecm_cfg_m_vecm_en"); }
            set { __SetValueUInt( 74, "value__m_vecm_cfg_m_vecm_en", (UInt32)value); }
        }
        public enum TypeMVecmCfgMVecmWakeEn : byte
        {
            MagneticVectorMagnitudeWakeDisabled = 0,
            MagneticVectorMagnitudeWakeEnabled = 1,
        }
        public TypeMVecmCfgMVecmWakeEn MVECMCFGMVECMWAKEEN
        {
            get { return (TypeMVecmCfgMVecmWakeEn)(byte)__GetValueUInt( 74, "value__m_vecm_cfg_m_vecm_wake_en"); }
            set { __SetValueUInt( 74, "value__m_vecm_cfg_m_vecm_wake_en", (UInt32)value); }
        }
        public enum TypeMVecmCfgMVecmIntEn : byte
        {
            MagneticVectorMagnitudeInterruptDisabled = 0,
            MagneticVectorMagnitudeInterruptEnabled = 1,
        }
        public TypeMVecmCfgMVecmIntEn MVECMCFGMVECMINTEN
        {
            get { return (TypeMVecmCfgMVecmIntEn)(byte)__GetValueUInt( 74, "value__m_vecm_cfg_m_vecm_int_en"); }
            set { __SetValueUInt( 74, "value__m_vecm_cfg_m_vecm_int_en", (UInt32)value); }
        }
        public enum TypeMVecmCfgMVecmIntCfg : byte
        {
            MagneticVectorMagnitudeInterruptOutputINT2 = 0,
            MagneticVectorMagnitudeInterruptOutputINT1 = 1,
        }
        public TypeMVecmCfgMVecmIntCfg MVECMCFGMVECMINTCFG
        {
            get { return (TypeMVecmCfgMVecmIntCfg)(byte)__GetValueUInt( 74, "value__m_vecm_cfg_m_vecm_int_cfg"); }
            set { __SetValueUInt( 74, "value__m_vecm_cfg_m_vecm_int_cfg", (UInt32)value); }
        }
        /// <summary>
        /// A plain byte, while the other debounce mode properties use enums. It shares index 75
        /// with MVECMTHSMVECMTHS.
        /// </summary>
        public byte MVECMTHSMVECMDBCNTM
        {
            get { return (byte)__GetValueUInt( 75, "value__m_vecm_ths_m_vecm_dbcntm"); }
            set { __SetValueUInt( 75, "value__m_vecm_ths_m_vecm_dbcntm", value); }
        }
        public Double MVECMTHSMVECMTHS
        {
            // Unsigned raw value divided by 10: raw 250 reads as 25.0.
            get { UInt32 wd_val = __GetValueUInt( 75, "value__m_vecm_ths_m_vecm_ths"); return wd_val / 10.0; }
            // The product is cast to unsigned. Setting 12.37 stores 123, which reads back as 12.3.
            set { __SetValueUInt( 75, "value__m_vecm_ths_m_vecm_ths", (UInt32)(value * 10)); }
        }
        /// <summary>
        /// Sole property on index 76. The byte is sent unscaled.
        /// </summary>
        public byte MVECMCNT
        {
            get { return (byte)__GetValueUInt( 76, "value__m_vecm_cnt"); }
            set { __SetValueUInt( 76, "value__m_vecm_cnt", value); }
        }
        /// <summary>
        /// Same signed Int16 handling as AVECMINITX, on own index 77.
        /// </summary>
        public Int16 MVECMINITX
        {
            get { return (Int16)__GetValueInt( 77, "value__m_vecm_initx"); }
            set { __SetValueInt( 77, "value__m_vecm_initx", value); }
        }
        public Int16 MVECMINITY
        {
            get { return (Int16)__GetValueInt( 78, "value__m_vecm_inity"); }
            set { __SetValueInt( 78, "value__m_vecm_inity", value); }
        }
        public Int16 MVECMINITZ
        {
            get { return (Int16)__GetValueInt( 79, "value__m_vecm_initz"); }
            set { __SetValueInt( 79, "value__m_vecm_initz", value); }
        }
        /// <summary>
        /// A byte field sharing index 80 with AFFMTTHSXAFFMTTHSX.
        /// </summary>
        public byte AFFMTTHSXAFFMTTHSXYZEN
        {
            get { return (byte)__GetValueUInt( 80, "value__a_ffmt_ths_x_a_ffmt_ths_xyz_en"); }
            // Shares group 80 with AFFMTTHSXAFFMTTHSX, so setting either one sends both from this
            // object's buffer.
            set { __SetValueUInt( 80, "value__a_ffmt_ths_x_a_ffmt_ths_xyz_en", value); }
        }
        /// <summary>
        /// The getter keeps the low 16 bits of the field, so a field value of 65536 reads as 0.
        /// </summary>
        public UInt16 AFFMTTHSXAFFMTTHSX
        {
            get { return (UInt16)__GetValueUInt( 80, "value__a_ffmt_ths_x_a_ffmt_ths_x"); }
            set { __SetValueUInt( 80, "value__a_ffmt_ths_x_a_ffmt_ths_x", value); }
        }
        /// <summary>
        /// Own index 81. The UInt16 is passed widened and unchanged.
        /// </summary>
        public UInt16 AFFMTTHSY
        {
            get { return (UInt16)__GetValueUInt( 81, "value__a_ffmt_ths_y"); }
            set { __SetValueUInt( 81, "value__a_ffmt_ths_y", value); }
        }
        /// <summary>
        /// Own index 82, the last slot of the arrays built in __Init.
        /// </summary>
        public UInt16 AFFMTTHSZ
        {
            get { return (UInt16)__GetValueUInt( 82, "value__a_ffmt_ths_z"); }
            set { __SetValueUInt( 82, "value__a_ffmt_ths_z", value); }
        }
        /// <summary>
        /// initializes all Value_Group-MSGs []
        /// </summary>
        /// <param name="value_groups">all value_groups from master</param>
        /// <param name="idx">index of MSGs []</param>
        /// <param name="id">Wert-Gruppe-Name des Wert-Gruppen-Objektes</param>
        private void __InitMsgs( DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // The group id must exist in the loaded dorlenex file. If it is missing, construction fails
            // here, before any bus traffic, and no partly built object is returned.
            int wd_idx = value_groups.FindIndexById( id);
                // Only -1 counts as missing, and any other result is used directly as an index.
                // The plain Exception type means a caller can only catch it as Exception.
                if( wd_idx == -1)
                    throw new Exception( "This class has been created using an other version of the DORLENEX file.");
            // Each value group gets its own transmit message, so a setter changes only this
            // object's buffer for the group. When that buffer is sent, the whole group goes out as
            // the buffer holds it: other fields keep their defaults or whatever was last set here,
            // not what was last read from the device.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx( m_i2c_addr, value_groups[wd_idx]);
            // With process_call false, reads go through a separate receive message. Reading a
            // group from the device therefore never changes what the next write of that group will
            // send.
            if( !process_call)
            {
                // The receive message is built from the same value group and address as the
                // transmit message. Only the buffer differs.
                m_msgs_rx[idx] = new DorlenexMasterMessageRx( m_i2c_addr, value_groups[wd_idx]);
            }
            else
            {
                // With process_call true, reads and writes share one message object. A read then
                // overwrites the data that later writes of the group will send. No call in __Init
                // passes true.
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }
        /// <summary>
        /// initializes all Value_Group-MSGs []
        /// </summary>
        private void __Init()
        {
            // Value groups are looked up by this device's address. This only works after the
            // constructor has called SetDorlenexFile for that same address.
            DorlenexMaster.ValueGroups value_groups =  m_dorlenex_master.GetValueGroups( m_i2c_addr);
            // All three arrays have 83 slots, one per __InitMsgs call below. Every property index
            // must stay in 0..82 and point at the slot whose group holds its value id. Adding a
            // group means raising all three sizes and adding one call with the next free index.
            m_msgs_tx = new DorlenexMasterMessageTx[83];
            // A slot left unassigned would stay null, and a getter or setter on it would throw.
            // Every index 0..82 is filled below.
            m_msgs_rx = new DorlenexMasterMessage[83];
            // Holds one pending flag per group. It starts all false, so Flush sends nothing until
            // a setter runs while AutoFlush is false.
            m_tx_flush_needed = new Boolean[83];
            //Group-Message-Buffers----------------------------------
            __InitMsgs( value_groups, 0, "value__status", false);
            // The index in each call is the slot used by the properties reading this group.
            // Several properties share one index because their fields live in the same group. For
            // example, index 5 serves all five trigger configuration fields.
            __InitMsgs( value_groups, 1, "value__out_x", false);
            __InitMsgs( value_groups, 2, "value__out_y", false);
            __InitMsgs( value_groups, 3, "value__out_z", false);
            // Index 4 is found through the mode field id. FSETUPFWMRK uses the same index with a
            // different field id within the same messages.
            __InitMsgs( value_groups, 4, "value__f_setup_f_mode", false);
            __InitMsgs( value_groups, 5, "value__trig_cfg_trig_trans", false);
            __InitMsgs( value_groups, 6, "value__sysmod_fgerr", false);
            __InitMsgs( value_groups, 7, "value__int_source_src_aslp", false);
            __InitMsgs( value_groups, 8, "value__who_am_i", false);
            __InitMsgs( value_groups, 9, "value__xyz_data_cfg_hpf_out", false);
            __InitMsgs( value_groups, 10, "value__hp_filter_cutoff_pulse_hpf_byp", false);
            __InitMsgs( value_groups, 11, "value__pl_status_newlp", false);
            __InitMsgs( value_groups, 12, "value__pl_cfg_dbcntm", false);
            __InitMsgs( value_groups, 13, "value__pl_count_dbnce", false);
            __InitMsgs( value_groups, 14, "value__pl_bf_zcomp_bkfr", false);
            __InitMsgs( value_groups, 15, "value__pl_ths_reg_pl_ths", false);
            __InitMsgs( value_groups, 16, "value__a_ffmt_cfg_a_ffmt_ele", false);
            __InitMsgs( value_groups, 17, "value__a_ffmt_src_a_ffmt_ea", false);
            __InitMsgs( value_groups, 18, "value__a_ffmt_ths_a_ffmt_dbcntm", false);
            __InitMsgs( value_groups, 19, "value__a_ffmt_count", false);
            __InitMsgs( value_groups, 20, "value__transient_cfg_tran_ele", false);
            __InitMsgs( value_groups, 21, "value__transient_src_tran_ea", false);
            __InitMsgs( value_groups, 22, "value__transient_ths_tr_dbcntm", false);
            __InitMsgs( value_groups, 23, "value__transient_count", false);
            __InitMsgs( value_groups, 24, "value__pulse_cfg_pls_dpa", false);
            __InitMsgs( value_groups, 25, "value__pulse_src_pls_src_ea", false);
            __InitMsgs( value_groups, 26, "value__pulse_thsx", false);
            __InitMsgs( value_groups, 27, "value__pulse_thsy", false);
            __InitMsgs( value_groups, 28, "value__pulse_thsz", false);
            __InitMsgs( value_groups, 29, "value__pulse_tmlt", false);
            __InitMsgs( value_groups, 30, "value__pulse_ltcy", false);
            __InitMsgs( value_groups, 31, "value__pulse_wind", false);
            __InitMsgs( value_groups, 32, "value__aslp_count", false);
            __InitMsgs( value_groups, 33, "value__ctrl_reg1_aslp_rate", false);
            __InitMsgs( value_groups, 34, "value__ctrl_reg2_st", false);
            __InitMsgs( value_groups, 35, "value__ctrl_reg3_fifo_gate", false);
            __InitMsgs( value_groups, 36, "value__ctrl_reg4_int_en_aslp", false);
            __InitMsgs( value_groups, 37, "value__ctrl_reg5_int_cfg_aslp", false);
            // The three accelerometer offsets each get their own group at indices 38, 39 and 40.
            __InitMsgs( value_groups, 38, "value__off_x", false);
            __InitMsgs( value_groups, 39, "value__off_y", false);
            __InitMsgs( value_groups, 40, "value__off_z", false);
            __InitMsgs( value_groups, 41, "value__m_dr_status_zyxow", false);
            __InitMsgs( value_groups, 42, "value__m_out_x", false);
            __InitMsgs( value_groups, 43, "value__m_out_y", false);
            __InitMsgs( value_groups, 44, "value__m_out_z", false);
            __InitMsgs( value_groups, 45, "value__cmp_x", false);
            __InitMsgs( value_groups, 46, "value__cmp_y", false);
            __InitMsgs( value_groups, 47, "value__cmp_z", false);
            __InitMsgs( value_groups, 48, "value__m_off_x", false);
            __InitMsgs( value_groups, 49, "value__m_off_y", false);
            __InitMsgs( value_groups, 50, "value__m_off_z", false);
            __InitMsgs( value_groups, 51, "value__max_x", false);
            __InitMsgs( value_groups, 52, "value__max_y", false);
            __InitMsgs( value_groups, 53, "value__max_z", false);
            __InitMsgs( value_groups, 54, "value__min_x", false);
            __InitMsgs( value_groups, 55, "value__min_y", false);
            __InitMsgs( value_groups, 56, "value__min_z", false);
            __InitMsgs( value_groups, 57, "value__temp", false);
            __InitMsgs( value_groups, 58, "value__m_ths_cfg_m_ths_ele", false);
            __InitMsgs( value_groups, 59, "value__m_ths_src_m_ths_ea", false);
            // Index 60 is found through the debounce id, while MTHSXMTHSX reads and writes a
            // different field of the same messages.
            __InitMsgs( value_groups, 60, "value__m_ths_x_m_ths_dbcntm", false);
            __InitMsgs( value_groups, 61, "value__m_ths_y", false);
            __InitMsgs( value_groups, 62, "value__m_ths_z", false);
            __InitMsgs( value_groups, 63, "value__m_ths_count", false);
            __InitMsgs( value_groups, 64, "value__m_ctrl_reg1_m_acal", false);
            __InitMsgs( value_groups, 65, "value__m_ctrl_reg2_hyb_autoinc_mode", false);
            __InitMsgs( value_groups, 66, "value__m_ctrl_reg3_m_raw", false);
            __InitMsgs( value_groups, 67, "value__m_int_src_src_m_ths", false);
            __InitMsgs( value_groups, 68, "value__a_vecm_cfg_a_vecm_ele", false);
            __InitMsgs( value_groups, 69, "value__a_vecm_ths_a_vecm_dbcntm", false);
            __InitMsgs( value_groups, 70, "value__a_vecm_cnt", false);
            __InitMsgs( value_groups, 71, "value__a_vecm_initx", false);
            __InitMsgs( value_groups, 72, "value__a_vecm_inity", false);
            __InitMsgs( value_groups, 73, "value__a_vecm_initz", false);
            __InitMsgs( value_groups, 74, "value__m_vecm_cfg_m_vecm_ele", false);
            __InitMsgs( value_groups, 75, "value__m_vecm_ths_m_vecm_dbcntm", false);
            __InitMsgs( value_groups, 76, "value__m_vecm_cnt", false);
            __InitMsgs( value_groups, 77, "value__m_vecm_initx", false);
            __InitMsgs( value_groups, 78, "value__m_vecm_inity", false);
            __InitMsgs( value_groups, 79, "value__m_vecm_initz", false);
            __InitMsgs( value_groups, 80, "value__a_ffmt_ths_x_a_ffmt_ths_xyz_en", false);
            __InitMsgs( value_groups, 81, "value__a_ffmt_ths_y", false);
            // The last index, 82, fits the array size of 83. A new group would take index 83 and
            // need larger arrays.
            __InitMsgs( value_groups, 82, "value__a_ffmt_ths_z", false);
            //--------------------------------------------------------
            //set default-values
            foreach( DorlenexMasterMessageTx tx_msg in m_msgs_tx)
                tx_msg.SetDefaultData();
        }
        /// <summary>
        /// checks if transmit should be performed auto matically or not (flush())
        /// </summary>
        /// <param name="idx">index of tx-message</param>
        private void __TransferDataTx( int idx ) 
        {
            // With auto flush on, every setter sends its whole group at once, so setting three
            // fields of one group costs three transfers. With it off, only a flag is set, and
            // repeated sets to the same group collapse into one transfer at Flush.
            if( m_tx_auto_flush )
                m_dorlenex_master.TransferData( m_msgs_tx[idx]);
            else
                m_tx_flush_needed[idx] = true;
        }
        //read and write access----------------------------------------------------------
        /// <summary>
        /// reads a Group-Wert
        /// </summary>
        /// <param name="idx">the Group-Msg-index</param>
        /// <param name="id">the Wert</param>
        /// <returns>the read value</returns>
        private UInt32 __GetValueUInt( int idx, string id)
        {
            // Every getter does a fresh bus read of the whole group. Reading three fields of the
            // same group costs three transfers, and the values may come from different samples.
            m_dorlenex_master.TransferData( m_msgs_rx[idx]);
            // The field is pulled from the receive buffer just filled. Pending writes that have
            // not been flushed are not on the device yet, so a getter does not return them.
            return m_msgs_rx[idx].get_DataAsUInt( id);
        }
        /// <summary>
        /// writes a Group-Wert
        /// </summary>
        /// <param name="idx">the Group-Msg-index</param>
        /// <param name="id">the Wert</param>
        /// <param name="value">the TX-Value</param>
        private void __SetValueUInt( int idx, string id, UInt32 value)
        {
            // Edits only the transmit buffer. Nothing reaches the device until __TransferDataTx
            // sends it now or Flush sends it later.
            m_msgs_tx[idx].set_DataAsUInt( id, value);
            // The buffer is changed before the transfer decision. A held-back write is therefore
            // already in place when Flush later sends this index.
            __TransferDataTx( idx);
        }
        /// <summary>
        /// reads a Group-Wert
        /// </summary>
        /// <param name="idx">the Group-Msg-index</param>
        /// <param name="id">the Wert</param>
        /// <returns>the read value</returns>
        private Int32 __GetValueInt( int idx, string id) 
        {
            // The same fresh transfer as the unsigned getter, through the same receive message.
            // Signed and unsigned getters on one index share that buffer.
            m_dorlenex_master.TransferData( m_msgs_rx[idx]);
            // Gives the signed reading of the field. Properties then narrow or scale it, for
            // example MOUTX divides it by 10.0.
            return m_msgs_rx[idx].get_DataAsInt( id);
        }
        /// <summary>
        /// writes a Group-Wert
        /// </summary>
        /// <param name="idx">the Group-Msg-index</param>
        /// <param name="id">the Wert</param>
        /// <param name="value">the TX-Value</param>
        private void __SetValueInt( int idx, string id, Int32 value) 
        {
            // Callers pass values already widened to Int32, such as an sbyte, an Int16 or a scaled
            // and truncated double.
            m_msgs_tx[idx].set_DataAsInt( id, value);
            // Same rule as the unsigned setter: change the buffer first, then send now or mark the
            // group for Flush.
            __TransferDataTx( idx);
        }
        /// <summary>
        /// flushes all tx-messages that are not transmitted yet. The dorlenex-file should be set
        /// to 'no auto flush' mode.
        /// </summary>
        public void Flush()
        {
            // Groups are sent in ascending index order, not in the order the setters were called.
            // If the device needs one register written before another, send them separately with
            // auto flush on, or flush between them.
            for( int i=0; i<m_tx_flush_needed.Length; i++)
            {
                // Every index is checked, including read-only groups whose flags are never raised,
                // so each pass makes 83 checks.
                if( m_tx_flush_needed[i])
                {
                    // If this transfer throws, the flag stays set. The group and every later
                    // pending group stay queued for the next Flush.
                    m_dorlenex_master.TransferData( m_msgs_tx[i]);
                    // The flag is cleared only after its group was sent. Calling Flush again with
                    // nothing pending does no transfers.
                    m_tx_flush_needed[i] = false;
                }
            }
        }
        /// <summary>
        /// gets or sets the value for the auto tx flush
        /// </summary>
        public bool AutoFlush
        {
            // Reports the stored mode only. It does not show whether any groups are still pending.
            get { return m_tx_auto_flush; }
            // Setting true when it is already true still calls Flush, which sends only groups that
            // are still flagged.
            set
            {
                // The new mode is stored before flushing, so a setter called afterwards follows
                // the new mode.
                m_tx_auto_flush = value;
                // Turning auto flush on sends everything still held back, so no write stays
                // pending once writes go out directly. Turning it off sends nothing.
                if( m_tx_auto_flush)
                    Flush(); //transmits all data that is still not sent 
            }
        }
    }
}

/*
 * Exposes the named values of an I2C device as typed C# properties. Each value moves through a
 * DorlenexMaster, built from a map that ties the device address to the file adxl343.dorlenex in a
 * directory the caller supplies. The constructor builds that map and master, then __Init looks up
 * 27 value groups and creates one transmit and one receive message for each, indexed 0 to 26.
 * Every getter passes its group's receive message to TransferData and extracts one named field,
 * then scales or casts it to the public type. Every setter writes one named field into the group's
 * transmit message and either transfers it at once or, with AutoFlush false, marks the index for a
 * later Flush.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.AnalogDevices
{
    /// <summary>
    /// Each object keeps its own message state for the single address given to its constructor. The
    /// three arrays below are all sized 27 and share one index space with the property table: index
    /// n always refers to the same value group in m_msgs_tx, m_msgs_rx and m_tx_flush_needed.
    /// </summary>
    public class Adxl343
    {
        /// <summary>
        /// Set once in the constructor. It receives the caller's directory and binds m_i2c_addr to
        /// the file name adxl343.dorlenex before the master is created from it.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;

        /// <summary>
        /// Carries every transfer in this class: getters hand it receive messages, setters and
        /// Flush hand it transmit messages, and __Init asks it for the value groups of m_i2c_addr.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;

        /// <summary>
        /// Stored before __Init runs, because __Init and __InitMsgs read it to fetch the value
        /// groups and to address each new message.
        /// </summary>
        private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;

        /// <summary>
        /// Transmit messages, one per group index 0 to 26. Setters write fields into these, and
        /// each message keeps every value set into it, starting from SetDefaultData, since nothing
        /// in this class copies read data into it.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;

        /// <summary>
        /// Receive messages used by getters. They are typed as the common DorlenexMasterMessage so
        /// that an index can hold either a separate receive message or the very object stored in
        /// m_msgs_tx, as __InitMsgs chooses.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;

        /// <summary>
        /// The constructor sets this true. When true, each setter transfers immediately; when
        /// false, setters only mark m_tx_flush_needed. Turning the AutoFlush property back on calls
        /// Flush, so pending writes go out at that moment.
        /// </summary>
        private bool m_tx_auto_flush;

        /// <summary>
        /// One dirty flag per transmit message. __TransferDataTx sets an entry only while auto
        /// flush is off, and Flush clears it after sending, so ten sets on one group between
        /// flushes still cost one transfer.
        /// </summary>
        private bool[] m_tx_flush_needed;

        /// <summary>
        /// Constructor
        /// </summary>
        public Adxl343(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
        {
            // The map is filled in full before it is passed to the master.
            m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
            // Adds the caller's directory to the map's directory list; the file name bound next
            // carries no path.
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // Binds this address to the fixed file name. __Init later asks the master for the
            // value groups of this same address.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "adxl343.dorlenex");
            // Created only after the map is complete. It is the one object the rest of the class
            // transfers through.
            m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
            // Must be stored before __Init, which passes it to GetValueGroups and to every message
            // constructor.
            m_i2c_addr = i2c_addr;
            // Auto flush starts on, so a new object writes through on each set until AutoFlush is
            // switched off.
            m_tx_auto_flush = true;
            // Runs last because it needs both m_dorlenex_master and m_i2c_addr. If a group id is
            // missing it throws, and the constructor fails with that exception.
            this.__Init();
        }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value DeviceID
        /// </summary>
        public byte DeviceID { get { return (byte)__GetValueUInt(0, "value__device_id"); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value ThreshTap
        /// Unit <see cref="mg"/>
        /// Factor 0.016
        /// </summary>
        public double ThreshTap { get { return (double)__GetValueUInt(1, "value__thresh_tap") / 0.016; } set { __SetValueUInt(1, "value__thresh_tap", (uint)((value) * 0.016)); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value OFSX
        /// Unit <see cref="mg"/>
        /// Factor 0.06410256
        /// </summary>
        public double OFSX { get { return (double)__GetValueInt(2, "value__ofsx") / 0.06410256; } set { __SetValueInt(2, "value__ofsx", (int)((value) * 0.06410256)); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value OFSY
        /// Unit <see cref="mg"/>
        /// Factor 0.06410256
        /// </summary>
        public double OFSY { get { return (double)__GetValueInt(3, "value__ofsy") / 0.06410256; } set { __SetValueInt(3, "value__ofsy", (int)((value) * 0.06410256)); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value OFSZ
        /// Unit <see cref="mg"/>
        /// Factor 0.06410256
        /// </summary>
        public double OFSZ { get { return (double)__GetValueInt(4, "value__ofsz") / 0.06410256; } set { __SetValueInt(4, "value__ofsz", (int)((value) * 0.06410256)); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value DUR
        /// Unit <see cref="us"/>
        /// Factor 0.0016
        /// </summary>
        public double DUR { get { return (double)__GetValueUInt(5, "value__dur") / 0.0016; } set { __SetValueUInt(5, "value__dur", (uint)((value) * 0.0016)); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value Latent
        /// Unit <see cref="ms"/>
        /// Factor 0.8
        /// </summary>
        public double Latent { get { return (double)__GetValueUInt(6, "value__latent") / 0.8; } set { __SetValueUInt(6, "value__latent", (uint)((value) * 0.8)); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value Window
        /// Unit <see cref="ms"/>
        /// Factor 0.8
        /// </summary>
        public double Window { get { return (double)__GetValueUInt(7, "value__window") / 0.8; } set { __SetValueUInt(7, "value__window", (uint)((value) * 0.8)); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value ThreshAct
        /// Unit <see cref="mg"/>
        /// Factor 0.016
        /// </summary>
        public double ThreshAct { get { return (double)__GetValueUInt(8, "value__thresh_act") / 0.016; } set { __SetValueUInt(8, "value__thresh_act", (uint)((value) * 0.016)); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value ThreshInact
        /// Unit <see cref="mg"/>
        /// Factor 0.016
        /// </summary>
        public double ThreshInact { get { return (double)__GetValueUInt(9, "value__thresh_inact") / 0.016; } set { __SetValueUInt(9, "value__thresh_inact", (uint)((value) * 0.016)); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value TimeInact
        /// Unit <see cref="s"/>
        /// Factor 1
        /// </summary>
        public byte TimeInact { get { return (byte)__GetValueUInt(10, "value__time_inact"); } set { __SetValueUInt(10, "value__time_inact", value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value ActInactControlACTACDC
        /// Type <see cref="TypeActInactCtlActAcDc"/>
        /// </summary>
        public TypeActInactCtlActAcDc ActInactControlACTACDC { get { return (TypeActInactCtlActAcDc)__GetValueUInt(11, "value__act_inact_control_act_acdc"); } set { __SetValueUInt(11, "value__act_inact_control_act_acdc", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value ActInactControlACTXEN
        /// Type <see cref="TypeActInactCtlActX"/>
        /// </summary>
        public TypeActInactCtlActX ActInactControlACTXEN { get { return (TypeActInactCtlActX)__GetValueUInt(11, "value__act_inact_control_act_x_en"); } set { __SetValueUInt(11, "value__act_inact_control_act_x_en", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value ActInactControlACTYEN
        /// Type <see cref="TypeActInactCtlActY"/>
        /// </summary>
        public TypeActInactCtlActY ActInactControlACTYEN { get { return (TypeActInactCtlActY)__GetValueUInt(11, "value__act_inact_control_act_y_en"); } set { __SetValueUInt(11, "value__act_inact_control_act_y_en", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value ActInactControlACTZEN
        /// Type <see cref="TypeActInactCtlActZ"/>
        /// </summary>
        public TypeActInactCtlActZ ActInactControlACTZEN { get { return (TypeActInactCtlActZ)__GetValueUInt(11, "value__act_inact_control_act_z_en"); } set { __SetValueUInt(11, "value__act_inact_control_act_z_en", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value ActInactControlINACTACDC
        /// Type <see cref="TypeActInactCtlInactAcDc"/>
        /// </summary>
        public TypeActInactCtlInactAcDc ActInactControlINACTACDC { get { return (TypeActInactCtlInactAcDc)__GetValueUInt(11, "value__act_inact_control_inact_acdc"); } set { __SetValueUInt(11, "value__act_inact_control_inact_acdc", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value ActInactControlINACTXEN
        /// Type <see cref="TypeActInactCtlInactX"/>
        /// </summary>
        public TypeActInactCtlInactX ActInactControlINACTXEN { get { return (TypeActInactCtlInactX)__GetValueUInt(11, "value__act_inact_control_inact_x_en"); } set { __SetValueUInt(11, "value__act_inact_control_inact_x_en", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value ActInactControlINACTYEN
        /// Type <see cref="TypeActInactCtlInactY"/>
        /// </summary>
        public TypeActInactCtlInactY ActInactControlINACTYEN { get { return (TypeActInactCtlInactY)__GetValueUInt(11, "value__act_inact_control_inact_y_en"); } set { __SetValueUInt(11, "value__act_inact_control_inact_y_en", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value ActInactControlINACTZEN
        /// Type <see cref="TypeActInactCtlActZ"/>
        /// </summary>
        public TypeActInactCtlActZ ActInactControlINACTZEN { get { return (TypeActInactCtlActZ)__GetValueUInt(11, "value__act_inact_control_inact_z_en"); } set { __SetValueUInt(11, "value__act_inact_control_inact_z_en", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value ThreshFF
        /// </summary>
        public byte ThreshFF { get { return (byte)__GetValueUInt(12, "value__thresh_ff"); } set { __SetValueUInt(12, "value__thresh_ff", value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value TimeFF
        /// Unit <see cref="ms"/>
        /// Factor 0.2
        /// </summary>
        public double TimeFF { get { return (double)__GetValueUInt(13, "value__time_ff") / 0.2; } set { __SetValueUInt(13, "value__time_ff", (uint)((value) * 0.2)); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value TapAxesSuppress
        /// Type <see cref="TypeTapAxesSuppress"/>
        /// </summary>
        public TypeTapAxesSuppress TapAxesSuppress { get { return (TypeTapAxesSuppress)__GetValueUInt(14, "value__tap_axes_suppress"); } set { __SetValueUInt(14, "value__tap_axes_suppress", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value TapAxesTAPXEN
        /// Type <see cref="TypeTapAxesTapXEn"/>
        /// </summary>
        public TypeTapAxesTapXEn TapAxesTAPXEN { get { return (TypeTapAxesTapXEn)__GetValueUInt(14, "value__tap_axes_tap_x_en"); } set { __SetValueUInt(14, "value__tap_axes_tap_x_en", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value TapAxesTAPYEN
        /// Type <see cref="TypeTapAxesTapYEn"/>
        /// </summary>
        public TypeTapAxesTapYEn TapAxesTAPYEN { get { return (TypeTapAxesTapYEn)__GetValueUInt(14, "value__tap_axes_tap_y_en"); } set { __SetValueUInt(14, "value__tap_axes_tap_y_en", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value TapAxesTAPZEN
        /// Type <see cref="TypeTapAxesTapZEn"/>
        /// </summary>
        public TypeTapAxesTapZEn TapAxesTAPZEN { get { return (TypeTapAxesTapZEn)__GetValueUInt(14, "value__tap_axes_tap_z_en"); } set { __SetValueUInt(14, "value__tap_axes_tap_z_en", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value ActTapStatusACTXSRC
        /// Type <see cref="TypeActTapStatusActXSrc"/>
        /// </summary>
        public TypeActTapStatusActXSrc ActTapStatusACTXSRC { get { return (TypeActTapStatusActXSrc)__GetValueUInt(15, "value__act_tap_status_act_x_src"); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value ActTapStatusACTYSRC
        /// Type <see cref="TypeActTapStatusActYSrc"/>
        /// </summary>
        public TypeActTapStatusActYSrc ActTapStatusACTYSRC { get { return (TypeActTapStatusActYSrc)__GetValueUInt(15, "value__act_tap_status_act_y_src"); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value ActTapStatusACTZSRC
        /// Type <see cref="TypeActTapStatusActZSrc"/>
        /// </summary>
        public TypeActTapStatusActZSrc ActTapStatusACTZSRC { get { return (TypeActTapStatusActZSrc)__GetValueUInt(15, "value__act_tap_status_act_z_src"); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value ActTapStatusAsleep
        /// Type <see cref="TypeActTapStatusAsleep"/>
        /// </summary>
        public TypeActTapStatusAsleep ActTapStatusAsleep { get { return (TypeActTapStatusAsleep)__GetValueUInt(15, "value__act_tap_status_asleep"); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value ActTapStatusTAPXSRC
        /// Type <see cref="TypeActTapStatusTapXSrc"/>
        /// </summary>
        public TypeActTapStatusTapXSrc ActTapStatusTAPXSRC { get { return (TypeActTapStatusTapXSrc)__GetValueUInt(15, "value__act_tap_status_tap_x_src"); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value ActTapStatusTAPYSRC
        /// Type <see cref="TypeActTapStatusTapYSrc"/>
        /// </summary>
        public TypeActTapStatusTapYSrc ActTapStatusTAPYSRC { get { return (TypeActTapStatusTapYSrc)__GetValueUInt(15, "value__act_tap_status_tap_y_src"); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value ActTapStatusTAPZSRC
        /// Type <see cref="TypeActTapStatusTapZSrc"/>
        /// </summary>
        public TypeActTapStatusTapZSrc ActTapStatusTAPZSRC { get { return (TypeActTapStatusTapZSrc)__GetValueUInt(15, "value__act_tap_status_tap_z_src"); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value BWRateLowPower
        /// Type <see cref="TypeBwRateLowPower"/>
        /// </summary>
        public TypeBwRateLowPower BWRateLowPower { get { return (TypeBwRateLowPower)__GetValueUInt(16, "value__bw_rate_low_power"); } set { __SetValueUInt(16, "value__bw_rate_low_power", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value BWRateRate
        /// Type <see cref="TypeBwRateRateBits"/>
        /// </summary>
        public TypeBwRateRateBits BWRateRate { get { return (TypeBwRateRateBits)__GetValueUInt(16, "value__bw_rate_rate"); } set { __SetValueUInt(16, "value__bw_rate_rate", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value PowerCTLLink
        /// Type <see cref="TypePowerCtlLink"/>
        /// </summary>
        public TypePowerCtlLink PowerCTLLink { get { return (TypePowerCtlLink)__GetValueUInt(17, "value__power_ctl_link"); } set { __SetValueUInt(17, "value__power_ctl_link", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value PowerCTLAutoSleep
        /// Type <see cref="TypePowerCtlAutoSleep"/>
        /// </summary>
        public TypePowerCtlAutoSleep PowerCTLAutoSleep { get { return (TypePowerCtlAutoSleep)__GetValueUInt(17, "value__power_ctl_auto_sleep"); } set { __SetValueUInt(17, "value__power_ctl_auto_sleep", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value PowerCTLMeasure
        /// Type <see cref="TypePowerCtlMeasure"/>
        /// </summary>
        public TypePowerCtlMeasure PowerCTLMeasure { get { return (TypePowerCtlMeasure)__GetValueUInt(17, "value__power_ctl_measure"); } set { __SetValueUInt(17, "value__power_ctl_measure", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value PowerCTLSleep
        /// Type <see cref="TypePowerCtlSleep"/>
        /// </summary>
        public TypePowerCtlSleep PowerCTLSleep { get { return (TypePowerCtlSleep)__GetValueUInt(17, "value__power_ctl_sleep"); } set { __SetValueUInt(17, "value__power_ctl_sleep", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value PowerCTLWakeUp
        /// Type <see cref="TypePowerCtlWakeup"/>
        /// </summary>
        public TypePowerCtlWakeup PowerCTLWakeUp { get { return (TypePowerCtlWakeup)__GetValueUInt(17, "value__power_ctl_wake_up"); } set { __SetValueUInt(17, "value__power_ctl_wake_up", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value INTEnableDataReady
        /// Type <see cref="TypeIntEnableDataReady"/>
        /// </summary>
        public TypeIntEnableDataReady INTEnableDataReady { get { return (TypeIntEnableDataReady)__GetValueUInt(18, "value__int_enable_data_ready"); } set { __SetValueUInt(18, "value__int_enable_data_ready", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value INTEnableSingleTap
        /// Type <see cref="TypeIntEnableSingleTap"/>
        /// </summary>
        public TypeIntEnableSingleTap INTEnableSingleTap { get { return (TypeIntEnableSingleTap)__GetValueUInt(18, "value__int_enable_single_tap"); } set { __SetValueUInt(18, "value__int_enable_single_tap", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value INTEnableDoubleTap
        /// Type <see cref="TypeIntEnableDoubleTap"/>
        /// </summary>
        public TypeIntEnableDoubleTap INTEnableDoubleTap { get { return (TypeIntEnableDoubleTap)__GetValueUInt(18, "value__int_enable_double_tap"); } set { __SetValueUInt(18, "value__int_enable_double_tap", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value INTEnableActivity
        /// Type <see cref="TypeIntEnableActivity"/>
        /// </summary>
        public TypeIntEnableActivity INTEnableActivity { get { return (TypeIntEnableActivity)__GetValueUInt(18, "value__int_enable_activity"); } set { __SetValueUInt(18, "value__int_enable_activity", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value INTEnableInactivity
        /// Type <see cref="TypeIntEnableInactivity"/>
        /// </summary>
        public TypeIntEnableInactivity INTEnableInactivity { get { return (TypeIntEnableInactivity)__GetValueUInt(18, "value__int_enable_inactivity"); } set { __SetValueUInt(18, "value__int_enable_inactivity", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value INTEnableFreeFall
        /// Type <see cref="TypeIntEnableFreeFall"/>
        /// </summary>
        public TypeIntEnableFreeFall INTEnableFreeFall { get { return (TypeIntEnableFreeFall)__GetValueUInt(18, "value__int_enable_free_fall"); } set { __SetValueUInt(18, "value__int_enable_free_fall", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value INTEnableWatermark
        /// Type <see cref="TypeIntEnableWatermark"/>
        /// </summary>
        public TypeIntEnableWatermark INTEnableWatermark { get { return (TypeIntEnableWatermark)__GetValueUInt(18, "value__int_enable_watermark"); } set { __SetValueUInt(18, "value__int_enable_watermark", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value INTEnableOverrun
        /// Type <see cref="TypeIntEnableOverrun"/>
        /// </summary>
        public TypeIntEnableOverrun INTEnableOverrun { get { return (TypeIntEnableOverrun)__GetValueUInt(18, "value__int_enable_overrun"); } set { __SetValueUInt(18, "value__int_enable_overrun", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value INTMapDataReady
        /// Type <see cref="TypeIntMapDataReady"/>
        /// </summary>
        public TypeIntMapDataReady INTMapDataReady { get { return (TypeIntMapDataReady)__GetValueUInt(19, "value__int_map_data_ready"); } set { __SetValueUInt(19, "value__int_map_data_ready", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value INTMapSingleTap
        /// Type <see cref="TypeIntMapSingleTap"/>
        /// </summary>
        public TypeIntMapSingleTap INTMapSingleTap { get { return (TypeIntMapSingleTap)__GetValueUInt(19, "value__int_map_single_tap"); } set { __SetValueUInt(19, "value__int_map_single_tap", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value INTMapDoubleTap
        /// Type <see cref="TypeIntMapDoubleTap"/>
        /// </summary>
        public TypeIntMapDoubleTap INTMapDoubleTap { get { return (TypeIntMapDoubleTap)__GetValueUInt(19, "value__int_map_double_tap"); } set { __SetValueUInt(19, "value__int_map_double_tap", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value INTMapActivity
        /// Type <see cref="TypeIntMapActivity"/>
        /// </summary>
        public TypeIntMapActivity INTMapActivity { get { return (TypeIntMapActivity)__GetValueUInt(19, "value__int_map_activity"); } set { __SetValueUInt(19, "value__int_map_activity", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value INTMapInactivity
        /// Type <see cref="TypeIntMapInactivity"/>
        /// </summary>
        public TypeIntMapInactivity INTMapInactivity { get { return (TypeIntMapInactivity)__GetValueUInt(19, "value__int_map_inactivity"); } set { __SetValueUInt(19, "value__int_map_inactivity", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value INTMapFreeFall
        /// Type <see cref="TypeIntMapFreeFall"/>
        /// </summary>
        public TypeIntMapFreeFall INTMapFreeFall { get { return (TypeIntMapFreeFall)__GetValueUInt(19, "value__int_map_free_fall"); } set { __SetValueUInt(19, "value__int_map_free_fall", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value INTMapWatermark
        /// Type <see cref="TypeIntMapWatermark"/>
        /// </summary>
        public TypeIntMapWatermark INTMapWatermark { get { return (TypeIntMapWatermark)__GetValueUInt(19, "value__int_map_watermark"); } set { __SetValueUInt(19, "value__int_map_watermark", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value INTMapOverrun
        /// Type <see cref="TypeIntMapOverrun"/>
        /// </summary>
        public TypeIntMapOverrun INTMapOverrun { get { return (TypeIntMapOverrun)__GetValueUInt(19, "value__int_map_overrun"); } set { __SetValueUInt(19, "value__int_map_overrun", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value INTSourceDataReady
        /// Type <see cref="TypeIntSourceDataReady"/>
        /// </summary>
        public TypeIntSourceDataReady INTSourceDataReady { get { return (TypeIntSourceDataReady)__GetValueUInt(20, "value__int_source_data_ready"); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value INTSourceSingleTap
        /// Type <see cref="TypeIntSourceSingleTap"/>
        /// </summary>
        public TypeIntSourceSingleTap INTSourceSingleTap { get { return (TypeIntSourceSingleTap)__GetValueUInt(20, "value__int_source_single_tap"); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value INTSourceDoubleTap
        /// Type <see cref="TypeIntSourceDoubleTap"/>
        /// </summary>
        public TypeIntSourceDoubleTap INTSourceDoubleTap { get { return (TypeIntSourceDoubleTap)__GetValueUInt(20, "value__int_source_double_tap"); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value INTSourceActivity
        /// Type <see cref="TypeIntSourceActivity"/>
        /// </summary>
        public TypeIntSourceActivity INTSourceActivity { get { return (TypeIntSourceActivity)__GetValueUInt(20, "value__int_source_activity"); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value INTSourceInactivity
        /// Type <see cref="TypeIntSourceInactivity"/>
        /// </summary>
        public TypeIntSourceInactivity INTSourceInactivity { get { return (TypeIntSourceInactivity)__GetValueUInt(20, "value__int_source_inactivity"); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value INTSourceFreeFall
        /// Type <see cref="TypeIntSourceFreeFall"/>
        /// </summary>
        public TypeIntSourceFreeFall INTSourceFreeFall { get { return (TypeIntSourceFreeFall)__GetValueUInt(20, "value__int_source_free_fall"); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value INTSourceWatermark
        /// Type <see cref="TypeIntSourceWatermark"/>
        /// </summary>
        public TypeIntSourceWatermark INTSourceWatermark { get { return (TypeIntSourceWatermark)__GetValueUInt(20, "value__int_source_watermark"); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value INTSourceOverrun
        /// Type <see cref="TypeIntSourceOverrun"/>
        /// </summary>
        public TypeIntSourceOverrun INTSourceOverrun { get { return (TypeIntSourceOverrun)__GetValueUInt(20, "value__int_source_overrun"); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value DataFormatSelfTest
        /// Type <see cref="TypeDataFormatSelfTest"/>
        /// </summary>
        public TypeDataFormatSelfTest DataFormatSelfTest { get { return (TypeDataFormatSelfTest)__GetValueUInt(21, "value__data_format_self_test"); } set { __SetValueUInt(21, "value__data_format_self_test", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value DataFormatSPI
        /// Type <see cref="TypeDataFormatSpi"/>
        /// </summary>
        public TypeDataFormatSpi DataFormatSPI { get { return (TypeDataFormatSpi)__GetValueUInt(21, "value__data_format_spi"); } set { __SetValueUInt(21, "value__data_format_spi", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value DataFormatIntInvert
        /// Type <see cref="TypeDataFormatIntInvert"/>
        /// </summary>
        public TypeDataFormatIntInvert DataFormatIntInvert { get { return (TypeDataFormatIntInvert)__GetValueUInt(21, "value__data_format_int_invert"); } set { __SetValueUInt(21, "value__data_format_int_invert", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value DataFormatFullRes
        /// Type <see cref="TypeDataFormatFullRes"/>
        /// </summary>
        public TypeDataFormatFullRes DataFormatFullRes { get { return (TypeDataFormatFullRes)__GetValueUInt(21, "value__data_format_full_res"); } set { __SetValueUInt(21, "value__data_format_full_res", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value DataFormatJustify
        /// Type <see cref="TypeDataFormatJustify"/>
        /// </summary>
        public TypeDataFormatJustify DataFormatJustify { get { return (TypeDataFormatJustify)__GetValueUInt(21, "value__data_format_justify"); } set { __SetValueUInt(21, "value__data_format_justify", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value DataFormatRange
        /// Type <see cref="TypeDataFormatRange"/>
        /// </summary>
        public TypeDataFormatRange DataFormatRange { get { return (TypeDataFormatRange)__GetValueUInt(21, "value__data_format_range"); } set { __SetValueUInt(21, "value__data_format_range", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value DataX
        /// </summary>
        public short DataX { get { return (short)__GetValueInt(22, "value__data_x"); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value DataY
        /// </summary>
        public short DataY { get { return (short)__GetValueInt(23, "value__data_y"); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value DataZ
        /// </summary>
        public short DataZ { get { return (short)__GetValueInt(24, "value__data_z"); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value FIFOCTLFIFOMode
        /// Type <see cref="TypeFifoCtlFifoMode"/>
        /// </summary>
        public TypeFifoCtlFifoMode FIFOCTLFIFOMode { get { return (TypeFifoCtlFifoMode)__GetValueUInt(25, "value__fifo_ctl_fifo_mode"); } set { __SetValueUInt(25, "value__fifo_ctl_fifo_mode", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value FIFOCTLTrigger
        /// Type <see cref="TypeFifoCtlTrigger"/>
        /// </summary>
        public TypeFifoCtlTrigger FIFOCTLTrigger { get { return (TypeFifoCtlTrigger)__GetValueUInt(25, "value__fifo_ctl_trigger"); } set { __SetValueUInt(25, "value__fifo_ctl_trigger", (byte)value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value FIFOCTLSamples
        /// </summary>
        public byte FIFOCTLSamples { get { return (byte)__GetValueUInt(25, "value__fifo_ctl_samples"); } set { __SetValueUInt(25, "value__fifo_ctl_samples", value); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value FIFOStatusFIFOTrig
        /// Type <see cref="TypeFifoStatusFifoTrig"/>
        /// </summary>
        public TypeFifoStatusFifoTrig FIFOStatusFIFOTrig { get { return (TypeFifoStatusFifoTrig)__GetValueUInt(26, "value__fifo_status_fifo_trig"); } }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Value FIFOStatusEntries
        /// </summary>
        public byte FIFOStatusEntries { get { return (byte)__GetValueUInt(26, "value__fifo_status_entries"); } }

        //////////////////////////////////////////////////////////////////////////

        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // Finds the value group for id and builds the messages for slot idx from it. Every
            // property using idx reads or writes through these messages, so idx and id must name
            // the same group.
            int group_idx;
            // FindIndexById returns -1 when no group matches, which is checked next.
            group_idx = value_groups.FindIndexById(id);
            // A missing id means the loaded file does not define a value this class needs.
            // Throwing here stops construction before value_groups is indexed with -1.
            if (group_idx == -1)
            {
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }
            // Every index gets a transmit message, even read-only groups such as 15, 20 and 26,
            // because the loop at the end of __Init calls SetDefaultData on each entry and a null
            // entry would throw there.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[group_idx]);
            // With process_call false, the receive and transmit messages are separate objects, so
            // getter transfers do not disturb the data that setters build up. Every call in __Init
            // passes false.
            if (!process_call)
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[group_idx]);
            }
            else
            {
                // With process_call true, the receive slot aliases the transmit message. A get
                // would then transfer the transmit message and read the field back from that same
                // object.
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

        /// <summary>
        /// Creates all three arrays at size 27 and fills indexes 0 to 26 in order. The sizes and
        /// indexes must stay in step with the numbers hard-coded in the properties and with Flush,
        /// which loops up to m_tx_flush_needed.Length.
        /// </summary>
        private void __Init()
        {
            DorlenexMaster.ValueGroups values;
            // Fetched once and reused for every __InitMsgs call below, so all 27 lookups search
            // the same group list.
            values = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            m_msgs_tx = new DorlenexMasterMessageTx[27];
            m_msgs_rx = new DorlenexMasterMessage[27];
            // All flags start false, so a Flush right after construction sends nothing.
            m_tx_flush_needed = new bool[27];
            // Each call passes the first value id used by that index. Properties that share the
            // index read other ids from the same message.
            __InitMsgs(values, 0, "value__device_id", false);
            __InitMsgs(values, 1, "value__thresh_tap", false);
            __InitMsgs(values, 2, "value__ofsx", false);
            __InitMsgs(values, 3, "value__ofsy", false);
            __InitMsgs(values, 4, "value__ofsz", false);
            __InitMsgs(values, 5, "value__dur", false);
            __InitMsgs(values, 6, "value__latent", false);
            __InitMsgs(values, 7, "value__window", false);
            __InitMsgs(values, 8, "value__thresh_act", false);
            __InitMsgs(values, 9, "value__thresh_inact", false);
            __InitMsgs(values, 10, "value__time_inact", false);
            // Index 11 is one group serving eight properties, ActInactControlACTACDC through
            // ActInactControlINACTZEN. Finding it needs only the first id.
            __InitMsgs(values, 11, "value__act_inact_control_act_acdc", false);
            __InitMsgs(values, 12, "value__thresh_ff", false);
            __InitMsgs(values, 13, "value__time_ff", false);
            // Index 14 serves TapAxesSuppress and the three TapAxes axis enables, so setting any
            // one of them sends all four fields.
            __InitMsgs(values, 14, "value__tap_axes_suppress", false);
            // Index 15 backs seven read-only status properties. No setter uses it, so its flag is
            // never set and Flush never sends it.
            __InitMsgs(values, 15, "value__act_tap_status_act_x_src", false);
            // Index 16 holds both BWRateLowPower and BWRateRate.
            __InitMsgs(values, 16, "value__bw_rate_low_power", false);
            // Index 17 holds five PowerCTL fields: Link, AutoSleep, Measure, Sleep and WakeUp.
            __InitMsgs(values, 17, "value__power_ctl_link", false);
            // Index 18 holds the eight INTEnable fields, and index 19 below holds the eight INTMap
            // fields in the same order.
            __InitMsgs(values, 18, "value__int_enable_data_ready", false);
            __InitMsgs(values, 19, "value__int_map_data_ready", false);
            // Index 20 backs eight read-only INTSource properties. Each of them triggers its own
            // transfer of this group.
            __InitMsgs(values, 20, "value__int_source_data_ready", false);
            // Index 21 holds six DataFormat fields, from SelfTest to Range.
            __InitMsgs(values, 21, "value__data_format_self_test", false);
            // Indexes 22 to 24 each hold one signed value, read through __GetValueInt and narrowed
            // to short; none has a setter.
            __InitMsgs(values, 22, "value__data_x", false);
            __InitMsgs(values, 23, "value__data_y", false);
            __InitMsgs(values, 24, "value__data_z", false);
            // Index 25 holds FIFOCTLFIFOMode, FIFOCTLTrigger and the plain byte FIFOCTLSamples.
            __InitMsgs(values, 25, "value__fifo_ctl_fifo_mode", false);
            // Index 26 holds the read-only FIFOStatusFIFOTrig and FIFOStatusEntries.
            __InitMsgs(values, 26, "value__fifo_status_fifo_trig", false);
            // Runs only after all 27 slots are filled. __Init itself calls TransferData nowhere.
            foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
            {
                // Gives every field a starting value. A setter changes one field, yet it transfers
                // the whole message built for the group.
                msg.SetDefaultData();
            }
        }

        /// <summary>
        /// Common tail of both setters: it either sends the message now or marks it for Flush.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
            {
                // Sent inside the property setter, so any exception from TransferData comes out of
                // that setter, after the field has already changed in the message.
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                // Only a flag is kept, not a copy. Later sets on the same index overwrite the
                // message, and Flush sends whatever it holds then. For example, with AutoFlush
                // false, setting PowerCTLMeasure and then PowerCTLSleep both land in message 17,
                // and one Flush sends both.
                m_tx_flush_needed[idx] = true;
            }
        }

        /// <summary>
        /// Transfers the receive message before every read, so each property get costs one
        /// transfer. Reading DataFormatRange and then DataFormatFullRes costs two. With AutoFlush
        /// false, a get does not see pending writes, because it reads the receive message, not the
        /// transmit one.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            // Callers narrow or scale the result. A (byte) cast keeps the low 8 bits in the
            // default unchecked context, and scaled getters divide by their factor; for example,
            // ThreshTap turns a stored 16 into 16 / 0.016 = 1000.
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// Scaled setters multiply before calling, and the uint cast drops the fraction. ThreshTap
        /// = 100 gives 1.6, written as 1 and read back as about 62.5. TimeFF = 7 gives 1.4, written
        /// as 1 and read back as 5. Latent = 10 gives 8, read back as 10.
        /// </summary>
        private void __SetValueUInt(int idx, string id, uint value)
        {
            // Only this field of the group message changes. The others keep what SetDefaultData or
            // earlier sets left there.
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Same transfer-then-read path as __GetValueUInt, but the field is extracted as signed. It
        /// is used by the three offsets and by DataX, DataY and DataZ, whose short cast keeps the
        /// low 16 bits.
        /// </summary>
        private int __GetValueInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsInt(id);
        }

        /// <summary>
        /// Signed counterpart of __SetValueUInt, used only by the offset setters, where the int
        /// cast truncates toward zero. OFSX = 16 gives about 1.026, written as 1 and read back as
        /// about 15.6. OFSX = 15.6 gives just under 1 and writes 0. OFSX = -16 writes -1.
        /// </summary>
        private void __SetValueInt(int idx, string id, int value)
        {
            m_msgs_tx[idx].set_DataAsInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// With AutoFlush property set to false, this method transfers all needed values to the DORLENEX
        /// </summary>
        public void Flush()
        {
            // Walks every index in ascending order and sends each marked message once, however
            // many setters touched it.
            for (int i = 0; i < m_tx_flush_needed.Length; i++)
            {
                if (m_tx_flush_needed[i])
                {
                    // If TransferData throws, this flag stays set and later indexes are not
                    // reached, so the next Flush sends all of them again.
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    // Cleared only after the transfer has returned.
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <summary>
        /// When AutoFlush is set to false, all values adjusted must be transferred to the DORLENEX with the Flush method
        /// </summary>
        public bool AutoFlush { get { return m_tx_auto_flush; } set { m_tx_auto_flush = value; if (m_tx_auto_flush) { Flush(); } } }

        /// <summary>
        /// Every enum here is byte based. Setters pass (byte)value on, so each member's number is
        /// what lands in the field. Getters cast the extracted number back without checking, so a
        /// number that matches no member is returned as the enum type rather than rejected.
        /// </summary>
        public enum TypeActInactCtlActAcDc : byte
        {
            /// <summary>
            /// Member 0 is also what a default-initialised variable of this type holds.
            /// </summary>
            DetectActivityOfDCCoupledOperation = 0,
            DetectActivityOfACCoupledOperation = 1,
        }

        /// <summary>
        /// Read and written by ActInactControlACTXEN on index 11; 0 and 1 are the only members.
        /// </summary>
        public enum TypeActInactCtlActX : byte
        {
            DisableXAxisActivityDetection = 0,
            EnableXAxisActivityDetection = 1,
        }

        /// <summary>
        /// Read and written by ActInactControlACTYEN on the same index 11 message as its x and z
        /// siblings.
        /// </summary>
        public enum TypeActInactCtlActY : byte
        {
            DisableYAxisActivityDetection = 0,
            EnableYAxisActivityDetection = 1,
        }

        /// <summary>
        /// The type of both ActInactControlACTZEN and ActInactControlINACTZEN, so the two z fields
        /// of index 11 are handled as these members.
        /// </summary>
        public enum TypeActInactCtlActZ : byte
        {
            DisableZAxisActivityDetection = 0,
            EnableZAxisActivityDetection = 1,
        }

        /// <summary>
        /// Read and written by ActInactControlINACTACDC; setting it with auto flush on also sends
        /// the seven other index 11 fields as they stand in the transmit message.
        /// </summary>
        public enum TypeActInactCtlInactAcDc : byte
        {
            DetectInactivityOfDCCoupledOperation = 0,
            DetectInactivityOfACCoupledOperation = 1,
        }

        /// <summary>
        /// Read and written by ActInactControlINACTXEN on index 11.
        /// </summary>
        public enum TypeActInactCtlInactX : byte
        {
            DisableXAxisInactivityDetection = 0,
            EnableXAxisInactivityDetection = 1,
        }

        /// <summary>
        /// Read and written by ActInactControlINACTYEN on index 11.
        /// </summary>
        public enum TypeActInactCtlInactY : byte
        {
            DisableYAxisInactivityDetection = 0,
            EnableYAxisInactivityDetection = 1,
        }

        public enum TypeActInactCtlInactZ : byte
        {
            DisableZAxisInactivityDetection = 0,
            EnableZAxisInactivityDetection = 1,
        }

        /// <summary>
        /// The status enums from here through TypeActTapStatusTapZSrc come only from read-only
        /// getters on index 15, and each get transfers that group again.
        /// </summary>
        public enum TypeActTapStatusActXSrc : byte
        {
            NoInvolvementInActivityEventInXAxis = 0,
            InvolvementInActivityEventInXAxis = 1,
        }

        /// <summary>
        /// Produced by ActTapStatusACTYSRC from index 15.
        /// </summary>
        public enum TypeActTapStatusActYSrc : byte
        {
            NoInvolvementInActivityEventInYAxis = 0,
            InvolvementInActivityEventInYAxis = 1,
        }

        /// <summary>
        /// Produced by ActTapStatusACTZSRC from index 15.
        /// </summary>
        public enum TypeActTapStatusActZSrc : byte
        {
            NoInvolvementInActivityEventInZAxis = 0,
            InvolvementInActivityEventInZAxis = 1,
        }

        /// <summary>
        /// Produced by ActTapStatusAsleep. Reading it together with an axis field costs two
        /// transfers, one per property.
        /// </summary>
        public enum TypeActTapStatusAsleep : byte
        {
            ThePartIsNotAsleep = 0,
            ThePartIsAsleep = 1,
        }

        /// <summary>
        /// Produced by ActTapStatusTAPXSRC from index 15.
        /// </summary>
        public enum TypeActTapStatusTapXSrc : byte
        {
            NoInvolvementInTapEventInXAxis = 0,
            InvolvementInTapEventInXAxis = 1,
        }

        /// <summary>
        /// Produced by ActTapStatusTAPYSRC from index 15.
        /// </summary>
        public enum TypeActTapStatusTapYSrc : byte
        {
            NoInvolvementInTapEventInYAxis = 0,
            InvolvementInTapEventInYAxis = 1,
        }

        /// <summary>
        /// Produced by ActTapStatusTAPZSRC from index 15.
        /// </summary>
        public enum TypeActTapStatusTapZSrc : byte
        {
            NoInvolvementInTapEventInZAxis = 0,
            InvolvementInTapEventInZAxis = 1,
        }

        /// <summary>
        /// Shares index 16 with BWRateRate, so setting either one with auto flush on sends the
        /// message holding both fields.
        /// </summary>
        public enum TypeBwRateLowPower : byte
        {
            NormalOperation = 0,
            ReducedPowerOperation = 1,
        }

        /// <summary>
        /// Sixteen members numbered 0 to 15 in declaration order. BWRateRate writes the member
        /// number, so Value_100 writes 10 and Value_3200 writes 15.
        /// </summary>
        public enum TypeBwRateRateBits : byte
        {
            Value_0_10 = 0,
            Value_0_20 = 1,
            Value_0_39 = 2,
            Value_0_78 = 3,
            Value_1_56 = 4,
            Value_3_13 = 5,
            Value_6_25 = 6,
            Value_12_5 = 7,
            Value_25 = 8,
            Value_50 = 9,
            Value_100 = 10,
            Value_200 = 11,
            Value_400 = 12,
            Value_800 = 13,
            Value_1600 = 14,
            Value_3200 = 15,
        }

        /// <summary>
        /// Written through DataFormatFullRes, one of six index 21 fields that are sent together.
        /// </summary>
        public enum TypeDataFormatFullRes : byte
        {
            Value_10BitMode = 0,
            FullResolution = 1,
        }

        /// <summary>
        /// Written through DataFormatIntInvert on index 21.
        /// </summary>
        public enum TypeDataFormatIntInvert : byte
        {
            SetInterruptsToActiveHigh = 0,
            SetInterruptsToActiveLow = 1,
        }

        /// <summary>
        /// Written through DataFormatJustify on index 21.
        /// </summary>
        public enum TypeDataFormatJustify : byte
        {
            RightJustifiedModeWithSignExtension = 0,
            LeftMSBJustifiedMode = 1,
        }

        /// <summary>
        /// Four members numbered 0 to 3, written through DataFormatRange on index 21; Value_16g
        /// writes 3.
        /// </summary>
        public enum TypeDataFormatRange : byte
        {
            Value_2g = 0,
            Value_4g = 1,
            Value_8g = 2,
            Value_16g = 3,
        }

        /// <summary>
        /// Written through DataFormatSelfTest on index 21.
        /// </summary>
        public enum TypeDataFormatSelfTest : byte
        {
            DisableTheSelfTestForce = 0,
            EnablesTheSelfTestForce = 1,
        }

        /// <summary>
        /// Written through DataFormatSPI on index 21. Value_4WireSPI is member 0.
        /// </summary>
        public enum TypeDataFormatSpi : byte
        {
            Value_4WireSPI = 0,
            Value_3WireSPI = 1,
        }

        /// <summary>
        /// Four members numbered 0 to 3, written through FIFOCTLFIFOMode. Index 25 also carries
        /// FIFOCTLTrigger and FIFOCTLSamples, so all three are sent on any one set.
        /// </summary>
        public enum TypeFifoCtlFifoMode : byte
        {
            BypassFIFOBypassed = 0,
            FIFOCollectUpTo32ValuesInFIFO = 1,
            StreamFIFOHoldsTheLast32DataValues = 2,
            TriggerFIFOHoldsTheLastDataSamplesBeforeTheTriggerEvent = 3,
        }

        /// <summary>
        /// Written through FIFOCTLTrigger on index 25.
        /// </summary>
        public enum TypeFifoCtlTrigger : byte
        {
            SetsTheTriggerEventOfTriggerModeToBeLinkedToINT1 = 0,
            SetsTheTriggerEventOfTriggerModeToBeLinkedToINT2 = 1,
        }

        /// <summary>
        /// Produced only by the read-only FIFOStatusFIFOTrig, which shares index 26 with
        /// FIFOStatusEntries.
        /// </summary>
        public enum TypeFifoStatusFifoTrig : byte
        {
            FIFOTriggerEventHasNotOccurred = 0,
            FIFOTriggerEventOccurring = 1,
        }

        /// <summary>
        /// Written through INTEnableActivity on index 18. The INTEnable enums below follow the same
        /// 0 for disable and 1 for enable numbering.
        /// </summary>
        public enum TypeIntEnableActivity : byte
        {
            DisableActivityFunctionInterrupts = 0,
            EnableActivityFunctionInterrupts = 1,
        }

        /// <summary>
        /// Written through INTEnableDataReady, the id __Init uses to locate the index 18 group.
        /// </summary>
        public enum TypeIntEnableDataReady : byte
        {
            DisableDataReadyFunctionInterrupts = 0,
            EnableDataReadyFunctionInterrupts = 1,
        }

        /// <summary>
        /// Written through INTEnableDoubleTap on index 18.
        /// </summary>
        public enum TypeIntEnableDoubleTap : byte
        {
            DisableDoubleTapFunctionInterrupts = 0,
            EnableDoubleTapFunctionInterrupts = 1,
        }

        /// <summary>
        /// Written through INTEnableFreeFall on index 18.
        /// </summary>
        public enum TypeIntEnableFreeFall : byte
        {
            DisableFreeFallFunctionInterrupts = 0,
            EnableFreeFallFunctionInterrupts = 1,
        }

        /// <summary>
        /// Written through INTEnableInactivity on index 18.
        /// </summary>
        public enum TypeIntEnableInactivity : byte
        {
            DisableInactivityFunctionInterrupts = 0,
            EnableInactivityFunctionInterrupts = 1,
        }

        /// <summary>
        /// Written through INTEnableOverrun on index 18.
        /// </summary>
        public enum TypeIntEnableOverrun : byte
        {
            DisableOverrunFunctionInterrupts = 0,
            EnableOverrunFunctionInterrupts = 1,
        }

        /// <summary>
        /// Written through INTEnableSingleTap on index 18.
        /// </summary>
        public enum TypeIntEnableSingleTap : byte
        {
            DisableSingleTapFunctionInterrupts = 0,
            EnableSingleTapFunctionInterrupts = 1,
        }

        /// <summary>
        /// Written through INTEnableWatermark on index 18.
        /// </summary>
        public enum TypeIntEnableWatermark : byte
        {
            DisableWatermarkFunctionInterrupts = 0,
            EnableWatermarkFunctionInterrupts = 1,
        }

        /// <summary>
        /// Written through INTMapActivity on index 19. The INTMap enums below all use 0 for the
        /// INT1 pin and 1 for the INT2 pin.
        /// </summary>
        public enum TypeIntMapActivity : byte
        {
            SendActivityInterruptToINT1Pin = 0,
            SendActivityInterruptToINT2Pin = 1,
        }

        /// <summary>
        /// Written through INTMapDataReady, the id __Init uses to locate the index 19 group.
        /// </summary>
        public enum TypeIntMapDataReady : byte
        {
            SendDataReadyInterruptToINT1Pin = 0,
            SendDataReadyInterruptToINT2Pin = 1,
        }

        /// <summary>
        /// Written through INTMapDoubleTap on index 19.
        /// </summary>
        public enum TypeIntMapDoubleTap : byte
        {
            SendDoubleTapInterruptToINT1Pin = 0,
            SendDoubleTapInterruptToINT2Pin = 1,
        }

        /// <summary>
        /// Written through INTMapFreeFall on index 19.
        /// </summary>
        public enum TypeIntMapFreeFall : byte
        {
            SendFreeFallInterruptToINT1Pin = 0,
            SendFreeFallInterruptToINT2Pin = 1,
        }

        /// <summary>
        /// Written through INTMapInactivity on index 19.
        /// </summary>
        public enum TypeIntMapInactivity : byte
        {
            SendInactivityInterruptToINT1Pin = 0,
            SendInactivityInterruptToINT2Pin = 1,
        }

        /// <summary>
        /// Written through INTMapOverrun on index 19.
        /// </summary>
        public enum TypeIntMapOverrun : byte
        {
            SendOverrunInterruptToINT1Pin = 0,
            SendOverrunInterruptToINT2Pin = 1,
        }

        /// <summary>
        /// Written through INTMapSingleTap on index 19.
        /// </summary>
        public enum TypeIntMapSingleTap : byte
        {
            SendSingleTapInterruptToINT1Pin = 0,
            SendSingleTapInterruptToINT2Pin = 1,
        }

        /// <summary>
        /// Written through INTMapWatermark on index 19.
        /// </summary>
        public enum TypeIntMapWatermark : byte
        {
            SendWatermarkInterruptToINT1Pin = 0,
            SendWatermarkInterruptToINT2Pin = 1,
        }

        /// <summary>
        /// Produced by the read-only INTSourceActivity from index 20. The INTSource enums below are
        /// produced the same way, with 1 meaning the named event has occurred.
        /// </summary>
        public enum TypeIntSourceActivity : byte
        {
            ActivityFunctionEventNotOccurred = 0,
            ActivityFunctionHasTriggered = 1,
        }

        /// <summary>
        /// Produced by INTSourceDataReady, the id __Init uses to locate the index 20 group.
        /// </summary>
        public enum TypeIntSourceDataReady : byte
        {
            ActivityFunctionEventNotOccurred = 0,
            ActivityFunctionHasTriggered = 1,
        }

        /// <summary>
        /// Produced by INTSourceDoubleTap from index 20.
        /// </summary>
        public enum TypeIntSourceDoubleTap : byte
        {
            DataReadyFunctionEventNotOccurred = 0,
            DataReadyFunctionHasTriggered = 1,
        }

        /// <summary>
        /// Produced by INTSourceFreeFall from index 20.
        /// </summary>
        public enum TypeIntSourceFreeFall : byte
        {
            FreeFallFunctionEventNotOccurred = 0,
            FreeFallFunctionHasTriggered = 1,
        }

        /// <summary>
        /// Produced by INTSourceInactivity from index 20.
        /// </summary>
        public enum TypeIntSourceInactivity : byte
        {
            InactivityFunctionEventNotOccurred = 0,
            InactivityFunctionHasTriggered = 1,
        }

        /// <summary>
        /// Produced by INTSourceOverrun from index 20.
        /// </summary>
        public enum TypeIntSourceOverrun : byte
        {
            ActivityFunctionEventNotOccurred = 0,
            ActivityFunctionHasTriggered = 1,
        }

        /// <summary>
        /// Produced by INTSourceSingleTap from index 20.
        /// </summary>
        public enum TypeIntSourceSingleTap : byte
        {
            OverrunFunctionEventNotOccurred = 0,
            OverrunFunctionHasTriggered = 1,
        }

        /// <summary>
        /// Produced by INTSourceWatermark from index 20.
        /// </summary>
        public enum TypeIntSourceWatermark : byte
        {
            WatermarkFunctionEventNotOccurred = 0,
            WatermarkFunctionHasTriggered = 1,
        }

        /// <summary>
        /// Written through PowerCTLAutoSleep, one of five index 17 fields sent together.
        /// </summary>
        public enum TypePowerCtlAutoSleep : byte
        {
            DisableAutomaticSwitchingToSleepMode = 0,
            SwitchToSleepModeWhenInactivityIsDetected = 1,
        }

        /// <summary>
        /// Written through PowerCTLLink, the id __Init uses to locate the index 17 group.
        /// </summary>
        public enum TypePowerCtlLink : byte
        {
            InactivityAndActivityFunctionsAreConcurrent = 0,
            DelaysTheStartOfTheActivityFunctionUntilInactivityIsDetected = 1,
        }

        /// <summary>
        /// Written through PowerCTLMeasure on index 17.
        /// </summary>
        public enum TypePowerCtlMeasure : byte
        {
            StandbyMode = 0,
            MeasurementMode = 1,
        }

        /// <summary>
        /// Written through PowerCTLSleep on index 17.
        /// </summary>
        public enum TypePowerCtlSleep : byte
        {
            NormalOperation = 0,
            SleepMode = 1,
        }

        /// <summary>
        /// Four members numbered 0 to 3, written through PowerCTLWakeUp. The frequency in each
        /// member name falls as the member number rises.
        /// </summary>
        public enum TypePowerCtlWakeup : byte
        {
            FrequencyReadingInSleepMode8Hz = 0,
            FrequencyReadingInSleepMode4Hz = 1,
            FrequencyReadingInSleepMode2Hz = 2,
            FrequencyReadingInSleepMode1Hz = 3,
        }

        /// <summary>
        /// Written through TapAxesSuppress, the id __Init uses to locate the index 14 group.
        /// </summary>
        public enum TypeTapAxesSuppress : byte
        {
            DoubleTapDetectionPossible = 0,
            DoubleTapDetectionSuppressed = 1,
        }

        /// <summary>
        /// Written through TapAxesTAPXEN on index 14.
        /// </summary>
        public enum TypeTapAxesTapXEn : byte
        {
            ExcludesXAxisFromParticipation = 0,
            EnableXAxisParticipationInTapDetection = 1,
        }

        /// <summary>
        /// Written through TapAxesTAPYEN on index 14.
        /// </summary>
        public enum TypeTapAxesTapYEn : byte
        {
            ExcludesYAxisFromParticipation = 0,
            EnableYAxisParticipationInTapDetection = 1,
        }

        /// <summary>
        /// Written through TapAxesTAPZEN on index 14.
        /// </summary>
        public enum TypeTapAxesTapZEn : byte
        {
            ExcludesZAxisFromParticipation = 0,
            EnableZAxisParticipationInTapDetection = 1,
        }

    }
}

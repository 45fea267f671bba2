/*
 * Wraps one I2C device behind a DorlenexMaster and exposes each named field of its 27 value groups
 * as a typed property. The constructor loads a DorlenexMap from the given directory and binds it
 * to the address. __Init then builds one transmit and one receive message per group, and one group
 * can hold several fields. Every getter transfers its group's receive message and then extracts
 * one field, so each read goes out on the bus. Every setter writes its field into the group's
 * transmit message and, depending on AutoFlush, either sends it at once or marks it pending for
 * Flush.
 */
using System;

namespace brabevex.Dorlenex.AnalogDevices {
  /// <summary>
  /// Each property passes a slot index from 0 to 26 together with a field id. The id must belong to
  /// the value group that __Init bound to that slot, because the field is looked up inside that
  /// slot's message.
  /// </summary>
  public class Adxl345 {
    /// <summary>
    /// Holds the directory list and the per-address file assignment. Both are filled before the
    /// master is created over this map.
    /// </summary>
    private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
    /// <summary>
    /// Every transfer goes through this one master: getters, setters and Flush.
    /// </summary>
    private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
    private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
    /// <summary>
    /// Outgoing message per slot. It keeps each field's last set value, or its default from __Init.
    /// A write to one field therefore resends the other fields of that group as held here, not as
    /// last read from the device.
    /// </summary>
    private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
    /// <summary>
    /// Incoming message per slot. It is typed as the base message so that a slot can also point at
    /// its own transmit message when __InitMsgs is asked for a process call.
    /// </summary>
    private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
    /// <summary>
    /// When true, each setter transfers its message immediately. When false, setters only raise the
    /// matching m_tx_flush_needed flag.
    /// </summary>
    private bool m_tx_auto_flush;
    /// <summary>
    /// Pending-write flag per slot, cleared by Flush. Several sets to one slot before a flush leave
    /// a single flag, so only the final contents of that message are sent, once.
    /// </summary>
    private bool[] m_tx_flush_needed;

    /// <summary>
    /// The order here matters. The map needs its directory and file before the master is built over
    /// it, and m_i2c_addr must be set before __Init, which looks up value groups for that address.
    /// Auto-flush starts on, so setters write through until AutoFlush is set to false. If an id is
    /// missing from the loaded groups, __Init throws and construction fails instead of leaving
    /// empty slots.
    /// </summary>
    public Adxl345( brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory ) : base() {
      m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add( dorlenex_directory );
      m_dorlenex_map.SetDorlenexFile( i2c_addr, "adxl345.dorlenex" );
      m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster( board, m_dorlenex_map );
      m_i2c_addr = i2c_addr;
      m_tx_auto_flush = true;
      __Init();
    }

    // device_id
    public byte DeviceID {
      get {
        // Read-only. The byte cast keeps only the low 8 bits of the extracted value.
        return (byte)__GetValueUInt( 0, "value__device_id" );
      }
    }

    // thresh_tap
    public double ThreshTap {
      get {
        // Divides the raw field by 0.016, so raw 10 reads as 625.
        return __GetValueUInt( 1, "value__thresh_tap" ) / 0.016;
      }
      set {
        // Inverse of the getter, with truncation toward zero. For example, 100 gives 1.6, which is
        // stored as 1 and reads back as 62.5.
        __SetValueUInt( 1, "value__thresh_tap", (uint)( value * 0.016 ) );
      }
    }

    // ofsx
    public double OFSX {
      get {
        // Signed field read through __GetValueInt and divided by 0.06410256, so raw 4 reads as
        // about 62.4.
        return __GetValueInt( 2, "value__ofsx" ) / 0.06410256;
      }
      set {
        // The int cast truncates toward zero for both signs. For example, -100 gives about -6.41,
        // which is stored as -6.
        __SetValueInt( 2, "value__ofsx", (int)( value * 0.06410256 ) );
      }
    }

    // ofsy
    public double OFSY {
      get {
        // Same signed scaling as OFSX, on its own slot 3.
        return __GetValueInt( 3, "value__ofsy" ) / 0.06410256;
      }
      set {
        __SetValueInt( 3, "value__ofsy", (int)( value * 0.06410256 ) );
      }
    }

    // ofsz
    public double OFSZ {
      get {
        // Same signed scaling as OFSX, on slot 4.
        return __GetValueInt( 4, "value__ofsz" ) / 0.06410256;
      }
      set {
        __SetValueInt( 4, "value__ofsz", (int)( value * 0.06410256 ) );
      }
    }

    // dur
    public double DUR {
      get {
        // Raw 16 reads as 10000 (16 / 0.0016).
        return __GetValueUInt( 5, "value__dur" ) / 0.0016;
      }
      set {
        // Multiplies by 0.0016 and truncates, so any input below 625 stores 0.
        __SetValueUInt( 5, "value__dur", (uint)( value * 0.0016 ) );
      }
    }

    // latent
    public double Latent {
      get {
        // Raw 8 reads as 10 (8 / 0.8).
        return __GetValueUInt( 6, "value__latent" ) / 0.8;
      }
      set {
        // Because of truncation, any value under 1.25 stores 0.
        __SetValueUInt( 6, "value__latent", (uint)( value * 0.8 ) );
      }
    }

    // window
    public double Window {
      get {
        // Same 0.8 factor and truncation as Latent, on slot 7.
        return __GetValueUInt( 7, "value__window" ) / 0.8;
      }
      set {
        __SetValueUInt( 7, "value__window", (uint)( value * 0.8 ) );
      }
    }

    // thresh_act
    public double ThreshAct {
      get {
        // Same 0.016 factor and truncation as ThreshTap, on slot 8.
        return __GetValueUInt( 8, "value__thresh_act" ) / 0.016;
      }
      set {
        __SetValueUInt( 8, "value__thresh_act", (uint)( value * 0.016 ) );
      }
    }

    // thresh_inact
    public double ThreshInact {
      get {
        // Same 0.016 factor as ThreshTap, on slot 9.
        return __GetValueUInt( 9, "value__thresh_inact" ) / 0.016;
      }
      set {
        __SetValueUInt( 9, "value__thresh_inact", (uint)( value * 0.016 ) );
      }
    }

    // time_inact
    public byte TimeInact {
      get {
        // Unscaled byte field.
        return (byte)__GetValueUInt( 10, "value__time_inact" );
      }
      set {
        // The byte widens to uint implicitly, so no cast is needed here.
        __SetValueUInt( 10, "value__time_inact", value );
      }
    }

    // act_inact_control_act_acdc
    public TypeActInactCtlActAcDc ActInactControlACTACDC {
      get {
        // Slot 11 holds all eight act/inact control fields. This read transfers the whole group
        // and extracts one field from it. A raw value with no named member still casts to the
        // enum, as an unnamed value.
        return (TypeActInactCtlActAcDc)((byte)__GetValueUInt( 11, "value__act_inact_control_act_acdc" ));
      }
      set {
        // Only this field changes in the slot 11 transmit message. The other seven fields go out
        // with whatever that message last held.
        __SetValueUInt( 11, "value__act_inact_control_act_acdc", (byte)value );
      }
    }

    // act_inact_control_act_x_en
    public TypeActInactCtlActX ActInactControlACTXEN {
      get {
        return (TypeActInactCtlActX)((byte)__GetValueUInt( 11, "value__act_inact_control_act_x_en" ));
      }
      set {
        __SetValueUInt( 11, "value__act_inact_control_act_x_en", (byte)value );
      }
    }

    // act_inact_control_act_y_en
    public TypeActInactCtlActY ActInactControlACTYEN {
      get {
        return (TypeActInactCtlActY)((byte)__GetValueUInt( 11, "value__act_inact_control_act_y_en" ));
      }
      set {
        __SetValueUInt( 11, "value__act_inact_control_act_y_en", (byte)value );
      }
    }

    // act_inact_control_act_z_en
    public TypeActInactCtlActZ ActInactControlACTZEN {
      get {
        return (TypeActInactCtlActZ)((byte)__GetValueUInt( 11, "value__act_inact_control_act_z_en" ));
      }
      set {
        __SetValueUInt( 11, "value__act_inact_control_act_z_en", (byte)value );
      }
    }

    // act_inact_control_inact_acdc
    public TypeActInactCtlInactAcDc ActInactControlINACTACDC {
      get {
        return (TypeActInactCtlInactAcDc)((byte)__GetValueUInt( 11, "value__act_inact_control_inact_acdc" ));
      }
      set {
        __SetValueUInt( 11, "value__act_inact_control_inact_acdc", (byte)value );
      }
    }

    // act_inact_control_inact_x_en
    public TypeActInactCtlInactX ActInactControlINACTXEN {
      get {
        return (TypeActInactCtlInactX)((byte)__GetValueUInt( 11, "value__act_inact_control_inact_x_en" ));
      }
      set {
        __SetValueUInt( 11, "value__act_inact_control_inact_x_en", (byte)value );
      }
    }

    // act_inact_control_inact_y_en
    public TypeActInactCtlInactY ActInactControlINACTYEN {
      get {
        return (TypeActInactCtlInactY)((byte)__GetValueUInt( 11, "value__act_inact_control_inact_y_en" ));
      }
      set {
        __SetValueUInt( 11, "value__act_inact_control_inact_y_en", (byte)value );
      }
    }

    // act_inact_control_inact_z_en
    public TypeActInactCtlActZ ActInactControlINACTZEN {
      get {
        return (TypeActInactCtlActZ)((byte)__GetValueUInt( 11, "value__act_inact_control_inact_z_en" ));
      }
      set {
        __SetValueUInt( 11, "value__act_inact_control_inact_z_en", (byte)value );
      }
    }

    // thresh_ff
    public byte ThreshFF {
      get {
        // Unscaled byte field on slot 12.
        return (byte)__GetValueUInt( 12, "value__thresh_ff" );
      }
      set {
        __SetValueUInt( 12, "value__thresh_ff", value );
      }
    }

    // time_ff
    public double TimeFF {
      get {
        // Raw 5 reads as 25 (5 / 0.2).
        return __GetValueUInt( 13, "value__time_ff" ) / 0.2;
      }
      set {
        // Multiplied by 0.2 and truncated, so 27 gives about 5.4 and is stored as 5.
        __SetValueUInt( 13, "value__time_ff", (uint)( value * 0.2 ) );
      }
    }

    // tap_axes_suppress
    public TypeTapAxesSuppress TapAxesSuppress {
      get {
        // Slot 14 carries the suppress flag and the three tap-axis enables together. Setting any
        // one of them resends all four from the transmit message.
        return (TypeTapAxesSuppress)((byte)__GetValueUInt( 14, "value__tap_axes_suppress" ));
      }
      set {
        __SetValueUInt( 14, "value__tap_axes_suppress", (byte)value );
      }
    }

    // tap_axes_tap_x_en
    public TypeTapAxesTapXEn TapAxesTAPXEN {
      get {
        return (TypeTapAxesTapXEn)((byte)__GetValueUInt( 14, "value__tap_axes_tap_x_en" ));
      }
      set {
        __SetValueUInt( 14, "value__tap_axes_tap_x_en", (byte)value );
      }
    }

    // tap_axes_tap_y_en
    public TypeTapAxesTapYEn TapAxesTAPYEN {
      get {
        return (TypeTapAxesTapYEn)((byte)__GetValueUInt( 14, "value__tap_axes_tap_y_en" ));
      }
      set {
        __SetValueUInt( 14, "value__tap_axes_tap_y_en", (byte)value );
      }
    }

    // tap_axes_tap_z_en
    public TypeTapAxesTapZEn TapAxesTAPZEN {
      get {
        return (TypeTapAxesTapZEn)((byte)__GetValueUInt( 14, "value__tap_axes_tap_z_en" ));
      }
      set {
        __SetValueUInt( 14, "value__tap_axes_tap_z_en", (byte)value );
      }
    }

    // act_tap_status_act_x_src
    public TypeActTapStatusActXSrc ActTapStatusACTXSRC {
      get {
        // Read-only status field. Slot 15 carries the seven act/tap status fields, and every
        // getter re-reads the whole group. Two status properties read one after the other
        // therefore come from two separate transfers and can reflect different moments.
        return (TypeActTapStatusActXSrc)((byte)__GetValueUInt( 15, "value__act_tap_status_act_x_src" ));
      }
    }

    // act_tap_status_act_y_src
    public TypeActTapStatusActYSrc ActTapStatusACTYSRC {
      get {
        return (TypeActTapStatusActYSrc)((byte)__GetValueUInt( 15, "value__act_tap_status_act_y_src" ));
      }
    }

    // act_tap_status_act_z_src
    public TypeActTapStatusActZSrc ActTapStatusACTZSRC {
      get {
        return (TypeActTapStatusActZSrc)((byte)__GetValueUInt( 15, "value__act_tap_status_act_z_src" ));
      }
    }

    // act_tap_status_asleep
    public TypeActTapStatusAsleep ActTapStatusAsleep {
      get {
        return (TypeActTapStatusAsleep)((byte)__GetValueUInt( 15, "value__act_tap_status_asleep" ));
      }
    }

    // act_tap_status_tap_x_src
    public TypeActTapStatusTapXSrc ActTapStatusTAPXSRC {
      get {
        return (TypeActTapStatusTapXSrc)((byte)__GetValueUInt( 15, "value__act_tap_status_tap_x_src" ));
      }
    }

    // act_tap_status_tap_y_src
    public TypeActTapStatusTapYSrc ActTapStatusTAPYSRC {
      get {
        return (TypeActTapStatusTapYSrc)((byte)__GetValueUInt( 15, "value__act_tap_status_tap_y_src" ));
      }
    }

    // act_tap_status_tap_z_src
    public TypeActTapStatusTapZSrc ActTapStatusTAPZSRC {
      get {
        return (TypeActTapStatusTapZSrc)((byte)__GetValueUInt( 15, "value__act_tap_status_tap_z_src" ));
      }
    }

    // bw_rate_low_power
    public TypeBwRateLowPower BWRateLowPower {
      get {
        // Slot 16 holds both the low-power flag and the rate code.
        return (TypeBwRateLowPower)((byte)__GetValueUInt( 16, "value__bw_rate_low_power" ));
      }
      set {
        __SetValueUInt( 16, "value__bw_rate_low_power", (byte)value );
      }
    }

    // bw_rate_rate
    public TypeBwRateRateBits BWRateRate {
      get {
        // Rate codes run from 0 to 15. See TypeBwRateRateBits for the named values.
        return (TypeBwRateRateBits)((byte)__GetValueUInt( 16, "value__bw_rate_rate" ));
      }
      set {
        __SetValueUInt( 16, "value__bw_rate_rate", (byte)value );
      }
    }

    // power_ctl_link
    public TypePowerCtlLink PowerCTLLink {
      get {
        // Slot 17 holds the five power control fields: link, auto-sleep, measure, sleep and
        // wake-up.
        return (TypePowerCtlLink)((byte)__GetValueUInt( 17, "value__power_ctl_link" ));
      }
      set {
        __SetValueUInt( 17, "value__power_ctl_link", (byte)value );
      }
    }

    // power_ctl_auto_sleep
    public TypePowerCtlAutoSleep PowerCTLAutoSleep {
      get {
        return (TypePowerCtlAutoSleep)((byte)__GetValueUInt( 17, "value__power_ctl_auto_sleep" ));
      }
      set {
        __SetValueUInt( 17, "value__power_ctl_auto_sleep", (byte)value );
      }
    }

    // power_ctl_measure
    public TypePowerCtlMeasure PowerCTLMeasure {
      get {
        return (TypePowerCtlMeasure)((byte)__GetValueUInt( 17, "value__power_ctl_measure" ));
      }
      set {
        // With AutoFlush off, changing this only marks slot 17 as pending. Nothing reaches the
        // device until Flush runs or AutoFlush is set to true.
        __SetValueUInt( 17, "value__power_ctl_measure", (byte)value );
      }
    }

    // power_ctl_sleep
    public TypePowerCtlSleep PowerCTLSleep {
      get {
        return (TypePowerCtlSleep)((byte)__GetValueUInt( 17, "value__power_ctl_sleep" ));
      }
      set {
        __SetValueUInt( 17, "value__power_ctl_sleep", (byte)value );
      }
    }

    // power_ctl_wake_up
    public TypePowerCtlWakeup PowerCTLWakeUp {
      get {
        return (TypePowerCtlWakeup)((byte)__GetValueUInt( 17, "value__power_ctl_wake_up" ));
      }
      set {
        __SetValueUInt( 17, "value__power_ctl_wake_up", (byte)value );
      }
    }

    // int_enable_data_ready
    public TypeIntEnableDataReady INTEnableDataReady {
      get {
        // Slot 18 holds the eight interrupt enable fields.
        return (TypeIntEnableDataReady)((byte)__GetValueUInt( 18, "value__int_enable_data_ready" ));
      }
      set {
        __SetValueUInt( 18, "value__int_enable_data_ready", (byte)value );
      }
    }

    // int_enable_single_tap
    public TypeIntEnableSingleTap INTEnableSingleTap {
      get {
        return (TypeIntEnableSingleTap)((byte)__GetValueUInt( 18, "value__int_enable_single_tap" ));
      }
      set {
        __SetValueUInt( 18, "value__int_enable_single_tap", (byte)value );
      }
    }

    // int_enable_double_tap
    public TypeIntEnableDoubleTap INTEnableDoubleTap {
      get {
        return (TypeIntEnableDoubleTap)((byte)__GetValueUInt( 18, "value__int_enable_double_tap" ));
      }
      set {
        __SetValueUInt( 18, "value__int_enable_double_tap", (byte)value );
      }
    }

    // int_enable_activity
    public TypeIntEnableActivity INTEnableActivity {
      get {
        return (TypeIntEnableActivity)((byte)__GetValueUInt( 18, "value__int_enable_activity" ));
      }
      set {
        __SetValueUInt( 18, "value__int_enable_activity", (byte)value );
      }
    }

    // int_enable_inactivity
    public TypeIntEnableInactivity INTEnableInactivity {
      get {
        return (TypeIntEnableInactivity)((byte)__GetValueUInt( 18, "value__int_enable_inactivity" ));
      }
      set {
        __SetValueUInt( 18, "value__int_enable_inactivity", (byte)value );
      }
    }

    // int_enable_free_fall
    public TypeIntEnableFreeFall INTEnableFreeFall {
      get {
        return (TypeIntEnableFreeFall)((byte)__GetValueUInt( 18, "value__int_enable_free_fall" ));
      }
      set {
        __SetValueUInt( 18, "value__int_enable_free_fall", (byte)value );
      }
    }

    // int_enable_watermark
    public TypeIntEnableWatermark INTEnableWatermark {
      get {
        return (TypeIntEnableWatermark)((byte)__GetValueUInt( 18, "value__int_enable_watermark" ));
      }
      set {
        __SetValueUInt( 18, "value__int_enable_watermark", (byte)value );
      }
    }

    // int_enable_overrun
    public TypeIntEnableOverrun INTEnableOverrun {
      get {
        return (TypeIntEnableOverrun)((byte)__GetValueUInt( 18, "value__int_enable_overrun" ));
      }
      set {
        __SetValueUInt( 18, "value__int_enable_overrun", (byte)value );
      }
    }

    // int_map_data_ready
    public TypeIntMapDataReady INTMapDataReady {
      get {
        // Slot 19 holds the eight interrupt map fields.
        return (TypeIntMapDataReady)((byte)__GetValueUInt( 19, "value__int_map_data_ready" ));
      }
      set {
        __SetValueUInt( 19, "value__int_map_data_ready", (byte)value );
      }
    }

    // int_map_single_tap
    public TypeIntMapSingleTap INTMapSingleTap {
      get {
        return (TypeIntMapSingleTap)((byte)__GetValueUInt( 19, "value__int_map_single_tap" ));
      }
      set {
        __SetValueUInt( 19, "value__int_map_single_tap", (byte)value );
      }
    }

    // int_map_double_tap
    public TypeIntMapDoubleTap INTMapDoubleTap {
      get {
        return (TypeIntMapDoubleTap)((byte)__GetValueUInt( 19, "value__int_map_double_tap" ));
      }
      set {
        __SetValueUInt( 19, "value__int_map_double_tap", (byte)value );
      }
    }

    // int_map_activity
    public TypeIntMapActivity INTMapActivity {
      get {
        return (TypeIntMapActivity)((byte)__GetValueUInt( 19, "value__int_map_activity" ));
      }
      set {
        __SetValueUInt( 19, "value__int_map_activity", (byte)value );
      }
    }

    // int_map_inactivity
    public TypeIntMapInactivity INTMapInactivity {
      get {
        return (TypeIntMapInactivity)((byte)__GetValueUInt( 19, "value__int_map_inactivity" ));
      }
      set {
        __SetValueUInt( 19, "value__int_map_inactivity", (byte)value );
      }
    }

    // int_map_free_fall
    public TypeIntMapFreeFall INTMapFreeFall {
      get {
        return (TypeIntMapFreeFall)((byte)__GetValueUInt( 19, "value__int_map_free_fall" ));
      }
      set {
        __SetValueUInt( 19, "value__int_map_free_fall", (byte)value );
      }
    }

    // int_map_watermark
    public TypeIntMapWatermark INTMapWatermark {
      get {
        return (TypeIntMapWatermark)((byte)__GetValueUInt( 19, "value__int_map_watermark" ));
      }
      set {
        __SetValueUInt( 19, "value__int_map_watermark", (byte)value );
      }
    }

    // int_map_overrun
    public TypeIntMapOverrun INTMapOverrun {
      get {
        return (TypeIntMapOverrun)((byte)__GetValueUInt( 19, "value__int_map_overrun" ));
      }
      set {
        __SetValueUInt( 19, "value__int_map_overrun", (byte)value );
      }
    }

    // int_source_data_ready
    public TypeIntSourceDataReady INTSourceDataReady {
      get {
        // Slot 20 is read-only. Each of its eight getters performs its own transfer of the whole
        // group.
        return (TypeIntSourceDataReady)((byte)__GetValueUInt( 20, "value__int_source_data_ready" ));
      }
    }

    // int_source_single_tap
    public TypeIntSourceSingleTap INTSourceSingleTap {
      get {
        return (TypeIntSourceSingleTap)((byte)__GetValueUInt( 20, "value__int_source_single_tap" ));
      }
    }

    // int_source_double_tap
    public TypeIntSourceDoubleTap INTSourceDoubleTap {
      get {
        return (TypeIntSourceDoubleTap)((byte)__GetValueUInt( 20, "value__int_source_double_tap" ));
      }
    }

    // int_source_activity
    public TypeIntSourceActivity INTSourceActivity {
      get {
        return (TypeIntSourceActivity)((byte)__GetValueUInt( 20, "value__int_source_activity" ));
      }
    }

    // int_source_inactivity
    public TypeIntSourceInactivity INTSourceInactivity {
      get {
        return (TypeIntSourceInactivity)((byte)__GetValueUInt( 20, "value__int_source_inactivity" ));
      }
    }

    // int_source_free_fall
    public TypeIntSourceFreeFall INTSourceFreeFall {
      get {
        return (TypeIntSourceFreeFall)((byte)__GetValueUInt( 20, "value__int_source_free_fall" ));
      }
    }

    // int_source_watermark
    public TypeIntSourceWatermark INTSourceWatermark {
      get {
        return (TypeIntSourceWatermark)((byte)__GetValueUInt( 20, "value__int_source_watermark" ));
      }
    }

    // int_source_overrun
    public TypeIntSourceOverrun INTSourceOverrun {
      get {
        return (TypeIntSourceOverrun)((byte)__GetValueUInt( 20, "value__int_source_overrun" ));
      }
    }

    // data_format_self_test
    public TypeDataFormatSelfTest DataFormatSelfTest {
      get {
        // Slot 21 holds the six data format fields.
        return (TypeDataFormatSelfTest)((byte)__GetValueUInt( 21, "value__data_format_self_test" ));
      }
      set {
        __SetValueUInt( 21, "value__data_format_self_test", (byte)value );
      }
    }

    // data_format_spi
    public TypeDataFormatSpi DataFormatSPI {
      get {
        return (TypeDataFormatSpi)((byte)__GetValueUInt( 21, "value__data_format_spi" ));
      }
      set {
        __SetValueUInt( 21, "value__data_format_spi", (byte)value );
      }
    }

    // data_format_int_invert
    public TypeDataFormatIntInvert DataFormatIntInvert {
      get {
        return (TypeDataFormatIntInvert)((byte)__GetValueUInt( 21, "value__data_format_int_invert" ));
      }
      set {
        __SetValueUInt( 21, "value__data_format_int_invert", (byte)value );
      }
    }

    // data_format_full_res
    public TypeDataFormatFullRes DataFormatFullRes {
      get {
        return (TypeDataFormatFullRes)((byte)__GetValueUInt( 21, "value__data_format_full_res" ));
      }
      set {
        __SetValueUInt( 21, "value__data_format_full_res", (byte)value );
      }
    }

    // data_format_justify
    public TypeDataFormatJustify DataFormatJustify {
      get {
        return (TypeDataFormatJustify)((byte)__GetValueUInt( 21, "value__data_format_justify" ));
      }
      set {
        __SetValueUInt( 21, "value__data_format_justify", (byte)value );
      }
    }

    // data_format_range
    public TypeDataFormatRange DataFormatRange {
      get {
        // Range codes run from 0 to 3, as listed in TypeDataFormatRange.
        return (TypeDataFormatRange)((byte)__GetValueUInt( 21, "value__data_format_range" ));
      }
      set {
        __SetValueUInt( 21, "value__data_format_range", (byte)value );
      }
    }

    // data_x
    public short DataX {
      get {
        // Signed read narrowed to short; the cast keeps the low 16 bits.
        return (short)__GetValueInt( 22, "value__data_x" );
      }
    }

    // data_y
    public short DataY {
      get {
        // Each axis has its own slot, so reading X, Y and Z takes three separate transfers, and
        // the three values can come from different samples.
        return (short)__GetValueInt( 23, "value__data_y" );
      }
    }

    // data_z
    public short DataZ {
      get {
        // Slot 24, read the same way as DataX and DataY.
        return (short)__GetValueInt( 24, "value__data_z" );
      }
    }

    // fifo_ctl_fifo_mode
    public TypeFifoCtlFifoMode FIFOCTLFIFOMode {
      get {
        // Slot 25 holds the mode, trigger and sample-count fields.
        return (TypeFifoCtlFifoMode)((byte)__GetValueUInt( 25, "value__fifo_ctl_fifo_mode" ));
      }
      set {
        __SetValueUInt( 25, "value__fifo_ctl_fifo_mode", (byte)value );
      }
    }

    // fifo_ctl_trigger
    public TypeFifoCtlTrigger FIFOCTLTrigger {
      get {
        return (TypeFifoCtlTrigger)((byte)__GetValueUInt( 25, "value__fifo_ctl_trigger" ));
      }
      set {
        __SetValueUInt( 25, "value__fifo_ctl_trigger", (byte)value );
      }
    }

    // fifo_ctl_samples
    public byte FIFOCTLSamples {
      get {
        // Unscaled byte field, sharing slot 25 with the mode and trigger fields.
        return (byte)__GetValueUInt( 25, "value__fifo_ctl_samples" );
      }
      set {
        __SetValueUInt( 25, "value__fifo_ctl_samples", value );
      }
    }

    // fifo_status_fifo_trig
    public TypeFifoStatusFifoTrig FIFOStatusFIFOTrig {
      get {
        // Slot 26 is read-only and holds the trigger flag and the entry count.
        return (TypeFifoStatusFifoTrig)((byte)__GetValueUInt( 26, "value__fifo_status_fifo_trig" ));
      }
    }

    // fifo_status_entries
    public byte FIFOStatusEntries {
      get {
        // Unscaled count from slot 26, re-read on every access.
        return (byte)__GetValueUInt( 26, "value__fifo_status_entries" );
      }
    }

    /// <summary>
    /// Binds slot idx to the value group that contains id, and throws when FindIndexById returns
    /// -1. A new transmit message is always created. The receive slot gets its own receive message
    /// unless process_call is true; in that case it points at the transmit message, so one object
    /// serves reads and writes for that slot.
    /// </summary>
    private void __InitMsgs( brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call ) {
      int elem_index = value_groups.FindIndexById( id );
      if ( elem_index == -1 ) {
        // Thrown as a plain System.Exception, so callers cannot catch it by a narrower type.
        throw new System.Exception( "This class has been created using an other version of the DORLENEX file." );
      }
      m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx( m_i2c_addr, value_groups[elem_index] );
      if ( !process_call ) {
        m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx( m_i2c_addr, value_groups[elem_index] );
      }
      else {
        m_msgs_rx[idx] = m_msgs_tx[idx];
      }
    }

    /// <summary>
    /// Runs once, after m_dorlenex_master and m_i2c_addr are set. The 27 array sizes match the slot
    /// indices 0 to 26 used by the properties and by Flush. Each slot is looked up by the first
    /// field id of its group. After binding, every transmit message gets its default data, and
    /// unset neighbouring fields carry that data on the first write to a group.
    /// </summary>
    private void __Init() {
      // Groups loaded from the file that the map assigned to this address.
      brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups( m_i2c_addr );
      m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[27];
      m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[27];
      m_tx_flush_needed = new bool[27];
      __InitMsgs( value_groups, 0, "value__device_id", false );
      __InitMsgs( value_groups, 1, "value__thresh_tap", false );
      __InitMsgs( value_groups, 2, "value__ofsx", false );
      __InitMsgs( value_groups, 3, "value__ofsy", false );
      __InitMsgs( value_groups, 4, "value__ofsz", false );
      __InitMsgs( value_groups, 5, "value__dur", false );
      __InitMsgs( value_groups, 6, "value__latent", false );
      __InitMsgs( value_groups, 7, "value__window", false );
      __InitMsgs( value_groups, 8, "value__thresh_act", false );
      __InitMsgs( value_groups, 9, "value__thresh_inact", false );
      __InitMsgs( value_groups, 10, "value__time_inact", false );
      __InitMsgs( value_groups, 11, "value__act_inact_control_act_acdc", false );
      __InitMsgs( value_groups, 12, "value__thresh_ff", false );
      __InitMsgs( value_groups, 13, "value__time_ff", false );
      __InitMsgs( value_groups, 14, "value__tap_axes_suppress", false );
      __InitMsgs( value_groups, 15, "value__act_tap_status_act_x_src", false );
      __InitMsgs( value_groups, 16, "value__bw_rate_low_power", false );
      __InitMsgs( value_groups, 17, "value__power_ctl_link", false );
      __InitMsgs( value_groups, 18, "value__int_enable_data_ready", false );
      __InitMsgs( value_groups, 19, "value__int_map_data_ready", false );
      __InitMsgs( value_groups, 20, "value__int_source_data_ready", false );
      __InitMsgs( value_groups, 21, "value__data_format_self_test", false );
      __InitMsgs( value_groups, 22, "value__data_x", false );
      __InitMsgs( value_groups, 23, "value__data_y", false );
      __InitMsgs( value_groups, 24, "value__data_z", false );
      __InitMsgs( value_groups, 25, "value__fifo_ctl_fifo_mode", false );
      __InitMsgs( value_groups, 26, "value__fifo_status_fifo_trig", false );
      // Runs only after all 27 slots are bound. Any slot left unbound would be null here and fail
      // on SetDefaultData.
      foreach ( brabevex.I2cApi.DotNet.DorlenexMasterMessageTx msg_tx in m_msgs_tx ) {
        msg_tx.SetDefaultData();
      }
    }

    /// <summary>
    /// Central switch between write-through and deferred writes. The message itself is already
    /// updated by the caller.
    /// </summary>
    private void __TransferDataTx( int idx ) {
      if ( m_tx_auto_flush ) {
        m_dorlenex_master.TransferData( m_msgs_tx[idx] );
      }
      else {
        m_tx_flush_needed[idx] = true;
      }
    }

    /// <summary>
    /// Each call performs a bus transfer before extracting, so nothing is cached. With auto-flush
    /// off, a pending write to the same slot is not seen here until flushed, because reads go
    /// through the receive message.
    /// </summary>
    private uint __GetValueUInt( int idx, string id ) {
      m_dorlenex_master.TransferData( m_msgs_rx[idx] );
      return m_msgs_rx[idx].get_DataAsUInt( id );
    }

    /// <summary>
    /// Updates only the transmit buffer, then sends or defers through __TransferDataTx.
    /// </summary>
    private void __SetValueUInt( int idx, string id, uint value ) {
      m_msgs_tx[idx].set_DataAsUInt( id, value );
      __TransferDataTx( idx );
    }

    /// <summary>
    /// Signed counterpart of __GetValueUInt, used by the offset and axis data properties.
    /// </summary>
    private int __GetValueInt( int idx, string id ) {
      m_dorlenex_master.TransferData( m_msgs_rx[idx] );
      return m_msgs_rx[idx].get_DataAsInt( id );
    }

    /// <summary>
    /// Signed counterpart of __SetValueUInt, used only by the offset setters.
    /// </summary>
    private void __SetValueInt( int idx, string id, int value ) {
      m_msgs_tx[idx].set_DataAsInt( id, value );
      __TransferDataTx( idx );
    }

    /// <summary>
    /// Sends each pending slot once, in slot order 0 to 26, whatever order the setters ran in. Each
    /// flag is cleared only after its transfer returns, so if a transfer throws, that slot and
    /// every later one stay pending. With auto-flush on, nothing is pending and this does nothing.
    /// </summary>
    public void Flush() {
      for ( int idx = 0; idx < m_tx_flush_needed.Length; ++idx ) {
        if ( m_tx_flush_needed[idx] ) {
          m_dorlenex_master.TransferData( m_msgs_tx[idx] );
          m_tx_flush_needed[idx] = false;
        }
      }
    }

    /// <summary>
    /// Setting this to true sends anything queued while it was false. Setting it to false sends
    /// nothing. Setting true when it is already true only runs a Flush with nothing to send.
    /// </summary>
    public bool AutoFlush {
      get {
        return m_tx_auto_flush;
      }
      set {
        m_tx_auto_flush = value;
        if ( m_tx_auto_flush ) {
          Flush();
        }
      }
    }

    /// <summary>
    /// Each enum's underlying byte is the raw field code. Setters cast it to byte before
    /// set_DataAsUInt, and getters cast the extracted value back.
    /// </summary>
    public enum TypeActInactCtlActAcDc : byte {
      DetectActivityOfDCCoupledOperation = 0,
      DetectActivityOfACCoupledOperation = 1,
    }

    public enum TypeActInactCtlActX : byte {
      DisableXAxisActivityDetection = 0,
      EnableXAxisActivityDetection = 1,
    }

    public enum TypeActInactCtlActY : byte {
      DisableYAxisActivityDetection = 0,
      EnableYAxisActivityDetection = 1,
    }

    public enum TypeActInactCtlActZ : byte {
      DisableZAxisActivityDetection = 0,
      EnableZAxisActivityDetection = 1,
    }

    public enum TypeActInactCtlInactAcDc : byte {
      DetectInactivityOfDCCoupledOperation = 0,
      DetectInactivityOfACCoupledOperation = 1,
    }

    public enum TypeActInactCtlInactX : byte {
      DisableXAxisInactivityDetection = 0,
      EnableXAxisInactivityDetection = 1,
    }

    public enum TypeActInactCtlInactY : byte {
      DisableYAxisInactivityDetection = 0,
      EnableYAxisInactivityDetection = 1,
    }

    public enum TypeActInactCtlInactZ : byte {
      DisableZAxisInactivityDetection = 0,
      EnableZAxisInactivityDetection = 1,
    }

    public enum TypeActTapStatusActXSrc : byte {
      NoInvolvementInActivityEventInXAxis = 0,
      InvolvementInActivityEventInXAxis = 1,
    }

    public enum TypeActTapStatusActYSrc : byte {
      NoInvolvementInActivityEventInYAxis = 0,
      InvolvementInActivityEventInYAxis = 1,
    }

    public enum TypeActTapStatusActZSrc : byte {
      NoInvolvementInActivityEventInZAxis = 0,
      InvolvementInActivityEventInZAxis = 1,
    }

    public enum TypeActTapStatusAsleep : byte {
      ThePartIsNotAsleep = 0,
      ThePartIsAsleep = 1,
    }

    public enum TypeActTapStatusTapXSrc : byte {
      NoInvolvementInTapEventInXAxis = 0,
      InvolvementInTapEventInXAxis = 1,
    }

    public enum TypeActTapStatusTapYSrc : byte {
      NoInvolvementInTapEventInYAxis = 0,
      InvolvementInTapEventInYAxis = 1,
    }

    public enum TypeActTapStatusTapZSrc : byte {
      NoInvolvementInTapEventInZAxis = 0,
      InvolvementInTapEventInZAxis = 1,
    }

    public enum TypeBwRateLowPower : byte {
      NormalOperation = 0,
      ReducedPowerOperation = 1,
    }

    /// <summary>
    /// Codes run from 0 to 15. The number in each name roughly doubles from one code to the next,
    /// from 0.10 at code 0 to 3200 at code 15.
    /// </summary>
    public enum TypeBwRateRateBits : byte {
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

    public enum TypeDataFormatFullRes : byte {
      Value_10BitMode = 0,
      FullResolution = 1,
    }

    public enum TypeDataFormatIntInvert : byte {
      SetInterruptsToActiveHigh = 0,
      SetInterruptsToActiveLow = 1,
    }

    public enum TypeDataFormatJustify : byte {
      RightJustifiedModeWithSignExtension = 0,
      LeftMSBJustifiedMode = 1,
    }

    /// <summary>
    /// Codes run from 0 to 3. The g value in the name doubles at each step: 2, 4, 8, 16.
    /// </summary>
    public enum TypeDataFormatRange : byte {
      Value_2g = 0,
      Value_4g = 1,
      Value_8g = 2,
      Value_16g = 3,
    }

    public enum TypeDataFormatSelfTest : byte {
      DisableTheSelfTestForce = 0,
      EnablesTheSelfTestForce = 1,
    }

    public enum TypeDataFormatSpi : byte {
      Value_4WireSPI = 0,
      Value_3WireSPI = 1,
    }

    /// <summary>
    /// Four mode codes, from 0 to 3.
    /// </summary>
    public enum TypeFifoCtlFifoMode : byte {
      BypassFIFOBypassed = 0,
      FIFOCollectUpTo32ValuesInFIFO = 1,
      StreamFIFOHoldsTheLast32DataValues = 2,
      TriggerFIFOHoldsTheLastDataSamplesBeforeTheTriggerEvent = 3,
    }

    public enum TypeFifoCtlTrigger : byte {
      SetsTheTriggerEventOfTriggerModeToBeLinkedToINT1 = 0,
      SetsTheTriggerEventOfTriggerModeToBeLinkedToINT2 = 1,
    }

    public enum TypeFifoStatusFifoTrig : byte {
      FIFOTriggerEventHasNotOccurred = 0,
      FIFOTriggerEventOccurring = 1,
    }

    public enum TypeIntEnableActivity : byte {
      DisableActivityFunctionInterrupts = 0,
      EnableActivityFunctionInterrupts = 1,
    }

    public enum TypeIntEnableDataReady : byte {
      DisableDataReadyFunctionInterrupts = 0,
      EnableDataReadyFunctionInterrupts = 1,
    }

    public enum TypeIntEnableDoubleTap : byte {
      DisableDoubleTapFunctionInterrupts = 0,
      EnableDoubleTapFunctionInterrupts = 1,
    }

    public enum TypeIntEnableFreeFall : byte {
      DisableFreeFallFunctionInterrupts = 0,
      EnableFreeFallFunctionInterrupts = 1,
    }

    public enum TypeIntEnableInactivity : byte {
      DisableInactivityFunctionInterrupts = 0,
      EnableInactivityFunctionInterrupts = 1,
    }

    public enum TypeIntEnableOverrun : byte {
      DisableOverrunFunctionInterrupts = 0,
      EnableOverrunFunctionInterrupts = 1,
    }

    public enum TypeIntEnableSingleTap : byte {
      DisableSingleTapFunctionInterrupts = 0,
      EnableSingleTapFunctionInterrupts = 1,
    }

    public enum TypeIntEnableWatermark : byte {
      DisableWatermarkFunctionInterrupts = 0,
      EnableWatermarkFunctionInterrupts = 1,
    }

    public enum TypeIntMapActivity : byte {
      SendActivityInterruptToINT1Pin = 0,
      SendActivityInterruptToINT2Pin = 1,
    }

    public enum TypeIntMapDataReady : byte {
      SendDataReadyInterruptToINT1Pin = 0,
      SendDataReadyInterruptToINT2Pin = 1,
    }

    public enum TypeIntMapDoubleTap : byte {
      SendDoubleTapInterruptToINT1Pin = 0,
      SendDoubleTapInterruptToINT2Pin = 1,
    }

    public enum TypeIntMapFreeFall : byte {
      SendFreeFallInterruptToINT1Pin = 0,
      SendFreeFallInterruptToINT2Pin = 1,
    }

    public enum TypeIntMapInactivity : byte {
      SendInactivityInterruptToINT1Pin = 0,
      SendInactivityInterruptToINT2Pin = 1,
    }

    public enum TypeIntMapOverrun : byte {
      SendOverrunInterruptToINT1Pin = 0,
      SendOverrunInterruptToINT2Pin = 1,
    }

    public enum TypeIntMapSingleTap : byte {
      SendSingleTapInterruptToINT1Pin = 0,
      SendSingleTapInterruptToINT2Pin = 1,
    }

    public enum TypeIntMapWatermark : byte {
      SendWatermarkInterruptToINT1Pin = 0,
      SendWatermarkInterruptToINT2Pin = 1,
    }

    public enum TypeIntSourceActivity : byte {
      ActivityFunctionEventNotOccurred = 0,
      ActivityFunctionHasTriggered = 1,
    }

    public enum TypeIntSourceDataReady : byte {
      ActivityFunctionEventNotOccurred = 0,
      ActivityFunctionHasTriggered = 1,
    }

    public enum TypeIntSourceDoubleTap : byte {
      DataReadyFunctionEventNotOccurred = 0,
      DataReadyFunctionHasTriggered = 1,
    }

    public enum TypeIntSourceFreeFall : byte {
      FreeFallFunctionEventNotOccurred = 0,
      FreeFallFunctionHasTriggered = 1,
    }

    public enum TypeIntSourceInactivity : byte {
      InactivityFunctionEventNotOccurred = 0,
      InactivityFunctionHasTriggered = 1,
    }

    public enum TypeIntSourceOverrun : byte {
      ActivityFunctionEventNotOccurred = 0,
      ActivityFunctionHasTriggered = 1,
    }

    public enum TypeIntSourceSingleTap : byte {
      OverrunFunctionEventNotOccurred = 0,
      OverrunFunctionHasTriggered = 1,
    }

    public enum TypeIntSourceWatermark : byte {
      WatermarkFunctionEventNotOccurred = 0,
      WatermarkFunctionHasTriggered = 1,
    }

    public enum TypePowerCtlAutoSleep : byte {
      DisableAutomaticSwitchingToSleepMode = 0,
      SwitchToSleepModeWhenInactivityIsDetected = 1,
    }

    public enum TypePowerCtlLink : byte {
      InactivityAndActivityFunctionsAreConcurrent = 0,
      DelaysTheStartOfTheActivityFunctionUntilInactivityIsDetected = 1,
    }

    public enum TypePowerCtlMeasure : byte {
      StandbyMode = 0,
      MeasurementMode = 1,
    }

    public enum TypePowerCtlSleep : byte {
      NormalOperation = 0,
      SleepMode = 1,
    }

    /// <summary>
    /// Code 0 is 8 Hz, and each step halves the frequency, down to 1 Hz at code 3.
    /// </summary>
    public enum TypePowerCtlWakeup : byte {
      FrequencyReadingInSleepMode8Hz = 0,
      FrequencyReadingInSleepMode4Hz = 1,
      FrequencyReadingInSleepMode2Hz = 2,
      FrequencyReadingInSleepMode1Hz = 3,
    }

    public enum TypeTapAxesSuppress : byte {
      DoubleTapDetectionPossible = 0,
      DoubleTapDetectionSuppressed = 1,
    }

    public enum TypeTapAxesTapXEn : byte {
      ExcludesXAxisFromParticipation = 0,
      EnableXAxisParticipationInTapDetection = 1,
    }

    public enum TypeTapAxesTapYEn : byte {
      ExcludesYAxisFromParticipation = 0,
      EnableYAxisParticipationInTapDetection = 1,
    }

    public enum TypeTapAxesTapZEn : byte {
      ExcludesZAxisFromParticipation = 0,
      EnableZAxisParticipationInTapDetection = 1,
    }
  }
}

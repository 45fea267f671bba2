/*
 * Drives one chip on an I2C bus through a DorlenexMaster, exposing each register field as a typed
 * property whose getter reads from the device and whose setter writes to it. The constructor binds
 * the file adp8870.dorlenex to the given address, and __Init builds a receive message and a
 * separate transmit message for each of 51 value groups, with the transmit buffers preset to
 * default data. Every getter transfers its group's receive message through the master and extracts
 * one field by id. Every setter stores one field in its group's transmit buffer and then either
 * sends that buffer at once or marks it pending. Pending buffers go out when Flush is called or
 * when AutoFlush is switched back on.
 */
using System;
using brabevex.I2cApi.DotNet;

// ########################################################################
//! Interface for the Adp8870. 
// ########################################################################

namespace brabevex.Dorlenex.AnalogDevices
{
  /// <summary>
  /// Each public property maps to a pair of group index and field id. The index picks the message
  /// slot in m_msgs_tx and m_msgs_rx, and the id picks the field inside that message, so several
  /// properties share one slot when their fields sit in the same group. Indices run from 0 to 50
  /// and must agree with the slot that each __InitMsgs call fills in __Init.
  /// </summary>
  public class Adp8870
  {

    // -------------------------------------------------------------------
    // Constructor / member init
    // -------------------------------------------------------------------

    public Adp8870(Board board, I2cAddress i2c_addr, String dorlenex_directory)
    {
      // Each instance builds its own map, with the caller's directory as the only entry it adds,
      // so two instances do not share map state.
      m_dorlenex_map = new DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      // Binds the file name to this address. __Init later asks the master for value groups by
      // m_i2c_addr, which comes from the same i2c_addr, so the lookup finds this binding.
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "adp8870.dorlenex");
      // The master receives the map filled in above, so the directory and the file binding must be
      // in place before this line. Every later transfer in this class goes through this one master
      // object.
      m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
      m_i2c_addr   = i2c_addr;
      // Writes are sent as soon as each setter runs, until AutoFlush is set to false. __Init does
      // not read this flag, so its position relative to the __Init call does not matter.
      m_tx_auto_flush = true;
      // This must run after m_i2c_addr and m_dorlenex_master are set, because __Init uses both.
      __Init();
    }

    // -------------------------------------------------------------------
    // Getter / Setter methods
    // -------------------------------------------------------------------

    public byte ManufacturerDeviceIDManufacturerID 
    {
      // Read-only: there is no setter, so this value only ever comes from the device.
      // ManufacturerID and DeviceID share group index 0, and each get makes its own TransferData
      // call for that whole group before extracting its field, so reading both costs two
      // transfers.
      get { return (byte)__GetValueUInt( 0, "value__manufacturer__device_id_manufacturer_id"); } 
    }
    public byte ManufacturerDeviceIDDeviceID 
    {
      get { return (byte)__GetValueUInt( 0, "value__manufacturer__device_id_device_id"); } 
    }
    public TypeModeControlD7alsEn ModeControlD7ALSEN 
    {
      // Group index 1 carries eight fields, from D7ALSEN down to BLEN. The getter casts the raw
      // UInt32 to byte, which drops any higher bits, and then to the enum. A raw value with no
      // named member still comes back as an unnamed enum value rather than throwing.
      get { return (TypeModeControlD7alsEn)(byte)__GetValueUInt( 1, "value__mode_control_d7als_en"); } 
      // The enum goes to byte and widens back to UInt32 for the buffer. All eight mode-control
      // setters write into the same m_msgs_tx[1], so a write to one field also sends whatever the
      // other seven hold in that buffer: defaults at first, then the last value set through this
      // object. Values read with the getters never reach this buffer.
      set {  __SetValueUInt( 1, "value__mode_control_d7als_en", (byte)value); } 
    }
    public TypeModeControlIntCfg ModeControlINTCFG 
    {
      get { return (TypeModeControlIntCfg)(byte)__GetValueUInt( 1, "value__mode_control_int_cfg"); } 
      set {  __SetValueUInt( 1, "value__mode_control_int_cfg", (byte)value); } 
    }
    public TypeModeControlNstby ModeControlNSTBY 
    {
      get { return (TypeModeControlNstby)(byte)__GetValueUInt( 1, "value__mode_control_nstby"); } 
      set {  __SetValueUInt( 1, "value__mode_control_nstby", (byte)value); } 
    }
    public TypeModeControlDimEn ModeControlDIMEN 
    {
      get { return (TypeModeControlDimEn)(byte)__GetValueUInt( 1, "value__mode_control_dim_en"); } 
      set {  __SetValueUInt( 1, "value__mode_control_dim_en", (byte)value); } 
    }
    public TypeModeControlGdwinDis ModeControlGDWINDIS 
    {
      get { return (TypeModeControlGdwinDis)(byte)__GetValueUInt( 1, "value__mode_control_gdwin_dis"); } 
      set {  __SetValueUInt( 1, "value__mode_control_gdwin_dis", (byte)value); } 
    }
    public TypeModeControlSisEn ModeControlSISEN 
    {
      get { return (TypeModeControlSisEn)(byte)__GetValueUInt( 1, "value__mode_control_sis_en"); } 
      set {  __SetValueUInt( 1, "value__mode_control_sis_en", (byte)value); } 
    }
    public TypeModeControlCmpAutoen ModeControlCMPAUTOEN 
    {
      get { return (TypeModeControlCmpAutoen)(byte)__GetValueUInt( 1, "value__mode_control_cmp_autoen"); } 
      set {  __SetValueUInt( 1, "value__mode_control_cmp_autoen", (byte)value); } 
    }
    public TypeModeControlBlEn ModeControlBLEN 
    {
      get { return (TypeModeControlBlEn)(byte)__GetValueUInt( 1, "value__mode_control_bl_en"); } 
      set {  __SetValueUInt( 1, "value__mode_control_bl_en", (byte)value); } 
    }
    public TypeIntStat InterruptStatusBLOFFINT 
    {
      // The six interrupt-status fields share group index 2. Each property get reads the group
      // again, so reading two flags one after the other takes two transfers, and the device state
      // may change between them.
      get { return (TypeIntStat)(byte)__GetValueUInt( 2, "value__interrupt_status_bloff_int"); } 
      // Writing one status field sends the whole transmit buffer for group 2. The other five
      // status fields are therefore written too, with the values this object last set or with the
      // defaults.
      set {  __SetValueUInt( 2, "value__interrupt_status_bloff_int", (byte)value); } 
    }
    public TypeIntStat InterruptStatusSHORTINT 
    {
      get { return (TypeIntStat)(byte)__GetValueUInt( 2, "value__interrupt_status_short_int"); } 
      set {  __SetValueUInt( 2, "value__interrupt_status_short_int", (byte)value); } 
    }
    public TypeIntStat InterruptStatusTSDINT 
    {
      get { return (TypeIntStat)(byte)__GetValueUInt( 2, "value__interrupt_status_tsd_int"); } 
      set {  __SetValueUInt( 2, "value__interrupt_status_tsd_int", (byte)value); } 
    }
    public TypeIntStat InterruptStatusOVPINT 
    {
      get { return (TypeIntStat)(byte)__GetValueUInt( 2, "value__interrupt_status_ovp_int"); } 
      set {  __SetValueUInt( 2, "value__interrupt_status_ovp_int", (byte)value); } 
    }
    public TypeIntStat InterruptStatusCMP2INT 
    {
      get { return (TypeIntStat)(byte)__GetValueUInt( 2, "value__interrupt_status_cmp2_int"); } 
      set {  __SetValueUInt( 2, "value__interrupt_status_cmp2_int", (byte)value); } 
    }
    public TypeIntStat InterruptStatusCMPINT 
    {
      get { return (TypeIntStat)(byte)__GetValueUInt( 2, "value__interrupt_status_cmp_int"); } 
      set {  __SetValueUInt( 2, "value__interrupt_status_cmp_int", (byte)value); } 
    }
    public TypeIntEn InterruptEnableBLOFFIEN 
    {
      // Enable fields for the same six sources share group index 3 and one transmit buffer, so
      // enabling one source also sends the stored state of the other five again.
      get { return (TypeIntEn)(byte)__GetValueUInt( 3, "value__interrupt_enable_bloff_ien"); } 
      set {  __SetValueUInt( 3, "value__interrupt_enable_bloff_ien", (byte)value); } 
    }
    public TypeIntEn InterruptEnableSHORTIEN 
    {
      get { return (TypeIntEn)(byte)__GetValueUInt( 3, "value__interrupt_enable_short_ien"); } 
      set {  __SetValueUInt( 3, "value__interrupt_enable_short_ien", (byte)value); } 
    }
    public TypeIntEn InterruptEnableTSDIEN 
    {
      get { return (TypeIntEn)(byte)__GetValueUInt( 3, "value__interrupt_enable_tsd_ien"); } 
      set {  __SetValueUInt( 3, "value__interrupt_enable_tsd_ien", (byte)value); } 
    }
    public TypeIntEn InterruptEnableOVPIEN 
    {
      get { return (TypeIntEn)(byte)__GetValueUInt( 3, "value__interrupt_enable_ovp_ien"); } 
      set {  __SetValueUInt( 3, "value__interrupt_enable_ovp_ien", (byte)value); } 
    }
    public TypeIntEn InterruptEnableCMP2IEN 
    {
      get { return (TypeIntEn)(byte)__GetValueUInt( 3, "value__interrupt_enable_cmp2_ien"); } 
      set {  __SetValueUInt( 3, "value__interrupt_enable_cmp2_ien", (byte)value); } 
    }
    public TypeIntEn InterruptEnableCMPIEN 
    {
      get { return (TypeIntEn)(byte)__GetValueUInt( 3, "value__interrupt_enable_cmp_ien"); } 
      set {  __SetValueUInt( 3, "value__interrupt_enable_cmp_ien", (byte)value); } 
    }
    public TypeCfgrSelAb ConfigurationSELAB 
    {
      // Group index 4 holds five different fields (SEL_AB, CMP2_SEL, BLV, BL_LAW and FOVR), and
      // all five go out together on every write to any one of them.
      get { return (TypeCfgrSelAb)(byte)__GetValueUInt( 4, "value__configuration_sel_ab"); } 
      set {  __SetValueUInt( 4, "value__configuration_sel_ab", (byte)value); } 
    }
    public TypeCfgrCmp2Sel ConfigurationCMP2SEL 
    {
      get { return (TypeCfgrCmp2Sel)(byte)__GetValueUInt( 4, "value__configuration_cmp2_sel"); } 
      set {  __SetValueUInt( 4, "value__configuration_cmp2_sel", (byte)value); } 
    }
    public TypeCfgrBlv ConfigurationBLV 
    {
      get { return (TypeCfgrBlv)(byte)__GetValueUInt( 4, "value__configuration_blv"); } 
      set {  __SetValueUInt( 4, "value__configuration_blv", (byte)value); } 
    }
    public TypeCfgrBlLaw ConfigurationBLLAW 
    {
      get { return (TypeCfgrBlLaw)(byte)__GetValueUInt( 4, "value__configuration_bl_law"); } 
      set {  __SetValueUInt( 4, "value__configuration_bl_law", (byte)value); } 
    }
    public TypeCfgrFovr ConfigurationFOVR 
    {
      get { return (TypeCfgrFovr)(byte)__GetValueUInt( 4, "value__configuration_fovr"); } 
      set {  __SetValueUInt( 4, "value__configuration_fovr", (byte)value); } 
    }
    public TypeBlsel BacklightSelectionD7SEL 
    {
      // Seven per-output selection fields, D7SEL to D1SEL, share group index 5 and one transmit
      // buffer. Changing one output's selection sends the stored selection of the other six again.
      get { return (TypeBlsel)(byte)__GetValueUInt( 5, "value__backlight_selection_d7sel"); } 
      set {  __SetValueUInt( 5, "value__backlight_selection_d7sel", (byte)value); } 
    }
    public TypeBlsel BacklightSelectionD6SEL 
    {
      get { return (TypeBlsel)(byte)__GetValueUInt( 5, "value__backlight_selection_d6sel"); } 
      set {  __SetValueUInt( 5, "value__backlight_selection_d6sel", (byte)value); } 
    }
    public TypeBlsel BacklightSelectionD5SEL 
    {
      get { return (TypeBlsel)(byte)__GetValueUInt( 5, "value__backlight_selection_d5sel"); } 
      set {  __SetValueUInt( 5, "value__backlight_selection_d5sel", (byte)value); } 
    }
    public TypeBlsel BacklightSelectionD4SEL 
    {
      get { return (TypeBlsel)(byte)__GetValueUInt( 5, "value__backlight_selection_d4sel"); } 
      set {  __SetValueUInt( 5, "value__backlight_selection_d4sel", (byte)value); } 
    }
    public TypeBlsel BacklightSelectionD3SEL 
    {
      get { return (TypeBlsel)(byte)__GetValueUInt( 5, "value__backlight_selection_d3sel"); } 
      set {  __SetValueUInt( 5, "value__backlight_selection_d3sel", (byte)value); } 
    }
    public TypeBlsel BacklightSelectionD2SEL 
    {
      get { return (TypeBlsel)(byte)__GetValueUInt( 5, "value__backlight_selection_d2sel"); } 
      set {  __SetValueUInt( 5, "value__backlight_selection_d2sel", (byte)value); } 
    }
    public TypeBlsel BacklightSelectionD1SEL 
    {
      get { return (TypeBlsel)(byte)__GetValueUInt( 5, "value__backlight_selection_d1sel"); } 
      set {  __SetValueUInt( 5, "value__backlight_selection_d1sel", (byte)value); } 
    }
    public TypePwmled PWMEnableSelectionD7ENPWM 
    {
      // Group index 6 has the same layout as group 5, with one PWM enable field per output from D7
      // to D1, and it behaves the same way on writes because the buffer is shared.
      get { return (TypePwmled)(byte)__GetValueUInt( 6, "value__pwm_enable_selection_d7enpwm"); } 
      set {  __SetValueUInt( 6, "value__pwm_enable_selection_d7enpwm", (byte)value); } 
    }
    public TypePwmled PWMEnableSelectionD6ENPWM 
    {
      get { return (TypePwmled)(byte)__GetValueUInt( 6, "value__pwm_enable_selection_d6enpwm"); } 
      set {  __SetValueUInt( 6, "value__pwm_enable_selection_d6enpwm", (byte)value); } 
    }
    public TypePwmled PWMEnableSelectionD5ENPWM 
    {
      get { return (TypePwmled)(byte)__GetValueUInt( 6, "value__pwm_enable_selection_d5enpwm"); } 
      set {  __SetValueUInt( 6, "value__pwm_enable_selection_d5enpwm", (byte)value); } 
    }
    public TypePwmled PWMEnableSelectionD4ENPWM 
    {
      get { return (TypePwmled)(byte)__GetValueUInt( 6, "value__pwm_enable_selection_d4enpwm"); } 
      set {  __SetValueUInt( 6, "value__pwm_enable_selection_d4enpwm", (byte)value); } 
    }
    public TypePwmled PWMEnableSelectionD3ENPWM 
    {
      get { return (TypePwmled)(byte)__GetValueUInt( 6, "value__pwm_enable_selection_d3enpwm"); } 
      set {  __SetValueUInt( 6, "value__pwm_enable_selection_d3enpwm", (byte)value); } 
    }
    public TypePwmled PWMEnableSelectionD2ENPWM 
    {
      get { return (TypePwmled)(byte)__GetValueUInt( 6, "value__pwm_enable_selection_d2enpwm"); } 
      set {  __SetValueUInt( 6, "value__pwm_enable_selection_d2enpwm", (byte)value); } 
    }
    public TypePwmled PWMEnableSelectionD1ENPWM 
    {
      get { return (TypePwmled)(byte)__GetValueUInt( 6, "value__pwm_enable_selection_d1enpwm"); } 
      set {  __SetValueUInt( 6, "value__pwm_enable_selection_d1enpwm", (byte)value); } 
    }
    public byte BacklightOffTimeoutBLOFF 
    {
      // Raw timeout byte with no scaling. The getter truncates the field to eight bits, and the
      // setter passes the byte unchanged, widened to UInt32, so the number written is the register
      // code itself.
      get { return (byte)__GetValueUInt( 7, "value__backlight_off_timeout_bloff"); } 
      set {  __SetValueUInt( 7, "value__backlight_off_timeout_bloff", value); } 
    }
    public byte BacklightDimTimeoutDIMT 
    {
      // Handled as a raw byte like the off timeout, but it sits in its own group index 8, so
      // writing it never touches BLOFF.
      get { return (byte)__GetValueUInt( 8, "value__backlight_dim_timeout_dimt"); } 
      set {  __SetValueUInt( 8, "value__backlight_dim_timeout_dimt", value); } 
    }
    public TypeBlfr BacklightFadeBLFO 
    {
      // Fade-out and fade-in (BLFI below) share group index 9 and use the same sixteen TypeBlfr
      // codes, 0x00 through 0x0F.
      get { return (TypeBlfr)(byte)__GetValueUInt( 9, "value__backlight_fade_bl_fo"); } 
      set {  __SetValueUInt( 9, "value__backlight_fade_bl_fo", (byte)value); } 
    }
    public TypeBlfr BacklightFadeBLFI 
    {
      get { return (TypeBlfr)(byte)__GetValueUInt( 9, "value__backlight_fade_bl_fi"); } 
      set {  __SetValueUInt( 9, "value__backlight_fade_bl_fi", (byte)value); } 
    }
    public TypeBl BacklightLevel1DaylightMaximumCurrentBL1MC 
    {
      // Groups 10 through 19 each hold one TypeBl field: a maximum current and a dim current for
      // each of the five levels. Each has its own transmit buffer, so writing one never sends
      // another.
      get { return (TypeBl)(byte)__GetValueUInt( 10, "value__backlight_level_1_daylight_maximum_current_bl1_mc"); } 
      set {  __SetValueUInt( 10, "value__backlight_level_1_daylight_maximum_current_bl1_mc", (byte)value); } 
    }
    public TypeBl BacklightLevel1DaylightDimCurrentBL1DC 
    {
      get { return (TypeBl)(byte)__GetValueUInt( 11, "value__backlight_level_1_daylight_dim_current_bl1_dc"); } 
      set {  __SetValueUInt( 11, "value__backlight_level_1_daylight_dim_current_bl1_dc", (byte)value); } 
    }
    public TypeBl BacklightLevel2BrightMaximumCurrentBL2MC 
    {
      get { return (TypeBl)(byte)__GetValueUInt( 12, "value__backlight_level_2_bright_maximum_current_bl2_mc"); } 
      set {  __SetValueUInt( 12, "value__backlight_level_2_bright_maximum_current_bl2_mc", (byte)value); } 
    }
    public TypeBl BacklightLevel2BrightDimCurrentBL2DC 
    {
      get { return (TypeBl)(byte)__GetValueUInt( 13, "value__backlight_level_2_bright_dim_current_bl2_dc"); } 
      set {  __SetValueUInt( 13, "value__backlight_level_2_bright_dim_current_bl2_dc", (byte)value); } 
    }
    public TypeBl BacklightLevel3OfficeMaximumCurrentBL3MC 
    {
      get { return (TypeBl)(byte)__GetValueUInt( 14, "value__backlight_level_3_office_maximum_current_bl3_mc"); } 
      set {  __SetValueUInt( 14, "value__backlight_level_3_office_maximum_current_bl3_mc", (byte)value); } 
    }
    public TypeBl BacklightLevel3OfficeDimCurrentBL3DC 
    {
      get { return (TypeBl)(byte)__GetValueUInt( 15, "value__backlight_level_3_office_dim_current_bl3_dc"); } 
      set {  __SetValueUInt( 15, "value__backlight_level_3_office_dim_current_bl3_dc", (byte)value); } 
    }
    public TypeBl BacklightLevel4IndoorMaximumCurrentBL4MC 
    {
      get { return (TypeBl)(byte)__GetValueUInt( 16, "value__backlight_level_4_indoor_maximum_current_bl4_mc"); } 
      set {  __SetValueUInt( 16, "value__backlight_level_4_indoor_maximum_current_bl4_mc", (byte)value); } 
    }
    public TypeBl BacklightLevel4IndoorDimCurrentBL4DC 
    {
      get { return (TypeBl)(byte)__GetValueUInt( 17, "value__backlight_level_4_indoor_dim_current_bl4_dc"); } 
      set {  __SetValueUInt( 17, "value__backlight_level_4_indoor_dim_current_bl4_dc", (byte)value); } 
    }
    public TypeBl BacklightLevel5DarkMaximumCurrentBL5MC 
    {
      get { return (TypeBl)(byte)__GetValueUInt( 18, "value__backlight_level_5_dark_maximum_current_bl5_mc"); } 
      set {  __SetValueUInt( 18, "value__backlight_level_5_dark_maximum_current_bl5_mc", (byte)value); } 
    }
    public TypeBl BacklightLevel5DarkDimCurrentBL5DC 
    {
      get { return (TypeBl)(byte)__GetValueUInt( 19, "value__backlight_level_5_dark_dim_current_bl5_dc"); } 
      set {  __SetValueUInt( 19, "value__backlight_level_5_dark_dim_current_bl5_dc", (byte)value); } 
    }
    public TypeIsclaw IndependentSinkCurrentFadeLawSCLAW 
    {
      // Group index 20 holds only this field, so writing it sends nothing else along with it.
      get { return (TypeIsclaw)(byte)__GetValueUInt( 20, "value__independent_sink_current_fade_law_sc_law"); } 
      set {  __SetValueUInt( 20, "value__independent_sink_current_fade_law_sc_law", (byte)value); } 
    }
    public TypeIscc IndependentSinkCurrentControlSC7EN 
    {
      // Group index 21 holds the seven independent-sink enable fields, SC7 to SC1. Because they
      // share one transmit buffer, turning one sink on also writes the stored on/off state of the
      // other six again.
      get { return (TypeIscc)(byte)__GetValueUInt( 21, "value__independent_sink_current_control_sc7_en"); } 
      set {  __SetValueUInt( 21, "value__independent_sink_current_control_sc7_en", (byte)value); } 
    }
    public TypeIscc IndependentSinkCurrentControlSC6EN 
    {
      get { return (TypeIscc)(byte)__GetValueUInt( 21, "value__independent_sink_current_control_sc6_en"); } 
      set {  __SetValueUInt( 21, "value__independent_sink_current_control_sc6_en", (byte)value); } 
    }
    public TypeIscc IndependentSinkCurrentControlSC5EN 
    {
      get { return (TypeIscc)(byte)__GetValueUInt( 21, "value__independent_sink_current_control_sc5_en"); } 
      set {  __SetValueUInt( 21, "value__independent_sink_current_control_sc5_en", (byte)value); } 
    }
    public TypeIscc IndependentSinkCurrentControlSC4EN 
    {
      get { return (TypeIscc)(byte)__GetValueUInt( 21, "value__independent_sink_current_control_sc4_en"); } 
      set {  __SetValueUInt( 21, "value__independent_sink_current_control_sc4_en", (byte)value); } 
    }
    public TypeIscc IndependentSinkCurrentControlSC3EN 
    {
      get { return (TypeIscc)(byte)__GetValueUInt( 21, "value__independent_sink_current_control_sc3_en"); } 
      set {  __SetValueUInt( 21, "value__independent_sink_current_control_sc3_en", (byte)value); } 
    }
    public TypeIscc IndependentSinkCurrentControlSC2EN 
    {
      get { return (TypeIscc)(byte)__GetValueUInt( 21, "value__independent_sink_current_control_sc2_en"); } 
      set {  __SetValueUInt( 21, "value__independent_sink_current_control_sc2_en", (byte)value); } 
    }
    public TypeIscc IndependentSinkCurrentControlSC1EN 
    {
      get { return (TypeIscc)(byte)__GetValueUInt( 21, "value__independent_sink_current_control_sc1_en"); } 
      set {  __SetValueUInt( 21, "value__independent_sink_current_control_sc1_en", (byte)value); } 
    }
    public TypeIsctScon IndependentSinkCurrentTimeSCON 
    {
      // The sink-time fields are split over two groups. Index 22 holds SCON together with SC7OFF,
      // SC6OFF and SC5OFF, and index 23 holds SC4OFF to SC1OFF. A write to SC5OFF therefore sends
      // SCON again, while a write to SC4OFF does not.
      get { return (TypeIsctScon)(byte)__GetValueUInt( 22, "value__independent_sink_current_time_scon"); } 
      set {  __SetValueUInt( 22, "value__independent_sink_current_time_scon", (byte)value); } 
    }
    public TypeIsctScoff IndependentSinkCurrentTimeSC7OFF 
    {
      get { return (TypeIsctScoff)(byte)__GetValueUInt( 22, "value__independent_sink_current_time_sc7off"); } 
      set {  __SetValueUInt( 22, "value__independent_sink_current_time_sc7off", (byte)value); } 
    }
    public TypeIsctScoff IndependentSinkCurrentTimeSC6OFF 
    {
      get { return (TypeIsctScoff)(byte)__GetValueUInt( 22, "value__independent_sink_current_time_sc6off"); } 
      set {  __SetValueUInt( 22, "value__independent_sink_current_time_sc6off", (byte)value); } 
    }
    public TypeIsctScoff IndependentSinkCurrentTimeSC5OFF 
    {
      get { return (TypeIsctScoff)(byte)__GetValueUInt( 22, "value__independent_sink_current_time_sc5off"); } 
      set {  __SetValueUInt( 22, "value__independent_sink_current_time_sc5off", (byte)value); } 
    }
    public TypeIsctScoff IndependentSinkCurrentTimeSC4OFF 
    {
      get { return (TypeIsctScoff)(byte)__GetValueUInt( 23, "value__independent_sink_current_time_sc4off"); } 
      set {  __SetValueUInt( 23, "value__independent_sink_current_time_sc4off", (byte)value); } 
    }
    public TypeIsctScoff IndependentSinkCurrentTimeSC3OFF 
    {
      get { return (TypeIsctScoff)(byte)__GetValueUInt( 23, "value__independent_sink_current_time_sc3off"); } 
      set {  __SetValueUInt( 23, "value__independent_sink_current_time_sc3off", (byte)value); } 
    }
    public TypeIsctScoff IndependentSinkCurrentTimeSC2OFF 
    {
      get { return (TypeIsctScoff)(byte)__GetValueUInt( 23, "value__independent_sink_current_time_sc2off"); } 
      set {  __SetValueUInt( 23, "value__independent_sink_current_time_sc2off", (byte)value); } 
    }
    public TypeIsctScoff IndependentSinkCurrentTimeSC1OFF 
    {
      get { return (TypeIsctScoff)(byte)__GetValueUInt( 23, "value__independent_sink_current_time_sc1off"); } 
      set {  __SetValueUInt( 23, "value__independent_sink_current_time_sc1off", (byte)value); } 
    }
    public TypeIscf IndependentSinkCurrentFadeSCFO 
    {
      // Fade-out and fade-in for the independent sinks share group index 24. In TypeIscf, code
      // 0x00 is Disabled, whereas in TypeBlfr code 0x00 is a timed value.
      get { return (TypeIscf)(byte)__GetValueUInt( 24, "value__independent_sink_current_fade_scfo"); } 
      set {  __SetValueUInt( 24, "value__independent_sink_current_fade_scfo", (byte)value); } 
    }
    public TypeIscf IndependentSinkCurrentFadeSCFI 
    {
      get { return (TypeIscf)(byte)__GetValueUInt( 24, "value__independent_sink_current_fade_scfi"); } 
      set {  __SetValueUInt( 24, "value__independent_sink_current_fade_scfi", (byte)value); } 
    }
    public TypeBl SinkCurrentLED1SCD1 
    {
      // Groups 25 to 30 each hold a single current code for one sink, so these six setters do not
      // affect one another.
      get { return (TypeBl)(byte)__GetValueUInt( 25, "value__sink_current_led_1_scd1"); } 
      set {  __SetValueUInt( 25, "value__sink_current_led_1_scd1", (byte)value); } 
    }
    public TypeBl SinkCurrentLED2SCD2 
    {
      get { return (TypeBl)(byte)__GetValueUInt( 26, "value__sink_current_led_2_scd2"); } 
      set {  __SetValueUInt( 26, "value__sink_current_led_2_scd2", (byte)value); } 
    }
    public TypeBl SinkCurrentLED3SCD3 
    {
      get { return (TypeBl)(byte)__GetValueUInt( 27, "value__sink_current_led_3_scd3"); } 
      set {  __SetValueUInt( 27, "value__sink_current_led_3_scd3", (byte)value); } 
    }
    public TypeBl SinkCurrentLED4SCD4 
    {
      get { return (TypeBl)(byte)__GetValueUInt( 28, "value__sink_current_led_4_scd4"); } 
      set {  __SetValueUInt( 28, "value__sink_current_led_4_scd4", (byte)value); } 
    }
    public TypeBl SinkCurrentLED5SCD5 
    {
      get { return (TypeBl)(byte)__GetValueUInt( 29, "value__sink_current_led_5_scd5"); } 
      set {  __SetValueUInt( 29, "value__sink_current_led_5_scd5", (byte)value); } 
    }
    public TypeBl SinkCurrentLED6SCD6 
    {
      get { return (TypeBl)(byte)__GetValueUInt( 30, "value__sink_current_led_6_scd6"); } 
      set {  __SetValueUInt( 30, "value__sink_current_led_6_scd6", (byte)value); } 
    }
    public TypeIsc7Scr SinkCurrentLED7SCR 
    {
      // Group index 31 carries two fields, SCR and SCD7, so writing one sends the other again from
      // the transmit buffer.
      get { return (TypeIsc7Scr)(byte)__GetValueUInt( 31, "value__sink_current_led_7_scr"); } 
      set {  __SetValueUInt( 31, "value__sink_current_led_7_scr", (byte)value); } 
    }
    public TypeBl SinkCurrentLED7SCD7 
    {
      get { return (TypeBl)(byte)__GetValueUInt( 31, "value__sink_current_led_7_scd7"); } 
      set {  __SetValueUInt( 31, "value__sink_current_led_7_scd7", (byte)value); } 
    }
    public TypeBl SinkCurrentLED7BrightnessLevel2SCD7L2 
    {
      // Groups 32 to 35 hold one current code each, and their field ids end in l2, l3, l4 and l5
      // in that order.
      get { return (TypeBl)(byte)__GetValueUInt( 32, "value__sink_current_led_7_brightness_level_2_scd7_l2"); } 
      set {  __SetValueUInt( 32, "value__sink_current_led_7_brightness_level_2_scd7_l2", (byte)value); } 
    }
    public TypeBl SinkCurrentLED7BrightnessLevel2SCD7L3 
    {
      get { return (TypeBl)(byte)__GetValueUInt( 33, "value__sink_current_led_7_brightness_level_2_scd7_l3"); } 
      set {  __SetValueUInt( 33, "value__sink_current_led_7_brightness_level_2_scd7_l3", (byte)value); } 
    }
    public TypeBl SinkCurrentLED7BrightnessLevel2SCD7L4 
    {
      get { return (TypeBl)(byte)__GetValueUInt( 34, "value__sink_current_led_7_brightness_level_2_scd7_l4"); } 
      set {  __SetValueUInt( 34, "value__sink_current_led_7_brightness_level_2_scd7_l4", (byte)value); } 
    }
    public TypeBl SinkCurrentLED7BrightnessLevel2SCD7L5 
    {
      get { return (TypeBl)(byte)__GetValueUInt( 35, "value__sink_current_led_7_brightness_level_2_scd7_l5"); } 
      set {  __SetValueUInt( 35, "value__sink_current_led_7_brightness_level_2_scd7_l5", (byte)value); } 
    }
    public TypeCmpCtlFilt ALSComparatorControlFILT2 
    {
      // Group index 36 holds four fields: FILT2, FORCERD2, FILT and FORCERD. A write to any of
      // them sends the other three again from the transmit buffer, including any ForceRead code
      // set earlier.
      get { return (TypeCmpCtlFilt)(byte)__GetValueUInt( 36, "value__als_comparator_control_filt2"); } 
      set {  __SetValueUInt( 36, "value__als_comparator_control_filt2", (byte)value); } 
    }
    public TypeCmpForceRd ALSComparatorControlFORCERD2 
    {
      get { return (TypeCmpForceRd)(byte)__GetValueUInt( 36, "value__als_comparator_control_force_rd2"); } 
      set {  __SetValueUInt( 36, "value__als_comparator_control_force_rd2", (byte)value); } 
    }
    public TypeCmpCtlFilt ALSComparatorControlFILT 
    {
      get { return (TypeCmpCtlFilt)(byte)__GetValueUInt( 36, "value__als_comparator_control_filt"); } 
      set {  __SetValueUInt( 36, "value__als_comparator_control_filt", (byte)value); } 
    }
    public TypeCmpForceRd ALSComparatorControlFORCERD 
    {
      get { return (TypeCmpForceRd)(byte)__GetValueUInt( 36, "value__als_comparator_control_force_rd"); } 
      set {  __SetValueUInt( 36, "value__als_comparator_control_force_rd", (byte)value); } 
    }
    public TypeAlsEn MainALSComparatorLevelEnableL5EN 
    {
      // Group 37 holds the four main comparator level enables, L5 to L2. Group 38 below holds the
      // secondary ones, so main and secondary writes never disturb each other.
      get { return (TypeAlsEn)(byte)__GetValueUInt( 37, "value__main_als_comparator_level_enable_l5_en"); } 
      set {  __SetValueUInt( 37, "value__main_als_comparator_level_enable_l5_en", (byte)value); } 
    }
    public TypeAlsEn MainALSComparatorLevelEnableL4EN 
    {
      get { return (TypeAlsEn)(byte)__GetValueUInt( 37, "value__main_als_comparator_level_enable_l4_en"); } 
      set {  __SetValueUInt( 37, "value__main_als_comparator_level_enable_l4_en", (byte)value); } 
    }
    public TypeAlsEn MainALSComparatorLevelEnableL3EN 
    {
      get { return (TypeAlsEn)(byte)__GetValueUInt( 37, "value__main_als_comparator_level_enable_l3_en"); } 
      set {  __SetValueUInt( 37, "value__main_als_comparator_level_enable_l3_en", (byte)value); } 
    }
    public TypeAlsEn MainALSComparatorLevelEnableL2EN 
    {
      get { return (TypeAlsEn)(byte)__GetValueUInt( 37, "value__main_als_comparator_level_enable_l2_en"); } 
      set {  __SetValueUInt( 37, "value__main_als_comparator_level_enable_l2_en", (byte)value); } 
    }
    public TypeAlsEn SecondaryALSComparatorLevelEnableL5EN2 
    {
      get { return (TypeAlsEn)(byte)__GetValueUInt( 38, "value__secondary_als_comparator_level_enable_l5_en2"); } 
      set {  __SetValueUInt( 38, "value__secondary_als_comparator_level_enable_l5_en2", (byte)value); } 
    }
    public TypeAlsEn SecondaryALSComparatorLevelEnableL4EN2 
    {
      get { return (TypeAlsEn)(byte)__GetValueUInt( 38, "value__secondary_als_comparator_level_enable_l4_en2"); } 
      set {  __SetValueUInt( 38, "value__secondary_als_comparator_level_enable_l4_en2", (byte)value); } 
    }
    public TypeAlsEn SecondaryALSComparatorLevelEnableL3EN2 
    {
      get { return (TypeAlsEn)(byte)__GetValueUInt( 38, "value__secondary_als_comparator_level_enable_l3_en2"); } 
      set {  __SetValueUInt( 38, "value__secondary_als_comparator_level_enable_l3_en2", (byte)value); } 
    }
    public TypeAlsEn SecondaryALSComparatorLevelEnableL2EN2 
    {
      get { return (TypeAlsEn)(byte)__GetValueUInt( 38, "value__secondary_als_comparator_level_enable_l2_en2"); } 
      set {  __SetValueUInt( 38, "value__secondary_als_comparator_level_enable_l2_en2", (byte)value); } 
    }
    public byte MainALSComparatorStatusCMP1L5OUT 
    {
      // Comparator status fields are exposed as raw bytes. Group 39 holds CMP1 L5 to L2, and group
      // 40 holds CMP2 L5 to L2. Each get is a fresh read of the whole group.
      get { return (byte)__GetValueUInt( 39, "value__main_als_comparator_status_cmp1_l5_out"); } 
      set {  __SetValueUInt( 39, "value__main_als_comparator_status_cmp1_l5_out", value); } 
    }
    public byte MainALSComparatorStatusCMP1L4OUT 
    {
      get { return (byte)__GetValueUInt( 39, "value__main_als_comparator_status_cmp1_l4_out"); } 
      set {  __SetValueUInt( 39, "value__main_als_comparator_status_cmp1_l4_out", value); } 
    }
    public byte MainALSComparatorStatusCMP1L3OUT 
    {
      get { return (byte)__GetValueUInt( 39, "value__main_als_comparator_status_cmp1_l3_out"); } 
      set {  __SetValueUInt( 39, "value__main_als_comparator_status_cmp1_l3_out", value); } 
    }
    public byte MainALSComparatorStatusCMP1L2OUT 
    {
      get { return (byte)__GetValueUInt( 39, "value__main_als_comparator_status_cmp1_l2_out"); } 
      set {  __SetValueUInt( 39, "value__main_als_comparator_status_cmp1_l2_out", value); } 
    }
    public byte SecondALSComparatorStatusCMP2L5OUT 
    {
      get { return (byte)__GetValueUInt( 40, "value__second_als_comparator_status_cmp2_l5_out"); } 
      set {  __SetValueUInt( 40, "value__second_als_comparator_status_cmp2_l5_out", value); } 
    }
    public byte SecondALSComparatorStatusCMP2L4OUT 
    {
      get { return (byte)__GetValueUInt( 40, "value__second_als_comparator_status_cmp2_l4_out"); } 
      set {  __SetValueUInt( 40, "value__second_als_comparator_status_cmp2_l4_out", value); } 
    }
    public byte SecondALSComparatorStatusCMP2L3OUT 
    {
      get { return (byte)__GetValueUInt( 40, "value__second_als_comparator_status_cmp2_l3_out"); } 
      set {  __SetValueUInt( 40, "value__second_als_comparator_status_cmp2_l3_out", value); } 
    }
    public byte SecondALSComparatorStatusCMP2L2OUT 
    {
      get { return (byte)__GetValueUInt( 40, "value__second_als_comparator_status_cmp2_l2_out"); } 
      set {  __SetValueUInt( 40, "value__second_als_comparator_status_cmp2_l2_out", value); } 
    }
    /// <summary>
    /// The getter converts the raw field from UInt32 to double and then divides by the scale
    /// factor. The threshold and the hysteresis of each level use the same factor.
    /// </summary>
    public double ComparatorLevel2ThresholdL2TRP
    {                            
      // Unit: mV,  0.000 .. 1100.000
      get { return (double) __GetValueUInt( 41, "value__comparator_level_2_threshold_l2_trp")/ 0.232558139;} 
      // Worked example: setting 1100.0 gives 1100 × 0.232558139 = 255.81, and the (uint) cast
      // drops the fraction, so 255 is stored. Reading 255 back gives 255 / 0.232558139 ≈ 1096.5.
      // Because of this truncation, a value read back can be lower than the value written.
      set { __SetValueUInt( 41, "value__comparator_level_2_threshold_l2_trp", (uint) (value * 0.232558139)); }
    }
    public double ComparatorLevel2HysteresisL2HYS
    {                            
      // Unit: mV,  0.000 .. 1100.000
      get { return (double) __GetValueUInt( 42, "value__comparator_level_2_hysteresis_l2_hys")/ 0.232558139;} 
      set { __SetValueUInt( 42, "value__comparator_level_2_hysteresis_l2_hys", (uint) (value * 0.232558139)); }
    }
    public double ComparatorLevel3ThresholdL3TRP
    {                            
      // Unit: mV,  0.000 .. 2200.000
      get { return (double) __GetValueUInt( 43, "value__comparator_level_3_threshold_l3_trp")/ 0.462962963;} 
      // Setting 100.0 gives 100 × 0.462962963 = 46.30, which is stored as 46. Reading 46 back
      // gives 46 / 0.462962963 ≈ 99.36.
      set { __SetValueUInt( 43, "value__comparator_level_3_threshold_l3_trp", (uint) (value * 0.462962963)); }
    }
    public double ComparatorLevel3HysteresisL3HYS
    {                            
      // Unit: mV,  0.000 .. 2200.000
      get { return (double) __GetValueUInt( 44, "value__comparator_level_3_hysteresis_l3_hys")/ 0.462962963;} 
      set { __SetValueUInt( 44, "value__comparator_level_3_hysteresis_l3_hys", (uint) (value * 0.462962963)); }
    }
    public double ComparatorLevel4ThresholdL4TRP
    {                            
      // Unit: mV,  0.000 .. 4400.000
      get { return (double) __GetValueUInt( 45, "value__comparator_level_4_threshold_l4_trp")/ 0.9259259259;} 
      // Setting 500.0 gives 500 × 0.9259259259 = 462.96, which is stored as 462. Reading 462 back
      // gives 462 / 0.9259259259 ≈ 498.96.
      set { __SetValueUInt( 45, "value__comparator_level_4_threshold_l4_trp", (uint) (value * 0.9259259259)); }
    }
    public double ComparatorLevel4HysteresisL4HYS
    {                            
      // Unit: mV,  0.000 .. 4400.000
      get { return (double) __GetValueUInt( 46, "value__comparator_level_4_hysteresis_l4_hys")/ 0.9259259259;} 
      set { __SetValueUInt( 46, "value__comparator_level_4_hysteresis_l4_hys", (uint) (value * 0.9259259259)); }
    }
    public double ComparatorLevel5ThresholdL5TRP
    {                            
      // Unit: mV,  0.000 .. 8800.000
      get { return (double) __GetValueUInt( 47, "value__comparator_level_5_threshold_l5_trp")/ 1.8518518519;} 
      // Setting 1000.0 gives 1000 × 1.8518518519 = 1851.85, which is stored as 1851. Reading 1851
      // back gives 1851 / 1.8518518519 ≈ 999.54.
      set { __SetValueUInt( 47, "value__comparator_level_5_threshold_l5_trp", (uint) (value * 1.8518518519)); }
    }
    public double ComparatorLevel5HysteresisL5HYS
    {                            
      // Unit: mV,  0.000 .. 8800.000
      get { return (double) __GetValueUInt( 48, "value__comparator_level_5_hysteresis_l5_hys")/ 1.8518518519;} 
      set { __SetValueUInt( 48, "value__comparator_level_5_hysteresis_l5_hys", (uint) (value * 1.8518518519)); }
    }
    public UInt16 FirstPhototransistorPH1LEV 
    {
      // Read-only. The raw value is cast to UInt16, which keeps the low sixteen bits. The two
      // phototransistor levels use separate group indices, 49 and 50, so they come from two
      // transfers made at two different moments.
      get { return (UInt16)__GetValueUInt( 49, "value__first_phototransistor_ph1lev"); } 
    }
    public UInt16 SecondPhototransistorPH2LEV 
    {
      get { return (UInt16)__GetValueUInt( 50, "value__second_phototransistor_ph2lev"); } 
    }
    // -------------------------------------------------------------------
    // Enumeration definition
    // -------------------------------------------------------------------

    public enum TypeAlsEn : byte
    {
      /// <summary>
      /// In this and the other two-value enums, the member for 1 is listed before the one for 0.
      /// Only the numeric value matters, because the properties convert through byte in both
      /// directions.
      /// </summary>
      Enabled = 0x01,
      Disabled = 0x00,
    }

    /// <summary>
    /// 128 codes from 0x00 to 0x7F, used by every current field in groups 10 to 19 and 25 to 35.
    /// Each member name spells a decimal value, with an underscore for the point. The codes rise by
    /// one per member, while the gaps between the named values mostly widen, so a code is not
    /// proportional to its named value.
    /// </summary>
    public enum TypeBl : byte
    {
      Value_0_000 = 0x00,
      Value_0_002 = 0x01,
      Value_0_007 = 0x02,
      Value_0_017 = 0x03,
      Value_0_030 = 0x04,
      Value_0_047 = 0x05,
      Value_0_067 = 0x06,
      Value_0_091 = 0x07,
      Value_0_119 = 0x08,
      Value_0_151 = 0x09,
      Value_0_186 = 0x0A,
      Value_0_225 = 0x0B,
      Value_0_268 = 0x0C,
      Value_0_314 = 0x0D,
      Value_0_365 = 0x0E,
      Value_0_419 = 0x0F,
      Value_0_476 = 0x10,
      Value_0_538 = 0x11,
      Value_0_603 = 0x12,
      Value_0_671 = 0x13,
      Value_0_744 = 0x14,
      Value_0_820 = 0x15,
      Value_0_900 = 0x16,
      Value_0_984 = 0x17,
      Value_1_071 = 0x18,
      Value_1_163 = 0x19,
      Value_1_257 = 0x1A,
      Value_1_356 = 0x1B,
      Value_1_458 = 0x1C,
      Value_1_564 = 0x1D,
      Value_1_674 = 0x1E,
      Value_1_787 = 0x1F,
      Value_1_905 = 0x20,
      Value_2_026 = 0x21,
      Value_2_150 = 0x22,
      Value_2_279 = 0x23,
      Value_2_411 = 0x24,
      Value_2_546 = 0x25,
      Value_2_686 = 0x26,
      Value_2_829 = 0x27,
      Value_2_976 = 0x28,
      Value_3_127 = 0x29,
      Value_3_281 = 0x2A,
      Value_3_439 = 0x2B,
      Value_3_601 = 0x2C,
      Value_3_767 = 0x2D,
      Value_3_936 = 0x2E,
      Value_4_109 = 0x2F,
      Value_4_285 = 0x30,
      Value_4_466 = 0x31,
      Value_4_650 = 0x32,
      Value_4_838 = 0x33,
      Value_5_029 = 0x34,
      Value_5_225 = 0x35,
      Value_5_424 = 0x36,
      Value_5_627 = 0x37,
      Value_5_833 = 0x38,
      Value_6_043 = 0x39,
      Value_6_257 = 0x3A,
      Value_6_475 = 0x3B,
      Value_6_696 = 0x3C,
      Value_6_921 = 0x3D,
      Value_7_150 = 0x3E,
      Value_7_382 = 0x3F,
      Value_7_619 = 0x40,
      Value_7_859 = 0x41,
      Value_8_102 = 0x42,
      Value_8_350 = 0x43,
      Value_8_601 = 0x44,
      Value_8_855 = 0x45,
      Value_9_114 = 0x46,
      Value_9_376 = 0x47,
      Value_9_642 = 0x48,
      Value_9_912 = 0x49,
      Value_10_185 = 0x4A,
      Value_10_463 = 0x4B,
      Value_10_743 = 0x4C,
      Value_11_028 = 0x4D,
      Value_11_316 = 0x4E,
      Value_11_608 = 0x4F,
      Value_11_904 = 0x50,
      Value_12_203 = 0x51,
      Value_12_507 = 0x52,
      Value_12_814 = 0x53,
      Value_13_124 = 0x54,
      Value_13_439 = 0x55,
      Value_13_757 = 0x56,
      Value_14_078 = 0x57,
      Value_14_404 = 0x58,
      Value_14_733 = 0x59,
      Value_15_066 = 0x5A,
      Value_15_403 = 0x5B,
      Value_15_743 = 0x5C,
      Value_16_087 = 0x5D,
      Value_16_435 = 0x5E,
      Value_16_787 = 0x5F,
      Value_17_142 = 0x60,
      Value_17_501 = 0x61,
      Value_17_863 = 0x62,
      Value_18_230 = 0x63,
      Value_18_600 = 0x64,
      Value_18_974 = 0x65,
      Value_19_351 = 0x66,
      Value_19_733 = 0x67,
      Value_20_118 = 0x68,
      Value_20_507 = 0x69,
      Value_20_899 = 0x6A,
      Value_21_295 = 0x6B,
      Value_21_695 = 0x6C,
      Value_22_099 = 0x6D,
      Value_22_506 = 0x6E,
      Value_22_917 = 0x6F,
      Value_23_332 = 0x70,
      Value_23_750 = 0x71,
      Value_24_173 = 0x72,
      Value_24_599 = 0x73,
      Value_25_028 = 0x74,
      Value_25_462 = 0x75,
      Value_25_899 = 0x76,
      Value_26_340 = 0x77,
      Value_26_784 = 0x78,
      Value_27_232 = 0x79,
      Value_27_684 = 0x7A,
      Value_28_140 = 0x7B,
      Value_28_599 = 0x7C,
      Value_29_063 = 0x7D,
      Value_29_592 = 0x7E,
      Value_30_000 = 0x7F,
    }

    /// <summary>
    /// Sixteen fade codes, one for each value of a field from 0x00 to 0x0F. The named step changes
    /// from 3 to 5 after Value_30Sec.
    /// </summary>
    public enum TypeBlfr : byte
    {
      Value_01Sec = 0x00,
      Value_03Sec = 0x01,
      Value_06Sec = 0x02,
      Value_09Sec = 0x03,
      Value_12Sec = 0x04,
      Value_15Sec = 0x05,
      Value_18Sec = 0x06,
      Value_21Sec = 0x07,
      Value_24Sec = 0x08,
      Value_27Sec = 0x09,
      Value_30Sec = 0x0A,
      Value_35Sec = 0x0B,
      Value_40Sec = 0x0C,
      Value_45Sec = 0x0D,
      Value_50Sec = 0x0E,
      Value_55Sec = 0x0F,
    }

    /// <summary>
    /// Per-output choice: 0x00 is SinkConnectedToBacklightEnableBLEN and 0x01 is IndependentSink.
    /// All seven BacklightSelection properties use it.
    /// </summary>
    public enum TypeBlsel : byte
    {
      IndependentSink = 0x01,
      SinkConnectedToBacklightEnableBLEN = 0x00,
    }

    /// <summary>
    /// Code 0x01 has no member here or in TypeIsclaw. A device value of 1 still converts and comes
    /// back as an unnamed enum value.
    /// </summary>
    public enum TypeCfgrBlLaw : byte
    {
      SquareLawDACLinearTimeSteps = 0x00,
      SquareLawDACNonlinearTimeStepsCubic10 = 0x02,
      SquareLawDACNonlinearTimeStepsCubic11 = 0x03,
    }

    /// <summary>
    /// Six codes, 0x00 to 0x05, used for the ConfigurationBLV field: five levels plus Disabled.
    /// </summary>
    public enum TypeCfgrBlv : byte
    {
      Level1Daylight = 0x00,
      Level2Bright = 0x01,
      Level3Office = 0x02,
      Level4Indoor = 0x03,
      Level5Dark = 0x04,
      Disabled = 0x05,
    }

    public enum TypeCfgrCmp2Sel : byte
    {
      Value_2ndPhototransistorEnabledD6CurrentSinkDisabled = 0x01,
      Value_2ndPhototransistorDisabledD6CurrentSinkEnabled = 0x00,
    }

    public enum TypeCfgrFovr : byte
    {
      BacklightFadeOverrideEnabled = 0x01,
      BacklightFadeOverrideDisabled = 0x00,
    }

    public enum TypeCfgrSelAb : byte
    {
      CMPIN2 = 0x01,
      CMPIN = 0x00,
    }

    /// <summary>
    /// Eight codes, 0x00 to 0x07. Each named time doubles the previous one, from Value_80Ms to
    /// Value_10240Ms, and both FILT and FILT2 use this enum.
    /// </summary>
    public enum TypeCmpCtlFilt : byte
    {
      Value_80Ms = 0x00,
      Value_160Ms = 0x01,
      Value_320Ms = 0x02,
      Value_640Ms = 0x03,
      Value_1280Ms = 0x04,
      Value_2560Ms = 0x05,
      Value_5120Ms = 0x06,
      Value_10240Ms = 0x07,
    }

    /// <summary>
    /// Used by FORCERD and FORCERD2. Because group 36 shares one transmit buffer, a ForceRead
    /// written here stays in the buffer and goes out again with any later write to the FILT fields,
    /// until it is set back to Default.
    /// </summary>
    public enum TypeCmpForceRd : byte
    {
      ForceRead = 0x01,
      Default = 0x00,
    }

    public enum TypeIntEn : byte
    {
      Enabled = 0x01,
      Disabled = 0x00,
    }

    public enum TypeIntStat : byte
    {
      Set = 0x01,
      NotSet = 0x00,
    }

    public enum TypeIsc7Scr : byte
    {
      SinkCurrent1 = 0x01,
      SinkCurrent0 = 0x00,
    }

    public enum TypeIscc : byte
    {
      TurnedOn = 0x01,
      TurnedOff = 0x00,
    }

    /// <summary>
    /// Sixteen codes, like TypeBlfr, but here 0x00 is Disabled and the lowest timed codes have
    /// different names. The two enums are not interchangeable, even though both fit the same 0x00
    /// to 0x0F range.
    /// </summary>
    public enum TypeIscf : byte
    {
      Disabled = 0x00,
      Value_030Sec = 0x01,
      Value_060Sec = 0x02,
      Value_090Sec = 0x03,
      Value_12Sec = 0x04,
      Value_15Sec = 0x05,
      Value_18Sec = 0x06,
      Value_21Sec = 0x07,
      Value_24Sec = 0x08,
      Value_27Sec = 0x09,
      Value_30Sec = 0x0A,
      Value_35Sec = 0x0B,
      Value_40Sec = 0x0C,
      Value_45Sec = 0x0D,
      Value_50Sec = 0x0E,
      Value_55Sec = 0x0F,
    }

    public enum TypeIsclaw : byte
    {
      SquareLawDACLinearTimeSteps = 0x00,
      SquareLawDACNonlinearTimeStepsCubic10 = 0x02,
      SquareLawDACNonlinearTimeStepsCubic11 = 0x03,
    }

    /// <summary>
    /// Four codes for the seven SCxOFF fields, with 0x00 meaning Disabled. TypeIsctScon below has
    /// no Disabled member; its 0x00 is Value_02Sec.
    /// </summary>
    public enum TypeIsctScoff : byte
    {
      Disabled = 0x00,
      Value_06Sec = 0x01,
      Value_12Sec = 0x02,
      Value_18Sec = 0x03,
    }

    public enum TypeIsctScon : byte
    {
      Value_02Sec = 0x00,
      Value_06Sec = 0x01,
      Value_08Sec = 0x02,
      Value_12Sec = 0x03,
    }

    public enum TypeModeControlBlEn : byte
    {
      BacklightEnabled = 0x01,
      BacklightDisabled = 0x00,
    }

    public enum TypeModeControlCmpAutoen : byte
    {
      Enabled = 0x01,
      Disabled = 0x00,
    }

    public enum TypeModeControlD7alsEn : byte
    {
      ALSControlOfD7Enabled = 0x01,
      ALSControlOfD7Disabled = 0x00,
    }

    public enum TypeModeControlDimEn : byte
    {
      DIMEnabled = 0x01,
      DIMDisabled = 0x00,
    }

    public enum TypeModeControlGdwinDis : byte
    {
      SwitchDownUpNotAutomatically = 0x01,
      SwitchDownUpAutomatically = 0x00,
    }

    public enum TypeModeControlIntCfg : byte
    {
      IRQDessertedFor50Us = 0x01,
      IRQRemainsAsserted = 0x00,
    }

    public enum TypeModeControlNstby : byte
    {
      NormalMode = 0x01,
      Standby = 0x00,
    }

    public enum TypeModeControlSisEn : byte
    {
      Enabled = 0x01,
      Disabled = 0x00,
    }

    public enum TypePwmled : byte
    {
      PWMEnabled = 0x01,
      PWMDisabled = 0x00,
    }
    // -------------------------------------------------------------------
    // Method definition
    // -------------------------------------------------------------------

    // =================================================================== 
    //! Intialize this class. *PRIVATE*
    //! \internal
    // =================================================================== 

    private void 
    __InitMsgs( DorlenexMaster.ValueGroups value_groups, int idx , 
    String id, bool process_call )
    {
      // Finds the slot for this group by one field id. The other properties that share idx use
      // their own ids on the same message, so they work only if their fields belong to the group
      // found here.
      int grp_idx = value_groups.FindIndexById( id );
      if( grp_idx == -1 )
      { 
        // A missing id is the only failure this method checks. Since __Init calls it from the
        // constructor, the exception escapes the constructor and no instance is created.
        throw new Exception( "This class has been created "
        +"using an other version of the DORLENEX file.");
      }
      // Every slot gets its own transmit message, bound to this instance's address and to the
      // matched group.
      m_msgs_tx[idx] = new DorlenexMasterMessageTx( m_i2c_addr, value_groups[ grp_idx ] );
      // With process_call false, a separate receive message is built, so reads and writes use
      // different buffers. Every call in __Init passes false.
      if( process_call == false )
      {
        m_msgs_rx[idx] = new DorlenexMasterMessageRx( m_i2c_addr, value_groups[ grp_idx ] );
      }
      else
      {
        // With process_call true, the receive slot refers to the transmit message itself. This is
        // why m_msgs_rx is typed as the base DorlenexMasterMessage: that type must accept both
        // kinds of message.
        m_msgs_rx[idx] = m_msgs_tx[idx];
      }
    }

    /// <summary>
    /// Runs once, from the constructor, and fills all three arrays. It must finish before any
    /// property is used, because every getter and setter indexes these arrays without null checks.
    /// </summary>
    private void 
    __Init( )
    {
      DorlenexMaster.ValueGroups value_groups; 
      // The groups come from the file bound to m_i2c_addr in the constructor.
      value_groups = m_dorlenex_master.GetValueGroups( m_i2c_addr );
      
      // The size 51 must cover every index a property uses, 0 to 50. Adding a group means growing
      // all three arrays and adding a matching __InitMsgs call.
      m_msgs_tx = new DorlenexMasterMessageTx[ 51 ];
      m_msgs_rx = new DorlenexMasterMessage[ 51 ];
      // All flags start false, so nothing is pending until a setter runs with auto-flush off.
      m_tx_flush_needed = new Boolean[51];
      // Each slot is registered by the id of the first field listed for that index among the
      // properties. Ids used only by the later properties of a group, such as the NSTBY field in
      // mode control, need no call of their own.
      __InitMsgs( value_groups,  0, "value__manufacturer__device_id_manufacturer_id", false ); 
      __InitMsgs( value_groups,  1, "value__mode_control_d7als_en", false ); 
      __InitMsgs( value_groups,  2, "value__interrupt_status_bloff_int", false ); 
      __InitMsgs( value_groups,  3, "value__interrupt_enable_bloff_ien", false ); 
      __InitMsgs( value_groups,  4, "value__configuration_sel_ab", false ); 
      __InitMsgs( value_groups,  5, "value__backlight_selection_d7sel", false ); 
      __InitMsgs( value_groups,  6, "value__pwm_enable_selection_d7enpwm", false ); 
      __InitMsgs( value_groups,  7, "value__backlight_off_timeout_bloff", false ); 
      __InitMsgs( value_groups,  8, "value__backlight_dim_timeout_dimt", false ); 
      __InitMsgs( value_groups,  9, "value__backlight_fade_bl_fo", false ); 
      __InitMsgs( value_groups, 10, "value__backlight_level_1_daylight_maximum_current_bl1_mc", false ); 
      __InitMsgs( value_groups, 11, "value__backlight_level_1_daylight_dim_current_bl1_dc", false ); 
      __InitMsgs( value_groups, 12, "value__backlight_level_2_bright_maximum_current_bl2_mc", false ); 
      __InitMsgs( value_groups, 13, "value__backlight_level_2_bright_dim_current_bl2_dc", false ); 
      __InitMsgs( value_groups, 14, "value__backlight_level_3_office_maximum_current_bl3_mc", false ); 
      __InitMsgs( value_groups, 15, "value__backlight_level_3_office_dim_current_bl3_dc", false ); 
      __InitMsgs( value_groups, 16, "value__backlight_level_4_indoor_maximum_current_bl4_mc", false ); 
      __InitMsgs( value_groups, 17, "value__backlight_level_4_indoor_dim_current_bl4_dc", false ); 
      __InitMsgs( value_groups, 18, "value__backlight_level_5_dark_maximum_current_bl5_mc", false ); 
      __InitMsgs( value_groups, 19, "value__backlight_level_5_dark_dim_current_bl5_dc", false ); 
      __InitMsgs( value_groups, 20, "value__independent_sink_current_fade_law_sc_law", false ); 
      __InitMsgs( value_groups, 21, "value__independent_sink_current_control_sc7_en", false ); 
      __InitMsgs( value_groups, 22, "value__independent_sink_current_time_scon", false ); 
      __InitMsgs( value_groups, 23, "value__independent_sink_current_time_sc4off", false ); 
      __InitMsgs( value_groups, 24, "value__independent_sink_current_fade_scfo", false ); 
      __InitMsgs( value_groups, 25, "value__sink_current_led_1_scd1", false ); 
      __InitMsgs( value_groups, 26, "value__sink_current_led_2_scd2", false ); 
      __InitMsgs( value_groups, 27, "value__sink_current_led_3_scd3", false ); 
      __InitMsgs( value_groups, 28, "value__sink_current_led_4_scd4", false ); 
      __InitMsgs( value_groups, 29, "value__sink_current_led_5_scd5", false ); 
      __InitMsgs( value_groups, 30, "value__sink_current_led_6_scd6", false ); 
      __InitMsgs( value_groups, 31, "value__sink_current_led_7_scr", false ); 
      __InitMsgs( value_groups, 32, "value__sink_current_led_7_brightness_level_2_scd7_l2", false ); 
      __InitMsgs( value_groups, 33, "value__sink_current_led_7_brightness_level_2_scd7_l3", false ); 
      __InitMsgs( value_groups, 34, "value__sink_current_led_7_brightness_level_2_scd7_l4", false ); 
      __InitMsgs( value_groups, 35, "value__sink_current_led_7_brightness_level_2_scd7_l5", false ); 
      __InitMsgs( value_groups, 36, "value__als_comparator_control_filt2", false ); 
      __InitMsgs( value_groups, 37, "value__main_als_comparator_level_enable_l5_en", false ); 
      __InitMsgs( value_groups, 38, "value__secondary_als_comparator_level_enable_l5_en2", false ); 
      __InitMsgs( value_groups, 39, "value__main_als_comparator_status_cmp1_l5_out", false ); 
      __InitMsgs( value_groups, 40, "value__second_als_comparator_status_cmp2_l5_out", false ); 
      __InitMsgs( value_groups, 41, "value__comparator_level_2_threshold_l2_trp", false ); 
      __InitMsgs( value_groups, 42, "value__comparator_level_2_hysteresis_l2_hys", false ); 
      __InitMsgs( value_groups, 43, "value__comparator_level_3_threshold_l3_trp", false ); 
      __InitMsgs( value_groups, 44, "value__comparator_level_3_hysteresis_l3_hys", false ); 
      __InitMsgs( value_groups, 45, "value__comparator_level_4_threshold_l4_trp", false ); 
      __InitMsgs( value_groups, 46, "value__comparator_level_4_hysteresis_l4_hys", false ); 
      __InitMsgs( value_groups, 47, "value__comparator_level_5_threshold_l5_trp", false ); 
      __InitMsgs( value_groups, 48, "value__comparator_level_5_hysteresis_l5_hys", false ); 
      __InitMsgs( value_groups, 49, "value__first_phototransistor_ph1lev", false ); 
      __InitMsgs( value_groups, 50, "value__second_phototransistor_ph2lev", false ); 
      // Every transmit buffer starts from the DORLENEX default data, so the first setter on a group
      // sends defaults in the fields it does not touch, not the chip's current contents.
      foreach( DorlenexMasterMessageTx msg in m_msgs_tx )
      {
        // This loop runs after all 51 slots are filled, since a null slot would throw here. It
        // does not give default data to the receive messages built separately.
        msg.SetDefaultData();
      }
    }

    // ------------------------------
    // utility methods
    // ------------------------------

    private void 
    __TransferDataTx( int idx )
    {
      // In auto-flush mode, each setter call costs one transfer of the whole group. Otherwise the
      // flag defers the send, and several setters on the same group before Flush collapse into one
      // transfer that carries all their values.
      if( m_tx_auto_flush ) 
      {
        m_dorlenex_master.TransferData( m_msgs_tx[ idx ] );
      }
      else
      {
        // Only the flag is recorded here. The buffer already holds the new value, so a later Flush
        // sends whatever the buffer contains at that time.
        m_tx_flush_needed[ idx ] = true;
      }
    }

    /// <summary>
    /// Reads are neither deferred nor cached. Each call transfers the receive message first, even
    /// with auto-flush off, and returns a field from that message, not from the transmit buffer. A
    /// value that has been set but not yet flushed is therefore not what the getter reports.
    /// </summary>
    private UInt32
    __GetValueUInt( int idx, String id )
    {
      m_dorlenex_master.TransferData( m_msgs_rx[ idx ] );
      // Extracts one field by id from the group just transferred. The next getter on the same
      // group transfers again rather than reusing this data.
      return m_msgs_rx[ idx ].get_DataAsUInt( id );
    }

    private void
    __SetValueUInt( int idx, String id, UInt32 value )
    {
      // Only the named field in the transmit buffer changes. The rest of the buffer keeps its
      // earlier contents and is sent along with it.
      m_msgs_tx[ idx ].set_DataAsUInt( id, value );
      // Called after the buffer has been updated, so the new value is included whether the buffer
      // is sent now or flagged for later.
      __TransferDataTx( idx );
    }

    // ------------------------------
    // flush
    // ------------------------------

    public void 
    Flush()
    {
      // Walks all 51 slots in index order, so pending groups reach the device in ascending index
      // order, whatever order the setters ran in.
      for( int i=0; i< m_tx_flush_needed.Length; i++ )
      {
        if( m_tx_flush_needed[i] == true )
        {
          m_dorlenex_master.TransferData( m_msgs_tx[ i ] );
          // The flag is cleared only after the transfer returns. If a transfer throws, this slot
          // and all later ones stay pending, and a later Flush tries them again.
          m_tx_flush_needed[ i ] = false;
        }
      }
    }

    // ------------------------------
    // AutoFlush
    // ------------------------------
    public Boolean
    AutoFlush
    {
      get { return m_tx_auto_flush; }
      // Setting false only stops immediate sends; nothing is sent at that moment.
      set
      {
        m_tx_auto_flush = value;
        if( m_tx_auto_flush == true )
        {
          // Switching auto-flush on sends everything queued while it was off, so no pending write
          // is left once immediate sending resumes. Setting true while it is already true runs
          // Flush over flags that are normally all false.
          Flush();
        }
      }
    }

    // -------------------------------------------------------------------
    // Data definition
    // -------------------------------------------------------------------
    private DorlenexMap                   m_dorlenex_map;
    /// <summary>
    /// Used for every transfer this instance makes; it is created in the constructor and never
    /// replaced.
    /// </summary>
    private DorlenexMaster                m_dorlenex_master;
    private I2cAddress               m_i2c_addr;
    /// <summary>
    /// Transmit buffers, one per group. Setters fill them, and __TransferDataTx or Flush sends
    /// them.
    /// </summary>
    private DorlenexMasterMessageTx[]     m_msgs_tx;
    /// <summary>
    /// Getters use only this array, and setters use only m_msgs_tx.
    /// </summary>
    private DorlenexMasterMessage[]       m_msgs_rx;
    private Boolean                  m_tx_auto_flush;
    /// <summary>
    /// Pending-write flags, one per slot in m_msgs_tx; Flush uses this array's Length as the slot
    /// count.
    /// </summary>
    private Boolean[]                m_tx_flush_needed;

  } // class Adp8870

} // namespace brabevex.Dorlenex.AnalogDevices

/*
 * Exposes the fields of a device at one I2C address as typed properties, each tied to one of
 * sixteen register groups described by a map file. Reading a property transfers that whole group
 * from the device through its receive message and extracts the named field. Writing stores the
 * field in the group's transmit message and then either sends that group at once or, with
 * AutoFlush off, marks it for a later Flush. The constructor must finish __Init before any
 * property, Flush or AutoFlush is used, since __Init builds the message arrays and the pending
 * flags.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.AnalogDevices
{
  //****************************************************************************
  public class Adp5050
  {
    /// <summary>
    /// All five channel switches share this enum. Getters cast the raw field without a check, so a
    /// raw value other than 0 or 1 gives an unnamed enum value rather than an exception.
    /// </summary>
    public enum TypePctrlChOn : byte
    {
      ChannelDisabled = 0,
      ChannelEnabled = 1,
    }
    /// <summary>
    /// All five channel switches live in group 0. Each set therefore resends the whole group, with
    /// every other field as the transmit message already holds it, not as last read from the
    /// device.
    /// </summary>
    public TypePctrlChOn PCTRLCH5ON
    {
      // Every get performs a full bus read of group 0, so reading the five channel properties in a
      // row costs five transfers.
      get { return (TypePctrlChOn)__GetValueUInt(0, "value__pctrl_ch5_on"); }
      set { __SetValueUInt(0, "value__pctrl_ch5_on", (byte)value); }
    }
    public TypePctrlChOn PCTRLCH4ON
    {
      get { return (TypePctrlChOn)__GetValueUInt(0, "value__pctrl_ch4_on"); }
      set { __SetValueUInt(0, "value__pctrl_ch4_on", (byte)value); }
    }
    public TypePctrlChOn PCTRLCH3ON
    {
      get { return (TypePctrlChOn)__GetValueUInt(0, "value__pctrl_ch3_on"); }
      set { __SetValueUInt(0, "value__pctrl_ch3_on", (byte)value); }
    }
    public TypePctrlChOn PCTRLCH2ON
    {
      get { return (TypePctrlChOn)__GetValueUInt(0, "value__pctrl_ch2_on"); }
      set { __SetValueUInt(0, "value__pctrl_ch2_on", (byte)value); }
    }
    public TypePctrlChOn PCTRLCH1ON
    {
      get { return (TypePctrlChOn)__GetValueUInt(0, "value__pctrl_ch1_on"); }
      set { __SetValueUInt(0, "value__pctrl_ch1_on", (byte)value); }
    }

    //**************************************************************************
    public byte VID1
    {
      // The raw field is narrowed to byte, so any bits above the low eight would be dropped; the
      // setter passes the byte through unchanged.
      get { return (byte)__GetValueUInt(1, "value__vid1"); }
      set { __SetValueUInt(1, "value__vid1", value); }
    }

    //**************************************************************************
    public enum TypeVid23Vid3 : byte
    {
      Value_0_8 = 0x00,
      Value_1_2 = 0x01,
      Value_1_3 = 0x02,
      Value_1_4 = 0x03,
      Value_1_5 = 0x04,
      Value_1_6 = 0x05,
      Value_1_7 = 0x06,
      Value_1_8 = 0x07,
    }
    /// <summary>
    /// VID23VID3 and VID23VID2 share group 2, so with AutoFlush off, setting both leads to a single
    /// transfer at Flush carrying both values.
    /// </summary>
    public TypeVid23Vid3 VID23VID3
    {
      get { return (TypeVid23Vid3)__GetValueUInt(2, "value__vid23_vid3"); }
      set { __SetValueUInt(2, "value__vid23_vid3", (byte)value); }
    }
    public enum TypeVid23Vid2 : byte
    {
      Value_0_8 = 0x00,
      Value_3_3 = 0x01,
      Value_3_6 = 0x02,
      Value_3_9 = 0x03,
      Value_4_2 = 0x04,
      Value_4_5 = 0x05,
      Value_4_8 = 0x06,
      Value_5_0 = 0x07,
    }
    public TypeVid23Vid2 VID23VID2
    {
      get { return (TypeVid23Vid2)__GetValueUInt(2, "value__vid23_vid2"); }
      set { __SetValueUInt(2, "value__vid23_vid2", (byte)value); }
    }

    //**************************************************************************
    public enum TypeVid4 : byte
    {
      Value_0_8 = 0x00,
      Value_2_5 = 0x01,
      Value_2_6 = 0x02,
      Value_2_7 = 0x03,
      Value_2_8 = 0x04,
      Value_2_9 = 0x05,
      Value_3_0 = 0x06,
      Value_3_1 = 0x07,
      Value_3_2 = 0x08,
      Value_3_3 = 0x09,
      Value_3_4 = 0x0A,
      Value_3_5 = 0x0B,
      Value_3_6 = 0x0C,
      Value_3_7 = 0x0D,
      Value_3_8 = 0x0E,
      Value_3_9 = 0x0F,
      Value_4_0 = 0x10,
      Value_4_1 = 0x11,
      Value_4_2 = 0x12,
      Value_4_3 = 0x13,
      Value_4_4 = 0x14,
      Value_4_5 = 0x15,
      Value_4_6 = 0x16,
      Value_4_7 = 0x17,
      Value_4_8 = 0x18,
      Value_4_9 = 0x19,
      Value_5_0 = 0x1A,
      Value_5_1 = 0x1B,
      Value_5_2 = 0x1C,
      Value_5_3 = 0x1D,
      Value_5_4 = 0x1E,
      Value_5_5 = 0x1F,
    }
    /// <summary>
    /// Of the properties here, only VID4 uses group 3. Its enum names codes 0x00 through 0x1F, and
    /// any other raw value is still cast without a check.
    /// </summary>
    public TypeVid4 VID4
    {
      get { return (TypeVid4)__GetValueUInt(3, "value__vid4"); }
      set { __SetValueUInt(3, "value__vid4", (byte)value); }
    }

    //**************************************************************************
    public enum TypeDvsCfgOn : byte
    {
      DVSForChannelDisabled = 0,
      DVSForChannelEnabled = 1,
    }
    /// <summary>
    /// The two on/interval pairs for channels 4 and 1 all sit in group 4, so changing one sends the
    /// current transmit values of the other three as well.
    /// </summary>
    public TypeDvsCfgOn DVSCFGDVS4ON
    {
      get { return (TypeDvsCfgOn)__GetValueUInt(4, "value__dvs_cfg_dvs4_on"); }
      set { __SetValueUInt(4, "value__dvs_cfg_dvs4_on", (byte)value); }
    }
    public enum TypeDvsCfgInterval : byte
    {
      Value_62_5 = 0,
      Value_31_2 = 1,
      Value_15_6 = 2,
      Value_7_8 = 3,
    }
    public TypeDvsCfgInterval DVSCFGDVS4INTERVAL
    {
      get { return (TypeDvsCfgInterval)__GetValueUInt(4, "value__dvs_cfg_dvs4_interval"); }
      set { __SetValueUInt(4, "value__dvs_cfg_dvs4_interval", (byte)value); }
    }
    public TypeDvsCfgOn DVSCFGDVS1ON
    {
      get { return (TypeDvsCfgOn)__GetValueUInt(4, "value__dvs_cfg_dvs1_on"); }
      set { __SetValueUInt(4, "value__dvs_cfg_dvs1_on", (byte)value); }
    }
    public TypeDvsCfgInterval DVSCFGDVS1INTERVAL
    {
      get { return (TypeDvsCfgInterval)__GetValueUInt(4, "value__dvs_cfg_dvs1_interval"); }
      set { __SetValueUInt(4, "value__dvs_cfg_dvs1_interval", (byte)value); }
    }

    //**************************************************************************
    public enum TypeOptCfgDscg : byte
    {
      OutputDischargeDisabled = 0,
      OutputDischargeEnabled = 1,
    }
    /// <summary>
    /// Group 5 carries eight fields, the four discharge switches and the four mode selections. Each
    /// setter changes one field in the transmit message and sends all eight.
    /// </summary>
    public TypeOptCfgDscg OPTCFGDSCG4ON
    {
      get { return (TypeOptCfgDscg)__GetValueUInt(5, "value__opt_cfg_dscg4_on"); }
      set { __SetValueUInt(5, "value__opt_cfg_dscg4_on", (byte)value); }
    }
    public TypeOptCfgDscg OPTCFGDSCG3ON
    {
      get { return (TypeOptCfgDscg)__GetValueUInt(5, "value__opt_cfg_dscg3_on"); }
      set { __SetValueUInt(5, "value__opt_cfg_dscg3_on", (byte)value); }
    }
    public TypeOptCfgDscg OPTCFGDSCG2ON
    {
      get { return (TypeOptCfgDscg)__GetValueUInt(5, "value__opt_cfg_dscg2_on"); }
      set { __SetValueUInt(5, "value__opt_cfg_dscg2_on", (byte)value); }
    }
    public TypeOptCfgDscg OPTCFGDSCG1ON
    {
      get { return (TypeOptCfgDscg)__GetValueUInt(5, "value__opt_cfg_dscg1_on"); }
      set { __SetValueUInt(5, "value__opt_cfg_dscg1_on", (byte)value); }
    }
    public enum TypeOptCfgPsm : byte
    {
      ForcedPWMMode = 0,
      AutomaticPWMPSMMode = 1,
    }
    public TypeOptCfgPsm OPTCFGPSM4ON
    {
      get { return (TypeOptCfgPsm)__GetValueUInt(5, "value__opt_cfg_psm4_on"); }
      set { __SetValueUInt(5, "value__opt_cfg_psm4_on", (byte)value); }
    }
    public TypeOptCfgPsm OPTCFGPSM3ON
    {
      get { return (TypeOptCfgPsm)__GetValueUInt(5, "value__opt_cfg_psm3_on"); }
      set { __SetValueUInt(5, "value__opt_cfg_psm3_on", (byte)value); }
    }
    public TypeOptCfgPsm OPTCFGPSM2ON
    {
      get { return (TypeOptCfgPsm)__GetValueUInt(5, "value__opt_cfg_psm2_on"); }
      set { __SetValueUInt(5, "value__opt_cfg_psm2_on", (byte)value); }
    }
    public TypeOptCfgPsm OPTCFGPSM1ON
    {
      get { return (TypeOptCfgPsm)__GetValueUInt(5, "value__opt_cfg_psm1_on"); }
      set { __SetValueUInt(5, "value__opt_cfg_psm1_on", (byte)value); }
    }

    //**************************************************************************
    public enum TypeLchCfgOvp : byte
    {
      OVPLatchOffDisabled = 0,
      OVPLatchOffEnabled = 1,
    }
    /// <summary>
    /// Group 6 holds the four OVP and four SCP latch fields together, so they are always written as
    /// one unit.
    /// </summary>
    public TypeLchCfgOvp LCHCFGOVP4ON
    {
      get { return (TypeLchCfgOvp)__GetValueUInt(6, "value__lch_cfg_ovp4_on"); }
      set { __SetValueUInt(6, "value__lch_cfg_ovp4_on", (byte)value); }
    }
    public TypeLchCfgOvp LCHCFGOVP3ON
    {
      get { return (TypeLchCfgOvp)__GetValueUInt(6, "value__lch_cfg_ovp3_on"); }
      set { __SetValueUInt(6, "value__lch_cfg_ovp3_on", (byte)value); }
    }
    public TypeLchCfgOvp LCHCFGOVP2ON
    {
      get { return (TypeLchCfgOvp)__GetValueUInt(6, "value__lch_cfg_ovp2_on"); }
      set { __SetValueUInt(6, "value__lch_cfg_ovp2_on", (byte)value); }
    }
    public TypeLchCfgOvp LCHCFGOVP1ON
    {
      get { return (TypeLchCfgOvp)__GetValueUInt(6, "value__lch_cfg_ovp1_on"); }
      set { __SetValueUInt(6, "value__lch_cfg_ovp1_on", (byte)value); }
    }
    public enum TypeLchCfgScp : byte
    {
      SCPLatchOffDisabled = 0,
      SCPLatchOffEnabled = 1,
    }
    public TypeLchCfgScp LCHCFGSCP4ON
    {
      get { return (TypeLchCfgScp)__GetValueUInt(6, "value__lch_cfg_scp4_on"); }
      set { __SetValueUInt(6, "value__lch_cfg_scp4_on", (byte)value); }
    }
    public TypeLchCfgScp LCHCFGSCP3ON
    {
      get { return (TypeLchCfgScp)__GetValueUInt(6, "value__lch_cfg_scp3_on"); }
      set { __SetValueUInt(6, "value__lch_cfg_scp3_on", (byte)value); }
    }
    public TypeLchCfgScp LCHCFGSCP2ON
    {
      get { return (TypeLchCfgScp)__GetValueUInt(6, "value__lch_cfg_scp2_on"); }
      set { __SetValueUInt(6, "value__lch_cfg_scp2_on", (byte)value); }
    }
    public TypeLchCfgScp LCHCFGSCP1ON
    {
      get { return (TypeLchCfgScp)__GetValueUInt(6, "value__lch_cfg_scp1_on"); }
      set { __SetValueUInt(6, "value__lch_cfg_scp1_on", (byte)value); }
    }

    //**************************************************************************
    public enum TypeSwCfgFreq : byte
    {
      SwitchingFrequencyMasterFrequency = 0,
      SwitchingFrequencyHalfTheMasterFrequency = 1,
    }
    /// <summary>
    /// Group 7 mixes the two frequency selections with the three phase selections, so setting any
    /// one of them resends the others from the transmit message.
    /// </summary>
    public TypeSwCfgFreq SWCFGFREQ3
    {
      get { return (TypeSwCfgFreq)__GetValueUInt(7, "value__sw_cfg_freq3"); }
      set { __SetValueUInt(7, "value__sw_cfg_freq3", (byte)value); }
    }
    public TypeSwCfgFreq SWCFGFREQ1
    {
      get { return (TypeSwCfgFreq)__GetValueUInt(7, "value__sw_cfg_freq1"); }
      set { __SetValueUInt(7, "value__sw_cfg_freq1", (byte)value); }
    }
    public enum TypeSwCfgPhase : byte
    {
      Value_0 = 0,
      Value_90 = 1,
      Value_180 = 2,
      Value_270 = 3,
    }
    public TypeSwCfgPhase SWCFGPHASE4
    {
      get { return (TypeSwCfgPhase)__GetValueUInt(7, "value__sw_cfg_phase4"); }
      set { __SetValueUInt(7, "value__sw_cfg_phase4", (byte)value); }
    }
    public TypeSwCfgPhase SWCFGPHASE3
    {
      get { return (TypeSwCfgPhase)__GetValueUInt(7, "value__sw_cfg_phase3"); }
      set { __SetValueUInt(7, "value__sw_cfg_phase3", (byte)value); }
    }
    public TypeSwCfgPhase SWCFGPHASE2
    {
      get { return (TypeSwCfgPhase)__GetValueUInt(7, "value__sw_cfg_phase2"); }
      set { __SetValueUInt(7, "value__sw_cfg_phase2", (byte)value); }
    }

    //**************************************************************************
    public enum TypeThCfgTempTh : byte
    {
      Disabled = 0,
      Value_105 = 1,
      Value_115 = 2,
      Value_125 = 3,
    }
    public TypeThCfgTempTh THCFGTEMPTH
    {
      get { return (TypeThCfgTempTh)__GetValueUInt(8, "value__th_cfg_temp_th"); }
      set { __SetValueUInt(8, "value__th_cfg_temp_th", (byte)value); }
    }
    public enum TypeThCfgLvinTh : byte
    {
      Value_4_2 = 0,
      Value_4_7 = 1,
      Value_5_2 = 2,
      Value_5_7 = 3,
      Value_6_2 = 4,
      Value_6_7 = 5,
      Value_7_2 = 6,
      Value_7_7 = 7,
      Value_8_2 = 8,
      Value_8_7 = 9,
      Value_9_2 = 10,
      Value_9_7 = 11,
      Value_10_2 = 12,
      Value_10_7 = 13,
      Value_11_2 = 14,
      Disabled = 15,
    }
    /// <summary>
    /// Unlike THCFGTEMPTH, where Disabled is 0, this enum puts Disabled at 15, the top of its named
    /// range. Both fields share group 8.
    /// </summary>
    public TypeThCfgLvinTh THCFGLVINTH
    {
      get { return (TypeThCfgLvinTh)__GetValueUInt(8, "value__th_cfg_lvin_th"); }
      set { __SetValueUInt(8, "value__th_cfg_lvin_th", (byte)value); }
    }

    //**************************************************************************
    public enum TypeHiccupCfgSyncOut : byte
    {
      /// <summary>
      /// Group 9 combines this single sync direction field with the four hiccup fields below.
      /// </summary>
      SYNCMODEPinClockSynchronizationInput = 0,
      SYNCMODEPinClockSynchronizationOutput = 1,
    }
    public TypeHiccupCfgSyncOut HICCUPCFGSYNCOUT
    {
      get { return (TypeHiccupCfgSyncOut)__GetValueUInt(9, "value__hiccup_cfg_sync_out"); }
      set { __SetValueUInt(9, "value__hiccup_cfg_sync_out", (byte)value); }
    }
    public enum TypeHiccupCfgHiccup : byte
    {
      /// <summary>
      /// Here 0 means enabled and 1 means disabled, the reverse of the other on/off enums, which
      /// matches the OFF suffix of the properties that use it.
      /// </summary>
      HiccupProtectionEnabled = 0,
      HiccupProtectionDisabled = 1,
    }
    public TypeHiccupCfgHiccup HICCUPCFGHICCUP4OFF
    {
      get { return (TypeHiccupCfgHiccup)__GetValueUInt(9, "value__hiccup_cfg_hiccup4_off"); }
      set { __SetValueUInt(9, "value__hiccup_cfg_hiccup4_off", (byte)value); }
    }
    public TypeHiccupCfgHiccup HICCUPCFGHICCUP3OFF
    {
      get { return (TypeHiccupCfgHiccup)__GetValueUInt(9, "value__hiccup_cfg_hiccup3_off"); }
      set { __SetValueUInt(9, "value__hiccup_cfg_hiccup3_off", (byte)value); }
    }
    public TypeHiccupCfgHiccup HICCUPCFGHICCUP2OFF
    {
      get { return (TypeHiccupCfgHiccup)__GetValueUInt(9, "value__hiccup_cfg_hiccup2_off"); }
      set { __SetValueUInt(9, "value__hiccup_cfg_hiccup2_off", (byte)value); }
    }
    public TypeHiccupCfgHiccup HICCUPCFGHICCUP1OFF
    {
      get { return (TypeHiccupCfgHiccup)__GetValueUInt(9, "value__hiccup_cfg_hiccup1_off"); }
      set { __SetValueUInt(9, "value__hiccup_cfg_hiccup1_off", (byte)value); }
    }

    //**************************************************************************
    public enum TypePwrgdMask : byte
    {
      PowerGoodStatusMasked = 0,
      PowerGoodStatusOutput = 1,
    }
    /// <summary>
    /// The four per-channel mask fields in group 10 share one enum; as with every group, one set
    /// sends all four.
    /// </summary>
    public TypePwrgdMask PWRGDMASKMASKCH4
    {
      get { return (TypePwrgdMask)__GetValueUInt(10, "value__pwrgd_mask_mask_ch4"); }
      set { __SetValueUInt(10, "value__pwrgd_mask_mask_ch4", (byte)value); }
    }
    public TypePwrgdMask PWRGDMASKMASKCH3
    {
      get { return (TypePwrgdMask)__GetValueUInt(10, "value__pwrgd_mask_mask_ch3"); }
      set { __SetValueUInt(10, "value__pwrgd_mask_mask_ch3", (byte)value); }
    }
    public TypePwrgdMask PWRGDMASKMASKCH2
    {
      get { return (TypePwrgdMask)__GetValueUInt(10, "value__pwrgd_mask_mask_ch2"); }
      set { __SetValueUInt(10, "value__pwrgd_mask_mask_ch2", (byte)value); }
    }
    public TypePwrgdMask PWRGDMASKMASKCH1
    {
      get { return (TypePwrgdMask)__GetValueUInt(10, "value__pwrgd_mask_mask_ch1"); }
      set { __SetValueUInt(10, "value__pwrgd_mask_mask_ch1", (byte)value); }
    }

    //**************************************************************************
    public enum TypeLchStatusTsd : byte
    {
      ThermalShutdownNotOccurred = 0,
      ThermalShutdownOccurred = 1,
    }
    /// <summary>
    /// The fields in groups 11 and 13 still have setters, so writing one sends the whole group from
    /// the transmit message, like any configuration field.
    /// </summary>
    public TypeLchStatusTsd LCHSTATUSTSDLCH
    {
      get { return (TypeLchStatusTsd)__GetValueUInt(11, "value__lch_status_tsd_lch"); }
      set { __SetValueUInt(11, "value__lch_status_tsd_lch", (byte)value); }
    }
    public enum TypeLchStatusCh : byte
    {
      ShortCircuitOvervoltageNotOccurred = 0,
      ShortCircuitOvervoltageOccurred = 1,
    }
    public TypeLchStatusCh LCHSTATUSCH4LCH
    {
      get { return (TypeLchStatusCh)__GetValueUInt(11, "value__lch_status_ch4_lch"); }
      set { __SetValueUInt(11, "value__lch_status_ch4_lch", (byte)value); }
    }
    public TypeLchStatusCh LCHSTATUSCH3LCH
    {
      get { return (TypeLchStatusCh)__GetValueUInt(11, "value__lch_status_ch3_lch"); }
      set { __SetValueUInt(11, "value__lch_status_ch3_lch", (byte)value); }
    }
    public TypeLchStatusCh LCHSTATUSCH2LCH
    {
      get { return (TypeLchStatusCh)__GetValueUInt(11, "value__lch_status_ch2_lch"); }
      set { __SetValueUInt(11, "value__lch_status_ch2_lch", (byte)value); }
    }
    public TypeLchStatusCh LCHSTATUSCH1LCH
    {
      get { return (TypeLchStatusCh)__GetValueUInt(11, "value__lch_status_ch1_lch"); }
      set { __SetValueUInt(11, "value__lch_status_ch1_lch", (byte)value); }
    }

    //**************************************************************************
    public enum TypeStatusRdPwrg : byte
    {
      PowerGoodStatusLow = 0,
      PowerGoodStatusHigh = 1,
    }
    /// <summary>
    /// The four power-good readings in group 12 are read-only here. Nothing in this class sets
    /// group 12, so its transmit message is only built and given default data, and Flush never
    /// sends it.
    /// </summary>
    public TypeStatusRdPwrg STATUSRDPWRG4
    {
      get { return (TypeStatusRdPwrg)__GetValueUInt(12, "value__status_rd_pwrg4"); }
    }
    public TypeStatusRdPwrg STATUSRDPWRG3
    {
      get { return (TypeStatusRdPwrg)__GetValueUInt(12, "value__status_rd_pwrg3"); }
    }
    public TypeStatusRdPwrg STATUSRDPWRG2
    {
      get { return (TypeStatusRdPwrg)__GetValueUInt(12, "value__status_rd_pwrg2"); }
    }
    public TypeStatusRdPwrg STATUSRDPWRG1
    {
      get { return (TypeStatusRdPwrg)__GetValueUInt(12, "value__status_rd_pwrg1"); }
    }

    //**************************************************************************
    public enum TypeIntStatusTemp : byte
    {
      JunctionTemperatureNotExceeded = 0,
      JunctionTemperatureExceeded = 1,
    }
    /// <summary>
    /// Each read is a fresh transfer of all of group 13, so two successive property reads may
    /// reflect different device states.
    /// </summary>
    public TypeIntStatusTemp INTSTATUSTEMPINT
    {
      get { return (TypeIntStatusTemp)__GetValueUInt(13, "value__int_status_temp_int"); }
      set { __SetValueUInt(13, "value__int_status_temp_int", (byte)value); }
    }
    public enum TypeIntStatusLvin : byte
    {
      LowVoltageInputNotBelowThreshold = 0,
      LowVoltageInputBelowThreshold = 1,
    }
    public TypeIntStatusLvin INTSTATUSLVININT
    {
      get { return (TypeIntStatusLvin)__GetValueUInt(13, "value__int_status_lvin_int"); }
      set { __SetValueUInt(13, "value__int_status_lvin_int", (byte)value); }
    }
    public enum TypeIntStatusPwrg : byte
    {
      PowerGoodNoFailure = 0,
      PowerGoodFailure = 1,
    }
    public TypeIntStatusPwrg INTSTATUSPWRG4INT
    {
      get { return (TypeIntStatusPwrg)__GetValueUInt(13, "value__int_status_pwrg4_int"); }
      set { __SetValueUInt(13, "value__int_status_pwrg4_int", (byte)value); }
    }
    public TypeIntStatusPwrg INTSTATUSPWRG3INT
    {
      get { return (TypeIntStatusPwrg)__GetValueUInt(13, "value__int_status_pwrg3_int"); }
      set { __SetValueUInt(13, "value__int_status_pwrg3_int", (byte)value); }
    }
    public TypeIntStatusPwrg INTSTATUSPWRG2INT
    {
      get { return (TypeIntStatusPwrg)__GetValueUInt(13, "value__int_status_pwrg2_int"); }
      set { __SetValueUInt(13, "value__int_status_pwrg2_int", (byte)value); }
    }
    public TypeIntStatusPwrg INTSTATUSPWRG1INT
    {
      get { return (TypeIntStatusPwrg)__GetValueUInt(13, "value__int_status_pwrg1_int"); }
      set { __SetValueUInt(13, "value__int_status_pwrg1_int", (byte)value); }
    }

    //**************************************************************************
    public enum TypeIntMaskTemp : byte
    {
      TemperatureOverheatDoesNotTriggerInterruptPin = 0,
      TemperatureOverheatTriggerInterruptPin = 1,
    }
    /// <summary>
    /// Group 14's six fields, including the four power-good masks below, travel together on every
    /// set.
    /// </summary>
    public TypeIntMaskTemp INTMASKMASKTEMP
    {
      get { return (TypeIntMaskTemp)__GetValueUInt(14, "value__int_mask_mask_temp"); }
      set { __SetValueUInt(14, "value__int_mask_mask_temp", (byte)value); }
    }
    public enum TypeIntMaskLvin : byte
    {
      LowVoltageInputDoesNotTriggerInterruptPin = 0,
      LowVoltageInputTriggerInterruptPin = 1,
    }
    public TypeIntMaskLvin INTMASKMASKLVIN
    {
      get { return (TypeIntMaskLvin)__GetValueUInt(14, "value__int_mask_mask_lvin"); }
      set { __SetValueUInt(14, "value__int_mask_mask_lvin", (byte)value); }
    }
    public enum TypeIntMaskPwrg : byte
    {
      PowerGoodDoesNotTriggerInterruptPin = 0,
      PowerGoodTriggerInterruptPin = 1,
    }
    public TypeIntMaskPwrg INTMASKMASKPWRG4
    {
      get { return (TypeIntMaskPwrg)__GetValueUInt(14, "value__int_mask_mask_pwrg4"); }
      set { __SetValueUInt(14, "value__int_mask_mask_pwrg4", (byte)value); }
    }
    public TypeIntMaskPwrg INTMASKMASKPWRG3
    {
      get { return (TypeIntMaskPwrg)__GetValueUInt(14, "value__int_mask_mask_pwrg3"); }
      set { __SetValueUInt(14, "value__int_mask_mask_pwrg3", (byte)value); }
    }
    public TypeIntMaskPwrg INTMASKMASKPWRG2
    {
      get { return (TypeIntMaskPwrg)__GetValueUInt(14, "value__int_mask_mask_pwrg2"); }
      set { __SetValueUInt(14, "value__int_mask_mask_pwrg2", (byte)value); }
    }
    public TypeIntMaskPwrg INTMASKMASKPWRG1
    {
      get { return (TypeIntMaskPwrg)__GetValueUInt(14, "value__int_mask_mask_pwrg1"); }
      set { __SetValueUInt(14, "value__int_mask_mask_pwrg1", (byte)value); }
    }

    //**************************************************************************
    public enum TypeDefaultSet : byte
    {
      /// <summary>
      /// 0x7F is the only named value for this field, and the setter's cast passes it on as 127.
      /// </summary>
      ResetAllRegisters = 0x7F,
    }
    /// <summary>
    /// DEFAULTSET is write-only. With AutoFlush on, assigning it sends group 15 immediately; with
    /// AutoFlush off, it only marks group 15 until Flush.
    /// </summary>
    public TypeDefaultSet DEFAULTSET
    {
      set { __SetValueUInt(15, "value__default_set", (byte)value); }
    }

    //**************************************************************************
    private DorlenexMap m_dorlenex_map;
    private DorlenexMaster m_dorlenex_master;
    private I2cAddress m_i2c_addr;
    /// <summary>
    /// These are indexed 0 to 15 by register group, in the order __Init sets them up. The property
    /// accessors hard-code these same indices, so the two must stay in step.
    /// </summary>
    private DorlenexMasterMessageTx[] m_msgs_tx;
    /// <summary>
    /// Typed as the base message so that a group flagged as a process call can share its transmit
    /// message here. Every call in __Init passes false, so each group gets its own receive message.
    /// </summary>
    private DorlenexMasterMessage[] m_msgs_rx;

    /// <summary>
    /// Builds the register map from "adp5050.dorlenex" in the given directory for this one I2C address,
    /// then prepares one transmit and one receive message per register group. Writes go straight to
    /// the bus until AutoFlush is turned off.
    /// </summary>
    public Adp5050( Board board, I2cAddress i2c_addr, string dorlenex_directory )
    {
      // The map is filled in before the master is created from it, and __Init then asks the master
      // for this address's value groups, so these steps must come first.
      m_dorlenex_map = new DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add( dorlenex_directory );
      m_dorlenex_map.SetDorlenexFile( i2c_addr, "adp5050.dorlenex" );
      m_dorlenex_master = new DorlenexMaster( board, m_dorlenex_map );
      m_i2c_addr = i2c_addr;
      m_tx_auto_flush = true;
      // m_tx_flush_needed does not exist until __Init allocates it, so Flush and the AutoFlush
      // setter would fail if reached before this call completes.
      __Init();
    }

    /// <summary>
    /// Finds a group by the id of a field in it and builds the group's transmit message and, unless
    /// process_call is true, a separate receive message. A missing id yields index -1 and throws,
    /// so the constructor fails if the map lacks any of the sixteen groups.
    /// </summary>
    private void __InitMsgs( DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call )
    {
      int value_group_idx = value_groups.FindIndexById( id );
      if ( value_group_idx == -1 ) { throw new Exception( "This class has been created using an other version of the DORLENEX file." ); }
      m_msgs_tx[idx] = new DorlenexMasterMessageTx( m_i2c_addr, value_groups[value_group_idx] );
      if ( process_call == false ) { m_msgs_rx[idx] = new DorlenexMasterMessageRx( m_i2c_addr, value_groups[value_group_idx] ); } else { m_msgs_rx[idx] = m_msgs_tx[idx]; }
    }
    private void __Init()
    {
      // Each id below is the first field the properties list for its group, and the idx it is
      // stored at must match the index those properties pass.
      DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups( m_i2c_addr );
      // All three arrays are sized 16, one slot per group. Flush's loop follows
      // m_tx_flush_needed.Length, so adding a group means growing all three together.
      m_msgs_tx = new DorlenexMasterMessageTx[16];
      m_msgs_rx = new DorlenexMasterMessage[16];
      m_tx_flush_needed = new bool[16];
      __InitMsgs( value_groups, 0, "value__pctrl_ch5_on", false );
      __InitMsgs( value_groups, 1, "value__vid1", false );
      __InitMsgs( value_groups, 2, "value__vid23_vid3", false );
      __InitMsgs( value_groups, 3, "value__vid4", false );
      __InitMsgs( value_groups, 4, "value__dvs_cfg_dvs4_on", false );
      __InitMsgs( value_groups, 5, "value__opt_cfg_dscg4_on", false );
      __InitMsgs( value_groups, 6, "value__lch_cfg_ovp4_on", false );
      __InitMsgs( value_groups, 7, "value__sw_cfg_freq3", false );
      __InitMsgs( value_groups, 8, "value__th_cfg_temp_th", false );
      __InitMsgs( value_groups, 9, "value__hiccup_cfg_sync_out", false );
      __InitMsgs( value_groups, 10, "value__pwrgd_mask_mask_ch4", false );
      __InitMsgs( value_groups, 11, "value__lch_status_tsd_lch", false );
      __InitMsgs( value_groups, 12, "value__status_rd_pwrg4", false );
      __InitMsgs( value_groups, 13, "value__int_status_temp_int", false );
      __InitMsgs( value_groups, 14, "value__int_mask_mask_temp", false );
      __InitMsgs( value_groups, 15, "value__default_set", false );
      // Runs on every transmit message, group 15 included, so a group's first set carries whatever
      // SetDefaultData placed in the fields that set does not touch.
      foreach ( DorlenexMasterMessageTx msg in m_msgs_tx ) { msg.SetDefaultData(); }
    }

    /// <summary>
    /// With auto-flush on, sends group idx right away; otherwise only marks it, so repeated sets to
    /// one group collapse into one transfer carrying the latest values.
    /// </summary>
    private void __TransferDataTx( int idx )
    {
      if ( m_tx_auto_flush == true )
      {
        m_dorlenex_master.TransferData( m_msgs_tx[idx] );
      }
      else
      {
        m_tx_flush_needed[idx] = true;
      }
    }

    /// <summary>
    /// Reads the device first on every call, even while a set to the same group is still pending
    /// with AutoFlush off. The result therefore shows the device's value, not the unsent one.
    /// </summary>
    private uint __GetValueUInt( int idx, string id )
    {
      m_dorlenex_master.TransferData( m_msgs_rx[idx] );
      return m_msgs_rx[idx].get_DataAsUInt( id );
    }
    private void __SetValueUInt( int idx, string id, uint value )
    {
      // Only the named field changes in the transmit buffer. The group's other fields keep their
      // earlier set or default values, because reads fill the separate receive message instead.
      m_msgs_tx[idx].set_DataAsUInt( id, value );
      __TransferDataTx( idx );
    }

    /// <summary>
    /// Walks the groups in index order, sending each marked one once. Example: with AutoFlush off,
    /// setting PCTRLCH1ON and then PCTRLCH2ON marks only index 0, and Flush sends one group-0
    /// transfer holding both values.
    /// </summary>
    public void Flush()
    {
      for ( int i = 0; i < m_tx_flush_needed.Length; i++ ) 
      { 
        if ( m_tx_flush_needed[i] == true )
        {
          m_dorlenex_master.TransferData( m_msgs_tx[i] );
          // The flag is cleared only after the transfer. If TransferData throws, that group and
          // every later one stay marked, while earlier ones are already cleared.
          m_tx_flush_needed[i] = false;
        }
      }
    }

    /// <summary>
    /// Read by __TransferDataTx on every set; only the constructor and the AutoFlush setter change
    /// it.
    /// </summary>
    private bool m_tx_auto_flush;
    /// <summary>
    /// One flag per group index, allocated in __Init. A true entry means the transmit message holds
    /// changes not yet sent.
    /// </summary>
    private bool[] m_tx_flush_needed;

    /// <summary>
    /// Turning it on flushes anything pending. Turning it off only stops immediate sends and leaves
    /// existing flags as they are.
    /// </summary>
    public bool AutoFlush
    {
      get { return m_tx_auto_flush; }
      set 
      { 
        m_tx_auto_flush = value;
        if ( m_tx_auto_flush == true ) { Flush(); }
      }
    }
  }
}

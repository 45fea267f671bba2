/*
 * Exposes the fields of a PCM1774 device at one I2C address as typed properties, using a register
 * layout read from a description file. The constructor builds a map and master from that file,
 * then __Init creates a write message and a read message for each of the 24 registers and fills
 * the write buffers with defaults. Each getter transfers the register's read message over the bus
 * and extracts one field. Each setter writes one field into the register's write message, then
 * either sends it at once or marks it pending for Flush, depending on AutoFlush. The register
 * index each property passes must match the order of the __InitMsgs calls in __Init.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.CalteZa {

  /// <summary>
  /// Each property pairs a register index (0 to 23) with a field id. The index selects the message
  /// built in __Init; the field is then looked up inside that message. For example, index 4 is the
  /// group found by value__over_sampling_dem, and the pfm, spx and over properties also read and
  /// write through it.
  /// </summary>
  public class Pcm1774 {

    public enum TypeVolumeLchMuteLeft : byte {
      LeftChannelMuteDisabled = 0,
      LeftChannelMuteEnabled = 1
    }
    public enum TypeVolumeRchMuteRight : byte {
      RightChannelMuteDisabled = 0,
      RightChannelMuteEnabled = 1
    }
    /// <summary>
    /// Member names give the level in dB, with M for minus and the last part as tenths. Codes 0 to
    /// 7 step by 4 dB, 7 to 16 by 2 dB, 16 to 29 by 1 dB, and 29 to 63 by 0.5 dB. So code 51 is 0.0
    /// and code 63 is +6.0.
    /// </summary>
    public enum TypeVolume : byte {
      Value_M_70_0 = 0,
      Value_M_66_0 = 1,
      Value_M_62_0 = 2,
      Value_M_58_0 = 3,
      Value_M_54_0 = 4,
      Value_M_50_0 = 5,
      Value_M_46_0 = 6,
      Value_M_42_0 = 7,
      Value_M_40_0 = 8,
      Value_M_38_0 = 9,
      Value_M_36_0 = 10,
      Value_M_34_0 = 11,
      Value_M_32_0 = 12,
      Value_M_30_0 = 13,
      Value_M_28_0 = 14,
      Value_M_26_0 = 15,
      Value_M_24_0 = 16,
      Value_M_23_0 = 17,
      Value_M_22_0 = 18,
      Value_M_21_0 = 19,
      Value_M_20_0 = 20,
      Value_M_19_0 = 21,
      Value_M_18_0 = 22,
      Value_M_17_0 = 23,
      Value_M_16_0 = 24,
      Value_M_15_0 = 25,
      Value_M_14_0 = 26,
      Value_M_13_0 = 27,
      Value_M_12_0 = 28,
      Value_M_11_0 = 29,
      Value_M_10_5 = 30,
      Value_M_10_0 = 31,
      Value_M_9_5 = 32,
      Value_M_9_0 = 33,
      Value_M_8_5 = 34,
      Value_M_8_0 = 35,
      Value_M_7_5 = 36,
      Value_M_7_0 = 37,
      Value_M_6_5 = 38,
      Value_M_6_0 = 39,
      Value_M_5_5 = 40,
      Value_M_5_0 = 41,
      Value_M_4_5 = 42,
      Value_M_4_0 = 43,
      Value_M_3_5 = 44,
      Value_M_3_0 = 45,
      Value_M_2_5 = 46,
      Value_M_2_0 = 47,
      Value_M_1_5 = 48,
      Value_M_1_0 = 49,
      Value_M_0_5 = 50,
      Value_0_0 = 51,
      Value_0_5 = 52,
      Value_1_0 = 53,
      Value_1_5 = 54,
      Value_2_0 = 55,
      Value_2_5 = 56,
      Value_3_0 = 57,
      Value_3_5 = 58,
      Value_4_0 = 59,
      Value_4_5 = 60,
      Value_5_0 = 61,
      Value_5_5 = 62,
      Value_6_0 = 63
    }
    public enum TypeAttenuationLchMuteLeft : byte {
      DACLChannelMuteDisabled = 0,
      DACLChannelMuteEnabled = 1
    }
    public enum TypeAttenuationRchMuteRight : byte {
      DACRChannelMuteDisabled = 0,
      DACRChannelMuteDisabled__1 = 1
    }
    /// <summary>
    /// Code 0 is a mute. Codes 1 to 63 step by 1 dB from -62 up to 0, so code = 63 + dB; for
    /// example, -20 dB is code 43.
    /// </summary>
    public enum TypeAttenuation : byte {
      Mute = 0,
      Value_M_62 = 1,
      Value_M_61 = 2,
      Value_M_60 = 3,
      Value_M_59 = 4,
      Value_M_58 = 5,
      Value_M_57 = 6,
      Value_M_56 = 7,
      Value_M_55 = 8,
      Value_M_54 = 9,
      Value_M_53 = 10,
      Value_M_52 = 11,
      Value_M_51 = 12,
      Value_M_50 = 13,
      Value_M_49 = 14,
      Value_M_48 = 15,
      Value_M_47 = 16,
      Value_M_46 = 17,
      Value_M_45 = 18,
      Value_M_44 = 19,
      Value_M_43 = 20,
      Value_M_42 = 21,
      Value_M_41 = 22,
      Value_M_40 = 23,
      Value_M_39 = 24,
      Value_M_38 = 25,
      Value_M_37 = 26,
      Value_M_36 = 27,
      Value_M_35 = 28,
      Value_M_34 = 29,
      Value_M_33 = 30,
      Value_M_32 = 31,
      Value_M_31 = 32,
      Value_M_30 = 33,
      Value_M_29 = 34,
      Value_M_28 = 35,
      Value_M_27 = 36,
      Value_M_26 = 37,
      Value_M_25 = 38,
      Value_M_24 = 39,
      Value_M_23 = 40,
      Value_M_22 = 41,
      Value_M_21 = 42,
      Value_M_20 = 43,
      Value_M_19 = 44,
      Value_M_18 = 45,
      Value_M_17 = 46,
      Value_M_16 = 47,
      Value_M_15 = 48,
      Value_M_14 = 49,
      Value_M_13 = 50,
      Value_M_12 = 51,
      Value_M_11 = 52,
      Value_M_10 = 53,
      Value_M_9 = 54,
      Value_M_8 = 55,
      Value_M_7 = 56,
      Value_M_6 = 57,
      Value_M_5 = 58,
      Value_M_4 = 59,
      Value_M_3 = 60,
      Value_M_2 = 61,
      Value_M_1 = 62,
      Value_0 = 63
    }
    /// <summary>
    /// These four codes fill the two-bit field value__over_sampling_dem in register 4.
    /// </summary>
    public enum TypeOverSamplingFilterSelect : byte {
      DeEmphasisFilterSelectionOff = 0,
      DeEmphasisFilterSelection32KHz = 1,
      DeEmphasisFilterSelection441KHz = 2,
      DeEmphasisFilterSelection48KHz = 3
    }
    public enum TypeOverSamplingAudioSelect : byte {
      DACDigitalInputI2SFormat = 0,
      DACDigitalInputRightJustifiedFormat = 1,
      DACDigitalInputLeftJustifiedFormat = 2,
      DACDigitalInputDSPFormat = 3
    }
    public enum TypeOverSamplingDigitalGain : byte {
      DigitalGainControl0DB = 0,
      DigitalGainControl6DB = 1,
      DigitalGainControl12DB = 2,
      DigitalGainControl18DB = 3
    }
    public enum TypeOverSamplingControl : byte {
      DACOversamplingRate128Fs = 0,
      DACOversamplingRate192Fs256Fs384Fs = 1
    }
    public enum TypePowerMixerRight : byte {
      PowerForRChannelMixerPowerDown = 0,
      PowerForRChannelMixerPowerUp = 1
    }
    public enum TypePowerMixerLeft : byte {
      PowerForLChannelMixerPowerDown = 0,
      PowerForLChannelMixerPowerUp = 1
    }
    public enum TypePowerControlBias : byte {
      PowerControlForBiasPowerDown = 0,
      PowerControlForBiasPowerUp = 1
    }
    public enum TypePowerControlFilterRight : byte {
      PowerControlDACAndRChannelFilterPowerDown = 0,
      PowerControlDACAndRChannelFilterPowerUp = 1
    }
    public enum TypePowerControlFilterLeft : byte {
      PowerControlDACAndLChannelFilterPowerDown = 0,
      PowerControlDACAndLChannelFilterPowerUp = 1
    }
    public enum TypePowerControlHeadRight : byte {
      PowerControlLineOrRChannelHeadphonePowerDown = 0,
      PowerControlLineOrRChannelHeadphonePowerUp = 1
    }
    public enum TypePowerControlHeadLeft : byte {
      PowerControlLineOrLChannelHeadphonePowerDown = 0,
      PowerControlLineOrLChannelHeadphonePowerUp = 1
    }
    /// <summary>
    /// Only three codes are named; a raw code of 3 read back casts to an unnamed value of this
    /// enum.
    /// </summary>
    public enum TypeAnalogOutputHeadphone : byte {
      StereoOutput = 0,
      SingleMonauralOutput = 1,
      DifferentialMonauralOutput = 2
    }
    public enum TypeAnalogOutputVcom : byte {
      VcomPowerDown = 0,
      VcomPowerUp = 1
    }
    /// <summary>
    /// The sense is inverted here: code 0 enables short protection and code 1 disables it. The
    /// left-channel enum below follows the same rule.
    /// </summary>
    public enum TypeHpaInsertionRight : byte {
      ShortProtectionRChannelEnabled = 0,
      ShortProtectionRChannelDisabled = 1
    }
    public enum TypeHpaInsertionLeft : byte {
      ShortProtectionLChannelEnabled = 0,
      ShortProtectionLChannelDisabled = 1
    }
    /// <summary>
    /// These are status codes: 0 means a short circuit was detected, and 1 means none was.
    /// </summary>
    public enum TypeShutDownRight : byte {
      ShortProtectionStatusRChannelShortCircuitDetected = 0,
      ShortProtectionStatusRChannelShortCircuitNotDetected = 1
    }
    public enum TypeShutDownLeft : byte {
      ShortProtectionStatusLChannelShortCircuitDetected = 0,
      ShortProtectionStatusLChannelShortCircuitNotDetected = 1
    }
    public enum TypeAnalogInputRight : byte {
      GainAmplifierRChannelInputPowerDown = 0,
      GainAmplifierRChannelInputPowerUp = 1
    }
    public enum TypeAnalogInputLeft : byte {
      GainAmplifierLChannelInputPowerDown = 0,
      GainAmplifierLChannelInputPowerUp = 1
    }
    public enum TypeMasterModeSelect : byte {
      SlaveAudioInterface = 0,
      MasterAudioInterface = 1
    }
    /// <summary>
    /// Only code 1 is named, so any other raw code read back casts to an unnamed value of this
    /// enum.
    /// </summary>
    public enum TypeMasterModeBit : byte {
      BitLengthSelectionForAudioInterface16Bit = 1
    }
    public enum TypeSystemResetSrst : byte {
      SystemResetDisabled = 0,
      SystemResetEnabled = 1
    }
    public enum TypeSystemResetPolarity : byte {
      LRCKPolarityNormal = 0,
      LRCKPolarityReverse = 1
    }
    public enum TypeBckConfigurationBck : byte {
      BCKOutputInMasterModeNormalMode = 0,
      BCKOutputInMasterModeBurstMode = 1
    }
    public enum TypeBckConfigurationZero : byte {
      ZeroCrossDetectorDisabled = 0,
      ZeroCrossDetectorEnabled = 1
    }
    public enum TypeAnalogSelectRight : byte {
      AnalogInputRChannelDisconnected = 0,
      AnalogInputRChannelAIN1RConnected = 1
    }
    public enum TypeAnalogSelectLeft : byte {
      AnalogInputLChannelDisconnected = 0,
      AnalogInputLChannelAIN1LConnected = 1
    }
    public enum TypeAnalogSwitchMix2Right : byte {
      MixingSW6ToMXRDisabled = 0,
      MixingSW6ToMXREnabled = 1
    }
    public enum TypeAnalogSwitchMix1Right : byte {
      MixingSW4ToMXRDisabled = 0,
      MixingSW4ToMXREnabled = 1
    }
    public enum TypeAnalogSwitchMix0Right : byte {
      MixingSW5ToMXRDisabled = 0,
      MixingSW5ToMXREnabled = 1
    }
    public enum TypeAnalogSwitchMix2Left : byte {
      MixingSW3ToMXLDisabled = 0,
      MixingSW3ToMXLEnabled = 1
    }
    public enum TypeAnalogSwitchMix1Left : byte {
      MixingSW1ToMXLDisabled = 0,
      MixingSW1ToMXLEnabled = 1
    }
    public enum TypeAnalogSwitchMix0Left : byte {
      MixingSW2ToMXLDisabled = 0,
      MixingSW2ToMXLEnabled = 1
    }
    /// <summary>
    /// Code 1 selects 20 dB and code 2 selects 12 dB, so the codes are not in gain order.
    /// TypeXxBoostPg1 uses the same layout.
    /// </summary>
    public enum TypeXxBoostPg2 : byte {
      PG2Gain0DB = 0,
      PG2Gain20DB = 1,
      PG2Gain12DB = 2
    }
    public enum TypeXxBoostPg1 : byte {
      PG1Gain0DB = 0,
      PG1Gain20DB = 1,
      PG1Gain12DB = 2
    }
    public enum TypeBassBoostAdjust : byte {
      BassBoostGainControlDisabled = 0,
      BassBoostGainControlEnabled = 1
    }
    /// <summary>
    /// Names give dB. Codes 3 to 27 run from +12 down to -12 in 1 dB steps, with code 15 as 0 dB.
    /// Code 0 is also named as zero, and codes 1 and 2 have no member, so reading them yields an
    /// unnamed enum value.
    /// </summary>
    public enum TypeBoostGain : byte {
      Value_0 = 0,
      Value_12 = 3,
      Value_11 = 4,
      Value_10 = 5,
      Value_9 = 6,
      Value_8 = 7,
      Value_7 = 8,
      Value_6 = 9,
      Value_5 = 10,
      Value_4 = 11,
      Value_3 = 12,
      Value_2 = 13,
      Value_1 = 14,
      Value_0__1 = 15,
      Value_M_1 = 16,
      Value_M_2 = 17,
      Value_M_3 = 18,
      Value_M_4 = 19,
      Value_M_5 = 20,
      Value_M_6 = 21,
      Value_M_7 = 22,
      Value_M_8 = 23,
      Value_M_9 = 24,
      Value_M_10 = 25,
      Value_M_11 = 26,
      Value_M_12 = 27
    }
    public enum TypeSoundEffectSelect : byte {
      Value_3DSoundEffectDisabled = 0,
      Value_3DSoundEffectEnabled = 1
    }
    public enum TypeSoundEffectFilter : byte {
      Value_3DSoundFilterNarrow = 0,
      Value_3DSoundFilterWide = 1
    }
    public enum TypeDigitalMixingSelect : byte {
      DigitalMixingSelectStereo = 0,
      DigitalMixingSelectMonauralMixing = 1
    }
    public enum TypeTimeControlPower : byte {
      PowerUpTime450MsPowerDownTime750Ms = 0,
      PowerUpTime250MsPowerDownTime400Ms = 1,
      PowerUpTime100MsPowerDownTime300Ms = 2,
      PowerUpTime900MsPowerDownTime1500Ms = 3
    }
    /// <summary>
    /// The codes are not consecutive; a raw value other than 16, 24, 28 or 30 read back has no
    /// member here.
    /// </summary>
    public enum TypeTimeControlResistor : byte {
      VcomResistorValue60KOhm = 16,
      VcomResistorValue24KOhm = 24,
      VcomResistorValue12KOhm = 28,
      VcomResistorValue6KOhm = 30
    }

    /// <summary>
    /// Loads the layout from pcm1774.dorlenex in dorlenex_directory for this address and builds one message
    /// per register. This throws if any expected field is missing from the file. Writes start in
    /// auto-flush mode.
    /// </summary>
    public Pcm1774( Board board, I2cAddress i2c_addr, string dorlenex_directory ) {
      m_dorlenex_map = new DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add( dorlenex_directory );
      // The description file is bound to this address in the map before the master is built from
      // that map.
      m_dorlenex_map.SetDorlenexFile( i2c_addr, "pcm1774.dorlenex" );
      m_dorlenex_master = new DorlenexMaster( board, m_dorlenex_map );

      // This must be stored before __Init, which passes it to GetValueGroups and to every message
      // it creates.
      m_i2c_addr = i2c_addr;

      m_tx_auto_flush = true;

      // No register is written here; __Init only builds the messages and fills the write buffers
      // with defaults.
      __Init();
    }

    /// <summary>
    /// Every getter performs a bus transfer of the whole register message at its index before
    /// extracting the field. Nothing is cached on the read side, so each property read costs one
    /// transfer.
    /// </summary>
    public TypeVolumeLchMuteLeft VolumeLCHHMUL {
      get { return (TypeVolumeLchMuteLeft)__GetValueUInt( 0, "value__volume_lch_hmul" ); } 
      set { __SetValueUInt( 0, "value__volume_lch_hmul", (byte)value ); }
    }

    /// <summary>
    /// This shares register 0 with the mute bit. Writing it sends the mute bit too, with the value
    /// held in the write message: either the last value set here or its default. That value is not
    /// taken from what the device holds.
    /// </summary>
    public TypeVolume VolumeLCHHLV {
      get { return (TypeVolume)__GetValueUInt( 0, "value__volume_lch_hlv" ); } 
      set { __SetValueUInt( 0, "value__volume_lch_hlv", (byte)value ); }
    }

    public TypeVolumeRchMuteRight VolumeRCHHMUR {
      get { return (TypeVolumeRchMuteRight)__GetValueUInt( 1, "value__volume_rch_hmur" ); } 
      set { __SetValueUInt( 1, "value__volume_rch_hmur", (byte)value ); }
    }

    public TypeVolume VolumeRCHHRV {
      get { return (TypeVolume)__GetValueUInt( 1, "value__volume_rch_hrv" ); } 
      set { __SetValueUInt( 1, "value__volume_rch_hrv", (byte)value ); }
    }

    public TypeAttenuationLchMuteLeft AttenuationLCHPMUL {
      get { return (TypeAttenuationLchMuteLeft)__GetValueUInt( 2, "value__attenuation_lch_pmul" ); } 
      set { __SetValueUInt( 2, "value__attenuation_lch_pmul", (byte)value ); }
    }

    /// <summary>
    /// The attenuation fields in registers 2 and 3 use TypeAttenuation, where code 0 is a mute
    /// rather than a level.
    /// </summary>
    public TypeAttenuation AttenuationLCHATL {
      get { return (TypeAttenuation)__GetValueUInt( 2, "value__attenuation_lch_atl" ); } 
      set { __SetValueUInt( 2, "value__attenuation_lch_atl", (byte)value ); }
    }

    public TypeAttenuationRchMuteRight AttenuationRCHPMUR {
      get { return (TypeAttenuationRchMuteRight)__GetValueUInt( 3, "value__attenuation_rch_pmur" ); } 
      set { __SetValueUInt( 3, "value__attenuation_rch_pmur", (byte)value ); }
    }

    public TypeAttenuation AttenuationRCHATR {
      get { return (TypeAttenuation)__GetValueUInt( 3, "value__attenuation_rch_atr" ); } 
      set { __SetValueUInt( 3, "value__attenuation_rch_atr", (byte)value ); }
    }

    /// <summary>
    /// Four properties share register 4. A write to any one of them sends the current write-buffer
    /// values of the other three in the same transfer.
    /// </summary>
    public TypeOverSamplingFilterSelect OverSamplingDEM {
      get { return (TypeOverSamplingFilterSelect)__GetValueUInt( 4, "value__over_sampling_dem" ); } 
      set { __SetValueUInt( 4, "value__over_sampling_dem", (byte)value ); }
    }

    public TypeOverSamplingAudioSelect OverSamplingPFM {
      get { return (TypeOverSamplingAudioSelect)__GetValueUInt( 4, "value__over_sampling_pfm" ); } 
      set { __SetValueUInt( 4, "value__over_sampling_pfm", (byte)value ); }
    }

    public TypeOverSamplingDigitalGain OverSamplingSPX {
      get { return (TypeOverSamplingDigitalGain)__GetValueUInt( 4, "value__over_sampling_spx" ); } 
      set { __SetValueUInt( 4, "value__over_sampling_spx", (byte)value ); }
    }

    public TypeOverSamplingControl OverSamplingOVER {
      get { return (TypeOverSamplingControl)__GetValueUInt( 4, "value__over_sampling_over" ); } 
      set { __SetValueUInt( 4, "value__over_sampling_over", (byte)value ); }
    }

    public TypePowerMixerRight PowerMixerPMXR {
      get { return (TypePowerMixerRight)__GetValueUInt( 5, "value__power_mixer_pmxr" ); } 
      set { __SetValueUInt( 5, "value__power_mixer_pmxr", (byte)value ); }
    }

    public TypePowerMixerLeft PowerMixerPMXL {
      get { return (TypePowerMixerLeft)__GetValueUInt( 5, "value__power_mixer_pmxl" ); } 
      set { __SetValueUInt( 5, "value__power_mixer_pmxl", (byte)value ); }
    }

    /// <summary>
    /// Five power bits share register 6, so each write here resends all five from the write buffer.
    /// </summary>
    public TypePowerControlBias PowerControlPBIS {
      get { return (TypePowerControlBias)__GetValueUInt( 6, "value__power_control_pbis" ); } 
      set { __SetValueUInt( 6, "value__power_control_pbis", (byte)value ); }
    }

    public TypePowerControlFilterRight PowerControlPDAR {
      get { return (TypePowerControlFilterRight)__GetValueUInt( 6, "value__power_control_pdar" ); } 
      set { __SetValueUInt( 6, "value__power_control_pdar", (byte)value ); }
    }

    public TypePowerControlFilterLeft PowerControlPDAL {
      get { return (TypePowerControlFilterLeft)__GetValueUInt( 6, "value__power_control_pdal" ); } 
      set { __SetValueUInt( 6, "value__power_control_pdal", (byte)value ); }
    }

    public TypePowerControlHeadRight PowerControlPHPR {
      get { return (TypePowerControlHeadRight)__GetValueUInt( 6, "value__power_control_phpr" ); } 
      set { __SetValueUInt( 6, "value__power_control_phpr", (byte)value ); }
    }

    public TypePowerControlHeadLeft PowerControlPHPL {
      get { return (TypePowerControlHeadLeft)__GetValueUInt( 6, "value__power_control_phpl" ); } 
      set { __SetValueUInt( 6, "value__power_control_phpl", (byte)value ); }
    }

    public TypeAnalogOutputHeadphone AnalogOutputHPS {
      get { return (TypeAnalogOutputHeadphone)__GetValueUInt( 7, "value__analog_output_hps" ); } 
      set { __SetValueUInt( 7, "value__analog_output_hps", (byte)value ); }
    }

    public TypeAnalogOutputVcom AnalogOutputPCOM {
      get { return (TypeAnalogOutputVcom)__GetValueUInt( 7, "value__analog_output_pcom" ); } 
      set { __SetValueUInt( 7, "value__analog_output_pcom", (byte)value ); }
    }

    public TypeHpaInsertionRight HPAInsertionSDHR {
      get { return (TypeHpaInsertionRight)__GetValueUInt( 8, "value__hpa_insertion_sdhr" ); } 
      set { __SetValueUInt( 8, "value__hpa_insertion_sdhr", (byte)value ); }
    }

    public TypeHpaInsertionLeft HAPInsertionSDHL {
      get { return (TypeHpaInsertionLeft)__GetValueUInt( 8, "value__hap_insertion_sdhl" ); } 
      set { __SetValueUInt( 8, "value__hap_insertion_sdhl", (byte)value ); }
    }

    /// <summary>
    /// These status properties read register 9 through its read message, like every other getter.
    /// </summary>
    public TypeShutDownRight ShutDownSTHR {
      get { return (TypeShutDownRight)__GetValueUInt( 9, "value__shut_down_sthr" ); } 
      set { __SetValueUInt( 9, "value__shut_down_sthr", (byte)value ); }
    }

    public TypeShutDownLeft ShutDownSTHL {
      get { return (TypeShutDownLeft)__GetValueUInt( 9, "value__shut_down_sthl" ); } 
      set { __SetValueUInt( 9, "value__shut_down_sthl", (byte)value ); }
    }

    public TypeAnalogInputRight AnalogInputPAIR {
      get { return (TypeAnalogInputRight)__GetValueUInt( 10, "value__analog_input_pair" ); } 
      set { __SetValueUInt( 10, "value__analog_input_pair", (byte)value ); }
    }

    public TypeAnalogInputLeft AnalogInputPAIL {
      get { return (TypeAnalogInputLeft)__GetValueUInt( 10, "value__analog_input_pail" ); } 
      set { __SetValueUInt( 10, "value__analog_input_pail", (byte)value ); }
    }

    public TypeMasterModeSelect MasterModeMSTR {
      get { return (TypeMasterModeSelect)__GetValueUInt( 11, "value__master_mode_mstr" ); } 
      set { __SetValueUInt( 11, "value__master_mode_mstr", (byte)value ); }
    }

    public TypeMasterModeBit MasterModeBIT0 {
      get { return (TypeMasterModeBit)__GetValueUInt( 11, "value__master_mode_bit0" ); } 
      set { __SetValueUInt( 11, "value__master_mode_bit0", (byte)value ); }
    }

    /// <summary>
    /// SRST, LRPC and NPR all live in register 12. A write to any of them sends the other two from
    /// the write buffer.
    /// </summary>
    public TypeSystemResetSrst SystemResetSRST {
      get { return (TypeSystemResetSrst)__GetValueUInt( 12, "value__system_reset_srst" ); } 
      set { __SetValueUInt( 12, "value__system_reset_srst", (byte)value ); }
    }

    public TypeSystemResetPolarity SystemResetLRPC {
      get { return (TypeSystemResetPolarity)__GetValueUInt( 12, "value__system_reset_lrpc" ); } 
      set { __SetValueUInt( 12, "value__system_reset_lrpc", (byte)value ); }
    }

    /// <summary>
    /// No enum covers this field, so the raw byte passes through unchanged; its width and allowed
    /// range come from the description file.
    /// </summary>
    public byte SystemResetNPR {
      get { return (byte)__GetValueUInt( 12, "value__system_reset_npr" ); } 
      set { __SetValueUInt( 12, "value__system_reset_npr", value ); }
    }

    public TypeBckConfigurationBck BCKConfigurationMBST {
      get { return (TypeBckConfigurationBck)__GetValueUInt( 13, "value__bck_configuration_mbst" ); } 
      set { __SetValueUInt( 13, "value__bck_configuration_mbst", (byte)value ); }
    }

    /// <summary>
    /// Like NPR, this is a raw byte with no enum; it shares register 13 with MBST and ZCRS.
    /// </summary>
    public byte BCKConfigurationMSR {
      get { return (byte)__GetValueUInt( 13, "value__bck_configuration_msr" ); } 
      set { __SetValueUInt( 13, "value__bck_configuration_msr", value ); }
    }

    public TypeBckConfigurationZero BCKConfigurationZCRS {
      get { return (TypeBckConfigurationZero)__GetValueUInt( 13, "value__bck_configuration_zcrs" ); } 
      set { __SetValueUInt( 13, "value__bck_configuration_zcrs", (byte)value ); }
    }

    public TypeAnalogSelectRight AnalogSelectAIR0 {
      get { return (TypeAnalogSelectRight)__GetValueUInt( 14, "value__analog_select_air0" ); } 
      set { __SetValueUInt( 14, "value__analog_select_air0", (byte)value ); }
    }

    public TypeAnalogSelectLeft AnalogSelectAIL0 {
      get { return (TypeAnalogSelectLeft)__GetValueUInt( 14, "value__analog_select_ail0" ); } 
      set { __SetValueUInt( 14, "value__analog_select_ail0", (byte)value ); }
    }

    /// <summary>
    /// Six mixer switch bits share register 15. Each setter resends the whole register from the
    /// write buffer.
    /// </summary>
    public TypeAnalogSwitchMix2Right AnalogSwitchMXR2 {
      get { return (TypeAnalogSwitchMix2Right)__GetValueUInt( 15, "value__analog_switch_mxr2" ); } 
      set { __SetValueUInt( 15, "value__analog_switch_mxr2", (byte)value ); }
    }

    public TypeAnalogSwitchMix1Right AnalogSwitchMXR1 {
      get { return (TypeAnalogSwitchMix1Right)__GetValueUInt( 15, "value__analog_switch_mxr1" ); } 
      set { __SetValueUInt( 15, "value__analog_switch_mxr1", (byte)value ); }
    }

    public TypeAnalogSwitchMix0Right AnalogSwitchMXR0 {
      get { return (TypeAnalogSwitchMix0Right)__GetValueUInt( 15, "value__analog_switch_mxr0" ); } 
      set { __SetValueUInt( 15, "value__analog_switch_mxr0", (byte)value ); }
    }

    public TypeAnalogSwitchMix2Left AnalogSwitchMXL2 {
      get { return (TypeAnalogSwitchMix2Left)__GetValueUInt( 15, "value__analog_switch_mxl2" ); } 
      set { __SetValueUInt( 15, "value__analog_switch_mxl2", (byte)value ); }
    }

    public TypeAnalogSwitchMix1Left AnalogSwitchMXL1 {
      get { return (TypeAnalogSwitchMix1Left)__GetValueUInt( 15, "value__analog_switch_mxl1" ); } 
      set { __SetValueUInt( 15, "value__analog_switch_mxl1", (byte)value ); }
    }

    public TypeAnalogSwitchMix0Left AnalogSwitchMXL0 {
      get { return (TypeAnalogSwitchMix0Left)__GetValueUInt( 15, "value__analog_switch_mxl0" ); } 
      set { __SetValueUInt( 15, "value__analog_switch_mxl0", (byte)value ); }
    }

    /// <summary>
    /// The raw code maps to dB as -21 + 3 × code, so code 7 is 0 dB. The setter inverts this and
    /// truncates. For example, 0 dB gives (0 + 21) / 3 = 7, while -19.5 gives 1.5, which is stored
    /// as 1 and reads back as -18.
    /// </summary>
    public double AnalogGainGMR {
      get { double val = __GetValueUInt( 16, "value__analog_gain_gmr" ); return -21 + 3 * val; } 
      set { __SetValueUInt( 16, "value__analog_gain_gmr", (uint)( ( value - -21 ) / 3 ) ); }
    }

    /// <summary>
    /// This uses the same mapping as AnalogGainGMR, on the other gain field of register 16.
    /// </summary>
    public double AnalogGainGML {
      get { double val = __GetValueUInt( 16, "value__analog_gain_gml" ); return -21 + 3 * val; } 
      set { __SetValueUInt( 16, "value__analog_gain_gml", (uint)( ( value - -21 ) / 3 ) ); }
    }

    public TypeXxBoostPg2 XXBoostG12RG20R {
      get { return (TypeXxBoostPg2)__GetValueUInt( 17, "value__xx_boost_g12r__g20r" ); } 
      set { __SetValueUInt( 17, "value__xx_boost_g12r__g20r", (byte)value ); }
    }

    public TypeXxBoostPg1 XXBoostG12LG20L {
      get { return (TypeXxBoostPg1)__GetValueUInt( 17, "value__xx_boost_g12l__g20l" ); } 
      set { __SetValueUInt( 17, "value__xx_boost_g12l__g20l", (byte)value ); }
    }

    public TypeBassBoostAdjust BassBoostLPAE {
      get { return (TypeBassBoostAdjust)__GetValueUInt( 18, "value__bass_boost_lpae" ); } 
      set { __SetValueUInt( 18, "value__bass_boost_lpae", (byte)value ); }
    }

    /// <summary>
    /// BassBoostLGA, MiddleBoostMGA and TrebleBoostHGA all use TypeBoostGain, in registers 18, 19
    /// and 20.
    /// </summary>
    public TypeBoostGain BassBoostLGA {
      get { return (TypeBoostGain)__GetValueUInt( 18, "value__bass_boost_lga" ); } 
      set { __SetValueUInt( 18, "value__bass_boost_lga", (byte)value ); }
    }

    public TypeBoostGain MiddleBoostMGA {
      get { return (TypeBoostGain)__GetValueUInt( 19, "value__middle_boost_mga" ); } 
      set { __SetValueUInt( 19, "value__middle_boost_mga", (byte)value ); }
    }

    public TypeBoostGain TrebleBoostHGA {
      get { return (TypeBoostGain)__GetValueUInt( 20, "value__treble_boost_hga" ); } 
      set { __SetValueUInt( 20, "value__treble_boost_hga", (byte)value ); }
    }

    public TypeSoundEffectSelect SoundEffect3DEN {
      get { return (TypeSoundEffectSelect)__GetValueUInt( 21, "value__sound_effect_3den" ); } 
      set { __SetValueUInt( 21, "value__sound_effect_3den", (byte)value ); }
    }

    public TypeSoundEffectFilter SoundEffect3FL0 {
      get { return (TypeSoundEffectFilter)__GetValueUInt( 21, "value__sound_effect_3fl0" ); } 
      set { __SetValueUInt( 21, "value__sound_effect_3fl0", (byte)value ); }
    }

    /// <summary>
    /// The value is scaled by 10: the getter returns 10 × code, and the setter divides and
    /// truncates. So 25 is stored as 2 and reads back as 20.
    /// </summary>
    public double SoundEffect3DP {
      get { double val = __GetValueUInt( 21, "value__sound_effect_3dp" ); return 10 * val; } 
      set { __SetValueUInt( 21, "value__sound_effect_3dp", (uint)( value / 10 ) ); }
    }

    public TypeDigitalMixingSelect DigitalMixingMXEN {
      get { return (TypeDigitalMixingSelect)__GetValueUInt( 22, "value__digital_mixing_mxen" ); } 
      set { __SetValueUInt( 22, "value__digital_mixing_mxen", (byte)value ); }
    }

    /// <summary>
    /// PTM and RES share register 23 and are both sent on a write to either.
    /// </summary>
    public TypeTimeControlPower TimeControlPTM {
      get { return (TypeTimeControlPower)__GetValueUInt( 23, "value__time_control_ptm" ); } 
      set { __SetValueUInt( 23, "value__time_control_ptm", (byte)value ); }
    }

    public TypeTimeControlResistor TimeControlRES {
      get { return (TypeTimeControlResistor)__GetValueUInt( 23, "value__time_control_res" ); } 
      set { __SetValueUInt( 23, "value__time_control_res", (byte)value ); }
    }


    /// <summary>
    /// Sends each pending register once, in index order rather than the order of the writes,
    /// however many setters touched it. Each flag is cleared only after its transfer returns. If a
    /// transfer throws, that flag stays set and higher indices are not sent until the next Flush.
    /// </summary>
    public void Flush() {
      for ( int i = 0; i < m_tx_flush_needed.Length; ++i ) {
        if ( m_tx_flush_needed[i] ) {
          m_dorlenex_master.TransferData( m_msgs_tx[i] );
          m_tx_flush_needed[i] = false;
        }
      }
    }

    /// <summary>
    /// Turning this on immediately flushes any pending writes. Turning it off sends nothing; later
    /// setters only mark their register as pending.
    /// </summary>
    public bool AutoFlush {
      get { return m_tx_auto_flush; }
      set { m_tx_auto_flush = value; if( m_tx_auto_flush ) { Flush(); } }
    }


    /// <summary>
    /// Finds the value group whose id is the register's first field and builds the messages for
    /// slot idx from it.
    /// </summary>
    private void __InitMsgs( DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call ) {
      int vg_idx = value_groups.FindIndexById( id );
      // A missing id means the loaded file does not match the field ids this class uses, so
      // construction stops here.
      if ( vg_idx == -1 ) {
        throw new Exception( "This class has been created using an other version of the DORLENEX file." );
      }
      m_msgs_tx[ idx ] = new DorlenexMasterMessageTx( m_i2c_addr, value_groups[ vg_idx ] );
      // Every call in __Init passes false, so each index gets a separate read message. With true,
      // the read slot holds the write message itself, so reads and writes would share one object.
      if ( !process_call ) {
        m_msgs_rx[ idx ] = new DorlenexMasterMessageRx( m_i2c_addr, value_groups[ vg_idx ] );
      }
      else {
        m_msgs_rx[ idx ] = m_msgs_tx[ idx ];
      }
    }
    
    private void __Init() {
      DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups( m_i2c_addr );
      
      // The size 24 must match indices 0 to 23 used below and by every property. Flush walks
      // m_tx_flush_needed by its length.
      m_msgs_tx = new DorlenexMasterMessageTx[ 24 ];
      m_msgs_rx = new DorlenexMasterMessage[ 24 ];
      m_tx_flush_needed = new bool[ 24 ];
      
      // Each id is the first field of its register. The property getters and setters depend on
      // this index-to-register order.
      __InitMsgs( value_groups, 0, "value__volume_lch_hmul", false );
      __InitMsgs( value_groups, 1, "value__volume_rch_hmur", false );
      __InitMsgs( value_groups, 2, "value__attenuation_lch_pmul", false );
      __InitMsgs( value_groups, 3, "value__attenuation_rch_pmur", false );
      __InitMsgs( value_groups, 4, "value__over_sampling_dem", false );
      __InitMsgs( value_groups, 5, "value__power_mixer_pmxr", false );
      __InitMsgs( value_groups, 6, "value__power_control_pbis", false );
      __InitMsgs( value_groups, 7, "value__analog_output_hps", false );
      __InitMsgs( value_groups, 8, "value__hpa_insertion_sdhr", false );
      __InitMsgs( value_groups, 9, "value__shut_down_sthr", false );
      __InitMsgs( value_groups, 10, "value__analog_input_pair", false );
      __InitMsgs( value_groups, 11, "value__master_mode_mstr", false );
      __InitMsgs( value_groups, 12, "value__system_reset_srst", false );
      __InitMsgs( value_groups, 13, "value__bck_configuration_mbst", false );
      __InitMsgs( value_groups, 14, "value__analog_select_air0", false );
      __InitMsgs( value_groups, 15, "value__analog_switch_mxr2", false );
      __InitMsgs( value_groups, 16, "value__analog_gain_gmr", false );
      __InitMsgs( value_groups, 17, "value__xx_boost_g12r__g20r", false );
      __InitMsgs( value_groups, 18, "value__bass_boost_lpae", false );
      __InitMsgs( value_groups, 19, "value__middle_boost_mga", false );
      __InitMsgs( value_groups, 20, "value__treble_boost_hga", false );
      __InitMsgs( value_groups, 21, "value__sound_effect_3den", false );
      __InitMsgs( value_groups, 22, "value__digital_mixing_mxen", false );
      __InitMsgs( value_groups, 23, "value__time_control_ptm", false );

      // Only the write messages get defaults. Because each setter sends its whole write message,
      // fields that are never set go to the device as these defaults.
      foreach ( var msg in m_msgs_tx ) {
        msg.SetDefaultData();
      }
    }

    /// <summary>
    /// With AutoFlush on, the write goes out now. Otherwise it is only marked pending, and Flush or
    /// turning AutoFlush back on sends it.
    /// </summary>
    private void __TransferDataTx( int idx ) {
      if ( m_tx_auto_flush ) {
        m_dorlenex_master.TransferData( m_msgs_tx[ idx ] );
      }
      else {
        m_tx_flush_needed[ idx ] = true;
      }
    }

    /// <summary>
    /// With AutoFlush off, a pending write is not yet on the device. A read right after a set
    /// therefore returns the device's current value, not the pending one.
    /// </summary>
    private uint __GetValueUInt( int idx, string id ) {
      m_dorlenex_master.TransferData( m_msgs_rx[ idx ] );
      return m_msgs_rx[ idx ].get_DataAsUInt( id );
    }

    /// <summary>
    /// The field is written into the write buffer first, so a deferred write keeps the latest
    /// value: setting the same field twice before Flush sends only the second value.
    /// </summary>
    private void __SetValueUInt( int idx, string id, uint value ) {
      m_msgs_tx[ idx ].set_DataAsUInt( id, value );
      __TransferDataTx( idx );
    }


    /// <summary>
    /// One flag per register index; deferred writes set it, and Flush clears it after each
    /// transfer.
    /// </summary>
    private bool[] m_tx_flush_needed;
    private bool m_tx_auto_flush;
    /// <summary>
    /// Write messages, one per register. Each holds the full register value sent on every write to
    /// that register.
    /// </summary>
    private DorlenexMasterMessageTx[] m_msgs_tx;
    /// <summary>
    /// Read messages, typed as the base message so that a write message can occupy a slot when
    /// process_call is true.
    /// </summary>
    private DorlenexMasterMessage[] m_msgs_rx;

    private DorlenexMap m_dorlenex_map;
    /// <summary>
    /// The master owns all bus transfers, both for reads and for writes.
    /// </summary>
    private DorlenexMaster m_dorlenex_master;
    private I2cAddress m_i2c_addr;
  }
}

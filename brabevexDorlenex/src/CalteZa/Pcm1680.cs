using System;

// Project i2capi_dotnet_dorlenex
namespace brabevex.Dorlenex.CalteZa
{
  /// <summary>
  /// Provides the ability to communicate with a PCM1680 (octal 24-bit D/A converter with 1.8 V PowerSave) part.
  /// </summary>
  public class Pcm1680
  {
    #region Constructors

    /// <summary>
    /// Initializes a new Pcm1680 instance.
    /// </summary>
    /// <param name="board">The I2cApi.Board object to which the device is connected.</param>
    /// <param name="i2c_addr">The I2cAddress of the device.</param>
    /// <param name="dorlenex_directory">The directory path to the DORLENEX file.</param>
    /// <exception cref="System.ArgumentException">Thrown if the dorlenex_directory contains an invalid string character. </exception>
    public Pcm1680(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
    {
      // The map must know the directory and the file before DorlenexMaster is created on it, because
      // __Init queries value groups through the master right away.
      m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);

      // The file name is fixed, so every instance expects pcm1680.dorlenex under dorlenex_directory. The map
      // is private to this instance, so other devices on the board are not affected.
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "pcm1680.dorlenex");

      m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
      m_i2c_addr = i2c_addr;

      // This must be set before __Init. It is the policy any set uses, including sets made right
      // after construction.
      m_tx_auto_flush = true; // default behavior, set new values to device immediately.

      // Runs last because it needs the master, the address and the map set above. It throws if the
      // DORLENEX file lacks an expected value group.
      __Init();
    }

    #endregion

    #region Attributes

    /// <summary>
    /// Determines the attenuation state of VOUT1. See the TypeAttenuation enumeration for possible values.
    /// </summary>
    public TypeAttenuation Attenuation1AT1
    {
      // In fine mode the code is 0xff at 0 dB and falls 0.5 dB per step. 0xf5 is 10 steps below,
      // giving 5.0 dB. 0x81 is 126 steps below, giving 63.0 dB. The value 0 is Mute. A value cast
      // from outside the enum is still passed through as a uint.
      get { return (TypeAttenuation)__GetValueUInt(0, "value__attenuation1_at1"); }
      set { __SetValueUInt(0, "value__attenuation1_at1", (uint)value); }
    }
    /// <summary>
    /// Determines the attenuation state of VOUT2. See the TypeAttenuation enumeration for possible values.
    /// </summary>
    public TypeAttenuation Attenuation2AT2
    {
      // Same coding as Attenuation1AT1, in its own message at index 1. Setting it writes no other
      // channel.
      get { return (TypeAttenuation)__GetValueUInt(1, "value__attenuation2_at2"); }
      set { __SetValueUInt(1, "value__attenuation2_at2", (uint)value); }
    }
    /// <summary>
    /// Determines the attenuation state of VOUT3. See the TypeAttenuation enumeration for possible values.
    /// </summary>
    public TypeAttenuation Attenuation3AT3
    {
      get { return (TypeAttenuation)__GetValueUInt(2, "value__attenuation3_at3"); }
      set { __SetValueUInt(2, "value__attenuation3_at3", (uint)value); }
    }
    /// <summary>
    /// Determines the attenuation state of VOUT4. See the TypeAttenuation enumeration for possible values.
    /// </summary>
    public TypeAttenuation Attenuation4AT4
    {
      get { return (TypeAttenuation)__GetValueUInt(3, "value__attenuation4_at4"); }
      set { __SetValueUInt(3, "value__attenuation4_at4", (uint)value); }
    }
    /// <summary>
    /// Determines the attenuation state of VOUT5. See the TypeAttenuation enumeration for possible values.
    /// </summary>
    public TypeAttenuation Attenuation5AT5
    {
      get { return (TypeAttenuation)__GetValueUInt(4, "value__attenuation5_at5"); }
      set { __SetValueUInt(4, "value__attenuation5_at5", (uint)value); }
    }
    /// <summary>
    /// Determines the attenuation state of VOUT6. See the TypeAttenuation enumeration for possible values.
    /// </summary>
    public TypeAttenuation Attenuation6AT6
    {
      get { return (TypeAttenuation)__GetValueUInt(5, "value__attenuation6_at6"); }
      set { __SetValueUInt(5, "value__attenuation6_at6", (uint)value); }
    }

    /// <summary>
    /// Determines the MUTE state of VOUT6. See the TypeMute1Vout6 enumeration for possible values.
    /// </summary>
    public TypeMute1Vout6 Mute1MUT6
    {
      // All six Mute1 properties share message 6. Each set sends all six mute bits from the
      // transmit buffer, which holds defaults until each bit has been set through this instance.
      get { return (TypeMute1Vout6)__GetValueUInt(6, "value__mute1_mut6"); }
      set { __SetValueUInt(6, "value__mute1_mut6", (uint)value); }
    }
    /// <summary>
    /// Determines the MUTE state of VOUT5. See the TypeMute1Vout5 enumeration for possible values.
    /// </summary>
    public TypeMute1Vout5 Mute1MUT5
    {
      get { return (TypeMute1Vout5)__GetValueUInt(6, "value__mute1_mut5"); }
      set { __SetValueUInt(6, "value__mute1_mut5", (uint)value); }
    }
    /// <summary>
    /// Determines the MUTE state of VOUT4. See the TypeMute1Vout4 enumeration for possible values.
    /// </summary>
    public TypeMute1Vout4 Mute1MUT4
    {
      get { return (TypeMute1Vout4)__GetValueUInt(6, "value__mute1_mut4"); }
      set { __SetValueUInt(6, "value__mute1_mut4", (uint)value); }
    }
    /// <summary>
    /// Determines the MUTE state of VOUT3. See the TypeMute1Vout3 enumeration for possible values.
    /// </summary>
    public TypeMute1Vout3 Mute1MUT3
    {
      get { return (TypeMute1Vout3)__GetValueUInt(6, "value__mute1_mut3"); }
      set { __SetValueUInt(6, "value__mute1_mut3", (uint)value); }
    }
    /// <summary>
    /// Determines the MUTE state of VOUT2. See the TypeMute1Vout2 enumeration for possible values.
    /// </summary>
    public TypeMute1Vout2 Mute1MUT2
    {
      get { return (TypeMute1Vout2)__GetValueUInt(6, "value__mute1_mut2"); }
      set { __SetValueUInt(6, "value__mute1_mut2", (uint)value); }
    }
    /// <summary>
    /// Determines the MUTE state of VOUT1. See the TypeMute1Vout1 enumeration for possible values.
    /// </summary>
    public TypeMute1Vout1 Mute1MUT1
    {
      get { return (TypeMute1Vout1)__GetValueUInt(6, "value__mute1_mut1"); }
      set { __SetValueUInt(6, "value__mute1_mut1", (uint)value); }
    }

    /// <summary>
    /// Determines the operation of DAC6. See the TypeDacControl1Dac6 enumeration for possible values.
    /// </summary>
    public TypeDacControl1Dac6 DACControl1DAC6
    {
      // All six DACControl1 properties share message 7. Each set writes the whole group from the
      // transmit buffer. A value of 0 enables the converter and 1 disables it.
      get { return (TypeDacControl1Dac6)__GetValueUInt(7, "value__dac_control1_dac6"); }
      set { __SetValueUInt(7, "value__dac_control1_dac6", (uint)value); }
    }
    /// <summary>
    /// Determines the operation of DAC5. See the TypeDacControl1Dac5 enumeration for possible values.
    /// </summary>
    public TypeDacControl1Dac5 DACControl1DAC5
    {
      get { return (TypeDacControl1Dac5)__GetValueUInt(7, "value__dac_control1_dac5"); }
      set { __SetValueUInt(7, "value__dac_control1_dac5", (uint)value); }
    }
    /// <summary>
    /// Determines the operation of DAC4. See the TypeDacControl1Dac4 enumeration for possible values.
    /// </summary>
    public TypeDacControl1Dac4 DACControl1DAC4
    {
      get { return (TypeDacControl1Dac4)__GetValueUInt(7, "value__dac_control1_dac4"); }
      set { __SetValueUInt(7, "value__dac_control1_dac4", (uint)value); }
    }
    /// <summary>
    /// Determines the operation of DAC3. See the TypeDacControl1Dac3 enumeration for possible values.
    /// </summary>
    public TypeDacControl1Dac3 DACControl1DAC3
    {
      get { return (TypeDacControl1Dac3)__GetValueUInt(7, "value__dac_control1_dac3"); }
      set { __SetValueUInt(7, "value__dac_control1_dac3", (uint)value); }
    }
    /// <summary>
    /// Determines the operation of DAC2. See the TypeDacControl1Dac2 enumeration for possible values.
    /// </summary>
    public TypeDacControl1Dac2 DACControl1DAC2
    {
      get { return (TypeDacControl1Dac2)__GetValueUInt(7, "value__dac_control1_dac2"); }
      set { __SetValueUInt(7, "value__dac_control1_dac2", (uint)value); }
    }
    /// <summary>
    /// Determines the operation of DAC1. See the TypeDacControl1Dac1 enumeration for possible values.
    /// </summary>
    public TypeDacControl1Dac1 DACControl1DAC1
    {
      get { return (TypeDacControl1Dac1)__GetValueUInt(7, "value__dac_control1_dac1"); }
      set { __SetValueUInt(7, "value__dac_control1_dac1", (uint)value); }
    }

    /// <summary>
    /// Determines the filter roll off. See the TypeFilterRollOff enumeration for possible values.
    /// </summary>
    public TypeFilterRollOff FilterFLT
    {
      // FilterFLT and FilterFMT share message 8, so changing one also sends the buffered value of
      // the other.
      get { return (TypeFilterRollOff)__GetValueUInt(8, "value__filter_flt"); }
      set { __SetValueUInt(8, "value__filter_flt", (uint)value); }
    }
    /// <summary>
    /// Determines the interface format and length. See the TypeFilterInterfaceFormat enumeration for possible values.
    /// </summary>
    public TypeFilterInterfaceFormat FilterFMT
    {
      get { return (TypeFilterInterfaceFormat)__GetValueUInt(8, "value__filter_fmt"); }
      set { __SetValueUInt(8, "value__filter_fmt", (uint)value); }
    }

    /// <summary>
    /// De-emphasis circuits reset control. See the TypeDeEmphasisReset enumeration for possible values.
    /// </summary>
    public TypeDeEmphasisReset DeEmphasisSRST
    {
      // All five de-emphasis fields share message 9. Setting any of them, for example DMF, resends
      // SRST with its buffered value as well.
      get { return (TypeDeEmphasisReset)__GetValueUInt(9, "value__de_emphasis_srst"); }
      set { __SetValueUInt(9, "value__de_emphasis_srst", (uint)value); }
    }
    /// <summary>
    /// Zero-flag polarity control. See the TypeDeEmphasisZeroFlag enumeration for possible values.
    /// </summary>
    public TypeDeEmphasisZeroFlag DeEmphasisZREV
    {
      get { return (TypeDeEmphasisZeroFlag)__GetValueUInt(9, "value__de_emphasis_zrev"); }
      set { __SetValueUInt(9, "value__de_emphasis_zrev", (uint)value); }
    }
    /// <summary>
    /// Output phase control. See the TypeDeEmphasisOutput enumeration for possible values.
    /// </summary>
    public TypeDeEmphasisOutput DeEmphasisDREV
    {
      get { return (TypeDeEmphasisOutput)__GetValueUInt(9, "value__de_emphasis_drev"); }
      set { __SetValueUInt(9, "value__de_emphasis_drev", (uint)value); }
    }
    /// <summary>
    /// De-emphasis sampling rate selection. See the TypeDeEmphasisSampling enumeration for possible values.
    /// </summary>
    public TypeDeEmphasisSampling DeEmphasisDMF
    {
      // Only codes 0 to 2 are defined. Other uint values from a cast are not rejected here.
      get { return (TypeDeEmphasisSampling)__GetValueUInt(9, "value__de_emphasis_dmf"); }
      set { __SetValueUInt(9, "value__de_emphasis_dmf", (uint)value); }
    }
    /// <summary>
    /// De-emphasis enable control. See the TypeDeEmphasisChannel enumeration for possible values.
    /// </summary>
    public TypeDeEmphasisChannel DeEmphasisDMC
    {
      get { return (TypeDeEmphasisChannel)__GetValueUInt(9, "value__de_emphasis_dmc"); }
      set { __SetValueUInt(9, "value__de_emphasis_dmc", (uint)value); }
    }

    /// <summary>
    /// Rate control of delta-sigma modulator. See the TypeRateControlOver enumeration for possible values.
    /// </summary>
    public TypeRateControlOver RateControlOVER
    {
      // This is the only field in message 10 among the properties of this class.
      get { return (TypeRateControlOver)__GetValueUInt(10, "value__rate_control_over"); }
      set { __SetValueUInt(10, "value__rate_control_over", (uint)value); }
    }

    /// <summary>
    /// Attenuation selection. See the TypeModeSelectDams enumeration for possible values.
    /// </summary>
    public TypeModeSelectDams ModeSelectDAMS
    {
      // DAMS and AZRO share message 11. DAMS decides how the attenuation codes on all eight
      // channels are read, so changing it alters the level of channels that were not written.
      get { return (TypeModeSelectDams)__GetValueUInt(11, "value__mode_select_dams"); }
      set { __SetValueUInt(11, "value__mode_select_dams", (uint)value); }
    }
    /// <summary>
    /// Zero-data. See the TypeModeSelectZeroFlag enumeration for possible values.
    /// </summary>
    public TypeModeSelectZeroFlag ModeSelectAZRO
    {
      get { return (TypeModeSelectZeroFlag)__GetValueUInt(11, "value__mode_select_azro"); }
      set { __SetValueUInt(11, "value__mode_select_azro", (uint)value); }
    }

    /// <summary>
    /// Zero data status register.  See the TypeDetectStatusZero8 enumeration for possible values.
    /// </summary>
    public TypeDetectStatusZero8 DetectStatusZERO8
    {
      // Read-only, because no setter targets message 12. Each ZERO property does its own bus read,
      // so the eight flags can come from different moments. A value of 0 means zero data was
      // detected on the channel.
      get { return (TypeDetectStatusZero8)__GetValueUInt(12, "value__detect_status_zero8"); }
    }
    /// <summary>
    /// Zero data status register.  See the TypeDetectStatusZero7 enumeration for possible values.
    /// </summary>
    public TypeDetectStatusZero7 DetectStatusZERO7
    {
      get { return (TypeDetectStatusZero7)__GetValueUInt(12, "value__detect_status_zero7"); }
    }
    /// <summary>
    /// Zero data status register.  See the TypeDetectStatusZero6 enumeration for possible values.
    /// </summary>
    public TypeDetectStatusZero6 DetectStatusZERO6
    {
      get { return (TypeDetectStatusZero6)__GetValueUInt(12, "value__detect_status_zero6"); }
    }
    /// <summary>
    /// Zero data status register.  See the TypeDetectStatusZero5 enumeration for possible values.
    /// </summary>
    public TypeDetectStatusZero5 DetectStatusZERO5
    {
      get { return (TypeDetectStatusZero5)__GetValueUInt(12, "value__detect_status_zero5"); }
    }
    /// <summary>
    /// Zero data status register.  See the TypeDetectStatusZero4 enumeration for possible values.
    /// </summary>
    public TypeDetectStatusZero4 DetectStatusZERO4
    {
      get { return (TypeDetectStatusZero4)__GetValueUInt(12, "value__detect_status_zero4"); }
    }
    /// <summary>
    /// Zero data status register.  See the TypeDetectStatusZero3 enumeration for possible values.
    /// </summary>
    public TypeDetectStatusZero3 DetectStatusZERO3
    {
      get { return (TypeDetectStatusZero3)__GetValueUInt(12, "value__detect_status_zero3"); }
    }
    /// <summary>
    /// Zero data status register.  See the TypeDetectStatusZero2 enumeration for possible values.
    /// </summary>
    public TypeDetectStatusZero2 DetectStatusZERO2
    {
      get { return (TypeDetectStatusZero2)__GetValueUInt(12, "value__detect_status_zero2"); }
    }
    /// <summary>
    /// Zero data status register.  See the TypeDetectStatusZero1 enumeration for possible values.
    /// </summary>
    public TypeDetectStatusZero1 DetectStatusZERO1
    {
      get { return (TypeDetectStatusZero1)__GetValueUInt(12, "value__detect_status_zero1"); }
    }


    /// <summary>
    /// Determines the attenuation state of VOUT7. See the TypeAttenuation enumeration for possible values.
    /// </summary>
    public TypeAttenuation Attenuation7AT7
    {
      // VOUT7 attenuation lives at index 13, outside the 0-5 block of the first six channels. It
      // uses the same coding as Attenuation1AT1.
      get { return (TypeAttenuation)__GetValueUInt(13, "value__attenuation7_at7"); }
      set { __SetValueUInt(13, "value__attenuation7_at7", (uint)value); }
    }
    /// <summary>
    /// Determines the attenuation state of VOUT8. See the TypeAttenuation enumeration for possible values.
    /// </summary>
    public TypeAttenuation Attenuation8AT8
    {
      // VOUT8 attenuation lives at index 14. It uses the same coding as Attenuation1AT1.
      get { return (TypeAttenuation)__GetValueUInt(14, "value__attenuation8_at8"); }
      set { __SetValueUInt(14, "value__attenuation8_at8", (uint)value); }
    }

    /// <summary>
    /// Determines the MUTE state of VOUT8. See the TypeMute2Vout8 enumeration for possible values.
    /// </summary>
    public TypeMute2Vout8 Mute2MUT8
    {
      // Mute2MUT8 and Mute2MUT7 share message 15. Each set sends both bits from the transmit
      // buffer.
      get { return (TypeMute2Vout8)__GetValueUInt(15, "value__mute2_mut8"); }
      set { __SetValueUInt(15, "value__mute2_mut8", (uint)value); }
    }
    /// <summary>
    /// Determines the MUTE state of VOUT7. See the TypeMute2Vout7 enumeration for possible values.
    /// </summary>
    public TypeMute2Vout7 Mute2MUT7
    {
      get { return (TypeMute2Vout7)__GetValueUInt(15, "value__mute2_mut7"); }
      set { __SetValueUInt(15, "value__mute2_mut7", (uint)value); }
    }

    /// <summary>
    /// Determines the operation of DAC8. See the TypeDacControl2Dac8 enumeration for possible values.
    /// </summary>
    public TypeDacControl2Dac8 DACControl2DAC8
    {
      // DACControl2DAC8 and DACControl2DAC7 share message 16. Each set sends both bits from the
      // transmit buffer.
      get { return (TypeDacControl2Dac8)__GetValueUInt(16, "value__dac_control2_dac8"); }
      set { __SetValueUInt(16, "value__dac_control2_dac8", (uint)value); }
    }
    /// <summary>
    /// Determines the operation of DAC7. See the TypeDacControl2Dac7 enumeration for possible values.
    /// </summary>
    public TypeDacControl2Dac7 DACControl2DAC7
    {
      get { return (TypeDacControl2Dac7)__GetValueUInt(16, "value__dac_control2_dac7"); }
      set { __SetValueUInt(16, "value__dac_control2_dac7", (uint)value); }
    }


    /// <summary>
    /// Besides the ability to control the value of the auto flush flag, this attribute also has the additional ability to flush the DORLENEX
    /// messages immediatly.
    /// </summary>
    public bool AutoFlush
    {
      // Setting true sends every pending slot at once, through Flush. Setting true when it is
      // already true still runs Flush. Setting false sends nothing and only defers later sets.
      set
      {
        // The flag is stored before Flush runs, so any set made after this point follows the new
        // policy.
        m_tx_auto_flush = value;

        if (m_tx_auto_flush)
          Flush();
      }
      get
      {
        return m_tx_auto_flush;
      }
    }

    #endregion

    #region Enumerations

    /// <summary>
    /// Needed for attenuation 1-8 (AT1-8) - see attributes Attenuation1AT1-8.
    /// </summary>
    public enum TypeAttenuation : byte
    {
      /// <summary>
      /// Mute
      /// </summary>
      Mute = 0,
      /// <summary>
      /// Value = 630DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_630DB = 0x81,
      /// <summary>
      /// Value = 625DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_625DB = 0x82,
      /// <summary>
      /// Value = 620DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_620DB = 0x83,
      /// <summary>
      /// Value = 615DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_615DB = 0x84,
      /// <summary>
      /// Value = 610DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_610DB = 0x85,
      /// <summary>
      /// Value = 605DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_605DB = 0x86,
      /// <summary>
      /// Value = 600DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_600DB = 0x87,
      /// <summary>
      /// Value = 595DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_595DB = 0x88,
      /// <summary>
      /// Value = 590DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_590DB = 0x89,
      /// <summary>
      /// Value = 585DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_585DB = 0x8a,
      /// <summary>
      /// Value = 580DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_580DB = 0x8b,
      /// <summary>
      /// Value = 575DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_575DB = 0x8c,
      /// <summary>
      /// Value = 570DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_570DB = 0x8d,
      /// <summary>
      /// Value = 565DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_565DB = 0x8e,
      /// <summary>
      /// Value = 560DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_560DB = 0x8f,
      /// <summary>
      /// Value = 555DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_555DB = 0x90,
      /// <summary>
      /// Value = 550DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_550DB = 0x91,
      /// <summary>
      /// Value = 545DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_545DB = 0x92,
      /// <summary>
      /// Value = 540DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_540DB = 0x93,
      /// <summary>
      /// Value = 535DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_535DB = 0x94,
      /// <summary>
      /// Value = 530DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_530DB = 0x95,
      /// <summary>
      /// Value = 525DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_525DB = 0x96,
      /// <summary>
      /// Value = 520DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_520DB = 0x97,
      /// <summary>
      /// Value = 515DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_515DB = 0x98,
      /// <summary>
      /// Value = 510DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_510DB = 0x99,
      /// <summary>
      /// Value = 505DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_505DB = 0x9a,
      /// <summary>
      /// Value = 500DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_500DB = 0x9b,
      /// <summary>
      /// Value = 495DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_495DB = 0x9c,
      /// <summary>
      /// Value = 490DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_490DB = 0x9d,
      /// <summary>
      /// Value = 485DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_485DB = 0x9e,
      /// <summary>
      /// Value = 480DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_480DB = 0x9f,
      /// <summary>
      /// Value = 475DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_475DB = 0xa0,
      /// <summary>
      /// Value = 470DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_470DB = 0xa1,
      /// <summary>
      /// Value = 465DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_465DB = 0xa2,
      /// <summary>
      /// Value = 460DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_460DB = 0xa3,
      /// <summary>
      /// Value = 455DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_455DB = 0xa4,
      /// <summary>
      /// Value = 450DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_450DB = 0xa5,
      /// <summary>
      /// Value = 445DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_445DB = 0xa6,
      /// <summary>
      /// Value = 440DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_440DB = 0xa7,
      /// <summary>
      /// Value = 435DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_435DB = 0xa8,
      /// <summary>
      /// Value = 430DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_430DB = 0xa9,
      /// <summary>
      /// Value = 425DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_425DB = 0xaa,
      /// <summary>
      /// Value = 420DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_420DB = 0xab,
      /// <summary>
      /// Value = 415DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_415DB = 0xac,
      /// <summary>
      /// Value = 410DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_410DB = 0xad,
      /// <summary>
      /// Value = 405DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_405DB = 0xae,
      /// <summary>
      /// Value = 400DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_400DB = 0xaf,
      /// <summary>
      /// Value = 395DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_395DB = 0xb0,
      /// <summary>
      /// Value = 390DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_390DB = 0xb1,
      /// <summary>
      /// Value = 385DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_385DB = 0xb2,
      /// <summary>
      /// Value = 380DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_380DB = 0xb3,
      /// <summary>
      /// Value = 375DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_375DB = 0xb4,
      /// <summary>
      /// Value = 370DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_370DB = 0xb5,
      /// <summary>
      /// Value = 365DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_365DB = 0xb6,
      /// <summary>
      /// Value = 360DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_360DB = 0xb7,
      /// <summary>
      /// Value = 355DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_355DB = 0xb8,
      /// <summary>
      /// Value = 350DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_350DB = 0xb9,
      /// <summary>
      /// Value = 345DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_345DB = 0xba,
      /// <summary>
      /// Value = 340DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_340DB = 0xbb,
      /// <summary>
      /// Value = 335DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_335DB = 0xbc,
      /// <summary>
      /// Value = 330DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_330DB = 0xbd,
      /// <summary>
      /// Value = 325DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_325DB = 0xbe,
      /// <summary>
      /// Value = 320DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_320DB = 0xbf,
      /// <summary>
      /// Value = 315DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_315DB = 0xc0,
      /// <summary>
      /// Value = 310DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_310DB = 0xc1,
      /// <summary>
      /// Value = 305DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_305DB = 0xc2,
      /// <summary>
      /// Value = 300DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_300DB = 0xc3,
      /// <summary>
      /// Value = 295DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_295DB = 0xc4,
      /// <summary>
      /// Value = 290DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_290DB = 0xc5,
      /// <summary>
      /// Value = 285DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_285DB = 0xc6,
      /// <summary>
      /// Value = 280DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_280DB = 0xc7,
      /// <summary>
      /// Value = 275DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_275DB = 0xc8,
      /// <summary>
      /// Value = 270DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_270DB = 0xc9,
      /// <summary>
      /// Value = 265DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_265DB = 0xca,
      /// <summary>
      /// Value = 260DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_260DB = 0xcb,
      /// <summary>
      /// Value = 255DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_255DB = 0xcc,
      /// <summary>
      /// Value = 250DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_250DB = 0xcd,
      /// <summary>
      /// Value = 245DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_245DB = 0xce,
      /// <summary>
      /// Value = 240DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_240DB = 0xcf,
      /// <summary>
      /// Value = 235DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_235DB = 0xd0,
      /// <summary>
      /// Value = 230DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_230DB = 0xd1,
      /// <summary>
      /// Value = 225DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_225DB = 0xd2,
      /// <summary>
      /// Value = 220DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_220DB = 0xd3,
      /// <summary>
      /// Value = 215DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_215DB = 0xd4,
      /// <summary>
      /// Value = 210DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_210DB = 0xd5,
      /// <summary>
      /// Value = 205DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_205DB = 0xd6,
      /// <summary>
      /// Value = 200DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_200DB = 0xd7,
      /// <summary>
      /// Value = 195DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_195DB = 0xd8,
      /// <summary>
      /// Value = 190DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_190DB = 0xd9,
      /// <summary>
      /// Value = 185DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_185DB = 0xda,
      /// <summary>
      /// Value = 180DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_180DB = 0xdb,
      /// <summary>
      /// Value = 175DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_175DB = 0xdc,
      /// <summary>
      /// Value = 170DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_170DB = 0xdd,
      /// <summary>
      /// Value = 165DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_165DB = 0xde,
      /// <summary>
      /// Value = 160DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_160DB = 0xdf,
      /// <summary>
      /// Value = 155DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_155DB = 0xe0,
      /// <summary>
      /// Value = 150DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_150DB = 0xe1,
      /// <summary>
      /// Value = 145DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_145DB = 0xe2,
      /// <summary>
      /// Value = 140DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_140DB = 0xe3,
      /// <summary>
      /// Value = 135DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_135DB = 0xe4,
      /// <summary>
      /// Value = 130DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_130DB = 0xe5,
      /// <summary>
      /// Value = 125DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_125DB = 0xe6,
      /// <summary>
      /// Value = 120DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_120DB = 0xe7,
      /// <summary>
      /// Value = 115DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_115DB = 0xe8,
      /// <summary>
      /// Value = 110DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_110DB = 0xe9,
      /// <summary>
      /// Value = 105DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_105DB = 0xea,
      /// <summary>
      /// Value = 100DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_100DB = 0xeb,
      /// <summary>
      /// Value = 95DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_95DB = 0xec,
      /// <summary>
      /// Value = 90DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_90DB = 0xed,
      /// <summary>
      /// Value = 85DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_85DB = 0xee,
      /// <summary>
      /// Value = 80DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_80DB = 0xef,
      /// <summary>
      /// Value = 75DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_75DB = 0xf0,
      /// <summary>
      /// Value = 70DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_70DB = 0xf1,
      /// <summary>
      /// Value = 65DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_65DB = 0xf2,
      /// <summary>
      /// Value = 60DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_60DB = 0xf3,
      /// <summary>
      /// Value = 55DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_55DB = 0xf4,
      /// <summary>
      /// Value = 50DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_50DB = 0xf5,
      /// <summary>
      /// Value = 45DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_45DB = 0xf6,
      /// <summary>
      /// Value = 40DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_40DB = 0xf7,
      /// <summary>
      /// Value = 35DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_35DB = 0xf8,
      /// <summary>
      /// Value = 30DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_30DB = 0xf9,
      /// <summary>
      /// Value = 25DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_25DB = 0xfa,
      /// <summary>
      /// Value = 20DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_20DB = 0xfb,
      /// <summary>
      /// Value = 15DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_15DB = 0xfc,
      /// <summary>
      /// Value = 10DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_10DB = 0xfd,
      /// <summary>
      /// Value = 05DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_05DB = 0xfe,
      /// <summary>
      /// Value = 00DB If ModeSelectDAMS = AttenuationModeFineStep05DBStepRange063DB
      /// </summary>
      Value_00DB = 0xff
    }

    /// <summary>
    /// Needed for DAC1-6 operation property DACControl1DAC1-6 - see attributes DACControl1DAC1-6.
    /// </summary>
    public enum TypeDacControl1Dac1 : byte
    {
      /// <summary>
      /// DAC1 Operation Enabled
      /// </summary>
      DAC1OperationEnabled = 0,
      /// <summary>
      /// DAC1 Operation Disabled
      /// </summary>
      DAC1OperationDisabled = 1
    }
    /// <summary>
    /// Needed for DAC1-6 operation property DACControl1DAC1-6 - see attributes DACControl1DAC1-6.
    /// </summary>
    public enum TypeDacControl1Dac2 : byte
    {
      /// <summary>
      /// DAC2 Operation Enabled
      /// </summary>
      DAC2OperationEnabled = 0,
      /// <summary>
      /// DAC2 Operation Disabled
      /// </summary>
      DAC2OperationDisabled = 1
    }
    /// <summary>
    /// Needed for DAC1-6 operation property DACControl1DAC1-6 - see attributes DACControl1DAC1-6.
    /// </summary>
    public enum TypeDacControl1Dac3 : byte
    {
      /// <summary>
      /// DAC3 Operation Enabled
      /// </summary>
      DAC3OperationEnabled = 0,
      /// <summary>
      /// DAC3 Operation Disabled
      /// </summary>
      DAC3OperationDisabled = 1
    }
    /// <summary>
    /// Needed for DAC1-6 operation property DACControl1DAC1-6 - see attributes DACControl1DAC1-6.
    /// </summary>
    public enum TypeDacControl1Dac4 : byte
    {
      /// <summary>
      /// DAC4 Operation Enabled
      /// </summary>
      DAC4OperationEnabled = 0,
      /// <summary>
      /// DAC4 Operation Disabled
      /// </summary>
      DAC4OperationDisabled = 1
    }
    /// <summary>
    /// Needed for DAC1-6 operation property DACControl1DAC1-6 - see attributes DACControl1DAC1-6.
    /// </summary>
    public enum TypeDacControl1Dac5 : byte
    {
      /// <summary>
      /// DAC5 Operation Enabled
      /// </summary>
      DAC5OperationEnabled = 0,
      /// <summary>
      /// DAC5 Operation Disabled
      /// </summary>
      DAC5OperationDisabled = 1
    }
    /// <summary>
    /// Needed for DAC1-6 operation property DACControl1DAC1-6 - see attributes DACControl1DAC1-6.
    /// </summary>
    public enum TypeDacControl1Dac6 : byte
    {
      /// <summary>
      /// DAC6 Operation Enabled
      /// </summary>
      DAC6OperationEnabled = 0,
      /// <summary>
      /// DAC6 Operation Disabled
      /// </summary>
      DAC6OperationDisabled = 1
    }

    /// <summary>
    /// Needed for DAC7-8 operation property DACControl2DAC7-8 - see attributes DACControl2DAC7-8.
    /// </summary>
    public enum TypeDacControl2Dac7 : byte
    {
      /// <summary>
      /// DAC7 Operation Enabled
      /// </summary>
      DAC7OperationEnabled = 0,
      /// <summary>
      /// DAC7 Operation Disabled
      /// </summary>
      DAC7OperationDisabled = 1
    }
    /// <summary>
    /// Needed for DAC7-8 operation property DACControl2DAC7-8 - see attributes DACControl2DAC7-8.
    /// </summary>
    public enum TypeDacControl2Dac8 : byte
    {
      /// <summary>
      /// DAC8 Operation Enabled
      /// </summary>
      DAC8OperationEnabled = 0,
      /// <summary>
      /// DAC8 Operation Disabled
      /// </summary>
      DAC8OperationDisabled = 1
    }

    /// <summary>
    /// Needed for deEmphasis channel property DeEmphasisDMC - see attribute DeEmphasisDMC.
    /// </summary>
    public enum TypeDeEmphasisChannel : byte
    {
      /// <summary>
      /// De-emphasis disabled for all channels
      /// </summary>
      DeEmphasisDisabledForAllChannels = 0,
      /// <summary>
      /// De-emphasis enabled for all channels
      /// </summary>
      DeEmphasisEnabledForAllChannels = 1
    }
    /// <summary>
    /// Needed for deEmphasis output property DeEmphasisDREV - see attribute DeEmphasisDREV.
    /// </summary>
    public enum TypeDeEmphasisOutput : byte
    {
      /// <summary>
      /// Output phase normal output
      /// </summary>
      OutputPhaseNormalOutput = 0,
      /// <summary>
      /// Output phase inverted output
      /// </summary>
      OutputPhaseInvertedOutput = 1
    }
    /// <summary>
    /// Needed for deEmphasis reset property DeEmphasisSRST - see attribute DeEmphasisSRST.
    /// </summary>
    public enum TypeDeEmphasisReset : byte
    {
      /// <summary>
      /// Soft reset disabled
      /// </summary>
      SoftResetDisabled = 0,
      /// <summary>
      /// Soft reset enabled
      /// </summary>
      SoftResetEnabled = 1
    }
    /// <summary>
    /// Needed for deEmphasis sampling property DeEmphasisDMF - see attribute DeEmphasisDMF.
    /// </summary>
    public enum TypeDeEmphasisSampling : byte
    {
      /// <summary>
      /// Sampling rate = 44.1kHz
      /// </summary>
      SamplingRate441KHz = 0,
      /// <summary>
      /// Sampling rate = 48kHz
      /// </summary>
      SamplingRate48KHz = 1,
      /// <summary>
      /// Sampling rate = 32kHz
      /// </summary>
      SamplingRate32KHz = 2
    }
    /// <summary>
    /// Needed for deEmphasis zero flag property DeEmphasisZREV - see attribute DeEmphasisZREV.
    /// </summary>
    public enum TypeDeEmphasisZeroFlag : byte
    {
      /// <summary>
      /// Zero-flag pins high at zero detect
      /// </summary>
      ZeroFlagPinsHighAtZeroDetect = 0,
      /// <summary>
      /// Zero-flag pins low at zero detect
      /// </summary>
      ZeroFlagPinsLowAtZeroDetect = 1
    }

    /// <summary>
    /// Needed for detect zero flag property DetectStatusZERO8 - see attribute DetectStatusZERO8.
    /// </summary>
    public enum TypeDetectStatusZero8 : byte
    {
      /// <summary>
      /// Channel 8 zero state detected
      /// </summary>
      Channel8ZeroStateDetected = 0,
      /// <summary>
      /// Channel 8 zero state not detected
      /// </summary>
      Channel8ZeroStateNotDetected = 1
    }
    /// <summary>
    /// Needed for detect zero flag property DetectStatusZERO7 - see attribute DetectStatusZERO7.
    /// </summary>
    public enum TypeDetectStatusZero7 : byte
    {
      /// <summary>
      /// Channel 7 zero state detected
      /// </summary>
      Channel7ZeroStateDetected = 0,
      /// <summary>
      /// Channel 7 zero state not detected
      /// </summary>
      Channel7ZeroStateNotDetected = 1
    }
    /// <summary>
    /// Needed for detect zero flag property DetectStatusZERO6 - see attribute DetectStatusZERO6.
    /// </summary>
    public enum TypeDetectStatusZero6 : byte
    {
      /// <summary>
      /// Channel 6 zero state detected
      /// </summary>
      Channel6ZeroStateDetected = 0,
      /// <summary>
      /// Channel 6 zero state not detected
      /// </summary>
      Channel6ZeroStateNotDetected = 1
    }
    /// <summary>
    /// Needed for detect zero flag property DetectStatusZERO5 - see attribute DetectStatusZERO5.
    /// </summary>
    public enum TypeDetectStatusZero5 : byte
    {
      /// <summary>
      /// Channel 5 zero state detected
      /// </summary>
      Channel5ZeroStateDetected = 0,
      /// <summary>
      /// Channel 5 zero state not detected
      /// </summary>
      Channel5ZeroStateNotDetected = 1
    }
    /// <summary>
    /// Needed for detect zero flag property DetectStatusZERO4 - see attribute DetectStatusZERO4.
    /// </summary>
    public enum TypeDetectStatusZero4 : byte
    {
      /// <summary>
      /// Channel 4 zero state detected
      /// </summary>
      Channel4ZeroStateDetected = 0,
      /// <summary>
      /// Channel 4 zero state not detected
      /// </summary>
      Channel4ZeroStateNotDetected = 1
    }
    /// <summary>
    /// Needed for detect zero flag property DetectStatusZERO3 - see attribute DetectStatusZERO3.
    /// </summary>
    public enum TypeDetectStatusZero3 : byte
    {
      /// <summary>
      /// Channel 3 zero state detected
      /// </summary>
      Channel3ZeroStateDetected = 0,
      /// <summary>
      /// Channel 3 zero state not detected
      /// </summary>
      Channel3ZeroStateNotDetected = 1
    }
    /// <summary>
    /// Needed for detect zero flag property DetectStatusZERO2 - see attribute DetectStatusZERO2.
    /// </summary>
    public enum TypeDetectStatusZero2 : byte
    {
      /// <summary>
      /// Channel 2 zero state detected
      /// </summary>
      Channel2ZeroStateDetected = 0,
      /// <summary>
      /// Channel 2 zero state not detected
      /// </summary>
      Channel2ZeroStateNotDetected = 1
    }
    /// <summary>
    /// Needed for detect zero flag property DetectStatusZERO1 - see attribute DetectStatusZERO1.
    /// </summary>
    public enum TypeDetectStatusZero1 : byte
    {
      /// <summary>
      /// Channel 1 zero state detected
      /// </summary>
      Channel1ZeroStateDetected = 0,
      /// <summary>
      /// Channel 1 zero state not detected
      /// </summary>
      Channel1ZeroStateNotDetected = 1
    }

    /// <summary>
    /// Needed for filter interface format property FilterFMT - see attribute FilterFMT.
    /// </summary>
    public enum TypeFilterInterfaceFormat : byte
    {
      /// <summary>
      /// Audio data format Right-justified format 24 bit
      /// </summary>
      AudioDataFormatRightJustifiedFormat24Bit = 0,
      /// <summary>
      /// Audio data format Right-justified format 20 bit
      /// </summary>
      AudioDataFormatRightJustifiedFormat20Bit = 1,
      /// <summary>
      /// Audio data format Right-justified format 18 bit
      /// </summary>
      AudioDataFormatRightJustifiedFormat18Bit = 2,
      /// <summary>
      /// Audio data format Right-justified format 16 bit
      /// </summary>
      AudioDataFormatRightJustifiedFormat16Bit = 3,
      /// <summary>
      /// Audio data format I²S format 16 to 24-bit
      /// </summary>
      AudioDataFormatI2SFormat16To24Bit = 4,
      /// <summary>
      /// Audio data format left-justified format 16 to 24-bit
      /// </summary>
      AudioDataFormatLeftJustifiedFormat16To24Bit = 5
    }
    /// <summary>
    /// Needed for filter roll off property FilterFLT - see attribute FilterFLT.
    /// </summary>
    public enum TypeFilterRollOff : byte
    {
      /// <summary>
      /// Roll-off control sharp roll-off
      /// </summary>
      RollOffControlSharpRollOff = 0,
      /// <summary>
      /// Roll-off control slow roll-off
      /// </summary>
      RollOffControlSlowRollOff = 1
    }

    /// <summary>
    /// Needed for rate control property RateControlOVER - see attribute RateControlOVER.
    /// </summary>
    public enum TypeRateControlOver : byte
    {
      /// <summary>
      /// Depending on Fs 64x/32x/16xOversampling
      /// </summary>
      DependingOnFs64x32x16xOversampling = 0,
      /// <summary>
      /// Depending on Fs 128x/64x/32xOversampling
      /// </summary>
      DependingOnFs128x64x32xOversampling = 1
    }

    /// <summary>
    /// Needed for mode selection dams property ModeSelectDAMS - see attribute ModeSelectDAMS.
    /// </summary>
    public enum TypeModeSelectDams : byte
    {
      /// <summary>
      /// Attenuation mode fine step = 0.5dB / step range = 0 to 63dB
      /// </summary>
      AttenuationModeFineStep05DBStepRange063DB = 0,
      /// <summary>
      /// Attenuation mode wide step = 1dB / step range = 0 to 100dB
      /// </summary>
      AttenuationModeWideStep1DBStepRange0100DB = 1
    }
    /// <summary>
    /// Needed for mode selection zero flag property ModeSelectAZRO - see attribute ModeSelectAZRO.
    /// </summary>
    public enum TypeModeSelectZeroFlag : byte
    {
      /// <summary>
      /// ZERO1 = DATA1(Lch)/ZERO2 = DATA1(Rch)
      /// </summary>
      ChannelCombinationZERO1DATA1LCHZERO2DATA1RCH = 0,
      /// <summary>
      /// ZERO1 = NAND/ZERO2 = DATA1 DAT4
      /// </summary>
      ChannelCombinationZERO1NAZERO2DATA1DAT4 = 1,
      /// <summary>
      /// ZERO1 = DATA4/ZERO2 = DATA1 DATA3
      /// </summary>
      ChannelCombinationZERO1DATA4ZERO2DATA1DATA3 = 2,
      /// <summary>
      /// ZERO1 = DATA1/ZERO2 = DATA2 DATA4
      /// </summary>
      ChannelCombinationZERO1DATA1ZERO2DATA2DATA4 = 3
    }

    /// <summary>
    /// Needed for mute property Mute1MUT1-6 - see attributes Mute1MUT1-6.
    /// </summary>
    public enum TypeMute1Vout1 : byte
    {
      /// <summary>
      /// VOUT1 mute Disabled
      /// </summary>
      Vout1MuteDisabled = 0,
      /// <summary>
      /// VOUT1 mute Enabled
      /// </summary>
      Vout1MuteEnabled = 1
    }
    /// <summary>
    /// Needed for mute property Mute1MUT1-6 - see attributes Mute1MUT1-6.
    /// </summary>
    public enum TypeMute1Vout2 : byte
    {
      /// <summary>
      /// VOUT2 mute Disabled
      /// </summary>
      Vout2MuteDisabled = 0,
      /// <summary>
      /// VOUT2 mute Enabled
      /// </summary>
      Vout2MuteEnabled = 1
    }
    /// <summary>
    /// Needed for mute property Mute1MUT1-6 - see attributes Mute1MUT1-6.
    /// </summary>
    public enum TypeMute1Vout3 : byte
    {
      /// <summary>
      /// VOUT3 mute Disabled
      /// </summary>
      Vout3MuteDisabled = 0,
      /// <summary>
      /// VOUT3 mute Enabled
      /// </summary>
      Vout3MuteEnabled = 1
    }
    /// <summary>
    /// Needed for mute property Mute1MUT1-6 - see attributes Mute1MUT1-6.
    /// </summary>
    public enum TypeMute1Vout4 : byte
    {
      /// <summary>
      /// VOUT4 mute Disabled
      /// </summary>
      Vout4MuteDisabled = 0,
      /// <summary>
      /// VOUT4 mute Enabled
      /// </summary>
      Vout4MuteEnabled = 1
    }
    /// <summary>
    /// Needed for mute property Mute1MUT1-6 - see attributes Mute1MUT1-6.
    /// </summary>
    public enum TypeMute1Vout5 : byte
    {
      /// <summary>
      /// VOUT5 mute Disabled
      /// </summary>
      Vout5MuteDisabled = 0,
      /// <summary>
      /// VOUT5 mute Enabled
      /// </summary>
      Vout5MuteEnabled = 1
    }
    /// <summary>
    /// Needed for mute property Mute1MUT1-6 - see attributes Mute1MUT1-6.
    /// </summary>
    public enum TypeMute1Vout6 : byte
    {
      /// <summary>
      /// VOUT6 mute Disabled
      /// </summary>
      Vout6MuteDisabled = 0,
      /// <summary>
      /// VOUT6 mute Enabled
      /// </summary>
      Vout6MuteEnabled = 1
    }

    /// <summary>
    /// Needed for mute property Mute2MUT7-8 - see attributes Mute2MUT7-8.
    /// </summary>
    public enum TypeMute2Vout7 : byte
    {
      /// <summary>
      /// VOUT7 mute Disabled
      /// </summary>
      Vout7MuteDisabled = 0,
      /// <summary>
      /// VOUT7 mute Enabled
      /// </summary>
      Vout7MuteEnabled = 1
    }
    /// <summary>
    /// Needed for mute property Mute2MUT7-8 - see attributes Mute2MUT7-8.
    /// </summary>
    public enum TypeMute2Vout8 : byte
    {
      /// <summary>
      /// VOUT8 mute Disabled
      /// </summary>
      Vout8MuteDisabled = 0,
      /// <summary>
      /// VOUT8 mute Enabled
      /// </summary>
      Vout8MuteEnabled = 1
    }
    #endregion

    #region Private members

    private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
    private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
    private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;

    private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
    private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
    private bool m_tx_auto_flush;
    private bool[] m_tx_flush_needed;

    #endregion

    #region Private methods

    /// <summary>
    /// Binds slot idx to the DORLENEX value group named by id, and creates the transmit and receive
    /// messages for that slot. The id must exist in pcm1680.dorlenex, otherwise construction fails with
    /// an exception. The id passed here is the group's first field. The properties then address the
    /// group's other fields by name within the same message.
    /// </summary>
    private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
    {
      // FindIndexById returns -1 when the group is absent, which is checked next.
      var value_group_idx = value_groups.FindIndexById(id);
      if (value_group_idx == -1)
        throw new System.Exception("This class has been created using an other version of the DORLENEX file.");

      m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);

      // With process_call the receive slot is the very same object as the transmit slot. A read
      // would then overwrite values staged for sending, and a pending write would be replaced by
      // device data. Every slot here passes false, so reads and writes use separate buffers.
      if (process_call)
        m_msgs_rx[idx] = m_msgs_tx[idx];  // use the same object for tx and rx
      else
        m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_idx]);
    }

    /// <summary>
    /// Builds one transmit/receive message pair per register group and records which transmit slot
    /// awaits a flush. The three arrays are sized 17 to hold indices 0 to 16. A new group needs a
    /// larger size here and a new __InitMsgs call, or the property that uses it will index out of
    /// range.
    /// </summary>
    private void __Init()
    {
      // Value groups are looked up per I2C address, so the DORLENEX file must already be set for
      // m_i2c_addr before this call.
      var value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
      // Index layout: 0-5 attenuation VOUT1-6, 6 mute 1, 7 DAC control 1, 8 filter, 9 de-emphasis,
      // 10 rate control, 11 mode select, 12 zero-detect status, 13-14 attenuation VOUT7-8, 15 mute
      // 2, 16 DAC control 2. The numbers used by the properties must follow this table.
      m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[17];
      m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[17];
      m_tx_flush_needed = new bool[17];

      __InitMsgs(value_groups, 0, "value__attenuation1_at1", false);
      __InitMsgs(value_groups, 1, "value__attenuation2_at2", false);
      __InitMsgs(value_groups, 2, "value__attenuation3_at3", false);
      __InitMsgs(value_groups, 3, "value__attenuation4_at4", false);
      __InitMsgs(value_groups, 4, "value__attenuation5_at5", false);
      __InitMsgs(value_groups, 5, "value__attenuation6_at6", false);
      __InitMsgs(value_groups, 6, "value__mute1_mut6", false);
      __InitMsgs(value_groups, 7, "value__dac_control1_dac6", false);
      __InitMsgs(value_groups, 8, "value__filter_flt", false);
      __InitMsgs(value_groups, 9, "value__de_emphasis_srst", false);
      __InitMsgs(value_groups, 10, "value__rate_control_over", false);
      __InitMsgs(value_groups, 11, "value__mode_select_dams", false);
      // Slot 12 backs only the read-only DetectStatusZERO properties. Its transmit message is
      // created and given default data, but no setter writes it.
      __InitMsgs(value_groups, 12, "value__detect_status_zero8", false);
      __InitMsgs(value_groups, 13, "value__attenuation7_at7", false);
      __InitMsgs(value_groups, 14, "value__attenuation8_at8", false);
      __InitMsgs(value_groups, 15, "value__mute2_mut8", false);
      __InitMsgs(value_groups, 16, "value__dac_control2_dac8", false);

      // Every transmit message starts from the DORLENEX file's default data, not from what the device
      // holds. Properties that share an index (6, 7, 8, 9, 11, 15, 16) each write their whole
      // message, so setting one field also sends the other fields of that message. Those fields go
      // out at their defaults, or at whatever was last set through this instance. For example,
      // setting Mute1MUT3 alone also sends MUT1, MUT2, MUT4, MUT5 and MUT6 from this buffer, even
      // if the device was changed by other means.
      foreach (var msg in m_msgs_tx)
        msg.SetDefaultData();
    }

    /// <summary>
    /// Sends message idx at once when auto flush is on. Otherwise it only marks the slot, and Flush
    /// sends it later. Several sets to one slot before a flush cost one transfer, carrying the last
    /// values.
    /// </summary>
    private void __TransferDataTx(int idx)
    {
      // The flag is read at the moment of the set. Changes made while AutoFlush is false stay
      // pending until Flush runs or AutoFlush is set back to true.
      if (m_tx_auto_flush)
        m_dorlenex_master.TransferData(m_msgs_tx[idx]);
      else
        m_tx_flush_needed[idx] = true;
    }

    /// <summary>
    /// Each get performs a fresh bus read of the whole message and then extracts one field. Reading
    /// several fields of one register costs one transfer each. A value that was set but not yet
    /// flushed is not seen here, because reads use the receive message and the device, not the
    /// transmit buffer.
    /// </summary>
    private uint __GetValueUInt(int idx, string id)
    {
      // The transfer fills m_msgs_rx[idx] in place, so the field has to be taken after this call
      // returns.
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      return m_msgs_rx[idx].get_DataAsUInt(id);
    }

    /// <summary>
    /// Stores the field in the transmit buffer first, then hands off to the flush policy. If the
    /// transfer throws, the value stays in the buffer and will go out with the next transfer of
    /// that slot.
    /// </summary>
    private void __SetValueUInt(int idx, string id, uint value)
    {
      m_msgs_tx[idx].set_DataAsUInt(id, value);
      __TransferDataTx(idx);
    }

    #endregion

    #region Public methods

    /// <summary>
    /// Flushes the data transferred (but not flushed) so far by the class Pcm1680.
    /// Has no effect if the auto flush flag is set to true.
    /// </summary>
    public void Flush()
    {
      // Walks slots in index order, so pending writes reach the device in register-group order,
      // not in the order the properties were set. Code that depends on the order of writes, such
      // as a soft reset ahead of other settings, must flush between sets.
      for (int i = 0; i < m_tx_flush_needed.Length; ++i)
      {
        if (m_tx_flush_needed[i])
        {
          // The flag is cleared only after the transfer returns. If a transfer throws, that slot
          // and every later slot stay pending for the next Flush.
          m_dorlenex_master.TransferData(m_msgs_tx[i]);
          m_tx_flush_needed[i] = false;
        }
      }
    }

    #endregion
  }
}

/*
 * Exposes the fields of one device on an I2C address as typed properties, with each field held in
 * one of nine value groups described by a definition file loaded from a given directory. The
 * constructor builds the map and master, and __Init then resolves each group id to a transmit
 * message and a receive message at a fixed slot from 0 to 8. Each getter runs a transfer on its
 * slot's receive message and pulls one field out by id. Each setter writes one field into its
 * slot's transmit message and sends it at once, or, while AutoFlush is off, marks the slot for a
 * later Flush.
 */
using System;

using brabevex.I2cApi.DotNet;

namespace brabevex
{
namespace Dorlenex
{
namespace AnalogDevices
{
public class Adp1649
{
  /// <summary>
  /// Holds the search directory and the file name bound to m_i2c_addr, and is handed to the master
  /// in the constructor.
  /// </summary>
  DorlenexMap m_dorlenex_map;
  DorlenexMaster m_dorlenex_master;
  I2cAddress m_i2c_addr;
  /// <summary>
  /// Parallel to m_msgs_rx and m_tx_flush_needed: the same index always names the same value group,
  /// as assigned in __Init.
  /// </summary>
  DorlenexMasterMessageTx[] m_msgs_tx;
  /// <summary>
  /// Typed as the base message type, so a slot can hold either a separate receive message or the
  /// transmit message itself, depending on how __InitMsgs fills it.
  /// </summary>
  DorlenexMasterMessage[] m_msgs_rx;
  /// <summary>
  /// Starts true in the constructor, so each setter transfers at once unless the caller turns
  /// AutoFlush off.
  /// </summary>
  bool m_tx_auto_flush;
  /// <summary>
  /// One flag per slot, set by __TransferDataTx while AutoFlush is off and cleared by Flush after
  /// the slot is sent.
  /// </summary>
  bool[] m_tx_flush_needed;

  public Adp1649(Board board,
      I2cAddress i2c_addr,
      string dorlenex_directory)
  {
    // The map must have the directory and the file bound to the address before the master is built
    // from it, because __Init asks the master for that address's value groups.
    m_dorlenex_map = new DorlenexMap();
    m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
    m_dorlenex_map.SetDorlenexFile(i2c_addr, "adp1649.dorlenex");
    m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
    // Must be stored before __Init, which builds every message with this address.
    m_i2c_addr = i2c_addr;
    m_tx_auto_flush = true;
    __Init();
  }

  void __InitMsgs(DorlenexMaster.ValueGroups value_groups,
      int idx, string id, bool process_call)
  {
    // The id passed in is the id of one field in the group, which also serves to find the whole
    // group; a group the file does not define gives -1.
    int idx_vg = value_groups.FindIndexById(id);
    if (idx_vg == -1)
    {
      // Fails construction rather than leaving a null slot that a later get or set would hit.
      throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
    }

    m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr,
        value_groups[idx_vg]);

    // Every call in __Init passes false, so each slot gets its own receive message, separate from
    // the transmit one.
    if (process_call == false)
    {
      m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr,
          value_groups[idx_vg]);
    }
    else
    {
      // Sharing one object means a read would return the data last written through the same
      // message.
      m_msgs_rx[idx] = m_msgs_tx[idx];
    }
  }

  void __Init()
  {
    DorlenexMaster.ValueGroups value_groups =
      m_dorlenex_master.GetValueGroups(m_i2c_addr);

    // Nine slots, matching the nine __InitMsgs calls below; the indexes used by the properties
    // must stay within 0 to 8.
    m_msgs_tx = new DorlenexMasterMessageTx[9];
    m_msgs_rx = new DorlenexMasterMessage[9];
    m_tx_flush_needed = new bool[9];

    __InitMsgs(value_groups, 0, "value__design_information_manufacturer_information", false);
    __InitMsgs(value_groups, 1, "value__vref_and_timer_io2_cfg", false);
    __InitMsgs(value_groups, 2, "value__current_set_i_fl", false);
    __InitMsgs(value_groups, 3, "value__output_mode_il_peak", false);
    __InitMsgs(value_groups, 4, "value__fault_information_fl_ovp", false);
    __InitMsgs(value_groups, 5, "value__input_control_i_tx2", false);
    __InitMsgs(value_groups, 6, "value__additional_mode_ad_mod_dyn_ovp", false);
    __InitMsgs(value_groups, 7, "value__additional_mode_adc_fl_vb_lo", false);
    __InitMsgs(value_groups, 8, "value__battery_low_mode_cl_soft", false);


    // Runs only after all nine slots are filled, since an empty slot would be null here. The
    // defaults are loaded only into the transmit messages; nothing is sent during construction.
    foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx)
    {
      msg_tx.SetDefaultData();
    }
  }

  /// <summary>
  /// Either sends the whole group message for the slot now, or defers it; a second set on the same
  /// slot before Flush only sets the flag again, so it still costs one transfer.
  /// </summary>
  void __TransferDataTx(int idx)
  {
    if (m_tx_auto_flush == true)
    {
      m_dorlenex_master.TransferData(m_msgs_tx[idx]);
    }
    else
    {
      m_tx_flush_needed[idx] = true;
    }
  }

  /// <summary>
  /// A transfer runs on every call, so each property read goes over the bus. The value comes from
  /// the receive message, not the transmit one, so a field set while AutoFlush is off and not yet
  /// flushed is not what this returns.
  /// </summary>
  uint __GetValueUInt(int idx, string id)
  {
    m_dorlenex_master.TransferData(m_msgs_rx[idx]);
    return m_msgs_rx[idx].get_DataAsUInt(id);
  }

  /// <summary>
  /// Only the named field changes in the transmit message, but the whole group is sent, and the
  /// group's other fields carry whatever that message already holds from SetDefaultData or earlier
  /// sets, not values read back. For example, setting VREFAndTimerIO1CFG also sends the current IO2
  /// and FL_TIM fields of slot 1.
  /// </summary>
  void __SetValueUInt(int idx, string id, uint value)
  {
    m_msgs_tx[idx].set_DataAsUInt(id, value);
    __TransferDataTx(idx);
  }

  /// <summary>
  /// Sends the dirty slots in index order, so slot 2 goes out before slot 3 whatever order the sets
  /// came in. For example, with AutoFlush off, setting CurrentSetIFL, CurrentSetITOR and
  /// OutputModeLEDMOD marks slots 2 and 3, and Flush makes two transfers.
  /// </summary>
  public void Flush()
  {
    // Does nothing when no flag is set, so calling it with AutoFlush already on is harmless.
    for (int i = 0; i < m_tx_flush_needed.Length; i++)
    {
      if (m_tx_flush_needed[i] == true)
      {
        m_dorlenex_master.TransferData(m_msgs_tx[i]);
        m_tx_flush_needed[i] = false;
      }
    }
  }

  public bool AutoFlush
  {
    // Turning AutoFlush on sends every pending slot at once; turning it off only stops later
    // setters from sending, and sends nothing.
    set
    {
      m_tx_auto_flush = value;
      if (m_tx_auto_flush == true)
      {
        Flush();
      }
    }
    get
    {
      return m_tx_auto_flush;
    }
  }

  /// <summary>
  /// The underlying numbers of these enums are the raw field codes; setters cast them to byte and
  /// then widen them to uint, and getters cast back.
  /// </summary>
  public enum TypeAdditionalModeAdModDynOvp : byte
  {
    DOVPOff = 0,
    DOVPOn = 1,
  }

  public enum TypeAdditionalModeAdModIIled : byte
  {
    /// <summary>
    /// Reading back a raw code with no named member, here 4 or more, still yields an enum value of
    /// this type, because C# casts do not check membership.
    /// </summary>
    Value_2_75 = 0,
    Value_5_5 = 1,
    Value_8_25 = 2,
    Value_11 = 3,
  }

  public enum TypeAdditionalModeAdModIlDc : byte
  {
    Value_1_5 = 0,
    Value_1_75 = 1,
    Value_2_0 = 2,
  }

  public enum TypeAdditionalModeAdModIlDcEn : byte
  {
    InputDCCurrentLimitDisabled = 0,
    InputDCCurrentLimitEnabled = 1,
  }

  public enum TypeAdditionalModeAdModStrPol : byte
  {
    StrobePolarityActiveLow = 0,
    StrobePolarityActiveHigh = 1,
  }

  public enum TypeAdditionalModeAdModSwLo : byte
  {
    Force15MHzSwitchingFrequencyDisabled = 0,
    Force15MHzSwitchingFrequencyEnabled = 1,
  }

  public enum TypeAdditionalModeAdcAdcEn : byte
  {
    Disabled = 0,
    LEDVFMeasurement = 1,
    DieTemperatureMeasurement = 2,
    ExternalVoltageMode = 3,
  }

  public enum TypeAdditionalModeAdcFlVbLo : byte
  {
    /// <summary>
    /// Both members are kept as named; the code attaches no meaning to either beyond its raw value.
    /// </summary>
    VDDVBATLowThreshold = 0,
    VDDVBATLowThreshold__1 = 1,
  }

  public enum TypeBatteryLowModeClSoft : byte
  {
    SoftInductorPeakCurrentLimitDisabled = 0,
    SoftInductorPeakCurrentLimitEnabled = 1,
  }

  public enum TypeBatteryLowModeIVbLo : byte
  {
    Value_300 = 0,
    Value_350 = 1,
    Value_400 = 2,
    Value_450 = 3,
    Value_500 = 4,
    Value_550 = 5,
    Value_600 = 6,
    Value_650 = 7,
    Value_700 = 8,
    Value_750 = 9,
    Value_800 = 10,
    Value_850 = 11,
    Value_900 = 12,
    Value_950 = 13,
    Value_1000 = 14,
  }

  public enum TypeBatteryLowModeVVbLo : byte
  {
    Disabled = 0,
    Value_3_3 = 1,
    Value_3_35 = 2,
    Value_3_4 = 3,
    Value_3_45 = 4,
    Value_3_5 = 5,
    Value_3_55 = 6,
    Value_3_6 = 7,
  }

  /// <summary>
  /// Codes run from 0 to 14, each name carrying its own label; code 15 has no member.
  /// </summary>
  public enum TypeCurrentSetIFl : byte
  {
    Value_300 = 0,
    Value_350 = 1,
    Value_400 = 2,
    Value_450 = 3,
    Value_500 = 4,
    Value_550 = 5,
    Value_600 = 6,
    Value_650 = 7,
    Value_700 = 8,
    Value_750 = 9,
    Value_800 = 10,
    Value_850 = 11,
    Value_900 = 12,
    Value_950 = 13,
    Value_1000 = 14,
  }

  public enum TypeCurrentSetITor : byte
  {
    Value_25 = 0,
    Value_50 = 1,
    Value_75 = 2,
    Value_100 = 3,
    Value_125 = 4,
    Value_150 = 5,
    Value_175 = 6,
    Value_200 = 7,
  }

  /// <summary>
  /// Shared by several fault getters below, each reading a different field from slot 4.
  /// </summary>
  public enum TypeFaultInformationFl : byte
  {
    NoFault = 0,
    Fault = 1,
  }

  public enum TypeFaultInformationIdc : byte
  {
    DCCurrentLimitNotHit = 0,
    DCCurrentLimitHit = 1,
  }

  public enum TypeFaultInformationIo2 : byte
  {
    NoTxMASK2OperationalModeDuringLastFlashNoFault = 0,
    TxMASK2OperationalModeDuringLastFlashIndicatorLEDFault = 1,
  }

  public enum TypeFaultInformationTx1 : byte
  {
    NoTxMASK1OperationalModeDuringLastFlash = 0,
    TxMASK1OperationalModeDuringLastFlash = 1,
  }

  /// <summary>
  /// Shared by InputControlITX1 and InputControlITX2, which hold different fields of slot 5.
  /// </summary>
  public enum TypeInputControl : byte
  {
    Value_100 = 0,
    Value_150 = 1,
    Value_200 = 2,
    Value_250 = 3,
    Value_300 = 4,
    Value_350 = 5,
    Value_400 = 6,
    Value_450 = 7,
    Value_500 = 8,
    Value_550 = 9,
    Value_600 = 10,
    Value_650 = 11,
    Value_700 = 12,
    Value_750 = 13,
    Value_800 = 14,
    Value_850 = 15,
  }

  public enum TypeOutputModeFreqFb : byte
  {
    FrequencyFoldbackNotAllowed = 0,
    FrequencyFoldbackAllowed = 1,
  }

  public enum TypeOutputModeIlPeak : byte
  {
    Value_1_75 = 0,
    Value_2_25 = 1,
    Value_2_75 = 2,
  }

  public enum TypeOutputModeLedMode : byte
  {
    StandbyMode = 0,
    VoltageOutputModeVOUT5V = 1,
    AssistLightMode = 2,
    FlashMode = 3,
  }

  public enum TypeOutputModeOutputEn : byte
  {
    OutputOff = 0,
    OutputOn = 1,
  }

  public enum TypeOutputModeStrLv : byte
  {
    EdgeSensitive = 0,
    LevelSensitive = 1,
  }

  public enum TypeOutputModeStrMode : byte
  {
    SoftwareStrobeMode = 0,
    HardwareStrobeMode = 1,
  }

  /// <summary>
  /// All sixteen codes from 0 to 15 have members.
  /// </summary>
  public enum TypeVrefTimerFlTim : byte
  {
    Value_100 = 0,
    Value_200 = 1,
    Value_300 = 2,
    Value_400 = 3,
    Value_500 = 4,
    Value_600 = 5,
    Value_700 = 6,
    Value_800 = 7,
    Value_900 = 8,
    Value_1000 = 9,
    Value_1100 = 10,
    Value_1200 = 11,
    Value_1300 = 12,
    Value_1400 = 13,
    Value_1500 = 14,
    Value_1600 = 15,
  }

  public enum TypeVrefTimerIo1Cfg : byte
  {
    HighImpedance = 0,
    Torch = 1,
    TxMASK1OperationMode = 2,
  }

  public enum TypeVrefTimerIo2Cfg : byte
  {
    HighImpedance = 0,
    IndicatorLED = 1,
    TxMASK2OperationMode = 2,
    AnalogInput = 3,
  }

  /// <summary>
  /// Read-only: slot 0 has no setter, so its transmit message keeps only its defaults.
  /// </summary>
  public byte DesignInformationManufacturerInformation
  {
    get
    {
      // The cast keeps only the low 8 bits of the uint, so a field value of 0x1FF would come back
      // as 0xFF.
      return (byte) __GetValueUInt(0, "value__design_information_manufacturer_information");
    }
  }

  public TypeVrefTimerIo2Cfg VREFAndTimerIO2CFG
  {
    set
    {
      // Sends the whole slot 1 message, including the IO1 and FL_TIM fields from the transmit
      // message's current data.
      __SetValueUInt(1,  "value__vref_and_timer_io2_cfg", (byte) value);
    }
    get
    {
      return (TypeVrefTimerIo2Cfg) (byte) __GetValueUInt(1,  "value__vref_and_timer_io2_cfg");
    }
  }

  public TypeVrefTimerIo1Cfg VREFAndTimerIO1CFG
  {
    set
    {
      __SetValueUInt(1,  "value__vref_and_timer_io1_cfg", (byte) value);
    }
    get
    {
      return (TypeVrefTimerIo1Cfg) (byte) __GetValueUInt(1,  "value__vref_and_timer_io1_cfg");
    }
  }

  public TypeVrefTimerFlTim VREFAndTimerFLTIM
  {
    set
    {
      __SetValueUInt(1,  "value__vref_and_timer_fl_tim", (byte) value);
    }
    get
    {
      return (TypeVrefTimerFlTim) (byte) __GetValueUInt(1,  "value__vref_and_timer_fl_tim");
    }
  }

  /// <summary>
  /// Sets and gets of this and CurrentSetITOR share slot 2, so with AutoFlush off they go out
  /// together in one transfer.
  /// </summary>
  public TypeCurrentSetIFl CurrentSetIFL
  {
    set
    {
      __SetValueUInt(2,  "value__current_set_i_fl", (byte) value);
    }
    get
    {
      return (TypeCurrentSetIFl) (byte) __GetValueUInt(2,  "value__current_set_i_fl");
    }
  }

  public TypeCurrentSetITor CurrentSetITOR
  {
    set
    {
      __SetValueUInt(2,  "value__current_set_i_tor", (byte) value);
    }
    get
    {
      return (TypeCurrentSetITor) (byte) __GetValueUInt(2,  "value__current_set_i_tor");
    }
  }

  public TypeOutputModeIlPeak OutputModeILPEAK
  {
    set
    {
      __SetValueUInt(3,  "value__output_mode_il_peak", (byte) value);
    }
    get
    {
      return (TypeOutputModeIlPeak) (byte) __GetValueUInt(3,  "value__output_mode_il_peak");
    }
  }

  public TypeOutputModeStrLv OutputModeSTRLV
  {
    set
    {
      __SetValueUInt(3,  "value__output_mode_str_lv", (byte) value);
    }
    get
    {
      return (TypeOutputModeStrLv) (byte) __GetValueUInt(3,  "value__output_mode_str_lv");
    }
  }

  public TypeOutputModeFreqFb OutputModeFREQFB
  {
    set
    {
      __SetValueUInt(3,  "value__output_mode_freq_fb", (byte) value);
    }
    get
    {
      return (TypeOutputModeFreqFb) (byte) __GetValueUInt(3,  "value__output_mode_freq_fb");
    }
  }

  public TypeOutputModeOutputEn OutputModeOUTPUTEN
  {
    set
    {
      __SetValueUInt(3,  "value__output_mode_output_en", (byte) value);
    }
    get
    {
      return (TypeOutputModeOutputEn) (byte) __GetValueUInt(3,  "value__output_mode_output_en");
    }
  }

  public TypeOutputModeStrMode OutputModeSTRMODE
  {
    set
    {
      __SetValueUInt(3,  "value__output_mode_str_mode", (byte) value);
    }
    get
    {
      return (TypeOutputModeStrMode) (byte) __GetValueUInt(3,  "value__output_mode_str_mode");
    }
  }

  /// <summary>
  /// Slot 3 holds six fields; each set re-sends all of them from the transmit message.
  /// </summary>
  public TypeOutputModeLedMode OutputModeLEDMOD
  {
    set
    {
      __SetValueUInt(3,  "value__output_mode_led_mod", (byte) value);
    }
    get
    {
      return (TypeOutputModeLedMode) (byte) __GetValueUInt(3,  "value__output_mode_led_mod");
    }
  }

  /// <summary>
  /// Each fault getter runs its own transfer on slot 4, so reading several faults reads the group
  /// once per property.
  /// </summary>
  public TypeFaultInformationFl FaultInformationFLOVP
  {
    get
    {
      return (TypeFaultInformationFl) (byte) __GetValueUInt(4, "value__fault_information_fl_ovp");
    }
  }

  public TypeFaultInformationFl FaultInformationFLSC
  {
    get
    {
      return (TypeFaultInformationFl) (byte) __GetValueUInt(4, "value__fault_information_fl_sc");
    }
  }

  public TypeFaultInformationFl FaultInformationFLOT
  {
    get
    {
      return (TypeFaultInformationFl) (byte) __GetValueUInt(4, "value__fault_information_fl_ot");
    }
  }

  public TypeFaultInformationFl FaultInformationFLTO
  {
    get
    {
      return (TypeFaultInformationFl) (byte) __GetValueUInt(4, "value__fault_information_fl_to");
    }
  }

  public TypeFaultInformationTx1 FaultInformationFLTX1
  {
    get
    {
      return (TypeFaultInformationTx1) (byte) __GetValueUInt(4, "value__fault_information_fl_tx1");
    }
  }

  public TypeFaultInformationIo2 FaultInformationFLIO2
  {
    get
    {
      return (TypeFaultInformationIo2) (byte) __GetValueUInt(4, "value__fault_information_fl_io2");
    }
  }

  public TypeFaultInformationFl FaultInformationFLIL
  {
    get
    {
      return (TypeFaultInformationFl) (byte) __GetValueUInt(4, "value__fault_information_fl_il");
    }
  }

  public TypeFaultInformationIdc FaultInformationFLIDC
  {
    get
    {
      return (TypeFaultInformationIdc) (byte) __GetValueUInt(4, "value__fault_information_fl_idc");
    }
  }

  /// <summary>
  /// The getter reads the group back on each call, not the value last set.
  /// </summary>
  public TypeInputControl InputControlITX2
  {
    set
    {
      __SetValueUInt(5,  "value__input_control_i_tx2", (byte) value);
    }
    get
    {
      return (TypeInputControl) (byte) __GetValueUInt(5,  "value__input_control_i_tx2");
    }
  }

  public TypeInputControl InputControlITX1
  {
    set
    {
      __SetValueUInt(5,  "value__input_control_i_tx1", (byte) value);
    }
    get
    {
      return (TypeInputControl) (byte) __GetValueUInt(5,  "value__input_control_i_tx1");
    }
  }

  public TypeAdditionalModeAdModDynOvp AdditionalModeADMODDYNOVP
  {
    set
    {
      __SetValueUInt(6,  "value__additional_mode_ad_mod_dyn_ovp", (byte) value);
    }
    get
    {
      return (TypeAdditionalModeAdModDynOvp) (byte) __GetValueUInt(6,  "value__additional_mode_ad_mod_dyn_ovp");
    }
  }

  public TypeAdditionalModeAdModSwLo AdditionalModeADMODSWLO
  {
    set
    {
      __SetValueUInt(6,  "value__additional_mode_ad_mod_sw_lo", (byte) value);
    }
    get
    {
      return (TypeAdditionalModeAdModSwLo) (byte) __GetValueUInt(6,  "value__additional_mode_ad_mod_sw_lo");
    }
  }

  public TypeAdditionalModeAdModStrPol AdditionalModeADMODSTRPOL
  {
    set
    {
      __SetValueUInt(6,  "value__additional_mode_ad_mod_str_pol", (byte) value);
    }
    get
    {
      return (TypeAdditionalModeAdModStrPol) (byte) __GetValueUInt(6,  "value__additional_mode_ad_mod_str_pol");
    }
  }

  public TypeAdditionalModeAdModIIled AdditionalModeADMODIILED
  {
    set
    {
      __SetValueUInt(6,  "value__additional_mode_ad_mod_i_iled", (byte) value);
    }
    get
    {
      return (TypeAdditionalModeAdModIIled) (byte) __GetValueUInt(6,  "value__additional_mode_ad_mod_i_iled");
    }
  }

  public TypeAdditionalModeAdModIlDc AdditionalModeADMODILDC
  {
    set
    {
      __SetValueUInt(6,  "value__additional_mode_ad_mod_il_dc", (byte) value);
    }
    get
    {
      return (TypeAdditionalModeAdModIlDc) (byte) __GetValueUInt(6,  "value__additional_mode_ad_mod_il_dc");
    }
  }

  public TypeAdditionalModeAdModIlDcEn AdditionalModeADMODILDCEN
  {
    set
    {
      __SetValueUInt(6,  "value__additional_mode_ad_mod_il_dc_en", (byte) value);
    }
    get
    {
      return (TypeAdditionalModeAdModIlDcEn) (byte) __GetValueUInt(6,  "value__additional_mode_ad_mod_il_dc_en");
    }
  }

  /// <summary>
  /// Read-only, although it shares slot 7 with the settable ADC fields below.
  /// </summary>
  public TypeAdditionalModeAdcFlVbLo AdditionalModeADCFLVBLO
  {
    get
    {
      return (TypeAdditionalModeAdcFlVbLo) (byte) __GetValueUInt(7, "value__additional_mode_adc_fl_vb_lo");
    }
  }

  public byte AdditionalModeADCADCVAL
  {
    set
    {
      // The byte widens to uint implicitly, so no enum cast is needed; the getter cuts the value
      // back to 8 bits.
      __SetValueUInt(7,  "value__additional_mode_adc_adc_val", value);
    }
    get
    {
      return (byte) __GetValueUInt(7,  "value__additional_mode_adc_adc_val");
    }
  }

  public TypeAdditionalModeAdcAdcEn AdditionalModeADCADCEN
  {
    set
    {
      __SetValueUInt(7,  "value__additional_mode_adc_adc_en", (byte) value);
    }
    get
    {
      return (TypeAdditionalModeAdcAdcEn) (byte) __GetValueUInt(7,  "value__additional_mode_adc_adc_en");
    }
  }

  public TypeBatteryLowModeClSoft BatteryLowModeCLSOFT
  {
    set
    {
      __SetValueUInt(8,  "value__battery_low_mode_cl_soft", (byte) value);
    }
    get
    {
      return (TypeBatteryLowModeClSoft) (byte) __GetValueUInt(8,  "value__battery_low_mode_cl_soft");
    }
  }

  /// <summary>
  /// Read-only here, though its slot also has settable fields; a set of another slot 8 field sends
  /// this field's current transmit-message value too.
  /// </summary>
  public TypeBatteryLowModeIVbLo BatteryLowModeIVBLO
  {
    get
    {
      return (TypeBatteryLowModeIVbLo) (byte) __GetValueUInt(8, "value__battery_low_mode_i_vb_lo");
    }
  }

  public TypeBatteryLowModeVVbLo BatteryLowModeVVBLO
  {
    set
    {
      // Disabled is code 0, so writing it clears the field.
      __SetValueUInt(8,  "value__battery_low_mode_v_vb_lo", (byte) value);
    }
    get
    {
      return (TypeBatteryLowModeVVbLo) (byte) __GetValueUInt(8,  "value__battery_low_mode_v_vb_lo");
    }
  }

}

}
}
}

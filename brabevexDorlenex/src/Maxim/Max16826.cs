/*
 * Drives one LED driver at a fixed I2C address through a DORLENEX register description. The
 * constructor loads the description file, and __Init builds one transmit and one receive message
 * for each register slot, numbered 0 to 12. Each property getter reads its slot from the device on
 * every access through __GetValueUInt, and each setter stores a field in the slot's transmit
 * message through __SetValueUInt. Whether that write goes on the bus at once or waits for Flush
 * depends on m_tx_auto_flush, and m_tx_flush_needed tracks the pending slots. Several properties
 * share one slot and decode different fields of the same message.
 */
using System;
using brabevex.I2cApi.DotNet;

//! @brief This namespace collects all existing generated Maxim DORLENEX adapters. This is the starting point to find your IC if you are looking for a generated DORLENEX adapter.
namespace brabevex.Dorlenex.Maxim
{
  //! 4-String Multichannel LED Driver with 200V Protection and 8-Bit ADC
  public class Max16826
  {
    /// <summary>
    /// Holds the directory and the per-address file name; the master is built from it, so it must
    /// be filled in before the master exists.
    /// </summary>
    private DorlenexMap m_dorlenex_map;
    private DorlenexMaster m_dorlenex_master;
    /// <summary>
    /// Address of the device; every message built in __InitMsgs is bound to it.
    /// </summary>
    private I2cAddress m_i2c_addr;
    /// <summary>
    /// One transmit message per slot, indexed by the same numbers the properties pass. A message is
    /// built even for read-only slots, and SetDefaultData is applied to each of them.
    /// </summary>
    private DorlenexMasterMessageTx[] m_msgs_tx;
    /// <summary>
    /// Typed as the base message class so that a slot can hold either a separate receive message
    /// or, for a process call, the very transmit message of that slot.
    /// </summary>
    private DorlenexMasterMessage[] m_msgs_rx;
    /// <summary>
    /// True means each setter transfers at once; false means setters only mark the slot in
    /// m_tx_flush_needed.
    /// </summary>
    private bool m_tx_auto_flush;
    /// <summary>
    /// One flag per slot. Because it is a bool, several writes to a slot before Flush still cause
    /// only one transfer, carrying whatever the message holds by then.
    /// </summary>
    private bool[] m_tx_flush_needed;
    //! Constructor
    //! This adapter class loads the necessary DORLENEX file during construction. The DORLENEX file has to be available in the directory given here. The required DORLENEX file must have the following name: "max16826.dorlenex".
    public Max16826(Board board, I2cAddress i2c_addr, string dorlenex_directory)
    {
      this.m_dorlenex_map = new DorlenexMap();
      this.m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      this.m_dorlenex_map.SetDorlenexFile(i2c_addr, "max16826.dorlenex");
      // The master takes the map as it stands here, so the directory and file name must be set
      // before this line.
      this.m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
      // Must be assigned before __Init, because __InitMsgs binds every message to this address.
      this.m_i2c_addr = i2c_addr;
      this.m_tx_auto_flush = true;
      // Any exception from __Init, such as a missing value group, propagates out of the
      // constructor, and no instance is returned.
      this.__Init();

    }
    //! LED String 1 Current (VCS1[6:0])
    public TypeLedStringCurrent LEDString1CurrentVCS1 {
      get
      {
        // The raw field is cast to the enum without range checking, so a field value with no named
        // member yields an unnamed enum value instead of an error.
        return (TypeLedStringCurrent)this.__GetValueUInt(0, "value__led_string_1_current_vcs1");
      }
      set
      {
        // The enum is backed by byte, so the uint widening keeps the value unchanged; index 0 to
        // 127 covers the 7-bit field.
        this.__SetValueUInt(0, "value__led_string_1_current_vcs1",(uint)value);
      }
    }

    //! LED String 2 Current (VCS2[6:0])
    public TypeLedStringCurrent LEDString2CurrentVCS2 {
      get
      {
        return (TypeLedStringCurrent)this.__GetValueUInt(1, "value__led_string_2_current_vcs2");
      }
      set
      {
        // When AutoFlush is false, the getter of this property still reads the device through the
        // separate receive message, so it returns the old register value until Flush sends this
        // write.
        this.__SetValueUInt(1, "value__led_string_2_current_vcs2",(uint)value);
      }
    }

    //! LED String 3 Current (VCS3[6:0])
    public TypeLedStringCurrent LEDString3CurrentVCS3 {
      get
      {
        return (TypeLedStringCurrent)this.__GetValueUInt(2, "value__led_string_3_current_vcs3");
      }
      set
      {
        this.__SetValueUInt(2, "value__led_string_3_current_vcs3",(uint)value);
      }
    }

    //! LED String 4 Current (VCS4[6:0])
    public TypeLedStringCurrent LEDString4CurrentVCS4 {
      get
      {
        return (TypeLedStringCurrent)this.__GetValueUInt(3, "value__led_string_4_current_vcs4");
      }
      set
      {
        this.__SetValueUInt(3, "value__led_string_4_current_vcs4",(uint)value);
      }
    }

    //! Switching Regulator FB Value (VFB[6:0])
    public TypeSwitchingRegulator SwitchingRegulatorVFB {
      get
      {
        // Slot 4 uses its own 128-member enum with the same 0 to 127 index range as the string
        // currents.
        return (TypeSwitchingRegulator)this.__GetValueUInt(4, "value__switching_regulator_vfb");
      }
      set
      {
        this.__SetValueUInt(4, "value__switching_regulator_vfb",(uint)value);
      }
    }

    //! LED String #1 External FET ADC Output Value (D[7:0])
    public byte LEDString1ExternalFETADCOut {
      get
      {
        // Slot 5 is transferred anew on each getter call, so reading this value and the status
        // below takes two separate bus reads, and the two results need not come from the same
        // device state.
        return (byte)this.__GetValueUInt(5, "value__led_string_1_external_fet_adc_out");
      }
    }

    //! LED Strings #1–#4 External FET ADC Status
    public TypeLedString1ExternalFetAdcStatus LEDString1ExternalFETADCStatus {
      get
      {
        // Same slot and message as the ADC output above, decoding a different field of it.
        return (TypeLedString1ExternalFetAdcStatus)this.__GetValueUInt(5, "value__led_string_1_external_fet_adc_status");
      }
    }

    //! LED String #2 External FET ADC Output Value (D[7:0])
    public byte LEDString2ExternalFETADCOut {
      get
      {
        return (byte)this.__GetValueUInt(6, "value__led_string_2_external_fet_adc_out");
      }
    }

    //! LED Strings #1–#4 External FET ADC Status
    public TypeLedString2ExternalFetAdcStatus LEDString2ExternalFETADCStatus {
      get
      {
        return (TypeLedString2ExternalFetAdcStatus)this.__GetValueUInt(6, "value__led_string_2_external_fet_adc_status");
      }
    }

    //! LED String #3 External FET ADC Output Value (D[7:0])
    public byte LEDString3ExternalFETADCOut {
      get
      {
        return (byte)this.__GetValueUInt(7, "value__led_string_3_external_fet_adc_out");
      }
    }

    //! LED Strings #1–#4 External FET ADC Status
    public TypeLedString3ExternalFetAdcStatus LEDString3ExternalFETADCStatus {
      get
      {
        return (TypeLedString3ExternalFetAdcStatus)this.__GetValueUInt(7, "value__led_string_3_external_fet_adc_status");
      }
    }

    //! LED String #4 External FET ADC Output Value (D[7:0])
    public byte LEDString4ExternalFETADCOut {
      get
      {
        return (byte)this.__GetValueUInt(8, "value__led_string_4_external_fet_adc_out");
      }
    }

    //! LED Strings #1–#4 External FET ADC Status
    public TypeLedString4ExternalFetAdcStatus LEDString4ExternalFETADCStatus {
      get
      {
        return (TypeLedString4ExternalFetAdcStatus)this.__GetValueUInt(8, "value__led_string_4_external_fet_adc_status");
      }
    }

    //! 200V OVP Voltage ADC Output Value (D[7:0])
    public byte OVPVoltageADCOutput {
      get
      {
        // The UInt32 field is cast to byte in an unchecked context, so only its low 8 bits are
        // kept.
        return (byte)this.__GetValueUInt(9, "value__ovp_voltage_adc_output");
      }
    }

    //! Overvoltage Fault Status
    public TypeFaultStatusOvervoltage FaultStatusOvervoltage {
      get
      {
        // Slot 10 carries this flag and the four diode-short flags below; each of the five getters
        // triggers its own read of the whole slot.
        return (TypeFaultStatusOvervoltage)this.__GetValueUInt(10, "value__fault_status_overvoltage");
      }
    }

    //! LED String #1 Diode-Short Fault Status
    public TypeFaultStatusLedString1 FaultStatusLEDString1 {
      get
      {
        return (TypeFaultStatusLedString1)this.__GetValueUInt(10, "value__fault_status_led_string_1");
      }
    }

    //! LED String #2 Diode-Short Fault Status
    public TypeFaultStatusLedString2 FaultStatusLEDString2 {
      get
      {
        return (TypeFaultStatusLedString2)this.__GetValueUInt(10, "value__fault_status_led_string_2");
      }
    }

    //! LED String #3 Diode-Short Fault Status
    public TypeFaultStatusLedString3 FaultStatusLEDString3 {
      get
      {
        return (TypeFaultStatusLedString3)this.__GetValueUInt(10, "value__fault_status_led_string_3");
      }
    }

    //! LED String #4 Diode-Short Fault Status
    public TypeFaultStatusLedString4 FaultStatusLEDString4 {
      get
      {
        return (TypeFaultStatusLedString4)this.__GetValueUInt(10, "value__fault_status_led_string_4");
      }
    }

    //! Device Standby Command
    public TypeDeviceStandbyCommand DeviceStandbyCommand {
      get
      {
        // Slot 11 is the only slot after 4 that both reads and writes; the read comes from the
        // receive message, not from the value last set.
        return (TypeDeviceStandbyCommand)this.__GetValueUInt(11, "value__device_standby_command");
      }
      set
      {
        // Goes through the same deferral as the current setters, so with AutoFlush false the
        // device stays in its current mode until Flush.
        this.__SetValueUInt(11, "value__device_standby_command",(uint)value);
      }
    }

    //! Device Revision Code
    public byte DeviceRevisionCode {
      get
      {
        // Read-only slot; its transmit message exists but no property ever sets it.
        return (byte)this.__GetValueUInt(12, "value__device_revision_code");
      }
    }

    //! Generated enumeration for setting "NormalOperationMode"
    public enum TypeDeviceStandbyCommand : byte
    {
        NormalOperationMode = 0,
        EnterLowCurrentStandByMode = 1,
    }


    //! Generated enumeration for setting "DiodeShortLEDString1NotDetected"
    public enum TypeFaultStatusLedString1 : byte
    {
        DiodeShortLEDString1NotDetected = 0,
        DiodeShortLEDString1Detected = 1,
    }


    //! Generated enumeration for setting "DiodeShortLEDString2NotDetected"
    public enum TypeFaultStatusLedString2 : byte
    {
        DiodeShortLEDString2NotDetected = 0,
        DiodeShortLEDString2Detected = 1,
    }


    //! Generated enumeration for setting "DiodeShortLEDString3NotDetected"
    public enum TypeFaultStatusLedString3 : byte
    {
        DiodeShortLEDString3NotDetected = 0,
        DiodeShortLEDString3Detected = 1,
    }


    //! Generated enumeration for setting "DiodeShortLEDString4NotDetected"
    public enum TypeFaultStatusLedString4 : byte
    {
        DiodeShortLEDString4NotDetected = 0,
        DiodeShortLEDString4Detected = 1,
    }


    //! Generated enumeration for setting "OVPNotExceeds125V"
    public enum TypeFaultStatusOvervoltage : byte
    {
        OVPNotExceeds125V = 0,
        OVPExceeds125V = 1,
    }


    //! Generated enumeration for setting "ConversionIsTerminatedByADC"
    public enum TypeLedString1ExternalFetAdcStatus : byte
    {
        ConversionIsTerminatedByADC = 0,
        InternalTimeout = 1,
    }


    //! Generated enumeration for setting "ConversionIsTerminatedByADC"
    public enum TypeLedString2ExternalFetAdcStatus : byte
    {
        ConversionIsTerminatedByADC = 0,
        InternalTimeout = 1,
    }


    //! Generated enumeration for setting "ConversionIsTerminatedByADC"
    public enum TypeLedString3ExternalFetAdcStatus : byte
    {
        ConversionIsTerminatedByADC = 0,
        InternalTimeout = 1,
    }


    //! Generated enumeration for setting "ConversionIsTerminatedByADC"
    public enum TypeLedString4ExternalFetAdcStatus : byte
    {
        ConversionIsTerminatedByADC = 0,
        InternalTimeout = 1,
    }


    //! Generated enumeration for setting "Value_316_00"
    public enum TypeLedStringCurrent : byte
    {
        /// <summary>
        /// Member values run from 0 to 127 without gaps, 128 members, so each fits the 7-bit field
        /// named in the property comments.
        /// </summary>
        Value_316_00 = 0,
        Value_314_28 = 1,
        Value_312_56 = 2,
        Value_310_84 = 3,
        Value_309_12 = 4,
        Value_307_40 = 5,
        Value_305_68 = 6,
        Value_303_96 = 7,
        Value_302_24 = 8,
        Value_300_52 = 9,
        Value_298_80 = 10,
        Value_297_08 = 11,
        Value_295_36 = 12,
        Value_293_64 = 13,
        Value_291_92 = 14,
        Value_290_20 = 15,
        Value_288_48 = 16,
        Value_286_76 = 17,
        Value_285_04 = 18,
        Value_283_32 = 19,
        Value_281_60 = 20,
        Value_279_88 = 21,
        Value_278_16 = 22,
        Value_276_44 = 23,
        Value_274_72 = 24,
        Value_273_00 = 25,
        Value_271_28 = 26,
        Value_269_56 = 27,
        Value_267_84 = 28,
        Value_266_12 = 29,
        Value_264_40 = 30,
        Value_262_68 = 31,
        Value_260_96 = 32,
        Value_259_24 = 33,
        Value_257_52 = 34,
        Value_255_80 = 35,
        Value_254_08 = 36,
        Value_252_36 = 37,
        Value_250_64 = 38,
        Value_248_92 = 39,
        Value_247_20 = 40,
        Value_245_48 = 41,
        Value_243_76 = 42,
        Value_242_04 = 43,
        Value_240_32 = 44,
        Value_238_60 = 45,
        Value_236_88 = 46,
        Value_235_16 = 47,
        Value_233_44 = 48,
        Value_231_72 = 49,
        Value_230_00 = 50,
        Value_228_28 = 51,
        Value_226_56 = 52,
        Value_224_84 = 53,
        Value_223_12 = 54,
        Value_221_40 = 55,
        Value_219_68 = 56,
        Value_217_96 = 57,
        Value_216_24 = 58,
        Value_214_52 = 59,
        Value_212_80 = 60,
        Value_211_08 = 61,
        Value_209_36 = 62,
        Value_207_64 = 63,
        Value_205_92 = 64,
        Value_204_20 = 65,
        Value_202_48 = 66,
        Value_200_76 = 67,
        Value_199_04 = 68,
        Value_197_32 = 69,
        Value_195_60 = 70,
        Value_193_88 = 71,
        Value_192_16 = 72,
        Value_190_44 = 73,
        Value_188_72 = 74,
        Value_187_00 = 75,
        Value_185_28 = 76,
        Value_183_56 = 77,
        Value_181_84 = 78,
        Value_180_12 = 79,
        Value_178_40 = 80,
        Value_176_68 = 81,
        Value_174_96 = 82,
        Value_173_24 = 83,
        Value_171_52 = 84,
        Value_169_80 = 85,
        Value_168_08 = 86,
        Value_166_36 = 87,
        Value_164_64 = 88,
        Value_162_92 = 89,
        Value_161_20 = 90,
        Value_159_48 = 91,
        Value_157_76 = 92,
        Value_156_04 = 93,
        Value_154_32 = 94,
        Value_152_60 = 95,
        Value_150_88 = 96,
        Value_149_16 = 97,
        Value_147_44 = 98,
        Value_145_72 = 99,
        Value_144_00 = 100,
        Value_142_28 = 101,
        Value_140_56 = 102,
        Value_138_84 = 103,
        Value_137_12 = 104,
        Value_135_40 = 105,
        Value_133_68 = 106,
        Value_131_96 = 107,
        Value_130_24 = 108,
        Value_128_52 = 109,
        Value_126_80 = 110,
        Value_125_08 = 111,
        Value_123_36 = 112,
        Value_121_64 = 113,
        Value_119_92 = 114,
        Value_118_20 = 115,
        Value_116_48 = 116,
        Value_114_76 = 117,
        Value_113_04 = 118,
        Value_111_32 = 119,
        Value_109_60 = 120,
        Value_107_88 = 121,
        Value_106_16 = 122,
        Value_104_44 = 123,
        Value_102_72 = 124,
        Value_101_00 = 125,
        Value_99_28 = 126,
        Value_97_56 = 127,
    }


    //! Generated enumeration for setting "Value_1250_00"
    public enum TypeSwitchingRegulator : byte
    {
        /// <summary>
        /// Also 128 members, 0 to 127, matching the 7-bit VFB field of slot 4.
        /// </summary>
        Value_1250_00 = 0,
        Value_1247_09 = 1,
        Value_1244_18 = 2,
        Value_1241_27 = 3,
        Value_1238_36 = 4,
        Value_1235_45 = 5,
        Value_1232_54 = 6,
        Value_1229_63 = 7,
        Value_1226_72 = 8,
        Value_1223_81 = 9,
        Value_1220_90 = 10,
        Value_1217_99 = 11,
        Value_1215_08 = 12,
        Value_1212_17 = 13,
        Value_1209_26 = 14,
        Value_1206_35 = 15,
        Value_1203_44 = 16,
        Value_1200_53 = 17,
        Value_1197_62 = 18,
        Value_1194_71 = 19,
        Value_1191_80 = 20,
        Value_1188_89 = 21,
        Value_1185_98 = 22,
        Value_1183_07 = 23,
        Value_1180_16 = 24,
        Value_1177_25 = 25,
        Value_1174_34 = 26,
        Value_1171_43 = 27,
        Value_1168_52 = 28,
        Value_1165_61 = 29,
        Value_1162_70 = 30,
        Value_1159_79 = 31,
        Value_1156_88 = 32,
        Value_1153_97 = 33,
        Value_1151_06 = 34,
        Value_1148_15 = 35,
        Value_1145_24 = 36,
        Value_1142_33 = 37,
        Value_1139_42 = 38,
        Value_1136_51 = 39,
        Value_1133_60 = 40,
        Value_1130_69 = 41,
        Value_1127_78 = 42,
        Value_1124_87 = 43,
        Value_1121_96 = 44,
        Value_1119_05 = 45,
        Value_1116_14 = 46,
        Value_1113_23 = 47,
        Value_1110_32 = 48,
        Value_1107_41 = 49,
        Value_1104_50 = 50,
        Value_1101_59 = 51,
        Value_1098_68 = 52,
        Value_1095_77 = 53,
        Value_1092_86 = 54,
        Value_1089_95 = 55,
        Value_1087_04 = 56,
        Value_1084_13 = 57,
        Value_1081_22 = 58,
        Value_1078_31 = 59,
        Value_1075_40 = 60,
        Value_1072_49 = 61,
        Value_1069_58 = 62,
        Value_1066_67 = 63,
        Value_1063_76 = 64,
        Value_1060_85 = 65,
        Value_1057_94 = 66,
        Value_1055_03 = 67,
        Value_1052_12 = 68,
        Value_1049_21 = 69,
        Value_1046_30 = 70,
        Value_1043_39 = 71,
        Value_1040_48 = 72,
        Value_1037_57 = 73,
        Value_1034_66 = 74,
        Value_1031_75 = 75,
        Value_1028_84 = 76,
        Value_1025_93 = 77,
        Value_1023_02 = 78,
        Value_1020_11 = 79,
        Value_1017_20 = 80,
        Value_1014_29 = 81,
        Value_1011_38 = 82,
        Value_1008_47 = 83,
        Value_1005_56 = 84,
        Value_1002_65 = 85,
        Value_999_74 = 86,
        Value_996_83 = 87,
        Value_993_92 = 88,
        Value_991_01 = 89,
        Value_988_10 = 90,
        Value_985_19 = 91,
        Value_982_28 = 92,
        Value_979_37 = 93,
        Value_976_46 = 94,
        Value_973_55 = 95,
        Value_970_64 = 96,
        Value_967_73 = 97,
        Value_964_82 = 98,
        Value_961_91 = 99,
        Value_959_00 = 100,
        Value_956_09 = 101,
        Value_953_18 = 102,
        Value_950_27 = 103,
        Value_947_36 = 104,
        Value_944_45 = 105,
        Value_941_54 = 106,
        Value_938_63 = 107,
        Value_935_72 = 108,
        Value_932_81 = 109,
        Value_929_90 = 110,
        Value_926_99 = 111,
        Value_924_08 = 112,
        Value_921_17 = 113,
        Value_918_26 = 114,
        Value_915_35 = 115,
        Value_912_44 = 116,
        Value_909_53 = 117,
        Value_906_62 = 118,
        Value_903_71 = 119,
        Value_900_80 = 120,
        Value_897_89 = 121,
        Value_894_98 = 122,
        Value_892_07 = 123,
        Value_889_16 = 124,
        Value_886_25 = 125,
        Value_883_34 = 126,
        Value_880_43 = 127,
    }


    /// <summary>
    /// Throws when the loaded DORLENEX file lacks the group id, so a file that does not match this class
    /// fails in the constructor.
    /// </summary>
    private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, String id, bool process_call)
    {
      // A result of -1 means the loaded file has no group with this id.
      var id_idx = value_groups.FindIndexById(id);
      if(id_idx == -1)
      {
          // Raised in the constructor, so a file that doesn't match this class fails before any
          // property is used.
          throw new Exception("This class has been created using an other version of the DORLENEX file.");
      }
      this.m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[id_idx]);
      // Every call in __Init passes false, so in this class each receive slot gets its own message
      // object separate from the transmit one.
      if(process_call)
      {
          this.m_msgs_rx[idx] = this.m_msgs_tx[idx];
      }
      else
      {
          // Built from the same value group as the transmit message, so both encode the same
          // fields under the same ids.
          this.m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[id_idx]);
      }
    }

    private void __Init()
    {
      // The value groups come from the file that the constructor mapped to this address.
      var value_groups = this.m_dorlenex_master.GetValueGroups(m_i2c_addr);
      // All three arrays must be at least as long as the highest slot index a property uses plus
      // one; 13 covers slots 0 to 12.
      this.m_msgs_tx = new DorlenexMasterMessageTx[13];
      this.m_msgs_rx = new DorlenexMasterMessage[13];
      this.m_tx_flush_needed = new bool[13];
      // Each index here must match the index its property passes to __GetValueUInt or
      // __SetValueUInt; adding a slot means growing the arrays and adding a call.
      this.__InitMsgs(value_groups, 0, "value__led_string_1_current_vcs1", false);
      this.__InitMsgs(value_groups, 1, "value__led_string_2_current_vcs2", false);
      this.__InitMsgs(value_groups, 2, "value__led_string_3_current_vcs3", false);
      this.__InitMsgs(value_groups, 3, "value__led_string_4_current_vcs4", false);
      this.__InitMsgs(value_groups, 4, "value__switching_regulator_vfb", false);
      this.__InitMsgs(value_groups, 5, "value__led_string_1_external_fet_adc_out", false);
      this.__InitMsgs(value_groups, 6, "value__led_string_2_external_fet_adc_out", false);
      this.__InitMsgs(value_groups, 7, "value__led_string_3_external_fet_adc_out", false);
      this.__InitMsgs(value_groups, 8, "value__led_string_4_external_fet_adc_out", false);
      this.__InitMsgs(value_groups, 9, "value__ovp_voltage_adc_output", false);
      this.__InitMsgs(value_groups, 10, "value__fault_status_overvoltage", false);
      this.__InitMsgs(value_groups, 11, "value__device_standby_command", false);
      this.__InitMsgs(value_groups, 12, "value__device_revision_code", false);
      // Runs over every transmit slot, so each index from 0 to 12 must already hold a message, or
      // this loop fails with a null reference.
      foreach(var msg in m_msgs_tx)
      {
          // this sets the all members that have set_DataAsDef attributes
          msg.SetDefaultData();
      }

    }
    // this function either transfers the tx message directly or sets the flag for deferred transmission
    private void __TransferDataTx(int idx)
    {
      // Reads the current flag, so toggling AutoFlush changes the behaviour of the very next
      // setter call.
      if(this.m_tx_auto_flush)
      {
        this.m_dorlenex_master.TransferData(this.m_msgs_tx[idx]);
      }
      else
      {
        // The value is already stored in the transmit message; only the transfer is postponed.
        this.m_tx_flush_needed[idx] = true;
      }

    }
    private UInt32 __GetValueUInt(int idx, String id)
    {
      // A bus read happens on every getter call; no value is cached between calls.
      this.m_dorlenex_master.TransferData(this.m_msgs_rx[idx]);
      // The id picks one field out of the slot's message, which is how several properties decode
      // one slot.
      return this.m_msgs_rx[idx].get_DataAsUInt(id);
    }
    private void __SetValueUInt(int idx, String id, UInt32 value)
    {
      // The field is stored before the transfer decision, so a deferred slot still holds the
      // newest value when Flush sends it.
      this.m_msgs_tx[idx].set_DataAsUInt(id, value);
      this.__TransferDataTx(idx);
    }

    //! This function transmits all messages that have been left deferred using "AutoFlush=false".
    public void Flush()
    {
      // Sends pending slots in index order, not in the order the setters were called; for example,
      // setting slot 11 and then slot 0 sends slot 0 first.
      for(int i = 0; i < m_tx_flush_needed.Length; i++)
      {
        if(m_tx_flush_needed[i])
        {
          // If this transfer throws, the flag stays set and later slots are not sent, so calling
          // Flush again retries from this slot.
          this.m_dorlenex_master.TransferData(this.m_msgs_tx[i]);
          // Cleared only after a transfer that didn't throw, so each pending write is sent once
          // per Flush.
          this.m_tx_flush_needed[i] = false;
        }
      }
    }

    //! Sets whether the setters should transmit the messages immediately after storing them. When set to false, the messages have to be triggered by using the function "Flush".
    public bool AutoFlush {
      get { return this.m_tx_auto_flush; } 
      set
      {
        this.m_tx_auto_flush = value;
        // Turning auto-flush back on sends everything left pending at once; setting false sends
        // nothing, and setting true while already true finds no flags and transfers nothing.
        if(this.m_tx_auto_flush)
        {
          this.Flush();
        }
      }
    }


  }
}
